/*
 * Shows the current firm's tag reference book in a grid, lets the user add, edit and delete tags
 * from the toolbar, and, when check boxes are enabled, lets several tags be ticked in a CHK
 * column. LoadData fetches a fresh table through ObjHelper.GetRefBook, adds and fills CHK, binds
 * the table to the grid and then updates the buttons. After each add, edit or delete, the ticked
 * codes are read from the bound table and passed back into LoadData, so ticks survive the reload.
 * Callers read the one selected row through SelectedRow or GetSelectedFullRow, and the ticked rows
 * through the three Checked properties.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.HelperForm
{
    using Utils = ZvitClientInterface.Utils;
    public partial class FormHbTag : FormZBase
    {
        /// <summary>
        /// Set once in the constructor, before LoadData needs it; it decides whether CHK is
        /// visible, whether preselected codes are applied and whether a cell click toggles a tick.
        /// </summary>
        private bool _ShowCheckboxes;
        private GridController _UgController;
        private Utils _FilterMgr;

        /// <summary>
        /// Result item of CheckedFullRecords; Id and Name come back as empty strings when the table
        /// holds DBNull.
        /// </summary>
        public class HbTagRow
        {
            public int Code { get; set; }
            public string Id { get; set; }
            public string Name { get; set; }

            public HbTagRow(int code, string id, string name)
            {
                Code = code;
                Id = id;
                Name = name;
            }
        }

        /// <summary>
        /// Looks only at the first selected row and gives null when nothing is selected or that row
        /// is not a data row, such as a group-by row; otherwise it gives CODE as an int and NAME as
        /// raw text.
        /// </summary>
        public Tuple<int, string> SelectedRow
        {
            get
            {
                var rows = GridController.GetSelectedRows(this.ugTag, false);

                if (rows == null || rows.Length < 1) return null;

                if (!(rows[0] as UltraGridRow).IsDataRow) return null;

                return new Tuple<int, string>(Convert.ToInt32((rows[0] as UltraGridRow).Cells["CODE"].Value),
                    (rows[0] as UltraGridRow).Cells["NAME"].GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw));
            }
        }

        /// <summary>
        /// The out values are reset to 0 and null before any check, so on a false return callers
        /// see code 0; ShowEditName relies on that to detect "no selection". The ID cell comes from
        /// the bound table's columns.
        /// </summary>
        public bool GetSelectedFullRow(out int code, out string id, out string name, out string descr)
        {
            var rows = GridController.GetSelectedRows(this.ugTag, false);

            code = 0;
            id = null;
            name = null;
            descr = null;

            if (rows == null || rows.Length < 1) return false;

            if (!(rows[0] as UltraGridRow).IsDataRow) return false;

            code = Convert.ToInt32((rows[0] as UltraGridRow).Cells["CODE"].Value);
            id = (rows[0] as UltraGridRow).Cells["ID"].GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw);
            name = (rows[0] as UltraGridRow).Cells["NAME"].GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw);
            descr = (rows[0] as UltraGridRow).Cells["DESCR"].GetText(Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw);

            return true;
        }
        /// <summary>
        /// Lazily walks the bound DataTable and yields only rows whose CHK is true; DBNull counts
        /// as unticked, and nothing is yielded if the data source is not a DataTable.
        /// </summary>
        public IEnumerable<HbTagRow> CheckedFullRecords
        {
            get
            {
                var dt = this.ugTag.DataSource as DataTable;
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (!dr.IsNull("CHK") && Convert.ToBoolean(dr["CHK"]))
                            yield return new HbTagRow(Convert.ToInt32(dr["CODE"]), dr.IsNull("ID") ? string.Empty : dr["ID"].ToString(),
                                dr.IsNull("NAME") ? string.Empty : dr["NAME"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Same filter as CheckedFullRecords, but gives CODE as a long paired with NAME.
        /// </summary>
        public IEnumerable<Tuple<long, string>> CheckedRecords
        {
            get
            {
                var dt = this.ugTag.DataSource as DataTable;
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (!dr.IsNull("CHK") && Convert.ToBoolean(dr["CHK"]))
                            yield return new Tuple<long, string>(Convert.ToInt64(dr["CODE"]), dr.IsNull("NAME") ? string.Empty : dr["NAME"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Same filter, codes only; used to carry ticks across a reload.
        /// </summary>
        public IEnumerable<long> CheckedCodes
        {
            get
            {
                var dt = this.ugTag.DataSource as DataTable;
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (!dr.IsNull("CHK") && Convert.ToBoolean(dr["CHK"]))
                            yield return Convert.ToInt64(dr["CODE"]);
                    }
                }
            }
        }

        /// <summary>The book for choosing one tag: nothing chosen beforehand, no check boxes.</summary>
        public FormHbTag() : this(null, false)
        {
        }

        /// <summary>
        /// _ShowCheckboxes is assigned before LoadData, which reads it, and the grid controller and
        /// filter helper are built only after InitializeComponent has created ugTag and tbTag. The
        /// filter buttons start in the same state that filter_off restores.
        /// </summary>
        public FormHbTag(IEnumerable<long> selectedCodes, bool showCheckboxes)
        {
            _ShowCheckboxes = showCheckboxes;


            InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.TurkSistem)
            {
                Common.UI.CustomControls.SetButtonsStyle(new[] { btnCancel });
            }

            _UgController = new GridController(this.ugTag);
            _FilterMgr = new Utils(this.tbTag, null, null);
            _FilterMgr.SwitchPanelFilterButtons(true, false);

            LoadData(selectedCodes, false);
            MenuUtils.ChangeImagesForToolBar(this.tbTag, _customRes, false);
        }

        /// <summary>
        /// Maps toolbar tool keys to image names, which the constructor hands to
        /// MenuUtils.ChangeImagesForToolBar.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
            {
                {"del","delete_item"},
                {"add","add_item"},
                {"find","find"},
                {"edit","edit_item"},
                {"filter_on","filter_on"},
                {"filter_off","filter_off"}
            };

        /// <summary>
        /// Each call reloads the whole table. CHK is filled with false first, so no row is left
        /// DBNull. A code is ticked when it equals CODE converted to int: for selectedCodes {5},
        /// the row with CODE 5 gets true. Duplicate codes do no harm, and when check boxes are off,
        /// selectedCodes is ignored.
        /// </summary>
        private void LoadData(IEnumerable<long> selectedCodes, bool bDisOkBtn = false)
        {
            var dt = ObjHelper.GetRefBook.GetHbTag(Client.Globals.CurrentFirm);
            dt.Columns.Add(new DataColumn("CHK", typeof(Boolean)));
            foreach (DataRow dr in dt.Rows)
            {
                dr["CHK"] = false;
            }

            if (_ShowCheckboxes && selectedCodes != null)
            {
                foreach (var cd in selectedCodes)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (Convert.ToInt32(dr["CODE"]) == cd)
                            dr["CHK"] = true;
                    }
                }
            }

            this.ugTag.DataSource = dt;
            this.ugTag.DisplayLayout.Bands[0].Columns["CHK"].Hidden = !_ShowCheckboxes;
            this.ugTag.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            EnableControls(bDisOkBtn);
        }

        /// <summary>
        /// isAny is false only for an empty table, which disables edit, delete and find. With
        /// bDisOkBtn true, OK is disabled and focus moves to Cancel; the next cell click calls this
        /// method with the default false and turns OK back on.
        /// </summary>
        private void EnableControls(bool bDisOkBtn = false)
        {
            bool isAny = (this.ugTag.DataSource as DataTable).Rows.Count == 0 ? false : true;
            btnOk.Enabled = !bDisOkBtn;
            btnOk.AllowFocus = !bDisOkBtn;
            btnCancel.AllowFocus = bDisOkBtn;
            if (bDisOkBtn) btnCancel.Focus();
            this.tbTag.Tools["edit"].SharedProps.Enabled = isAny;
            this.tbTag.Tools["del"].SharedProps.Enabled = isAny;
            this.tbTag.Tools["find"].SharedProps.Enabled = isAny;
        }

        /// <summary>
        /// When editing, it returns if no data row is selected (code still 0). When adding, the
        /// selection is ignored and the dialog opens empty. If the edit dialog is cancelled,
        /// nothing is written and nothing is reloaded.
        /// </summary>
        private void ShowEditName(bool addNew)
        {
            int code;
            string id, name, descr;

            GetSelectedFullRow(out code, out id, out name, out descr);

            if (!addNew && code == 0) return;

            string sName, sDescr;

            if (addNew)
                sName = sDescr = string.Empty;
            else
            {
                sName = name;
                sDescr = descr;
            }

            using (var f = new FormHbTagEdit(sName, sDescr))
            {
                if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
                sName = f.TagName;
                sDescr = f.TagDescr;
            }

            if (addNew)
                ObjHelper.GetRefBook.AddHbTag(Client.Globals.CurrentFirm, sName, sDescr);
            else
                ObjHelper.GetRefBook.UpdateHbTag(code, sName, sDescr);

            // The codes are copied into a list first because CheckedCodes reads the grid's current
            // data source lazily, and LoadData replaces that source.
            var cds = new List<long>(this.CheckedCodes);

            LoadData(cds, false);
        }

        /// <summary>
        /// Deletes by the selected row's CODE after a Yes/No prompt, then reloads with OK disabled
        /// until the user clicks a cell again.
        /// </summary>
        private void DeleteRec()
        {
            var entry = SelectedRow;
            if (entry == null) return;

            if (MsgBox.Show("Видалити запис?", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes) return;

            ObjHelper.GetRefBook.DeleteHbTag(Client.Globals.CurrentFirm, entry.Item1);

            var cds = new List<long>(this.CheckedCodes);
            LoadData(cds, true);
        }

        /// <summary>
        /// Dispatches on the tool key, and unknown keys are ignored. filter_on and filter_off swap
        /// which filter button is available. Setting DialogResult on "exit" closes the form when it
        /// is shown modally.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    ShowEditName(true);
                    break;
                case "edit":
                    ShowEditName(false);
                    break;
                case "del":
                    DeleteRec();
                    break;
                case "find":
                    _UgController.Search();
                    break;
                case "filter_on":
                    _UgController.FilterOn();
                    _FilterMgr.SwitchPanelFilterButtons(false, true);
                    _UgController.FilterOn(true);
                    break;

                case "filter_off":
                    _FilterMgr.SwitchPanelFilterButtons(true, false);
                    _UgController.FilterOff(true);
                    break;

                case "exit":
                    DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// The grid does not allow edits, so the tick is toggled in code here. A click on any cell
        /// of a row flips that row's CHK, and DBNull is treated as unticked, so it becomes true.
        /// Each click also re-enables OK through EnableControls.
        /// </summary>
        private void ugTag_ClickCell(object sender, ClickCellEventArgs e)
        {
            EnableControls();
            if (_ShowCheckboxes)
            {
                var cell = e.Cell.Row.Cells["CHK"];
                cell.Value = (cell.Value == DBNull.Value || !Convert.ToBoolean(cell.Value));
            }
        }
    }
}
