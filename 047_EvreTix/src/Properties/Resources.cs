using System.Drawing;

namespace EvreTix.Properties
{
	/// <summary>
	/// The texts and pictures of EvreTix that its files read. The first commit holds none of them: each text is the
	/// plain wording of its name with the places the callers' string.Format fills, and each picture is drawn: a small
	/// tile in a colour taken from the name, with the name's first letter.
	/// </summary>
	internal static class Resources
	{
		private static System.Resources.ResourceManager _ResourceManager;

		/// <summary>The texts and pictures below by their names (the registers caption their columns from it).</summary>
		internal static System.Resources.ResourceManager ResourceManager
		{
			get { return _ResourceManager ?? (_ResourceManager = new WordedResourceManager()); }
		}

		internal static Bitmap _90Povorot
		{
			get { return Draw("_90Povorot"); }
		}

		internal static Bitmap _90Povorotzvorot2
		{
			get { return Draw("_90Povorotzvorot2"); }
		}

		internal static Bitmap Accept
		{
			get { return Draw("Accept"); }
		}

		internal static Bitmap add
		{
			get { return Draw("add"); }
		}

		internal static Bitmap Add_accompanying_documents_fon
		{
			get { return Draw("Add_accompanying_documents_fon"); }
		}

		internal static Bitmap Add_Attachment
		{
			get { return Draw("Add_Attachment"); }
		}

		internal static string AddCertifReq
		{
			get { return "Add certif req"; }
		}

		internal static string AddClassif
		{
			get { return "Add classif"; }
		}

		internal static string AddData
		{
			get { return "Add data"; }
		}

		internal static string AddDepartment
		{
			get { return "Add department"; }
		}

		internal static string AddDest
		{
			get { return "Add dest"; }
		}

		internal static Bitmap addfolder
		{
			get { return Draw("addfolder"); }
		}

		internal static string AddPerson
		{
			get { return "Add person"; }
		}

		internal static string AddRecord
		{
			get { return "Add record"; }
		}

		internal static string AddRow
		{
			get { return "Add row"; }
		}

		internal static string AnswerText
		{
			get { return "Answer text"; }
		}

		internal static Bitmap arrow_up
		{
			get { return Draw("arrow_up"); }
		}

		internal static string AskDelRecords
		{
			get { return "Ask del records"; }
		}

		internal static string AskSaveChanges
		{
			get { return "Ask save changes"; }
		}

		internal static string AutoImpStartMsg
		{
			get { return "Auto imp start msg: {0}"; }
		}

		internal static string AutoMailStart
		{
			get { return "Auto mail start: {0}"; }
		}

		internal static string AutoMailStop
		{
			get { return "Auto mail stop"; }
		}

		internal static Bitmap bankDoc_add
		{
			get { return Draw("bankDoc_add"); }
		}

		internal static Bitmap bankDoc_add_fill
		{
			get { return Draw("bankDoc_add_fill"); }
		}

		internal static Bitmap bankDoc_clip
		{
			get { return Draw("bankDoc_clip"); }
		}

		internal static Bitmap bankDoc_clip_fill
		{
			get { return Draw("bankDoc_clip_fill"); }
		}

		internal static Bitmap BannerBadCertEmailsWarning
		{
			get { return Draw("BannerBadCertEmailsWarning"); }
		}

		internal static Bitmap BannerBadCertEmailWarning
		{
			get { return Draw("BannerBadCertEmailWarning"); }
		}

		internal static Bitmap BannerCertExtInvBtnActive
		{
			get { return Draw("BannerCertExtInvBtnActive"); }
		}

		internal static Bitmap BannerCertExtInvBtnHover
		{
			get { return Draw("BannerCertExtInvBtnHover"); }
		}

		internal static Bitmap BannerCertExtInvBtnNormal
		{
			get { return Draw("BannerCertExtInvBtnNormal"); }
		}

		internal static Bitmap BannerCertExtInvPhBtnActive
		{
			get { return Draw("BannerCertExtInvPhBtnActive"); }
		}

		internal static Bitmap BannerCertExtInvPhBtnHover
		{
			get { return Draw("BannerCertExtInvPhBtnHover"); }
		}

		internal static Bitmap BannerCertExtInvPhBtnNormal
		{
			get { return Draw("BannerCertExtInvPhBtnNormal"); }
		}

		internal static Bitmap BannerCertExtLoadBtnActive
		{
			get { return Draw("BannerCertExtLoadBtnActive"); }
		}

		internal static Bitmap BannerCertExtLoadBtnHover
		{
			get { return Draw("BannerCertExtLoadBtnHover"); }
		}

		internal static Bitmap BannerCertExtLoadBtnNormal
		{
			get { return Draw("BannerCertExtLoadBtnNormal"); }
		}

		internal static Bitmap BannerCertExtSendBtnHover
		{
			get { return Draw("BannerCertExtSendBtnHover"); }
		}

