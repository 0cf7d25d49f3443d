namespace EvreTix.Properties
{
	/// <summary>
	/// Messages of the monthly personification (ESV) documents. The first commit holds no texts for them; each text is the plain wording of its name, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	internal static class MonthPers
	{
		public static string AdditionalDocCrt
		{
			get { return "Additional doc crt"; }
		}

		public static string DuplicateImpFormType
		{
			get { return "Duplicate imp form type"; }
		}

		public static string BlockDoc
		{
			get { return "Block doc"; }
		}

		public static string BlockDocNet
		{
			get { return "Block doc net: {0}, {1}"; }
		}

		public static string BlockDocRes
		{
			get { return "Block doc res"; }
		}

		public static string CancelDocCrt
		{
			get { return "Cancel doc crt"; }
		}

		public static string CantDelete
		{
			get { return "Cant delete"; }
		}

		public static string CheckResult
		{
			get { return "Check result"; }
		}

		public static string ConsolidateProcess
		{
			get { return "Consolidate process"; }
		}

		public static string ContainsShareholder
		{
			get { return "Contains shareholder"; }
		}

		public static string CopiedDoc
		{
			get { return "Copied doc: {0}"; }
		}

		public static string CreatePackage
		{
			get { return "Create package"; }
		}

		public static string DontCreateWithLiquidation
		{
			get { return "Dont create with liquidation"; }
		}

		public static string DontUseOldForm
		{
			get { return "Dont use old form"; }
		}

		public static string ErrorInPackage
		{
			get { return "Error in package"; }
		}

		public static string ExportError
		{
			get { return "Export error"; }
		}

		public static string ExportOk
		{
			get { return "Export ok"; }
		}

		public static string FileNotFind
		{
			get { return "File not find"; }
		}

		public static string MonthPersDBFImportFiles
		{
			get { return "Month pers dbf import files"; }
		}

		public static string NoConsolidate
		{
			get { return "No consolidate"; }
		}

		public static string LocalBlockMess
		{
			get { return "Local block mess"; }
		}

		public static string NewESVCopyDeny
		{
			get { return "New ESV copy deny"; }
		}

		public static string NewESVTab2_5CopyDeny
		{
			get { return "New ESV tab2 5 copy deny"; }
		}

		public static string NoCopyESVOldPeriod
		{
			get { return "No copy ESV old period"; }
		}

		public static string NoCyrillicFIO
		{
			get { return "No cyrillic fio: {0}, {1}, {2}"; }
		}

		public static string NoErrors
		{
			get { return "No errors"; }
		}

		public static string NoFilesForImport
		{
			get { return "No files for import"; }
		}

		public static string NoPackage
		{
			get { return "No package"; }
		}

		public static string NoPackage5
		{
			get { return "No package5"; }
		}

		public static string NoPackage6
		{
			get { return "No package6"; }
		}

		public static string NoPackage7
		{
			get { return "No package7"; }
		}

		public static string NoSelectedRows
		{
			get { return "No selected rows"; }
		}

		public static string NotPFUPILGMsg
		{
			get { return "Not pfupilg msg"; }
		}

		public static string OpenDoc
		{
			get { return "Open doc"; }
		}

		public static string RefreshRS
		{
			get { return "Refresh rs: {0}, {1}"; }
		}

		public static string RequiredField
		{
			get { return "Required field: {0}"; }
		}

		public static string RetiredDocCrt
		{
			get { return "Retired doc crt"; }
		}

		public static string RowExists
		{
			get { return "Row exists"; }
		}

		public static string SelectDir
		{
			get { return "Select dir"; }
		}

		public static string SendESVWrongPeriod
		{
			get { return "Send esv wrong period: {0}"; }
		}

		public static string SortSuccessed
		{
			get { return "Sort successed"; }
		}

		public static string Tab05WrongDbfFile
		{
			get { return "Tab05 wrong dbf file: {0}"; }
		}

		public static string Tab06WrongDbfFile
		{
			get { return "Tab06 wrong dbf file: {0}"; }
		}

		public static string Tab07WrongDbfFile
		{
			get { return "Tab07 wrong dbf file: {0}"; }
		}

		public static string Tab08WrongDbfFile
		{
			get { return "Tab08 wrong dbf file: {0}"; }
		}

		public static string Tab09WrongDbfFile
		{
			get { return "Tab09 wrong dbf file: {0}"; }
		}

		public static string WaitCheckDoc
		{
			get { return "Wait check doc"; }
		}

		public static string Waiting
		{
			get { return "Waiting"; }
		}

		public static string WaitingExportDBF
		{
			get { return "Waiting export dbf"; }
		}

		public static string WaitingImportDBF
		{
			get { return "Waiting import dbf"; }
		}

		public static string WaitingSend
		{
			get { return "Waiting send"; }
		}

		public static string WrongDbfFile
		{
			get { return "Wrong dbf file: {0}"; }
		}

		public static string WrongESVFormToSend
		{
			get { return "Wrong esv form to send"; }
		}

		public static string WrongFormInPeriod
		{
			get { return "Wrong form in period: {0}, {1}"; }
		}

		public static string WrongFormMsg
		{
			get { return "Wrong form msg: {0}, {1}"; }
		}

		public static string WrongMPPeriod
		{
			get { return "Wrong mp period"; }
		}

		public static string WrongPeriod
		{
			get { return "Wrong period"; }
		}

		public static string WrongSCPeriod
		{
			get { return "Wrong sc period"; }
		}

		public static string WrongTab10Sum
		{
			get { return "Wrong tab10 sum"; }
		}

		public static string WrongTAB1_DAYSVal
		{
			get { return "Wrong tab1 days val"; }
		}

		public static string DuplicateFormType
		{
			get { return "Duplicate form type"; }
		}

		public static string UpdateSysFields
		{
			get { return "Update sys fields"; }
		}
	}
}
