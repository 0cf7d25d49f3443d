using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocImpItem
	{
		public System.Collections.Generic.List<long> CreatedOperations;
		public string Dog_Num;
		public System.Collections.Generic.List<string> ErrorList;
		public string DocId;
		public bool HasError;
		public bool PacketSaved;
		public ZvitInterface.ZDocNaklImpInfo pNaklImpInfo;
		public System.Collections.Generic.List<string> WarningList;
		public bool WithKvt;
		public ZvitInterface.DocMoveType pDocMoveType;
		public long pExistingCardCode;
		public bool pImpFileArchivedDuplicate;
		public ZvitInterface.DocImpCancelled pImpFilesCancelled;
		public long pImpFilesCardCode;
		public System.DateTime pImpFilesCreateDate;
		public string pImpFilesDocName;
		public string pImpFilesFileName;
		public string pImpFilesFormCharCode;
		public decimal pImpFilesIdForm;
		public int pImpFilesIsError;
		public bool pImpFilesIsErrorAccessDenied;
		public long pImpFilesOrgCode;
		public string pImpFilesOrgEDRPOU;
		public System.DateTime pImpFilesPerDate;
		public int pImpFilesPerType;
		public int pImpFlags;
		public int pImpFormType;
		public long pImpHNY;
		public string pImpProtocol;
		public long pImpRepOrigDpaCD;
	}
}
