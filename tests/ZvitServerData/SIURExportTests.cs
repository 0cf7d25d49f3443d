/*
 * Feeds a two-row tank table and its column headers to SIURSpr.GetSIURExportedXLS, which returns a
 * Guid naming a temporary file. The test reads that file's bytes through Progress, deletes the
 * file, and opens the bytes as an XLS workbook. It then checks the "Рівнеміри" sheet: the captions
 * in row 0 and the order of the rows after the requested sort.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The SIUR lists' Excel export (the published ISIURSpr), as UCSIURSpr's exportExcel tool hands its grids over and reads the file back through IProgress.</summary>
    public class SIURExportTests
    {
        [Fact]
        public void TheListsAreExportedASheetEachInTheGridsOrder()
        {
            var tanks = new DataTable();
            tanks.Columns.Add("TANKUID", typeof(string));
            tanks.Columns.Add("FUELVBP", typeof(decimal));
            tanks.Rows.Add("R-1", 10m);
            tanks.Rows.Add("R-2", 30m);
            var headers = new List<SIURColumnHeader>
            {
                new SIURColumnHeader { Caption = "Резервуар", FieldName = "TANKUID", Pos = 0, With = 70 },
                new SIURColumnHeader { Caption = "Обсяг", FieldName = "FUELVBP", Pos = 1, With = 70 },
            };
            // Sorting FUELVBP descending puts R-2 (30) before R-1 (10), so R-2 lands in row 1 and
            // R-1's volume 10 in row 2, column 1; the pump table has no rows.
            var sp = new SIURSeekParams { tableTank = tanks, tablePump = new DataTable(), ColumnsSorting = new Dictionary<string, SrvSortOrder> { { "FUELVBP", SrvSortOrder.Descending } } };

            // The headers passed third become the tank sheet's columns, which is why "Резервуар"
            // heads column 0.
            Guid id = new SIURSpr().GetSIURExportedXLS(sp, new List<SIURColumnHeader>(), headers);
            IProgress progress = new Progress();
            byte[] file = progress.ReadTempFileStream(id);
            progress.DeleteTempFile(id);

            ISheet sheet = new HSSFWorkbook(new MemoryStream(file)).GetSheet("Рівнеміри");
            Assert.Equal("Резервуар", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal("R-2", sheet.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal(10d, sheet.GetRow(2).GetCell(1).NumericCellValue);
        }
    }
}
