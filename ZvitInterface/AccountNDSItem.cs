using System;

namespace ZvitInterface
{
	[Serializable]
	public class AccountNDSItem
	{
		public string INN;
		public string INNFieldName;
		public int? Line;
		public System.DateTime QDate;
		public object Tab;
	}
}
