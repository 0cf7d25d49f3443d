using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class ProtoItemData
	{
		public ZvitInterface.DocSendStt Status;
		public bool IsUReaded;
		public int OutdatedOperation;
		public string FileName;
	}
}
