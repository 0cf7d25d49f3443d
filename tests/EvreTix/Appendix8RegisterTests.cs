/*
 * Drives appendix 8's register through its private handlers against the live database and the real
 * Reps, Appendix8 and Contribution server objects, then checks the cards and table rows it writes.
 * InRegister seeds a firm's ORG row with no cards, opens the register in a RegisterRun window and
 * passes the test the register, its private ugDocTree grid and the window. In finally it disposes
 * every tab and deletes the firm's cards and ORG row. Add activates the first table row under the
 * first packet row, runs edit_Execute and returns the one table card found under a packet.
 * FormTypes reads the FORM_TYPE values of a packet's tables. Two tests run in the classic view and
 * reach the table editor's private fields by reflection.
 */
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
using Tab1 = EvreTix.TELDANEX.Contribution.Appendix8.UGrids.UCTab1;

namespace Tests.EvreTix
{
    /// <summary>
    /// Appendix 8's register (UCAppendix8Rst), as the main window's item mnuAppendix8 runs it once the licence allows
    /// Appendix8: with no packet of the period it lists the packet's form (8062) with its table (8063) through the
    /// server's IAppendix8, and its "add" on the table creates the packet and the table's card (an initial one,
    /// FORM_TYPE 1), opens it and lists both; an initial table is corrected or cancelled in a new packet; the packet is
    /// deleted with its table.
    /// </summary>
    public class Appendix8RegisterTests
    {
        /// <summary>
        /// The same value is used as the ORG row's code, so deleting by IDORG and by CODE removes
        /// the rows InRegister inserts.
        /// </summary>
        private const long Org = 900008062;
        /// <summary>
        /// The register's type, used to reach its private grid field and handler methods by name.
        /// </summary>
        private static readonly Type View = typeof(global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst);