		internal static Bitmap BannerCertExtSendBtnNormal
		{
			get { return Draw("BannerCertExtSendBtnNormal"); }
		}

		internal static Bitmap BannerCertExtSendPhBtnActive
		{
			get { return Draw("BannerCertExtSendPhBtnActive"); }
		}

		internal static Bitmap BannerCertExtSendPhBtnHover
		{
			get { return Draw("BannerCertExtSendPhBtnHover"); }
		}

		internal static Bitmap BannerCertExtSendPhBtnNormal
		{
			get { return Draw("BannerCertExtSendPhBtnNormal"); }
		}

		internal static Bitmap BannerContinueBtn
		{
			get { return Draw("BannerContinueBtn"); }
		}

		internal static Bitmap BannerGetCertsBtn
		{
			get { return Draw("BannerGetCertsBtn"); }
		}

		internal static Bitmap bar
		{
			get { return Draw("bar"); }
		}

		internal static Bitmap btnClose
		{
			get { return Draw("btnClose"); }
		}

		internal static Bitmap btnCloseCross
		{
			get { return Draw("btnCloseCross"); }
		}

		internal static Bitmap btnContActive
		{
			get { return Draw("btnContActive"); }
		}

		internal static Bitmap btnContHover
		{
			get { return Draw("btnContHover"); }
		}

		internal static Bitmap btnContNormal
		{
			get { return Draw("btnContNormal"); }
		}

		internal static Bitmap btnCrtInvHoverNw
		{
			get { return Draw("btnCrtInvHoverNw"); }
		}

		internal static Bitmap btnCrtInvNormalNw
		{
			get { return Draw("btnCrtInvNormalNw"); }
		}

		internal static Bitmap btnGetCertsActive
		{
			get { return Draw("btnGetCertsActive"); }
		}

		internal static Bitmap btnGetCertsHover
		{
			get { return Draw("btnGetCertsHover"); }
		}

		internal static Bitmap btnGetCertsNormal
		{
			get { return Draw("btnGetCertsNormal"); }
		}

		internal static Bitmap btnHelpDefault
		{
			get { return Draw("btnHelpDefault"); }
		}

		internal static Bitmap btnHelpHover
		{
			get { return Draw("btnHelpHover"); }
		}

		internal static Bitmap btnPayOnHoverNw
		{
			get { return Draw("btnPayOnHoverNw"); }
		}

		internal static Bitmap btnPayOnNormalNw
		{
			get { return Draw("btnPayOnNormalNw"); }
		}

		internal static Bitmap btnSendRecHoverNw
		{
			get { return Draw("btnSendRecHoverNw"); }
		}

		internal static Bitmap btnSendRecNormalNw
		{
			get { return Draw("btnSendRecNormalNw"); }
		}

		internal static string BuyBankStModuleMsg
		{
			get { return "Buy bank st module msg"; }
		}

		internal static Bitmap calendar
		{
			get { return Draw("calendar"); }
		}

		internal static string CantDeleteClassif
		{
			get { return "Cant delete classif"; }
		}

		internal static Bitmap CertExtReqHeader
		{
			get { return Draw("CertExtReqHeader"); }
		}

		internal static string CertForPhysRefused
		{
			get { return "Cert for phys refused"; }
		}

		internal static string CertGenReqErrorMsg
		{
			get { return "Cert gen req error msg: {0}"; }
		}

		internal static string CertReqEmptyValErrorMsg
		{
			get { return "Cert req empty val error msg: {0}, {1}"; }
		}

		internal static string CertReqMsg2
		{
			get { return "Cert req msg2"; }
		}

		internal static string CertReqWrongBeginEndDate
		{
			get { return "Cert req wrong begin end date"; }
		}

		internal static string CertReqWrongEdrpou
		{
			get { return "Cert req wrong edrpou"; }
		}

		internal static string CertReqWrongEmail
		{
			get { return "Cert req wrong email"; }
		}

		internal static string CertReqWrongLengthErrorMsg
		{
			get { return "Cert req wrong length error msg: {0}, {1}, {2}"; }
		}

		internal static string CadesTSPOCSPError
		{
			get { return "Cades TSP OCSP error"; }
		}

		internal static string GovTSPError
		{
			get { return "Gov TSP error"; }
		}

		internal static string CertVerifyError
		{
			get { return "Cert verify error: {0}, {1}, {2}, {3}"; }
		}

		internal static string CheckAccountsNDSError1
		{
			get { return "Check accounts nds error1"; }
		}

		internal static string CheckAccountsNDSError2
		{
			get { return "Check accounts nds error2"; }
		}

		internal static string CheckAccountsNDSError3
		{
			get { return "Check accounts nds error3"; }
		}

		internal static string CheckAccountsNDSError4
		{
			get { return "Check accounts nds error4"; }
		}

		internal static string CheckAccountsNDSQuest
		{
			get { return "Check accounts nds quest"; }
		}

