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

		public DataForDateComparer()
		{
		}

		/// <summary>The dates of a document as the online service lists them (its id, name, form and states).</summary>
		public DataForDateComparer(string docId, string docName, string charCode, int sentStat, System.DateTime lastUpdateDate, System.DateTime lastModificatedDate, int status)
		{
			DocId = docId;
			DocName = docName;
			CharCode = charCode;
			SentStat = sentStat;
			LastUpdateDate = lastUpdateDate;
			LastModificatedDate = lastModificatedDate;
			Status = status;
		}
	}
}
