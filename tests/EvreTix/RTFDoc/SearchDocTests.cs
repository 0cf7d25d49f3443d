using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The documents' search (UCSearch), as the main window's item mnuSearchDoc runs it once the licence allows RTFView:
    /// searched in its first period (the month before this one) over all kinds, it finds the firm's primary document of
    /// that month through the server's ISearch.
    /// </summary>
    public class SearchDocTests
    {
        private const long Org = 900015200;
        private const int DocType = 900015200;

        [Fact]
        public void TheMonthsDocumentIsFound()
        {
            FindsTheDocument(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1).AddDays(4), false);
        }

        /// <summary>On the dates "з … по" as the editors start (today to today), today's document is found: the editors
        /// carried the time of day, so a document of today's midnight fell before the range.</summary>
        [Fact]
        public void TodaysDocumentIsFoundOnTheDatesFromTodayToToday()
        {
            FindsTheDocument(DateTime.Today, true);
        }

        /// <summary>A double-click on the found list while none of its rows is active opens nothing and does not fail.</summary>
        [Fact]
        public void ADoubleClickOnTheListWithNoActiveRowDoesNotFail()
        {
            FindsTheDocument(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1).AddDays(4), false, (search, grid) =>
            {
                grid.ActiveRow = null;
                typeof(global::EvreTix.RTFDoc.UCSearch).GetMethod("uGr_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { grid, EventArgs.Empty });
            });
        }

        private static void FindsTheDocument(DateTime date, bool onDates, Action<global::EvreTix.RTFDoc.UCSearch, UltraGrid> then = null)
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM HBSDOC WHERE CODE = @type", "type", DocType);
                db.Execute(con, "INSERT INTO HBSDOC (CODE, NAME, NUM) VALUES (@type, 'Акт', 'Акт')", "type", DocType);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, INTRASH, DOCNAME) VALUES (@org, @org, 0, 'Акт робіт')", "org", Org);
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM, DOCSUM, PEDRPOU, PNAME) VALUES (@org, @org, 2, @type, @date, '17', 1200, '30000000', 'Будівельник')",
                    "org", Org, "type", DocType, "date", date);
            }

            var window = new ReportEditorOpenTests.MainWindow { Messages = new System.Collections.Generic.List<string>() };
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            long user = Globals.UserID;
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the grid's layout the view keeps goes with this user
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = Org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(ISearch), typeof(global::ZvitInterface.RTFDoc.IRTFTmpl))
                .With(typeof(ISearch), ReportEditorOpenTests.Served(typeof(ISearch), new global::ZvitPublishedObjects.Server.Search()))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFTmpl), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFTmpl), new global::ZvitPublishedObjects.Server.RTFTmpl()));
            var host = new Form();
            try
            {
                // What mnuSearchDoc's handler runs once CanRunModule allows RTFView.
                global::EvreTix.RTFDoc.UCSearch.Run(Globals.MainWindow);
                var search = Assert.IsType<global::EvreTix.RTFDoc.UCSearch>(window.Tabs.Single());
                host.Controls.Add(search);
                host.Show(); // its Load makes the grid's controller
                // the Сума box, untouched, shows nothing and asks for no sum (its designer gave it the text "ultraMaskedEdit1")
                Assert.Equal("", ((Control)typeof(global::EvreTix.RTFDoc.UCSearch).GetField("uM_DOCSUM", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search)).Text);
                if (onDates)
                    ((RadioButton)typeof(global::EvreTix.RTFDoc.UCSearch).GetField("radioButton2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search)).Checked = true;
                typeof(global::EvreTix.RTFDoc.UCSearch).GetMethod("seekDocument", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, null); // the Знайти button
                var grid = (UltraGrid)typeof(global::EvreTix.RTFDoc.UCSearch).GetField("uGr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(search);
                UltraGridRow found = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(Org, Convert.ToInt64(found.Cells["CARDCODE"].Value));
                Assert.Equal("Будівельник", found.Cells["PNAME"].Value);
                Assert.Empty(window.Messages);
                then?.Invoke(search, grid);
            }
            finally
            {
                host.Dispose();
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                if (System.IO.Directory.Exists(settings))
                    System.IO.Directory.Delete(settings, true);
                Globals.UserID = user;
            }
        }
    }
}
