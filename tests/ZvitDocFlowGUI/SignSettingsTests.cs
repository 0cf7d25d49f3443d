/*
 * Tests of the firm's signing-rules screen, each run against its own freshly seeded rows. Every
 * test deletes and re-inserts its own ORG and HBSIGNSMATRIX rows, and in some tests
 * HBORGSIGNSMATRIX or PHYSPERSONS rows too. It switches Globals.Ctx to a detached context of that
 * firm, opens FormMain with the server objects, runs UCPDocSignSettings.Run and drives the control
 * through its private members by reflection. Modal dialogs are answered by WinForms timers that
 * poll Application.OpenForms, because the call that shows a dialog does not return until the
 * dialog closes. Results are checked on the control itself or by reading the rule back through a
 * new RTFSignSettings, and every changed global is put back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ezvit;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitDocFlowGUI.SignSettings;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The signing settings of the firm's documents (Налаштування підписання) over the server's objects on the PostgreSQL
    /// database (IRTFSignSettings, ISignSettings): the firm's rule in the database is listed under its name; renamed and
    /// saved, it is kept under the new name with its route and steps as they were.
    /// </summary>
    public class SignSettingsTests
    {
        // Codes of this test's rows, far above what the sequences hand out.
        private const long Org = 920000571, Rule = 920000572;
        // The director's step, by the code the step dialog's list (FormSSSigner) gives it.
        private const int Director = 0;

        /// <summary>
        /// Renames a seeded rule with one director step through the screen and checks in the
        /// database that only the name changed.
        /// </summary>
        [Fact]
        public void ARenamedRuleIsSavedWithItsRouteAndSteps()
        {
            // Children are deleted before parents: steps reference their rule by MATRIXCODE and
            // rules reference the organisation. This makes the test repeatable even when an
            // earlier run stopped halfway and left rows behind.
            global::ZvData.DB.ExecuteNC("DELETE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE IN (SELECT CODE FROM HBSIGNSMATRIX WHERE ORG = @org)", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSIGNSMATRIX WHERE ORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            // The organisation row is the firm that the detached context and LoadOrgParams point
            // at below.
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            // ROUTE is stored as the integer of RTFDocRoute.dsrOut, and the read-back below
            // compares it as the enum, so both ends use the same numbering. The three auto flags
            // are all 0.
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSIGNSMATRIX (CODE, ORG, NAME, PRIORITY, ROUTE, USEAUTO, AUTOSIGN, AUTOVISA) VALUES (@rule, @org, 'Вихідні', 1, @route, 0, 0, 0)",
                "rule", Rule, "org", Org, "route", (int)RTFDocRoute.dsrOut);
            // The step's own CODE is Rule + 1, which keeps it in the test's reserved range. Its
            // SIGNERCODE is the director's code 0.
            global::ZvData.DB.ExecuteNC("INSERT INTO HBORGSIGNSMATRIX (CODE, MATRIXCODE, SIGNERCODE) VALUES (@rule + 1, @rule, @signer)",
                "rule", Rule, "signer", Director);
            // Ctx and both firm values are restored in finally, because this test moves the whole
            // client onto the seeded firm.
            Ctx oldCtx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            // User 0 in firm Org, so the server objects read and write the seeded organisation's
            // rules.
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            try
            {
                // The server objects' result is disposed after the window, when the outer using
                // ends.
                using (Tests.EvreTix.OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    main.Show();
                    // the organisation chosen as the current one (the main window takes the first of the server's list)
                    Globals.LoadOrgParams(Org);
                    // What the menu item mnuSignSettings runs once CanRunModule allows DocFlow.
                    UCPDocSignSettings.Run();
                    // Assert.Single proves Run opened exactly one tab, and IsType proves that tab
                    // is the settings control.
                    var settings = Assert.IsType<UCPDocSignSettings>(Assert.Single(main.TabUserControls));
                    // The rules list is read right after this call, so the rows must be loaded
                    // first.
                    settings.RefreshView();
                    // The user picks the rule in the list.
                    var rules = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(settings, "ugSignsMatrix");
                    // Making the row active is how the control learns the chosen rule. The name
                    // editor and step tree checked next show the active row's data.
                    rules.ActiveRow = rules.Rows[0];
                    Assert.Equal("Вихідні", rules.Rows[0].Cells["NAME"].Value);

                    var name = (UltraTextEditor)Field(settings, "edMatrixName");
                    Assert.Equal("Вихідні", name.Text);
                    // its step is named by its role (it showed the code "0")
                    var steps = (Infragistics.Win.UltraWinTree.UltraTree)Field(settings, "utSigners");
                    // EndsWith lets the node text carry anything in front of the role name, as
                    // long as it ends with the director's role rather than the bare code.
                    Assert.EndsWith("Директор", steps.Nodes[0].Text);
                    // The new name goes into the editor's Value before the save, which reads the
                    // name from the editor.
                    name.Value = "Вихідні (директор)";
                    // The private save handler is called with null for its one argument. It is
                    // called inside the using block, while the control and its window still exist.
                    typeof(UCPDocSignSettings).GetMethod("save_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(settings, new object[] { null });
                }
                // A new server object reads the rule straight from the database (org, null, 0,
                // rule code), so the asserts see what was stored, not the control's copy.
                HBSignsMatrix rule = new global::ZvitPublishedObjects.Server.RTFSignSettings().GetSettingsDetails(Org, null, 0, (int)Rule);
                Assert.Equal("Вихідні (директор)", rule.Name);
                Assert.Equal(RTFDocRoute.dsrOut, rule.Route);
                // Exactly one step must remain, and it must still carry the director's code.
                Assert.Equal(Director, Assert.Single(rule.Signs).SignerCode);
            }
            finally
            {
                // Restoring the firm values undoes what LoadOrgParams set during the test.
                Globals.Ctx = oldCtx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
            }
        }

        // A rule that has a stamp step: editing its director's step offers the roles without a second stamp (the step
        // dialog drops "Печатка" when the rule's stamp step, dssRootSignStamp, is the code 2 its list gives the stamp).
        [Fact]
        public void ARuleWithAStampStepOffersNoSecondStamp()
        {
            // Codes separate from the other tests, so no test deletes another's rows.
            const long org = 920000581, rule = 920000582;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE IN (SELECT CODE FROM HBSIGNSMATRIX WHERE ORG = @org)", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSIGNSMATRIX WHERE ORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Друга', 'ТОВ Друга')", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSIGNSMATRIX (CODE, ORG, NAME, PRIORITY, ROUTE, USEAUTO, AUTOSIGN, AUTOVISA) VALUES (@rule, @org, 'Вихідні', 1, @route, 0, 0, 0)",
                "rule", rule, "org", org, "route", (int)RTFDocRoute.dsrOut);
            // the director's step (0) and the stamp's (2), by the codes of the step dialog's list
            global::ZvData.DB.ExecuteNC("INSERT INTO HBORGSIGNSMATRIX (CODE, MATRIXCODE, SIGNERCODE) VALUES (@rule + 1, @rule, 0)", "rule", rule);
            // The stamp step is CODE rule + 2 with SIGNERCODE 2, next to the director's step 0.
            global::ZvData.DB.ExecuteNC("INSERT INTO HBORGSIGNSMATRIX (CODE, MATRIXCODE, SIGNERCODE) VALUES (@rule + 2, @rule, 2)", "rule", rule);
            Ctx oldCtx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            // NewDocExchangeRules is forced off for the run and restored in finally, like Ctx and
            // the firm values.
            bool newRules = Globals.NewDocExchangeRules;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = org };
            Globals.NewDocExchangeRules = false;
            // Stays null until the tick handler finds the dialog, so a null here means the dialog
            // never opened.
            List<int> offered = null;
            // 200 ms ticks run on the UI thread inside the dialog's modal loop. The handler does
            // nothing until the dialog exists and then stops the timer, so it acts only once.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FormSSSigner>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                // cbSignState is a private field, read by reflection to get the role list the
                // dialog built.
                var roles = (UltraComboEditor)typeof(FormSSSigner).GetField("cbSignState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                // Each item's DataValue is converted to int, giving the role codes the dialog
                // offers.
                offered = roles.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => Convert.ToInt32(i.DataValue)).ToList();
                // Setting DialogResult closes the modal dialog, so EditSigners returns. Cancel
                // leaves the rule unchanged.
                dialog.DialogResult = DialogResult.Cancel;
            };
            try
            {
                using (Tests.EvreTix.OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    main.Show();
                    Globals.LoadOrgParams(org);
                    UCPDocSignSettings.Run();
                    var settings = Assert.IsType<UCPDocSignSettings>(Assert.Single(main.TabUserControls));
                    settings.RefreshView();
                    var rules = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(settings, "ugSignsMatrix");
                    rules.ActiveRow = rules.Rows[0];
                    // The user picks the director's step and edits it.
                    var steps = (Infragistics.Win.UltraWinTree.UltraTree)Field(settings, "utSigners");
                    // The director's node is found by its tag's SignerCode rather than by
                    // position, because the rule has two steps.
                    steps.ActiveNode = steps.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().First(n => ((HBOrgSignsMatrix)n.Tag).SignerCode == 0);
                    timer.Start();
                    // EditSigners blocks until the tick handler closes the dialog, so the timer
                    // must be started before this call.
                    typeof(UCPDocSignSettings).GetMethod("EditSigners", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, null);
                }
                // Checked first: without it, Contains and DoesNotContain would fail on a null list
                // with a less telling message.
                Assert.NotNull(offered);
                Assert.Contains(0, offered);
                Assert.DoesNotContain(2, offered);
            }
            finally
            {
                // Disposed in finally, so a failing run leaves no timer ticking into later tests.
                timer.Dispose();
                Globals.Ctx = oldCtx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                Globals.NewDocExchangeRules = newRules;
            }
        }

        // Перелік підписантів → Додати: the new step's dialog opens with no role chosen (the step's role dssAccepted, which its
        // list does not offer); the user adds a signer by the dialog's Додати, types the code and presses OK: the step comes
        // into the rule with the role it was given.
        [Fact]
        public void ANewStepWithNoRoleChosenIsAddedOnOk()
        {
            const long org = 920000591, rule = 920000592;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE IN (SELECT CODE FROM HBSIGNSMATRIX WHERE ORG = @org)", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSIGNSMATRIX WHERE ORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Третя', 'ТОВ Третя')", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSIGNSMATRIX (CODE, ORG, NAME, PRIORITY, ROUTE, USEAUTO, AUTOSIGN, AUTOVISA) VALUES (@rule, @org, 'Вихідні', 1, @route, 0, 0, 0)",
                "rule", rule, "org", org, "route", (int)RTFDocRoute.dsrOut);
            Ctx oldCtx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            bool newRules = Globals.NewDocExchangeRules;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = org };
            Globals.NewDocExchangeRules = false;
            // An exception thrown inside a tick would be raised in the message loop, not in the
            // test. It is stored here and asserted after AddSigners returns.
            Exception failed = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FormSSSigner>().FirstOrDefault();
                // Waits until the dialog is also visible, so the handler acts only on a dialog
                // that is really shown.
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                try
                {
                    // the dialog's Додати, then the signer's code typed into the new row
                    typeof(FormSSSigner).GetMethod("AddRec", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                    // After AddRec, CurrentRow is the row just added, and the code is typed into
                    // it.
                    dialog.CurrentRow.SignerDrfo = "1234567890";
                }
                catch (TargetInvocationException ex)
                {
                    // Reflection wraps the dialog's exception, so the inner one is kept as the
                    // real failure.
                    failed = ex.InnerException;
                    // Cancel closes the dialog so AddSigners returns and Assert.Null(failed) can
                    // report the failure.
                    dialog.DialogResult = DialogResult.Cancel;
                    return;
                }
                // OK
                dialog.DialogResult = DialogResult.OK;
            };
            try
            {
                using (Tests.EvreTix.OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    main.Show();
                    Globals.LoadOrgParams(org);
                    UCPDocSignSettings.Run();
                    var settings = Assert.IsType<UCPDocSignSettings>(Assert.Single(main.TabUserControls));
                    settings.RefreshView();
                    var rules = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(settings, "ugSignsMatrix");
                    rules.ActiveRow = rules.Rows[0];
                    timer.Start();
                    // Returns only after the tick handler has pressed OK or Cancel in the step
                    // dialog.
                    typeof(UCPDocSignSettings).GetMethod("AddSigners", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, null);
                    Assert.Null(failed);
                    var steps = (Infragistics.Win.UltraWinTree.UltraTree)Field(settings, "utSigners");
                    // The rule had no steps before, so exactly one node must be in the tree after
                    // OK.
                    var step = (HBOrgSignsMatrix)Assert.Single(steps.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>()).Tag;
                    // With no role chosen in the dialog, the step keeps dssAccepted, the role it
                    // was created with.
                    Assert.Equal((int)DocSignState.dssAccepted, step.SignerCode);
                    // The signer typed in the dialog must arrive with the step.
                    Assert.Equal("1234567890", Assert.Single(step.Signers).SignerDrfo);
                }
            }
            finally
            {
                timer.Dispose();
                Globals.Ctx = oldCtx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                Globals.NewDocExchangeRules = newRules;
            }
        }

        // Перелік підписантів → Додати, in the step's dialog Додати and Змінити: the persons' book (250) lists the firm's
        // person, Вибрати takes its code, name and e-mail into the row, OK brings the step into the rule and the save keeps
        // the signer with the e-mail.
        [Fact]
        public void ASignerPickedFromThePersonsBookIsSavedWithTheStep()
        {
            const long org = 920000601, rule = 920000602;
            // Signer rows reference steps and steps reference rules, so deletion runs bottom-up:
            // signers, steps, rules, persons, then the organisation.
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSIGNSDRFOMATRIX WHERE ORGSIGNSMATRIXCODE IN (SELECT S.CODE FROM HBORGSIGNSMATRIX S JOIN HBSIGNSMATRIX M ON M.CODE = S.MATRIXCODE WHERE M.ORG = @org)", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE IN (SELECT CODE FROM HBSIGNSMATRIX WHERE ORG = @org)", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSIGNSMATRIX WHERE ORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Четверта', 'ТОВ Четверта')", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSIGNSMATRIX (CODE, ORG, NAME, PRIORITY, ROUTE, USEAUTO, AUTOSIGN, AUTOVISA) VALUES (@rule, @org, 'Вихідні', 1, @route, 0, 0, 0)",
                "rule", rule, "org", org, "route", (int)RTFDocRoute.dsrOut);
            // The only person of the firm, so the book's current row is this person when Вибрати
            // is pressed.
            global::ZvData.DB.ExecuteNC("INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, EMAIL) VALUES (@org, '2345678901', 'Петренко Іван Степанович', 'petrenko@example.com')", "org", org);
            Ctx oldCtx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            bool newRules = Globals.NewDocExchangeRules;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = org };
            Globals.NewDocExchangeRules = false;
            Exception failed = null;
            // A second timer for the persons' book, which EditRec opens modally from inside the
            // step dialog's tick.
            var picker = new Timer { Interval = 200 };
            picker.Tick += (s, e) =>
            {
                // Вибрати in the persons' book (its current row: the firm's one person)
                var book = Application.OpenForms.OfType<global::EvreTix.FormZvitSpr>().FirstOrDefault(f => f.Visible);
                if (book == null) return;
                // Stopped before the click, so the handler selects only once.
                picker.Stop();
                // The private click handler is invoked with a null sender and empty arguments, as
                // the button would call it.
                typeof(global::EvreTix.FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(book, new object[] { null, EventArgs.Empty });
            };
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<FormSSSigner>().FirstOrDefault();
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                try
                {
                    // the dialog's Додати, then Змінити on the new row
                    typeof(FormSSSigner).GetMethod("AddRec", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                    // Started just before EditRec because EditRec blocks until the book closes.
                    // The picker's ticks still run in the book's nested modal loop.
                    picker.Start();
                    typeof(FormSSSigner).GetMethod("EditRec", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null);
                }
                catch (TargetInvocationException ex)
                {
                    failed = ex.InnerException;
                    dialog.DialogResult = DialogResult.Cancel;
                    return;
                }
                // Reached only when AddRec and EditRec both returned without throwing.
                dialog.DialogResult = DialogResult.OK;
            };
            try
            {
                using (Tests.EvreTix.OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    main.Show();
                    Globals.LoadOrgParams(org);
                    UCPDocSignSettings.Run();
                    var settings = Assert.IsType<UCPDocSignSettings>(Assert.Single(main.TabUserControls));
                    settings.RefreshView();
                    var rules = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(settings, "ugSignsMatrix");
                    rules.ActiveRow = rules.Rows[0];
                    timer.Start();
                    typeof(UCPDocSignSettings).GetMethod("AddSigners", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, null);
                    Assert.Null(failed);
                    // The save runs while the control still exists, after the step came into the
                    // rule on OK.
                    typeof(UCPDocSignSettings).GetMethod("save_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(settings, new object[] { null });
                }
                // Reading back from the database proves the picked person's code, name and e-mail
                // were saved, not just shown.
                HBSignsMatrix saved = new global::ZvitPublishedObjects.Server.RTFSignSettings().GetSettingsDetails(org, null, 0, (int)rule);
                // Nested Single: the rule has exactly one step, and that step has exactly one
                // signer.
                HBSignsDrfoMatrix signer = Assert.Single(Assert.Single(saved.Signs).Signers);
                Assert.Equal("2345678901", signer.SignerDrfo);
                Assert.Equal("Петренко Іван Степанович", signer.SignerName);
                Assert.Equal("petrenko@example.com", signer.Email);
            }
            finally
            {
                picker.Dispose();
                timer.Dispose();
                Globals.Ctx = oldCtx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                Globals.NewDocExchangeRules = newRules;
            }
        }

        // A user whose role restricts the editing of the signing rules (msstEditSigning) picks a rule: the main menu
        // offers neither Змінити nor Видалити.
        [Fact]
        public void AUserWhoMayNotEditTheRulesIsNotOfferedToDeleteOne()
        {
            const long org = 920000611, rule = 920000612;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBORGSIGNSMATRIX WHERE MATRIXCODE IN (SELECT CODE FROM HBSIGNSMATRIX WHERE ORG = @org)", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM HBSIGNSMATRIX WHERE ORG = @org", "org", org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'П’ята', 'ТОВ П’ята')", "org", org);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBSIGNSMATRIX (CODE, ORG, NAME, PRIORITY, ROUTE, USEAUTO, AUTOSIGN, AUTOVISA) VALUES (@rule, @org, 'Вихідні', 1, @route, 0, 0, 0)",
                "rule", rule, "org", org, "route", (int)RTFDocRoute.dsrOut);
            Ctx oldCtx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = org };
            // Reset before the run so access is read from the roles answered below. It is reset
            // again in finally so those roles do not carry over into later tests.
            SubSystemAccess.ResetCache();
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    // the user's one role opens the document flow and restricts the editing of the signing rules
                    var roles = new global::ZvitPublishedObjects.Server.ManageRolesData();
                    // GetSubSystemSettingsByUserId is answered with one setting for DocFlow of
                    // type msstEditSigning, and GetBannedSubSystems with key 1 and an empty list.
                    // Every other call goes to a real ManageRolesData, taking the first method
                    // with that name and the same argument count.
                    services.Add<global::ZvitInterface.IManageRolesData>((method, args) =>
                        method == "GetSubSystemSettingsByUserId" ? new global::ZvitInterface.Adm.SubSystemSettingsCollection {
                            new global::ZvitInterface.Adm.SubSystemSettings((long)SubSystems.DocFlow, 0, (long)global::ZvitInterface.Adm.SettingsType.msstEditSigning, 1, 1) }
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>> { { 1, new List<long>() } }
                        : typeof(global::ZvitInterface.IManageRolesData).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(roles, args));
                    // The window is opened inside the services block, so it sees the role answers
                    // added just above.
                    using (var main = new FormMain())
                    {
                        main.Show();
                        Globals.LoadOrgParams(org);
                        UCPDocSignSettings.Run();
                        var settings = Assert.IsType<UCPDocSignSettings>(Assert.Single(main.TabUserControls));
                        settings.RefreshView();
                        var rules = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(settings, "ugSignsMatrix");
                        rules.ActiveRow = rules.Rows[0];
                        // Called after the row is picked, so the menu state reflects a chosen rule
                        // rather than an empty selection.
                        settings.UpdateMenu();
                        // Only the menu items' enabled state is checked. Neither command is run.
                        Assert.False(main.GetMenuItemByName("edit_rec").SharedProps.Enabled);
                        Assert.False(main.GetMenuItemByName("del_rec").SharedProps.Enabled);
                    }
                }
            }
            finally
            {
                Globals.Ctx = oldCtx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// Reads a private instance field of the control by name. A misspelled name makes GetField
        /// return null, so the test fails on GetValue.
        /// </summary>
        private static object Field(UCPDocSignSettings settings, string name)
        {
            return typeof(UCPDocSignSettings).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(settings);
        }
    }
}
