using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;
using ZvitShared.Helpers;
using Tests.ZvitCorpGUI;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The main menu's items of the primary documents over the server's RTFs and RTFTmpl on the PostgreSQL test
    /// database: the licence stand-in refuses them, and behind the check the register (mnuPDRst) opens on the
    /// current month's documents and the templates' list (mnuRtfDocTemplate) on the firm's templates.
    /// </summary>
    public class PDMenuTests
    {
        const long Firm = 930000101;
        const long Card = 930000101;
        const int Group = 930000111;
        const long User = 930000121;

        static PDMenuTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
        }

        /// <summary>
        /// Runs the test's body in a shown main window of the firm, with the licence stand-in refusing every module and
        /// the objects the test serves.
        /// </summary>
        internal static void InMainWindow(Func<ServedObjects, ServedObjects> serve, Action<FormMain> body)
        {
            System.Transactions.Transaction.Current = null;
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, user = Globals.UserID;
            string edrpou = Globals.CurrentFirmEDRPOU;
            try
            {
                using (serve(new ServedObjects()
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IProtect>("CanRunModule", a => new RefusingProtect().CanRunModule((long)a[0], (SubSystems)a[1]))
                    .Serve<ISignSettings>("GetSignInfoList", a => new SignInfo[0])))
                using (var main = new FormMain())
                {
                    Globals.Ctx = new CtxDetached { IdUser = User, FirmCode = Firm };
                    Globals.CurrentFirm = Firm;
                    Globals.UserID = User;
                    Globals.CurrentFirmEDRPOU = "93000101";
                    main.Show();
                    body(main);
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.UserID = user;
                Globals.CurrentFirmEDRPOU = edrpou;
                // the views' grid layouts and the list's last choice, kept under the test's user
                string config = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", User.ToString());
                if (Directory.Exists(config))
                    Directory.Delete(config, true);
            }
        }

        [Fact]
        public void TheRegistersItemOpensTheDocumentsOfTheMonth()
        {
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDCARD WHERE CARDCODE = @card", "card", Card);
                DB.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Card);
                DB.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME, SENDSTT, INTRASH) VALUES (@card, @org, 'Акт', 0, 0)", "card", Card, "org", Firm);
                DB.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, PARTCODE, CHARCODE, NUM, DOCDATE) VALUES (@card, @org, @route, @part, 'AKT1', '17', @date)",
                    "card", Card, "org", Firm, "route", (int)RTFDocRoute.Outgoing, "part", (int)RTFDocPart.Primary, "date", DateTime.Today);
            }
            InMainWindow(served => served, main =>
            {
                Assert.False(main.RunCommand("mnuPDRst"));
                Assert.Empty(main.TabUserControls);

                // Behind the check the register opens as the item's UCPDRst2.Run opens it.
                UCPDRst2.Run(main);
                var rst = Assert.IsType<UCPDRst2>(Assert.Single(main.TabUserControls));
                Assert.Equal("Реєстр первинних документів", rst.Parent.Parent.Text);
                ((Timer)typeof(UCPDRst2).GetField("timerBlinkNew", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rst)).Stop();
                var rows = (BindingSource)typeof(UCPDRst2).GetField("bsRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rst);
                var row = (global::ZvitData.RTFDocDS.RDRSTRow)Assert.Single(rows.Cast<System.Data.DataRowView>()).Row;
                Assert.Equal(Card, row.CARDCODE);
                Assert.Equal("17", row.NUM);
            });
        }

        [Fact]
        public void TheTemplatesItemOpensTheFirmsTemplates()
        {
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE CODE = @grp", "grp", Group);
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Договори', @firm)", "grp", Group, "firm", Firm);
            }
            var tmpls = new RTFTmpl();
            var tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.OUR_CONTRACT, Firm, 1, Group);
            tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "DOG931";
            tmpl.TmplDS.RDTEMPLATE[0].NAME = "Договір поставки";
            tmpls.SaveRTFTemplate(tmpl);
            var sysFields = new System.Data.DataTable();
            sysFields.Rows.Add();
            // the organisation's system fields, which the list's preview reads, are Reps' (another part's)
            InMainWindow(served => served.Serve<IReps>("FillSysFields", a => sysFields), main =>
            {
                Assert.False(main.RunCommand("mnuRtfDocTemplate"));
                Assert.Empty(main.TabUserControls);

                // Behind the check the list opens as the item's UCRtfDocTemplate.RunOther opens it.
                UCRtfDocTemplate.RunOther(main);
                var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                var grid = (UltraGrid)typeof(UCRtfDocTemplate).GetField("gridTemplates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
                var rows = (global::ZvitData.RTFTmplDS.RDTEMPLATERSTDataTable)grid.DataSource;
                Assert.Contains(rows, r => r.IsCHARCODENull() && r.GRPCODE == Group);
                Assert.Contains(rows, r => !r.IsCHARCODENull() && r.CHARCODE == "DOG931" && r.GRPPARENT == Group);
            });
        }

        /// <summary>
        /// A firm without templates (the common groups set aside) opens its empty list with no row active: Перепублікувати
        /// загальні шаблони, the admin firm's own tool, is not offered to it (it was, and its click asked the server's
        /// GetActualPublicTemplates), nor Змінити групу as another view left it (its click showed "There is no row at position 0").
        /// </summary>
        [Fact]
        public void AnEmptyListOffersNoRepublishNorGroupEdit()
        {
            const long aside = -930000102;
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE IDORG = @firm", "firm", Firm);
                DB.Execute(con, "UPDATE RDTMPLGRP SET IDORG = @aside WHERE IDORG IS NULL", "aside", aside);
            }
            var sysFields = new System.Data.DataTable();
            sysFields.Rows.Add();
            try
            {
                InMainWindow(served => served.Serve<IReps>("FillSysFields", a => sysFields), main =>
                {
                    main.GetMenuItemByName("edit").SharedProps.Enabled = true; // as another view leaves it
                    UCRtfDocTemplate.RunOther(main);
                    var list = Assert.IsType<UCRtfDocTemplate>(Assert.Single(main.TabUserControls));
                    Application.DoEvents(); // the main window's offer of the tab's tools, posted
                    Assert.False(main.GetMenuItemByName("republishPublicTemplates").SharedProps.Visible);
                    Assert.False(main.GetMenuItemByName("edit").SharedProps.Enabled);
                    main.GetMenuItemByName("edit").SharedProps.Enabled = true;
                    list.UpdateMenu(); // as the main window asks when the tab comes back
                    Assert.False(main.GetMenuItemByName("edit").SharedProps.Enabled);
                });
            }
            finally
            {
                using (DbConnection con = DB.NewConnect())
                    DB.Execute(con, "UPDATE RDTMPLGRP SET IDORG = NULL WHERE IDORG = @aside", "aside", aside);
            }
        }

        /// <summary>
        /// The register's states (its left tree) count each document in its own state only: the second register's routes
        /// (Incoming, Outgoing) get their states' rules as the first register's (In, Out) do; the outgoing document never
        /// sent was counted in every state, refused ones too, and in the tax office's registration states, which the
        /// states' counts do not hold.
        /// </summary>
        [Fact]
        public void TheRegistersStatesCountADocumentInItsOwnStateOnly()
        {
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDCARD WHERE CARDCODE = @card", "card", Card);
                DB.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Card);
                DB.Execute(con, "INSERT INTO CARD (CODE, IDORG, DOCNAME, SENDSTT, INTRASH) VALUES (@card, @org, 'Акт', 0, 0)", "card", Card, "org", Firm);
                DB.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, PARTCODE, CHARCODE, NUM, DOCDATE) VALUES (@card, @org, @route, @part, 'AKT1', '17', @date)",
                    "card", Card, "org", Firm, "route", (int)RTFDocRoute.Outgoing, "part", (int)RTFDocPart.Primary, "date", DateTime.Today);
            }
            InMainWindow(served => served, main =>
            {
                UCPDRst2.Run(main);
                var rst = Assert.IsType<UCPDRst2>(Assert.Single(main.TabUserControls));
                ((Timer)typeof(UCPDRst2).GetField("timerBlinkNew", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rst)).Stop();
                var tree = (Infragistics.Win.UltraWinTree.UltraTree)typeof(UCPDRst2).GetField("tvStt", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rst);
                var states = tree.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().SelectMany(n => n.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>())
                    .Select(n => ((PDNavFltrItem)n.Tag).RstFilter).ToList();
                Assert.NotEmpty(states);
                Assert.DoesNotContain(PDRstFilter.Rejected, states);
                Assert.DoesNotContain(PDRstFilter.RstNav11, states); // a tax office's registration state: none counted
            });
        }
    }
}
