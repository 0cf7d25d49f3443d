using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocNaklFilterCondition
	{
		public string CompareName;
		public object CompareValue;
	}
}
