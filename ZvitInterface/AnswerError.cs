using System;

namespace ZvitInterface
{
	/// <summary>An error of the web service's answer: the field it names and its messages.</summary>
	[Serializable]
	public class AnswerError
	{
		public string Key;
		public string[] Value;
	}
}