		internal static string CheckConnection
		{
			get { return "Check connection: {0}"; }
		}

		internal static Bitmap checked_Ck_active
		{
			get { return Draw("checked_Ck_active"); }
		}

		internal static Bitmap checked_Ck_default
		{
			get { return Draw("checked_Ck_default"); }
		}

		internal static Bitmap checked_file_active
		{
			get { return Draw("checked_file_active"); }
		}

		internal static Bitmap checked_file_default
		{
			get { return Draw("checked_file_default"); }
		}

		internal static string CheckResult
		{
			get { return "Check result"; }
		}

		internal static Bitmap chk
		{
			get { return Draw("chk"); }
		}

		internal static Bitmap chk1
		{
			get { return Draw("chk1"); }
		}

		internal static Bitmap chk2
		{
			get { return Draw("chk2"); }
		}

		internal static Bitmap CLEAR01
		{
			get { return Draw("CLEAR01"); }
		}

		internal static Bitmap clip
		{
			get { return Draw("clip"); }
		}

		internal static Bitmap close
		{
			get { return Draw("close"); }
		}

		internal static Bitmap closesmall
		{
			get { return Draw("closesmall"); }
		}

		internal static Bitmap closesmallred
		{
			get { return Draw("closesmallred"); }
		}

		internal static string CmplEmpty
		{
			get { return "Cmpl empty: {0}"; }
		}

		internal static string CmplInvalid
		{
			get { return "Cmpl invalid"; }
		}

		internal static string CommentText
		{
			get { return "Comment text"; }
		}

		internal static Bitmap Continue_active
		{
			get { return Draw("Continue_active"); }
		}

		internal static Bitmap Continue_hover
		{
			get { return Draw("Continue_hover"); }
		}

		internal static Bitmap Continue_normal
		{
			get { return Draw("Continue_normal"); }
		}

		internal static string CorrespJournalCaption
		{
			get { return "Corresp journal caption"; }
		}

		internal static string CorrespondenceJournal1C
		{
			get { return "Correspondence journal1 c"; }
		}

		internal static string CorrespondenceJournalCaption
		{
			get { return "Correspondence journal caption"; }
		}

		internal static string CreateDoc
		{
			get { return "Create doc"; }
		}

		internal static Bitmap csk_logo
		{
			get { return Draw("csk_logo"); }
		}

		internal static Bitmap dash
		{
			get { return Draw("dash"); }
		}

		internal static string Del
		{
			get { return "Del"; }
		}

		internal static string DelCertifReq
		{
			get { return "Del certif req"; }
		}

		internal static string DelCertReestr
		{
			get { return "Del cert reestr"; }
		}

		internal static string DelClassif
		{
			get { return "Del classif"; }
		}

		internal static string DelClsOtherOrg
		{
			get { return "Del cls other org"; }
		}

		internal static string DelClsQry
		{
			get { return "Del cls qry"; }
		}

		internal static string DelData
		{
			get { return "Del data"; }
		}

		internal static string DelDepartment
		{
			get { return "Del department"; }
		}

		internal static string DelDest
		{
			get { return "Del dest"; }
		}

		internal static Bitmap delfolder
		{
			get { return Draw("delfolder"); }
		}

		internal static string DelPerson
		{
			get { return "Del person"; }
		}

		internal static string DelRecord
		{
			get { return "Del record"; }
		}

		internal static string DelRow
		{
			get { return "Del row"; }
		}

		internal static string DeptMainAddrEmpty
		{
			get { return "Dept main addr empty"; }
		}

		internal static string DeptPdrEmpty
		{
			get { return "Dept pdr empty"; }
		}

		internal static string DeptXchgCertEmpty
		{
			get { return "Dept xchg cert empty"; }
		}

		internal static Bitmap Detail1C
		{
			get { return Draw("Detail1C"); }
		}

		internal static Bitmap doc_fail
		{
			get { return Draw("doc_fail"); }
		}

		internal static Bitmap doc_ok
		{
			get { return Draw("doc_ok"); }
		}

		internal static string DocCheckScriptMissing
		{
			get { return "Doc check script missing"; }
		}

		internal static Bitmap docedit_1
		{
			get { return Draw("docedit_1"); }
		}

		internal static Bitmap docedit_2
		{
			get { return Draw("docedit_2"); }
		}

		internal static Bitmap docedit_3
		{
			get { return Draw("docedit_3"); }
		}

		internal static string DocKvtAddBlock
		{
			get { return "Doc kvt add block"; }
		}

		internal static Bitmap document_view
		{
			get { return Draw("document_view"); }
		}

		internal static Bitmap dod2
		{
			get { return Draw("dod2"); }
		}

		internal static Bitmap dod2_accepted
		{
			get { return Draw("dod2_accepted"); }
		}

		internal static Bitmap Dots
		{
			get { return Draw("Dots"); }
		}

