using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The document flow register (UCDFDocsRst, a V2 register over UCRstBase): past the licence check, through the server's
    /// objects on the PostgreSQL database, it lists the organisation's documents of this month under the register's type
    /// (DF) and exports them to Excel; its request of paper copies asks only for those not asked yet.
    /// </summary>
    public class DFDocsRstTests
    {
        [Fact]
        public void TheRegisterOpensWithTheServersDocuments()
        {
            GalsaRixTypes asked = GalsaRixTypes.Undefined;
            Opened(prms => asked = prms.RstType, (rst, grid) =>
            {
                Assert.Equal(GalsaRixTypes.DF, asked);
                Assert.Equal(new[] { "РН-12" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
            });
        }

        /// <summary>
        /// The export to Excel (the register's tool exportExcel): the server's workbook of the register's rows (its
        /// temporary file, IProgress) is written under the file chosen in the save dialog, and the user is told the export
        /// is done.
        /// </summary>
        [Fact]
        public void TheExportWritesTheServersFileUnderTheChosenName()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dfdocs-export-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "rst.xlsx");
            // the save dialog answered with the file
            Timer answer = global::Tests.EvreTix.MailBoxTests.FileDialogAnswer("Save", name => file);
            _Boxes.Clear();
            try
            {
                Opened(prms => { }, (rst, grid) =>
                {
                    answer.Start();
                    // what the main window's tool click runs: the view's <key>_Execute
                    typeof(UCDFDocsRst).GetMethod("exportExcel_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rst, new object[] { new ButtonTool("exportExcel") });
                });
                Assert.Contains(_Boxes, b => b.Contains("Експорт в Excel завершено успішно"));
                // the workbook (a zip of its parts) holds the listed document's number
                using (var book = new System.IO.Compression.ZipArchive(System.IO.File.OpenRead(file)))
                using (var strings = new System.IO.StreamReader(book.GetEntry("xl/sharedStrings.xml").Open()))
                    Assert.Contains("РН-12", strings.ReadToEnd());
            }
            finally
            {
                answer.Dispose();
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// The export to Excel of the register sorted by a column lists the rows in the grid's order: ascending by number,
        /// РН-12 before РН-13 (the server was asked for the opposite direction).
        /// </summary>
        [Fact]
        public void TheExportListsTheRowsInTheGridsSortOrder()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dfdocs-export-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "rst.xlsx");
            Timer answer = global::Tests.EvreTix.MailBoxTests.FileDialogAnswer("Save", name => file);
            try
            {
                Opened(prms => { }, (rst, grid) =>
                {
                    // a later invoice, listed first by the server's own order
                    global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'Рахунок-накладна')",
                        "card", Card + 4, "org", Org, "date", DateTime.Today);
                    global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM) VALUES (@card, @org, 1, @sdoc, @date, 'РН-13')",
                        "card", Card + 4, "org", Org, "sdoc", (int)SDoc.RN, "date", DateTime.Today);
                    rst.RefreshRst();
                    grid.DisplayLayout.Bands[0].SortedColumns.Add("DOCNUM", false);
                    answer.Start();
                    typeof(UCDFDocsRst).GetMethod("exportExcel_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rst, new object[] { new ButtonTool("exportExcel") });
                });
                using (var book = new System.IO.Compression.ZipArchive(System.IO.File.OpenRead(file)))
                using (var strings = new System.IO.StreamReader(book.GetEntry("xl/sharedStrings.xml").Open()))
                {
                    string text = strings.ReadToEnd();
                    Assert.InRange(text.IndexOf("РН-12"), 0, text.IndexOf("РН-13"));
                }
            }
            finally
            {
                answer.Dispose();
                System.IO.Directory.Delete(folder, true);
            }
        }

        private const long Org = 920000551, Card = 920000552;

        // The texts of the message boxes the register showed.
        private static readonly List<string> _Boxes = new List<string>();

        /// <summary>
        /// The register opened over the server's objects on the PostgreSQL database (DFDocsMgrV2 and the published
        /// objects), the organisation's received invoice of today in the database (a card of no form: the forms' templates
        /// come only from the maker's updates, so its properties cannot be opened and the register asks to refresh); the
        /// message box is kept and answered OK.
        /// </summary>
        private static void Opened(Action<DFDocSeekRstParams> asked, Action<UCDFDocsRst, UltraGrid> check)
        {
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@org, '12345678', 'Перша', 'ТОВ Перша')", "org", Org);
            global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@card, @org, 0, 0, @date, 'Рахунок-накладна')",
                "card", Card, "org", Org, "date", DateTime.Today);
            global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM) VALUES (@card, @org, 1, @sdoc, @date, 'РН-12')",
                "card", Card, "org", Org, "sdoc", (int)SDoc.RN, "date", DateTime.Today);
            Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm, resolved = Globals.CurrentFirmResolved;
            Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
            // each message box shown is kept and answered OK
            var boxes = new Timer { Interval = 200 };
            boxes.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null)
                    _Boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                box?.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
            try
            {
                using (var services = Tests.EvreTix.OrgWizardTests.ServerObjects())
                {
                    services.Add<IStartupConnect>((method, args) => method == "get_isGlobalFB" ? false : (object)null);
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (args.Length > 0 && args[0] is DFDocSeekRstParams)
                            asked((DFDocSeekRstParams)args[0]);
                        try { return typeof(IDFDocsV2).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args); }
                        catch (TargetInvocationException e) { throw e.InnerException; }
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // the organisation chosen as the current one (the main window takes the first of the server's list)
                        Globals.LoadOrgParams(Org);
                        boxes.Start();
                        // What mnuDFDocsRst's handler runs once CanRunModule allows DocFlowRst.
                        UCDFDocsRst.Run();
                        using (var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCDFDocsRst>()))
                        {
                            try { check(rst, (UltraGrid)rst.Controls.Find("ugDocs", true).Single()); }
                            finally { ExciseLicenseRstTests.StopDelayTimer(rst); }
                        }
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmResolved = resolved;
                boxes.Dispose();
            }
        }

        /// <summary>
        /// The request of paper copies (PrintQuerySender) over the server's IRTFs: of the documents not asked yet, waiting
        /// and delivered, the delivered one keeps its state, the others are marked sent (RDCARD.PRNQRYSTT).
        /// </summary>
        [Fact]
        public void ThePaperCopiesAreAskedOnlyOfTheDocumentsNotAskedYet()
        {
            global::ZvData.DB.ExecuteNC("DELETE FROM RDCARD WHERE CARDCODE BETWEEN @card + 1 AND @card + 3", "card", Card);
            global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE BETWEEN @card + 1 AND @card + 3", "card", Card);
            foreach (var (code, state) in new[] { (Card + 1, (object)DBNull.Value), (Card + 2, PrnQryStt.Delivered), (Card + 3, PrnQryStt.Waiting) })
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS) VALUES (@card, @org, 0, 0)", "card", code, "org", Org);
                global::ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, PRNQRYSTT) VALUES (@card, @stt)", "card", code, "stt", state is PrnQryStt ? (object)(int)(PrnQryStt)state : state);
            }
            var host = global::ZvitShared.GUIDispatchers.MsgBox.Host;
            global::ZvitShared.GUIDispatchers.MsgBox.Host = (text, caption, buttons, icon) => DialogResult.OK;
            try
            {
                using (Tests.EvreTix.OrgWizardTests.ServerObjects())
                    new PrintQuerySender(new CtxDetached(), new List<long> { Card + 1, Card + 2 }, new List<long> { Card + 3 }).SendQuery(false);
            }
            finally
            {
                global::ZvitShared.GUIDispatchers.MsgBox.Host = host;
            }
            var rtfs = new global::ZvitPublishedObjects.Server.RTFs();
            Assert.Equal(new[] { PrnQryStt.Sent, PrnQryStt.Delivered, PrnQryStt.Sent }, new[] { Card + 1, Card + 2, Card + 3 }.Select(rtfs.GetDocPrnStt).ToArray());
        }
    }
}
