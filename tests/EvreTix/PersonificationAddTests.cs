/*
 * Two xUnit tests drive the personification register tab through its private handlers by
 * reflection, over a RegisterRun that serves the real Reps, PFU and, in the second, Org objects,
 * with defaults for the other listed interfaces. Each test pins Globals.WorkDateBeg to 1 January
 * 2009, opens the register with Run, raises its Load handler by hand, invokes an add handler and
 * checks the rows it wrote through ZvData.DB queries. Both tests restore the work date and delete
 * the organisation's rows in finally blocks, so nothing made under Org reaches later runs. The
 * second test answers modal dialogs from WinForms timers, because its add handler does not return
 * while they are open.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// Річна персоніфікація → Додати новий звіт (UCPersonification's addpernew) on a fresh install's forms, over the
    /// server's Reps and IPFU on PostgreSQL: the individual data's document (form 946, its template in the server's TMPL
    /// folder) is made for the register's year and opens in its editor, and its values are kept in its form's table.
    /// (Named to run before PersonificationRegisterTests, whose own form 946 takes the shipped one's place.)
    /// </summary>
    public class PersonificationAddTests
    {
        /// <summary>
        /// Organisation code under which every card is made; cleanup deletes every card of this
        /// organisation, not only those the test made.
        /// </summary>
        private const long Org = 900000947;

        [Fact]
        public void ANewIndividualDataReportIsMadeOfTheShippedForm()
        {
            Type view = typeof(global::EvreTix.TELDANEX.Personification.UCPersonification);
            // Kept so finally can put it back: Globals is static, and a leftover 2009 date would
            // change the years other tests see.
            DateTime workBeg = Globals.WorkDateBeg;
            Globals.WorkDateBeg = new DateTime(2009, 1, 1); // the years offered 2008 and 2009, the register's year the last
            try
            {
                using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IPFU), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData))
                        .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                        .With(typeof(IPFU), ReportEditorOpenTests.Served(typeof(IPFU), new global::ZvitPublishedObjects.Server.PFU()))))
                {
                    global::EvreTix.TELDANEX.Personification.UCPersonification.Run(Globals.MainWindow);
                    var register = Assert.IsType<global::EvreTix.TELDANEX.Personification.UCPersonification>(run.Window.Tabs.Single());
                    // Load is private, so it is invoked by reflection with the register as sender;
                    // the test then calls UpdateMenu and RefreshView in that order.
                    view.GetMethod("UCPersonification_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { register, EventArgs.Empty });
                    register.UpdateMenu();
                    register.RefreshView();

                    // The handler takes one argument, passed as null; it is expected to open the
                    // new document in a tab of its own.
                    view.GetMethod("addpernew_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                    // An empty Messages list means no message was shown while the report was made.
                    Assert.Empty(run.Window.Messages);
                    // The register is the first tab, so the new editor must be the last.
                    var tab = Assert.IsType<global::EvreTix.UCDocMain>(run.Window.Tabs.Last());
                    Assert.Equal(946, tab.CurDoc.Doc.FormCode);
                    Assert.Equal(0, tab.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE); // as the editor's tools read it when its tab is shown
                    // PERDATE is checked against 1 December 2009, which follows from the
                    // register's year being 2009.
                    Assert.Equal(new DateTime(2009, 12, 1), Convert.ToDateTime(ZvData.DB.ExecuteScalarNC("SELECT PERDATE FROM CARD WHERE CODE = @card", "card", tab.CurDoc.Doc.FCardCode)));
                    // Sets row 0 of the MAIN table, saves through Reps and reads the value back
                    // from F946_MAIN by the card's code.
                    tab.CurDoc.VisualDoc.SetTableField("MAIN", 0, "KPU_FAM", "ПЕТРЕНКО");
                    tab.CurDoc.Doc.SaveDocument(ObjHelper.GetReps);
                    Assert.Equal("ПЕТРЕНКО", ZvData.DB.ExecuteScalarNC("SELECT KPU_FAM FROM F946_MAIN WHERE CARDCODE = @card", "card", tab.CurDoc.Doc.FCardCode));
                    // Tabs are disposed before RegisterRun is.
                    foreach (System.Windows.Forms.Control c in run.Window.Tabs)
                        c.Dispose();
                }
            }
            finally
            {
                Globals.WorkDateBeg = workBeg;
                // Runs even when an assertion fails, so a failed run still leaves no cards for
                // this organisation.
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }

        /// <summary>
        /// БСВ → Додати запис (add_rec) on a fresh install's forms, over the server's Reps, Org and IPFU on PostgreSQL: form 6
        /// (948, FPEN6) is made for the register's year with its header of the tab's kind (FFPEN6_MAIN, K1 for the first); in
        /// the record's dialog (FormBSV) the law's picker offers the year's sources, and the line confirmed is saved under the
        /// header and listed on the tab.
        /// </summary>
        [Fact]
        public void AnInsuranceRecordAddedMakesFormSixAndIsListed()
        {
            Type view = typeof(global::EvreTix.TELDANEX.Personification.UCPersonification);
            DateTime workBeg = Globals.WorkDateBeg;
            Globals.WorkDateBeg = new DateTime(2009, 1, 1);
            try
            {
                using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IPFU), typeof(IOrg), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData))
                        .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()))
                        .With(typeof(IOrg), ReportEditorOpenTests.Served(typeof(IOrg), new global::ZvitPublishedObjects.Server.Org()))
                        .With(typeof(IPFU), ReportEditorOpenTests.Served(typeof(IPFU), new global::ZvitPublishedObjects.Server.PFU()))))
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    global::EvreTix.TELDANEX.Personification.UCPersonification.Run(Globals.MainWindow);
                    var register = Assert.IsType<global::EvreTix.TELDANEX.Personification.UCPersonification>(run.Window.Tabs.Single());
                    view.GetMethod("UCPersonification_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { register, EventArgs.Empty });
                    // The tab control is a private field. Selecting index 3 before RefreshView
                    // makes add_rec act on that tab.
                    var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)view.GetField("utcPersonification", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    tabs.SelectedTab = tabs.Tabs[3]; // БСВ
                    register.RefreshView();
                    // Set only by the picker's tick and asserted after add_rec returns, which
                    // shows the law list was really opened.
                    bool offered = false;
                    // The WinForms timer ticks on the UI thread, so it keeps running inside the
                    // modal loop of the dialog that add_rec opens. Ticks return until a visible
                    // FormBSV exists, then stop so that the dialog is handled only once.
                    timer.Tick += (s, e) =>
                    {
                        var dialog = System.Windows.Forms.Application.OpenForms.OfType<global::EvreTix.TELDANEX.Personification.FormBSV>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        // its law's picker: the year's sources of the savings part (FSPP_SRC, none yet) offered, closed
                        using (var picker = new System.Windows.Forms.Timer { Interval = 200 })
                        {
                            // Same polling pattern, one level deeper: the editor button opens a
                            // FormZvitSpr modally, and this tick closes it once it is visible.
                            picker.Tick += (s2, e2) =>
                            {
                                var list = System.Windows.Forms.Application.OpenForms.OfType<global::EvreTix.FormZvitSpr>().FirstOrDefault(f => f.Visible);
                                if (list == null)
                                    return;
                                picker.Stop();
                                offered = true;
                                list.Close();
                            };
                            picker.Start();
                            // Find searches child controls recursively, and Single fails unless
                            // exactly one utxtLaw exists.
                            var law = (Infragistics.Win.UltraWinEditors.UltraTextEditor)dialog.Controls.Find("utxtLaw", true).Single();
                            // Raises the button click by hand with the editor's "show" button, as
                            // a click on it would.
                            typeof(global::EvreTix.TELDANEX.Personification.FormBSV).GetMethod("utxtLaw_EditorButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(dialog, new object[] { law, new Infragistics.Win.UltraWinEditors.EditorButtonEventArgs(law.ButtonsRight["show"], null) });
                        }
                        // The dialog's private binding source holds the line being edited, and its
                        // current row takes the surname.
                        var line = (BindingSource)typeof(global::EvreTix.TELDANEX.Personification.FormBSV).GetField("bsvBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        ((System.Data.DataRowView)line.Current)["KPU_FAM"] = "ПЕТРЕНКО";
                        // Setting DialogResult on a modal form closes it with OK, which returns
                        // control to add_rec so that it saves the line.
                        dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    timer.Start();

                    // Blocks until the timer's handler closes the dialog.
                    view.GetMethod("add_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                    Assert.Empty(run.Window.Messages);
                    Assert.True(offered);
                    // Expects a single form-948 card for the organisation.
                    long card = Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 948", "org", Org));
                    // K1 holds X, marking the header as the first kind.
                    Assert.Equal("X", ZvData.DB.ExecuteScalarNC("SELECT K1 FROM FFPEN6_MAIN WHERE CARDCODE = @card", "card", card));
                    Assert.Equal("ПЕТРЕНКО", ZvData.DB.ExecuteScalarNC("SELECT KPU_FAM FROM FFPEN6_TAB1 WHERE CARDCODE = @card", "card", card));
                    var listed = (BindingSource)view.GetField("bsvBS", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    // The register's own bsvBS must list exactly one line, the one just saved.
                    Assert.Equal("ПЕТРЕНКО", ((System.Data.DataRowView)listed.Cast<object>().Single())["KPU_FAM"]);
                    foreach (System.Windows.Forms.Control c in run.Window.Tabs)
                        c.Dispose();
                }
            }
            finally
            {
                Globals.WorkDateBeg = workBeg;
                // Child rows go first because they are found through CARD; once CARD is deleted,
                // the subselects would match nothing.
                ZvData.DB.ExecuteNC("DELETE FROM FFPEN6_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                ZvData.DB.ExecuteNC("DELETE FROM FFPEN6_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Org);
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            }
        }
    }
}