		internal static Bitmap dotsGridButton
		{
			get { return Draw("dotsGridButton"); }
		}

		internal static Bitmap down
		{
			get { return Draw("down"); }
		}

		// the heading of the signers without an e-mail, to whom the signing link cannot go (045's FormSSSigner)
		internal static string EmptyPersonEmail
		{
			get { return "Не вказано електронну пошту осіб, яким надсилається посилання для підписання:"; }
		}

		internal static string EditData
		{
			get { return "Edit data"; }
		}

		internal static string EditDepartment
		{
			get { return "Edit department"; }
		}

		internal static string EditDest
		{
			get { return "Edit dest"; }
		}

		internal static Bitmap editfolder
		{
			get { return Draw("editfolder"); }
		}

		internal static string EditRecord
		{
			get { return "Edit record"; }
		}

		internal static string EditRow
		{
			get { return "Edit row"; }
		}

		internal static Bitmap elektr_doc
		{
			get { return Draw("elektr_doc"); }
		}

		internal static Bitmap empty16x16
		{
			get { return Draw("empty16x16"); }
		}

		internal static Bitmap empty16x161
		{
			get { return Draw("empty16x161"); }
		}

		internal static string EmptyEmail
		{
			get { return "Empty email"; }
		}

		internal static string EmptyLoginMail
		{
			get { return "Empty login mail"; }
		}

		internal static string EmptyPop
		{
			get { return "Empty pop"; }
		}

		internal static string EmptySmtp
		{
			get { return "Empty smtp"; }
		}

		internal static string ErrAutoExportWrongPeriod
		{
			get { return "Err auto export wrong period"; }
		}

		internal static string ErrIsproNotFound
		{
			get { return "Err ispro not found"; }
		}

		internal static Bitmap error
		{
			get { return Draw("error"); }
		}

		internal static string ErrorOccured
		{
			get { return "Error occured"; }
		}

		internal static string ErrorPDFSavePathNotExists
		{
			get { return "Error pdf save path not exists"; }
		}

		internal static string ErrPartnerIsCurrentOrg
		{
			get { return "Err partner is current org"; }
		}

		internal static string ErrPathIsInvalid
		{
			get { return "Err path is invalid: {0}"; }
		}

		internal static Bitmap ex_mark
		{
			get { return Draw("ex_mark"); }
		}

		internal static Bitmap excel
		{
			get { return Draw("excel"); }
		}

		internal static Bitmap excl
		{
			get { return Draw("excl"); }
		}

		internal static string ExitStrOrgManageMess1
		{
			get { return "Exit str org manage mess1"; }
		}

		internal static string ExitStrOrgManageMess2
		{
			get { return "Exit str org manage mess2"; }
		}

		internal static string ExitStrOrgManageMess3
		{
			get { return "Exit str org manage mess3"; }
		}

		internal static string ExitStrOrgManageMess4
		{
			get { return "Exit str org manage mess4"; }
		}

		internal static string ExitStrOrgManageMess5
		{
			get { return "Exit str org manage mess5"; }
		}

		internal static string ExitStrOrgManageMess6
		{
			get { return "Exit str org manage mess6"; }
		}

		internal static string ExportDocument
		{
			get { return "Export document"; }
		}

		internal static string ExportVariantName
		{
			get { return "Export variant name"; }
		}

		internal static Bitmap First_baner_bkg
		{
			get { return Draw("First_baner_bkg"); }
		}

		internal static Bitmap FormCrtCertExtReqBorder
		{
			get { return Draw("FormCrtCertExtReqBorder"); }
		}

		internal static Bitmap FormCrtCertReqKindBkgNw
		{
			get { return Draw("FormCrtCertReqKindBkgNw"); }
		}

		internal static Bitmap FormCrtCertReqKindBkgZalsariaNw
		{
			get { return Draw("FormCrtCertReqKindBkgZalsariaNw"); }
		}

		internal static Bitmap FormCrtCertReqKindBtnNewAct
		{
			get { return Draw("FormCrtCertReqKindBtnNewAct"); }
		}

		internal static Bitmap FormCrtCertReqKindBtnNw
		{
			get { return Draw("FormCrtCertReqKindBtnNw"); }
		}

		internal static Bitmap FormCrtCertReqKindNewBtn
		{
			get { return Draw("FormCrtCertReqKindNewBtn"); }
		}

		internal static Bitmap FormCrtCertReqKindProlongBtn
		{
			get { return Draw("FormCrtCertReqKindProlongBtn"); }
		}

		internal static Bitmap FormCrtCertReqKindProlongBtnNewAct
		{
			get { return Draw("FormCrtCertReqKindProlongBtnNewAct"); }
		}

		internal static Bitmap FormCrtCertReqKindProlongBtnNw
		{
			get { return Draw("FormCrtCertReqKindProlongBtnNw"); }
		}

		internal static Bitmap FormCrtCertReqKindReissueBtn
		{
			get { return Draw("FormCrtCertReqKindReissueBtn"); }
		}

