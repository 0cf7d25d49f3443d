/*
 * Lets the user limit a query to chosen organizations. A checkbox turns the filter on, and a
 * checked drop-down list, filled from the DEPTS reference values for the current firm, picks the
 * organizations. The list is backed by a DataTable whose RowChanged handler keeps the checks
 * consistent between a special all-firms row, the current firm and the other rows, then calls
 * ViewUpdated. PrepareOwnConditions turns the checks into at most one IDORG in-values condition,
 * and the Save/Restore pair keeps the checkbox and grid checks in a string dictionary. Check edits
 * are ignored until DataBind has run once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using ZvitClientInterface.Client;
using ZvitInterface.DocFlow;
using ZvitInterface.RstCommon;
using ZvitShared;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCSelDept : UCSettingsBase, IEditorControlHolder
    {
        /// <summary>
        /// Code of the list row that stands for all firms; it is handled apart from ordinary
        /// organization codes in every method below.
        /// </summary>
        private const int AllFirmsCode = -254;

        private DataTable _SprDataTable;
        /// <summary>
        /// Set in the constructor and cleared only at the end of DataBind, so RowChanged logic
        /// stays off while the table is first built.
        /// </summary>
        private bool _LockChanges;

        public UCSelDept()
        {
            _LockChanges = true;
		    InitializeComponent();

            ucOptions.KeyDown += udte_KeyDown;

            _SprDataTable = new DataTable();
            _SprDataTable.Columns.Add("CODE", typeof(int));
            _SprDataTable.Columns.Add("CHECKED", typeof(bool));
            _SprDataTable.Columns.Add("VCODE");
            _SprDataTable.Columns.Add("NAME", typeof(string));
            // The combo's CheckStateMember is CHECKED, so ticking an item writes to this table and
            // raises RowChanged.
            _SprDataTable.RowChanged += _SprDataTable_RowChanged;
            ucOptions.DataSource = _SprDataTable;
            ucOptions.MaxDropDownItems = 150;
        }

        public override void DataBind()
        {
            Dictionary<int, string> selItems = MELVILIAEnvironment.GetObject<IDFDocParams>().GetSprValues("DEPTS", Globals.CurrentFirmResolved);
            // Unhooked while rows are refilled so the initial checks are not treated as user
            // edits; the finally block re-hooks it even if filling throws.
            _SprDataTable.RowChanged -= _SprDataTable_RowChanged;

            try
            {
                _SprDataTable.Rows.Clear();
                foreach (KeyValuePair<int, string> item in selItems)
                {
                    // Each value is read as two parts split on '~': the first becomes VCODE, with
                    // an empty first part shown as "Головна", and the second becomes NAME. A value
                    // with no '~' leaves itemName[1] out of range.
                    string[] itemName = item.Value.Split(new char[] { '~' });

                    // Initially only the current firm's row and the all-firms row are checked.
                    _SprDataTable.Rows.Add(
                        new object[] 
                        {
                            item.Key,
                            (item.Key == Globals.CurrentFirmResolved
                                || item.Key == AllFirmsCode),
                            string.IsNullOrEmpty(itemName[0]) ? "Головна" : itemName[0],
                            itemName[1]
                        }
                    );
                }
            }
            finally
            {
                _SprDataTable.RowChanged += _SprDataTable_RowChanged;
            }

            ucOptions.DisplayLayout.Bands[0].SortedColumns.Add("VCODE", false);
            ucOptions.DisplayLayout.Bands[0].SortedColumns.Add("VCODE", true);

            _LockChanges = false;
        }

        /// <summary>
        /// Reacts to a check being set or cleared on one row. The cell writes below reach the bound
        /// table, so the handler is unhooked around them to avoid re-entering itself.
        /// </summary>
        private void _SprDataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (_LockChanges)
                return;

            if (Convert.ToBoolean(e.Row["CHECKED"]))
            {
                try
                {
                    _SprDataTable.RowChanged -= _SprDataTable_RowChanged;
                    // Checking all-firms clears every other row except the current firm, which
                    // keeps its state.
                    if (Convert.ToInt32(e.Row["CODE"]) == AllFirmsCode)
                    {
                        //Если отмечено Все предприятия снять отметку со всех элементов
                        ucOptions.BeginUpdate();
                        foreach (UltraGridRow row in ucOptions.Rows)
                        {
                            int rowCode = Convert.ToInt32(row.Cells["CODE"].Value);
                            if (rowCode != AllFirmsCode && rowCode != Globals.CurrentFirmResolved)
                            {
                                row.Cells["CHECKED"].Value = false;
                            }
                        }
                        
                        ucOptions.EndUpdate();
                    }
                    else
                    {
                        // Checking an ordinary row clears all-firms. If no other ordinary row, the
                        // current firm aside, is left unchecked, the selection collapses back to
                        // all-firms. Example with rows all-firms, current 10, 11 and 12: checking
                        // 11 leaves 12 unchecked, so only all-firms is cleared; then checking 12
                        // sets all-firms and clears 11 and 12.
                        ucOptions.BeginUpdate();
                        bool findUnchecked = false;
                        
                        //Руйнуем признак Все предприятия для дальнейших действий
                        foreach (UltraGridRow row in ucOptions.Rows)
                        {
                            if (Convert.ToInt32(row.Cells["CODE"].Value) == AllFirmsCode)
                                row.Cells["CHECKED"].Value = false;
                            else
                                if (Convert.ToInt32(row.Cells["CODE"].Value) != Globals.CurrentFirmResolved)
                                    if (!(Convert.ToBoolean(row.Cells["CHECKED"].Value)))
                                        findUnchecked = true;
                        }

                        //Если все отмечены то выставляем отметку на все
                        if (findUnchecked == false)
                        {
                            foreach (UltraGridRow row in ucOptions.Rows)
                            {
                                int rowCode = Convert.ToInt32(row.Cells["CODE"].Value);
                                if (rowCode == AllFirmsCode)
                                    row.Cells["CHECKED"].Value = true;
                                else if (rowCode != Globals.CurrentFirmResolved)
                                    row.Cells["CHECKED"].Value = false;
                            }
                        }
                        ucOptions.EndUpdate();
                    }
                }
                finally
                {
                    _SprDataTable.RowChanged += _SprDataTable_RowChanged;
                }
            }
            else
            {
                //Если отменена отметка со всех элементов отмечаем текущее предприятие
                bool noChecked = true;
                // This scan only reads cells, so the handler stays hooked here.
                foreach (UltraGridRow row in ucOptions.Rows)
                {
                    if (Convert.ToBoolean(row.Cells["CHECKED"].Value))
                    {
                        noChecked = false;
                        break;
                    }
                }
                // When the last check is removed, the current firm is checked again, so the list
                // never ends up fully unchecked.
                if (noChecked)
                {
                    try
                    {
                        _SprDataTable.RowChanged -= _SprDataTable_RowChanged;
                        ucOptions.BeginUpdate();
                        foreach (UltraGridRow row in ucOptions.Rows)
                        {
                            if (Convert.ToInt32(row.Cells["CODE"].Value) == Globals.CurrentFirmResolved)
                            {
                                row.Cells["CHECKED"].Value = true;
                                break;
                            }
                        }
                        ucOptions.EndUpdate();
                    }
                    finally
                    {
                        _SprDataTable.RowChanged += _SprDataTable_RowChanged;
                    }
                }
            }
            ViewUpdated();
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            AddParam(cfg, "CHK", uceShowDeptDocs.Checked.ToString());
            SaveConfigFromGrid(cfg, ucOptions.Rows);
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            string checkDept = GetParam(cfg, "CHK");
            if (!string.IsNullOrEmpty(checkDept))
                uceShowDeptDocs.Checked = Convert.ToBoolean(checkDept);
            // Called directly because restoring may leave Checked unchanged, or unset when CHK is
            // empty, and then no event would fire; this keeps Enabled and CanBeAccepted in step
            // with the checkbox.
            uceShowDeptDocs_CheckedChanged(null, null);
            RestoreConfigToGrid(cfg, ucOptions.Rows);
        }

        /// <summary>
        /// Returns no condition while the checkbox is off. codes holds the checked ordinary rows;
        /// codesToShow holds every row except all-firms and the current firm, checked or not. When
        /// all-firms is checked, the condition uses codesToShow instead of codes.
        /// </summary>
        protected override List<Condition> PrepareOwnConditions()
        {
            List<Condition> conds = new List<Condition>();
            if (!(uceShowDeptDocs.Checked))
                return conds;

            List<int> codes = new List<int>();
            List<int> codesToShow = new List<int>();
            bool hasAll = false;

            //Item 254 - Все предприятия
            foreach (UltraGridRow row in ucOptions.Rows)
            {
                int rowCode = Convert.ToInt32(row.Cells["CODE"].Value);
                if (Convert.ToBoolean(row.Cells["CHECKED"].Value))
                {
                    if (rowCode != AllFirmsCode)
                        codes.Add(Convert.ToInt32(row.Cells["CODE"].Value));
                    else
                        hasAll = true;
                }
                if ((rowCode != AllFirmsCode) && (rowCode != ZvitClientInterface.Client.Globals.CurrentFirmResolved))
                    codesToShow.Add(rowCode);
            }
            
            //Если ничего не выбрано брать текущее предприятие
            if (codesToShow.Count == 0 || codes.Contains((int)Globals.CurrentFirmResolved))
                codesToShow.Add((int)Globals.CurrentFirmResolved);

            // With nothing checked, no IDORG condition is added at all.
            if (codes.Count > 0 || hasAll)
                conds.Add(new Condition()
                {
                    Name = "IDORG",
                    DataType = typeof(int),
                    Type = ConditionType.InValues,
                    Value = hasAll ? codesToShow : codes
                });

            return conds;
        }

        /// <summary>
        /// Enter in the combo runs the query at once through Execute.
        /// </summary>
        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Execute();
        }

        public override string Caption
        {
            get { return lblCpt.Text; }
            set { lblCpt.Text = value; }
        }

        public override void Clear()
        {
            //Дефолтное значение
            foreach (UltraGridRow row in ucOptions.Rows)
            {
                // Checks the first row with this code and stops; other rows keep their checks, and
                // if no such row exists nothing changes.
                if (Convert.ToInt32(row.Cells["CODE"].Value) == -15)
                {
                    row.Cells["CHECKED"].Value = true;
                    return;
                }
            }
        }

        public bool CanBeAccepted { get; set; }

        /// <summary>
        /// The combo can be edited, and the control accepted, only while the checkbox is on.
        /// </summary>
        private void uceShowDeptDocs_CheckedChanged(object sender, EventArgs e)
        {
            ucOptions.Enabled = uceShowDeptDocs.Checked;
            CanBeAccepted = uceShowDeptDocs.Checked;
        }
    }
}
