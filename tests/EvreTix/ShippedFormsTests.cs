using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Document;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The report forms a fresh install ships (the schemas' FORM and FORMPRT rows, their F&lt;CHARCODE&gt;_MAIN tables and
    /// their templates in the server's TMPL folder), on the PostgreSQL database through the server's objects: no test
    /// inserts a form.
    /// </summary>
    public class ShippedFormsTests
    {
        static ShippedFormsTests()
        {
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>The main window and the server's objects the editor asks, as ReportEditorOpenTests gives them; the job then the old ones back.</summary>
        private static void WithEditorWindow(long org, ReportEditorOpenTests.MainWindow window, Action<IReps> job)
        {
            var server = new global::ZvitPublishedObjects.Server.Reps();
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            bool jur = Globals.IsCurrFirmJur;
            window.Interop1C = new ezvit.ClientInterop1C(); // the main window's (its editors' menus read whether 1C is there)
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            Globals.IsCurrFirmJur = true;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(global::ZvitInterface.RTFDoc.IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry)).With(typeof(IReps), reps)
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()))
                // the modern editor asks whether the card has a consolidation history
                .With(typeof(ICorpGalsaRix), ReportEditorOpenTests.Served(typeof(ICorpGalsaRix), new global::ZvitPublishedObjects.Server.CorpGalsaRix()));
            try
            {
                job(reps);
            }
            finally
            {
                foreach (Control tab in window.Tabs)
                    tab.Dispose();
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.IsCurrFirmJur = jur;
            }
        }

        /// <summary>The firm's cards of the form.</summary>
        private static List<long> Cards(long org, int form)
        {
            var cards = new System.Data.DataTable();
            ZvData.DB.FillTableNC(cards, "SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = @form ORDER BY CODE", "org", org, "form", form);
            return cards.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt64(r["CODE"])).ToList();
        }

        /// <summary>
        /// Звітність: the wizard's blanks page offers the shipped forms' part and group, and ticking it chooses them all
        /// (IReps.GetFormCodesInCmpl); saved as the organisation's own, the register lists the agreement. Its report, made
        /// for a month as the register's "check document" makes it, opens in the editor, whose check names its title left
        /// empty; filled and saved, it opens again with its value.
        /// </summary>
        [Fact]
        public void AShippedFormIsChosenListedAndItsReportFilledCheckedSavedAndReopened()
        {
            const long org = 900000601;
            var server = new global::ZvitPublishedObjects.Server.Reps();
            SelFormsCountInfo set = server.GetFomsCmplSelInfo("FORMPRT", org).Single(i => i.Part == 0 && i.Grp == 0);
            Assert.True(set.CountAll >= 7);
            SelFormsCountInfo ticked = server.GetFormCodesInCmpl(0, 0, "FORMPRT", org).Single();
            Assert.Subset(new HashSet<long>(ticked.Selected), new HashSet<long> { 7224, 7225, 7120, 7223, 18968, 18969, 18978 });
            var own = new global::ZvitData.TmplDS.FORMPRTUSRDataTable();
            foreach (long form in ticked.Selected)
            {
                global::ZvitData.TmplDS.FORMPRTUSRRow row = own.NewFORMPRTUSRRow();
                row["FORM"] = form; row["PART"] = ticked.Part; row["GRP"] = ticked.Grp;
                own.AddFORMPRTUSRRow(row);
            }
            server.SaveFormPRTUser(own, org);
            Assert.Contains(server.GetTemplateByParam(null, null, null, null, true, false, false, org, 1, PacketFormType.pfChild, true).Rows.Cast<System.Data.DataRow>(),
                r => Convert.ToInt64(r["CODE"]) == 7224 && (string)r["NAME"] == "Договір про визнання електронних документів");

            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                reps.UnloadTemplateByCode(7224);
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400601", FormCode = 7224, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.Zvit);
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                // its tab shown: the editor sets the main window's tools for it
                editor.UpdateMenu();
                VisualDocument doc = editor.VisualDoc;

                editor.CheckDocument(true);
                Assert.Contains(editor.Doc.ErrorInfo, e => e.filedName == "NAME");
                doc.SetTableField("MAIN", 0, "NAME", "Договір № 1");
                editor.SaveDocument(true, false);
                Assert.Null(editor.Doc.ErrorInfo);

                VisualDocument reopened = reps.OpenDocument(card, false).GetDocumentInstance();
                Assert.Equal("Договір № 1", reopened.GetTableField("MAIN", 0, "NAME", false));
            });
        }

        /// <summary>
        /// Майстер створення договорів → Завершити for a legal person (the agreement's three ticks): the agreement (7224)
        /// is made for the wizard's period and opens in its editor.
        /// </summary>
        [Fact]
        public void TheAgreementsWizardMakesTheAgreement()
        {
            const long org = 900000602;
            var window = new ReportEditorOpenTests.MainWindow();
            WithEditorWindow(org, window, reps =>
            {
                var sheets = new List<string>();
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var form = Application.OpenForms.OfType<global::ZvitPlusGUI.galsarix.DogsWizard.FormSheetMain>().FirstOrDefault(f => f.Visible);
                        var sheet = form?.Controls.OfType<global::ZvitPlusGUI.galsarix.DogsWizard.ISheetDogs>().SingleOrDefault() as Control;
                        if (sheet == null)
                            return;
                        sheets.Add(sheet.GetType().Name);
                        if (sheets.Count > 10)
                        {
                            form.Close();
                            return;
                        }
                        if (sheet is global::ZvitPlusGUI.galsarix.DogsWizard.AskCertifOptionsSheet)
                            foreach (string box in new[] { "chkEd1", "chkEd2", "chkEd3" })
                                ((UltraCheckEditor)sheet.Controls.Find(box, true).Single()).Checked = true;
                        ((DevExpress.XtraEditors.SimpleButton)form.Controls.Find("ultraBtNext", true).Single()).PerformClick();
                    };
                    timer.Start();
                    // what the menu item mnuDogsWizard runs once CanRunModule allows FirmReps
                    global::ZvitPlusGUI.galsarix.DogsWizard.FormSheetMain.Run();
                }
                Assert.Equal("TeldanexChoiceSheet", sheets.Last());
                long card = Assert.Single(Cards(org, 7224));
                var tab = Assert.IsType<global::EvreTix.UCDocMain2>(Assert.Single(window.Tabs));
                Assert.Equal(card, tab.CurDoc.Doc.FCardCode);
                // its tab shown: a moment later the editor takes the focus
                typeof(global::EvreTix.UCDocMain2).GetMethod("UCDocMain2_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tab, new object[] { tab, EventArgs.Empty });
                var shown = System.Diagnostics.Stopwatch.StartNew();
                while (shown.ElapsedMilliseconds < 500)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            });
        }

        /// <summary>
        /// Документи на основі встановленого періоду → Додати: the picker (FormSelectReportEx) offers the collection
        /// orders' notices, and the one chosen is made for the period and opens in its editor.
        /// </summary>
        [Fact]
        public void ThePeriodsJournalsAddMakesTheChosenNotice()
        {
            const long org = 900000603;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                var offered = new List<string>();
                global::ZvitClientInterface.SubSystemAccess.ResetCache();
                // what mnuGalsaRixByPer runs: the journal in its tab
                global::ZvitPlusGUI.UCGalsaRixByPer.Run(Globals.MainWindow);
                var journal = (global::ZvitPlusGUI.UCGalsaRixByPer)window.Tabs.Single();
                using (var timer = new Timer { Interval = 200 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var picker = Application.OpenForms.OfType<global::EvreTix.Blnk.FormSelectReportEx>().FirstOrDefault(f => f.Visible);
                        if (picker == null)
                            return;
                        timer.Stop();
                        foreach (UltraGridRow row in picker.ugRep3.Rows)
                            offered.Add((string)row.Cells["CHARCODE"].Value);
                        picker.ugRep3.ActiveRow = picker.ugRep3.Rows.First(r => (string)r.Cells["CHARCODE"].Value == "J1620101");
                        picker.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    journal.add_Execute(null);
                }
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                Assert.Equal(new[] { "J1620101", "J1620201", "J1620301" }, offered);
                long card = Assert.Single(Cards(org, 18968));
                // the journal lists it (its shipped part and group 0)
                journal.RefreshView();
                var grid = (UltraGrid)typeof(global::ZvitPlusGUI.UCGalsaRixByPer).BaseType.GetField("ultraGrid1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(journal);
                Assert.Contains(grid.Rows, r => Convert.ToInt64(r.Cells["CODE"].Value) == card);
                // the classic view's editor (ModernView off), in its tab, which sets the main window's tools as it is shown
                global::EvreTix.UCDocMain tab = Assert.Single(window.Tabs.OfType<global::EvreTix.UCDocMain>(), t => t.CurDoc.Doc.FCardCode == card);
                tab.UpdateMenu();
            });
        }

        /// <summary>
        /// Запити до державних органів → Створити запит for a legal person: the request types offer the query to the tax
        /// inspection, whose kinds (IGovQry.GetQrysKindCurrent) list the budget statement's query J1300203; chosen, its
        /// query is made for the month and opens in its editor.
        /// </summary>
        [Fact]
        public void TheQueriesAddListsTheKindsAndMakesTheQuery()
        {
            const long org = 900000604;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                ((ReportEditorOpenTests.Defaults)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider)
                    .With(typeof(IGovQry), ReportEditorOpenTests.Served(typeof(IGovQry), new global::ZvitPublishedObjects.Server.GovQry()));
                global::ZvitClientInterface.SubSystemAccess.ResetCache();
                var kinds = new List<string>();
                // what mnuGovQry runs: the register in its tab
                global::EvreTix.Doc.UCGovQry.Run(Globals.MainWindow);
                var register = (global::EvreTix.Doc.UCGovQry)window.Tabs.Single();
                using (Timer answering = RegisterRun.Answering(f =>
                {
                    if (f is global::EvreTix.Doc.FormChooseReqType)
                        f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    else if (f is global::EvreTix.Doc.FormAddGovQry2)
                    {
                        var grid = (UltraGrid)typeof(global::EvreTix.Doc.FormAddGovQry2).GetField("ugFormsQry", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                        foreach (UltraGridRow row in grid.Rows)
                            kinds.Add((string)row.Cells["CHARCODE"].Value);
                        f.DialogResult = DialogResult.OK;
                    }
                }, window.Messages.Add))
                {
                    answering.Start();
                    // Дії → Створити запит
                    typeof(global::EvreTix.Doc.UCGovQry).GetMethod("addgovqry_Execute", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(register, new object[] { null });
                }
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                Assert.Equal(new[] { "J1300203" }, kinds);
                long card = Assert.Single(Cards(org, 13002));
                Assert.Single(window.Tabs.OfType<global::EvreTix.UCDocMain>(), t => t.CurDoc.Doc.FCardCode == card);
            });
        }

        /// <summary>
        /// A report opened in its tab (the modern view's UCDocMain2) holds its editor, so that its page and the editor of
        /// the cell under a click are on the screen: the tab made the editor and kept it as its current one, but put it
        /// nowhere, and the tab showed an empty panel.
        /// </summary>
        [Fact]
        public void AReportsTabHoldsItsEditor()
        {
            const long org = 900000602;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400602", FormCode = 18968, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.Zvit);
                Assert.True(((Control)window.Tabs.Last()).Contains(editor));
            });
        }

        /// <summary>
        /// The properties panel under a report's tab (the modern view's UCDocMain2): a click on its tab (on the tab control's
        /// header, where a user's click lands) opens it on that tab, the splitter above shown; another tab's click shows that
        /// tab; a second click on it folds the panel to its strip, and a click on a tab opens it again to its height. The
        /// header chooses a clicked tab on the press, so the panel folded on the click meant for another tab, and the fold's
        /// own resize was kept as the height to open to; the header's page of its first tab, once chosen, lay over the tabs.
        /// </summary>
        [Fact]
        public void AClickOnAReportsPanelsTabOpensItASecondClickFoldsIt()
        {
            const long org = 900000609;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            bool modern = Globals.ModernView;
            Globals.ModernView = true; // the global configuration's modern view, which shows the panel
            try
            {
                WithEditorWindow(org, window, reps =>
                {
                    long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400609", FormCode = 7224, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                    using (var main = new ezvit.FormMain())
                    {
                        main.Show();
                        var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.Zvit);
                        Application.DoEvents();
                        Control tab = editor.Parent;
                        while (!(tab is global::EvreTix.UCDocMain2))
                            tab = tab.Parent;
                        System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                        var props = (Infragistics.Win.UltraWinTabControl.UltraTabControl)typeof(global::EvreTix.UCDocMain2).GetField("tcProps", own).GetValue(tab);
                        var splitter = (Splitter)typeof(global::EvreTix.UCDocMain2).GetField("splitter2", own).GetValue(tab);
                        var header = props.Controls.OfType<TabControl>().Single();
                        // a user's click: the press, the click and the release reach what lies on the tab
                        Action<string> clickOn = text =>
                        {
                            int index = header.TabPages.IndexOf(header.TabPages.Cast<TabPage>().Single(p => p.Text == text));
                            System.Drawing.Rectangle rect = header.GetTabRect(index);
                            var point = new System.Drawing.Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                            Control under = header.GetChildAtPoint(point, GetChildAtPointSkip.Invisible) ?? header;
                            foreach (string mouse in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                                typeof(Control).GetMethod(mouse, own).Invoke(under, new object[] { new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
                            Application.DoEvents();
                        };
                        clickOn("Властивості");
                        int height = props.Parent.Height;
                        Assert.True(height > header.Height);
                        Assert.True(splitter.Visible);
                        clickOn("Наступні дії");
                        Assert.Equal(height, props.Parent.Height);
                        Assert.Equal("Наступні дії", props.SelectedTab.Text);
                        clickOn("Наступні дії");
                        Assert.Equal(header.Height, props.Parent.Height);
                        Assert.False(splitter.Visible);
                        clickOn("Примітка");
                        Assert.Equal(height, props.Parent.Height);
                        Assert.True(splitter.Visible);
                        Assert.Equal("Примітка", props.SelectedTab.Text);
                    }
                });
            }
            finally
            {
                Globals.ModernView = modern;
            }
        }

        /// <summary>
        /// The main window's Перевірити документ (MAINMENU.XML check_doc) on a report's tab of the modern view reaches its
        /// editor (UCDocEdit2.check_doc_Execute(ButtonTool)): the check names the title left empty.
        /// </summary>
        [Fact]
        public void TheMainWindowsCheckReachesTheReportsEditor()
        {
            const long org = 900000604;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400604", FormCode = 7224, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                using (var main = new ezvit.FormMain())
                {
                    main.Show();
                    var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.Zvit);
                    Application.DoEvents();
                    var tools = ((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(ezvit.FormMain).GetField("_Toolbars", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main)).Tools;
                    tools["check_doc"].PerformClick();
                    Assert.NotNull(editor.Doc.ErrorInfo);
                    Assert.Contains(editor.Doc.ErrorInfo, e => e.filedName == "NAME");
                }
            });
        }

        /// <summary>
        /// The main window's Зберегти (MAINMENU.XML save) on a report's tab of the modern view saves it through its editor,
        /// which the server opened onto the client (DocState.Client): checked, then saved, the field typed is there when it is
        /// opened again.
        /// </summary>
        [Fact]
        public void TheMainWindowsSaveSavesTheReport()
        {
            const long org = 900000605;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400605", FormCode = 18968, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                using (var main = new ezvit.FormMain())
                {
                    main.Show();
                    var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.Zvit);
                    Application.DoEvents();
                    var tools = ((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(ezvit.FormMain).GetField("_Toolbars", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main)).Tools;
                    editor.VisualDoc.SetTableField("MAIN", 0, "N1", "Повідомлення № 1");
                    // checked first: the check sets the document's tools by its state
                    tools["check_doc"].PerformClick();
                    tools["save"].PerformClick();
                    Assert.Equal("Повідомлення № 1", reps.OpenDocument(card, false).GetDocumentInstance().GetTableField("MAIN", 0, "N1", false));
                }
            });
        }

        /// <summary>
        /// Перевірити документ on a report's tab of the modern view lists what the check found in the tab's Протокол
        /// перевірки: the errors list the tab finds on its errors tab reads the title left empty by its message. The list was
        /// made in the tab control's shared toolbar panel, which the new errors tab had been chosen and given before the tab
        /// filled it, and the errors tab showed an empty list.
        /// </summary>
        [Fact]
        public void TheChecksProtocolListsTheEmptyField()
        {
            const long org = 900000606;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400606", FormCode = 7224, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                using (var main = new ezvit.FormMain())
                {
                    main.Show();
                    var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.Zvit);
                    Application.DoEvents();
                    var tools = ((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(ezvit.FormMain).GetField("_Toolbars", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main)).Tools;
                    tools["check_doc"].PerformClick();
                    Control tab = editor.Parent;
                    while (!(tab is global::EvreTix.UCDocMain2))
                        tab = tab.Parent;
                    var errors = (Infragistics.Win.UltraWinListView.UltraListView)typeof(global::EvreTix.UCDocMain2).GetMethod("FindErrorListView", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(tab, null);
                    string message = editor.Doc.ErrorInfo.First(e => e.filedName == "NAME").errorMessage;
                    Assert.Contains(errors.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>(), i => i.Text == message);
                }
            });
        }

        /// <summary>
        /// With the shipped settings (ModernView off) a report opens in the older editor (UCDocEdit in UCDocMain), which edits
        /// the report the server opened onto the client (DocState.Client, the editor's New): its strip's Перевірити names the
        /// title left empty and leaves it editable, and the main window's Зберегти saves it through that editor: the title
        /// typed is there when it is opened again.
        /// </summary>
        [Fact]
        public void TheShippedSettingsEditorChecksEditsAndSavesTheReport()
        {
            const long org = 900000607;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                Assert.False(Globals.ModernView);
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400607", FormCode = 7224, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                using (var main = new ezvit.FormMain())
                // the check's and the save's message boxes answered
                using (Timer answering = RegisterRun.Answering(f => { if (f.GetType().Name == "MessageBoxForm") f.Close(); }, window.Messages.Add))
                {
                    answering.Start();
                    var editor = (global::EvreTix.UCDocEdit)global::EvreTix.Doc.DocManager.OpenDocView(reps.OpenDocument(card, false), SubSystems.DOCS);
                    Application.DoEvents();
                    Assert.False(editor.ReadOnly);
                    editor.Controls.OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(i => i.Name == "btCheck").PerformClick();
                    Assert.Contains(editor.Doc.ErrorInfo, e => e.filedName == "NAME");
                    Assert.False(editor.ReadOnly);
                    editor.VisualDoc.SetTableField("MAIN", 0, "NAME", "Договір № 2");
                    var tools = ((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(ezvit.FormMain).GetField("_Toolbars", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main)).Tools;
                    tools["save"].PerformClick();
                    Assert.Equal("Договір № 2", reps.OpenDocument(card, false).GetDocumentInstance().GetTableField("MAIN", 0, "NAME", false));
                }
            });
        }

        /// <summary>
        /// Дії → Редагувати (MAINMENU.XML btEdit) on a report the older editor shows read-only (one the server opened sealed,
        /// as Reps.OpenDocument outside the data-set mode) does what the editor's strip button Редагувати does
        /// (UCDocEdit.toolStripBtDocState_Click): the report is editable.
        /// </summary>
        [Fact]
        public void TheMainWindowsEditMakesTheReportEditable()
        {
            const long org = 900000617;
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(org, window, reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "31400617", FormCode = 7224, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                using (var main = new ezvit.FormMain())
                {
                    var doc = reps.OpenDocument(card, false);
                    doc.FDocState = DocState.Sealed;
                    var editor = (global::EvreTix.UCDocEdit)global::EvreTix.Doc.DocManager.OpenDocView(doc, SubSystems.DOCS);
                    Application.DoEvents();
                    Assert.True(editor.ReadOnly);
                    var tools = ((Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(ezvit.FormMain).GetField("_Toolbars", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main)).Tools;
                    tools["btEdit"].PerformClick();
                    Assert.False(editor.ReadOnly);
                }
            });
        }

        /// <summary>
        /// Реєстр бланків → a form's Показати бланк (UCSelectReport's double click): its blank opens in a tab; the server
        /// keeps no parameters file of the form (IReps.GetZTPDocument), which the view reads as none.
        /// </summary>
        [Fact]
        public void AShippedFormsBlankIsShown()
        {
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            WithEditorWindow(900000608, window, reps =>
            {
                global::EvreTix.Blnk.UCBlankView.Run(Globals.MainWindow, 7224);
                Assert.IsType<global::EvreTix.Blnk.UCBlankView>(window.Tabs.Single());
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
            });
        }
    }
}