		internal static Bitmap FormCrtCertReqKindReissueBtnNewAct
		{
			get { return Draw("FormCrtCertReqKindReissueBtnNewAct"); }
		}

		internal static Bitmap FormCrtCertReqKindReissueBtnNw
		{
			get { return Draw("FormCrtCertReqKindReissueBtnNw"); }
		}

		internal static Bitmap FormGovTokenWarningBkg
		{
			get { return Draw("FormGovTokenWarningBkg"); }
		}

		internal static Bitmap FormGovTokenWarningBuy
		{
			get { return Draw("FormGovTokenWarningBuy"); }
		}

		internal static Bitmap FormGovTokenWarningCont
		{
			get { return Draw("FormGovTokenWarningCont"); }
		}

		internal static Bitmap FormPayKindBkgdNewV2
		{
			get { return Draw("FormPayKindBkgdNewV2"); }
		}

		internal static Bitmap FormSendSuccessBkgd
		{
			get { return Draw("FormSendSuccessBkgd"); }
		}

		internal static string FreeSpaceWarning
		{
			get { return "Free space warning"; }
		}

		internal static Bitmap galsarix4
		{
			get { return Draw("galsarix4"); }
		}

		internal static Bitmap hf_add
		{
			get { return Draw("hf_add"); }
		}

		internal static Bitmap hf_goto_first
		{
			get { return Draw("hf_goto_first"); }
		}

		internal static Bitmap hf_goto_normal
		{
			get { return Draw("hf_goto_normal"); }
		}

		internal static Bitmap iconAttention
		{
			get { return Draw("iconAttention"); }
		}

		/// <summary>A file dialog's filter (description|pattern): the 1DF import takes the tax office's DBF files.</summary>
		internal static string Imp1DFFilter
		{
			get { return "Файли 1ДФ (*.dbf)|*.dbf"; }
		}

		internal static string ImpDocReplace
		{
			get { return "Imp doc replace"; }
		}

		internal static string ImpFDMUFileFilter
		{
			get { return "Imp fdmu file filter"; }
		}

		internal static string ImpFileFilter
		{
			get { return "Imp file filter"; }
		}

		internal static string ImpNBU2GNAUFileFilter
		{
			get { return "Imp nbu2 gnau file filter"; }
		}

		internal static string ImpPckZvbFileFilter
		{
			get { return "Imp pck zvb file filter"; }
		}

		internal static string ImpVATReturnFileFilter
		{
			get { return "Imp vat return file filter"; }
		}

		internal static string ImpXmlFileFilter
		{
			get { return "Imp xml file filter"; }
		}

		internal static string ImpXmlPckZvbFileFilter
		{
			get { return "Imp xml pck zvb file filter"; }
		}

		internal static string ImpXmlPckZvbZdiFileFilter
		{
			get { return "Imp xml pck zvb zdi file filter"; }
		}

		internal static string ImpZDIFileFilter
		{
			get { return "Imp zdi file filter"; }
		}

		internal static Bitmap item18
		{
			get { return Draw("item18"); }
		}

		internal static Bitmap item19
		{
			get { return Draw("item19"); }
		}

		internal static Bitmap item2
		{
			get { return Draw("item2"); }
		}

		internal static Bitmap item88
		{
			get { return Draw("item88"); }
		}

		internal static Bitmap item97
		{
			get { return Draw("item97"); }
		}

		internal static Bitmap item98
		{
			get { return Draw("item98"); }
		}

		internal static Bitmap itemExportExcel
		{
			get { return Draw("itemExportExcel"); }
		}

		internal static Bitmap LeftBlack1
		{
			get { return Draw("LeftBlack1"); }
		}

		internal static Bitmap LeftBlack2
		{
			get { return Draw("LeftBlack2"); }
		}

		internal static Bitmap LeftBlack3
		{
			get { return Draw("LeftBlack3"); }
		}

		internal static Bitmap LeftBlack4
		{
			get { return Draw("LeftBlack4"); }
		}

		internal static Bitmap LeftRed0
		{
			get { return Draw("LeftRed0"); }
		}

		internal static Bitmap LeftRed1
		{
			get { return Draw("LeftRed1"); }
		}

		internal static string LicErrorMessage1
		{
			get { return "Lic error message1"; }
		}

		internal static string LicErrorMessage3
		{
			get { return "Lic error message3"; }
		}

		internal static string LicFileFilter
		{
			get { return "Lic file filter"; }
		}

		internal static string LicProlongUK
		{
			get { return "Lic prolong uk"; }
		}

		internal static Bitmap linet
		{
			get { return Draw("linet"); }
		}

		internal static Bitmap linked
		{
			get { return Draw("linked"); }
		}

		internal static Bitmap linked_break2
		{
			get { return Draw("linked_break2"); }
		}

		internal static Bitmap linked_deleteStruct
		{
			get { return Draw("linked_deleteStruct"); }
		}

