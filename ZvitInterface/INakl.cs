/*
 * Declares the service contract for Nakl documents and RNN data, keyed mostly by long card codes
 * and by firm, period date and period type. Firm values and flags are often typed object, while
 * related methods take the same values as long or bool, so callers convert at each call and the
 * compiler checks none of the object ones. Results come back as DataTable, DataSet, typed NaklDS
 * data, card-code lists or ZDocumentImplData, and several methods hand back extra results through
 * ref and out parameters. Get/Set pairs such as GetNdsRegLimit and SetNdsRegLimit, or
 * GetDPARegInfo and SetDPARegInfo, have mirrored signatures.
 */
using System;

namespace ZvitInterface
{
	public interface INakl
	{
		/// <summary>
		/// Mixes a long card code with object-typed isCurrFirmJur and currentFirmDept, so a value
		/// of the wrong type for those two is not caught at compile time.
		/// </summary>
		void AddNakl(long js, long currentCARDCODE, object isCurrFirmJur, object currentFirmDept, ZvitInterface.RNNPortionVal curPortion);
		/// <summary>
		/// The three counters are ref, so each must be assigned before the call and may be read as
		/// well as set by the implementation. The string return is a separate result from these
		/// counts.
		/// </summary>
		string AddNaklReg(System.Collections.Generic.List<ZvitInterface.AddNaklRegRNN> addNaklRegRNNList, object currentCARDCODE, object currentFirm, object currentFirmDept, object isCurrFirmJur, ref int totalCount, ref int addNew, ref int existsAdd);
		void AutoBindRNN(object currentFirm, object perDate, object perType, object rstType, object isCurrFirmJur, long fIDOrg_Orig, bool fakeRNN);
		System.Data.DataSet BuildNNStatusDS();
		bool CanSendDPAIncomingExciseInvoice(long fCardCode);
		/// <summary>
		/// Takes the card code as decimal, as GetNaklSender does, while most methods here use long.
		/// A long converts to decimal implicitly, but the reverse needs an explicit cast. The
		/// unnamed bool p5 must be passed by position with care.
		/// </summary>
		void ChangeRSTTYPEAndFormCodeInRNN(decimal pImpFilesCardCode, object rstType, object dateBeg, object isCurrFirmJur, bool p5);
		void ChangeWMDTYPE_STR_KM_ByCardcode(long currentCARDCODE, object isOutgoing, object rnn);
		long CheckDocByFileName(string docFileName, long firmCode);
		string CheckDuplicateIncomingNakl(object currentCARDCODE, System.DateTime perDate, object currentFirm);
		string CheckDuplicateOutgoingNakl(object currentCARDCODE, System.DateTime perDate, object currentFirm);
		(bool res, System.Data.DataTable dt, int errCnt, int noerrCnt) CheckError(long uid, bool checkErrOnly, System.Collections.Generic.List<string> dupA1s, System.Collections.Generic.List<string> dupA1sNoerr, ref System.Data.DataTable dt, ref int errCnt, ref int noerrCnt, ref int warCnt);
		void ClearFJ1201501_TAB(int p1, long cardCode);
		void ConsolidateQuarterlyRstReport(System.DateTime pDate, object currentFirm, ZvitInterface.NaklGalsaRixType rstType, long newCardCode, object isCurrFirmJur);
		/// <summary>
		/// Inputs arrive as a string-keyed dictionary of objects, so a missing key or a wrongly
		/// typed value is not caught by the compiler.
		/// </summary>
		long ConvertDocNaklToLine(System.Collections.Generic.Dictionary<string, object> parms);
		void CopyRstReport(System.DateTime pDate, System.DateTime perDate, long newCardCode, System.Collections.Generic.List<long> cardCodes, ZvitInterface.ImpRNNType impType);
		long CreateDeliveredByPostamtOper(byte[] docBody, object firmCode, object p3);
		/// <summary>
		/// dt is DateTime?, so null is a legal value. The bools p8 and isAlco sit side by side and
		/// compile just as well if swapped.
		/// </summary>
		ZvitInterface.ZDocumentImplData CreateERANQuery(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, bool queryDocs, System.Collections.Generic.List<long> reqanscardcodes, System.DateTime? dt, bool p8, bool isAlco);
		void DeleteJ1201102(long currCardCode);
		void DeleteNaklSendStatuses(long cardCode1, object p2);
		void DeleteOldSignedKvt(string fileName);
		void DeleteRecByRowNum(long cardcode, string tab1, int p3, System.Collections.Generic.List<int> tab1_line);
		byte[] DocNNExpISPROP(object cARDCODE);
		/// <summary>
		/// The import side of DocNNExpISPROP takes the raw bytes plus the period date and type, the
		/// firm, EDRPOU, user and RNNPortionVal. The export call takes none of these, so the caller
		/// must supply them here.
		/// </summary>
		void DocNNImpISPROP(byte[] arrData, System.DateTime fPerDate, ZvitInterface.EPeriodType fPerType, object currentFirm, object currentFirmEDRPOU, long p6, object isCurrFirmJur, object userID, ZvitInterface.RNNPortionVal curPortion);
		/// <summary>
		/// Takes twenty positional parameters with two period pairs: fPerDate with fPerType in the
		/// middle, and perDate with periodType at the end, plus dateBeg. Both period types are
		/// EPeriodType, so swapping them compiles; named arguments prevent that mix-up.
		/// </summary>
		ZvitInterface.ZDocumentImplData ExpRozshKorigSum(long cardCode, bool use14, bool use155, int form_code, System.DateTime fPerDate, System.DateTime dateBeg, ZvitInterface.EPeriodType fPerType, long iDOrg, string edrpou, object userID, int p11, long docCardCode, object attrbs, bool isCorp, bool isJur, bool isCorpMainOnly, long iDParent, bool utoch, System.DateTime perDate, ZvitInterface.EPeriodType periodType);
		/// <summary>
		/// p3 and p4 are DateTime?, so either may be passed as null. The result is a list of Guids
		/// rather than file contents.
		/// </summary>
		System.Collections.Generic.List<System.Guid> ExportERANData(object expFields, object currentFirm, System.DateTime? p3, System.DateTime? p4, bool useFoxFormat, ZvitInterface.RstCommon.GalsaRixTypes galsaRixType);
		/// <summary>
		/// The XML comes back through out issXml, not as a return value, so the caller declares a
		/// byte[] to receive it. codesTbl maps long codes to strings, and dictVals maps string keys
		/// to ints.
		/// </summary>
		void ExportIssuerXML(object currentFirm, System.DateTime perDate, System.Collections.Generic.Dictionary<long, string> codesTbl, ZvitInterface.EmitExpType emitExpType, System.Collections.Generic.Dictionary<string, int> dictVals, out byte[] issXml);
		void FillDECLINE_DPA_DATEInNakl(string charCode, long cardCode, System.DateTime value);
		void FillDateInTab1(long currCode);
		void FillDeptInIncomingRNN(long currCode, object currentFirmDept);
		System.Data.DataSet FillNNStatusDS(System.Data.DataSet nnQuery);
		/// <summary>
		/// dt is passed by ref, so the implementation can replace the caller's table, not only edit
		/// it. Read the variable again after the call instead of keeping an earlier reference to
		/// the table.
		/// </summary>
		bool FormatINN(long curFirm, ref System.Data.DataTable dt);
		/// <summary>The tax invoice's form in force on the date (Appendix 2's when isDod2), for a legal person or not: its code and char code.</summary>
		ZvitInterface.FormInfo GetActualNaklForm(System.DateTime today, bool isDod2, object isCurrFirmJur);
		/// <summary>The form current at the date of the tax invoice (or, isDod2, its Appendix 2) with export provision: its code and character code.</summary>
		ZvitInterface.FormInfo GetActualNakl22Form(System.DateTime today, bool isDod2, object isCurrFirmJur);
		/// <summary>
		/// p6 defaults to false. The rst type here is the NaklGalsaRixType enum, whereas
		/// GetCardCodesByPeriodAndNaklType and GetCardcodeByPeriodAndNaklType take it as long, so
		/// moving between them needs a cast from the enum.
		/// </summary>
		System.Collections.Generic.List<long> GetAllCardcodesByPeriodAndNaklType(System.DateTime perDate, int perType, object currentFirm, ZvitInterface.NaklGalsaRixType rstType, object isCurrFirmJur, bool p6 = default);
		long[] GetAllCorrespDod1(long fCardCode);
		System.Collections.Generic.List<ZvitInterface.NaklMainTableItem> GetArcTableDataList(System.Collections.Generic.List<long> docs);
		System.Collections.Generic.Dictionary<long, int> GetCardCodesAndPortion_ASCByPeriodAndNaklType(System.DateTime perDate, int p2, object currentFirm, long p4, object isCurrFirmJur);
		System.Collections.Generic.List<long> GetCardCodesByPeriodAndNaklType(System.DateTime perDate, int p2, object currentFirm, long fRstType, object isCurrFirmJur);
		/// <summary>
		/// currentFirm is long here but object in the neighbouring period-and-type lookups, and p6
		/// defaults to false. It returns a single long, where GetCardCodesByPeriodAndNaklType
		/// returns a list.
		/// </summary>
		long GetCardcodeByPeriodAndNaklType(System.DateTime perDate, int p2, long currentFirm, long rstType, object isCurrFirmJur, bool p6 = default);
		long GetCardcodeByPeriodAndNaklType_LastPortion(System.DateTime perDate, int p2, object currentFirm, long p4, object isCurrFirmJur);
		long GetCorrespDod1(long fCardCode);
		/// <summary>
		/// Answers in three parts: the bool return plus sendDate and sendCode as out values. Out
		/// requires that both are assigned on every return, so check the bool before relying on
		/// them.
		/// </summary>
		bool GetDPARegInfo(long currCardCode, out System.DateTime sendDate, out string sendCode);
		System.Data.DataSet GetDocKvt(int p1, string docID);
		int GetDocNaklRowCountAcordingFiltCond(object cARDCODE, string p2, System.Collections.Generic.List<ZvitInterface.DocNaklFilterCondition> fFilterConditionList);
		ZvitData.NaklDS GetDocNaklRstData_Portion(ZvitInterface.DocNaklRstParam p);
		System.Collections.Generic.List<string> GetDuplicateA1s(long uid, bool p2);
		System.Data.DataTable GetERPNDataToRefresh(string selectQuery, System.DateTime? dtFrom, System.DateTime? dtTo, long currentFirm, int fetchRowsCnt, int fetchLoopRowNum);
		long[] GetExciseRegisteredDocCodes(System.DateTime dtRegDate, string sNum, object p3, object firmCode);
		System.Data.DataSet GetExp1Data(long iDOrg, System.DateTime fPerDate, int p3, int p4, long cardCode, bool isCurrFirmJur, bool isCorpMainOnly);
		string GetIPN(long fCardCode, long formCode);
		long GetImportedNakl(object currentFirm, object perDate, object perType, bool fakeRNN);
		System.Data.DataTable GetInNaklKVTForExpDBF(long currentFirm, System.DateTime dateFrom, System.DateTime dateTo, string currentFirmEDRPOU, bool appendNull, bool isRegistered, bool isNotRegistered);
		System.Collections.Generic.List<ZvitInterface.NaklMainTableItem> GetMainTableDataList(System.Collections.Generic.List<long> cardCodes);
		object GetNaklAddition(int pertype, System.DateTime perdate, object currentFirm, string naklNum, System.DateTime naklDate);
		long GetNaklCardCodeBySignCode(long docSignId);
		ZvitInterface.NaklPacketData GetNaklDataPacket(long fCardCode, object userID);
		ZvitData.NaklDS.NAKL_DEFAULTSDataTable GetNaklDefaultsTables(long currentFirm);
		ZvitInterface.NaklInfo2 GetNaklDocProps(long cardCode, object charCode);
		string GetNaklPartnerName(long cardCode);
		ZvitData.NaklDS GetNaklRstData5(ZvitInterface.NaklRstParam5 param);
		ZvitData.NaklDS GetNaklRstData5_2(ZvitInterface.NaklRstParam param);
		/// <summary>
		/// pImpFilesIdForm defaults to null, so a call with just the card code is legal.
		/// GetNaklSender, by contrast, requires its formCode.
		/// </summary>
		ZvitInterface.NaklStatus GetNaklSendDPAStatus(long pImpFilesCardCode, object pImpFilesIdForm = null);
		/// <summary>
		/// Both kvit types come back as out ints next to the bool result. p2 is an object and is
		/// not type-checked.
		/// </summary>
		bool GetNaklSendStatuses(long cardCode, object p2, out int maxKvitType, out int curKvitType);
		/// <summary>
		/// formCode defaults to 0 when omitted.
		/// </summary>
		int GetNaklSendStt(long fCardCode, long formCode = default);
		/// <summary>The registration number (in the tax office's register) of the excise document of the card.</summary>
		string GetExciseDpaRnByCardCode(long cardCode, short sDoc);
		ZvitInterface.MailAddrType GetNaklSender(decimal fCardCode, long formCode);
		System.Collections.Generic.Dictionary<System.Guid, string> GetNdsLimitExportedXLS(long idOrg);
		ZvitInterface.NdsRegLimit GetNdsRegLimit(object currentFirm);
		System.Data.DataTable GetNoImportedNakl(long currentFirm, System.DateTime perDate, ZvitInterface.EPeriodType perType);
		System.Data.DataTable GetNoImportedNaklFake(long currentFirm, long p2, System.DateTime perDate, ZvitInterface.EPeriodType perType, int p5, bool p6, int p7, ZvitInterface.FilteringConditions filterParams);
		System.Data.DataTable GetNoImportedNaklWOCode(System.Collections.Generic.List<long> businessIDOrgList, long currentFirm, System.DateTime perDate, ZvitInterface.EPeriodType perType, long currentCARDCODE, bool p6);
		string GetOrigFilenamePartner(long fCardCode, bool p2);
		System.Data.DataTable GetOutNaklKVTForExpDBF(long currentFirm, System.DateTime dateFrom, System.DateTime dateTo, string currentFirmEDRPOU, bool appendNull, bool isRegistered, bool isNotRegistered);
		int GetPortionByCardCodeRNN(long lastId);
		int GetPortionCount(object currentFirm, System.DateTime pDate, ZvitInterface.EPeriodType pType, ZvitInterface.NaklGalsaRixType rstType, object isCurrFirmJur, bool p6 = default);
		System.Data.DataSet GetPrimaryReestr(long currentFirm, int docType, int moveType, System.DateTime dateFrom, System.DateTime dateTo);
		ZvitInterface.NaklProcSpeciality GetProcSpeciality(long fCardCode);
		ZvitInterface.RegNaklStateItem GetRegStateNakl(object currentCARDCODE, object mAX_SUM_PDV, bool p3);
		long[] GetRegisteredDocCodes(System.DateTime dtRegDate, string sNum, object p3, object firmCode);
		System.Data.DataTable GetRnnYrlInfo(long cardcode);
		ZvitData.RTFDocDS.RDLINKSRSTDataTable GetRvsDocsRst(long cardCode, long currentFirmResolved);
		bool HasSignAddAnybodyAction(long cardCode);
		void ImpNaklFromSAP(string respPersIPN, string n10, string n8, string n9, string n14, string tAB1_A14, System.Collections.Specialized.HybridDictionary ht, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstPN, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstDod2, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstRah, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstTNMetro, System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> lstTN, System.DateTime p13, ZvitInterface.EPeriodType ptNone, object currentFirm, object userID, object currentFirmEDRPOU);
		void ImpNaklFromSAP_NPOI(string respPersIPN, string n10, string n8, string n9, string n14, string tAB1_A14, string tAB1_A9, System.Guid p8, System.Guid p9, System.Guid p10, System.Guid p11, System.Guid p12, System.Guid p13, object currentFirm, object userID, object currentFirmEDRPOU);
		void InvalidateCachedNaklData();
		bool IsAdd2RegisteringByBuyer(long cardCode);
		bool IsExciseRegisteringByBuyer(long cardCode, object p2);
		/// <summary>
		/// Two overloads share this name. This nine-argument one has no rst type or second period
		/// date. The seventeen-argument one adds rstType, perDateByRstType, isFull, attrbs and the
		/// unnamed p13 to p16. Both return their message through out errMsg.
		/// </summary>
		ZvitInterface.ZDocumentImplData MakeDod5FromRst(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.EPeriodType perType, System.DateTime perDate, long docCardCode, out string errMsg);
		ZvitInterface.ZDocumentImplData MakeDod5FromRst(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, System.DateTime perDateByRstType, bool isFull, long docCardCode, object attrbs, bool p13, bool p14, bool p15, long p16, out string errMsg);
		/// <summary>
		/// MakeDod6FromRst and MakeDod8FromRst take currentFirm as long, EDRPOU as string and
		/// isCurrFirmJur as bool, where MakeDod5FromRst takes all three as object. MakeDod6FromRst
		/// also has a fakeMode flag that MakeDod8FromRst lacks.
		/// </summary>
		ZvitInterface.ZDocumentImplData MakeDod6FromRst(long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, System.DateTime perDateByRstType, bool isFull, long docCardCode, object attrbs, bool fakeMode, bool isCorp, bool isCorpMainOnly, long iDParent, out string errMsg);
		ZvitInterface.ZDocumentImplData MakeDod8FromRst(long currentFirm, string currentFirmEDRPOU, bool isCurrFirmJur, object userID, long rstCardCode, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, System.DateTime perDateByRstType, bool isFull, long docCardCode, object attrbs, bool isCorp, bool isCorpMainOnly, long iDParent, out string errMsg);
		ZvitInterface.ZDocumentImplData MakeRevisedDocFromRst(long p1, long iDOrg, string edrpou, bool isJur, object userID, long cardcode, ZvitInterface.NaklGalsaRixType fRstType, ZvitInterface.EPeriodType fPerType, System.DateTime fPerDate, System.DateTime dateBegRnn, ZvitInterface.EPeriodType crtPerType, System.DateTime crtPerDate, bool full, int p14, long id_doc, bool isCorp, bool isCorpMainOnly, out string msg);
		void PerformNaklAction(object naklActions);
		/// <summary>
		/// outNum and inNum default to 0 and perDate to null, so a call with only cARDCODE, tabNum
		/// and p3 is valid.
		/// </summary>
		void ReNumDocNaklRst(object cARDCODE, int tabNum, bool p3, int outNum = default, int inNum = default, System.DateTime? perDate = default);
		void ReSetSendStt(long rstCardCode);
		/// <summary>
		/// dONE defaults to default(DocStatus), the enum's zero value. The adjacent bools
		/// doUpdateCardJourNalOper and doDeleteOldRNN would compile just as well if swapped.
		/// </summary>
		void RegroupRNNPortion(long fNewNakCode, long p2, bool doUpdateCardJourNalOper, bool doDeleteOldRNN, ZvitInterface.DocStatus dONE = default);
		/// <summary>
		/// The key is a long, so each code appears at most once per call, with one NaklMoveType.
		/// Both ref counters must be assigned before the call.
		/// </summary>
		void RemoveNaklReg(System.Collections.Generic.Dictionary<long, ZvitInterface.NaklMoveType> removeNaklRegListRNN, ref int removeNew, ref int removeExists);
		ZvitData.NaklDS SaveDocNaklRstData(ZvitData.NaklDS fDS);
		void SaveNaklDefaults(object naklDT);
		void SavePost2ProcState(long cardCode, bool post2ProcSuccessful, bool post2ProcFailed);
		/// <summary>
		/// Returns an int and also a string through out colName. p is an unnamed int.
		/// </summary>
		int SearchDocNaklRstLine(ZvitInterface.DocNaklRstParam nR_Param, int p, string searchWhat, out string colName);
		void SetDPARegInfo(string pImpFilesFormCharCode, long pImpFilesCardCode, System.DateTime value, string kvt);
		ZvitInterface.ZDocumentImplData SetDocToSignAddAnybody(ZvitInterface.ZDocumentImplData doc, object currentFirm);
		void SetInERPNFlagD2(object cardCode);
		void SetInERPNFlagNakl(object cardCode);
		void SetNaklAdd2RcpDate(long cardCode, System.DateTime date, bool p3);
		/// <summary>
		/// Takes five bools: p4, p5 and p7 are unnamed, and p7 defaults to false. fCardCode and
		/// formCode are object. Positional bools here are easy to mix up.
		/// </summary>
		void SetNaklDocDate(object fCardCode, System.DateTime date, bool setMainTableDate, bool p4, bool p5, object formCode, bool p7 = default);
		void SetNaklNextNumber(object fCardCode, object currentFirm, object formCode);
		void SetNaklPer(long pImpFilesCardCode, long currentFirm, ZvitInterface.EPeriodType perType, System.DateTime perDate);
		/// <summary>
		/// formCode is long?, so null is allowed. Another SetNaklSendStatus overload takes a file
		/// name instead of a card code and no form code.
		/// </summary>
		void SetNaklSendStatus(object cardCode, long? formCode, ZvitInterface.NaklStatus naklStt);
		void SetNaklSender(object pImpFilesCardCode, object pImpFilesIdForm, ZvitInterface.MailAddrType p2PMailbox);
		void SetNdsRegLimit(object currentFirm, ZvitInterface.NdsRegLimit ndsRegLimit);
		/// <summary>
		/// cs is bool?, so it has three states including null. rstType is an int here, while other
		/// methods use NaklGalsaRixType or long for an rst type.
		/// </summary>
		void SetPzob_Pkred_KM_InDoc(long naklcode, int rstType, int code4992, bool? cs, ZvitInterface.NaklMoveType typ, ZvitInterface.NaklType naklTyp);
		System.Collections.Generic.List<long> SwitchNaklDocRoute(object currentFirm, int p2, bool outdated);
		/// <summary>
		/// The arguments go old code first, then new, the same order as UpdateTAB1AndTAB2CARDCODE.
		/// </summary>
		void UpdateCARDJOURNALOPERByNewCARCODE(long fOldNakCode, long fNewNakCode);
		void UpdateDelDocReferences(object cARDCODE);
		void UpdateHNPByCardCode(long key, int p2);
		/// <summary>The group change of the tax invoices' (isPN) or appendixes 2's codes: the header's fields and the rows' fields given, in the documents given; the number of records changed.</summary>
		int UpdateNaklAdditionalCodes(System.Collections.Generic.List<long> cardCodes, bool? isImport, bool isPN, System.Collections.Generic.Dictionary<string, string> naklFields, System.Collections.Generic.Dictionary<string, string> nakldFields, bool changeWithoutTax);
		void UpdateNaklInfo1(object naklInfo);
		void UpdateNaklPDVValues(object firmCode);
		void UpdateNaklRegStatusForSingleDocument(object pImpFilesCardCode, ZvitInterface.NaklMoveType p2, object pImpFilesIdForm, object p4);
		void UpdateNaklRstRowsByAblinks(long rstCardCode, object currentFirm, System.Collections.Generic.List<long> ablinkCards, bool p4);
		void UpdateNaklregInRnnTab2(long cardCode, bool p2);
		void UpdateRNNCheckNaklReg(long cardcode);
		void UpdateRNNDocDate(long cardcode);
		void UpdateTAB1AndTAB2CARDCODE(long fOldNakCode, long fNewNakCode);
		void UpdateTab1ZAGSTT(long cardCode, int p2);
		void UpdateTab1ZAGSTTAndDTVN(long cardCode);
		void UpdateUnblockingDate(long cardCode, string charCode, System.DateTime newUnBlockDate);
		System.Data.DataTable GetNaklInfo(long naklCardCode);
		ZvitInterface.DocRnnParam CheckNaklBindToRNN(long fCardCode);
		ZvitData.NaklDS GetDocMainNaklRstData_Portion(ZvitInterface.DocNaklRstParam param);
		/// <summary>
		/// Returns DateTime?, so callers must handle a null result.
		/// </summary>
		System.DateTime? GetNaklAdd2Date(long naklCode);
		int GetRowsRNNCnt(long cardCode, ZvitInterface.NaklMoveType moveType);
		/// <summary>
		/// Takes the firm as long, whereas GetNdsRegLimit and SetNdsRegLimit take it as object.
		/// </summary>
		void NdsRegLimitFillData(long currentFirm);
		/// <summary>Exports the invoices to SAP's files (by the chosen fields, file type, code page, FoxPro or Excel 97-2003
		/// format): the files of each group of forms, stored in the server's temporary store.</summary>
		System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ZvitInterface.ExpSAPFileInfo>> ExportSAPInfo(System.Collections.Generic.List<long> cardCodes, ZvitInterface.FileExtExpSAPType fileType, System.Collections.Generic.List<ZvitInterface.ExpSapInfo> lstExpInfo, ZvitInterface.CodePage codePage, bool useFoxProFormat, bool bVer97_2003);
		/// <summary>The card of the tax service's risk answer to the firm's tax invoice of the card; 0 when there is none.</summary>
		long SeekRiskAnswerByNakl(long naklCardCode, long firmCode);
		/// <summary>Sets the sending status of the invoice of the file name (the partner's or the tax office's, by the status).</summary>
		void SetNaklSendStatus(string fileName, ZvitInterface.NaklStatus naklStt);
		/// <summary>How the invoice came through the post office (its id there, the sender's EDRPOU and branch); null when it did not.</summary>
		ZvitInterface.DocFlowPostamtSupport.DocPostamtRcvInfo GetPostamtDocInfo(long cardCode);
		/// <summary>How the invoice came through the document flow's exchange (SDO), in the post office's terms; null when it did not.</summary>
		ZvitInterface.DocFlowPostamtSupport.DocPostamtRcvInfo GetSDODocInfo(long cardCode);
	}
}
