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
        /// types asked; the recycle bin's items count the documents in the bin, whatever their route and date.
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
            return ObjHelper.GetRtfDoc.GetGalsaRixCount(prms);
        }
    }
}
