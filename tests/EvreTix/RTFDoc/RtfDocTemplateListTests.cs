/*
 * Three tests drive the template list against the PostgreSQL test database, and all of them follow
 * the same order. First they prepare rows with DB.Execute or the server's RTFTmpl. Then they swap
 * Globals.MainWindow, CurrentFirm and CurrentFirmEDRPOU for a proxy window and a test firm, and
 * serve IReps.FillSysFields with a one-row table. Last, they build UCRtfDocTemplate, invoke its
 * private Load handler and read its private grid by reflection. The static constructor's
 * registrations route the view's client calls to in-process server objects. Each test restores the
 * globals in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitPublishedObjects.Server;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The list of the primary documents' templates (UCRtfDocTemplate, the template choice of the register's add) over
    /// the server's RTFTmpl on the PostgreSQL test database: the firm's group and its template of the part are shown.
    /// </summary>
    public class RtfDocTemplateListTests
    {
        /// <summary>
        /// These codes key this class's rows. The first test deletes anything under them before
        /// inserting, so a rerun starts from the same state.
        /// </summary>
        const long Firm = 930000001;
        const int Group = 930000011;

        /// <summary>
        /// A static constructor runs once, before the class's first test. It maps IStartupConnect
        /// to the single-database connect, and IRTFTmpl and IRTFs to the server classes themselves.
        /// </summary>
        static RtfDocTemplateListTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IRTFTmpl), typeof(RTFTmpl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IRTFs), typeof(RTFs).AssemblyQualifiedName, null, null, false);
        }

        private sealed class MainWindow : RealProxy
        {
            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    // Both lookups return a fresh ButtonTool keyed by the requested name, so the
                    // view never gets null for a tool it wires up.
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetSubSysColor": result = Color.White; break;
                    // These calls return nothing, so the result stays null.
                    case "ShowWait": case "HideProgress": break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                // The ReturnMessage carries the result with no out arguments and echoes the call's
                // context.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsGroupAndTemplateOfThePartAreListed()
        {
            // Clears any ambient transaction on this thread, so the setup commands do not join
            // one.
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DB.NewConnect())
            {
                // The firm's templates and the group are deleted before the insert. Without this,
                // a second run would collide on the group's CODE and the template's code.
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", Firm);
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE CODE = @grp", "grp", Group);
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Акти', @firm)", "grp", Group, "firm", Firm);
            }
            var tmpls = new RTFTmpl();
            // Creates a primary-part template for the firm inside the new group. The code and name
            // are filled in before saving, so the list can be searched for "ACT930".
            var tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, Firm, 1, Group);
            tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT930";
            tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт робіт";
            tmpls.SaveRTFTemplate(tmpl);
            // The current globals are kept here so that finally can put them back for the other
            // tests.
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.CurrentFirm = Firm;
            Globals.CurrentFirmEDRPOU = "93000001";
            // FillSysFields is served with a table holding a single empty row.
            var sysFields = new System.Data.DataTable();
            sysFields.Rows.Add();
            try
            {
                // the organisation's system fields, which the preview's designer reads, are Reps' (another part's)
                using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("FillSysFields", a => sysFields))
                using (var view = new UCRtfDocTemplate(Globals.MainWindow, null, false, new List<RTFDocPart> { RTFDocPart.Primary }))
                {
                    // The control is never placed on a shown form, so its Load event would not
                    // fire by itself. The handler is called directly with the view as sender.
                    typeof(UCRtfDocTemplate).GetMethod("UCRtfDocTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, EventArgs.Empty });
                    var grid = (UltraGrid)typeof(UCRtfDocTemplate).GetField("gridTemplates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // Group rows and template rows share one table. A row without CHARCODE is a
                    // group and carries GRPCODE. A row with CHARCODE is a template and points to
                    // its group through GRPPARENT.
                    var rows = (global::ZvitData.RTFTmplDS.RDTEMPLATERSTDataTable)grid.DataSource;
                    Assert.Contains(rows, r => r.IsCHARCODENull() && r.GRPCODE == Group);
                    Assert.Contains(rows, r => !r.IsCHARCODENull() && r.CHARCODE == "ACT930" && r.GRPPARENT == Group);
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
            }
        }

        /// <summary>
        /// A firm without groups and templates (the common groups set aside for the while) opens its list empty, none of its
        /// rows active; its designer's Форма tab then shows with no template loaded.
        /// </summary>
        [Fact]
        public void AFirmWithoutTemplatesOpensItsEmptyList()
        {
            // The negative code marks the groups set aside. Groups with a null IDORG are moved to
            // it, so the empty firm sees none of them, and finally moves them back.
            const long empty = 930000002, aside = -930000002;
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DB.NewConnect())
                DB.Execute(con, "UPDATE RDTMPLGRP SET IDORG = @aside WHERE IDORG IS NULL", "aside", aside);
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.CurrentFirm = empty;
            Globals.CurrentFirmEDRPOU = "93000002";
            try
            {
                var sysFields = new System.Data.DataTable();
                sysFields.Rows.Add();
                using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("FillSysFields", a => sysFields))
                using (var view = new UCRtfDocTemplate(Globals.MainWindow, null, false, new List<RTFDocPart> { RTFDocPart.Primary }))
                {
                    typeof(UCRtfDocTemplate).GetMethod("UCRtfDocTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, EventArgs.Empty });
                    var grid = (UltraGrid)typeof(UCRtfDocTemplate).GetField("gridTemplates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // With no rows there is nothing to activate, so ActiveRow must stay null.
                    Assert.Equal(0, grid.Rows.Count);
                    Assert.Null(grid.ActiveRow);
                    // The designer's stage tab strip is found by name anywhere under it. The test
                    // then selects the tab tagged "Stage3", which has to succeed with no template
                    // loaded.
                    var dsgn = (Control)typeof(UCRtfDocTemplate).GetField("_TmplDsgn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    var stages = (UltraTabStripControl)dsgn.Controls.Find("uTabStripStages", true).Single();
                    stages.SelectedTab = stages.Tabs.Cast<UltraTab>().Single(t => Equals(t.Tag, "Stage3"));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                // This runs even when an assert fails, so the shared groups always get their null
                // IDORG back.
                using (DbConnection con = DB.NewConnect())
                    DB.Execute(con, "UPDATE RDTMPLGRP SET IDORG = NULL WHERE IDORG = @aside", "aside", aside);
            }
        }

        /// <summary>
        /// Змінити запис on a listed template: its properties are saved with the stored PDF that the view reads through
        /// the server's RTFs (none kept), and it stays the one template of its code.
        /// </summary>
        [Fact]
        public void AListedTemplatesPropertiesAreSavedAgain()
        {
            // This test uses its own firm and group codes, so its rows never touch the first
            // test's.
            const long firm = 930000003;
            const int grp = 930000031;
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DB.NewConnect())
            {
                DB.Execute(con, "DELETE FROM RDUSERTMPL WHERE ORGCODE = @firm", "firm", firm);
                DB.Execute(con, "DELETE FROM RDTMPLGRP WHERE CODE = @grp", "grp", grp);
                DB.Execute(con, "INSERT INTO RDTMPLGRP (CODE, PARENT, NAME, IDORG) VALUES (@grp, NULL, 'Акти', @firm)", "grp", grp, "firm", firm);
            }
            var tmpls = new RTFTmpl();
            var tmpl = tmpls.CreateRTFTemplate((int)RTFDocPart.Primary, firm, 1, grp);
            tmpl.TmplDS.RDTEMPLATE[0].CHARCODE = "ACT931";
            tmpl.TmplDS.RDTEMPLATE[0].NAME = "Акт робіт";
            // The template gets a fresh GUID. The view later passes it back through GUIDRtfDocTmpl
            // when the template is opened.
            tmpl.TmplDS.RDTEMPLATE[0].GUID = Guid.NewGuid().ToString();
            tmpls.SaveRTFTemplate(tmpl);
            IMainWindow mainWindow = Globals.MainWindow;
            long oldFirm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            Globals.MainWindow = (IMainWindow)new MainWindow().GetTransparentProxy();
            Globals.CurrentFirm = firm;
            Globals.CurrentFirmEDRPOU = "93000003";
            var sysFields = new System.Data.DataTable();
            sysFields.Rows.Add();
            try
            {
                using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IReps>("FillSysFields", a => sysFields))
                using (var view = new UCRtfDocTemplate(Globals.MainWindow, null, false, new List<RTFDocPart> { RTFDocPart.Primary }))
                {
                    typeof(UCRtfDocTemplate).GetMethod("UCRtfDocTemplate_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, EventArgs.Empty });
                    var grid = (UltraGrid)typeof(UCRtfDocTemplate).GetField("gridTemplates", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // Enumerating by GridRowType.DataRow walks the data rows of every band,
                    // including templates nested under group rows. The row whose CHARCODE is
                    // "ACT931" becomes the active row.
                    grid.ActiveRow = grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null).Cast<UltraGridRow>()
                        .First(r => Equals(((System.Data.DataRowView)r.ListObject)["CHARCODE"], "ACT931"));
                    // edit_rec_Execute after its form's OK
                    var opened = ObjHelper.GetRTFTmpl.OpenRTFTemplate("ACT931", firm, view.GUIDRtfDocTmpl, Globals.UserID, view.OwnerEDRPOU);
                    // The PDF is copied before the assert, so the save below runs with the null
                    // that the view reports.
                    opened.TmplDS.RDTEMPLATE[0].RTFPDF = view.PDFRtfDocTmpl;
                    Assert.Null(view.PDFRtfDocTmpl);
                    ObjHelper.GetRTFTmpl.SaveRTFTemplate(opened);
                    using (DbConnection con = DB.NewConnect())
                        Assert.Equal(1, Convert.ToInt32(DB.ExecuteScalar(con, "SELECT COUNT(*) FROM RDUSERTMPL WHERE ORGCODE = @firm AND CHARCODE = 'ACT931'", "firm", firm)));
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = oldFirm;
                Globals.CurrentFirmEDRPOU = edrpou;
            }
        }
    }
}
