using System;
using System.Data;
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
    /// The monthly personification's register (UCMonthPers), as the main window's item mnuMonthPers runs it once the
    /// licence allows Uppd: it lists the firm's packets of its period (form 5858) with their forms through the server's
    /// IMonthPers, and its "add" on a form that the packet lacks creates the form's card in the packet and opens it; the
    /// listed packet is deleted; a corrective report is refused in a later packet that holds its form.
    /// </summary>
    public class MonthPersRegisterTests
    {
        private const long Org = 900005858;

        private static readonly Type View = typeof(global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers);

        [Fact]
        public void ThePeriodsPacketIsListedAndAFormIsAddedToIt()
        {
            InRegister((register, grid, window, packet) =>
            {
                UltraGridRow d34 = grid.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5845);
                Assert.Equal(DBNull.Value, d34.Cells["CARDCODE"].Value);

                grid.ActiveRow = d34;
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });

                var added = new DataTable();
                ZvData.DB.FillTableNC(added, "SELECT CODE FROM CARD WHERE FORM = 5845 AND IDPARENT = @packet", "packet", packet);
                Assert.Single(added.Rows.Cast<DataRow>());
                Assert.Equal(2, window.Tabs.Count); // the new form's editor
            });
        }

        [Fact]
        public void TheListedPacketIsDeleted()
        {
            InRegister((register, grid, window, packet) =>
            {
                grid.ActiveRow = grid.Rows[0];
                window.Messages.Clear(); // the period's warning as the register opens (its packets are of 2010)
                window.Answer = DialogResult.Yes; // the confirmation
                View.GetMethod("del_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Single(window.Messages); // the confirmation, no error
                Assert.Equal(0L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org", "org", Org)));
            });
        }

        /// <summary>
        /// Створити коригуючий звіт on a saved initial document (Sp, form 5859, FORM_TYPE 1) of the packet: the firm's later
        /// packet of the period is offered (GetLastYrl), kept (the new packet declined), and as it holds a document of that
        /// form and type already (CheckExistsDocByIDParentAndForm_Type) the user is told so and declines again: nothing is made.
        /// </summary>
        [Fact]
        public void ACorrectiveReportIsRefusedInALaterPacketHoldingTheForm()
        {
            InRegister((register, grid, window, packet) =>
            {
                DateTime made = Convert.ToDateTime(ZvData.DB.ExecuteScalarNC("SELECT CRTDATE FROM CARD WHERE CODE = @packet", "packet", packet));
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) SELECT IDORG, FORM, PERTYPE, PERDATE, @later FROM CARD WHERE CODE = @packet",
                    "later", made.AddMinutes(1), "packet", packet); // the later packet
                var packets = new DataTable();
                ZvData.DB.FillTableNC(packets, "SELECT CODE FROM CARD WHERE IDORG = @org AND FORM = 5858", "org", Org);
                foreach (DataRow p in packets.Rows) // each with its saved initial document
                {
                    ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, 5859, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE CODE = @p", "p", p["CODE"]);
                    ZvData.DB.ExecuteNC("INSERT INTO FP0405B01_MAIN (CARDCODE, FORM_TYPE) SELECT CODE, 1 FROM CARD WHERE IDPARENT = @p", "p", p["CODE"]);
                }
                register.RefreshView();
                UltraGridRow sp = grid.Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt64(r.Cells["CARDCODE"].Value) == packet)
                    .ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => Convert.ToInt32(r.Cells["FORMCODE"].Value) == 5859);
                grid.ActiveRow = sp;
                window.Messages.Clear();
                window.Answer = DialogResult.No;
                View.GetMethod("crtCorrected_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Equal(new[] { "Створити нову пачку?", "В пачці вже існує Документ з даним типом форми.\r\nСтворення документа в даній пачці заборонено.\r\nСтворити нову пачку?" }, window.Messages);
                Assert.Equal(4L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org", "org", Org)));
            });
        }

        /// <summary>
        /// Консолідувати пачки with a second packet of the period, each holding an initial table 5 (Sp, 5859) of one person:
        /// the second packet merges into the first (ConsolidateMonthPers): one packet stays, its table 5 with both rows.
        /// </summary>
        [Fact]
        public void ThePeriodsPacketsAreConsolidatedIntoTheFirst()
        {
            InRegister((register, grid, window, packet) =>
            {
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE) SELECT IDORG, FORM, PERTYPE, PERDATE, CRTDATE FROM CARD WHERE CODE = @packet", "packet", packet);
                ZvData.DB.ExecuteNC("INSERT INTO CARD (IDORG, FORM, PERTYPE, PERDATE, CRTDATE, IDPARENT) SELECT IDORG, 5859, PERTYPE, PERDATE, CRTDATE, CODE FROM CARD WHERE IDORG = @org AND FORM = 5858", "org", Org);
                ZvData.DB.ExecuteNC("INSERT INTO FP0405B01_MAIN (CARDCODE, FORM_TYPE) SELECT CODE, 1 FROM CARD WHERE IDORG = @org AND FORM = 5859", "org", Org);
                ZvData.DB.ExecuteNC("INSERT INTO FP0405B01_TAB1 (CARDCODE, RECNO) SELECT CODE, 0 FROM CARD WHERE IDORG = @org AND FORM = 5859", "org", Org);
                register.RefreshView();
                window.Messages.Clear();
                View.GetMethod("consolidate_mnthPers_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                Assert.Equal(2L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD WHERE IDORG = @org", "org", Org))); // the packet and its table 5
                Assert.Equal(2L, Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FP0405B01_TAB1 t JOIN CARD c ON c.CODE = t.CARDCODE WHERE c.IDPARENT = @packet", "packet", packet)));
            });
        }

        /// <summary>
        /// The firm's Globals as the register reads them (the document editor UCDocEdit2: the classic one has no layout
        /// resources), the server's IReps (reps) and IMonthPers, the main window's link with 1C.
        /// </summary>
        internal static RegisterRun Served(long org, IReps reps)
        {
            var interop1C = new ezvit.ClientInterop1C();
            var run = new RegisterRun(org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IMonthPers),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IMonthPers), ReportEditorOpenTests.Served(typeof(IMonthPers), new global::ZvitPublishedObjects.Server.MonthPers())), modern: true, ctx: false);
            run.Window.Interop1C = interop1C;
            return run;
        }

        /// <summary>What mnuMonthPers's handler runs once CanRunModule allows Uppd, for the firm's packet of the period; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers, UltraGrid, ReportEditorOpenTests.MainWindow, long> job)
        {
            System.Transactions.Transaction.Current = null;
            DateTime period = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1); // the register's first period
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = 5845"); // the packet's form 3.4, which the schemas do not ship (the packet and its tables they do)
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (5845, 'P0434B01', 'P0434', 'Додаток 3.4', 0)");
            }
            IReps reps = RegisterRun.Templates(new[] { "CODE", "CARDCODE", "FIRM_EDRPOU" },
                new[] { "CODE", "CARDCODE", "ROWNUM" }, new[] { "FIRM_EDRPOU" }, Tuple.Create(5845, "P0434B01"));
            long packet = reps.CreateDocument(new DocCrtParam { IDOrg = Org, OrgEDRPOU = "12345678", FormCode = 5858, PerType = EPeriodType.Month, PerDate = period, CtrlSum = -1, CrtUserId = 1 });

            using (var run = Served(Org, reps))
            try
            {
                global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers.Run(Globals.MainWindow);
                var register = Assert.IsType<global::EvreTix.TELDANEX.MothlyPersonification.UCMonthPers>(run.Window.Tabs.Single());
                var grid = (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                Assert.Equal(packet, Convert.ToInt64(Assert.Single(grid.Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));
                job(register, grid, run.Window, packet);
            }
            finally
            {
                foreach (Control tab in run.Window.Tabs)
                    tab.Dispose();
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM FORM WHERE CODE = 5845");
                }
            }
        }
    }
}
