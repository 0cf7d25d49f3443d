/*
 * Defines navigation filter sets for a document registry. PctRstNavParams registers filter items
 * keyed by PDRstFilter, each with a plural and a singular caption. Its Rebuild then resets every
 * item's counters and refills the send states and document statuses that each filter matches. The
 * recycle variants register only the NONE item and reset it without adding any states.
 * PartnerRelativeInfo holds private helpers for certificate lookup, denied-send messages and
 * failure bookkeeping. LegacyPDRSTUtils collects partner codes and dates from purchase and return
 * invoice rows, asks for matching accounts, and returns them sorted by date and then INN.
 */
using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitInterface.Doc;
using ZvitData;
using ZvitClientInterface.Client;
using EvreTix.Nakl.Exchange;
using EvreTix.Mail;
using EvreTix.Doc;
using ZvitShared;
using MELVILIA.Config;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// PDRSTNavParams для d.vchasno
    /// </summary>
    public class PctRstNavParams : PDRstNavParams
    {
        /// <summary>
        /// Hands route and part mode straight to the base class; this subclass keeps no state of
        /// its own.
        /// </summary>
        public PctRstNavParams(RTFDocRoute route, RTFDocPart rtfPartMode) : base(route, rtfPartMode)
        {
        }

        /// <summary>
        /// Each item gets the route, its filter key, a plural caption for lists and a singular
        /// caption for one document. NONE uses the same resource text for both. Every key
        /// registered here except NONE has a matching case in Rebuild, so NONE ends up with empty
        /// States and Statuses.
        /// </summary>
        protected override void InitFilterItemsList()
        {
            //NONE
            Add(PDRstFilter.NONE, new PDNavFltrItem(this._Route, PDRstFilter.NONE,
                ZvitInterface.GalsaRix.RstNav1,
                ZvitInterface.GalsaRix.RstNav1));

            //Проекти
            Add(PDRstFilter.DOC_PROJECT, new PDNavFltrItem(this._Route, PDRstFilter.DOC_PROJECT,
                "Проекти",
                "Проект"));
            //Погоджуються
            Add(PDRstFilter.DOCS_WAIT_APPROVE, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_WAIT_APPROVE,
                "Погоджуються",
                "Погоджується"));
            //Узгоджені
            Add(PDRstFilter.DOCS_APPROVE, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_APPROVE,
                "Узгоджені",
                "Узгоджений"));

            // На узгодженні у контрагента
            Add(PDRstFilter.DOCS_WAIT_APPROVE_DPA, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_WAIT_APPROVE_DPA,
                "Погоджуються у контрагента",
                "Погоджується у контрагента"));
            
            // Не узгоджені
            Add(PDRstFilter.DOCS_NOTAPPROVE, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_NOTAPPROVE,
                "Не узгоджені",
                "Не узгоджений"));
            
            // На виконанні
            Add(PDRstFilter.DOCS_WORK, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_WORK,
                "На виконанні",
                "На виконанні"));
            // Виконені
            Add(PDRstFilter.DOCS_ENDED, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_ENDED,
                "Виконані",
                "Виконаний"));
            
            // Анульовані
            Add(PDRstFilter.DOCS_DELETED, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_DELETED,
                "Анульовані",
                "Анульований"));
            
            // Розірвані
            Add(PDRstFilter.DOCS_BREAK, new PDNavFltrItem(this._Route, PDRstFilter.DOCS_BREAK,
                "Розірвані",
                "Розірваний"));
            
            // На підпис
            Add(PDRstFilter.WAIT_SIGN, new PDNavFltrItem(this._Route, PDRstFilter.WAIT_SIGN,
                ZvitShared.Resource.RTFDocRes.RstNav19,
                ZvitShared.Resource.RTFDocRes.RstNavOne19));
            
        }
        // Перебудова масиву фільтрів
        public override void Rebuild()
        {

            // Enumerating this collection yields key/value pairs of filter key and item. Counters
            // and unread flags are zeroed and both lists cleared before refilling, so repeated
            // Rebuild calls never accumulate duplicate states or stale counts.
            foreach (var key in this)
            {
                key.Value.States.Clear();
                key.Value.Statuses.Clear();
                key.Value.HasUnread = false;
                key.Value.Count = 0;
                key.Value.OpUReadCount = 0;
                key.Value.AppUReadCount = 0;
                key.Value.NtUReadCount = 0;
                // Picks the states for each filter by its key. NONE, and any key without a case,
                // keeps both lists empty after the clearing above.
                switch (key.Key)
                {
                    // Project is the only filter that fills Statuses as well as States. It pairs
                    // the UNKNOWN and WAIT_SEND send states with the PROJECT, MODIFIED and
                    // RETURNED document statuses.
                    case PDRstFilter.DOC_PROJECT: //- проекти

                        key.Value.States.Add(DocSendStt.UNKNOWN);
                        key.Value.States.Add(DocSendStt.WAIT_SEND);
                        key.Value.Statuses.Add(DocStatus.PROJECT);
                        key.Value.Statuses.Add(DocStatus.MODIFIED);
                        key.Value.Statuses.Add(DocStatus.RETURNED);
                        break;

                    // Four send states, from SENDED through IN_WAIT_BK, together make up the
                    // "Погоджуються" filter.
                    case PDRstFilter.DOCS_WAIT_APPROVE:

                        key.Value.States.Add(DocSendStt.SENDED);
                        key.Value.States.Add(DocSendStt.RECIEVED);
                        key.Value.States.Add(DocSendStt.READED);
                        key.Value.States.Add(DocSendStt.IN_WAIT_BK);
                        break;
                    // Узгоджені
                    case PDRstFilter.DOCS_APPROVE:

                        key.Value.States.Add(DocSendStt.APPROVED);
                        key.Value.States.Add(DocSendStt.FIX_TRANSF);
                        break;

                    // На узгодженні у контрагента
                    case PDRstFilter.DOCS_WAIT_APPROVE_DPA:

                        // This filter takes the error states ERR_SEND and ERR_BK as well as the
                        // waiting states, so failed sends are listed together with documents
                        // awaiting the counterparty.
                        key.Value.States.Add(DocSendStt.WAIT_APPR);
                        key.Value.States.Add(DocSendStt.ERR_SEND);
                        key.Value.States.Add(DocSendStt.SENDED_BK);
                        key.Value.States.Add(DocSendStt.ERR_BK);
                        break;
                    // Не узгоджені

                    case PDRstFilter.DOCS_NOTAPPROVE:

                        key.Value.States.Add(DocSendStt.NOT_APPR);
                        break;
                    // На виконанні
                    case PDRstFilter.DOCS_WORK:

                        key.Value.States.Add(DocSendStt.IN_WORK);
                        break;
                    //Погоджено WAIT_SIGN

                    case PDRstFilter.WAIT_SIGN:

                        // The WAIT_SIGN filter, captioned "На підпис", is filled from the single
                        // ACCEPTED state.
                        key.Value.States.Add(DocSendStt.ACCEPTED);
                        break;
                    // Виконені
                    case PDRstFilter.DOCS_ENDED:

                        key.Value.States.Add(DocSendStt.COMPLETED);
                        break;

                    //Анульовано
                    case PDRstFilter.DOCS_DELETED:

                        key.Value.States.Add(DocSendStt.REJECT);
                        break;

                    // Розірвані
                    case PDRstFilter.DOCS_BREAK:

                        // INV_TERM is the only state mapped to the "Розірвані" filter.
                        key.Value.States.Add(DocSendStt.INV_TERM);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// A filter set with a single NONE item whose registration passes an extra true argument that
    /// the full set does not pass.
    /// </summary>
    public class RecycleNavParams : PDRstNavParams
    {
        public RecycleNavParams(RTFDocRoute route, RTFDocPart rtfPartMode) : base(route, rtfPartMode)
        {
        }

        protected override void InitFilterItemsList()
        {
            Add(PDRstFilter.NONE, new PDNavFltrItem(this._Route, PDRstFilter.NONE,
                ZvitInterface.GalsaRix.RstNav1,
                ZvitInterface.GalsaRix.RstNav1, true));

        }
        /// <summary>
        /// Only resets counters and lists; no states are added, so the single item never gets any
        /// States or Statuses from here.
        /// </summary>
        public override void Rebuild()
        {

            foreach (var key in this)
            {
                key.Value.States.Clear();
                key.Value.Statuses.Clear();
                key.Value.HasUnread = false;
                key.Value.Count = 0;
                key.Value.OpUReadCount = 0;
                key.Value.AppUReadCount = 0;
                key.Value.NtUReadCount = 0;

            }

        }
    }

    /// <summary>
    /// Same single-item setup as RecycleNavParams, but built on PDRstNavParams2 instead of
    /// PDRstNavParams.
    /// </summary>
    public class RecycleNavParams2 : PDRstNavParams2
    {
        public RecycleNavParams2(RTFDocRoute route, RTFDocPart rtfPartMode) : base(route, rtfPartMode)
        {
        }

        protected override void InitFilterItemsList()
        {
            Add(PDRstFilter.NONE, new PDNavFltrItem(this._Route, PDRstFilter.NONE,
                ZvitInterface.GalsaRix.RstNav1,
                ZvitInterface.GalsaRix.RstNav1, true));

        }
        public override void Rebuild()
        {

            foreach (var key in this)
            {
                key.Value.States.Clear();
                key.Value.Statuses.Clear();
                key.Value.HasUnread = false;
                key.Value.Count = 0;
                key.Value.OpUReadCount = 0;
                key.Value.AppUReadCount = 0;
                key.Value.NtUReadCount = 0;

            }

        }
    }


    /// <summary>
    /// Inherits from PctRstNavParams but overrides both methods. As a result, none of the parent's
    /// filters or state mappings apply, and only the NONE item with the extra true argument exists.
    /// </summary>
    public class PctRecycleNavParams : PctRstNavParams
    {
        // конструктор
        public PctRecycleNavParams(RTFDocRoute route, RTFDocPart rtfPartMode) : base(route, rtfPartMode)
        {
        }

        protected override void InitFilterItemsList()
        {
            Add(PDRstFilter.NONE, new PDNavFltrItem(this._Route, PDRstFilter.NONE,
                ZvitInterface.GalsaRix.RstNav1,
                ZvitInterface.GalsaRix.RstNav1, true));

        }
        public override void Rebuild()
        {

            foreach (var key in this)
            {
                key.Value.States.Clear();
                key.Value.Statuses.Clear();
                key.Value.HasUnread = false;
                key.Value.Count = 0;
                key.Value.OpUReadCount = 0;
                key.Value.AppUReadCount = 0;
                key.Value.NtUReadCount = 0;

            }

        }

    }

    public class PartnerRelativeInfo
    {
        /// <summary>
        /// Returns false if the address-book form is not confirmed. Otherwise it looks up
        /// certificates under the row's RCVPARENT value, using an empty string when that column is
        /// DBNull.
        /// </summary>
        private static bool AskUserAddCertManually(MailAddrBookDS.ADDRBOOKRow addrRow)
        {
            if (FormAddrBookRec.ShowForm(Globals.MainForm, addrRow, false))
            {
                ICert iCert = MELVILIAEnvironment.GetObject<ICert>();
                CertDS.CERTIFDataTable certTable = 
                    iCert.GetSertReestr(0, addrRow["RCVPARENT"] == DBNull.Value ? string.Empty : addrRow["RCVPARENT"].ToString()).CERTIF;
                byte[] certData = null;
                // Only the first row's CODE is used. An empty table leaves certData null, and the
                // method returns false.
                if (certTable.Rows.Count > 0)
                    certData = iCert.GetCertData(Convert.ToInt64(certTable.Rows[0]["CODE"]));
                if (certData == null)
                    return false;
                UAExtCertInfo ci = new UAExtCertInfo();
                // The certificate is written to the address record only when
                // UCL_Cert_GetExtStructB returns 0. Once data was found, the method returns true
                // either way.
                if (UniCryptWrapper.UCL_Cert_GetExtStructB(certData, ref ci) == 0)
                    ObjHelper.GetIMail.UpdateAddrCert(Convert.ToInt64(addrRow.CODE), certData, ci);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// Shows a modal dialog naming the counterparty card and the reason sending is refused.
        /// </summary>
        private static void ShowMessageDFDenied(long cardCode, bool isRTFdoc, string strMsg)
        {
            string cardName = string.Empty;
            if (!string.IsNullOrEmpty(strMsg))
            {
                // Leading dashes are trimmed before the empty check. For example, "--текст"
                // becomes "текст", and "---" becomes empty, which then falls back to the default
                // message.
                strMsg = strMsg.TrimStart('-');
            }
            RepDS.CARDFULLDataTable cards = ObjHelper.GetReps.GetCardByCardId(cardCode, false);
            // The card name comes from DOCNAME of the first returned row. It stays empty when no
            // card matches the code.
            if (cards.Count > 0)
            {
                cardName = cards[0]["DOCNAME"].ToString();
            }

            string message = strMsg;
            if (string.IsNullOrEmpty(strMsg))
            {
                message = "Відправка документа неможлива, оскільки для контрагента, вказаного в документі, заборонено відправку повідомлень.";
            }
            // The using block disposes the dialog once ShowDialog returns.
            using (FormAbsentIPN frmAbsentIpn = new FormAbsentIPN(new List<string> { cardName }, message))
                frmAbsentIpn.ShowDialog();
        }
        /// <summary>
        /// Flags the partner as failed and adds its card code and EDRPOU to the two lists. Each
        /// value is added only if not already present, so calling this twice for one partner leaves
        /// the lists unchanged.
        /// </summary>
        private static void AddToFailed(PartnerInfo pInfo, List<string> failedEdrpouList, List<long> failedPinfoIdxes)
        {
            pInfo.IsFailedAnyReason = true;
            if (!failedPinfoIdxes.Contains(pInfo.CardCode))
            {
                failedPinfoIdxes.Add(pInfo.CardCode);
            }
            if (!failedEdrpouList.Contains(pInfo.EDRPOU))
            {
                failedEdrpouList.Add(pInfo.EDRPOU);
            }
        }
    }

    public static class LegacyPDRSTUtils
    {
        /// <summary>
        /// Builds a PartnerInfo only from rows whose SDOCTYPE is NaklBuy or NaklRet and whose
        /// PEDRPOU and DOCDATE are both non-null. PEDRPOU is stored in the IPN field and DOCDATE in
        /// stDate.
        /// </summary>
        public static List<AccountNDSItem> CheckPartnerNDSStt(ZvitData.RTFDocDS.RDRSTDataTable rst)
        {
            List<PartnerInfo> partnerrInfos = new List<PartnerInfo>();
            List<AccountNDSItem> accountsByRQDate = new List<AccountNDSItem>();
            foreach (ZvitData.RTFDocDS.RDRSTRow row in rst)
            {
                if (!row.IsSDOCTYPENull())
                {
                    if ((row.SDOCTYPE == (short)DocumentType.NaklBuy) || (row.SDOCTYPE == (short)DocumentType.NaklRet))
                    {
                        if ((!row.IsPEDRPOUNull()) && (!row.IsDOCDATENull()))
                        {
                            PartnerInfo pInfo = new PartnerInfo();
                            pInfo.IPN = row.PEDRPOU;
                            pInfo.stDate = row.DOCDATE;
                            partnerrInfos.Add(pInfo);
                        }
                    }
                }
            }
            // accountsByRQDate is passed by ref to both calls, so the first call can fill it
            // before CheckAccountByNDSAccessoryCommon reads it with the flags true, true, false.
            List<AccountNDSItem> listRetAccounts = DocManager.CheckAccountByNDSAccessoryCommon(ObjHelper.GetRTFs.GetAccountsByNDSAccessory(Globals.CurrentFirm, ref accountsByRQDate, partnerrInfos), ref accountsByRQDate, true, true, false);
            // Sorting in place gives callers a stable order: ascending QDate, then INN.
            listRetAccounts.Sort(NDSItemComparer.Instance);
            return listRetAccounts;
        }

        public class NDSItemComparer : IComparer<AccountNDSItem>
        {
            static NDSItemComparer _Instance;
            /// <summary>
            /// The single comparer is created on first access and reused for every later sort.
            /// </summary>
            public static NDSItemComparer Instance
            {
                get
                {
                    if (_Instance == null)
                        _Instance = new NDSItemComparer();
                    return _Instance;
                }
            }

            /// <summary>
            /// The private constructor forces all callers to go through Instance.
            /// </summary>
            private NDSItemComparer()
            {
            }

            /// <summary>
            /// Orders by QDate first and only compares INN when dates are equal. The INN comparison
            /// is ordinal, so with the same date INN "12" sorts before "2" because '1' is less than
            /// '2'.
            /// </summary>
            public int Compare(AccountNDSItem it1, AccountNDSItem it2)
            {
                if (it1.QDate == it2.QDate)
                    return string.Compare(it1.INN, it2.INN, StringComparison.Ordinal);
                else
                    return it1.QDate.CompareTo(it2.QDate);
            }
        }
    }
}
