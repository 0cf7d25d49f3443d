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
		/// <summary>The VAT payers' register's answer for the account's partner (IRTFs.GetAccountsByNDSAccessory fills it).</summary>
		public NDSChkState CheckState;
	}
}
