/*
 * Declares a disposable data contract for TELDANEX appendix documents. It builds document-tree
 * node tables for an organisation, period type, period date and parent id. It also reads appendix
 * and receipt tables by card code, deletes documents and renumbers pages. Most methods return
 * untyped DataTables.
 */
using System;
using System.Collections.Generic;
using ZvitData;
using ZvitInterface;
using ZvitServerData.Spr;
using System.Data;


namespace ZvitServerData
{
    public interface IAppendixTELDANEXData : IDisposable
    {
        DataTable FormatingDocTreeNodes(Int64 idorg, int pertype, DateTime perdate, Int64 idparent);
        DataTable GetAllTELDANEXAppendixes(Int64 idorg, int pertype, DateTime perdate);
        void DeleteYrlByCardCode(List<long> lst);
        DataTable GetKvts(long cardcode);
        /// <summary>
        /// The App5 and App6 variants add oldForms and a form code; the App7 variant takes oldForms
        /// only.
        /// </summary>
        DataTable FormatingDocTreeNodesApp5(Int64 idorg, int pertype, DateTime perdate, Int64 idparent, bool oldForms, int formCodeYrl);
        DataTable FormatingDocTreeNodesApp6(Int64 idorg, int pertype, DateTime perdate, Int64 idparent, bool oldForms, int formCodeYrl);
        DataTable FormatingDocTreeNodesApp7(Int64 idorg, int pertype, DateTime perdate, Int64 idparent, bool oldForms);
        DataTable GetAppendix5Table(int formCode, long idparent, int form_type);
        int GetDocCountByFormType(long IDParent, int formCode, int form_type);
        void DeleteAllTabDocs(long IDParent, long formCode);
        DataTable GetTable(long CardCode, string TableName);
        /// <summary>
        /// UpdatePageNum and UpdatePageNumE06 share one signature: a card code, a starting page and
        /// a table name.
        /// </summary>
        void UpdatePageNum(long card_code, long start_page, string table_name);
        void UpdatePageNumE06(long card_code, long start_page, string table_name);
    }
}
