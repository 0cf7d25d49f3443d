using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Document.MetaInfo;
using Tests.EvreTix;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// A new excise document from the fuel excise register (past the licence, as ExciseRstTests opens it): the main
    /// window's tool addnewexcise offers the excise forms in force for the register's period (the server's
    /// IReps.GetExciseForms on PostgreSQL), and the form picked (a click on the dialog's first row, then Створити) gives
    /// by its group the document's form in force, its newest version (GetFormCodeByGrpCode); the document is made and
    /// opens in its editor.
    /// </summary>
    public class ExciseAddTests
    {
        private const long Firm = 900000511;
        private const int Ended = 900000511, Current = 900000512, Newest = 900000513;

        [Fact]
        public void TheRegistersAddMakesADocumentOfTheNewestFormOfThePickedFormsGroup()
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (var con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@a, @b, @c)", "a", Ended, "b", Current, "c", Newest);
                // the fuel excise invoice's versions: one out of force, two in force
                foreach (var f in new[] { Tuple.Create(Ended, "J1203200", (DateTime?)month.AddYears(-1)), Tuple.Create(Current, "J1203201", (DateTime?)null), Tuple.Create(Newest, "J1203202", (DateTime?)null) })
                    db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, SIGNCMPL, DATEBEG, DATEEND) VALUES (@code, @charcode, 'J12032', 'Акцизна накладна', @part, @beg, @end)",
                        "code", f.Item1, "charcode", f.Item2, "part", (int)ZFormPartSubSys.Excise, "beg", month.AddYears(-2), "end", (object)f.Item3 ?? DBNull.Value);
            }
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            reps.SaveOvlFile("J1203202.tmpl", Convert.FromBase64String(NaklAddTests.Template(("N1", TypeProperty.typeText)).ToBinaryString()), Newest);
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            bool jur = Globals.IsCurrFirmJur, modern = Globals.ModernView;
            string dept = Globals.CurrentFirmDept;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.IsCurrFirmJur = true;
            Globals.ModernView = true;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            Globals.CurrentFirm = Firm;
            Globals.CurrentFirmDept = "";
            SubSystemAccess.ResetCache();
            // the user's settings the register keeps (its view, filter and period) go again at the end
            string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig");
            Func<string[]> kept = () => System.IO.Directory.Exists(settings) ? System.IO.Directory.GetFiles(settings, "*", System.IO.SearchOption.AllDirectories) : new string[0];
            string[] before = kept();
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // the objects the register and the editor ask that no server answers yet, empty
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IGovQry), typeof(IDFDocParams));
            List<object[]> offered = null;
            try
            {
                using (NaklAddTests.Forward<IOrg>(NaklAddTests.Forward<IReps>(new ServedObjects(), reps), new global::ZvitPublishedObjects.Server.Org())
                    .Serve<IReps>("GetDocSignRowWithOutData", a => new global::ZvitData.RepDS.DOCSIGNDataTable())
                    // the periods without the server's "all periods" entry: the register's date panel (no period kinds set)
                    // takes that entry, whose month (0) UCDTESwitch.Period makes no date of; so the panel keeps this month
                    .Serve<IReps>("GetPeriodList", a => reps.GetPeriodList(false))
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IOrg>("GetLinksOrgList", a => new global::ZvitData.OrgDS())
                    .Serve<IAccessToForms>("GetAccessToForm", a => true)
                    .Serve<IAccessToForms>("CheckFormIsReadonly", a => false)
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new global::ZvitInterface.Adm.SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetSubSystemSettings", a => new global::ZvitInterface.Adm.SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IRTFTmpl>("GetHBSDOCSpr", a => new global::ZvitPublishedObjects.Server.RTFTmpl().GetHBSDOCSpr())
                    // the register's documents: the server's (none yet for the firm)
                    .Serve<IDFDocsV2>("GetGalsaRix", a => new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2().GetGalsaRix((DFDocSeekRstParams)a[0])))
                using (var main = new ezvit.FormMain())
                {
                    var window = new NaklAddTests.Window(main);
                    Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                    main.Show();
                    UCExciseRst.Run(); // what the menu item runs once the licence allows the register
                    var rst = Assert.Single(main.TabUserControls.OfType<UCExciseRst>());

                    var timer = new Timer { Interval = 200 };
                    timer.Tick += delegate
                    {
                        var dialog = Application.OpenForms.OfType<global::EvreTix.Blnk.FormSelectReportExcise>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        var grid = (UltraGrid)dialog.Controls.Find("ugRep3", true).Single();
                        offered = grid.Rows.Select(r => new[] { r.Cells["CHARCODE"].Value, r.Cells["FORMCODE"].Value }).ToList();
                        // the user's click on the first row (one of the group's, shown as current), then Створити
                        var view = grid.Controls.OfType<DataGridView>().Single();
                        view.Focus();
                        typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { new DataGridViewCellEventArgs(0, 0) });
                        ((DevExpress.XtraEditors.SimpleButton)dialog.Controls.Find("ubtnCreate", true).Single()).PerformClick();
                    };
                    timer.Start();
                    try { main.GetMenuItemByName("addnewexcise").PerformClick(); }
                    finally { timer.Dispose(); }

                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                    Assert.NotNull(offered);
                    var codes = offered.Select(o => Convert.ToInt64(o[1])).ToList();
                    Assert.Contains((long)Current, codes);
                    Assert.Contains((long)Newest, codes);
                    Assert.DoesNotContain((long)Ended, codes); // out of force for the period
                    // the document of the group's newest form in force, of the firm and the register's period, opened
                    var card = Assert.Single(reps.GetCardData(Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org", "org", Firm))).Rows.Cast<global::ZvitData.RepDS.CARDRow>());
                    Assert.Equal(Newest, card.FORM);
                    Assert.Equal(month, card.PERDATE);
                    Assert.Contains(main.TabUserControls, c => c is global::EvreTix.UCDocMain2); // the document editor
                    ExciseLicenseRstTests.StopDelayTimer(rst);
                    foreach (var tab in main.TabUserControls.ToList())
                        tab.Dispose();
                }
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                foreach (string file in kept().Except(before))
                    System.IO.File.Delete(file);
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmDept = dept;
                Globals.IsCurrFirmJur = jur;
                Globals.ModernView = modern;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
