using System;
using System.Collections.Generic;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Rst;
using ZvitDocFlowInterface.Rst;
using ZvitInterface;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The documents' states monitor (Монітор статусів документів) over the server's objects on the PostgreSQL database
    /// (IDFDocs, IDFDocParams): the operations' tree from the counts of the documents in the exchange, the grid from the
    /// node picked.
    /// </summary>
    public class DFMonTests
    {
        // Codes of this test's rows (the organisation, its cards, the exchange's state and the document kinds), far above
        // what the sequences hand out.
        private const long Org = 920000561, Card = 920000562;
        private const int State = 920000561, Act = 31001, Bill = 31002, Xchg = 31001;

        [Fact]
        public void TheMonitorListsTheDocumentsOfTheOperationPicked()
        {
            Clean();
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO RISTT (CODE, NAME, SORTORDER) VALUES (@state, 'Очікує підпису', 1)", "state", State);
            global::ZvData.DB.ExecuteNC("INSERT INTO RISTTORG (IDORG, SENDSTT, SDOCTYPE, RISTTCODE) VALUES (@org, 0, -1, @state)", "org", Org, "state", State);
            global::ZvData.DB.ExecuteNC("INSERT INTO RDXCHGROUTES (CODE, NAME) VALUES (@xchg, 'Партнер')", "xchg", Xchg);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSDOC (CODE, NAME) VALUES (@act, 'Акт'), (@bill, 'Рахунок')", "act", Act, "bill", Bill);
            // a day's limit of the outgoing acts and bills
            global::ZvData.DB.ExecuteNC("INSERT INTO RDDOCXCHGLIM (IDORG, SDOCTYPE, XCHGCODE, HASLIMIT, TIMELIMIT) VALUES (@org, @act, @xchg, 1, 24), (@org, @bill, @xchg, 1, 24)",
                "org", Org, "act", Act, "bill", Bill, "xchg", Xchg);
            // two outgoing acts and a bill in the exchange with the partner, entered now
            foreach (var (card, type, num) in new[] { (Card, Act, "А-1"), (Card + 1, Act, "А-2"), (Card + 2, Bill, "Р-1") })
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, @num)",
                    "card", card, "org", Org, "date", DateTime.Today, "num", num);
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, PARTCODE, CHARCODE, DOCDATE, NUM, PEDRPOU) VALUES (@card, @org, 2, @type, 7, 'AKT', @date, @num, @ptn)",
                    "card", card, "org", Org, "type", type, "date", DateTime.Today, "num", num, "ptn", num == "А-1" ? "87654321" : "11111111");
                global::ZvData.DB.ExecuteNC("INSERT INTO RDINPROC (CARDCODE, IDORG, ISCARD, XCHGCODE, POINTENTERED) VALUES (@card, @org, 0, @xchg, @now)",
                    "card", card, "org", Org, "xchg", Xchg, "now", DateTime.Now);
            }
            // the partner of А-1, whose certificate is known (CERTSTATE 2, as the partners' list shows Існує)
            global::ZvData.DB.ExecuteNC("INSERT INTO HBPARTNER (IDPARTNERGRP, NUM, NAME, CERTSTATE) VALUES (@grp, '87654321', 'ТОВ Партнер', 2)",
                "grp", new global::ZvitPublishedObjects.Server.Partner().CheckExistsPartnerGrp(Org));
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    var server = Activator.CreateInstance(Type.GetType("ZvitDocFlowServer.Rst.DFDocsMgr, ZvitDocFlowServer"), true);
                    services.Add<IDFDocs>((method, args) =>
                    {
                        try { return typeof(IDFDocs).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    // the partners' states asked over the remoting: the server gets a copy of the map
                    var partner = new global::ZvitPublishedObjects.Server.Partner();
                    services.Add<IPartner>((method, args) => typeof(IPartner).GetMethod(method).Invoke(partner, args.Select(Copied).ToArray()));

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // the organisation chosen as the current one (the main window takes the first of the server's list)
                        Globals.LoadOrgParams(Org);
                        // What mnuDFMon's handler runs once CanRunModule allows DocFlow.
                        UCDFMon.Run();
                        var mon = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFMon>());
                        var tree = (UltraTree)mon.Controls.Find("twOperFilter", true).Single();
                        var grid = (UltraGrid)mon.Controls.Find("ugOperDocs", true).Single();
                        UltraTreeNode route = Assert.Single(tree.Nodes.Cast<UltraTreeNode>());
                        UltraTreeNode acts = route.Nodes[0].Nodes.Cast<UltraTreeNode>().First(n => n.Text.StartsWith("Акт"));

                        // the user's pick: the acts of the exchange only
                        tree.ActiveNode = acts;
                        Assert.Equal(new[] { "А-1", "А-2" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).OrderBy(n => n).ToArray());
                        // Стан документообігу: possible with the partner whose certificate is known
                        Assert.Equal(new[] { "А-1 Можливий", "А-2 Ні" }, grid.Rows.Select(r => r.Cells["DOCNUM"].Value + " " + r.Cells["PDFSTT"].Value).OrderBy(n => n).ToArray());
                        mon.Dispose();
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                Clean();
            }
        }

        private static object Copied(object arg)
        {
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, arg);
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        // This test's rows out (the shared books' too: other tests' registers read the kinds' book)
        private static void Clean()
        {
            global::ZvData.DB.ExecuteNC("DELETE FROM HBPARTNER WHERE IDPARTNERGRP IN (SELECT CODE FROM HBPARTNERGRP WHERE IDORG = @org)", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBPARTNERGRP WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM RDDOCXCHGLIM WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM RISTTORG WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM RISTT WHERE CODE = @state", "state", State);
            global::ZvData.DB.ExecuteNC("DELETE FROM RDXCHGROUTES WHERE CODE = @xchg", "xchg", Xchg);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSDOC WHERE CODE IN (@act, @bill)", "act", Act, "bill", Bill);
        }
    }
}
