using System;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// Appendix 5's register (UCAppTELDANEX5), as the main window's item mnuAppTELDANEX5 runs it once the licence allows
    /// TELDANEX_DOC_APPENDIX_5: it lists the firm's appendix 5 of the year (the report's form the forms register holds for
    /// the period, E0500?01) with its forms through the server's IAppendixTELDANEX, and its "add" creates another report
    /// of the year and lists it; the report's table 4 is listed on its tab.
    /// </summary>
    public class AppTeldanex5RegisterTests
    {
        private const long Org = 900005000;
        private const int Form = 11816; // the shipped report form (E0500I01)

        private const int Contract = 11826; // the contract table the forms' tree lists under a report of 2016 on (FE0506D)
        private static readonly Type View = typeof(global::EvreTix.TELDANEX.Appendixes.Appendix5.UCAppTELDANEX5);

        [Fact]
        public void TheYearsAppendixIsListedAndAnotherIsAdded()
        {
            InRegister((register, grid, window, made) =>
            {
                View.GetMethod("add_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Equal(2, grid.Rows.Count);
                Assert.Contains(grid.Rows.Cast<UltraGridRow>(), r => Convert.ToInt64(r.Cells["CARDCODE"].Value) != made && Convert.ToInt32(r.Cells["FORMCODE"].Value) == Form);
            });
        }

        /// <summary>With no report of the year yet (the register as a fresh install opens it), Додати makes the
        /// report of the shipped form (11816, E0500I01, the one GetYrl5ByPeriod gives from 2016) and lists it.</summary>
        [Fact]
        public void AddMakesTheYearsReportOfTheShippedForm()
        {
            InRegister((register, grid, window, made) =>
            {
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                View.GetMethod("add_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                UltraGridRow added = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.True(Convert.ToInt64(added.Cells["CARDCODE"].Value) > 0);
                Assert.Equal("E0500I01", added.Cells["CHARCODE"].Value);
            });
        }

        [Fact]
        public void ATableIsAddedToTheListedAppendixBeforeItIsSigned()
        {
            InRegister((register, grid, window, made) =>
            {
                UltraGridRow listed = grid.Rows[0];
                grid.ActiveRow = listed; // the appendix's properties read: no signature yet
                grid.ActiveRow = Assert.Single(listed.ChildBands[0].Rows.Cast<UltraGridRow>(), r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == Contract);
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                var added = new System.Data.DataTable();
                ZvData.DB.FillTableNC(added, "SELECT CODE FROM CARD WHERE FORM = @form AND IDPARENT = @made", "form", Contract, "made", made);
                Assert.Single(added.Rows.Cast<System.Data.DataRow>());
                Assert.False(Assert.IsType<global::EvreTix.UCDocMain2>(window.Tabs.Last()).CurDoc.Doc.ReadOnly); // its editor
            });
        }

        /// <summary>Створити пачку пенсій on the listed appendix: the year's packet not sent yet is offered (GetLastE05Yrl),
        /// kept (a new one declined) and filled, and the register lists it still as the one appendix.</summary>
        [Fact]
        public void ARetiredPacketIsMadeInTheYearsUnsentAppendix()
        {
            InRegister((register, grid, window, made) =>
            {
                grid.ActiveRow = grid.Rows[0];
                View.GetMethod("crtRetired_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Equal("Створити нову пачку?", Assert.Single(window.Messages));
                window.Messages.Clear();
                Assert.Equal(1, grid.Rows.Count);
            });
        }

        [Fact]
        public void TheListedAppendixIsDeleted()
        {
            InRegister((register, grid, window, made) =>
            {
                RegisterRun.FirstRowDeleted(View, register, grid, window, Org);
            });
        }

        /// <summary>The report's table 4 on its tab (UCApp5Tab4, as the register opens it for the report): the rows of the
        /// form type of the report's table cards (GetAppendix5Table).</summary>
        [Fact]
        public void TheReportsTableFourIsListedOnItsTab()
        {
            try
            {
                InRegister((register, grid, window, made) =>
                {
                    ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (7234, 'E0504D01', 'E0504', 'Таблиця 4', 0)");
                    ZvData.DB.ExecuteNC("ALTER TABLE FE0504D_MAIN ADD COLUMN IF NOT EXISTS NUMIDENT varchar, ADD COLUMN IF NOT EXISTS LN varchar, ADD COLUMN IF NOT EXISTS NM varchar,"
                        + " ADD COLUMN IF NOT EXISTS FTN varchar, ADD COLUMN IF NOT EXISTS SUMY_1 numeric, ADD COLUMN IF NOT EXISTS SUMY_2 numeric, ADD COLUMN IF NOT EXISTS SUMY_3 numeric,"
                        + " ADD COLUMN IF NOT EXISTS KD_NPY integer, ADD COLUMN IF NOT EXISTS KD_VPY integer"); // the columns the tab reads, as the form's update makes them
                    ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, 7234, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE CODE = @made", "made", made);
                    ZvData.DB.ExecuteNC("INSERT INTO FE0504D_MAIN (CARDCODE, FORM_TYPE, NUMIDENT, LN) SELECT CODE, 1, '1234567890', 'Шевченко' FROM CARD WHERE IDPARENT = @made", "made", made);
                    using (var tab = new global::EvreTix.TELDANEX.Appendixes.Appendix5.UCApp5Tab4(Globals.MainWindow, true, global::EvreTix.TELDANEX.Appendixes.Appendix5.TableAppNum.Table4, made, DateTime.Today, 1))
                    {
                        var rows = ((UltraGrid)tab.GetType().GetField("uGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tab)).Rows;
                        Assert.Equal("Шевченко", Assert.Single(rows.Cast<UltraGridRow>()).Cells["LN"].Value);
                    }
                });
            }
            finally
            {
                ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = 7234");
            }
        }

        /// <summary>What mnuAppTELDANEX5's handler runs once CanRunModule allows TELDANEX_DOC_APPENDIX_5, for the firm's one appendix of the year; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.Appendixes.Appendix5.UCAppTELDANEX5, UltraGrid, ReportEditorOpenTests.MainWindow, long> job)
        {
            System.Transactions.Transaction.Current = null;
            DateTime month = new DateTime(DateTime.Now.Year - 1, 12, 1); // the register's first year (the last one), as its December month
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Contract);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'E0506I01', 'E0506', 'Договори', 0)", "form", Contract);
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FE0504D_MAIN (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, FORM_TYPE integer)"); // table 4's, as its form's update makes it
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU", "FORM_TYPE", "PK" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }, Tuple.Create(Contract, "E0506I01"));
            long made = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = Form, PerType = EPeriodType.Month, PerDate = month, CtrlSum = -1, CrtUserId = 1 });

            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendixTELDANEX),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IAppendixTELDANEX), ReportEditorOpenTests.Served(typeof(IAppendixTELDANEX), new global::ZvitPublishedObjects.Server.AppendixTELDANEX())), modern: true))
            try
            {
                global::EvreTix.TELDANEX.Appendixes.Appendix5.UCAppTELDANEX5.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.Appendixes.Appendix5.UCAppTELDANEX5>(run.Window.Tabs.First());
                register.RefreshView(); // the main window's refresh (the register reads nothing as it opens)
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                UltraGridRow listed = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(made, Convert.ToInt64(listed.Cells["CARDCODE"].Value));
                job(register, grid, run.Window, made);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                foreach (System.Windows.Forms.Control tab in run.Window.Tabs)
                    tab.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @contract", "contract", Contract);
                }
            }
        }
    }
}
