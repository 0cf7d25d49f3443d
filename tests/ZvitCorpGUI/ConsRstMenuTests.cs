/*
 * Runs the consolidations' register UCConsRst inside the real FormMain. FakeServices answers IOrg,
 * IProtect and IManageRolesData, and forwards IReps by method name to the server's Reps on the
 * database. The tests save a consolidation for the register's current period, read private fields
 * and call private handlers by name, then check what the register lists or what the properties
 * view and the database hold. A saved consolidation is deleted by its code in finally, and
 * Globals.Ctx is restored with the rights cache reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.Station;
using Xunit;
using ZvitCorpGUI.Consolidate;
using ZvitCorpGUI.GalsaRix;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitShared.Helpers;

namespace Tests.ZvitCorpGUI
{
    /// <summary>
    /// The consolidations' register (UCConsRst), past the licence check, as the main window's menu item runs it, over the
    /// server's Reps on the PostgreSQL test database: a consolidation saved for the register's period is listed, and the one
    /// chosen opens in its properties (UCConsProp) with the register's period.
    /// </summary>
    public class ConsRstMenuTests
    {
        [Fact]
        public void TheChosenConsolidationOpensInItsProperties()
        {
            // Clears any ambient transaction, so the Reps calls do not enlist in one.
            System.Transactions.Transaction.Current = null;
            Ctx ctx = Globals.Ctx;
            // Firm 11 matches the consolidation's IdOrg and the organisation row served for IOrg.
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            SubSystemAccess.ResetCache();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            var saved = new ConsolidationProperty { Id = Guid.NewGuid(), Name = "Річна зведена (тест реєстру)", IdOrg = 11,
                Forms = new List<ConsolidationForms>(), Orgs = new List<ConsolidationOrgs>() };
            // Stays 0 until the saved row is found, so finally deletes only a consolidation this
            // run saved.
            long code = 0;
            try
            {
            using (var services = new FakeServices())
            {
                services.Add<IOrg>((method, args) =>
                {
                    // GetOrgDateBeg answers a fixed start date; every other IOrg call answers a
                    // list holding firm 11.
                    if (method == "GetOrgDateBeg")
                        return new DateTime(2019, 1, 1);
                    var orgs = new OrgDS();
                    orgs.OrgShortList.AddOrgShortListRow(0, 11, "", "12345678", "First Ltd", "First");
                    return orgs;
                });
                // the licence stand-in: every module refused
                services.Add<IProtect>((method, args) =>
                {
                    // Every call answers false; for every method except CanRunModule, the sixth
                    // argument is also set to null.
                    if (method != "CanRunModule")
                        args[5] = null;
                    return false;
                });
                services.Add<IManageRolesData>((method, args) =>
                    method == "GetBannedSubSystems" ? (object)new Dictionary<long, List<long>>() : new SubSystemSettingsCollection());
                // Each IReps call is forwarded by method name; GetMethod by name alone throws
                // AmbiguousMatchException if Reps has more than one method of that name.
                services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));

                using (var main = new FormMain())
                {
                    // What mnuConsRst's handler runs once CanRunModule allows ConsProp.
                    UCConsRst.Run(main);
                    // Run adds exactly one tab here, the register.
                    var register = Assert.IsType<UCConsRst>(main.TabUserControls.Single());
                    // The consolidation is saved for this picker's period type and date, so the
                    // register lists it after RefreshView.
                    var perCombo = (global::EvreTix.PerCombo)typeof(UCConsRst).GetField("perCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    // the consolidation as its properties save it for the register's period
                    saved.PerType = perCombo.PerType;
                    saved.PerDate = perCombo.PerDate;
                    // Saved after the register has opened, so RefreshView must read the database
                    // again to list it.
                    reps.SaveConsProp(saved, 1L);
                    register.RefreshView();

                    var grid = (UltraGrid)typeof(UCConsRst).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    // Found by CPID, the consolidation's Guid as text, so other consolidations in
                    // the database don't matter.
                    UltraGridRow row = grid.Rows.Single(r => (string)r.Cells["CPID"].Value == saved.Id.ToString());
                    // Kept so that finally can delete the consolidation again.
                    code = Convert.ToInt64(row.Cells["CODE"].Value);
                    Assert.Equal("Річна зведена (тест реєстру)", row.Cells["NAME"].Value);

                    grid.ActiveRow = row;
                    // With the row active, the private edit handler opens that consolidation's
                    // properties as a new tab.
                    typeof(UCConsRst).GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { new ButtonTool("edit") });
                    // Last, because the register stays the first tab.
                    var props = Assert.IsType<UCConsProp>(main.TabUserControls.Last());
                    Assert.Equal(saved.Id, props.consProp.Id);
                    Assert.Equal("Річна зведена (тест реєстру)", props.consProp.Name);
                    // The properties take the register's period type and date.
                    Assert.Equal(perCombo.PerType, props.consProp.PerType);
                    Assert.Equal(perCombo.PerDate, props.consProp.PerDate);
                }
            }
            }
            finally
            {
                if (code != 0)
                    reps.DelConsProp(code, 1L);
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// A new consolidation's name typed in its properties is saved by the main window's Зберегти: the tools take no focus,
        /// and the name's box binds on validation, so the setup was saved without its name.
        /// </summary>
        [Fact]
        public void TheNameTypedInANewConsolidationIsSavedByTheMainWindowsSave()
        {
            // Clears any ambient transaction before Reps is used.
            System.Transactions.Transaction.Current = null;
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 11 };
            SubSystemAccess.ResetCache();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            long code = 0;
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) => method == "GetOrgDateBeg" ? (object)new DateTime(2019, 1, 1) : new OrgDS());
                    services.Add<IProtect>((method, args) => false);
                    services.Add<IManageRolesData>((method, args) =>
                        method == "GetBannedSubSystems" ? (object)new Dictionary<long, List<long>>() : new SubSystemSettingsCollection());
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    using (var main = new FormMain())
                    {
                        // Shown so that focus and validation behave as they do in the running
                        // application.
                        main.Show();
                        UCConsRst.Run(main);
                        var register = Assert.IsType<UCConsRst>(main.TabUserControls.Single());
                        typeof(UCConsRst).GetMethod("add_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { new ButtonTool("add") });
                        var props = Assert.IsType<UCConsProp>(main.TabUserControls.Last());
                        var name = (System.Windows.Forms.Control)typeof(UCConsProp).GetField("ulTE_Name", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(props);
                        // The name box is the active control when its text is set, so the text is
                        // bound only once validation runs; pressing save without moving focus
                        // tests that path.
                        main.ActiveControl = name;
                        name.Text = "Зведена річна (тест збереження)";
                        ((UltraToolbarsManager)typeof(FormMain).GetField("_Toolbars", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main)).Tools["save"].PerformClick();

                        var perCombo = (global::EvreTix.PerCombo)typeof(UCConsRst).GetField("perCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        // Read back from the database for the register's period and filtered by
                        // CPID, so the check uses what was stored, not the view's object.
                        System.Data.DataRow saved = reps.GetConsRst((int)perCombo.PerType, perCombo.PerDate).Select("CPID = '" + props.consProp.Id + "'").Single();
                        // Kept for deletion in finally.
                        code = Convert.ToInt64(saved["CODE"]);
                        Assert.Equal("Зведена річна (тест збереження)", saved["NAME"]);
                    }
                }
            }
            finally
            {
                if (code != 0)
                    reps.DelConsProp(code, 1L);
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// The register's names show after the incoming reports' register ran in the same main window: its grid, also
        /// ugRst, keeps its columns (Найменування hidden), and both grids' views were kept under the main window's name.
        /// </summary>
        [Fact]
        public void TheNamesShowAfterAnotherRegistersGridKeptItsColumns()
        {
            Ctx ctx = Globals.Ctx;
            try
            {
                // ServerObjects from the organisation wizard tests serves the server objects, and
                // its using block closes them after FormMain.
                using (Tests.EvreTix.OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                {
                    // User 0 and firm 0 is the context for both registers.
                    Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = 0 };
                    SubSystemAccess.ResetCache();
                    // An empty stored layout for the register's grid, so its columns come from the
                    // layout kept under the main window's name.
                    UserConfig.SaveConfig("Grid.UCConsRst.ugRst", new Dictionary<string, string>());
                    // the incoming reports' register shows its default columns and keeps them as it refreshes
                    UCIncRst.Run(main);
                    // The incoming reports' register is refreshed first; its grid, also named
                    // ugRst, hides NAME.
                    main.TabUserControls.OfType<UCIncRst>().Single().RefreshView();

                    UCConsRst.Run(main);
                    var register = main.TabUserControls.OfType<UCConsRst>().Single();
                    var grid = (UltraGrid)typeof(UCConsRst).GetField("ugRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    // NAME must still be visible in the consolidations' register after the other
                    // grid kept its columns.
                    Assert.False(grid.DisplayLayout.Bands[0].Columns["NAME"].Hidden);
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
