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

        /// <summary>The form's template: its own fields and its table TAB1 with the grid's columns.</summary>
        private static VisualDocument Template(string[] main, string[] tab1)
        {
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
                SetterClassInfo.AddPropertyInfo(design.Class, Field(name, name.EndsWith("CODE") ? TypeProperty.typeLong : TypeProperty.typeText));
            var rows = Field("TAB1", TypeProperty.typeTable);
            foreach (string name in tab1)
                SetterPropertyInfo.AddPropertyInfo(rows, Field(name, name.StartsWith("TAB1_SUM") ? TypeProperty.typeFloat
                    : name == "TAB1_NUMIDENT" || name == "TAB1_LN" || name == "TAB1_NM" || name == "TAB1_FTN" ? TypeProperty.typeText : TypeProperty.typeLong));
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

        /// <summary>
        /// Table 6 of the monthly personification (form P0406B01): the editor opens its grid (UCIndaniGrid), the grid's
        /// "add" fills a row from the chosen person (tax number, names split and upper-cased, work book mark), the check
        /// finds no error, and the save writes the rows through the server's IMonthPers into FP0406B01_TAB1.
        /// </summary>
        [Fact]
        public void MonthlyPersonificationTable6IsFilledFromThePersonsBookCheckedAndSaved()
        {
            const long org = 900000406;
            const int form = 900000406;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", form);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", form);
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", org);
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'P0406B01', 'P0406', 'Таблиця 6', 0)", "form", form);
                db.Execute(con, "CREATE SEQUENCE IF NOT EXISTS GEN_FP0406B01_MAIN_ID");
                db.Execute(con, "CREATE SEQUENCE IF NOT EXISTS GEN_FP0406B01_TAB1_ID");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0406B01_MAIN (CODE bigint PRIMARY KEY, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE,"
                    + " RECNO bigint, ID_OUT varchar, PAGE_NUM integer, REP_NYEAR integer, FORM_TYPE integer, FIRM_NAME varchar, FIRM_EDRPOU varchar,"
                    + " PAGE_SUM_TOTAL numeric, PAGE_SUM_INS numeric, ROWS integer, FIRM_RUK varchar, FIRM_RUKINN varchar, FIRM_BUH varchar, FIRM_BUHINN varchar,"
                    + " REP_NMONTH integer, REP_DATE date, PAGE_SUM_MAX numeric, FIRM_PFUDEPT varchar, REP_NAZV varchar, REP_PERDAT date, REP_PERTYP integer,"
                    + " PK varchar, SK varchar)");
                db.Execute(con, "CREATE TABLE IF NOT EXISTS FP0406B01_TAB1 (CODE bigint PRIMARY KEY, CARDCODE bigint REFERENCES CARD (CODE) ON DELETE CASCADE,"
                    + " RECNO bigint, TAB1_ROWNUM integer, TAB1_NUMIDENT varchar(10), TAB1_ZO integer, TAB1_ZIC integer, TAB1_SUM_TOTAL numeric, TAB1_SUM_INS numeric,"
                    + " TAB1_OTK integer, TAB1_EXP integer, TAB1_SUM_MAX numeric, TAB1_LN varchar, TAB1_NM varchar, TAB1_FTN varchar)");
                db.Execute(con, "INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, WORKBOOK, WOFEE) VALUES (@org, '2345678901', 'Петренко Іван Степанович', 1, 0)", "org", org);
            }
            var server = new global::ZvitPublishedObjects.Server.Reps();
            server.SaveOvlFile("P0406B01.tmpl", Convert.FromBase64String(Template(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "RECNO", "TAB1_ROWNUM", "TAB1_NUMIDENT", "TAB1_ZO", "TAB1_ZIC", "TAB1_SUM_TOTAL", "TAB1_SUM_INS",
                    "TAB1_OTK", "TAB1_EXP", "TAB1_SUM_MAX", "TAB1_LN", "TAB1_NM", "TAB1_FTN" }).ToBinaryString()), form);
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);

            var window = new ReportEditorOpenTests.MainWindow();
            var ctx = Globals.Ctx;
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            long user = Globals.UserID;
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // the settings the picker and the editor keep go with this user
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 1, FirmCode = org };
            Globals.CurrentFirm = org;
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(global::ZvitInterface.RTFDoc.IRTFs),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IGovQry), typeof(IRefBook), typeof(IMonthPers))
                .With(typeof(IReps), reps)
                .With(typeof(global::ZvitInterface.RTFDoc.IRTFs), ReportEditorOpenTests.Served(typeof(global::ZvitInterface.RTFDoc.IRTFs), new global::ZvitPublishedObjects.Server.RTFs()))
                .With(typeof(IRefBook), ReportEditorOpenTests.Served(typeof(IRefBook), new global::ZvitPublishedObjects.Server.RefBook()))
                .With(typeof(IMonthPers), ReportEditorOpenTests.Served(typeof(IMonthPers), new global::ZvitPublishedObjects.Server.MonthPers()));
            Timer picker = null;
            try
            {
                reps.UnloadTemplateByCode(form);
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = org, OrgEDRPOU = "12345678", FormCode = form, PerType = EPeriodType.Month, PerDate = new DateTime(2026, 3, 1), CrtUserId = 1 });
                var editor = (global::EvreTix.UCDocEdit2)global::EvreTix.UCDocMain2.OpenDocView(reps.OpenDocument(card, false), SubSystems.TELDANEX);
                var grid = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UGrids.UCIndaniGrid>(
                    typeof(global::EvreTix.UCDocEdit2).GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor));

                picker = ChooseInPicker();
                grid.AddTableRow();
                DataRow row = grid.TAB1.Rows.Cast<DataRow>().Single(r => r["TAB1_NUMIDENT"] != DBNull.Value);
                Assert.Equal("ПЕТРЕНКО", row["TAB1_LN"]);
                Assert.Equal("ІВАН", row["TAB1_NM"]);
                Assert.Equal("СТЕПАНОВИЧ", row["TAB1_FTN"]);
                Assert.Equal(1, Convert.ToInt32(row["TAB1_OTK"]));

                editor.CheckDocument(true);
                if (editor.Doc.ErrorInfo != null)
                    Assert.DoesNotContain(editor.Doc.ErrorInfo, e => e.filedName.StartsWith("TAB1_"));
                editor.SaveDocument(true, false);
                ((Control)window.Tabs[0]).Dispose();

                var saved = new DataTable();
                ZvData.DB.FillTableNC(saved, "SELECT TAB1_NUMIDENT, TAB1_LN, TAB1_OTK FROM FP0406B01_TAB1 WHERE CARDCODE = @card", "card", card);
                Assert.Equal(new object[] { "2345678901", "ПЕТРЕНКО", 1 }, Assert.Single(saved.Rows.Cast<DataRow>()).ItemArray);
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
    }
}