		internal static Bitmap linked_setStruct
		{
			get { return Draw("linked_setStruct"); }
		}

		internal static Bitmap liqpayBack
		{
			get { return Draw("liqpayBack"); }
		}

		internal static Bitmap Load1C
		{
			get { return Draw("Load1C"); }
		}

		internal static string LoadCert_ChangeSign
		{
			get { return "Load cert change sign"; }
		}

		internal static string LoadCertAllPresent
		{
			get { return "Load cert all present"; }
		}

		internal static string LoadCertError
		{
			get { return "Load cert error"; }
		}

		internal static string LoadCertError1
		{
			get { return "Load cert error1"; }
		}

		internal static string LoadCertErrorConnectACSK
		{
			get { return "Load cert error connect acsk"; }
		}

		internal static string LoadCertErrorNotFoundInACSK
		{
			get { return "Load cert error not found in acsk"; }
		}

		internal static string LoadCertNotFound
		{
			get { return "Load cert not found"; }
		}

		internal static string LoadCertOk
		{
			get { return "Load cert ok"; }
		}

		internal static string LocalAPImportPath
		{
			get { return "Local ap import path"; }
		}

		internal static string LockSendToGov
		{
			get { return "Lock send to gov"; }
		}

		internal static Bitmap Lupa2
		{
			get { return Draw("Lupa2"); }
		}

		internal static Bitmap Lupa2MINUS
		{
			get { return Draw("Lupa2MINUS"); }
		}

		internal static string ManageOrgBlanks
		{
			get { return "Manage org blanks"; }
		}

		internal static string ManageOrgBlanksExportOptions
		{
			get { return "Manage org blanks export options"; }
		}

		internal static string ManageOrgLic
		{
			get { return "Manage org lic"; }
		}

		internal static Bitmap nakl
		{
			get { return Draw("nakl"); }
		}

		internal static Bitmap nakl_accepted
		{
			get { return Draw("nakl_accepted"); }
		}

		internal static string NdsLimitStan
		{
			get { return "Nds limit stan: {0}"; }
		}

		internal static string NdsLimitSum
		{
			get { return "Nds limit sum: {0}"; }
		}

		internal static Bitmap newCLEAR01
		{
			get { return Draw("newCLEAR01"); }
		}

		internal static Bitmap newLoad1C
		{
			get { return Draw("newLoad1C"); }
		}

		internal static string NoEDRPOU
		{
			get { return "No edrpou"; }
		}

		internal static string NoErrors
		{
			get { return "No errors"; }
		}

		internal static string NoExistsJ1400101
		{
			get { return "No exists j1400101"; }
		}

		internal static string NoFileName
		{
			get { return "No file name"; }
		}

		internal static string NoSuccessUpd
		{
			get { return "No success upd"; }
		}

		internal static string NotFoundToken
		{
			get { return "Not found token"; }
		}

		internal static string NotSelectGrp
		{
			get { return "Not select grp"; }
		}

		internal static string OperationAccessError
		{
			get { return "Operation access error"; }
		}

		internal static string PDFAppendixDescription
		{
			get { return "Pdf appendix description"; }
		}

		internal static string PrmRestore
		{
			get { return "Prm restore"; }
		}

		internal static string RcvMailProcessor
		{
			get { return "Rcv mail processor"; }
		}

		internal static string RefreshChiefAccQst
		{
			get { return "Refresh chief acc qst"; }
		}

		internal static string RefreshLeadQst
		{
			get { return "Refresh lead qst"; }
		}

		internal static Bitmap Reject
		{
			get { return Draw("Reject"); }
		}

		internal static string ReqSendOk
		{
			get { return "Req send ok"; }
		}

		internal static string ReqSendOkSingle
		{
			get { return "Req send ok single"; }
		}

		internal static string RequestDeleteSelectedRecord
		{
			get { return "Request delete selected record"; }
		}

		internal static string RequestDeleteSelectedRecords
		{
			get { return "Request delete selected records"; }
		}

		internal static string RestoreBlnkPrm
		{
			get { return "Restore blnk prm"; }
		}

		internal static Bitmap RightBlack0
		{
			get { return Draw("RightBlack0"); }
		}

		internal static Bitmap RightBlack1
		{
			get { return Draw("RightBlack1"); }
		}

		internal static Bitmap RightBlack2
		{
			get { return Draw("RightBlack2"); }
		}

		internal static Bitmap RightBlack3
		{
			get { return Draw("RightBlack3"); }
		}

		internal static Bitmap RightBlack4
		{
			get { return Draw("RightBlack4"); }
		}

		internal static Bitmap RightBlack5
		{
			get { return Draw("RightBlack5"); }
		}

		internal static Bitmap RightBlack6
		{
			get { return Draw("RightBlack6"); }
		}

		internal static Bitmap RightBlack7
		{
			get { return Draw("RightBlack7"); }
		}