        [Fact]
        public void ThePacketsTableIsAddedAndListed()
        {
            InRegister((register, grid, window) =>
            {
                UltraGridRow packet = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(0L, Convert.ToInt64(packet.Cells["CARDCODE"].Value)); // the packet's form, no packet yet
                // Before any packet exists, the packet's form row has a single child, which must
                // be the table form.
                UltraGridRow table = Assert.Single(packet.ChildBands[0].Rows.Cast<UltraGridRow>());
                Assert.Equal(8063L, Convert.ToInt64(table.Cells["FORMCODE"].Value));

                // Add returns the new table card's CODE and IDPARENT, and IDPARENT is the packet
                // card's code.
                DataRow added = Add(register, grid);
                Assert.Equal(2, window.Tabs.Count); // the table's editor
                Assert.Equal(new[] { 1 }, FormTypes(Convert.ToInt64(added["IDPARENT"]))); // an initial table
                // The grid is refreshed by hand. After that, the one packet row must carry the new
                // packet's code, and its one child must carry the table card's code.
                register.RefreshView();
                packet = Assert.Single(grid.Rows.Cast<UltraGridRow>());
                Assert.Equal(Convert.ToInt64(added["IDPARENT"]), Convert.ToInt64(packet.Cells["CARDCODE"].Value));
                Assert.Equal(Convert.ToInt64(added["CODE"]), Convert.ToInt64(Assert.Single(packet.ChildBands[0].Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value));
            });
        }

        [Fact]
        public void TheTableOpensInTheClassicViewAndTakesARow()
        {
            InRegister((register, grid, window) =>
            {
                long card = Convert.ToInt64(Add(register, grid)["CODE"]);
                // Add leaves the table's editor as the last tab. In the classic view that tab is a
                // UCDocMain, and its CurDoc is a UCDocEdit.
                global::EvreTix.UCDocEdit editor = Assert.IsType<global::EvreTix.UCDocMain>(window.Tabs.Last()).CurDoc;
                var table = Assert.IsType<Tab1>(typeof(global::EvreTix.UCDocEdit)
                    .GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor)); // the template's doc_charcode and TAB1 row
                // uGridDocTable is the e-form's private grid, showing TAB1.
                var rows = (UltraGrid)typeof(Tab1).GetField("uGridDocTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table);
                rows.ActiveCell = rows.Rows[0].Cells["CD"];
                // The handler is called by hand after the CD cell of the first row is made active,
                // as entering edit mode in that cell would call it.
                typeof(Tab1).GetMethod("uGridDocTable_AfterEnterEditMode", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(table, new object[] { rows, EventArgs.Empty }); // the editor's tools follow the cell
                // The value is written to the TAB1 DataTable rather than to the grid cell, and
                // then saved.
                table.TAB1.Rows[0]["CD"] = 2;
                Assert.True(table.SaveDoc()); // Зберегти's e-form part
                // MAX(CD) checks the saved value, and the COUNT(*) on the next line shows that the
                // card has exactly one row.
                Assert.Equal(2, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT MAX(CD) FROM FP0801B01_TAB1 WHERE CARDCODE = @card", "card", card)));
                Assert.Equal(1, Convert.ToInt32(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM FP0801B01_TAB1 WHERE CARDCODE = @card", "card", card))); // the row made at Змінити, not a copy
            }, modern: false);
        }

        /// <summary>Копіювати рядок in the classic view: the copy goes into the document too, and a later change of it
        /// changes that document row, once.</summary>
        [Fact]
        public void ACopiedRowIsInTheDocumentOnce()
        {
            InRegister((register, grid, window) =>
            {
                Add(register, grid);
                global::EvreTix.UCDocEdit editor = Assert.IsType<global::EvreTix.UCDocMain>(window.Tabs.Last()).CurDoc;
                var table = Assert.IsType<Tab1>(typeof(global::EvreTix.UCDocEdit)
                    .GetField("eForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor));
                var rows = (UltraGrid)typeof(Tab1).GetField("uGridDocTable", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table);
                // visualDoc is the table's private document model. Its TAB1 row count is compared
                // with the DataTable's count.
                var document = (MELVILIA.Document.VisualDocument)typeof(Tab1).GetField("visualDoc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(table);
                rows.ActiveRow = rows.Rows[0];
                // Called with the first row active. Afterwards both the DataTable and the document
                // must have two rows.
                table.CopyTableRows();
                Assert.Equal(2, table.TAB1.Rows.Count);
                Assert.Equal(2, document.GetTable("TAB1").GetRowCount());
                // Changing the copy's CD in the DataTable must update the matching document row
                // without adding one: the count stays 2 and that row reads 3.
                table.TAB1.Rows[1]["CD"] = 3;
                Assert.Equal(2, document.GetTable("TAB1").GetRowCount());
                Assert.Equal(3, Convert.ToInt32(document.GetTable("TAB1").GetRow(1).GetValue("CD")));
            }, modern: false);
        }

        [Fact]
        public void AnInitialTableIsOpenedAgainForEditingBeforeThePacketIsSigned()
        {
            InRegister((register, grid, window) =>
            {
                DataRow added = Add(register, grid);
                // The editor that Add opened is disposed and removed from Tabs, so the editor that
                // edit_Execute opens next becomes the last tab.
                window.Tabs.Last().Dispose();
                window.Tabs.RemoveAt(window.Tabs.Count - 1);
                register.RefreshView();
                grid.ActiveRow = grid.Rows[0]; // the packet's properties read: no signature yet
                // With the packet read first, the table under it is made active. edit_Execute on
                // this existing card must open it in a UCDocMain2 tab rather than create a new
                // card.
                grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows[0];
                View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                global::EvreTix.UCDocEdit2 editor = Assert.IsType<global::EvreTix.UCDocMain2>(window.Tabs.Last()).CurDoc;
                // The opened document must be the card Add made, and it must still be editable.
                Assert.Equal(Convert.ToInt64(added["CODE"]), editor.Doc.FCardCode);
                Assert.False(editor.Doc.ReadOnly);
            });
        }

        [Fact]
        public void AnInitialTableIsCorrectedInANewPacket()
        {
            InRegister((register, grid, window) =>
            {
                // Only the first packet's code is kept, to tell the new packet apart from it in
                // the grid.
                long packet = Convert.ToInt64(Add(register, grid)["IDPARENT"]);
                register.RefreshView();
                grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows[0];
                View.GetMethod("crtCorrected_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                // Exactly one packet row other than the first must appear after
                // crtCorrected_Execute runs on the active table row.
                UltraGridRow corrective = Assert.Single(grid.Rows.Cast<UltraGridRow>(), r => Convert.ToInt64(r.Cells["CARDCODE"].Value) != packet);
                // The new packet must hold one table, with FORM_TYPE 2 both in FP0801B01_MAIN and
                // in the grid's child row.
                Assert.Equal(new[] { 2 }, FormTypes(Convert.ToInt64(corrective.Cells["CARDCODE"].Value)));
                Assert.Equal(2, Convert.ToInt32(Assert.Single(corrective.ChildBands[0].Rows.Cast<UltraGridRow>()).Cells["FORM_TYPE"].Value));
            });
        }

        [Fact]
        public void AnInitialTableIsCancelledInANewPacketWithANewInitialOne()
        {
            InRegister((register, grid, window) =>
            {
                long packet = Convert.ToInt64(Add(register, grid)["IDPARENT"]);
                register.RefreshView();
                grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows[0];
                View.GetMethod("crtCanceled_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
                UltraGridRow cancelling = Assert.Single(grid.Rows.Cast<UltraGridRow>(), r => Convert.ToInt64(r.Cells["CARDCODE"].Value) != packet);
                // The cancelling packet must hold two tables, FORM_TYPE 3 and then 1 in card-code
                // order, and the grid must list both as children.
                Assert.Equal(new[] { 3, 1 }, FormTypes(Convert.ToInt64(cancelling.Cells["CARDCODE"].Value)));
                Assert.Equal(2, cancelling.ChildBands[0].Rows.Count);
            });
        }

        [Fact]
        public void ThePacketIsDeletedWithItsTable()
        {
            InRegister((register, grid, window) =>
            {
                Add(register, grid);
                // Refreshed so that the first grid row is the new packet before it is deleted.
                register.RefreshView();
                RegisterRun.FirstRowDeleted(View, register, grid, window, Org);
                Assert.Equal(0L, Convert.ToInt64(Assert.Single(grid.Rows.Cast<UltraGridRow>()).Cells["CARDCODE"].Value)); // the packet's form again
            });
        }

        /// <summary>The register's "add" on the first packet's table (the table form's row under the packet's form).</summary>
        private static DataRow Add(global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst register, UltraGrid grid)
        {
            // Makes active the first table row under the first packet row, which is the row
            // edit_Execute works on.
            grid.ActiveRow = grid.Rows[0].ChildBands[0].Rows[0];
            View.GetMethod("edit_Execute", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new object[] { null });
            var made = new DataTable();
            // Finds the firm's table cards (FORM 8063) whose parent is a packet card (FORM 8062).
            // Assert.Single fails if edit_Execute made none, or made more than one.
            ZvData.DB.FillTableNC(made, "SELECT t.CODE, t.IDPARENT FROM CARD t JOIN CARD p ON p.CODE = t.IDPARENT AND p.FORM = 8062"
                + " WHERE t.FORM = 8063 AND t.IDORG = @org", "org", Org);
            return Assert.Single(made.Rows.Cast<DataRow>());
        }

        /// <summary>The FORM_TYPE of the packet's tables, in the order they were made.</summary>
        private static int[] FormTypes(long packet)
        {
            var types = new DataTable();
            // The inner join leaves out any child card of the packet that has no FP0801B01_MAIN
            // row.
            ZvData.DB.FillTableNC(types, "SELECT m.FORM_TYPE FROM CARD c JOIN FP0801B01_MAIN m ON m.CARDCODE = c.CODE WHERE c.IDPARENT = @p ORDER BY c.CODE", "p", packet);
            return types.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
        }

        /// <summary>What mnuAppendix8's handler runs once CanRunModule allows Appendix8 (in the modern view unless told), for the firm with no packet; all undone after.</summary>
        private static void InRegister(Action<global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst, UltraGrid, ReportEditorOpenTests.MainWindow> job, bool modern = true)
        {
            // Clears any ambient transaction, so the setup commands below run outside one left
            // over from an earlier test.
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (System.Data.Common.DbConnection con = db.NewConnect())
            {
                // Cards are deleted before the ORG row they refer to, and then the ORG row is
                // inserted afresh, with an EDRPOU and a PFUDEPT.
                db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, PFUDEPT) VALUES (@org, '38006062', 'ТОВ Додаток 8', '2601')", "org", Org);
            }
            var server = new global::ZvitPublishedObjects.Server.Reps(); // the shipped forms 8062, 8063 with their tables and templates
            // The server object is wrapped with Served before the window receives it, like the
            // other real interfaces passed below.
            var reps = (IReps)ReportEditorOpenTests.Served(typeof(IReps), server);

            using (var run = new RegisterRun(Org, new ReportEditorOpenTests.Defaults(typeof(IReps), typeof(IAppendix8), typeof(IContribution),
                    typeof(IJournalEvents), typeof(IManageUsersData), typeof(IManageRolesData), typeof(IRefBook))
                .With(typeof(IReps), reps)
                .With(typeof(IAppendix8), ReportEditorOpenTests.Served(typeof(IAppendix8), new global::ZvitPublishedObjects.Server.Appendix8()))
                .With(typeof(IContribution), ReportEditorOpenTests.Served(typeof(IContribution), new global::ZvitPublishedObjects.Server.Contribution())), modern: modern))
            try
            {
                global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst.Run(Globals.MainWindow);
                // Uses First rather than Single, because jobs that open editors add more tabs and
                // the register is the first one.
                var register = Assert.IsType<global::EvreTix.TELDANEX.Contribution.Appendix8.UCAppendix8Rst>(run.Window.Tabs.First());
                job(register, (UltraGrid)View.GetField("ugDocTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register), run.Window);
                // Checked after every job, so any message the window records fails the test.
                Assert.Empty(run.Window.Messages);
            }
            finally
            {
                // ToList takes a copy of the tabs before any of them is disposed.
                foreach (Control tab in run.Window.Tabs.ToList())
                {
                    // Each tab is passed to ExciseLicenseRstTests.StopDelayTimer before it is
                    // disposed.
                    ZvitDocFlowGUI.ExciseLicenseRstTests.StopDelayTimer(tab);
                    tab.Dispose();
                }
                using (System.Data.Common.DbConnection con = db.NewConnect())
                {
                    // Deleting by IDORG removes the packets and tables the job made, and the ORG
                    // row is deleted last.
                    db.Execute(con, "DELETE FROM CARD WHERE IDORG = @org", "org", Org);
                    db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
                }
            }
        }
    }
}
