namespace ZvitInterface
{
	/// <summary>
	/// Texts of the registers (lists of documents) and their messages. The first commit holds no texts for them; each text is the plain wording of its name,
	/// with the places that the callers' string.Format fills.
	/// </summary>
	public static class GalsaRix
	{
		public static string AccessDeniedDelMess
		{
			get { return "Access denied del mess"; }
		}

		public static string AccessDeniedExpMess
		{
			get { return "Access denied exp mess"; }
		}

		public static string AccessDeniedImpMess
		{
			get { return "Access denied imp mess: {0}, {1}"; }
		}

		public static string AccessDeniedMess
		{
			get { return "Access denied mess"; }
		}

		public static string AccessDeniedPrintMess
		{
			get { return "Access denied print mess"; }
		}

		public static string AccessDeniedSaveMess
		{
			get { return "Access denied save mess"; }
		}

		public static string AccessDeniedSendMess
		{
			get { return "Access denied send mess"; }
		}

		public static string AccessDeniedSignMess
		{
			get { return "Access denied sign mess"; }
		}

		public static string ActionsTabCaption
		{
			get { return "Actions tab caption"; }
		}

		public static string AllParts
		{
			get { return "All parts"; }
		}

		public static string BalDuplBeg
		{
			get { return "Bal dupl beg"; }
		}

		public static string BalDuplEnd
		{
			get { return "Bal dupl end"; }
		}

		public static string BalErrBeg
		{
			get { return "Bal err beg: {0}"; }
		}

		public static string CloseCaption
		{
			get { return "Close caption"; }
		}

		public static string ClsDocExists
		{
			get { return "Cls doc exists: {0}, {1}"; }
		}

		public static string CopyClsToSamePer
		{
			get { return "Copy cls to same per"; }
		}

		public static string CopyDod5WrongPeriod
		{
			get { return "Copy dod5 wrong period"; }
		}

		public static string CrtCheckDuplicateMess1
		{
			get { return "Crt check duplicate mess1: {0}, {1}"; }
		}

		public static string DelQuery
		{
			get { return "Del query"; }
		}

		public static string DelSomeQry
		{
			get { return "Del some qry"; }
		}

		public static string DocBlockedLocMsg6
		{
			get { return "Doc blocked loc msg6: {0}"; }
		}

		public static string DocBlockedMsg1
		{
			get { return "Doc blocked msg1: {0}"; }
		}

		public static string DocBlockedMsg2
		{
			get { return "Doc blocked msg2: {0}"; }
		}

		public static string DocBlockedMsg6
		{
			get { return "Doc blocked msg6: {0}"; }
		}

		public static string DocFormIsObsolete20140301
		{
			get { return "Doc form is obsolete20140301"; }
		}

		public static string DocNameAdd2
		{
			get { return "Doc name add2"; }
		}

		public static string DocNamePN
		{
			get { return "Doc name pn"; }
		}

		public static string DocUserBlockedMsg1
		{
			get { return "Doc user blocked msg1: {0}, {1}, {2}"; }
		}

		public static string DocUserBlockedMsg2
		{
			get { return "Doc user blocked msg2: {0}, {1}, {2}"; }
		}

		public static string DocUserBlockedMsg6
		{
			get { return "Doc user blocked msg6: {0}, {1}, {2}"; }
		}

		public static string EditStt
		{
			get { return "Edit stt"; }
		}

		public static string ErrNNSignerCheckFailed
		{
			get { return "Err nn signer check failed"; }
		}

		public static string ErrorsTabCaption
		{
			get { return "Errors tab caption"; }
		}

		public static string ExportCaption
		{
			get { return "Export caption"; }
		}

		public static string FileAccessDenied
		{
			get { return "File access denied"; }
		}

		public static string FileUsedAnotherPrc
		{
			get { return "File used another prc"; }
		}

		public static string FizName
		{
			get { return "Fiz name"; }
		}

		public static string IPNMismatch
		{
			get { return "Ipn mismatch: {0}, {1}, {2}"; }
		}