		internal static Bitmap RightBlack8
		{
			get { return Draw("RightBlack8"); }
		}

		internal static Bitmap RightBlack9
		{
			get { return Draw("RightBlack9"); }
		}

		internal static Bitmap RightRed0
		{
			get { return Draw("RightRed0"); }
		}

		internal static Bitmap RightRed1
		{
			get { return Draw("RightRed1"); }
		}

		internal static Bitmap RightRed2
		{
			get { return Draw("RightRed2"); }
		}

		internal static Bitmap RightRed3
		{
			get { return Draw("RightRed3"); }
		}

		internal static Bitmap RightRed4
		{
			get { return Draw("RightRed4"); }
		}

		internal static Bitmap RightRed5
		{
			get { return Draw("RightRed5"); }
		}

		internal static Bitmap RightRed6
		{
			get { return Draw("RightRed6"); }
		}

		internal static Bitmap RightRed7
		{
			get { return Draw("RightRed7"); }
		}

		internal static Bitmap RightRed8
		{
			get { return Draw("RightRed8"); }
		}

		internal static Bitmap RightRed9
		{
			get { return Draw("RightRed9"); }
		}

		internal static Bitmap Roztiagka
		{
			get { return Draw("Roztiagka"); }
		}

		internal static Bitmap Roztiagka2
		{
			get { return Draw("Roztiagka2"); }
		}

		internal static Bitmap RTFDocBtnClose
		{
			get { return Draw("RTFDocBtnClose"); }
		}

		internal static Bitmap RTFDocBtnHover
		{
			get { return Draw("RTFDocBtnHover"); }
		}

		internal static Bitmap RTFDocBtnNormal
		{
			get { return Draw("RTFDocBtnNormal"); }
		}

		internal static Bitmap RTFDocCloseBtnClick
		{
			get { return Draw("RTFDocCloseBtnClick"); }
		}

		internal static Bitmap RTFDocCloseBtnHover
		{
			get { return Draw("RTFDocCloseBtnHover"); }
		}

		internal static Bitmap RTFDocCloseBtnNormal
		{
			get { return Draw("RTFDocCloseBtnNormal"); }
		}

		internal static Bitmap RTFDocFree
		{
			get { return Draw("RTFDocFree"); }
		}

		internal static Bitmap RTFDocLeft_1
		{
			get { return Draw("RTFDocLeft_1"); }
		}

		internal static Bitmap RTFDocLeft_2_3
		{
			get { return Draw("RTFDocLeft_2_3"); }
		}

		internal static Bitmap RTFDocOut
		{
			get { return Draw("RTFDocOut"); }
		}

		internal static Bitmap save_card
		{
			get { return Draw("save_card"); }
		}

		internal static string SaveOrgDataStr
		{
			get { return "Save org data str"; }
		}

		internal static string SaveSKFileMsg
		{
			get { return "Save sk file msg: {0}"; }
		}

		internal static string SaveSKFileMsg1
		{
			get { return "Save sk file msg1: {0}"; }
		}

		internal static string SaveSKFileWarnMsg
		{
			get { return "Save sk file warn msg: {0}"; }
		}

		internal static Bitmap Search
		{
			get { return Draw("Search"); }
		}

		internal static string SecureSignNewPwdMustBeDiff
		{
			get { return "Secure sign new pwd must be diff"; }
		}

		internal static string SecureSignPwdDiff
		{
			get { return "Secure sign pwd diff"; }
		}

		internal static string SecureSignPwdExpired
		{
			get { return "Secure sign pwd expired"; }
		}

		internal static string SecureSignPwdExpireIn
		{
			get { return "Secure sign pwd expire in: {0}"; }
		}

		internal static string SecureSignPwdIsNotComplex
		{
			get { return "Secure sign pwd is not complex"; }
		}

		internal static string SecureSignPwdIsNotLongEnough
		{
			get { return "Secure sign pwd is not long enough: {0}"; }
		}

		internal static string SecureSignPwdIsTooSimple
		{
			get { return "Secure sign pwd is too simple"; }
		}

		internal static string SecureSignPwdMustBeChanged
		{
			get { return "Secure sign pwd must be changed"; }
		}

		internal static string SecureSignPwdMustBeComplex
		{
			get { return "Secure sign pwd must be complex: {0}"; }
		}

		internal static Bitmap send_r
		{
			get { return Draw("send_r"); }
		}

		internal static string SendReqNaklErr
		{
			get { return "Send req nakl err"; }
		}

		internal static string SetPhoneNumber
		{
			get { return "Set phone number"; }
		}

		internal static Bitmap ShowPass
		{
			get { return Draw("ShowPass"); }
		}

		internal static string SignCmplIsEmpty
		{
			get { return "Sign cmpl is empty: {0}"; }
		}

		internal static string SignSettErrEmptyField
		{
			get { return "Sign sett err empty field: {0}, {1}"; }
		}

