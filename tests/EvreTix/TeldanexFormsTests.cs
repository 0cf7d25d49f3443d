using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// The social reporting's forms as the document editor opens them (UCDocMain2.OpenDocView of a card, as the journals
    /// open one): the editor puts the form's own grid in place of its layout, the grid takes the firm's persons from
    /// the persons' book (the picker FormZvitSpr over UCPersonSpr, the server's book "physpersons"), the editor checks
    /// and saves it. The server's objects answer in place; the form's tables are made as an update brings them.
    /// </summary>
    public class TeldanexFormsTests
    {
        private static PropertyXInfo Field(string name, TypeProperty type)
        {
            var f = new PropertyXInfo { Description = name };
            SetterPropertyInfo.SetParam(f, "name", name);
            SetterPropertyInfo.SetParam(f, "type", type);
            return f;
        }

        /// <summary>The joint report's appendix 1's table, as an update brings it.</summary>
        internal const string Dod1Tab1 = "CREATE TABLE IF NOT EXISTS FJ0510106_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint, ROWNUM integer,"
            + " NUMIDENT varchar, LN varchar, NM varchar, FTN varchar, UKR_GROMAD integer, ST varchar, STNAME varchar, ZO integer, PAY_TP integer,"
            + " PAY_MNTH integer, PAY_YEAR integer, KD_NP integer, KD_NZP integer, KD_PTV integer, KD_VP integer, SUM_TOTAL numeric, SUM_MAX numeric,"
            + " SUM_DIFF numeric, SUM_INS numeric, SUM_NARAH numeric, OTK integer, EXP integer, NRM integer, NRC integer, OZN integer, OTD integer)";

        /// <summary>The form's template: its own fields and its table TAB1 with the grid's columns.</summary>
        internal static VisualDocument Template(string[] main, string[] tab1, string[] text)
        {
            Func<string, TypeProperty> type = name => Array.IndexOf(text, name.Replace("TAB1_", "")) >= 0 ? TypeProperty.typeText
                : name.Contains("SUM") || name == "DECRCOEF" ? TypeProperty.typeFloat : TypeProperty.typeLong;
            var design = new VisualDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            var shema = new ReportShema(new SizeF(5.83f, 8.27f));
            var line = new ReportRow { Table = "MAIN", Height = 0.5f };
            var cell = new ReportDBCell { Table = "MAIN", FieldName = main[main.Length - 1], Width = 2f, Height = 0.5f, Digits = -1, isPrinted = true };
            cell.SetFontData("Arial", 0.2f, FontStyle.Regular, GraphicsUnit.Inch);
            line.Add(cell);
            shema.Add(line);
            SetterVisualDocument.SetParam(design, "report", shema);
            foreach (string name in main)
                SetterClassInfo.AddPropertyInfo(design.Class, Field(name, type(name)));
            var rows = Field("TAB1", TypeProperty.typeTable);
            foreach (string name in tab1)
                SetterPropertyInfo.AddPropertyInfo(rows, Field(name, type(name)));
            SetterClassInfo.AddPropertyInfo(design.Class, rows);
            design.InitNewDoc();
            return design;
        }

        /// <summary>Clicks the picker's choice once it shows (its current row: the book's first person).</summary>
        private static Timer ChooseInPicker()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form picker = Application.OpenForms.OfType<global::EvreTix.FormZvitSpr>().FirstOrDefault();
                if (picker == null || !picker.Visible) return;
                timer.Stop();
                typeof(global::EvreTix.FormZvitSpr).GetMethod("ubtnSelect_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(picker, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            return timer;
        }

        private const long Org = 900000406;

        /// <summary>
        /// The form (its FORM row, its template kept by the server, its tables made by the given statements; a shipped
        /// form's own where no fields are given) and the firm's one person; a new card of it opened in the editor, as the journals open one, and handed to the job
        /// with the editor's grid. The picker that the grid opens chooses the person.
        /// </summary>
        private static void Run(int form, string charCode, string[] main, string[] tab1, string[] tables, Action<global::EvreTix.UCDocEdit2, object, long> job,
            params string[] text)
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Org);
                if (main != null)
                {
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                    db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, @charcode, @grp, 'Таблиця 6', 0)",
                        "form", form, "charcode", charCode, "grp", charCode.Substring(0, 5));
                }
                foreach (string table in tables)
                    db.Execute(con, table);
                db.Execute(con, "INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, LASTNAME, FIRSTNAME, MIDDLENAME, WORKBOOK, WOFEE, SEX)"
                    + " VALUES (@org, '2345678901', 'Петренко Іван Степанович', 'Петренко', 'Іван', 'Степанович', 1, 0, 0)", "org", Org);
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            if (main != null)
                server.SaveOvlFile(charCode + ".tmpl", Convert.FromBase64String(Template(main, tab1, text.Concat(new[] { "NUMIDENT", "LN", "NM", "FTN", "STNAME", "FIRM_EDRPOU" }).ToArray()).ToBinaryString()), form);
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);

            var window = new ReportEditorOpenTests.MainWindow();
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            long user = Globals.UserID;
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the settings the picker and the editor keep go with this user
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = Org };
            Globals.CurrentFirm = Org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(global::ZvitInterface.RTFDoc.IRTFs),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry), typeof(IRefBook), typeof(IMonthPers), typeof(IEsv1Df))
                .With(typeof(IReps), reps)
                .With(typeof(IEsv1Df), ReportEditorOpenTests.Served(typeof(IEsv1Df), new global::ZvitPublishedObjects.Server.Esv1Df()))
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()))
                .With(typeof(IRefBook), ReportEditorOpenTests.Served(typeof(IRefBook), new global::ZvitPublishedObjects.Server.RefBook()))
                .With(typeof(IMonthPers), ReportEditorOpenTests.Served(typeof(IMonthPers), new global::ZvitPublishedObjects.Server.MonthPers()));
            Timer picker = null;
            try
            {
                reps.UnloadTemplateByCode(form);
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.TELDANEX);
                object grid = typeof(global::EvreTix.UCDocEdit2).GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
                picker = ChooseInPicker();
                job(editor, grid, card);
                ((Control)window.Tabs[0]).Dispose();
            }
            finally
            {
                picker?.Dispose();
                typeof(global::ZvitShared.Helpers.DocPropsHelperCom).GetField("_SendSttNames", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                string settings = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                if (System.IO.Directory.Exists(settings))
                    System.IO.Directory.Delete(settings, true);
                Globals.UserID = user;
            }
        }

        /// <summary>The check finds no error in the grid's rows, and the save goes through.</summary>
        private static void CheckAndSave(global::EvreTix.UCDocEdit2 editor)
        {
            editor.CheckDocument(true);
            if (editor.Doc.ErrorInfo != null)
                Assert.Empty(editor.Doc.ErrorInfo);
            editor.SaveDocument(true, false);
        }

        private static DataRow Saved(string sql, long card)
        {
            var saved = new DataTable();
            ZvData.DB.FillTableNC(saved, sql, "card", card);
            return Assert.Single(saved.Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Table 6 of the monthly personification (form P0406B01): the editor opens its grid (UCIndaniGrid), the grid's
        /// "add" fills a row from the chosen person (tax number, names split and upper-cased, work book mark), the check
        /// finds no error, and the save writes the rows through the server's IMonthPers into FP0406B01_TAB1.
        /// </summary>
        [Fact]
        public void MonthlyPersonificationTable6IsFilledFromThePersonsBookCheckedAndSaved()
        {
            Run(5860, "P0406B01", null, null, new string[0], // the shipped form, its tables and template
                (editor, eForm, card) =>
                {
                    var grid = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UGrids.UCIndaniGrid>(eForm);
                    grid.AddTableRow();
                    DataRow row = grid.TAB1.Rows.Cast<DataRow>().Single(r => r["TAB1_NUMIDENT"] != DBNull.Value);
                    Assert.Equal("ПЕТРЕНКО", row["TAB1_LN"]);
                    Assert.Equal("ІВАН", row["TAB1_NM"]);
                    Assert.Equal("СТЕПАНОВИЧ", row["TAB1_FTN"]);
                    Assert.Equal(1, Convert.ToInt32(row["TAB1_OTK"]));
                    CheckAndSave(editor);
                    Assert.Equal(new object[] { "2345678901", "ПЕТРЕНКО", 1 },
                        Saved("SELECT TAB1_NUMIDENT, TAB1_LN, TAB1_OTK FROM FP0406B01_TAB1 WHERE CARDCODE = @card", card).ItemArray);
                });
        }

        /// <summary>
        /// Table 6 of the contribution report (E0406I01): the editor opens its grid (Contribution's UCIndaniGrid), a row
        /// added in the grid is current, the grid's "add" fills it from the chosen person (the card's names, the sex turned into the
        /// report's mark), and the save writes the document through IReps into the form's table.
        /// </summary>
        [Fact]
        public void ContributionTable6IsFilledFromThePersonsBookCheckedAndSaved()
        {
            string[] tab1 = { "CODE", "CARDCODE", "RECNO", "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "UKR_GROMAD", "ST", "STNAME", "ZO", "PAY_TP", "PAY_MNTH",
                "PAY_YEAR", "KD_NP", "KD_NZP", "KD_PTV", "KD_VP", "SUM_TOTAL", "SUM_MAX", "SUM_DIFF", "SUM_INS", "SUM_NARAH", "OTK", "EXP", "NRC" };
            Run(900000407, "E0406I01", new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" }, tab1,
                new[]
                {
                    "CREATE TABLE IF NOT EXISTS FE0406I01_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, CODE bigint, FIRM_EDRPOU varchar)",
                    "CREATE TABLE IF NOT EXISTS FE0406I01_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint, ROWNUM integer,"
                    + " NUMIDENT varchar, LN varchar, NM varchar, FTN varchar, UKR_GROMAD integer, ST integer, STNAME varchar, ZO integer, PAY_TP integer,"
                    + " PAY_MNTH integer, PAY_YEAR integer, KD_NP integer, KD_NZP integer, KD_PTV integer, KD_VP integer, SUM_TOTAL numeric, SUM_MAX numeric,"
                    + " SUM_DIFF numeric, SUM_INS numeric, SUM_NARAH numeric, OTK integer, EXP integer, NRC integer)",
                },
                (editor, eForm, card) =>
                {
                    var grid = Assert.IsType<global::EvreTix.TELDANEX.Contribution.UGrids.UCIndaniGrid>(eForm);
                    var rows = (Infragistics.Win.UltraWinGrid.UltraGrid)grid.GetType().GetField("uGridDocTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grid);
                    grid.TAB1.Rows.Add(grid.TAB1.NewRow()); // the grid's add-new row ("Добавить ..."), where "add" puts the person
                    rows.ActiveRow = rows.Rows[0];
                    grid.AddTableRow();
                    DataRow row = grid.TAB1.Rows.Cast<DataRow>().Single(r => r["NUMIDENT"] != DBNull.Value);
                    Assert.Equal("ПЕТРЕНКО", row["LN"]);
                    Assert.Equal(1, Convert.ToInt32(row["ST"]));
                    CheckAndSave(editor);
                    Assert.Equal(new object[] { "2345678901", "ПЕТРЕНКО", "ІВАН", 1 },
                        Saved("SELECT NUMIDENT, LN, NM, ST FROM FE0406I01_TAB1 WHERE CARDCODE = @card", card).ItemArray);
                });
        }
        /// <summary>
        /// Appendix 1 of the joint ESV and 1DF report (J0510106): the editor opens its form (UCEsv1DfDod1EForm), with the
        /// quarter's month given its "add" takes the chosen person into a new row (the card's names, the sex as the
        /// report's mark and its letter), and the save writes the document through IReps into the form's table.
        /// </summary>
        [Fact]
        public void Esv1DfAppendix1IsFilledFromThePersonsBookCheckedAndSaved()
        {
            string[] main = { "NMONTHKV", "PNUM1", "H01", "H02", "DECRCOEF", "PAGE_SUM_MAX", "PAGE_SUM_TOTAL", "PAGE_SUM_INS", "PAGE_SUM_DIFF", "PAGE_SUM_NARAH" };
            string[] tab1 = { "CODE", "RECNO", "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "UKR_GROMAD", "ST", "STNAME", "ZO", "PAY_TP", "PAY_MNTH", "PAY_YEAR",
                "KD_NP", "KD_NZP", "KD_PTV", "KD_VP", "SUM_TOTAL", "SUM_MAX", "SUM_DIFF", "SUM_INS", "SUM_NARAH", "OTK", "EXP", "NRM", "NRC", "OZN", "OTD" };
            Run(900000408, "J0510106", main, tab1,
                new[]
                {
                    "CREATE TABLE IF NOT EXISTS FJ0510106_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NMONTHKV integer,"
                    + " PNUM1 integer, H01 integer, H02 integer, DECRCOEF numeric, PAGE_SUM_MAX numeric, PAGE_SUM_TOTAL numeric, PAGE_SUM_INS numeric,"
                    + " PAGE_SUM_DIFF numeric, PAGE_SUM_NARAH numeric)",
                    Dod1Tab1,
                },
                (editor, eForm, card) =>
                {
                    var form = Assert.IsType<global::EvreTix.Esv1Df.EForms.UCEsv1DfDod1EForm>(eForm);
                    editor.VisualDoc.SetValue("NMONTHKV", 1L);
                    form.AddTableRow();
                    var rows = editor.VisualDoc.GetTable("TAB1"); // the form edits the document's own table
                    Assert.Equal(1, rows.GetRowCount());
                    Assert.Equal("ПЕТРЕНКО", rows.GetRow(0).GetValue("LN"));
                    CheckAndSave(editor);
                    Assert.Equal(new object[] { "2345678901", "ПЕТРЕНКО", "ІВАН", "1", "Ч" },
                        Saved("SELECT NUMIDENT, LN, NM, ST, STNAME FROM FJ0510106_TAB1 WHERE CARDCODE = @card", card).ItemArray);
                }, "ST");
        }

        /// <summary>
        /// Appendix 1 of the joint report (J0510106): the person that "add" takes into the empty table is its row number 1,
        /// on the form and as saved.
        /// </summary>
        [Fact]
        public void Esv1DfAppendix1NumbersTheAddedPersonAsRowOne()
        {
            string[] main = { "NMONTHKV", "PNUM1", "H01", "H02", "DECRCOEF", "PAGE_SUM_MAX", "PAGE_SUM_TOTAL", "PAGE_SUM_INS", "PAGE_SUM_DIFF", "PAGE_SUM_NARAH" };
            string[] tab1 = { "CODE", "RECNO", "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "UKR_GROMAD", "ST", "STNAME", "ZO", "PAY_TP", "PAY_MNTH", "PAY_YEAR",
                "KD_NP", "KD_NZP", "KD_PTV", "KD_VP", "SUM_TOTAL", "SUM_MAX", "SUM_DIFF", "SUM_INS", "SUM_NARAH", "OTK", "EXP", "NRM", "NRC", "OZN", "OTD" };
            Run(900000408, "J0510106", main, tab1,
                new[]
                {
                    "CREATE TABLE IF NOT EXISTS FJ0510106_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NMONTHKV integer,"
                    + " PNUM1 integer, H01 integer, H02 integer, DECRCOEF numeric, PAGE_SUM_MAX numeric, PAGE_SUM_TOTAL numeric, PAGE_SUM_INS numeric,"
                    + " PAGE_SUM_DIFF numeric, PAGE_SUM_NARAH numeric)",
                    Dod1Tab1,
                },
                (editor, eForm, card) =>
                {
                    var form = Assert.IsType<global::EvreTix.Esv1Df.EForms.UCEsv1DfDod1EForm>(eForm);
                    editor.VisualDoc.SetValue("NMONTHKV", 1L);
                    form.AddTableRow();
                    Assert.Equal(1L, Convert.ToInt64(editor.VisualDoc.GetTable("TAB1").GetRow(0).GetValue("ROWNUM")));
                    CheckAndSave(editor);
                    Assert.Equal(1, Convert.ToInt32(Saved("SELECT ROWNUM FROM FJ0510106_TAB1 WHERE CARDCODE = @card", card)[0]));
                }, "ST");
        }

        /// <summary>
        /// Appendix 6 of the joint report (J0510606): the editor opens its form (UCEsv1DfDod6EForm); with the quarter's month
        /// given, its fill from the persons (AutoFillFromPersons) takes the rows that the server's IEsv1Df makes of the firm's
        /// persons' insurance periods in that month (FillDod6, GetDod6Tab1): the names, the period's ground and its first and
        /// last day in the month, its order's number.
        /// </summary>
        [Fact]
        public void Esv1DfAppendix6IsFilledFromThePersonsInsurancePeriods()
        {
            string[] tab1 = { "CODE", "RECNO", "ROWNUM", "UKR_GROMAD", "NUMIDENT", "C_PID", "LN", "NM", "FTN", "START_DT", "STOP_DT", "DAYS", "HH", "MM",
                "NORMA_1", "NORMA_2", "NORMA_3", "NUM_NAK", "DT_NAK", "SEAZON", "OZN" };
            Run(900000409, "J0510606", new[] { "NMONTHKV", "PNUM1", "H01" }, tab1,
                new[]
                {
                    "CREATE TABLE IF NOT EXISTS FJ0510606_MAIN (CARDCODE bigint PRIMARY KEY REFERENCES CARD (CODE) ON DELETE CASCADE, NMONTHKV integer, PNUM1 integer, H01 integer)",
                    "CREATE TABLE IF NOT EXISTS FJ0510606_TAB1 (CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE, RECNO integer, CODE bigint, ROWNUM integer,"
                    + " UKR_GROMAD integer, NUMIDENT varchar, C_PID varchar, LN varchar, NM varchar, FTN varchar, START_DT integer, STOP_DT integer, DAYS integer,"
                    + " HH integer, MM integer, NORMA_1 integer, NORMA_2 integer, NORMA_3 integer, NUM_NAK varchar, DT_NAK date, SEAZON integer, OZN integer)",
                    "DELETE FROM HBPFU04 WHERE CODE = 42",
                    "INSERT INTO HBPFU04 (CODE, NUM, NAME) VALUES (42, 'ЗП3013А1', 'Спецстаж')",
                },
                (editor, eForm, card) =>
                {
                    ZvData.DB.ExecuteNC("INSERT INTO PHYSPERSONSEXP (PERSCODE, PFUEXPCODE, DATEBEG, NUM_NAK) SELECT CODE, 42, @beg, '15-к' FROM PHYSPERSONS WHERE IDORG = @org",
                        "beg", new DateTime(2026, 3, 10), "org", Org);
                    var form = Assert.IsType<global::EvreTix.Esv1Df.EForms.UCEsv1DfDod6EForm>(eForm);
                    editor.VisualDoc.SetValue("NMONTHKV", 3L);
                    form.AutoFillFromPersons();
                    var rows = editor.VisualDoc.GetTable("TAB1");
                    Assert.Equal(1, rows.GetRowCount());
                    var row = rows.GetRow(0);
                    Assert.Equal(new object[] { "2345678901", "ПЕТРЕНКО", "ЗП3013А1", 10L, 31L, "15-к" },
                        new[] { "NUMIDENT", "LN", "C_PID", "START_DT", "STOP_DT", "NUM_NAK" }.Select(f => row.GetValue(f)));
                }, "C_PID", "NUM_NAK");
        }
    }
}
