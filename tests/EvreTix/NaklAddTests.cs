using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// A new tax invoice from the register of tax invoices (Nakl.UCDocNaklRstMain5's tool addnakl1, past the module's
    /// licence as NaklRstOpenTests opens it), over the server's Nakl, Reps and Org on PostgreSQL: the invoice is made of
    /// the newest invoice form and entered as the register's next issued line (INaklData2.AddNakl), filled from it and
    /// opened in its editor; then a correction (addnakl2) the same way. The invoice filled, checked, saved and opened
    /// again from its line, which its save fills anew.
    /// </summary>
    public class NaklAddTests
    {
        private const long Firm = 900000181, Rst = 900000182, Received = 900000184, ReceivedCorrection = 900000185;
        private const int Form = 900000181, RstForm = 900000182, CorrForm = 900000183;

        /// <summary>The main window as the client's code reaches it (Globals.MainWindow), its message boxes kept, not shown.</summary>
        internal sealed class Window : System.Runtime.Remoting.Proxies.RealProxy
        {
            private readonly IMainWindow _Main;
            public readonly List<string> Messages = new List<string>();
            public Window(IMainWindow main) : base(typeof(IMainWindow)) { _Main = main; }
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                if (call.MethodName == "SafeMsgBox")
                {
                    Messages.Add((string)call.Args[0]);
                    return new System.Runtime.Remoting.Messaging.ReturnMessage(System.Windows.Forms.DialogResult.OK, null, 0, call.LogicalCallContext, call);
                }
                object[] args = call.Args;
                try { return new System.Runtime.Remoting.Messaging.ReturnMessage(((MethodInfo)call.MethodBase).Invoke(_Main, args), args, args.Length, call.LogicalCallContext, call); }
                catch (TargetInvocationException e) { return new System.Runtime.Remoting.Messaging.ReturnMessage(e.InnerException, call); }
            }
        }

        /// <summary>Serves every member of T by the server's object; the test's own answers then replace some.</summary>
        internal static ServedObjects Forward<T>(ServedObjects served, T server)
        {
            foreach (MethodInfo method in typeof(T).GetMethods())
            {
                string name = method.Name;
                served.Serve<T>(name, a =>
                {
                    MethodInfo m = typeof(T).GetMethods().First(x => x.Name == name && x.GetParameters().Length == a.Length);
                    try { return m.Invoke(server, a); }
                    // a member the server has no query for yet answers empty, as for a new invoice (the editor's signing data)
                    catch (TargetInvocationException e) when (e.InnerException is NotImplementedException && m.ReturnType != typeof(void))
                    { return m.ReturnType.IsValueType ? Activator.CreateInstance(m.ReturnType) : null; }
                });
            }
            return served;
        }

        /// <summary>The templates' files of the server's TMPL folder (the shipped forms' among them) as they are now, put back
        /// by the action returned: the tests' own templates of the same forms go with the test.</summary>
        internal static Action KeepTemplates(params string[] names)
        {
            string dir = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMPL");
            var kept = names.ToDictionary(n => n, n => System.IO.File.Exists(System.IO.Path.Combine(dir, n)) ? System.IO.File.ReadAllBytes(System.IO.Path.Combine(dir, n)) : null);
            return () =>
            {
                foreach (var file in kept)
                    if (file.Value == null)
                        System.IO.File.Delete(System.IO.Path.Combine(dir, file.Key));
                    else
                        System.IO.File.WriteAllBytes(System.IO.Path.Combine(dir, file.Key), file.Value);
            };
        }

        /// <summary>A form's template as the designer makes it, with the given fields of its MAIN.</summary>
        internal static VisualDocument Template(params (string, TypeProperty)[] fields)
        {
            var design = new VisualDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            var shema = new ReportShema(new SizeF(5.83f, 8.27f));
            var line = new ReportRow { Table = "MAIN", Height = 0.5f };
            var cell = new ReportDBCell { Table = "MAIN", FieldName = fields[0].Item1, Width = 2f, Height = 0.5f, Digits = -1, isPrinted = true };
            cell.SetFontData("Arial", 0.2f, FontStyle.Regular, GraphicsUnit.Inch);
            line.Add(cell);
            shema.Add(line);
            SetterVisualDocument.SetParam(design, "report", shema);
            PropertyXInfo table = null;
            foreach (var f in fields)
            {
                var field = new PropertyXInfo { Description = f.Item1 };
                SetterPropertyInfo.SetParam(field, "name", f.Item1);
                SetterPropertyInfo.SetParam(field, "type", f.Item2);
                if (table != null)
                    SetterPropertyInfo.AddPropertyInfo(table, field); // the fields after a table are its columns
                else
                    SetterClassInfo.AddPropertyInfo(design.Class, field);
                if (f.Item2 == TypeProperty.typeTable)
                    table = field;
            }
            design.InitNewDoc();
            return design;
        }

        /// <summary>
        /// The firm's register of the month on the main window (past the module's licence), with an issued invoice's
        /// line, over the server's objects on PostgreSQL (Nakl, FiscalAcc, Reps, Org, the forms' and roles' access, RTFs,
        /// the journal, users, queries), the forms J1201002 (of the template given), J1201202 and J1201508 the newest; the
        /// job then runs on it; its rows go after. The correction's form has the template given, else its own fields.
        /// </summary>
        private static void InRegister(DateTime month, VisualDocument invoice, Action<ezvit.FormMain, System.Windows.Forms.UserControl, global::EvreTix.Nakl.DocNaklRst, Window> job, VisualDocument correction = null)
        {
            var provider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(INakl), typeof(global::ZvitPublishedObjects.Server.Nakl).AssemblyQualifiedName, null, null, false);
            provider.AddSimpleType(typeof(IFiscalAcc), typeof(global::ZvitPublishedObjects.Server.FiscalAcc).AssemblyQualifiedName, null, null, false);
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            Clean();
            using (var con = db.NewConnect())
            {
                // the newest invoice and correction forms are these (other tests' forms of these or newer versions go)
                const string newer = "(CHARCODE LIKE 'J12010%' AND CHARCODE >= 'J1201002') OR (CHARCODE LIKE 'J12012%' AND CHARCODE >= 'J1201202') OR CODE IN (@form, @rst, @corr)";
                db.Execute(con, "DELETE FROM CARD WHERE FORM IN (SELECT CODE FROM FORM WHERE " + newer + ")", "form", Form, "rst", RstForm, "corr", CorrForm);
                db.Execute(con, "DELETE FROM FORM WHERE " + newer, "form", Form, "rst", RstForm, "corr", CorrForm);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201002', 'J12010', 'Податкова накладна', 0), " +
                    "(@rst, 'J1201508', 'J12015', 'Реєстр', 0), (@corr, 'J1201202', 'J12012', 'Розрахунок коригування', 0)", "form", Form, "rst", RstForm, "corr", CorrForm);
            }
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = KeepTemplates("J1201002.tmpl", "J1201202.tmpl", "J1201508.tmpl");
            // the invoice's with the fields the register's tool sets, the register's
            reps.SaveOvlFile("J1201002.tmpl", Convert.FromBase64String(invoice.ToBinaryString()), Form);
            reps.SaveOvlFile("J1201202.tmpl", Convert.FromBase64String((correction ?? Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N15", TypeProperty.typeDate))).ToBinaryString()), CorrForm);
            reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), RstForm);
            long firm = Globals.CurrentFirm;
            bool jur = Globals.IsCurrFirmJur;
            Ctx ctx = Globals.Ctx;
            bool modern = Globals.ModernView;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.IsCurrFirmJur = true; // a legal entity's (J) forms
            Globals.ModernView = true; // the invoice opens in the editor UCDocEdit2
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
            Globals.CurrentFirm = Firm;
            SubSystemAccess.ResetCache();
            UserConfig.SaveConfig("UCDocNaklRstMain5", new Dictionary<string, string> { { "per-date", month.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) }, { "per-type", "Month" } });
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            // the other objects the invoice's editor asks, the server's in place
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.RTFDoc.IRTFs), typeof(IJournalEvents), typeof(IManageUsersData), typeof(IGovQry))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()))
                .With(typeof(IJournalEvents), ReportEditorOpenTests.Served(typeof(IJournalEvents), new global::ZvitPublishedObjects.Server.JournalEvents()))
                .With(typeof(IManageUsersData), ReportEditorOpenTests.Served(typeof(IManageUsersData), new global::ZvitPublishedObjects.Server.ManageUsersData()))
                .With(typeof(IGovQry), ReportEditorOpenTests.Served(typeof(IGovQry), new global::ZvitPublishedObjects.Server.GovQry()));
            try
            {
                using (Forward<IManageRolesData>(Forward<IAccessToForms>(Forward<IOrg>(Forward<IReps>(new ServedObjects(), reps), new global::ZvitPublishedObjects.Server.Org()),
                    new global::ZvitPublishedObjects.Server.AccessToForms()), new global::ZvitPublishedObjects.Server.ManageRolesData())
                    // the log-in list empty: the main window makes its first organisation the current one (other tests' rows)
                    .Serve<IOrg>("GetOrgListForLogin", a => new global::ZvitData.OrgDS()))
                using (var main = new ezvit.FormMain())
                {
                    var window = new Window(main);
                    Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                    global::EvreTix.Nakl.UCDocNaklRstMain5.Run(main);
                    main.RefreshView(true);
                    var view = main.TabUserControls.Single(c => c is global::EvreTix.Nakl.UCDocNaklRstMain5);
                    var rst = (global::EvreTix.Nakl.DocNaklRst)view.GetType().GetField("_DocNaklRst", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // the firm's register of the month as a save leaves it (its month and the firm's code, which a load fills in else), with an issued invoice's line
                    using (var con = db.NewConnect())
                    {
                        db.Execute(con, "INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@card, @org, @type, @date, @form, 0)",
                            "card", Rst, "org", Firm, "type", (int)EPeriodType.Month, "date", month, "form", RstForm);
                        db.Execute(con, "INSERT INTO FJ1201501_MAIN (CARDCODE, RSTTYPE, RECNO, HNP, MN, FIRM_EDRPOU) VALUES (@card, @rst, 0, 1, @mn, '12345678')", "card", Rst, "rst", (int)rst.RstType, "mn", month.Month);
                        db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1, TAB2_A4) VALUES (@card, 1, '1', 'ТОВ Покупець')", "card", Rst);
                    }
                    view.GetType().GetMethod("refresh_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                    job(main, view, rst, window);
                    foreach (var tab in main.TabUserControls.Where(c => c != view).ToList())
                        tab.Dispose();
                }
            }
            finally
            {
                restore();
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                UserConfig.SaveConfig("UCDocNaklRstMain5", new Dictionary<string, string>());
                Globals.CurrentFirm = firm;
                Globals.IsCurrFirmJur = jur;
                Globals.ModernView = modern;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
                Clean();
            }
        }

        /// <summary>The firm's register, invoices and their lines.</summary>
        private static void Clean()
        {
            System.Transactions.Transaction.Current = null;
            var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
            using (var con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM FJ1201501_TAB2 WHERE CARDCODE = @card", "card", Rst);
                db.Execute(con, "DELETE FROM FJ1201501_TAB1 WHERE CARDCODE = @card", "card", Rst);
                db.Execute(con, "DELETE FROM FJ1201501_MAIN WHERE CARDCODE = @card", "card", Rst);
                db.Execute(con, "DELETE FROM FJ1201002_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                db.Execute(con, "DELETE FROM FJ1201202_TAB1 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            }
        }

        [Fact]
        public void ANewInvoiceAndCorrectionAreEnteredAsTheRegistersNextIssuedLines()
        {
            InRegister(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N11", TypeProperty.typeDate), ("TAB1", TypeProperty.typeTable), ("TAB1_A9", TypeProperty.typeText)), (main, view, rst, window) =>
                {
                    view.GetType().GetMethod("addnakl1_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null }); // the tool "new tax invoice"

                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages)); // the invoice opened in its editor
                    Func<int, string, string, System.Data.DataRow> line = (form, main_, date) =>
                    {
                        long invoice = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = @form", "org", Firm, "form", form));
                        var rows = new System.Data.DataTable();
                        global::ZvData.DB.FillTableNC(rows, "SELECT T.CODE, T.TAB2_A1, T.NAKLTYPE, T.TAB2_A2, M.RSTCODE, M." + date + " AS N11 FROM FJ1201501_TAB2 T JOIN " + main_ +
                            " M ON M.CARDCODE = T.NAKLCODE WHERE T.CARDCODE = @rst AND T.NAKLCODE = @inv", "rst", Rst, "inv", invoice);
                        return Assert.Single(rows.Rows.Cast<System.Data.DataRow>());
                    };
                    System.Data.DataRow row = line(Form, "FJ1201002_MAIN", "N11");
                    Assert.Equal("2", row["TAB2_A1"]); // after the register's line 1
                    Assert.Equal(1, Convert.ToInt32(row["NAKLTYPE"])); // a tax invoice
                    Assert.Equal(row["CODE"], row["RSTCODE"]); // the invoice knows its line
                    Assert.Equal(Convert.ToDateTime(row["N11"]).Date, Convert.ToDateTime(row["TAB2_A2"])); // the line filled from the invoice

                    view.GetType().GetMethod("addnakl2_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null }); // "new correction"
                    Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                    row = line(CorrForm, "FJ1201202_MAIN", "N15");
                    Assert.Equal("3", row["TAB2_A1"]);
                    Assert.Equal(2, Convert.ToInt32(row["NAKLTYPE"])); // a correction
                    Assert.Equal(row["CODE"], row["RSTCODE"]);
                    Assert.Equal(Convert.ToDateTime(row["N11"]).Date, Convert.ToDateTime(row["TAB2_A2"]));
                });
        }

        /// <summary>
        /// A new tax invoice (addnakl1) filled in its editor: two lines and the totals (typed: the form's formulas are
        /// VBScript, which the engine's stand-in does not run), its check failing on the buyer's empty name, then saved,
        /// closed and opened again from the register's line (edit_rec) with its lines and totals; the register's line
        /// read anew carries the buyer and the sums of the saved invoice.
        /// </summary>
        [Fact]
        public void ANewInvoiceIsFilledCheckedSavedAndOpensAgainFromTheRegistersLine()
        {
            // the lines' columns of the test's template, as an update brings them with the form
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("ALTER TABLE FJ1201002_TAB1 ADD COLUMN IF NOT EXISTS TAB1_A13 varchar, ADD COLUMN IF NOT EXISTS TAB1_A10 numeric");
            VisualDocument invoice = Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N11", TypeProperty.typeDate),
                ("CHECKCONTR", TypeProperty.typeLong), ("A5_7", TypeProperty.typeFloat), ("A6_7", TypeProperty.typeFloat), ("TAB1", TypeProperty.typeTable), ("TAB1_A13", TypeProperty.typeText), ("TAB1_A10", TypeProperty.typeFloat));
            invoice.GetPropertyInfoByName("N3").Required = true;
            // of December 2014: an invoice of a later date wants a form of a version above 7 (UCDocEdit2.SaveDocument), whose
            // tables the register's fill does not read (it reads FJ1201002's for any version)
            InRegister(new DateTime(2014, 12, 1), invoice, (main, view, rst, window) =>
            {
                Func<global::EvreTix.UCDocEdit2> editor = () => main.TabUserControls.OfType<global::EvreTix.UCDocMain2>().Single().CurDoc;
                view.GetType().GetMethod("addnakl1_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                VisualDocument doc = editor().VisualDoc;
                doc.AddTableRow("TAB1", -1);
                doc.AddTableRow("TAB1", 0);
                doc.SetTableField("TAB1", 0, "TAB1_A13", "Молоко");
                doc.SetTableField("TAB1", 0, "TAB1_A10", "600");
                doc.SetTableField("TAB1", 1, "TAB1_A13", "Сир");
                doc.SetTableField("TAB1", 1, "TAB1_A10", "400");
                doc.SetTableField("MAIN", 0, "A5_7", "1000");
                doc.SetTableField("MAIN", 0, "A6_7", "200");
                editor().CheckDocument(false);
                Assert.Contains(editor().Doc.ErrorInfo, e => e.filedName == "N3");
                doc.SetTableField("MAIN", 0, "N3", "ТОВ Покупець 2");
                editor().CheckDocument(false); // an invoice's save does not check it (its route is not the editor's own 2)
                Assert.Null(editor().Doc.ErrorInfo);
                editor().SaveDocument(true, false);
                long card = editor().Doc.FCardCode;
                main.TabUserControls.OfType<global::EvreTix.UCDocMain2>().Single().Dispose();

                ((global::EvreTix.Nakl.UCDocNaklRstMain5)view).RefreshView(); // the register shown again reads its lines anew
                var line = rst.DS.FJ1201501_TAB2.Single(r => !r.IsNAKLCODENull() && r.NAKLCODE == card);
                Assert.Equal("ТОВ Покупець 2", line.TAB2_A4);
                Assert.Equal(1000.0, Convert.ToDouble(line["TAB2_A7"]));
                Assert.Equal(200.0, Convert.ToDouble(line["TAB2_A8"]));
                Assert.Equal(1200.0, Convert.ToDouble(line["TAB2_A6"]));
                object issued = view.GetType().GetField("_DocNaklRst2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view); // the issued invoices' tab
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)issued.GetType().GetField("uGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(issued);
                grid.ActiveRow = grid.Rows.Single(r => Convert.ToInt64(r.Cells["NAKLCODE"].Value is DBNull ? 0 : r.Cells["NAKLCODE"].Value) == card);
                issued.GetType().GetMethod("edit_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(issued, new object[] { null }); // its line's double click

                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                doc = editor().VisualDoc;
                Assert.Equal(card, editor().Doc.FCardCode);
                Assert.Equal("ТОВ Покупець 2", doc.GetTableField("MAIN", 0, "N3", false));
                Assert.Equal(1000.0, Convert.ToDouble(doc.GetTableField("MAIN", 0, "A5_7", false)));
                Assert.Equal(2, doc.GetTable("TAB1").GetRowCount());
                Assert.Equal("Сир", doc.GetTable("TAB1").GetRow(1).GetValue("TAB1_A13"));
                Assert.Equal(400.0, Convert.ToDouble(doc.GetTable("TAB1").GetRow(1).GetValue("TAB1_A10")));
            });
        }

        /// <summary>
        /// A line added on the issued invoices' tab, numbered automatically, while lines hold the counter's value (1) and
        /// the next one (2): it gets a RECNO that no other line has.
        /// </summary>
        [Fact]
        public void ALineAddedWhileTheNextRecnosAreTakenGetsAFreeOne()
        {
            InRegister(new DateTime(2014, 12, 1), Template(("N3", TypeProperty.typeText)), (main, view, rst, window) =>
            {
                System.Transactions.Transaction.Current = null;
                var db = global::ZvitServerData.DataFactory.GetZInterface<global::ZvitServerData.IZvData>();
                using (var con = db.NewConnect())
                    db.Execute(con, "INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1, TAB2_A4) VALUES (@card, 2, '2', 'ТОВ Покупець 2')", "card", Rst);
                view.GetType().GetMethod("refresh_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                object issued = view.GetType().GetField("_DocNaklRst2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                issued.GetType().GetField("RowCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(issued, 1);
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)issued.GetType().GetField("uGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(issued);
                Assert.True(grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AddNew));
                var recnos = grid.Rows.Select(r => Convert.ToInt64(r.Cells["RECNO"].Value)).ToList();
                Assert.Equal(3, recnos.Count);
                Assert.Equal(recnos.Count, recnos.Distinct().Count());
            });
        }

        /// <summary>
        /// A received tax invoice of the month (NAKL_TYPE 0) that no line holds: listed on the register's tab of absent
        /// documents with its seller, ticked and imported (imp_rec, the period's dialog FormNaklSelPer answered OK,
        /// DocNaklRst.ImportNakl, INakl.ConvertDocNaklToLine) it becomes the register's received line (INaklData2.AddNakl's
        /// FJ1201501_TAB1, filled from the invoice by UpdateNakl); the register shown again holds it on the received
        /// invoices' tab beside the issued line.
        /// </summary>
        [Fact]
        public void AReceivedInvoiceIsImportedAsTheRegistersReceivedLineBesideTheIssuedOne()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            InRegister(month, Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N11", TypeProperty.typeDate),
                ("N2_1", TypeProperty.typeText), ("FIRM_NAME", TypeProperty.typeText), ("FIRM_INN", TypeProperty.typeText), ("A5_7", TypeProperty.typeFloat), ("A6_7", TypeProperty.typeFloat)), (main, view, rst, window) =>
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@inv, @org, @type, @date, @form, 0)",
                    "inv", Received, "org", Firm, "type", (int)EPeriodType.Month, "date", month, "form", Form);
                global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11, N2_1, FIRM_NAME, FIRM_INN, A5_7, A6_7) VALUES (@inv, @org, 0, @date, '15', 'ТОВ Постачальник', '987654321098', 500, 100)",
                    "inv", Received, "org", Firm, "date", month.AddDays(2));
                var tabs = ImportFromAbsentTab(view, window, "ТОВ Постачальник");

                main.Show(); // a tab reads its lines when shown
                tabs.Tabs["in"].Selected = true;
                tabs.Tabs["in"].Active = true; // the received invoices' tab
                var received = rst.DS.FJ1201501_TAB1.Single(r => !r.IsNAKLCODENull() && r.NAKLCODE == Received);
                Assert.Equal("1", received.TAB1_A1); // the received invoices' first line
                Assert.Equal("ТОВ Постачальник", received.TAB1_A4);
                Assert.Equal("987654321098", received.TAB1_A5);
                Assert.Equal(month.AddDays(2), received.TAB1_DTVP);
                Assert.Equal(500.0, received.TAB1_A7);
                Assert.Equal(100.0, received.TAB1_A8);
                Assert.Equal(600.0, received.TAB1_A6);
                Assert.Equal(received.CODE, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT RSTCODE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", Received))); // the invoice knows its line
                object incoming = view.GetType().GetField("_DocNaklRst1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)incoming.GetType().GetField("uGrid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(incoming);
                Assert.Contains(grid.Rows, r => Equals(r.Cells["TAB1_A4"].Value, "ТОВ Постачальник"));
                tabs.Tabs["out"].Selected = true;
                tabs.Tabs["out"].Active = true; // the issued invoices' tab: the issued line beside it
                view.GetType().GetMethod("refresh_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                Assert.Equal("ТОВ Покупець", Assert.Single(rst.DS.FJ1201501_TAB2).TAB2_A4);
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
            });
            UserConfig.SaveConfig("Grid.UCNaklSelect.uGrid", new Dictionary<string, string>()); // the absent tab's grid view
        }

        /// <summary>
        /// The register's one absent document (the tab "absent"), its partner as given, ticked and imported by the tool
        /// imp_rec, the import's dialogs answered as the user does (the period's FormNaklSelPer OK, the protocol closed, the
        /// partial editor of a document without its code closed as it is); no message, and the tab lists it no more, unless
        /// not imported. The view's tabs come back.
        /// </summary>
        private static Infragistics.Win.UltraWinTabControl.UltraTabControl ImportFromAbsentTab(System.Windows.Forms.UserControl view, Window window, string partner, bool imported = true)
        {
            var tabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)view.GetType().GetField("tcView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            tabs.Tabs["absent"].Selected = true;
            tabs.Tabs["absent"].Active = true;
            window.Messages.RemoveAll(m => m == global::ZvitShared.Resource.NaklResource.SaveDoc); // leaving the register's tab asks to save it, answered not Yes
            var absent = (global::EvreTix.Nakl.UCNaklSelect)view.GetType().GetField("_DocNaklSelect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            var row = Assert.Single(absent.FGrid.Rows);
            Assert.Equal(partner, row.Cells["FIRMNAME"].Value);
            row.Cells["PERIODCHECK"].Value = 1;
            Func<System.Windows.Forms.Control, IEnumerable<System.Windows.Forms.Control>> all = null;
            all = c => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible).ToList())
                        if (form is global::EvreTix.Nakl.FormNaklSelPer)
                            form.Controls.Find("btOK", true).OfType<DevExpress.XtraEditors.SimpleButton>().Single().PerformClick();
                        else if (form is FormTextPrm)
                            all(form).OfType<System.Windows.Forms.Button>().First(b => b.Text == "Закрити").PerformClick();
                        else if (form.Tag is global::EvreTix.Doc.IUCDocEdit)
                            form.Close();
                };
                answer.Start();
                view.GetType().GetMethod("imp_rec_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null });
                answer.Stop();
            }
            if (imported)
            {
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
                Assert.Empty(absent.FGrid.Rows);
            }
            return tabs;
        }

        /// <summary>
        /// A received correction (Appendix 2, NAKL_TYPE 0) of the month with its sums' code (PKRED 13) that no line holds:
        /// listed on the absent documents' tab with its code and imported without asking for it, it becomes the
        /// register's received line (INaklData2.AddNakl's FJ1201501_TAB1), filled by UpdateNakl's rules for a correction
        /// (seller, date, the sums by PKRED over its lines, a correction's mark); the correction knows its line.
        /// </summary>
        [Fact]
        public void AReceivedCorrectionIsImportedAsTheRegistersReceivedLine()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            VisualDocument correction = Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N15", TypeProperty.typeDate),
                ("N1", TypeProperty.typeText), ("N2", TypeProperty.typeDate), ("N2_1", TypeProperty.typeText), ("FIRM_NAME", TypeProperty.typeText), ("FIRM_INN", TypeProperty.typeText),
                ("PKRED", TypeProperty.typeLong), ("A1_9", TypeProperty.typeFloat), ("A2_9", TypeProperty.typeFloat));
            InRegister(month, Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N11", TypeProperty.typeDate)), (main, view, rst, window) =>
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@corr, @org, @type, @date, @form, 0)",
                    "corr", ReceivedCorrection, "org", Firm, "type", (int)EPeriodType.Month, "date", month, "form", CorrForm);
                global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201202_MAIN (CARDCODE, IDORG, NAKL_TYPE, N15, N1, N2, N2_1, FIRM_NAME, FIRM_INN, PKRED, A1_9, A2_9) " +
                    "VALUES (@corr, @org, 0, @date, '4', @inv, '15', 'ТОВ Постачальник', '987654321098', 13, -100, -20)",
                    "corr", ReceivedCorrection, "org", Firm, "date", month.AddDays(3), "inv", month.AddMonths(-1));
                global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201202_TAB1 (CARDCODE, RECNO) VALUES (@corr, 1)", "corr", ReceivedCorrection); // its line (the sums of code 13 are its MAIN's)
                var tabs = ImportFromAbsentTab(view, window, "ТОВ Постачальник");

                main.Show(); // a tab reads its lines when shown
                tabs.Tabs["in"].Selected = true;
                tabs.Tabs["in"].Active = true;
                var received = rst.DS.FJ1201501_TAB1.Single(r => !r.IsNAKLCODENull() && r.NAKLCODE == ReceivedCorrection);
                Assert.Equal("1", received.TAB1_A1);
                Assert.Equal(2, received.NAKLTYPE); // a correction
                Assert.Equal(1, received.TAB1_KOR);
                Assert.Equal(13, received.PKRED);
                Assert.Equal("ТОВ Постачальник", received.TAB1_A4);
                Assert.Equal(month.AddDays(3), received.TAB1_DTVP);
                Assert.Equal(-100.0, received.TAB1_A7);
                Assert.Equal(-20.0, received.TAB1_A8);
                Assert.Equal(-120.0, received.TAB1_A6);
                Assert.Equal(received.CODE, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT RSTCODE FROM FJ1201202_MAIN WHERE CARDCODE = @corr", "corr", ReceivedCorrection)));
                Assert.True(window.Messages.Count == 0, string.Join("\n", window.Messages));
            }, correction);
            UserConfig.SaveConfig("Grid.UCNaklSelect.uGrid", new Dictionary<string, string>());
        }

        /// <summary>
        /// A received correction without its sums' code (its fill gives no sums without one): the import says to choose it
        /// (NaklResource.selectcode) and opens the correction in the partial editor (DocNaklRst.Open); closed with no code
        /// chosen, the import stops: no line, the correction still absent.
        /// </summary>
        [Fact]
        public void AReceivedCorrectionWithoutItsCodeIsNotImportedWhenNoneIsChosen()
        {
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            VisualDocument correction = Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N15", TypeProperty.typeDate),
                ("FIRM_NAME", TypeProperty.typeText), ("PKRED", TypeProperty.typeLong), ("A1_9", TypeProperty.typeFloat));
            InRegister(month, Template(("N3", TypeProperty.typeText), ("NAKL_TYPE", TypeProperty.typeLong), ("RSTTYPE", TypeProperty.typeLong), ("N11", TypeProperty.typeDate)), (main, view, rst, window) =>
            {
                global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, FORM, MOVETYPE) VALUES (@corr, @org, @type, @date, @form, 0)",
                    "corr", ReceivedCorrection, "org", Firm, "type", (int)EPeriodType.Month, "date", month, "form", CorrForm);
                global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201202_MAIN (CARDCODE, IDORG, NAKL_TYPE, N15, FIRM_NAME, A1_9) VALUES (@corr, @org, 0, @date, 'ТОВ Постачальник', -100)",
                    "corr", ReceivedCorrection, "org", Firm, "date", month.AddDays(3));
                ImportFromAbsentTab(view, window, "ТОВ Постачальник", false);

                // then the editor's save on closing warns that the old form's date may not pass 2014
                Assert.Equal(global::ZvitShared.Resource.NaklResource.selectcode, window.Messages[0]);
                var absent = (global::EvreTix.Nakl.UCNaklSelect)view.GetType().GetField("_DocNaklSelect", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                Assert.Single(absent.FGrid.Rows);
                Assert.Equal(0L, Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FJ1201501_TAB1 WHERE NAKLCODE = @corr", "corr", ReceivedCorrection)));
            }, correction);
            UserConfig.SaveConfig("Grid.UCNaklSelect.uGrid", new Dictionary<string, string>());
        }
    }
}
