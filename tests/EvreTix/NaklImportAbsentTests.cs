using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using MELVILIA.Document.MetaInfo;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;
using ZvitShared.Resource;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of tax invoices' tab of absent documents (Nakl.UCNaklSelect, past the module's licence as NaklAddTests
    /// opens the register), over the server's Nakl, Reps and Org on PostgreSQL: an issued invoice of the period that no
    /// register's line holds is listed (INakl.GetNoImportedNakl); ticked and imported (the tool imp_rec, the period's
    /// dialog FormNaklSelPer answered OK, DocNaklRst.ImportNakl, INakl.ConvertDocNaklToLine) it becomes the register's
    /// next issued line, the protocol (FormTextPrm) names it and the tab lists it no more.
    /// </summary>
    public class NaklImportAbsentTests
    {
        private const long Firm = 900000191, Rst = 900000192, Invoice = 900000193;
        private const int Form = 900000191, RstForm = 11249; // the register's form of the view's type (12.2014 on)

        [Fact]
        public void AnInvoiceOfThePeriodNotInTheRegisterIsListedAndImportedAsItsNextLine()
        {
            ImportAbsent(true);
        }

        /// <summary>
        /// With no register of the month yet, the import makes one (DocNaklRst.DocSave: the form of the view's type at the
        /// period) under the type the view lists it by, the dialog's type (RQRstType) being the view's (rstOriginalNoZero1prn).
        /// </summary>
        [Fact]
        public void WithNoRegisterOfTheMonthTheImportMakesOneOfTheViewsType()
        {
            ImportAbsent(false);
        }

        private static void ImportAbsent(bool registerFirst)
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(INakl), typeof(global::ZvitPublishedObjects.Server.Nakl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IFiscalAcc), typeof(global::ZvitPublishedObjects.Server.FiscalAcc).AssemblyQualifiedName, null, null, false);
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (var con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                db.Execute(con, "DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Invoice);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org OR FORM IN (@form, @rst)", "org", Firm, "form", Form, "rst", RstForm);
                db.Execute(con, "DELETE FROM FORM WHERE CODE IN (@form, @rst)", "form", Form, "rst", RstForm);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201002', 'J12010', 'Податкова накладна', 0), (@rst, 'J1201508', 'J12015', 'Реєстр', 0)",
                    "form", Form, "rst", RstForm);
                // an invoice issued in the month that no register's line holds
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@inv, @org, @type, @date, @form, 0)",
                    "inv", Invoice, "org", Firm, "type", (int)EPeriodType.Month, "date", month, "form", Form);
                db.Execute(con, "INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, N2_1, N3, N4, A5_7) VALUES (@inv, @org, 1, @date, '7', 'ТОВ Інший покупець', '123456789012', 100.5)",
                    "inv", Invoice, "org", Firm, "date", month.AddDays(4));
            }
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = NaklAddTests.KeepTemplates("J1201508.tmpl", "J1201002.tmpl");
            reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), RstForm);
            reps.SaveOvlFile("J1201002.tmpl", Convert.FromBase64String(NaklAddTests.Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N11", TypeProperty.typeDate), ("TAB1", TypeProperty.typeTable), ("TAB1_A9", TypeProperty.typeText)).ToBinaryString()), Form);
            var protocol = new List<string>();
            // the import's modal dialogs, answered as the user does: the period's dialog OK, the protocol closed
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (form is global::EvreTix.Nakl.FormNaklSelPer)
                        form.Controls.Find("btOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                    else if (form is FormTextPrm)
                    {
                        protocol.Add(string.Join("\n", Texts(form)));
                        Descendants(form).OfType<Button>().First(b => b.Text == "Закрити").PerformClick();
                    }
            };
            try
            {
                InRegister(Firm, month, reps, served => served, (main, view, rst, window) =>
                {
                    // the firm's register of the month, of the type the view shows, with an issued line
                    if (registerFirst)
                    using (var con = db.NewConnect())
                    {
                        db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @form, 0)",
                            "card", Rst, "org", Firm, "type", (int)EPeriodType.Month, "date", month, "form", RstForm);
                        db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP) VALUES (@card, @rst, 0, 1)", "card", Rst, "rst", (int)rst.RstType);
                        db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1, TAB2_A4) VALUES (@card, 1, '1', 'ТОВ Покупець')", "card", Rst);
                    }
                    view.GetType().GetMethod("refresh_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                    var tabs = (UltraTabControl)view.GetType().GetField("tcView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    tabs.Tabs["absent"].Selected = true;
                    tabs.Tabs["absent"].Active = true; // the tab of absent documents
                    // leaving the register's tab may ask whether to save it (SaveExecute(true): here the loaded register counts
                    // as changed), answered not Yes: the register stays as the server has it
                    window.Messages.RemoveAll(m => m == NaklResource.SaveDoc);
                    var absent = (global::EvreTix.Nakl.UCNaklSelect)view.GetType().GetField("_DocNaklSelect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    UltraGridRow row = Assert.Single(absent.FGrid.Rows);
                    Assert.Equal(Invoice, Convert.ToInt64(row.Cells["CODE"].Value));
                    Assert.Equal("ТОВ Інший покупець", row.Cells["FIRMNAME"].Value);

                    row.Cells["PERIODCHECK"].Value = 1; // ticked
                    answer.Start();
                    view.GetType().GetMethod("imp_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null }); // the tool "import"
                    answer.Stop();

                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                    var lines = new System.Data.DataTable();
                    global::ZvData.DB.FillTableNC(lines, "SELECT T.TAB2_A1, T.TAB2_A2, M.RSTCODE, T.CODE, R.RSTTYPE, C.FORM FROM FJ1201501_TAB2 T JOIN FJ1201002_MAIN M ON M.CARDCODE = T.NAKLCODE " +
                        "JOIN FJ1201501_MAIN R ON R.CARDCODE = T.CARDCODE JOIN CARD C ON C.CODE = T.CARDCODE WHERE T.NAKLCODE = @inv", "inv", Invoice);
                    System.Data.DataRow line = Assert.Single(lines.Rows.Cast<System.Data.DataRow>());
                    Assert.Equal(registerFirst ? "2" : "1", line[0]); // after the register's line 1, or the new register's first
                    Assert.Equal((int)rst.RstType, Convert.ToInt32(line[4])); // the register is of the type the view lists it by
                    Assert.Equal(RstForm, Convert.ToInt32(line[5]));
                    Assert.Equal(month.AddDays(4), Convert.ToDateTime(line[1])); // the line filled from the invoice
                    Assert.Equal(line[3], line[2]); // the invoice knows its line
                    Assert.Contains("Імпортовано", Assert.Single(protocol)); // the protocol lists the invoice imported
                    Assert.Empty(absent.FGrid.Rows); // no more absent
                });
            }
            finally
            {
                restore();
                answer.Dispose();
                UserConfig.SaveConfig("Grid.UCNaklSelect.uGrid", new Dictionary<string, string>()); // the tab's grid view, kept as it reloads
            }
        }

        /// <summary>
        /// The register of tax invoices (UCDocNaklRstMain5) on the main window, past the module's licence, for the firm (a
        /// legal entity's, the view's period the month, or the kind perType names) over the server's Reps (reps) and Org, with the answers more adds;
        /// the job runs on the main window, the view, its register and the window; the other tabs go after, all put back.
        /// </summary>
        internal static void InRegister(long org, DateTime month, global::ZvitPublishedObjects.Server.Reps reps, Func<ServedObjects, ServedObjects> more,
            Action<ezvit.FormMain, UserControl, global::EvreTix.Nakl.DocNaklRst, NaklAddTests.Window> job, string perType = "Month", bool jur = true)
        {
            long firm = Globals.CurrentFirm;
            bool wasJur = Globals.IsCurrFirmJur;
            Ctx ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.IsCurrFirmJur = jur;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            SubSystemAccess.ResetCache();
            UserConfig.SaveConfig("UCDocNaklRstMain5", new Dictionary<string, string> { { "per-date", month.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) }, { "per-type", perType } });
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.RTFDoc.IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IGovQry));
            try
            {
                using (more(NaklAddTests.Forward<IOrg>(NaklAddTests.Forward<IReps>(new ServedObjects(), reps), new global::ZvitPublishedObjects.Server.Org())
                    // what the server's Reps and Org do not answer yet
                    .Serve<IReps>("GetDocSignRowWithOutData", a => new global::ZvitData.RepDS.DOCSIGNDataTable())
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IOrg>("GetLinksOrgList", a => new global::ZvitData.OrgDS())
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())))
                using (var main = new ezvit.FormMain())
                {
                    var window = new NaklAddTests.Window(main);
                    Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                    global::EvreTix.Nakl.UCDocNaklRstMain5.Run(main);
                    main.RefreshView(true);
                    var view = main.TabUserControls.Single(c => c is global::EvreTix.Nakl.UCDocNaklRstMain5);
                    job(main, view, (global::EvreTix.Nakl.DocNaklRst)view.GetType().GetField("_DocNaklRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view), window);
                    foreach (var tab in main.TabUserControls.Where(c => c != view).ToList())
                        tab.Dispose();
                }
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                UserConfig.SaveConfig("UCDocNaklRstMain5", new Dictionary<string, string>());
                Globals.CurrentFirm = firm;
                Globals.IsCurrFirmJur = wasJur;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        private static IEnumerable<string> Texts(Control c)
        {
            return Descendants(c).Select(x => x.Text);
        }
    }
}