		public static string ImportErrorMess
		{
			get { return "Import error mess: {0}"; }
		}

		public static string ImportMess1
		{
			get { return "Import mess1: {0}"; }
		}

		public static string ImportMess11
		{
			get { return "Import mess11: {0}"; }
		}

		public static string ImportMess2
		{
			get { return "Import mess2: {0}"; }
		}

		public static string ImportMess2_2
		{
			get { return "Import mess2 2: {0}"; }
		}

		public static string ImportMess3
		{
			get { return "Import mess3: {0}"; }
		}

		public static string ImportMess5
		{
			get { return "Import mess5: {0}"; }
		}

		public static string ImportMess6
		{
			get { return "Import mess6"; }
		}

		public static string ImportMess7
		{
			get { return "Import mess7: {0}"; }
		}

		public static string ImportMess8
		{
			get { return "Import mess8: {0}"; }
		}

		public static string ImportMess9
		{
			get { return "Import mess9: {0}"; }
		}

		public static string ImportSuccess
		{
			get { return "Import success"; }
		}

		public static string ImportSuccessDup
		{
			get { return "Import success dup"; }
		}

		public static string NaklKvtRcvOutdated
		{
			get { return "Nakl kvt rcv outdated: {0}"; }
		}

		public static string NaklKvtRouteOutdated
		{
			get { return "Nakl kvt route outdated: {0}"; }
		}

		public static string NaklNeedRstDays
		{
			get { return "Nakl need rst days: {0}"; }
		}

		public static string NaklNotProcessedNDays
		{
			get { return "Nakl not processed n days"; }
		}

		public static string NoEmailablePacket
		{
			get { return "No emailable packet"; }
		}

		public static string NoFoxpro
		{
			get { return "No foxpro"; }
		}

		public static string NoSendTELDANEXYear2011
		{
			get { return "No send teldanex year2011: {0}"; }
		}

		public static string PrepStt
		{
			get { return "Prep stt"; }
		}

		public static string PrepSttOne
		{
			get { return "Prep stt one"; }
		}

		public static string PrintCaption
		{
			get { return "Print caption"; }
		}

		public static string PropertiesTabCaption
		{
			get { return "Properties tab caption"; }
		}

		public static string RDCPT_YES
		{
			get { return "Rdcpt yes"; }
		}

		public static string RemoveAllPacketDoc
		{
			get { return "Remove all packet doc"; }
		}

		public static string RepTypeCorrect
		{
			get { return "Rep type correct"; }
		}

		public static string RepTypeNewZ
		{
			get { return "Rep type new z"; }
		}

		public static string RepTypeZ
		{
			get { return "Rep type z"; }
		}

		public static string RstNav1
		{
			get { return "Rst nav1"; }
		}

		public static string RstNav10
		{
			get { return "Rst nav10"; }
		}

		public static string RstNav11
		{
			get { return "Rst nav11"; }
		}

		public static string RstNav12
		{
			get { return "Rst nav12"; }
		}

		public static string RstNav13
		{
			get { return "Rst nav13"; }
		}

		public static string RstNav14
		{
			get { return "Rst nav14"; }
		}

		public static string RstNav15
		{
			get { return "Rst nav15"; }
		}

		public static string RstNav16
		{
			get { return "Rst nav16"; }
		}

		public static string RstNav17
		{
			get { return "Rst nav17"; }
		}

		public static string RstNav18
		{
			get { return "Rst nav18"; }
		}

		public static string RstNav19
		{
			get { return "Rst nav19"; }
		}

		public static string RstNav2
		{
			get { return "Rst nav2"; }
		}

		public static string RstNav20
		{
			get { return "Rst nav20"; }
		}

		public static string RstNav24
		{
			get { return "Rst nav24"; }
		}

		public static string RstNav25
		{
			get { return "Rst nav25"; }
		}

		public static string RstNav26
		{
			get { return "Rst nav26"; }
		}

		public static string RstNav27
		{
			get { return "Rst nav27"; }
		}

		public static string RstNav3
		{
			get { return "Rst nav3"; }
		}

