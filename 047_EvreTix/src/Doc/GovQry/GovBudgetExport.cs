/*
 * Writes a list of budget-settlement items to an .xlsx workbook with NPOI. The constructor only
 * stores the target path and the list. ExportExcel builds one sheet with a bold header row, one
 * row per item with text and numeric cells and set column widths, then saves it to disk. On a save
 * failure it sets ErrorText before rethrowing, so a caller's catch block can read the message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.XSSF.UserModel;
using ZvitInterface.GovAPI;
using NPOI.SS.UserModel;

namespace EvreTix.Doc.GovQry
{
    public class GovBudgetExport
    {
        private readonly string _FilePath;
        private readonly List<GovBudgetItem> _List;
        public string ErrorText { get; set; }

        /// <summary>
        /// Header captions in column order; they must stay in the same order as the cells written
        /// for each item in ExportExcel.
        /// </summary>
        private readonly List<string> _HeaderNames = new List<string>()
        {
            "№ з/п",
            "Код органу ДПС",
            "Назва органу ДПС",
            "Платіж",
            "Назва коду класифікації доходів бюджету / технологічного коду класифікації єдиного внеску",
            "Нараховано / зменшено платежів",
            "Сплачено до бюджету",
            "Повернуто з бюджету",
            "Пеня (нараховано)",
            "Недоїмка",
            "Переплата",
            "Залишок несплаченої пені"
        };

        /// <summary>
        /// Widths are in NPOI units of 1/256 of a character and are applied by array index starting
        /// at column 0.
        /// </summary>
        private readonly int[] _ColumnWidth = new int[]
        {
            1100, 2930, 11720,
            4760, 22330, 5130,
            3300, 2930, 3300,
            2570, 2930
        };

        public GovBudgetExport(string filePath, List<GovBudgetItem> list)
        {
            _FilePath = filePath;
            _List = list;
        }

        public void ExportExcel()
        {
            IWorkbook workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet();
            var font = workbook.CreateFont();
            font.IsBold = true;

            var headerStyle = workbook.CreateCellStyle();
            headerStyle.Alignment = HorizontalAlignment.Left;
            headerStyle.VerticalAlignment = VerticalAlignment.Center;
            headerStyle.WrapText = true;

            var dataStyle = workbook.CreateCellStyle();
            // The clone is taken before the bold font is set, so data cells share the alignment
            // and wrapping but stay non-bold; moving SetFont above this line would make the data
            // bold too.
            dataStyle.CloneStyleFrom(headerStyle);

            headerStyle.SetFont(font);

            var headerRow = sheet.CreateRow(0);
            for (var i = 0; i < _HeaderNames.Count; i++)
            {
                headerRow.CreateCell(i).SetCellValue(_HeaderNames[i]);
                headerRow.GetCell(i).CellStyle = headerStyle;
            }

            // Data rows start at index 1 because row 0 holds the header; column 0 gets a 1-based
            // sequence number.
            for (var i = 0; i < _List.Count; i++)
            {
                var row = sheet.CreateRow(i + 1);
                var item = _List[i];
                var cellId = 0;
                row.CreateCell(cellId++).SetCellValue(i + 1);
                // Joins the two codes zero-padded to two digits, so region 5 and district 3 give
                // "0503"; writing it as text keeps the leading zero.
                row.CreateCell(cellId++).SetCellValue($"{item.RegionCode:D2}{item.DistrictCode:D2}");
                row.CreateCell(cellId++).SetCellValue(item.TaxOfficeName);
                row.CreateCell(cellId++).SetCellValue(item.SHOT);
                row.CreateCell(cellId++).SetCellValue(item.PaymentName);
                // Amounts are converted to double so Excel stores them as numbers, not text.
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.Narahovano));
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.SPLBD));
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.Povernuta));
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.Penia));
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.Nedoimka));
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.Pereplata));
                row.CreateCell(cellId++).SetCellValue(Convert.ToDouble(item.SldPn));
                
                // cellId now equals the number of cells just created, so this loop styles exactly
                // this row's cells.
                for (var j = 0; j < cellId; j++)
                {
                    row.GetCell(j).CellStyle = dataStyle;
                }
            }

            for (var i = 0; i < _ColumnWidth.Length; i++)
            {
                sheet.SetColumnWidth(i, _ColumnWidth[i]);
            }

            try
            {
                // FileMode.Create replaces any existing file at the path.
                using (var fs = new FileStream(_FilePath, FileMode.Create))
                {
                    workbook.Write(fs, false);
                }
            }
            catch (Exception e)
            {
                ErrorText = "Не вдалося зберегти файл.";
                throw e;
            }
        }
    }
}
