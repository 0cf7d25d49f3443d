using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// What the group change of the invoice register's lines sets: a null field (or an unset flag) is left
	/// unchanged. The lookups hold the picked record's "NUM" with "CHARCODE" or "NAME".
	/// </summary>
	[Serializable]
	public class WMDTYPE_STRInfo
	{
		public bool isOutgoing;
		public bool isAllRecords;
		public Dictionary<string, object> WMDTYPE_STR;
		public Dictionary<string, object> TP;
		public Dictionary<string, object> KOD;
		public string LIT1;
		public string LIT2;
		public string LIT3;
		public bool Mark7;
		public bool? KM;
		public bool? ArgiculturialOperations;
		public bool? NaklReg;
	}
}
