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
        private const long Org = 900004100;

        [Fact]
        public void TheFirmsDepartmentsAreListed()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CORPDEPTFORM WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM HBDEPART WHERE IDORG = @org", "org", Org);
                db.Execute(con, "INSERT INTO HBDEPART (IDORG, NUM, NAME) VALUES (@org, '07', 'Одеса')", "org", Org);
            }
            var window = new ReportEditorOpenTests.MainWindow();
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(ICorpDept), typeof(IReps))
                .With(typeof(ICorpDept), ReportEditorOpenTests.Served(typeof(ICorpDept), new global::ZvitPublishedObjects.Server.CorpDept()));
            try
            {
                // What mnuDeptTermSet's handler runs once CanRunModule allows it.
                global::EvreTix.Corp.UCDeptTermSet.Run(Globals.MainWindow);
                var view = Assert.IsType<global::EvreTix.Corp.UCDeptTermSet>(window.Tabs.Single());
                view.RefreshView();
                var grid = (UltraGrid)typeof(global::EvreTix.Corp.UCDeptTermSet).GetField("grReps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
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
    }
}
