using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocImpItem
	{
		public bool PacketSaved;
		public bool WithKvt;
		public bool pImpFilesIsErrorAccessDenied;
		public bool pImpFileArchivedDuplicate;
		public bool HasError;
		public decimal pImpFilesCardCode;
		public decimal pImpFilesIdForm;
		public int pExistingCardCode;
		public int pImpFlags;
		public int pImpFilesIsError;
		public int pImpFormType;
		public int pImpFilesPerType;
		public long pImpRepOrigDpaCD;
		public long pImpFilesOrgCode;
		public long pImpHNY;
		public ZvitInterface.DocMoveType pDocMoveType;
		public ZvitInterface.DocImpCancelled pImpFilesCancelled;
		public System.DateTime pImpFilesPerDate;
		public string DocId;
		public string pImpProtocol;
		public string pImpFilesDocName;
		public string pImpFilesFormCharCode;
	}
}
