using System;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The departments' reporting settings (UCDeptTermSet), as the main window's item mnuDeptTermSet runs it once the
    /// licence allows its module: the firm's departments are listed with their ticked forms by the server's ICorpDept.
    /// </summary>
    public class DeptTermSetTests
    {
        /// <summary>
        /// Serves as both the current firm and the IDORG of every seeded row, so the view lists
        /// only what these tests insert.
        /// </summary>
        private const long Org = 900004100;

        [Fact]
        public void TheFirmsDepartmentsAreListed()
        {
            // Clears any ambient transaction so the seeding statements below are not enlisted in
            // one left by earlier code.
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Both tables are cleared for Org first, so the department '07' inserted next is
                // the only one and a rerun starts from the same state.
                db.Execute(con, "DELETE FROM CORPDEPTFORM WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@org, '07', 'Одеса')", "org", Org);
            }
            var window = new ReportEditorOpenTests.MainWindow();
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            // From here until finally the view opens into the test window's proxy; the real window
            // and firm saved above come back in finally.
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // ICorpDept is answered by a served server CorpDept object, so the department list
            // comes from the database seeded above.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(ICorpDept), typeof(IReps))
                .With(typeof(ICorpDept), ReportEditorOpenTests.Served(typeof(ICorpDept), new global::ZvitPublishedObjects.Server.CorpDept()));
            try
            {
                // What mnuDeptTermSet's handler runs once CanRunModule allows it.
                global::EvreTix.Corp.UCDeptTermSet.Run(Globals.MainWindow);
                var view = Assert.IsType<global::EvreTix.Corp.UCDeptTermSet>(window.Tabs.Single());
                view.RefreshView();
                var grid = (UltraGrid)typeof(global::EvreTix.Corp.UCDeptTermSet).GetField("grReps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // Assert.Single fails if any department other than the seeded one is listed.
                UltraGridRow row = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal("Одеса", row.Cells["DEPTNAME"].Value);
                view.Dispose();
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
    
        /// <summary>
        /// The Термін подання section (its list failed on both databases: FORM held none of the period columns the data
        /// layers read) lists the year's periods, a department's form marked as given for the periods its FORM row names.
        /// </summary>
        [Fact]
        public void TheTermsSectionListsThePeriodsOfTheDepartmentsForms()
        {
            System.Transactions.Transaction.Current = null;
            // Used both as the FORM row's code and in the grid column name E_900004101 read below.
            const long Form = 900004101;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CORPDEPTFORM WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                // JAN and QUART1 are the only period columns set to 1, so exactly two periods
                // should show the form as given.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, JAN, QUART1) VALUES (@form, 'J0100101', 'Звіт філії', 1, 1)", "form", Form);
                // Links the form to department number '07', the NUM the first test inserts.
                db.Execute(con, "INSERT INTO CORPDEPTFORM (IDORG, FORM, DEPTNUM) VALUES (@org, @form, '07')", "org", Org, "form", Form);
            }
            var window = new ReportEditorOpenTests.MainWindow();
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(ICorpDept), typeof(IReps))
                .With(typeof(ICorpDept), ReportEditorOpenTests.Served(typeof(ICorpDept), new global::ZvitPublishedObjects.Server.CorpDept()))
                .With(typeof(IReps), ReportEditorOpenTests.Served(typeof(IReps), new global::ZvitPublishedObjects.Server.Reps()));
            try
            {
                global::EvreTix.Corp.UCDeptTermSet.Run(Globals.MainWindow);
                var view = Assert.IsType<global::EvreTix.Corp.UCDeptTermSet>(window.Tabs.Single());
                view.RefreshView();
                var nav = (Infragistics.Win.UltraWinListView.UltraListView)typeof(global::EvreTix.Corp.UCDeptTermSet)
                    .GetField("lvNav", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // Activates the second navigation item, the item the test then reads the terms
                // grid grTerm for.
                nav.ActiveItem = nav.Items[1];
                var grid = (UltraGrid)typeof(global::EvreTix.Corp.UCDeptTermSet).GetField("grTerm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // One bool per grid row (one row per listed period), taken from the form's E_
                // column.
                var given = grid.Rows.Cast<UltraGridRow>().Select(r => (bool)r.Cells["E_" + Form].Value).ToList();
                Assert.Equal(20, given.Count);
                // The index filter keeps the positions holding true; with given = [true, false,
                // false, true, false, …] it yields {0, 3}, so only the first and fourth periods
                // are marked.
                Assert.Equal(new[] { 0, 3 }, Enumerable.Range(0, given.Count).Where(r => given[r]));
                view.Dispose();
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
}
}
