using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZDocImpItem
	{
		/// <summary>The names of the elements and attributes of the document's receipt in the portable XML (UniXML).</summary>
		public const string UNIXML_SENDSTT = "SENDSTT";
		public const string UNIXML_FILENAME = "FILENAME";
		public const string UNIXML_SIGNFILE = "SIGNFILE";
		public const string UNIXML_ISPDF = "ISPDF";
		public const string UNIXML_CADES = "CADES";
		public const string UNIXML_VALUE = "VALUE";

		/// <summary>The blocks one after the other (a message's header, then its body); a missing block counts as empty.</summary>
		public static byte[] ConcatenateBlocks(params byte[][] blocks)
		{
			System.IO.MemoryStream result = new System.IO.MemoryStream();
			foreach (byte[] block in blocks)
			{
				if (block != null)
					result.Write(block, 0, block.Length);
			}
			return result.ToArray();
		}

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
		public decimal pImpFilesOrgCode;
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
