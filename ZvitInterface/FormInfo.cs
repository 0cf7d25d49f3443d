using System;

namespace ZvitInterface
{
	[Serializable]
	public class FormInfo
	{
		public long Code;
		public string Name;
		public string CharCode;
	}
}
