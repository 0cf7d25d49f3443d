using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using ezvit;
using Infragistics.Win.UltraWinGrid;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowGUI.Rst.V2;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitServerData;
using ZvitShared.Helpers;

namespace Tests.ZvitDocFlowGUI
{
    /// <summary>
    /// The excise documents' registers (fuel, ethyl alcohol): past the licence check (what their menu items run once
    /// allowed) each asks the server's IDFDocsV2 (DFDocsMgrV2 over the PostgreSQL test database) for its type and lists its documents,
    /// none for an organisation without them; the server's data set crosses the binary formatter of its channel.
    /// </summary>
    public class ExciseRstTests
    {
        /// <summary>A fuel excise invoice of today is listed, and the register's menu reads its row (its processing mark PROCSPEC).</summary>
        [Fact]
        public void TheFuelRegisterListsTheServersExciseDocuments()
        {
            const long card = 920000070;
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", card);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card, 12, 0, 0, 'Акцизна накладна')", "card", card);
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM, DOCDATE, CHARCODE) VALUES (@card, 12, 2, 10120, 'АН-5', @date, 'J1203201')",
                    "card", card, "date", DateTime.Today);
            }
            Lists<UCExciseRst>(UCExciseRst.Run, GalsaRixTypes.Excise, 12, (rst, grid) =>
            {
                Assert.Equal(new[] { "АН-5" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
                rst.UpdateMenu();
            });
        }

        /// <summary>
        /// The fuel register opens again in the next session after its filter was saved by Показати (the period's month
        /// index and mode, as the station keeps them for the user): the register restores them before its month combo is filled.
        /// </summary>
        [Fact]
        public void TheFuelRegisterOpensAgainWithItsSavedFilter()
        {
            Lists<UCExciseRst>(UCExciseRst.Run, GalsaRixTypes.Excise, 12, (rst, grid) =>
                UserConfig.SaveConfig("AllControlsController@Excise@Excise@12@" + Globals.UserID, new Dictionary<string, string> { { "DOCDATE@PERIOD_IDX", "0" }, { "DOCDATE@PERTYPE", "1" } }));
            Lists<UCExciseRst>(UCExciseRst.Run, GalsaRixTypes.Excise, 12, (rst, grid) => Assert.NotNull(grid));
        }

        /// <summary>
        /// Дії's Створити пов'язані документи holds the register's create-on-document commands: on the firm's own excise
        /// invoice (ENZ4, the firm's route) it offers Створити уточнення до акцизної накладної, which runs the register's
        /// command (its choice of the excise form comes up); without its tool the main window offered it nowhere.
        /// </summary>
        [Fact]
        public void TheFuelRegistersLinkedDocumentsOfferTheCorrection()
        {
            const long card = 920000071;
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = 13");
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card, 13, 0, 0, 'Акцизна накладна')", "card", card);
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM, DOCDATE, CHARCODE) VALUES (@card, 13, @route, @kind, 'АН-6', @date, 'J1203201')",
                    "card", card, "route", (int)RTFDocRoute.ZvitFirm, "kind", (int)SDoc.ENZ4, "date", DateTime.Today);
            }
            Lists<UCExciseRst>(UCExciseRst.Run, GalsaRixTypes.Excise, 13, (rst, grid) =>
            {
                var main = (FormMain)Globals.MainWindow;
                grid.ActiveRow = grid.Rows[0];
                rst.UpdateMenu();
                Assert.True(main.GetMenuItemByName("createlinkeddocs").SharedProps.Visible);
                var tool = main.GetMenuItemByName("addExciseEUonEI");
                Assert.True(tool.SharedProps.Visible && tool.SharedProps.Enabled);
                var shown = new List<string>();
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += delegate
                    {
                        var dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (dialog == null) return;
                        shown.Add(dialog.GetType().Name);
                        dialog.Close();
                    };
                    timer.Start();
                    tool.PerformClick();
                }
                Assert.Equal(new[] { "FormSelectReportExcise" }, shown);
            });
        }

        /// <summary>
        /// Дії's Експортувати в DBF дані про реєстрацію в ЄРАН writes the firm's issued documents of the period into the
        /// folder chosen (the server's export threw NotImplementedException, which ended the station).
        /// </summary>
        [Fact]
        public void TheFuelRegisterExportsTheERANData()
        {
            const long card = 920000072;
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = 14");
                db.Execute(con, "DELETE FROM ORG WHERE CODE = 14");
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (14, '14141414', 'ТОВ Пальне')");
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card, 14, 0, 0, 'Акцизна накладна')", "card", card);
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM, DOCDATE, CHARCODE, PEDRPOU) VALUES (@card, 14, @route, 10120, 'АН-7', @date, 'J1203201', '22223333')",
                    "card", card, "route", (int)RTFDocRoute.ZvitFirm, "date", DateTime.Today);
            }
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eran" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            Lists<UCExciseRst>(UCExciseRst.Run, GalsaRixTypes.Excise, 14, (rst, grid) =>
            {
                var shown = new List<string>();
                int waited = 0;
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    timer.Tick += delegate
                    {
                        // the export's message comes up over its dialog, which closes after it (a dialog left open is closed)
                        var forms = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList();
                        var dialog = forms.LastOrDefault(f => !(f is global::EvreTix.Nakl.FormExportERAN)) ?? (shown.Count == 0 || ++waited > 10 ? forms.LastOrDefault() : null);
                        if (dialog == null) return;
                        shown.Add(dialog.GetType().Name);
                        if (dialog is global::EvreTix.Nakl.FormExportERAN && shown.Count == 1)
                        {
                            dialog.Controls.Find("uteSavePath", true).Single().Text = dir;
                            // its OK exports in the closing, whose message is answered by a later tick
                            dialog.BeginInvoke((System.Windows.Forms.MethodInvoker)(() => dialog.DialogResult = System.Windows.Forms.DialogResult.OK));
                        }
                        else if (waited > 20)
                            dialog.Dispose();
                        else
                            dialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    };
                    timer.Start();
                    ((FormMain)Globals.MainWindow).GetMenuItemByName("exportERANData").PerformClick();
                }
                Assert.Equal("FormExportERAN", shown.First());
            });
            string date = DateTime.Today.ToString("ddMMyyyy");
            Assert.Equal(new[] { "ERAN_IN" + date + ".DBF", "ERAN_OUT" + date + ".DBF" }, System.IO.Directory.GetFiles(dir).Select(System.IO.Path.GetFileName).OrderBy(n => n).ToArray());
            string issued = System.Text.Encoding.GetEncoding(1251).GetString(System.IO.File.ReadAllBytes(System.IO.Path.Combine(dir, "ERAN_OUT" + date + ".DBF")));
            Assert.Contains("АН-7", issued);
            Assert.Contains("14141414", issued);
            Assert.Contains("22223333", issued);
        }

        [Fact]
        public void TheAlcoholRegisterListsTheServersExciseDocuments()
        {
            Lists<UCExciseAlcoRst>(UCExciseAlcoRst.Run, GalsaRixTypes.GalsaRixExciseAlco, 11, (rst, grid) => Assert.Empty(grid.Rows));
        }

        /// <summary>
        /// The alcohol register's non-blanks filter on a column narrows the server's list to the documents with a value
        /// there (it was sent as a match on an empty value, which listed none).
        /// </summary>
        [Fact]
        public void TheAlcoholRegistersNonBlanksFilterListsTheDocumentsWithAValue()
        {
            System.Transactions.Transaction.Current = null;
            IZvData db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = 15");
                foreach (long card in new long[] { 920000073, 920000074 })
                {
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@card, 15, 0, 0, 'Акцизна накладна')", "card", card);
                    db.Execute(con, "INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM, DOCDATE, CHARCODE) VALUES (@card, 15, 2, 10120, @num, @date, 'J1203201')",
                        "card", card, "num", card == 920000073 ? "АН-8" : (object)DBNull.Value, "date", DateTime.Today);
                }
            }
            Lists<UCExciseAlcoRst>(UCExciseAlcoRst.Run, GalsaRixTypes.GalsaRixExciseAlco, 15, (rst, grid) =>
            {
                grid.DisplayLayout.Bands[0].ColumnFilters["DOCNUM"].FilterConditions.Add(FilterComparisionOperator.Equals, FilterCondition.NonBlankCellValue);
                // what the grid's filter change runs
                typeof(UCExciseAlcoRst).GetMethod("ugDocs_BeforeRowFilterChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(rst, new object[] { null, null });
                typeof(UCExciseAlcoRst).GetMethod("ugDocs_AfterRowFilterChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(rst, new object[] { null, null });
                Assert.Equal(new[] { "АН-8" }, grid.Rows.Select(r => (string)r.Cells["DOCNUM"].Value).ToArray());
            });
        }

        private static void Lists<T>(Action run, GalsaRixTypes type, long firm, Action<T, UltraGrid> check) where T : System.Windows.Forms.UserControl
        {
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = firm };
            try
            {
                using (var services = new FakeServices())
                {
                    services.Add<IOrg>((method, args) =>
                    {
                        var orgs = new OrgDS();
                        orgs.OrgShortList.AddOrgShortListRow(0, firm, "", "12345678", "First Ltd", "First");
                        return orgs;
                    });
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((method, args) => method == "GetInstalledHWKeys" ? new List<uint>() : (object)false);
                    var reps = new global::ZvitPublishedObjects.Server.Reps();
                    services.Add<IReps>((method, args) => reps.GetType().GetMethod(method).Invoke(reps, args));
                    services.Add<IManageRolesData>((method, args) => method.StartsWith("GetSubSystemSettings") ? new global::ZvitInterface.Adm.SubSystemSettingsCollection()
                        : method == "GetBannedSubSystems" ? new Dictionary<long, List<long>>() : null);
                    // the panel's lists and the documents' states: the server's DFDocParams and RTFs
                    var docParams = new global::ZvitPublishedObjects.Server.DFDocParams();
                    services.Add<IDFDocParams>((method, args) => typeof(IDFDocParams).GetMethod(method).Invoke(docParams, args));
                    var rtfs = new global::ZvitPublishedObjects.Server.RTFs();
                    services.Add<IRTFs>((method, args) => typeof(IRTFs).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(rtfs, args));
                    // the book of document kinds (read once by the program)
                    var tmpl = new global::ZvitPublishedObjects.Server.RTFTmpl();
                    services.Add<IRTFTmpl>((method, args) => typeof(IRTFTmpl).GetMethod(method).Invoke(tmpl, args));
                    // the server's documents, as its TCP channel hands them over (the binary formatter)
                    // the ERAN data's export and the server's temporary files it hands over
                    var nakl = new global::ZvitPublishedObjects.Server.Nakl();
                    services.Add<INakl>((method, args) => typeof(INakl).GetMethod(method).Invoke(nakl, args));
                    var progress = new global::ZvitPublishedObjects.Server.Progress();
                    services.Add<IProgress>((method, args) => typeof(IProgress).GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(progress, args));
                    var config = new global::ZvitPublishedObjects.Server.GlobalConfig();
                    services.Add<IGlobalConfig>((method, args) => config.GetType().GetMethod(method).Invoke(config, args));
                    var server = new global::ZvitDocFlowServer.Rst.V2.DFDocsMgrV2();
                    GalsaRixTypes asked = GalsaRixTypes.Undefined;
                    services.Add<IDFDocsV2>((method, args) =>
                    {
                        if (method != "GetGalsaRix")
                            return null;
                        var prms = (DFDocSeekRstParams)args[0];
                        asked = prms.RstType;
                        var stream = new System.IO.MemoryStream();
                        var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        formatter.Serialize(stream, server.GetGalsaRix(prms));
                        stream.Position = 0;
                        return formatter.Deserialize(stream);
                    });

                    using (var main = new FormMain())
                    {
                        main.Show();
                        // What the menu item's handler runs once CanRunModule allows the register's subsystem.
                        run();
                        var rst = Assert.Single(Globals.MainWindow.TabUserControls.OfType<T>());
                        UltraGrid grid = (UltraGrid)rst.Controls.Find("ugDocs", true).Single();
                        Assert.Equal(type, asked);
                        check(rst, grid);
                        ExciseLicenseRstTests.StopDelayTimer(rst);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
            }
        }
    }
}
