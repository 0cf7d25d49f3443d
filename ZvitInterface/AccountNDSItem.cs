using System;

namespace ZvitInterface
{
	[Serializable]
	public class AccountNDSItem
	{
		public string INN;
		public object INNFieldName;
		public object Line;
		public System.DateTime QDate;
		public object Tab;
	}
}
