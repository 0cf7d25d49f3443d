using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace ZvitServerData
{
    /// <summary>
    /// What the data layers (ZvitServerDataFB, ZvitServerDataPg, ZvitServerDataOra) offer for this job;
    /// DataFactory creates the class of the configured layer.
    /// </summary>
    public interface ISearchDocData
    {
        SearchDS.SearchDocDataTable GetSearchDoc(long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, string EDRPOU, string INN, string DOCNAME, List<int> uCmbDocTypes, string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route);
        long GetSearchDocCount(long idOrg, DateTime dBeg, DateTime dEnd, string PNAME, string EDRPOU, string INN, string DOCNAME, List<int> uCmbDocTypes, string NUM, decimal? DOCSUM, bool INTRASH, string znak, int? Route);
    }
}
