using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The bank income register: its states come from the server's counters, and the state the user picks narrows the
    /// rows it asks of the server to that state's sending states (outside the bin).
    /// </summary>
    public class BankIncRstTests
    {
        private static DataTable Summaries()
        {
            var t = new DataTable("SUMMARIES");
            foreach (string c in new[] { "SENDSTTNAME", "SENDSTT", "STATUS", "INTRASH", "REC_COUNT" })
                t.Columns.Add(c, c == "SENDSTTNAME" ? typeof(string) : typeof(int));
            t.Rows.Add("Не відправлені", (int)DocSendStt.SENDSTT_BASE, 0, 0, 2);
            t.Rows.Add("Відправлені", (int)DocSendStt.DOCSENDSTT_SEND, 0, 0, 1);
            t.Rows.Add("Відправлені", (int)DocSendStt.DOCSENDSTT_SEND, 0, 1, 4);
            return t;
        }

        private static DataTable Rows(IEnumerable<DocSendStt> states)
        {
            var t = new DataTable("query");
            t.Columns.Add("CODE", typeof(long));
            t.Columns.Add("DOCNUM", typeof(string));
            t.Columns.Add("SENDSTT", typeof(int));
            t.Columns.Add("INTRASH", typeof(int));
            // the columns the register reads of each row (its state, consolidation and certificate's check)
            foreach (string c in new[] { "STATUS", "CONSOLED", "CERTSTT" })
                t.Columns.Add(c, typeof(int));
            t.Columns.Add("CERTSTTNAME", typeof(string));
            t.Columns.Add("CHARCODE", typeof(string));
            t.Columns.Add("FCODE", typeof(long)).DefaultValue = 5L; // the card's form, which the current row's document reads
            if (states == null || states.Contains(DocSendStt.SENDSTT_BASE))
            {
                t.Rows.Add(601L, "ІД-1", (int)DocSendStt.SENDSTT_BASE, 0);
                t.Rows.Add(602L, "ІД-2", (int)DocSendStt.SENDSTT_BASE, 0);
            }
            if (states == null || states.Contains(DocSendStt.DOCSENDSTT_SEND))
                t.Rows.Add(603L, "ІД-3", (int)DocSendStt.DOCSENDSTT_SEND, 0);
            return t;
        }

        [Fact]
        public void ThePickedStateNarrowsTheRowsAskedOfTheServer()
        {
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        if (method == "GetOrgDateBeg")
                            return new DateTime(2023, 1, 1);
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
                    // the register's month combos list the server's months
                    services.Add<IReps>((method, args) => method == "GetCardSttNames" ? new DocJournalDS.CARDSENDSTTDataTable()
                        : method == "GetDocSendStt" ? (int)DocSendStt.SENDSTT_BASE
                        : method == "GetPeriodList" ? Enumerable.Range(1, 12).Select(m => new PeriodInfo { PerMonth = m, PerType = EPeriodType.Month, PerName = "Місяць " + m, PerDesc = "Місяць " + m }).ToList()
                        : (object)null);
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    services.Add<IDFDocParams>((method, args) => new Dictionary<int, string>());
                    services.Add<IRTFs>((method, args) => method == "get_StatusNames" ? new Dictionary<int, RDStatusDescr>() : null);
                    List<Condition> rowQuery = null;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetMinGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        Assert.Equal(GalsaRixTypes.BankInc, prms.RstType);
                        var ds = new DataSet();
                        if (prms.RetStatusNav)
                            ds.Tables.Add(Summaries());
                        else
                        {
                            rowQuery = prms.Conditions.Cast<Condition>().ToList();
                            Condition stt = rowQuery.FirstOrDefault(c => c.Name == "SENDSTT");
                            ds.Tables.Add(Rows(stt == null ? null : ((IEnumerable<DocSendStt>)stt.Value).ToList()));
                            ds.Tables.Add("EXTRACTION").Columns.Add("IDPARENT", typeof(long));
                        }
                        return (new LightweightSerializableDS<DataSet>(ds), prms);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What mnuBankIncRst's handler runs once CanRunModule allows BankIncRst.
                        UCBankIncRst.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCBankIncRst>());
                        var nav = (UltraListView)rst.Controls.Find("lvNav", true).Single();
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.Equal(3, grid.Rows.Count);
                        Assert.DoesNotContain(rowQuery, c => c.Name == "SENDSTT");

                        // the user's click: the item made active, then selected
                        UltraListViewItem sentItem = nav.Items["Відправлені"];
                        nav.ActiveItem = sentItem;
                        sentItem.Selected = true;
                        Condition sent = Assert.Single(rowQuery, c => c.Name == "SENDSTT");
                        Assert.Equal(new[] { DocSendStt.DOCSENDSTT_SEND }, ((IEnumerable<DocSendStt>)sent.Value).ToArray());
                        Assert.Equal(0, Convert.ToInt32(rowQuery.Single(c => c.Name == "INTRASH").Value));
                        Assert.Equal(new[] { "ІД-3" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
            }
        }
    }
}