		internal static Bitmap sort_asc
		{
			get { return Draw("sort_asc"); }
		}

		internal static Bitmap sort_desc
		{
			get { return Draw("sort_desc"); }
		}

		internal static Bitmap sort_none
		{
			get { return Draw("sort_none"); }
		}

		internal static Bitmap t337K
		{
			get { return Draw("t337K"); }
		}

		internal static Bitmap t337K_info_new
		{
			get { return Draw("t337K_info_new"); }
		}

		internal static Bitmap t338M
		{
			get { return Draw("t338M"); }
		}

		internal static Bitmap t338M_info
		{
			get { return Draw("t338M_info"); }
		}

		internal static Bitmap t338S
		{
			get { return Draw("t338S"); }
		}

		internal static Bitmap t338S_info
		{
			get { return Draw("t338S_info"); }
		}

		internal static Bitmap tb_edit_cancel
		{
			get { return Draw("tb_edit_cancel"); }
		}

		internal static Bitmap token_shadow
		{
			get { return Draw("token_shadow"); }
		}

		internal static string TokenPwIsTooLong
		{
			get { return "Token pw is too long: {0}"; }
		}

		internal static string TokenPwIsTooShort
		{
			get { return "Token pw is too short: {0}"; }
		}

		internal static string TokenSelect
		{
			get { return "Token select"; }
		}

		internal static string TokenUCodeIsTooLong
		{
			get { return "Token u code is too long: {0}"; }
		}

		internal static string TokenUCodeIsTooShort
		{
			get { return "Token u code is too short: {0}"; }
		}

		internal static string TokenUserPinFinalTry
		{
			get { return "Token user pin final try"; }
		}

		internal static string TokenUserPinLocked
		{
			get { return "Token user pin locked"; }
		}

		internal static string TokenWrongPassword
		{
			get { return "Token wrong password"; }
		}

		internal static string TokenWrongPasswordBlocked
		{
			get { return "Token wrong password blocked"; }
		}

		internal static string UniqueFieldError
		{
			get { return "Unique field error: {0}"; }
		}

		internal static Bitmap unlock
		{
			get { return Draw("unlock"); }
		}

		internal static Bitmap up
		{
			get { return Draw("up"); }
		}

		internal static string UpdSuccess
		{
			get { return "Upd success"; }
		}

		internal static string UpgrateBestZvitPlusMess
		{
			get { return "Upgrate best zvit plus mess: {0}"; }
		}

		internal static Bitmap urmark
		{
			get { return Draw("urmark"); }
		}

		internal static string WaitCheckDoc
		{
			get { return "Wait check doc"; }
		}

		internal static string WaitExport
		{
			get { return "Wait export"; }
		}

		internal static string Warning
		{
			get { return "Warning"; }
		}

		internal static string WarnRADDocsPeriod
		{
			get { return "Warn rad docs period"; }
		}

		internal static string WebLoadCertMassage
		{
			get { return "Web load cert massage"; }
		}

		internal static Bitmap WebNewsLogo
		{
			get { return Draw("WebNewsLogo"); }
		}

		internal static Bitmap window_token_minus
		{
			get { return Draw("window_token_minus"); }
		}

		internal static Bitmap window_token_plus
		{
			get { return Draw("window_token_plus"); }
		}

		internal static string Wrong1DF_IPN
		{
			get { return "Wrong1 df ipn: {0}"; }
		}

		internal static string WrongEdrpou
		{
			get { return "Wrong edrpou: {0}"; }
		}

		internal static string WrongEdrpouContinue
		{
			get { return "Wrong edrpou continue: {0}"; }
		}

		internal static string WrongEMail
		{
			get { return "Wrong e mail"; }
		}

		internal static string WrongEmailConfig
		{
			get { return "Wrong email config"; }
		}

		internal static string WrongFileFormat
		{
			get { return "Wrong file format"; }
		}

		internal static string WrongVersionUniXml
		{
			get { return "Wrong version uni xml"; }
		}

		internal static Bitmap Zbilshennia
		{
			get { return Draw("Zbilshennia"); }
		}

		internal static Bitmap Zmenshennia
		{
			get { return Draw("Zmenshennia"); }
		}

		internal static Bitmap Draw(string name)
		{
			int hash = 0;
			foreach (char c in name)
				hash = hash * 31 + c;
			Color tile = Color.FromArgb(255, 80 + (hash & 0x7F), 80 + ((hash >> 7) & 0x7F), 80 + ((hash >> 14) & 0x7F));
			Bitmap image = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(image))
			using (SolidBrush body = new SolidBrush(tile))
			using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold, GraphicsUnit.Pixel))
			{
				g.Clear(Color.Transparent);
				g.FillRectangle(body, 1, 1, 14, 14);
				g.DrawString(name.TrimStart('_').Substring(0, 1).ToUpperInvariant(), font, Brushes.White, 3, 3);
			}
			return image;
		}
	}
}