		public static string RstNav4
		{
			get { return "Rst nav4"; }
		}

		public static string RstNav6
		{
			get { return "Rst nav6"; }
		}

		public static string RstNav7
		{
			get { return "Rst nav7"; }
		}

		public static string RstNav8
		{
			get { return "Rst nav8"; }
		}

		public static string RstNav9
		{
			get { return "Rst nav9"; }
		}

		public static string RstNavOne10
		{
			get { return "Rst nav one10"; }
		}

		public static string RstNavOne11
		{
			get { return "Rst nav one11"; }
		}

		public static string RstNavOne110
		{
			get { return "Rst nav one110"; }
		}

		public static string RstNavOne114
		{
			get { return "Rst nav one114"; }
		}

		public static string RstNavOne12
		{
			get { return "Rst nav one12"; }
		}

		public static string RstNavOne13
		{
			get { return "Rst nav one13"; }
		}

		public static string RstNavOne14
		{
			get { return "Rst nav one14"; }
		}

		public static string RstNavOne15
		{
			get { return "Rst nav one15"; }
		}

		public static string RstNavOne17
		{
			get { return "Rst nav one17"; }
		}

		public static string RstNavOne19
		{
			get { return "Rst nav one19"; }
		}

		public static string RstNavOne2
		{
			get { return "Rst nav one2"; }
		}

		public static string RstNavOne20
		{
			get { return "Rst nav one20"; }
		}

		public static string RstNavOne22
		{
			get { return "Rst nav one22"; }
		}

		public static string RstNavOne24
		{
			get { return "Rst nav one24"; }
		}

		public static string RstNavOne25
		{
			get { return "Rst nav one25"; }
		}

		public static string RstNavOne3
		{
			get { return "Rst nav one3"; }
		}

		public static string RstNavOne4
		{
			get { return "Rst nav one4"; }
		}

		public static string RstNavOne6
		{
			get { return "Rst nav one6"; }
		}

		public static string RstNavOne7
		{
			get { return "Rst nav one7"; }
		}

		public static string RstNavOne8
		{
			get { return "Rst nav one8"; }
		}

		public static string RstNavOne9
		{
			get { return "Rst nav one9"; }
		}

		public static string RstNavOneVO
		{
			get { return "Rst nav one vo"; }
		}

		public static string RstNavVO
		{
			get { return "Rst nav vo"; }
		}

		public static string SentStt
		{
			get { return "Sent stt"; }
		}

		public static string SetToSignFileNameError
		{
			get { return "Set to sign file name error: {0}"; }
		}

		public static string SignBuh
		{
			get { return "Sign buh"; }
		}

		public static string SignDir
		{
			get { return "Sign dir"; }
		}

		public static string SignEmp
		{
			get { return "Sign emp"; }
		}

		public static string StAllUread
		{
			get { return "St all uread"; }
		}

		public static string ToTrashQuery
		{
			get { return "To trash query"; }
		}

		public static string WaitDocCheck
		{
			get { return "Wait doc check"; }
		}

		public static string WaitDocCrt
		{
			get { return "Wait doc crt"; }
		}

		public static string WaitDocImport
		{
			get { return "Wait doc import"; }
		}

		public static string WaitDocLoad
		{
			get { return "Wait doc load"; }
		}

		public static string WaitDocPrint
		{
			get { return "Wait doc print"; }
		}

		public static string WaitDocSave
		{
			get { return "Wait doc save"; }
		}

		public static string WaitDocsImport
		{
			get { return "Wait docs import"; }
		}

		public static string WaitDocsLoad
		{
			get { return "Wait docs load"; }
		}

		public static string WaitOrgImport
		{
			get { return "Wait org import"; }
		}

		public static string WaitOrgsImport
		{
			get { return "Wait orgs import"; }
		}

		public static string WarningCreateDocs
		{
			get { return "Warning create docs: {0}"; }
		}

		public static string WrongEDRPOU
		{
			get { return "Wrong edrpou: {0}"; }
		}

		public static string WrongFileStruct
		{
			get { return "Wrong file struct: {0}"; }
		}
	}
}
