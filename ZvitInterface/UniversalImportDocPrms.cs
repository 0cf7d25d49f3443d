using System;

namespace ZvitInterface
{
	[Serializable]
	public class UniversalImportDocPrms
	{
		public const string DBFConnStr = "Provider=VFPOLEDB.1;Data Source={0}";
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
	}
}
