using System;
using System.Collections.Generic;
using System.Data;

namespace ZvitServerData
{
    /// <summary>
    /// The document flow's parameters of an organisation (ZvitInterface.DocFlow.IDFDocParams on the server): the route
    /// information's state of a card (RISTTORG by its exchange code, send status and type, RISTT's names), the
    /// exchange's time limits (RDDOCXCHGLIM), the e-mail notices of documents stuck in the exchange (RDDFSETT) and the
    /// value lists the flow's filters offer. Callers must dispose the instance.
    /// </summary>
    public interface IDFDocParamsData : IDisposable
    {
        /// <summary>The RISTT code the organisation gives the card's state; null when no RISTTORG row matches.</summary>
        int? GetDocRiStatus(long cardCode);

        /// <summary>The names of the states (RISTT), in their order.</summary>
        Dictionary<int, string> GetRIStatusNames();

        /// <summary>The organisation's limited rows of RDDOCXCHGLIM (SDOCTYPE, XCHGCODE, TIMELIMIT).</summary>
        DataTable GetXchgLimits(long idOrg);

        /// <summary>The organisation's e-mail notices (RDDFSETT: ROUTE, SDOCTYPE, SENDEMAIL, EMAILADDR).</summary>
        DataTable GetDFSett(long idOrg);

        /// <summary>The organisation's exchange mode (RDXCHGMODE); null when it chose none.</summary>
        int? GetXchgMode(long idOrg);

        void SaveXchgMode(long idOrg, int xchgMode);

        /// <summary>
        /// The organisation's rows of RDDOCXCHGLIM with the route of each (1 for the exchange code -1, 2 for the
        /// others), its name (RDXCHGROUTES) and its e-mail notice (RDDFSETT).
        /// </summary>
        DataTable GetLimitTable(long idOrg);

        /// <summary>Replaces the organisation's limit of a type and exchange code and the e-mail notice of its route.</summary>
        void SaveLimit(long idOrg, int sDocType, int xchgCode, int hasLimit, int? timeLimit, int route, int sendEmail, string emailAddr);

        /// <summary>The values of a list of the flow's filters by its name (DEPTS: the organisation and its branches).</summary>
        Dictionary<int, string> GetSprValues(string sprName, long? idOrg);
    }
}
