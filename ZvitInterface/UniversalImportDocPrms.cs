/*
 * Carries an import's settings as public fields of a serializable class; the fuller constructor
 * sets only the form code, files, import kind, firm and user, and leaves every other field at its
 * default.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class UniversalImportDocPrms
	{
		/// <summary>
		/// The {0} placeholder takes the data source passed to the Visual FoxPro OLE DB provider.
		/// </summary>
		public const string DBFConnStr = "Provider=VFPOLEDB.1;Data Source={0}";
		// the FoxPro memo file that travels beside a DBF table: uploaded with it, its columns not read
		public const string IgnoreExt = ".FPT";
		public string CharCode;
		public ZvitInterface.UIDBFCodePage CodePage;
		public ZvitInterface.DocFlags Flags;
		public System.Collections.Generic.List<ZvitInterface.FileNamesSrv> LstFileNames;
		public bool IsUserTmpl;
		public bool IsNeedExistAllFieldsInFile;
		public bool IsError;
		public int FormCode;
		public int EncodeSelectedIndex;
		public System.Collections.Generic.List<string> LstPrimaryKeys;
		public string PKEDRPOU;
		public string PKPERDATE;
		public string PKPERTYPE;
		public int ProtoInfoMode;
		public short IMPTYPE;
		public System.Collections.Generic.List<ZvitInterface.UITable> LstTables;
		public string GlobalTmplGUID;
		public ZvitInterface.RNNImpType ImpType;
		public string CurrentFirmEDRPOU;
		public long IDOrg;
		public long UserID;
		public bool IsCurrFirmJur;

		/// <summary>
		/// Leaves every field at its default: lists and strings null, numbers zero, flags false.
		/// </summary>
		public UniversalImportDocPrms()
		{
		}

		public UniversalImportDocPrms(int formCode, System.Collections.Generic.List<ZvitInterface.FileNamesSrv> lstFileNames, ZvitInterface.RNNImpType impType, string currentFirmEDRPOU, long currentFirm, long userID, bool isCurrFirmJur)
		{
			FormCode = formCode;
			LstFileNames = lstFileNames;
			ImpType = impType;
			CurrentFirmEDRPOU = currentFirmEDRPOU;
			// The currentFirm argument is kept as IDOrg, beside CurrentFirmEDRPOU, which holds
			// that firm's code.
			IDOrg = currentFirm;
			UserID = userID;
			IsCurrFirmJur = isCurrFirmJur;
		}
	}
}
