using System;

namespace ZvitInterface
{
	[Serializable]
	public class UniversalImportDocPrms
	{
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
		public int ProtoInfoMode;
		public short IMPTYPE;
	}
}
