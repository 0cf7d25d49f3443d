using System;

namespace ZvitInterface
{
	[Serializable]
	public class Rep1C
	{
		public System.DateTime PerDate;
		public int PerType;
		public string CharCode;
	}
}
