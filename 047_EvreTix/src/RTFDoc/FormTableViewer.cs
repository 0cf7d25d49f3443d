/*
 * Shows every row of the named table in a read-only grid, with filter toggling and export to an
 * .xls workbook. The constructor needs a fixed order: the designer controls are created first,
 * then the table is loaded and bound, then the filter helper and toolbar images are set up on
 * utbManager, and finally the grid controller wraps ugView. Toolbar clicks are dispatched by tool
 * key to the filter and export methods, and the export reads the same DataTable that was bound to
 * the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvreTix.RTFDoc {
    public partial class FormTableViewer : ZvitClientInterface.FormZBase {
        private string _TableName;
        private ZvitClientInterface.GridController _GridController;
        private ZvitClientInterface.Utils _FilterMgr;
        /// <summary>
        /// Kept after binding so that ExportExcel can read the DataTable's own Rows and Columns,
        /// not the grid's rows.
        /// </summary>
        private DataTable _View;

        public FormTableViewer(string tableName) {
            _TableName = tableName;
            // Must run before LoadDataToView and the helpers below, because ugView and utbManager
            // are only created here.
            InitializeComponent();
            LoadDataToView();
            _FilterMgr = new ZvitClientInterface.Utils(utbManager, null,null);
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(utbManager, false);
            // _customRes maps tool keys to image resource names; it is static, so it is already
            // filled before this constructor runs.
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(utbManager, _customRes, false);
            _GridController = new ZvitClientInterface.GridController(ugView);
            
            this.Text=$"Перегляд таблиці {_TableName}";
        }

        private void LoadDataToView() {
            _View = ZvitInterface.ObjHelper.GetRTFTmpl.GetAllDataFromTable(_TableName);
            ugView.DataSource = _View;
        }

        /// <summary>
        /// Only the three keys below do anything; clicks on any other tool, such as "add" or
        /// "edit", fall through the switch unhandled.
        /// </summary>
        private void utbManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
            switch (e.Tool.Key) {
                case "filter_on":
                    FilterOn();
                    return;
                case "filter_off":
                    FilterOff();
                    return;
                case "exportExcel":
                    ExportExcel();
                    break;
            }
        }

        private void FilterOn() {
            _GridController.FilterOn();
            // FilterOff passes the same two flags in reverse order, so the pair of calls mirrors
            // each other.
            _FilterMgr.SwitchPanelFilterButtons(false, true);
        }

        private void FilterOff() {
            _GridController.FilterOff();
            _FilterMgr.SwitchPanelFilterButtons(true, false);
        }

        private void ExportExcel() {
            using (SaveFileDialog saveFile = new SaveFileDialog()) {
                saveFile.Filter = "Excel File |*.xls";
                saveFile.Title = "Выгрузить в Excel";

                // If the dialog is cancelled, no workbook is built and nothing is written.
                if (saveFile.ShowDialog() == DialogResult.OK) {
                    var workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                    var sheet = workbook.CreateSheet(_TableName);

                    // Add column headers
                    var headerRow = sheet.CreateRow(0);
                    // Headers take sheet row 0, so each data row is shifted down by one: DataTable
                    // row 0 goes to sheet row 1.
                    for (var i = 0; i < _View.Columns.Count; i++) {
                        headerRow.CreateCell(i).SetCellValue(_View.Columns[i].ColumnName);
                    }

                    // Add rows
                    for (var i = 0; i < _View.Rows.Count; i++) {
                        var row = sheet.CreateRow(i + 1);
                        for (var j = 0; j < _View.Columns.Count; j++) {
                            var value = _View.Rows[i].ItemArray[j];
                            // Null and DBNull values leave the cell uncreated, so it stays empty;
                            // every other value is written as text via ToString, numbers included.
                            if (value != DBNull.Value && value != null)
                                row.CreateCell(j).SetCellValue(value.ToString());
                        }
                    }

                    // Autosize columns
                    for (var i = 0; i < _View.Columns.Count; i++) {
                        // Runs after all rows are written, so the widths fit the full content.
                        sheet.AutoSizeColumn(i);
                    }

                    // Save file
                    try {
                        // FileMode.Create overwrites an existing file; only an IOException is
                        // caught and reported, and any other exception propagates.
                        using (var fileStream = new System.IO.FileStream(saveFile.FileName, System.IO.FileMode.Create)) {
                            workbook.Write(fileStream, false);
                        }
                        ZvitClientInterface.MsgBox.Show($"Збережено файл {saveFile.FileName}", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (System.IO.IOException) {
                        ZvitClientInterface.MsgBox.Show($"Не вдалося зберегти файл {saveFile.FileName}", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        //додаткові кастомні ресурси для іконок
        private static System.Collections.Generic.Dictionary<string, string> _customRes = new System.Collections.Generic.Dictionary<string, string>() {
                    {"del_rec", "delete_item"},
                    {"del", "del"},
                    {"copy", "copy"},
                    {"edit", "open"},
                    {"add_rec", "add_item"},
                    {"find","find" },
                    {"edit_rec","edit_item" },
                    {"filter_on","filter_on" },
                    {"filter_off","filter_off" }
                };
    }
}
