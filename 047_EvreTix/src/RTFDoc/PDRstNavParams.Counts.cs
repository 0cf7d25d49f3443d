using System;
using System.Collections.Generic;
using System.Linq;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using static ZvitData.RTFDocDS;

namespace EvreTix.RTFDoc
{
    public partial class PDRstNavParams
    {
        /// <summary>
        /// The counts of the register's documents of this route and part by state (the server's GetGalsaRixCount)
        /// over the register's period: the month of its date, or its year; of one document type, or of the global
        /// types asked; the recycle bin's items count the documents in the bin, whatever their route and date. Each item
        /// takes its count from the rows.
        /// </summary>
        public virtual RDRSTCNTDataTable CalcCount(GalsaRixHandlerParams handlerParams, short docTypeCode, List<int> globalDocTypes, bool isJournalAutoProc)
        {
            DateTime perDate = handlerParams == null ? DateTime.Today : handlerParams.PerDate;
            bool byMonth = handlerParams == null || handlerParams.PerChkType == PeriodChkType.pctMonth;
            RTFGalsaRixParams prms = new RTFGalsaRixParams
            {
                IDOrg = Client.Globals.CurrentFirm,
                UserID = Client.Globals.UserID,
                PartCode = _RtfPartMode,
                Route = _Route,
                DocTypeCode = (SDoc)docTypeCode,
                DocTypeFilterList = globalDocTypes == null ? null : globalDocTypes.Select(t => (SDoc)t).ToList(),
                IsJournalAutoProc = isJournalAutoProc,
                DateBeg = byMonth ? new DateTime(perDate.Year, perDate.Month, 1) : new DateTime(perDate.Year, 1, 1),
            };
            prms.DateEnd = byMonth ? prms.DateBeg.AddMonths(1) : prms.DateBeg.AddYears(1);
            if (Values.Any(item => item.InRecycle))
            {
                prms.Route = null;
                prms.InTrash = true;
                prms.DateBeg = DateTime.MinValue;
                prms.DateEnd = DateTime.MaxValue;
            }
            RDRSTCNTDataTable cntTable = ObjHelper.GetRtfDoc.GetGalsaRixCount(prms);
            // each item counts the rows of its states and statuses (none named: every row), as the mail register's
            // CalcCount does; the register shows only the items that count some. The items of the tax office's
            // registration states (NaklSendDpaStatuses) count none: the rows hold no such state
            foreach (PDNavFltrItem item in Values)
            {
                item.Count = 0;
                if (item.NaklSendDpaStatuses.Count > 0)
                    continue;
                foreach (RDRSTCNTRow row in cntTable)
                {
                    if (row.IsSENDSTTNull() || row.IsCNTNull())
                        continue;
                    if ((item.States.Count == 0 || item.States.Contains((DocSendStt)row.SENDSTT))
                        && (row.IsSTATUSNull() || item.Statuses.Count == 0 || item.Statuses.Contains((DocStatus)row.STATUS)))
                    {
                        item.Count += row.CNT;
                        item.HasUnread |= !row.IsUREADCNTNull() && row.UREADCNT > 0;
                    }
                }
            }
            return cntTable;
        }
    }
}
