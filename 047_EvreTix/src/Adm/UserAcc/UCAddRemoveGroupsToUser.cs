/*
 * Shows two grids side by side, all work groups on the left and the user's groups on the right,
 * and moves groups between them with four buttons. Load calls RefreshData, which fills the user
 * name box and both grids through ObjHelper.GetManageUsersData and seeds _groupsList from the
 * right table. Each move edits or replaces the right grid's WorkgroupsDataTable, keeps _groupsList
 * in step with it, and passes the action kind, UserId and the affected codes to
 * _groupsToUserBuilder. Every move does nothing while the user name box is empty. Clicking a cell
 * in either grid selects the whole row holding that cell's code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitData;
using EvreTix.Adm.UserAcc.Library.Classes;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc
{
    /// <summary> Групи у користувача </summary>
    public partial class UCAddRemoveGroupsToUser : UserControl
    {
        /// <summary> Сборщик настроек </summary>
        private GroupsToUserBuilder _groupsToUserBuilder = new GroupsToUserBuilder();

        /// <summary>
        /// Set by the caller; RefreshData uses it to look up the user and their groups, and every
        /// builder action carries it.
        /// </summary>
        private long _userId;

        /// <summary> Cписок групп </summary>
        private readonly Dictionary<long, string> _groupsList = new Dictionary<long, string>();

        /// <summary> Групи у користувача </summary>
        public UCAddRemoveGroupsToUser()
        {
            InitializeComponent();
        }

        /// <summary> Сборщик настроек </summary>
        [DisplayName(@"Сборщик настроек")]
        [Category(@"Добавление/Удаление групп в пользователей")]
        public GroupsToUserBuilder GroupsToUserBuilder
        {
            get => _groupsToUserBuilder;
            set => _groupsToUserBuilder = value;
        }

        /// <summary> Идентификатор пользователя </summary>
        [DisplayName(@"Идентификатор пользователя")]
        [Category(@"Добавление/Удаление групп в пользователей")]
        public long UserId
        {
            get => _userId;
            set => _userId = value;
        }

        /// <summary> Логин пользователя </summary>
        [DisplayName(@"Логин пользователя")]
        [Category(@"Добавление/Удаление групп в пользователей")]
        public string UserLogin
        {
            // Reads the editor itself, so after RefreshData this returns the looked-up display
            // name rather than the login that was assigned.
            get => eUserName.Text;
            set
            {
                // The editor is read-only from the designer; the flag is lifted only around the
                // assignment and restored, then Refresh repaints the box at once.
                eUserName.ReadOnly = false;
                eUserName.Text = value;
                eUserName.ReadOnly = true;

                eUserName.Refresh();
            }
        }

        /// <summary> Список групп </summary>
        [DisplayName(@"Список групп")]
        [Category(@"Добавление/Удаление групп в пользователей")]
        public Dictionary<long, string> GroupsList => _groupsList;

        /// <summary> Одно добавление </summary>
        protected void AddOneItem()
        {
            // Commits any pending edit in the binding source so the table read below is current.
            bsGroupsInUser.EndEdit();
            // Works only when the right binding source holds a WorkgroupsDataTable directly; any
            // other source, such as the designer DataSet, ends the call with no change.
            if (!(bsGroupsInUser.DataSource is ManageUsersDS.WorkgroupsDataTable workgroupsDataTable))
            {
                return;
            }

            // An empty user name box blocks the move; Load leaves it empty only when neither the
            // user lookup nor the caller's login gave text.
            if (string.IsNullOrEmpty(eUserName.Text))
            {
                return;
            }

            // The active cell's row is tried first; if there is no active cell, or its code or
            // name is DBNull, the active row is tried instead.
            if (gridAllGroups.ActiveCell != null
                && gridAllGroups.ActiveCell.Row.Cells["code"].Value != DBNull.Value
                && gridAllGroups.ActiveCell.Row.Cells["name"].Value != DBNull.Value)
            {
                // A code already in the right table is not added again, so the right grid never
                // shows the same group twice through this path.
                if (CheckIfGroupIsExist(Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value)))
                {
                    return;
                }

                ManageUsersDS.WorkgroupsRow workgroupsRow = workgroupsDataTable.NewWorkgroupsRow();
                workgroupsRow.code = Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value);
                workgroupsRow.name = gridAllGroups.ActiveCell.Row.Cells["name"].Value.ToString();
                workgroupsDataTable.AddWorkgroupsRow(workgroupsRow);
                // AcceptChanges leaves the new row Unchanged, so the table holds no pending
                // changes; the addition is conveyed only through the builder call.
                workgroupsDataTable.AcceptChanges();
                bsGroupsInUser.DataSource = workgroupsDataTable;

                // One action per click, with a one-element array holding the added code.
                _groupsToUserBuilder.AddAction(ItemAction.AddOneItem, UserId, new[] { Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value) });

                _groupsList.Add(Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value), gridAllGroups.ActiveCell.Row.Cells["name"].Value.ToString());
                return;
            }

            // Fallback for a selected row without a usable active cell; it repeats the steps above
            // using ActiveRow.
            if (gridAllGroups.ActiveRow != null
                && gridAllGroups.ActiveRow.Cells["code"].Value != DBNull.Value
                && gridAllGroups.ActiveRow.Cells["name"].Value != DBNull.Value)
            {
                if (CheckIfGroupIsExist(Convert.ToInt64(gridAllGroups.ActiveRow.Cells["code"].Value)))
                {
                    return;
                }

                ManageUsersDS.WorkgroupsRow workgroupsRow = workgroupsDataTable.NewWorkgroupsRow();
                workgroupsRow.code = Convert.ToInt64(gridAllGroups.ActiveRow.Cells["code"].Value);
                workgroupsRow.name = gridAllGroups.ActiveRow.Cells["name"].Value.ToString();
                workgroupsDataTable.AddWorkgroupsRow(workgroupsRow);
                workgroupsDataTable.AcceptChanges();
                bsGroupsInUser.DataSource = workgroupsDataTable;

                _groupsToUserBuilder.AddAction(ItemAction.AddOneItem, UserId, new[] { Convert.ToInt64(gridAllGroups.ActiveRow.Cells["code"].Value) });

                _groupsList.Add(Convert.ToInt64(gridAllGroups.ActiveRow.Cells["code"].Value), gridAllGroups.ActiveRow.Cells["name"].Value.ToString());
            }
        }

        /// <summary> Одно удаление </summary>
        protected void RemoveOneItem()
        {
            bsGroupsInUser.EndEdit();
            if (!(bsGroupsInUser.DataSource is ManageUsersDS.WorkgroupsDataTable workgroupsDataTable))
            {
                return;
            }

            if (string.IsNullOrEmpty(eUserName.Text))
            {
                return;
            }

            if (gridGroupsInUser.ActiveCell != null
                && gridGroupsInUser.ActiveCell.Row.Cells["code"].Value != DBNull.Value
                && gridGroupsInUser.ActiveCell.Row.Cells["name"].Value != DBNull.Value)
            {
                // Deletion is done by copying: every row except the one with removeGroupId goes
                // into a fresh table that then replaces the data source. Example: codes 3, 7, 9
                // with 7 removed give a new table holding 3 and 9.
                long removeGroupId = Convert.ToInt64(gridGroupsInUser.ActiveCell.Row.Cells["code"].Value);
                ManageUsersDS.WorkgroupsDataTable newWorkgroupsDataTable = new ManageUsersDS.WorkgroupsDataTable();
                foreach (ManageUsersDS.WorkgroupsRow workgroupsRow in workgroupsDataTable)
                {
                    if (workgroupsRow.code == removeGroupId)
                    {
                        // The dictionary entry goes when the matching row is met; if no row
                        // matches, the row set and dictionary stay as they were, yet the builder
                        // still gets the action.
                        _groupsList.Remove(removeGroupId);
                    }
                    else
                    {
                        ManageUsersDS.WorkgroupsRow workgroupsRow1 = newWorkgroupsDataTable.NewWorkgroupsRow();
                        workgroupsRow1.code = workgroupsRow.code;
                        // A null name becomes an empty string in the copy.
                        workgroupsRow1.name = workgroupsRow.IsnameNull() ? string.Empty : workgroupsRow.name;
                        newWorkgroupsDataTable.AddWorkgroupsRow(workgroupsRow1);
                    }
                }

                newWorkgroupsDataTable.AcceptChanges();
                bsGroupsInUser.DataSource = newWorkgroupsDataTable;
                _groupsToUserBuilder.AddAction(ItemAction.RemoveOneItem, UserId, new[] { removeGroupId });
                return;
            }

            // Fallback for a selected row without a usable active cell, with the same
            // copy-and-replace steps as above.
            if (gridGroupsInUser.ActiveRow != null
                && gridGroupsInUser.ActiveRow.Cells["code"].Value != DBNull.Value
                && gridGroupsInUser.ActiveRow.Cells["name"].Value != DBNull.Value)
            {
                long removeGroupId = Convert.ToInt64(gridGroupsInUser.ActiveRow.Cells["code"].Value);
                ManageUsersDS.WorkgroupsDataTable newWorkgroupsDataTable = new ManageUsersDS.WorkgroupsDataTable();
                foreach (ManageUsersDS.WorkgroupsRow workgroupsRow in workgroupsDataTable)
                {
                    if (workgroupsRow.code == removeGroupId)
                    {
                        _groupsList.Remove(removeGroupId);
                    }
                    else
                    {
                        ManageUsersDS.WorkgroupsRow workgroupsRow1 = newWorkgroupsDataTable.NewWorkgroupsRow();
                        workgroupsRow1.code = workgroupsRow.code;
                        workgroupsRow1.name = workgroupsRow.IsnameNull() ? string.Empty : workgroupsRow.name;
                        newWorkgroupsDataTable.AddWorkgroupsRow(workgroupsRow1);
                    }
                }

                newWorkgroupsDataTable.AcceptChanges();
                bsGroupsInUser.DataSource = newWorkgroupsDataTable;

                _groupsToUserBuilder.AddAction(ItemAction.RemoveOneItem, UserId, new[] { removeGroupId });
            }
        }

        /// <summary> Все добавить </summary>
        protected void AddAllItems()
        {
            bsGroupsInUser.EndEdit();
            if (!(bsGroupsInUser.DataSource is ManageUsersDS.WorkgroupsDataTable workgroupsDataTable))
            {
                return;
            }

            if (string.IsNullOrEmpty(eUserName.Text))
            {
                return;
            }

            // Holds only codes actually added; groups already on the right are skipped, and if
            // none are new the builder still gets an AddAllItems action with an empty array.
            List<long> groupsForAdded = new List<long>();
            foreach (UltraGridRow row in gridAllGroups.Rows)
            {
                if (row.Cells["code"].Value != DBNull.Value
                    && row.Cells["name"].Value != DBNull.Value
                    && !CheckIfGroupIsExist(Convert.ToInt64(row.Cells["code"].Value)))
                {
                    ManageUsersDS.WorkgroupsRow workgroupsRow = workgroupsDataTable.NewWorkgroupsRow();
                    workgroupsRow.code = Convert.ToInt64(row.Cells["code"].Value);
                    workgroupsRow.name = row.Cells["name"].Value.ToString();
                    workgroupsDataTable.AddWorkgroupsRow(workgroupsRow);
                    groupsForAdded.Add(Convert.ToInt64(row.Cells["code"].Value));

                    _groupsList.Add(Convert.ToInt64(row.Cells["code"].Value), row.Cells["name"].Value.ToString());
                }
            }

            // A single AcceptChanges after the loop marks every added row Unchanged at once.
            workgroupsDataTable.AcceptChanges();
            bsGroupsInUser.DataSource = workgroupsDataTable;
            _groupsToUserBuilder.AddAction(ItemAction.AddAllItems, UserId, groupsForAdded.ToArray());
        }

        /// <summary> Все удалить </summary>
        protected void RemoveAllItems()
        {
            // Unlike the other moves, this one skips EndEdit and the table type check, and takes
            // its codes from the right grid's rows.
            if (string.IsNullOrEmpty(eUserName.Text))
            {
                return;
            }

            List<long> groupsForRemoved = new List<long>();
            foreach (UltraGridRow row in gridGroupsInUser.Rows)
            {
                groupsForRemoved.Add(Convert.ToInt64(row.Cells["code"].Value));
            }

            // A new empty table replaces the old one rather than clearing it, so later moves work
            // on this fresh table.
            ManageUsersDS.WorkgroupsDataTable workgroupsDataTable = new ManageUsersDS.WorkgroupsDataTable();
            bsGroupsInUser.DataSource = workgroupsDataTable;

            _groupsToUserBuilder.AddAction(ItemAction.RemoveAllItems, UserId, groupsForRemoved.ToArray());
            _groupsList.Clear();
        }

        /// <summary> Проверяет есть ли запись в таблице </summary>
        private bool CheckIfGroupIsExist(long groupId)
        {
            // Returns false when the right source is not a WorkgroupsDataTable, which lets the add
            // paths proceed.
            bsGroupsInUser.EndEdit();
            if (!(bsGroupsInUser.DataSource is ManageUsersDS.WorkgroupsDataTable rightTable))
            {
                return false;
            }

            bool rowFound = false;
            // Scans the whole table without stopping early; the result is true if any row carries
            // groupId.
            foreach (ManageUsersDS.WorkgroupsRow workgroupsRow in rightTable)
            {
                if (workgroupsRow.code == groupId)
                {
                    rowFound = true;
                }
            }

            return rowFound;
        }

        /// <summary> Обновление данных </summary>
        private void RefreshData()
        {
            // Skipped in the designer, where the data calls below would run against no live data.
            if (DesignMode)
            {
                return;
            }

            // The box shows the user's fio, or name when fio is null; a missing user or empty
            // result leaves it empty, and Load then puts back the saved login.
            ManageUsersDS.IUserDataTable user = ObjHelper.GetManageUsersData.GetUsers(UserId);
            eUserName.Text = user == null || user.Count == 0
                ? string.Empty
                : user[0].IsfioNull() ? user[0].name : user[0].fio;

            // The left grid is reloaded with all groups on every refresh.
            bsAllGroups.DataSource = ObjHelper.GetManageUsersData.GetWorkGroups();

            // The user's groups are fetched only when _groupsList is empty; entries already there,
            // from earlier moves or added by a caller through GroupsList, keep the right grid's
            // current source.
            if (_groupsList.Count == 0)
            {
                bsGroupsInUser.DataSource = ObjHelper.GetManageUsersData.GetWorkGroups(UserId);
            }

            // Both grids get bold rows before the early return below, so marking happens on every
            // refresh.
            MarkBoldAdministratorsRowInGrid(gridAllGroups);
            MarkBoldAdministratorsRowInGrid(gridGroupsInUser);

            // The dictionary is rebuilt from the freshly fetched table only when it started empty.
            if (_groupsList.Count > 0)
            {
                return;
            }

            if (!(bsGroupsInUser.DataSource is ManageUsersDS.WorkgroupsDataTable workgroupsDataTable))
            {
                return;
            }

            _groupsList.Clear();
            foreach (ManageUsersDS.WorkgroupsRow workgroupsRow in workgroupsDataTable)
            {
                // A null name is stored as an empty string, matching what RemoveOneItem copies.
                _groupsList.Add(workgroupsRow.code, workgroupsRow.IsnameNull() ? string.Empty : workgroupsRow.name);
            }
        }

        /// <summary> Выделить жирным строки у грида </summary>
        private static void MarkBoldAdministratorsRowInGrid(UltraGrid grid)
        {
            // Rows whose code is -1, 69 or 0 get a bold font; rows with a null code value are
            // skipped.
            foreach (UltraGridRow row in grid.Rows)
            {
                if (row.Cells["code"].Value == null)
                {
                    continue;
                }

                if (Convert.ToInt64(row.Cells["code"].Value) == -1
                    || Convert.ToInt64(row.Cells["code"].Value) == 69
                    || Convert.ToInt64(row.Cells["code"].Value) == 0)
                {
                    row.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                }
            }
        }

        /// <summary> Обработка события нажалия на кнопку ">" (добавить элемент) </summary>
        private void BtnAddOneItemClick(object sender, EventArgs e)
        {
            AddOneItem();
        }

        /// <summary> Обработка события нажалия на кнопку "<" (удалить элемент) </summary>
        private void BtnRemoveOneItemClick(object sender, EventArgs e)
        {
            RemoveOneItem();
        }

        /// <summary> Обработка события нажалия на кнопку ">>" (добавить все элементы) </summary>
        private void BtnAddAllItemsClick(object sender, EventArgs e)
        {
            AddAllItems();
        }

        /// <summary> Обработка события нажалия на кнопку "<<" (удалить все элементы) </summary>
        private void BtnRemoveAllItemsClick(object sender, EventArgs e)
        {
            RemoveAllItems();
        }

        /// <summary> Обработка события загрузки контрола </summary>
        private void UcAddRemoveGroupsToUserLoad(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The login set before load is saved because RefreshData overwrites the box with the
            // looked-up name; it is put back only when that lookup left the box empty.
            string loginToBackup = UserLogin;
            RefreshData();

            if (string.IsNullOrEmpty(eUserName.Text))
            {
                UserLogin = loginToBackup;
            }
        }

        /// <summary> Выделяет строку с данным индексом </summary>
        private static void SelectRowByIndex(UltraGrid grid, int index)
        {
            // Negative indexes select nothing.
            if (index < 0)
            {
                return;
            }

            // An index past the end is clamped to the last row: with 5 rows, index 7 becomes 4.
            // With no rows, nothing is selected.
            if (index >= grid.Rows.Count && grid.Rows.Count > 0)
            {
                index = grid.Rows.Count - 1;
            }

            if (index < grid.Rows.Count)
            {
                // Earlier cell and row selections are cleared so that only the target row ends up
                // selected and active.
                if (grid.Selected != null)
                {
                    grid.Selected.Cells?.Clear();

                    grid.Selected.Rows?.Clear();
                }

                grid.Rows[index].Activate();
                grid.Rows[index].Selected = true;
            }
        }

        /// <summary> Выделяет строку по идентификатору </summary>
        private static void SelectRowByCode(UltraGrid grid, long code, string columnName)
        {
            // Looks the column up in the first band; IndexOf gives -1 when the name is absent, and
            // then nothing is selected.
            int columnIdx = grid.DisplayLayout.Bands[0].Columns.IndexOf(columnName);
            if (columnIdx < 0)
            {
                return;
            }

            foreach (UltraGridRow row in grid.Rows)
            {
                // Rows that are not data rows have no code to compare and are passed over.
                if (!row.IsDataRow)
                {
                    continue;
                }

                // The value is compared after parsing its text as long, so a code held as a number
                // or as a string matches alike; the first match is selected and the search stops.
                if (row.Cells[columnIdx].Value != null &&
                    row.Cells[columnIdx].Value != DBNull.Value &&
                    long.TryParse(row.Cells[columnIdx].Value.ToString(), out long val) &&
                    val == code)
                {
                    SelectRowByIndex(grid, row.Index);
                    return;
                }
            }
        }

        /// <summary> Обработка события - клик по элементу в таблице</summary>
        private void GridAllGroupsClickCell(object sender, ClickCellEventArgs e)
        {
            // Takes the code from the clicked cell's row and selects the full row holding that
            // code in the same grid.
            SelectRowByCode(gridAllGroups, Convert.ToInt64(gridAllGroups.ActiveCell.Row.Cells["code"].Value), "code");
        }

        /// <summary> Обработка события - клик по элементу в таблице</summary>
        private void GridGroupsInUserClickCell(object sender, ClickCellEventArgs e)
        {
            SelectRowByCode(gridGroupsInUser, Convert.ToInt64(gridGroupsInUser.ActiveCell.Row.Cells["code"].Value), "code");
        }
    }
}
