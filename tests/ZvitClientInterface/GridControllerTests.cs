/*
 * Checks that GridController saves a grid's column widths, hidden columns and filters per user,
 * and restores them into a new grid built the same way. The constructor switches Globals.UserID to
 * a negative id, so the settings go to a folder named by it. Dispose deletes that folder and puts
 * the id back.
 */
using System;
using System.IO;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.ZvitClientInterface
{
    public class GridControllerTests : IDisposable
    {
        private readonly long _SavedUserId = Globals.UserID;

        public GridControllerTests()
        {
            // Clearing the sign bit gives 0 to int.MaxValue, and negating minus one always gives a
            // negative id; for example, a tick count of 1000 gives -1001.
            Globals.UserID = -(Environment.TickCount & 0x7FFFFFFF) - 1;
        }

        public void Dispose()
        {
            // This is the folder SaveView writes under this id; removing it leaves no settings
            // behind.
            string dir = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Globals.UserID = _SavedUserId;
        }

        private static UltraGrid NewGrid()
        {
            // Both grids come from here with the same name, band and columns, so the second grid
            // counts as the same view as the first.
            UltraGrid grid = new UltraGrid { Name = "ugDocs" };
            UltraGridBand band = new UltraGridBand("Docs", -1);
            grid.DisplayLayout.Bands.Add(band);
            band.Columns.Add("NUM", "Номер");
            band.Columns.Add("DOCDATE", "Дата");
            band.Columns.Add("CODE");
            return grid;
        }

        [Fact]
        public void TheViewTheUserLeftComesBackInTheNextGridOfTheSameView()
        {
            UltraGrid grid = NewGrid();
            GridController controller = new GridController(grid, "NUM", "DOCDATE");
            controller.LoadView();
            ColumnsCollection columns = grid.DisplayLayout.Bands[0].Columns;
            // The listed columns are the ones the user may show or hide; the others keep the view's own visibility.
            controller.CreateDTController();
            Assert.Equal(new[] { "NUM", "DOCDATE" }, controller.DtController.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Key"]));
            Assert.False(columns["CODE"].Hidden);

            // A width, a hidden column and an active filter are changed before saving, so each can
            // be checked after the reload.
            columns["NUM"].Width = 123;
            columns["DOCDATE"].Hidden = true;
            grid.DisplayLayout.Bands[0].ColumnFilters["NUM"].FilterConditions.Add(FilterComparisionOperator.StartsWith, "15");
            controller.FilterOn();
            controller.SaveView();

            UltraGrid next = NewGrid();
            GridController nextController = new GridController(next, "NUM", "DOCDATE");
            nextController.LoadView();
            ColumnsCollection nextColumns = next.DisplayLayout.Bands[0].Columns;
            Assert.Equal(123, nextColumns["NUM"].Width);
            Assert.True(nextColumns["DOCDATE"].Hidden);
            // Row filtering is on again in the reloaded grid, matching the FilterOn call before
            // the save.
            Assert.Equal(DefaultableBoolean.True, next.DisplayLayout.Override.AllowRowFiltering);
            Assert.Equal(controller.GetXMLFilterConfig(), nextController.GetXMLFilterConfig());

            // FilterOff clears the restored conditions from the column.
            nextController.FilterOff();
            Assert.Equal(0, next.DisplayLayout.Bands[0].ColumnFilters["NUM"].FilterConditions.Count);
        }
    }
}
