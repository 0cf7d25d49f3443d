using System;
using System.Linq;
using MELVILIA.Document.MetaInfo;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The register of tax invoices of a month (Nakl.UCDocNaklRstMain5, past the module's licence) saved as a new
    /// register by the view (DocNaklRst.DocSave, what Зберегти and the invoices' adds run) over the server's Nakl and Reps
    /// on PostgreSQL: its header keeps the period's month (MN), as the register's load fills it (UpdateGrid); DocSave
    /// named the month under another period kind, so the saved header lacked it and each load filled it in again, a change
    /// the tab switch asked to save ("Зберегти документ?").
    /// </summary>
    public class NaklRstSaveTests
    {
        private const long Firm = 900000281;

        [Fact]
        public void ANewRegisterOfAMonthIsSavedWithItsMonth()
        {
            DateTime month = new DateTime(2026, 3, 1);
            int formAdded = 0;
            Action clean = () =>
            {
                System.Transactions.Transaction.Current = null;
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", Firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", Firm);
            };
            clean();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = NaklAddTests.KeepTemplates("J1201508.tmpl");
            try
            {
                NaklImportAbsentTests.InRegister(Firm, month, reps, served => served, (main, view, rst, window) =>
                {
                    // the register's form (rows that come with the maker's updates) and its template, as NaklAddTests has them
                    int rstForm = (int)NaklFunction.GetNaklRstFormCodeLast(rst.RstType, month, true);
                    if (Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FORM WHERE CODE = @form", "form", rstForm)) == 0)
                        global::ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201508', 'J12015', 'Реєстр', 0)", "form", formAdded = rstForm);
                    reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), rstForm);

                    rst.DocSave();

                    var header = new System.Data.DataTable();
                    global::ZvData.DB.FillTableNC(header, "SELECT M.MN, M.KV FROM FJ1201501_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE WHERE C.IDORG = @org", "org", Firm);
                    System.Data.DataRow row = Assert.Single(header.Rows.Cast<System.Data.DataRow>());
                    Assert.Equal(3, Convert.ToInt32(row["MN"])); // March
                    Assert.True(row.IsNull("KV"));
                });
            }
            finally
            {
                restore();
                clean();
                global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", formAdded);
            }
        }

        /// <summary>A new register of a firm that is not a legal person is saved (DocSave) of its form, the natural person's
        /// register of 12.2014 on (11250, RNN1q2015_NotJ), which no FORM row held: the card's form refused it.</summary>
        [Fact]
        public void ANaturalPersonsNewRegisterIsSavedOfItsForm()
        {
            const long firm = 900000287;
            DateTime month = new DateTime(2026, 3, 1);
            Action clean = () =>
            {
                System.Transactions.Transaction.Current = null;
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", firm);
            };
            clean();
            try
            {
                NaklImportAbsentTests.InRegister(firm, month, new global::ZvitPublishedObjects.Server.Reps(), served => served, (main, view, rst, window) =>
                {
                    rst.DocSave();

                    var header = new System.Data.DataTable();
                    global::ZvData.DB.FillTableNC(header, "SELECT C.FORM, M.RSTTYPE FROM FJ1201501_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE WHERE C.IDORG = @org", "org", firm);
                    System.Data.DataRow row = Assert.Single(header.Rows.Cast<System.Data.DataRow>());
                    Assert.Equal(11250, Convert.ToInt32(row["FORM"]));
                    Assert.Equal((int)NaklGalsaRixType.RNN1q2015_NotJ, Convert.ToInt32(row["RSTTYPE"]));
                }, jur: false);
            }
            finally
            {
                clean();
            }
        }

        /// <summary>A line typed in the add row of the incoming and of the outgoing lines' grid (UCDocNaklRst1, UCDocNaklRst2) is
        /// saved with the register (DocSave, Зберегти): the grids had no add row, the incoming lines' table lacked TAB1_CX, which
        /// the server's insert of a line takes (its load of a register without lines gave none), the outgoing lines' cells
        /// (selected by a click, CellSelect) took no typing, and a first key of the Ukrainian layout started no edit; the name's
        /// commit as the tax number's cell was entered (the line added, its activation switched by the view) rebuilt the
        /// grid's columns under that move: the view was left without columns and the number was lost; and a cell entered as
        /// the value of another was committed went back to the line's first cell once the grid was synced (typing there).</summary>
        [Fact]
        public void LinesTypedInTheGridsAddRowsAreSaved()
        {
            const long firm = 900000286;
            DateTime month = new DateTime(2026, 3, 1);
            int formAdded = 0;
            Action clean = () =>
            {
                System.Transactions.Transaction.Current = null;
                foreach (string table in new[] { "FJ1201501_TAB1", "FJ1201501_TAB2", "FJ1201501_MAIN" })
                    global::ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", firm);
            };
            clean();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = NaklAddTests.KeepTemplates("J1201508.tmpl");
            try
            {
                NaklImportAbsentTests.InRegister(firm, month, reps, served => served, (main, view, rst, window) =>
                {
                    int rstForm = (int)NaklFunction.GetNaklRstFormCodeLast(rst.RstType, month, true);
                    if (Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FORM WHERE CODE = @form", "form", rstForm)) == 0)
                        global::ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201508', 'J12015', 'Реєстр', 0)", "form", formAdded = rstForm);
                    reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), rstForm);
                    rst.DocSave();
                    foreach (string tab in new[] { "1", "2" })
                    {
                        // the tab of the incoming, then of the outgoing lines, read as the user opens it
                        view.GetType().GetMethod(tab == "1" ? "ActivateIncoming" : "ActivateOutgoing", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, null);
                        view.GetType().GetMethod("refresh_Execute", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { null });
                        var lines = (System.Windows.Forms.Control)view.GetType().GetField("_DocNaklRst" + tab, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                        var grid = (global::Infragistics.Win.UltraWinGrid.UltraGrid)lines.GetType().GetField("uGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lines);
                        grid.Refresh();
                        var shown = grid.Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                        // typed in the add row, the name in Ukrainian, then the tax number: a keystroke starts the edit (the outgoing
                        // lines' cells are selected by a click); a key of the Ukrainian layout comes as its character only (WM_CHAR)
                        Assert.NotEqual(IntPtr.Zero, grid.Handle); // the grid's windows, which the keys reach
                        Assert.NotEqual(IntPtr.Zero, shown.Handle);
                        main.Show(); // the window shown and the grid focused, as the user's click has it
                        shown.Focus();
                        int added = shown.RowCount - 1;
                        // the name, the tax number, then the name mended: each cell entered as the user's click enters it
                        foreach (var typed in new[] { ("_A4", "ТОВ Інша " + tab), ("_A5", "12345678901" + tab), ("_A4", "ТОВ Сторона " + tab) })
                        {
                            shown.CurrentCell = shown[shown.Columns["TAB" + tab + typed.Item1].Index, added];
                            System.Windows.Forms.Application.DoEvents();
                            foreach (char key in typed.Item2)
                            {
                                // the key goes to the focused window: the grid's, then its editor's
                                var focused = shown.IsCurrentCellInEditMode ? shown.EditingControl : shown;
                                typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                                    .Invoke(focused, new object[] { System.Windows.Forms.Message.Create(focused.Handle, 0x102, (IntPtr)key, IntPtr.Zero) });
                            }
                            System.Windows.Forms.Application.DoEvents();
                        }
                        // the name was committed by moving to the tax number's cell (a click or Tab), the number by leaving the line
                        shown.EndEdit();
                        rst.DocSave();
                        Assert.Equal("ТОВ Сторона " + tab + "|12345678901" + tab, global::ZvData.DB.ExecuteScalarNC("SELECT T.TAB" + tab + "_A4 || '|' || T.TAB" + tab
                            + "_A5 FROM FJ1201501_TAB" + tab + " T JOIN CARD C ON C.CODE = T.CARDCODE WHERE C.IDORG = @org", "org", firm));
                    }
                });
            }
            finally
            {
                restore();
                clean();
                global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", formAdded);
            }
        }

        /// <summary>A value the cell refuses (letters in Код, typed in the incoming lines' add row, committed as Enter on the
        /// last row does) adds the line with an empty Код and shows the register's box once: the box's messages re-synced
        /// the grid's view under its commit, which Mono's view then committed again (a second box), and the main window
        /// enabled again as the box closed refilled the view with its current cell in a removed row
        /// (ArgumentOutOfRangeException, which ended the station).</summary>
        [Fact]
        public void AValueTheCellRefusesShowsOneBoxAndTheLineStays()
        {
            const long firm = 900000288;
            var boxes = new System.Collections.Generic.HashSet<System.Windows.Forms.Form>();
            // the box, closed by its OK as the user does
            var answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                    if (boxes.Add(box)) box.Controls.OfType<System.Windows.Forms.Button>().First().PerformClick();
            };
            try
            {
                NaklImportAbsentTests.InRegister(firm, new DateTime(2026, 11, 1), new global::ZvitPublishedObjects.Server.Reps(), served => served, (main, view, rst, window) =>
                {
                    view.GetType().GetMethod("ActivateIncoming", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, null);
                    var lines = (System.Windows.Forms.Control)view.GetType().GetField("_DocNaklRst1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    var grid = (global::Infragistics.Win.UltraWinGrid.UltraGrid)lines.GetType().GetField("uGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(lines);
                    var shown = grid.Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                    main.Show();
                    grid.Refresh();
                    shown.Focus();
                    shown.CurrentCell = shown[shown.Columns["PKRED"].Index, shown.RowCount - 1];
                    System.Windows.Forms.Application.DoEvents();
                    foreach (char key in "12 34A")
                    {
                        var focused = shown.IsCurrentCellInEditMode ? shown.EditingControl : shown;
                        typeof(System.Windows.Forms.Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(focused, new object[] { System.Windows.Forms.Message.Create(focused.Handle, 0x102, (IntPtr)key, IntPtr.Zero) });
                    }
                    // the box is the main window's own, modal, as the user sees it
                    global::ZvitClientInterface.Client.Globals.MainWindow = main;
                    answer.Start();
                    shown.EndEdit();
                    System.Windows.Forms.Application.DoEvents();
                    answer.Stop();

                    Assert.Single(boxes);
                    Assert.True(Assert.Single(rst.DS.FJ1201501_TAB1).IsPKREDNull());
                    Assert.Equal(2, shown.RowCount); // the line and the add row
                });
            }
            finally
            {
                answer.Dispose();
            }
        }

        /// <summary>A new register of nine months opens (DocNaklRst's load, the period's kind as the view keeps it) with the
        /// nine months' bounds; the load named the kind under another member, so the new register's N1 and N2 were today.</summary>
        [Fact]
        public void ANewRegisterOfNineMonthsOpensWithItsBounds()
        {
            NaklImportAbsentTests.InRegister(900000282, new DateTime(2026, 9, 1), new global::ZvitPublishedObjects.Server.Reps(), served => served, (main, view, rst, window) =>
            {
                Assert.Equal(new DateTime(2026, 1, 1), rst.DS.FJ1201501_MAIN[0].N1);
                Assert.Equal(new DateTime(2026, 9, 30), rst.DS.FJ1201501_MAIN[0].N2);
            }, "NineMonths");
        }

        /// <summary>A quarter chosen (the view's period combos set DocNaklRst.PerType) offers the consolidation of the quarter's
        /// register (consolidateRNN, which refuses any other kind) with the quarterly register's warning; they were the year's.</summary>
        [Fact]
        public void AQuarterChosenOffersTheConsolidation()
        {
            NaklImportAbsentTests.InRegister(900000283, new DateTime(2026, 3, 1), new global::ZvitPublishedObjects.Server.Reps(), served => served, (main, view, rst, window) =>
            {
                rst.PerType = EPeriodType.Quarter;
                Assert.Contains(global::ZvitShared.Resource.NaklResource.RNNKvWarning, window.Messages);
                Assert.True(main.GetMenuItemByName("consolidateRNN").SharedProps.Visible);
            });
        }

        /// <summary>An invoice's line deleted from the register and the register saved (DocNaklRst.DocSave) gives the invoice
        /// back its month (CARD.PERTYPE Month at its date's month), as invoices are made; DocSave gave it no period (-1).</summary>
        [Fact]
        public void AnInvoiceLeavingTheRegisterGetsItsMonthBack()
        {
            const long firm = 900000284, invoice = 900000285;
            DateTime month = new DateTime(2026, 3, 1);
            int formAdded = 0;
            Action clean = () =>
            {
                System.Transactions.Transaction.Current = null;
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_TAB2 WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201501_MAIN WHERE CARDCODE IN (SELECT CODE FROM CARD WHERE IDORG = @org)", "org", firm);
                global::ZvData.DB.ExecuteNC("DELETE FROM FJ1201002_MAIN WHERE CARDCODE = @inv", "inv", invoice);
                global::ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE IDORG = @org", "org", firm);
            };
            clean();
            var reps = new global::ZvitPublishedObjects.Server.Reps();
            Action restore = NaklAddTests.KeepTemplates("J1201508.tmpl");
            try
            {
                NaklImportAbsentTests.InRegister(firm, month, reps, served => served, (main, view, rst, window) =>
                {
                    int rstForm = (int)NaklFunction.GetNaklRstFormCodeLast(rst.RstType, month, true);
                    if (Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FORM WHERE CODE = @form", "form", rstForm)) == 0)
                        global::ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, GRPCODE, NAME, EMAILABLE) VALUES (@form, 'J1201508', 'J12015', 'Реєстр', 0)", "form", formAdded = rstForm);
                    reps.SaveOvlFile("J1201508.tmpl", Convert.FromBase64String(NaklAddTests.Template(("HZ", TypeProperty.typeLong)).ToBinaryString()), rstForm);
                    // the month's register with a line of the invoice, the invoice dated in February (its card the register's period)
                    global::ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, PERTYPE, PERDATE, MOVETYPE) VALUES (@inv, @org, 0, @date, 0)", "inv", invoice, "org", firm, "date", month);
                    global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201002_MAIN (CARDCODE, IDORG, NAKL_TYPE, N11) VALUES (@inv, @org, 1, @date)", "inv", invoice, "org", firm, "date", new DateTime(2026, 2, 17));
                    rst.DocSave();
                    long card = Convert.ToInt64(global::ZvData.DB.ExecuteScalarNC("SELECT M.CARDCODE FROM FJ1201501_MAIN M JOIN CARD C ON C.CODE = M.CARDCODE WHERE C.IDORG = @org", "org", firm));
                    global::ZvData.DB.ExecuteNC("INSERT INTO FJ1201501_TAB2 (CARDCODE, RECNO, TAB2_A1, NAKLCODE) VALUES (@card, 1, '1', @inv)", "card", card, "inv", invoice);
                    view.GetType().GetMethod("refresh_Execute", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(view, new object[] { null });

                    Assert.Single(rst.DS.FJ1201501_TAB2).Delete();
                    rst.DocSave();

                    var inv = new System.Data.DataTable();
                    global::ZvData.DB.FillTableNC(inv, "SELECT PERTYPE, PERDATE FROM CARD WHERE CODE = @inv", "inv", invoice);
                    Assert.Equal((int)EPeriodType.Month, Convert.ToInt32(inv.Rows[0]["PERTYPE"]));
                    Assert.Equal(new DateTime(2026, 2, 1), Convert.ToDateTime(inv.Rows[0]["PERDATE"]));
                });
            }
            finally
            {
                restore();
                clean();
                global::ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", formAdded);
            }
        }
    }
}
