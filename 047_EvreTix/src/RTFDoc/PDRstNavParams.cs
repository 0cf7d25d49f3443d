/*
 * Holds the navigation filter entries for a document register as a dictionary keyed by
 * PDRstFilter, with one PDNavFltrItem per filter. The constructor decides which keys exist from
 * the route: outgoing routes get extra preparation-stage and RstNav11–13 entries. Rebuild must run
 * before the entries are used to match documents, because it resets every entry's counters and
 * fills its send states, document statuses or NaklSendDpa statuses for the route. Merge adds
 * entries from another instance without touching existing ones. The static GetParts builds a
 * separate list of document types with unread flags from a count table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.RTFDocDS;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RTFDoc;
using ZvitInterface.UniCrypt;
using ZvitShared;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;
using ZvitShared.Resource;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc
{
    using Utils = ZvitClientInterface.Utils;
    /// <summary>Набор элементов navbar для распечатанных питерадов</summary>
    public partial class PDRstNavParams : Dictionary<PDRstFilter, PDNavFltrItem>
    {
        /// <summary>Задача для которой задается параметры: входящие/исходящие.</summary>
        protected RTFDocRoute _Route;
        /// <summary>Тип документа зашифрованный/открытый.</summary>
        protected RTFDocPart _RtfPartMode;

        /// <summary>
        /// The fields are assigned before InitFilterItemsList runs, because the entries it creates,
        /// and the route checks it makes, read _Route.
        /// </summary>
        public PDRstNavParams(RTFDocRoute route, RTFDocPart rtfPartMode)
            : base()
        {
            _Route = route;
            _RtfPartMode = rtfPartMode;
            // Because this virtual call is made from the constructor, an override in a derived
            // class runs before that class's own constructor body.
            InitFilterItemsList();
        }

        protected virtual void InitFilterItemsList()
        {
            // Dictionary.Add throws on a duplicate key, so each filter may be added only once;
            // RefusedState is added in exactly one of the two branches below.
            Add(PDRstFilter.AllDocsInJournal, new PDNavFltrItem(_Route, PDRstFilter.AllDocsInJournal,
                GalsaRix.RstNav1, GalsaRix.RstNav1));
            // Only the Out and Outgoing routes get the preparation-stage entries; In, Incoming and
            // any other route take the else branch.
            if (_Route == RTFDocRoute.Out || _Route == RTFDocRoute.Outgoing)
            {
                Add(PDRstFilter.RefusedState, new PDNavFltrItem(_Route, PDRstFilter.RefusedState, GalsaRix.PrepStt, GalsaRix.PrepSttOne));
                Add(PDRstFilter.RstNav15, new PDNavFltrItem(_Route, PDRstFilter.RstNav15, GalsaRix.RstNav15, GalsaRix.RstNavOne15));
                Add(PDRstFilter.SenSigned, new PDNavFltrItem(_Route, PDRstFilter.SenSigned, GalsaRix.RstNav3, GalsaRix.RstNavOne3));
                Add(PDRstFilter.Filled, new PDNavFltrItem(_Route, PDRstFilter.Filled, GalsaRix.RstNav4, GalsaRix.RstNavOne4));
                Add(PDRstFilter.PuDpaDocsCreated, new PDNavFltrItem(_Route, PDRstFilter.PuDpaDocsCreated, GalsaRix.RstNav25, GalsaRix.RstNavOne25));
            }
            else
            {
                // Non-outgoing routes still get a RefusedState entry, but its first text is
                // EditStt rather than PrepStt.
                Add(PDRstFilter.RefusedState, new PDNavFltrItem(_Route, PDRstFilter.RefusedState, GalsaRix.EditStt, GalsaRix.PrepSttOne));
            }

            // Entries from here to the end of the method are common to all routes, except for the
            // RstNav11–13 block below.
            Add(PDRstFilter.AllDocument, new PDNavFltrItem(_Route, PDRstFilter.AllDocument, GalsaRix.StAllUread, GalsaRix.StAllUread));
            Add(PDRstFilter.Receipt, new PDNavFltrItem(_Route, PDRstFilter.Receipt, GalsaRix.RstNav24, GalsaRix.RstNavOne24));
            Add(PDRstFilter.SenReceived, new PDNavFltrItem(_Route, PDRstFilter.SenReceived, GalsaRix.RstNav6, GalsaRix.RstNavOne6));
            Add(PDRstFilter.SenAccepted, new PDNavFltrItem(_Route, PDRstFilter.SenAccepted, GalsaRix.RstNav7, GalsaRix.RstNavOne7));
            Add(PDRstFilter.Rejected, new PDNavFltrItem(_Route, PDRstFilter.Rejected, GalsaRix.RstNav8, GalsaRix.RstNavOne8));
            Add(PDRstFilter.AckSended, new PDNavFltrItem(_Route, PDRstFilter.AckSended, GalsaRix.RstNav19, GalsaRix.RstNavOne19));
            Add(PDRstFilter.TicketReceived, new PDNavFltrItem(_Route, PDRstFilter.TicketReceived, RTFDocRes.RstNav21, RTFDocRes.RstNavOne21));
            Add(PDRstFilter.ReceiveConfirm, new PDNavFltrItem(_Route, PDRstFilter.ReceiveConfirm, GalsaRix.RstNav18, GalsaRix.RstNav18));
            if (_Route == RTFDocRoute.Out || _Route == RTFDocRoute.Outgoing)
            {
                // These three entries are matched by NaklSendDpa status in RebuildOut, not by send
                // state.
                Add(PDRstFilter.RstNav11, new PDNavFltrItem(_Route, PDRstFilter.RstNav11, NaklResource.InRstNav11, NaklResource.Nav11));
                Add(PDRstFilter.RstNav12, new PDNavFltrItem(_Route, PDRstFilter.RstNav12, NaklResource.InRstNav12, NaklResource.Nav12));
                Add(PDRstFilter.RstNav13, new PDNavFltrItem(_Route, PDRstFilter.RstNav13, NaklResource.InRstNav13, NaklResource.Nav13));
            }
            Add(PDRstFilter.TicketSended, new PDNavFltrItem(_Route, PDRstFilter.TicketSended, RTFDocRes.RstNav16, RTFDocRes.RstNavOne16));
            Add(PDRstFilter.SenCanceled, new PDNavFltrItem(_Route, PDRstFilter.SenCanceled, RTFDocRes.RstNav17, RTFDocRes.RstNavOne17));
            Add(PDRstFilter.SenRejectConfirm, new PDNavFltrItem(_Route, PDRstFilter.SenRejectConfirm, RTFDocRes.RstNav18, RTFDocRes.RstNavOne18));
            Add(PDRstFilter.ErrorReceived, new PDNavFltrItem(_Route, PDRstFilter.ErrorReceived, RTFDocRes.RstNav20, RTFDocRes.RstNavOne20));
            Add(PDRstFilter.SenConfirmReceived, new PDNavFltrItem(_Route, PDRstFilter.SenConfirmReceived, RTFDocRes.RstNav19, RTFDocRes.RstNavOne19));
        }

        /// <summary>
        /// Clears and refills every entry's match rules and counters: In and Out (the second register
        /// names them Incoming and Outgoing); any other route leaves every entry as it was.
        /// </summary>
        public virtual  void Rebuild()
        {
            if (_Route == RTFDocRoute.In || _Route == RTFDocRoute.Incoming)
            {
                RebuildIn();
            }
            else if(_Route == RTFDocRoute.Out || _Route == RTFDocRoute.Outgoing)
            {
                RebuildOut();
            }
        }

        /// <summary>
        /// Resets every entry and then sets what it matches for the incoming register; keys with no
        /// case here, such as PuDpaDocsCreated and RstNav11–13, are only cleared.
        /// </summary>
        protected void RebuildIn()
        {
            foreach (KeyValuePair<PDRstFilter, PDNavFltrItem> kvp in this)
            {
                // All three rule lists and all four counters are reset first, so calling Rebuild
                // more than once does not add duplicate states or leave old counts behind.
                kvp.Value.States.Clear();
                kvp.Value.Statuses.Clear();
                kvp.Value.NaklSendDpaStatuses.Clear();
                kvp.Value.HasUnread = false;
                kvp.Value.Count = 0;
                kvp.Value.OpUReadCount = 0;
                kvp.Value.AppUReadCount = 0;
                kvp.Value.NtUReadCount = 0;
                
                switch (kvp.Key)
                {
                    case PDRstFilter.SenReceived:
                        kvp.Value.States.Add(DocSendStt.SenReceived);
                        break;
                    case PDRstFilter.SenAccepted:
                        kvp.Value.States.Add(DocSendStt.SenAccepted);
                        break;
                    case PDRstFilter.Rejected:
                        kvp.Value.States.Add(DocSendStt.Rejected);
                        break;
                    case PDRstFilter.AckSended:
                        kvp.Value.States.Add(DocSendStt.AckSended);
                        break;
                    case PDRstFilter.TicketReceived:
                        // Both the first ticket and later tickets count under the one
                        // TicketReceived entry.
                        kvp.Value.States.Add(DocSendStt.FirstTicketReceived);
                        kvp.Value.States.Add(DocSendStt.TicketReceived);
                        break;
                    case PDRstFilter.ReceiveConfirm:
                        kvp.Value.States.Add(DocSendStt.ReceiveConfirm);
                        break;
                    case PDRstFilter.TicketSended:
                        kvp.Value.States.Add(DocSendStt.TicketSended);
                        break;
                    case PDRstFilter.AllDocument:
                        // IsUread is set here but is not cleared in the reset above, so once it is
                        // true it stays true.
                        kvp.Value.IsUread = true;
                        break;
                    case PDRstFilter.SenCanceled:
                        kvp.Value.States.Add(DocSendStt.SenCanceled);
                        break;
                    case PDRstFilter.SenRejectConfirm:
                        kvp.Value.States.Add(DocSendStt.SenRejectConfirm);
                        break;
                    case PDRstFilter.SenConfirmReceived:
                        kvp.Value.States.Add(DocSendStt.SenConfirmReceived);
                        break;
                    case PDRstFilter.ErrorReceived:
                        kvp.Value.States.Add(DocSendStt.ErrFlkReceived);
                        break;
                    case PDRstFilter.RefusedState:
                        // For incoming documents one RefusedState entry gathers both preparation
                        // states and all five edit and error statuses, which RebuildOut spreads
                        // over four entries.
                        kvp.Value.States.Add(DocSendStt.Prepared);
                        kvp.Value.States.Add(DocSendStt.PreparedNotValid);
                        kvp.Value.Statuses.Add(DocStatus.EDTCREATED);
                        kvp.Value.Statuses.Add(DocStatus.EDTREPORTED);
                        kvp.Value.Statuses.Add(DocStatus.ERROR1);
                        kvp.Value.Statuses.Add(DocStatus.ERROR2);
                        kvp.Value.Statuses.Add(DocStatus.ERROR4);
                        break;
                    // InitFilterItemsList never adds AllDocs, so this case matters only for
                    // entries added by Merge or by a derived class.
                    case PDRstFilter.AllDocs:
                        kvp.Value.States.Add(DocSendStt.Undefined);
                        break;
                    case PDRstFilter.Receipt:
                        kvp.Value.States.Add(DocSendStt.Duplicate);
                        break;
                    // These keys keep the empty rule lists left by the reset; SenSigned, Filled
                    // and RstNav15 are not created for incoming routes anyway.
                    case PDRstFilter.AllDocsInJournal:
                        break;
                    case PDRstFilter.SenSigned:
                        break;
                    case PDRstFilter.Filled:
                        break;
                    case PDRstFilter.RstNav15:
                        break;
                }
            }
        }

        /// <summary>
        /// Same reset as RebuildIn, followed by the rules for the outgoing register.
        /// </summary>
        protected void RebuildOut()
        {
            foreach (KeyValuePair<PDRstFilter, PDNavFltrItem> kvp in this)
            {
                kvp.Value.States.Clear();
                kvp.Value.Statuses.Clear();
                kvp.Value.NaklSendDpaStatuses.Clear();
                kvp.Value.HasUnread = false;
                kvp.Value.Count = 0;
                kvp.Value.OpUReadCount = 0;
                kvp.Value.AppUReadCount = 0;
                kvp.Value.NtUReadCount = 0;
                switch (kvp.Key)
                {
                    // Prepared documents are split by status here: EDTCREATED and EDTREPORTED stay
                    // under RefusedState, while ERROR4, ERROR1 and ERROR2 each pair Prepared with
                    // one status under RstNav15, SenSigned and Filled.
                    case PDRstFilter.RefusedState:
                        kvp.Value.States.Add(DocSendStt.Prepared);
                        kvp.Value.States.Add(DocSendStt.PreparedNotValid);
                        kvp.Value.Statuses.Add(DocStatus.EDTCREATED);
                        kvp.Value.Statuses.Add(DocStatus.EDTREPORTED);
                        break;
                    case PDRstFilter.RstNav15:
                        kvp.Value.States.Add(DocSendStt.Prepared);
                        kvp.Value.Statuses.Add(DocStatus.ERROR4);
                        break;
                    case PDRstFilter.SenSigned:
                        kvp.Value.States.Add(DocSendStt.Prepared);
                        kvp.Value.Statuses.Add(DocStatus.ERROR1);
                        break;
                    case PDRstFilter.Filled:
                        kvp.Value.States.Add(DocSendStt.Prepared);
                        kvp.Value.Statuses.Add(DocStatus.ERROR2);
                        break;
                    // The RstNav11–13 entries fill only NaklSendDpaStatuses and leave States and
                    // Statuses empty.
                    case PDRstFilter.RstNav11:
                        kvp.Value.NaklSendDpaStatuses.Add(NaklSendDpaStatus.MoveSended);
                        break;
                    case PDRstFilter.RstNav12:
                        kvp.Value.NaklSendDpaStatuses.Add(NaklSendDpaStatus.InSended);
                        break;
                    case PDRstFilter.RstNav13:
                        kvp.Value.NaklSendDpaStatuses.Add(NaklSendDpaStatus.MoveReceived);
                        break;
                    case PDRstFilter.SenReceived:
                        kvp.Value.States.Add(DocSendStt.SenReceived);
                        break;
                    case PDRstFilter.SenAccepted:
                        kvp.Value.States.Add(DocSendStt.SenAccepted);
                        break;
                    case PDRstFilter.Rejected:
                        kvp.Value.States.Add(DocSendStt.Rejected);
                        break;
                    case PDRstFilter.AckSended:
                        kvp.Value.States.Add(DocSendStt.AckSended);
                        break;
                    // For outgoing documents this entry gathers seven send states, covering
                    // tickets, confirmations and packet processing.
                    case PDRstFilter.TicketReceived:
                        kvp.Value.States.Add(DocSendStt.FirstTicketReceived);
                        kvp.Value.States.Add(DocSendStt.TicketReceived);
                        kvp.Value.States.Add(DocSendStt.ConfirmCreated);
                        kvp.Value.States.Add(DocSendStt.ConfirmReceived);
                        kvp.Value.States.Add(DocSendStt.PacketDecoded);
                        kvp.Value.States.Add(DocSendStt.WrongPacket);
                        kvp.Value.States.Add(DocSendStt.Packet2BeProcessed);
                        break;
                    case PDRstFilter.ReceiveConfirm:
                        // PostFlkRejected is grouped with ReceiveConfirm only on the outgoing
                        // side.
                        kvp.Value.States.Add(DocSendStt.PostFlkRejected);
                        kvp.Value.States.Add(DocSendStt.ReceiveConfirm);
                        break;
                    case PDRstFilter.PuDpaDocsCreated:
                        // PuDpaDocsCreated matches the Undefined send state, the same state given
                        // to AllDocs.
                        kvp.Value.States.Add(DocSendStt.Undefined);
                        break;
                    case PDRstFilter.TicketSended:
                        kvp.Value.States.Add(DocSendStt.TicketSended);
                        break;
                    case PDRstFilter.AllDocument:
                        kvp.Value.IsUread = true;
                        break;
                    case PDRstFilter.SenCanceled:
                        kvp.Value.States.Add(DocSendStt.SenCanceled);
                        break;
                    case PDRstFilter.SenRejectConfirm:
                        kvp.Value.States.Add(DocSendStt.SenRejectConfirm);
                        break;
                    case PDRstFilter.SenConfirmReceived:
                        kvp.Value.States.Add(DocSendStt.SenConfirmReceived);
                        break;
                    case PDRstFilter.ErrorReceived:
                        kvp.Value.States.Add(DocSendStt.ErrFlkReceived);
                        break;
                    case PDRstFilter.AllDocs:
                        kvp.Value.States.Add(DocSendStt.Undefined);
                        break;
                    case PDRstFilter.Receipt:
                        kvp.Value.States.Add(DocSendStt.Duplicate);
                        break;
                    case PDRstFilter.AllDocsInJournal:
                        break;
                }
            }
        }

        /// <summary>Слияние параметров фильтрации с другими для доп. фильтрации без подсчета количества.</summary>
        public virtual void Merge(PDRstNavParams sourceNavParams)
        {
            // Only keys missing from this instance are copied, and existing entries are left as
            // they were; as the summary says, nothing is counted here.
            foreach (KeyValuePair<PDRstFilter, PDNavFltrItem> kvp in sourceNavParams)
            {
                if (!this.ContainsKey(kvp.Key))
                {
                    // The same PDNavFltrItem object is stored in both dictionaries, so a later
                    // Rebuild on either instance also changes the other's entry.
                    this.Add(kvp.Key, kvp.Value);
                }
            }
        }

        /// <summary>Получение списка бланков для фильтрации по типу.</summary>
        /// <param name="cntTable">Таблица со списком видов отчета, используемых в общем процессе.</param>
        public static PartList GetParts(RDRSTCNTDataTable cntTable,RTFDocPart rtfPartMode)
        {
            // The list always starts with an "all" entry whose DocTypeCode is -1, followed by one
            // entry per distinct DOCTYPECODE in cntTable, in the order each code first appears.
            PartList retList = new PartList();
            PartInfo partInfo;
            DataTable dt;

            List<short> addedPartCodes = new List<short>();

            // The Encrypted mode takes type names from one lookup table and every other mode from
            // a second one; both must contain CODE and NAME columns.
            if (rtfPartMode == RTFDocPart.Encrypted)
            {
                dt = Utils.GetHBPCType(false);
            }
            else
            {
                dt = AutoProcHelper.GetHBSDOCType(false);
            }

            partInfo = new PartInfo();
            partInfo.Part = rtfPartMode;
            partInfo.Name = RTFDocRes.StateAll;
            // HasUnread is never set on this "all" entry.
            partInfo.DocTypeCode = -1;
            retList.Add(partInfo);

            foreach (RDRSTCNTRow cntRow in cntTable)
            {
                // A code is recorded as added only when the lookup table knows it, so rows whose
                // type is missing from the table add no entry.
                if (!addedPartCodes.Contains(cntRow.DOCTYPECODE))
                {
                    DataRow[] hbpcTypesRows = dt.Select("CODE=" + cntRow.DOCTYPECODE);
                    if (hbpcTypesRows != null && hbpcTypesRows.Length > 0)
                    {
                        partInfo = new PartInfo();
                        // The part comes from the first row seen with this type code, even if
                        // later rows with the same code carry a different PARTCODE.
                        partInfo.Part = (RTFDocPart)cntRow.PARTCODE;
                        partInfo.Name = hbpcTypesRows[0]["NAME"].ToString();
                        partInfo.DocTypeCode = cntRow.DOCTYPECODE;
                        // Unread counts are summed over every row with this type, with null read
                        // as 0: rows (5, unread 0) and (5, unread 3) give one entry with counter 3
                        // and HasUnread true.
                        DataRow[] rows = cntTable.Select("DOCTYPECODE=" + cntRow.DOCTYPECODE);
                        int counter = 0;
                        foreach (DataRow r in rows)
                        {
                            counter += (r as RDRSTCNTRow).IsUREADCNTNull() ? 0 : (r as RDRSTCNTRow).UREADCNT;
                        }
                        partInfo.HasUnread = counter > 0;
                        retList.Add(partInfo);
                        addedPartCodes.Add(cntRow.DOCTYPECODE);
                    }
                }
            }

            return retList;
        }

    }
}
