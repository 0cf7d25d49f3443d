using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class EDILikeRpl
	{
		public System.DateTime CreateDate;
		public string Num;
		public string OutId;
		public string RplMessage;
		public string Charcode;
		public string ReceiverDocId;
		public string Status;
		public string FileName;
	}
}
