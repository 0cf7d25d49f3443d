using System;

namespace ZvitInterface
{
	[Serializable]
	public class DataForDateComparer
	{
		public System.DateTime CrtDate;
		public System.DateTime LastModificatedDate;
		public System.DateTime LastUpdateDate;
		public bool Locked;
		public int Status;
		public int SentStat;
		public string IdParent;
		public string CharCode;
		public string DocId;
		public string LockedText;
		public string DocName;
	}
}
