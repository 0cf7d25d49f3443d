using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.DocFlow;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The document flow register UCDFDocsRstNew (a V2 register over UCRstBase): past the licence check (what the main
    /// window's item mnuDFDocsRstNew runs once the licence allows its module), through the server's objects on the
    /// PostgreSQL database, it lists the organisation's documents of this month under its type (Reestr); the menu of a
    /// grouped document reads the tree of its linked documents (IRTFs.GetLinkedDocsRst): the main one and those under it.
    /// </summary>
    public class DFDocsRstNewTests
    {
        private const long Org = 920000371, Card = 920000372;

        [Fact]
        public void TheRegisterOpensWithTheServersDocuments()
        {
            // an act of this month (a card of no form: the forms' templates come only from the maker's updates, so its
            // properties cannot be opened and the register asks to refresh; the box is answered OK) and, linked under it
            // in its group, an invoice of another month
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            // a kind of the kinds' book with no short label of the register's own: its list shows the kind's NUM
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSDOC WHERE CODE = @type", "type", (int)Card);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSDOC (CODE, NAME, NUM) VALUES (@type, 'Кошторис', 'КШТ')", "type", (int)Card);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME, GRPID) VALUES (@card, @org, 0, 0, @date, 'Акт', 'G1')",
                "card", Card, "org", Org, "date", DateTime.Today);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME, GRPID, IDPARENT) VALUES (@card + 1, @org, 0, 0, @date, 'Рахунок', 'G1', @card)",
                "card", Card, "org", Org, "date", DateTime.Today.AddYears(-1));
            global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, CHARCODE) VALUES (@card, @org, 2, 10103, @date, 'АКТ-12', 'ACT')",
                "card", Card, "org", Org, "date", DateTime.Today);
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            var boxes = new System.Windows.Forms.Timer { Interval = 200 };
            int shown = 0;
            boxes.Tick += (s, e) =>
            {
                var box = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null) shown++;
                box?.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<System.Windows.Forms.Control>()))
                    .OfType<System.Windows.Forms.Button>().First(b => b.Text == "OK").PerformClick();
            };
            boxes.Start();
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    var nakl = new global::ZvitPublishedObjects.Server.Nakl();
                    services.Add<INakl>((method, args) => typeof(INakl).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(nakl, args));
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (args.Length > 0 && args[0] is DFDocSeekRstParams)
                            asked = ((DFDocSeekRstParams)args[0]).RstType;
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // the organisation chosen as the current one (the main window takes the first of the server's list)
                        Globals.LoadOrgParams(Org);
                        // What mnuDFDocsRstNew's handler runs once CanRunModule allows SubSysDFDocs.
                        UCDFDocsRstNew.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRstNew>());
                        try
                        {
                            // the register's own grid (the open row's subordinate documents' list has one of that name too)
                            UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single(g => !(g.Parent is global::EvreTix.RTFDoc.UCLinkedDocs));
                            Assert.Equal(GalsaRixTypes.Reestr, asked);
                            // its tab is titled with the register's name
                            Assert.Equal("Реєстр документів документообігу", rst.Parent.Parent.Text);
                            Assert.Equal(new[] { "АКТ-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                            Assert.Contains(rst.Controls.Find("ucOptions", true).OfType<UltraCombo>().Select(c => c.DataSource).OfType<DataTable>()
                                .SelectMany(t => t.Rows.Cast<DataRow>()), r => (int)r["CODE"] == (int)Card && (string)r["VCODE"] == "КШТ");
                            var linked = new global::ZvitPublishedObjects.Server.RTFs().GetLinkedDocsRst(new List<long> { Card + 1 }, Globals.MainAndChildOrgCodes, 15000, 0, true);
                            Assert.Equal(new[] { "Акт", "Рахунок" }, linked.Select(r => r.DOCNAME).ToArray());
                            Assert.Equal(new[] { true, false }, linked.Select(r => r.IsIDPARENTNull()).ToArray());
                            // the open row's documents of the tax office's register (none) were read without an error's box
                            Assert.Equal(0, shown);
                        }
                        finally
                        {
                            ExciseLicenseRstTests.StopDelayTimer(rst);
                            rst.Dispose();
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                boxes.Dispose();
            }
        }

        /// <summary>
        /// Дії → Створити пов'язані документи (MAINMENU.XML createlinkeddocs, a drop-down of the register's own creations) offers
        /// for a chosen primary document (DoklPr) Створити акт, which runs the register's addactatinvoice: it asks for the act's template.
        /// </summary>
        [Fact]
        public void CreateLinkedDocumentsOffersTheRowsActWhichAsksForItsTemplate()
        {
            const long org = 920000375, card = 920000376;
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345675', 'Друга', 'ТОВ Друга')", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'Рахунок')",
                "card", card, "org", org, "date", DateTime.Today);
            global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, CHARCODE) VALUES (@card, @org, 2, @type, @date, 'РАХ-1', 'RAH')",
                "card", card, "org", org, "type", (int)SDoc.DoklPr, "date", DateTime.Today);
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = org };
            // the dialogs shown, each closed
            var shown = new List<string>();
            var boxes = new System.Windows.Forms.Timer { Interval = 200 };
            boxes.Tick += (s, e) =>
            {
                foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(form.Text);
                    form.Close();
                }
            };
            boxes.Start();
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    using (var main = new FormMain())
                    {
                        main.Show();
                        Globals.LoadOrgParams(org);
                        UCDFDocsRstNew.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRstNew>());
                        try
                        {
                            UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single(g => !(g.Parent is global::EvreTix.RTFDoc.UCLinkedDocs));
                            grid.ActiveRow = grid.Rows.Single();
                            grid.Rows[0].Selected = true;
                            System.Windows.Forms.Application.DoEvents();
                            var linked = (Infragistics.Win.UltraWinToolbars.PopupMenuTool)main.GetPopupMenuToolByName("mnuActions").Tools["createlinkeddocs"];
                            Assert.True(linked.SharedProps.Visible && linked.SharedProps.Enabled);
                            shown.Clear();
                            linked.Tools["addactatinvoice"].PerformClick();
                            Assert.Contains("Оберіть шаблон", shown);
                        }
                        finally
                        {
                            ExciseLicenseRstTests.StopDelayTimer(rst);
                            rst.Dispose();
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                boxes.Dispose();
            }
        }
            /// <summary>
        /// Дії → Видалити (del) on a grouped document cuts its group's parent links before it asks; answered other than
        /// Так, nothing is deleted and the links stay as they were (the main document's none, the linked one's to it).
        /// </summary>
        [Fact]
        public void ADeleteNotConfirmedLeavesTheGroupsLinks()
        {
            const long org = 920000377, card = 920000378;
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345672', 'Третя', 'ТОВ Третя')", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME, GRPID) VALUES (@card, @org, 0, 0, @date, 'Акт', 'G3')",
                "card", card, "org", org, "date", DateTime.Today);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME, GRPID, IDPARENT) VALUES (@card + 1, @org, 0, 0, @date, 'Рахунок', 'G3', @card)",
                "card", card, "org", org, "date", DateTime.Today.AddYears(-1));
            global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, CHARCODE) VALUES (@card, @org, 2, 10103, @date, 'АКТ-13', 'ACT')",
                "card", card, "org", org, "date", DateTime.Today);
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = org };
            // the boxes shown (the question asked off the window's thread), each closed on its own thread
            var shown = new List<string>();
            var boxes = new System.Windows.Forms.Timer { Interval = 200 };
            boxes.Tick += (s, e) =>
            {
                foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(form.GetType().Name);
                    form.BeginInvoke(new Action(form.Close));
                }
            };
            boxes.Start();
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; }
                    });
                    using (var main = new FormMain())
                    {
                        main.Show();
                        Globals.LoadOrgParams(org);
                        UCDFDocsRstNew.Run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRstNew>());
                        try
                        {
                            UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single(g => !(g.Parent is global::EvreTix.RTFDoc.UCLinkedDocs));
                            grid.ActiveRow = grid.Rows.Single();
                            grid.Rows[0].Selected = true;
                            System.Windows.Forms.Application.DoEvents();
                            shown.Clear();
                            rst.del_Execute(null);
                            Assert.NotEmpty(shown);
                            object mainParent = global::ZvData.DB.ExecuteScalarNC("SELECT IDPARENT FROM CARD WHERE CODE = @card", "card", card);
                            Assert.True(mainParent == null || mainParent is DBNull, "the main document's parent: " + mainParent);
                            Assert.Equal(card, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT IDPARENT FROM CARD WHERE CODE = @card", "card", card + 1)));
                        }
                        finally
                        {
                            ExciseLicenseRstTests.StopDelayTimer(rst);
                            rst.Dispose();
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                boxes.Dispose();
            }
        }
    }
}
