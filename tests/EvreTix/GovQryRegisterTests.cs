using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of queries to state bodies (UCGovQry), as the main window's item mnuGovQry runs it once the licence
    /// allows GovQry: it lists the firm's query of the month with its form through the server's IGovQry.
    /// </summary>
    public class GovQryRegisterTests
    {
        private const long Org = 900015000;
        private const int Form = 900015000;

        [Fact]
        public void TheMonthsQueryIsListed()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM GOVQRY WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1300101', 'J13001', 'Запит щодо стану розрахунків', 0)", "form", Form);
            }
            var server = new global::ZvitPublishedObjects.Server.GovQry();
            long made = Convert.ToInt64(server.InsertQry((int)Org, ZFormPart.Request, DateTime.Now, DateTime.Now, null, null, null, null, Form).Rows[0]["CODE"]);

            string dept = Globals.CurrentFirmDept;
            Globals.CurrentFirmDept = ""; // the menu's update reads it and Ctx: a Load that throws under Show leaves Mono's next modal dialog closed at once
            var host = new Form();
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IGovQry),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData))
                .With(typeof(IGovQry), ReportEditorOpenTests.Served(typeof(IGovQry), server))))
            try
            {
                // What mnuGovQry's handler runs once CanRunModule allows GovQry.
                global::EvreTix.Doc.UCGovQry.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.Doc.UCGovQry>(run.Window.Tabs.Single());
                host.Controls.Add(register);
                host.Show(); // its Load fills the filter and reads the list
                var grid = (UltraGrid)typeof(global::EvreTix.Doc.UCGovQry).GetField("grData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                UltraGridRow listed = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(made, Convert.ToInt64(listed.Cells["CODE"].Value));
                Assert.Equal("Запит щодо стану розрахунків", listed.Cells["DOCNAME"].Value);
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                host.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form); // no other job's list of forms gets it
                Globals.CurrentFirmDept = dept;
            }
        }

        /// <summary>
        /// Дії → Відновити (restore_from_trash) on a query without a card, listed in the bin (Корзина): the query leaves
        /// the bin; the handler throws no cast error on its empty CARDCODE.
        /// </summary>
        [Fact]
        public void AQueryWithoutACardIsRestoredFromTheBin()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM GOVQRY WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1300101', 'J13001', 'Запит щодо стану розрахунків', 0)", "form", Form);
            }
            var server = new global::ZvitPublishedObjects.Server.GovQry();
            long made = Convert.ToInt64(server.InsertQry((int)Org, ZFormPart.Request, DateTime.Now, DateTime.Now, null, null, null, null, Form).Rows[0]["CODE"]);
            server.SetQryInTrash((int)made, true, Globals.UserID);

            string dept = Globals.CurrentFirmDept;
            Globals.CurrentFirmDept = "";
            var host = new Form();
            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IGovQry),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData))
                .With(typeof(IGovQry), ReportEditorOpenTests.Served(typeof(IGovQry), server))))
            try
            {
                global::EvreTix.Doc.UCGovQry.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.Doc.UCGovQry>(run.Window.Tabs.Single());
                host.Controls.Add(register);
                host.Show();
                var type = typeof(global::EvreTix.Doc.UCGovQry);
                var state = (Infragistics.Win.UltraWinEditors.UltraOptionSet)type.GetField("state_ultraOptionSet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                state.CheckedIndex = 1; // Корзина
                type.GetMethod("UpdateGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, null);
                var grid = (UltraGrid)type.GetField("grData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                UltraGridRow binned = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(DBNull.Value, binned.Cells["CARDCODE"].Value);
                grid.ActiveRow = binned;
                binned.Selected = true;

                type.GetMethod("restore_from_trash_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                using (System.Data.Common.DbConnection con = db.NewConnect())
                    Assert.Equal(0L, Convert.ToInt64(db.ExecuteScalar(con, "SELECT COALESCE(INTRASH, 0) FROM GOVQRY WHERE CODE = @code", "code", made)));
            }
            finally
            {
                host.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                Globals.CurrentFirmDept = dept;
            }
        }

        /// <summary>The register in the station's main window (ezvit.FormMain) over the server's objects: its left part, the filter, has room.</summary>
        [Fact]
        public void TheRegisterInTheMainWindowHasItsFilterPanel()
        {
            using (CompanyParamsTests.ServerObjects())
            using (var main = new ezvit.FormMain())
            {
                // What mnuGovQry's handler runs once CanRunModule allows GovQry.
                global::EvreTix.Doc.UCGovQry.Run(main);
                main.Show();
                Application.DoEvents();
                var register = Assert.IsType<global::EvreTix.Doc.UCGovQry>(main.TabUserControls.Single());
                var filter = (Panel)typeof(global::EvreTix.Doc.UCGovQry).GetField("panel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.True(filter.Width > 0);
            }
        }

        /// <summary>
        /// Дії → Створити запит (addgovqry) on the register in the station's main window: a command of the menu, it offers
        /// the request types the server lists (GOVQRYKIND with their forms' names) to choose.
        /// </summary>
        [Fact]
        public void TheCreateQueryCommandOffersTheServersRequestTypes()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM GOVQRYKIND WHERE FORMCODE = @form", "form", Form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1300101', 'J13001', 'Запит щодо стану розрахунків', 0)", "form", Form);
                db.Execute(con, "INSERT INTO GOVQRYKIND (FORMCODE, QRYTYPE) VALUES (@form, 1)", "form", Form);
            }
            var offered = new System.Collections.Generic.List<object>();
            try
            {
                using (CompanyParamsTests.ServerObjects())
                using (var main = new ezvit.FormMain())
                using (Timer answering = RegisterRun.Answering(f =>
                {
                    if (f is global::EvreTix.Doc.FormChooseReqType)
                    {
                        offered.AddRange(f.Controls.OfType<ListBox>().Single().Items.Cast<object>());
                        f.Close();
                    }
                }, m => { }))
                {
                    global::EvreTix.Doc.UCGovQry.Run(main);
                    main.Show();
                    Application.DoEvents();
                    answering.Start();
                    var tool = Assert.IsType<Infragistics.Win.UltraWinToolbars.ButtonTool>(main.GetMenuItemByName("addgovqry"));
                    tool.PerformClick();
                }
                Assert.Contains(new System.Collections.Generic.KeyValuePair<int, string>(1, "Запит щодо стану розрахунків"), offered); // beside the kinds a fresh install ships
            }
            finally
            {
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM GOVQRYKIND WHERE FORMCODE = @form", "form", Form);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                }
            }
        }
    }
}
