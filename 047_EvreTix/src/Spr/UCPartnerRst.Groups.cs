/*
 * Backs a partner directory control that can run as a normal tab or as a picker, where the _IsSpr
 * flag is set. The grids ugGroup and ugPartner are bound through bsGrp and bsPartner to
 * partnerDS1. Group edits are saved with DataSetUpdate, while partner records are created, deleted
 * and reloaded through ObjHelper.GetPartner and RefreshGrid. In picker mode the editing handlers
 * return early and a double-click raises selectEvent instead. _SelectEventProcessing is set around
 * that call so GetSprRecords can fall back to the active row. InitSpr sets the filters,
 * isMultiSelect, NumList and CodeList that the selection methods later rely on.
 */
#region

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Adm;

#endregion

namespace EvreTix.Spr
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCPartnerRst : UserControl, ITabUserControl2, IZvitSprWindow, ICustomToolCaption,
                                        IInteractiveDictionary
    {
        #region ICustomToolCaption Members

        /// <summary>
        /// Relabels the shared main-window menu items by key, then the matching local toolbar
        /// tools. Only the three record-level tools on Toolbars[0] get local captions, so those
        /// keys must exist in that toolbar.
        /// </summary>
        public void ChangeToolsCaption()
        {
            IMainWindow mainWindow = Client.Globals.MainWindow;
            mainWindow.SetMenuItemCaption("add", SprRes.AddPartnerGrp);
            mainWindow.SetMenuItemCaption("add_rec", SprRes.AddPartner);
            mainWindow.SetMenuItemCaption("edit", SprRes.EditPartnerGrp);
            mainWindow.SetMenuItemCaption("edit_rec", SprRes.EditPartner);
            mainWindow.SetMenuItemCaption("del", SprRes.DelPartnerGrp);
            mainWindow.SetMenuItemCaption("del_rec", SprRes.DelPartner);
            mainWindow.SetMenuItemCaption("importXML", "Імпорт з XML");
            mainWindow.SetMenuItemCaption("exportXML", "Експорт в XML");
            mainWindow.SetMenuItemCaption("import", "Імпорт з DBF");
            mainWindow.SetMenuItemCaption("export", "Експорт в DBF");
           
            uToolbarsManager.Toolbars[0].Tools["add_rec"].SharedProps.Caption = SprRes.AddPartner;
            uToolbarsManager.Toolbars[0].Tools["edit_rec"].SharedProps.Caption = SprRes.EditPartner;
            uToolbarsManager.Toolbars[0].Tools["del_rec"].SharedProps.Caption = SprRes.DelPartner;
        }

        #endregion

        /// <summary>
        /// Keeps one partner tab per main window: it reuses the first UCPartnerRst found and links
        /// a new control only when none exists. Activation and the BN colour scheme are applied on
        /// every call, including when the tab is reused.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl ucPartners = null;
            foreach (UserControl uc in w.TabUserControls)
            {
                if (uc is UCPartnerRst)
                {
                    ucPartners = uc;
                    break;
                }
            }
            if (ucPartners == null)
            {
                ucPartners = new UCPartnerRst(w);
                w.LinkControl(ucPartners);
            }
            w.ActivateControl(ucPartners);
            w.ApplySubSysSubColor(SubSystems.BN, ucPartners);
        }

        #region Управление группами

        /// <summary>
        /// The guards run in order: delete right, not in picker mode, a group selected, user
        /// confirmation. Any failed guard leaves the data untouched.
        /// </summary>
        private void GrpDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Del))
            {
                return;
            }

            if (_IsSpr)
            {
                return;
            }

            if (ugGroup.ActiveRow == null)
            {
                return;
            }

            if (MsgBox.Show("Обрана група буде вилучена разом з усіма даними про контрагентів,\n що до неї належать, без можливості відновлення.\nВидалити групу?",
                            ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }

            // Passing false deletes the grid row without a second grid prompt, because the message
            // box above already asked the user.
            ugGroup.ActiveRow.Delete(false);

            Cursor.Current = Cursors.WaitCursor;
            // Deleting a DataRowView removes it from the view, so Count drops by one each pass and
            // index 0 is always the next remaining partner. A forward index loop would skip every
            // other row as the items shift.
            while (bsPartner.Count > 0)
            {
                ((DataRowView) bsPartner[0]).Delete();
            }
            Cursor.Current = Cursors.Default;

            // AcceptChanges commits the partner deletions locally, so they no longer count as
            // pending changes; the deleted group row in HBPARTNERGRP is still pending when
            // DataSetUpdate runs.
            partnerDS1.HBPARTNER.AcceptChanges();
            DataSetUpdate(false);
        }

        private void PartnerDel_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Del))
            {
                return;
            }

            if (_IsSpr)
            {
                return;
            }

            if (ugPartner.ActiveRow == null || !ugPartner.ActiveRow.IsDataRow)
            {
                return;
            }

            if (MsgBox.Show("Картки обраних контрагентів будуть видалені без можливості відновлення.\nВидалити картки?",
                            ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Warning) != DialogResult.OK)
            {
                return;
            }

            // Codes are taken from the selected cells first, then the selected rows, then the
            // active row. They are not deduplicated: two selected cells in the same row add that
            // row's code twice.
            var partnerCodes = new List<long>();

            if (ugPartner.Selected.Cells.Count > 0)
            {
                foreach (UltraGridCell cell in ugPartner.Selected.Cells)
                {
                    var av = (cell.Row.ListObject as DataRowView).Row as PartnerDS.HBPARTNERRow;

                    partnerCodes.Add(av.CODE);
                }
            }
            else if (ugPartner.Selected.Rows.Count > 0)
            {
                foreach (UltraGridRow row in ugPartner.Selected.Rows)
                {
                    var av = (row.ListObject as DataRowView).Row as PartnerDS.HBPARTNERRow;

                    partnerCodes.Add(av.CODE);
                }
            }
            else if (ugPartner.ActiveRow != null)
            {
                var av = (ugPartner.ActiveRow.ListObject as DataRowView).Row as PartnerDS.HBPARTNERRow;

                partnerCodes.Add(av.CODE);
            }

            if (partnerCodes.Count > 0)
            {
                foreach (long code in partnerCodes)
                {
                    // Each journal entry is built from partner data fetched before the delete
                    // request is issued, while the record still exists.
                    string partner = UCPartner.GetEventText(ObjHelper.GetPartner.GetPartnerDSByCode(code));
                    ObjHelper.GetJournalEvents.CurrentEvent(LogEnum.DelClientCard, partner, Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm);
                }

                // The server call receives -1 as its group argument and the whole code list, so
                // all chosen partners are deleted in one action. The grid is then reloaded from
                // the server.
                Utils.RunInThread(() => ObjHelper.GetPartner.ExecPartnerAction(ZvitClientInterface.Client.Globals.CurrentFirm, -1, partnerCodes, PartnerAction.Delete));

                RefreshGrid();
                
            }
        }

        private void GrpAdd_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Write))
            {
                return;
            }

            if (_IsSpr)
            {
                return;
            }

            // The dialog is opened with -1 and an empty name for a new group. If the number the
            // user enters is already used by another group, the loop warns and shows the dialog
            // again until the number is unique or the user cancels.
            formPartnerGrpEdit partnerGrpEdit = formPartnerGrpEdit.PartnerGrpEdit(-1, "");
            while (partnerGrpEdit.DialogResult == DialogResult.OK &&
                   partnerDS1.HBPARTNERGRP.Select("NUM=" + partnerGrpEdit.GrpNum).Length
                   != 0)
            {
                MsgBox.Show("Група з таким кодом вже існує.", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                partnerGrpEdit.ShowDialog();
            }
            if (partnerGrpEdit.DialogResult == DialogResult.OK)
            {
                PartnerDS.HBPARTNERGRPRow grpRow = partnerDS1.HBPARTNERGRP.NewHBPARTNERGRPRow();
                // NUM is stored as a double, so the group number entered as text is converted
                // here.
                grpRow.NUM = Convert.ToDouble(partnerGrpEdit.GrpNum);
                grpRow.NAME = partnerGrpEdit.GrpName;
                grpRow.IDORG = Client.Globals.CurrentFirm;
                partnerDS1.HBPARTNERGRP.Rows.Add(grpRow);
                DataSetUpdate(true);

                // After saving, the row holding the highest CODE is taken to be the newly inserted
                // group. The matching grid row is then activated so the new group is shown.
                var rows = partnerDS1.HBPARTNERGRP.Select("CODE=MAX(CODE)");
                var nextCode = rows.Length > 0 ? rows[0][CODE] : null;

                if (nextCode != null)
                {
                    foreach (UltraGridRow GridRow in ugGroup.Rows)
                    {
                        // Grid rows whose CODE cell cannot be read are skipped silently rather
                        // than aborting the search.
                        try
                        {
                            if (GridRow.Cells[CODE] != null && GridRow.Cells[CODE].Value != null &&
                                string.Equals(GridRow.Cells[CODE].Value.ToString(), nextCode.ToString()))
                            {
                                ugGroup.ActiveRow = GridRow;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // The dialog is disposed on every path, whether the user confirmed or cancelled.
            partnerGrpEdit.Dispose();
            partnerGrpEdit = null;
        }


        private void GrpEdit_toolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Write))
            {
                return;
            }

            if (_IsSpr)
            {
                return;
            }

            if (ugGroup.ActiveRow == null)
            {
                return;
            }

            // The current CODE is excluded from the uniqueness check below. For example, when
            // group CODE 5 keeps NUM 10, the filter "CODE <> 5 AND NUM=10" matches nothing and the
            // edit is accepted.
            string code = ugGroup.ActiveRow.Cells["Code"].Text;
            int groupNum = Convert.ToInt32(ugGroup.ActiveRow.Cells["Num"].Value);
            string groupName = ugGroup.ActiveRow.Cells["Name"].Text;

            formPartnerGrpEdit partnerGrpEdit = formPartnerGrpEdit.PartnerGrpEdit(groupNum, groupName);
            while (partnerGrpEdit.DialogResult == DialogResult.OK &&
                   partnerDS1.HBPARTNERGRP.Select("CODE <> " + code + " AND NUM=" + partnerGrpEdit.GrpNum).Length
                   != 0)
            {
                MsgBox.Show("Група з таким кодом вже існує.", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                partnerGrpEdit.ShowDialog();
            }
            if (partnerGrpEdit.DialogResult == DialogResult.OK)
            {
                // The changes are written to bsGrp.Current, which is expected to be the same
                // record as ugGroup.ActiveRow, the row whose values seeded the dialog.
                DataRow curRow = ((DataRowView) bsGrp.Current).Row;
                curRow["NUM"] = Convert.ToDouble(partnerGrpEdit.GrpNum);
                curRow["NAME"] = partnerGrpEdit.GrpName;
                DataSetUpdate(true);
                // After DataSetUpdate the group is found again by its saved code and made active,
                // so the user's selection is kept.
                foreach (UltraGridRow GridRow in ugGroup.Rows)
                {
                    if (GridRow.Cells["CODE"].Value.ToString() == code)
                    {
                        ugGroup.ActiveRow = GridRow;
                        break;
                    }
                }
            }
            partnerGrpEdit.Dispose();
            partnerGrpEdit = null;
        }

        /// <summary>
        /// No access check is made here because GrpEdit_toolStripMenuItem_Click performs its own
        /// write-right check.
        /// </summary>
        private void ugGroup_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (_IsSpr)
            {
                return;
            }
            if (ugGroup.ActiveRow != null)
            {
                GrpEdit_toolStripMenuItem_Click(null, null);
            }
        }

        private void PartnerEdit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Write))
            {
                return;
            }

            if (_IsSpr)
            {
                return;
            }

            EditPartner();
        }

        /// <summary>
        /// currCode is stored in a field because PositionByGrid also uses it to find the row again.
        /// Convert.ToInt32 throws OverflowException for a CODE above Int32.MaxValue.
        /// </summary>
        private void EditPartner()
        {
            if (ugPartner.ActiveRow != null && ugPartner.ActiveRow.IsDataRow)
            {
                currCode = Convert.ToInt32(ugPartner.ActiveRow.Cells["CODE"].Value);
                // The dialog result is ignored: the save, the grid refresh and the repositioning
                // run whether or not the user confirmed.
                ShowModalPartner(currCode, false);
                DataSetUpdate(true);
                RefreshGrid();
                foreach (UltraGridRow row in ugPartner.Rows)
                {
                    if (row.Cells[CODE].Value.ToString() == currCode.ToString())
                    {
                        ugPartner.ActiveRow = row;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The write-right check comes before the mode test, so without write rights a double-click
        /// does nothing even in picker mode.
        /// </summary>
        private void ugPartner_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Write))
            {
                return;
            }

            if (_IsSpr)
            {
                if (selectEvent != null)
                {
                    // The flag is true only while the selection handlers run, which lets
                    // GetSprRecords return the double-clicked row when nothing is checked.
                    _SelectEventProcessing = true;
                    selectEvent(this,
                                null);
                    _SelectEventProcessing = false;
                }
            }
            else
            {
                EditPartner();
            }
        }

        #endregion

        #region Свойства интерфейса

        public void PartnerRefresh()
        {
            RefreshGrid();
        }

        #endregion

        #region IZvitSprWindow Members

        /// <summary>
        /// Moves the cursor back to the row whose CODE equals currCode. If the filter row is
        /// active, it stays there and nothing moves.
        /// </summary>
        private void PositionByGrid()
        {
            if (ugPartner.DisplayLayout == null)
            {
                return;
            }

            // Спозиционимся в таблице
            if (ugPartner.ActiveRow != null && ugPartner.ActiveRow.IsFilterRow)
            {
                return;
            }

            foreach (UltraGridRow dataRow in ugPartner.Rows)
            {
                if (dataRow.IsDataRow && dataRow.Cells["CODE"].Value != null &&
                    dataRow.Cells["CODE"].Value.ToString().Equals(currCode.ToString()))
                {
                    ugPartner.ActiveRow = dataRow;
                    break;
                }
            }

            // In multi-select mode, rows whose code is already in _CodesDict are re-ticked. The
            // loop only sets ticks and never clears any.
            if (isMultiSelect && ugPartner.DisplayLayout.Bands[0].Columns.IndexOf("UCHECKED") >= 0)
            {
                foreach (UltraGridRow row in ugPartner.Rows)
                {
                    if (row.IsDataRow)
                    {
                        long code = Convert.ToInt64(row.Cells["CODE"].Value);
                        if (_CodesDict.ContainsKey(code))
                        {
                            row.Cells["UCHECKED"].Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The keys of states decide which tools are handled. When capturing, a main-window menu
        /// item takes precedence over a local toolbar tool with the same name. When restoring, both
        /// are set. A name found in neither keeps its stored value.
        /// </summary>
        void ButtonStatesBackup(Dictionary<string, bool> states, bool restore)
        {
            var items = uToolbarsManager.Toolbars[0].Tools;
            // The keys are copied into a list first so the loop can write states[name] without
            // changing the dictionary it is enumerating.
            var keys = new List<string>();
            keys.AddRange(states.Keys);

            foreach (string name in keys)
            {
                var menuItem = ZvitClientInterface.Client.Globals.MainWindow?.GetMenuItemByName(name);
                ToolBase toolItem = null;
                if (items.Contains(name))
                {
                    toolItem = items[name];
                }
                if (restore == false)
                {
                    if (menuItem != null)
                    {
                        states[name] = menuItem.SharedProps.Enabled;
                    }
                    else if(toolItem!=null)
                    {
                        states[name] = toolItem.SharedProps.Enabled;
                    }
                }
                else
                {
                    if (menuItem != null)
                    {
                        menuItem.SharedProps.Enabled = states[name];
                    }
                    if (toolItem != null)
                    {
                        toolItem.SharedProps.Enabled = states[name];
                    }
                }
            }
        }


        /// <summary>
        /// A blank partner is saved to the server in the selected group before the card opens, so
        /// the modal editor works on a record that already has a server-issued code.
        /// </summary>
        private void PartnerAdd_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.BN, SettingsType.Write))
            {
                return;
            }

            // With no current group there is nothing to attach the new partner to, so the user
            // gets an error and nothing is created.
            if (bsGrp.Current == null)
            {
                MsgBox.Show(Resources.NotSelectGrp,
                            ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            long idGroup = Convert.ToInt64(((DataRowView) bsGrp.Current).Row[CODE]);
            var resultDataSet = new PartnerDS();
            PartnerDS.HBPARTNERRow partnerRow = resultDataSet.HBPARTNER.NewHBPARTNERRow();
            partnerRow.IDPARTNERGRP = idGroup;
            resultDataSet.HBPARTNER.AddHBPARTNERRow(partnerRow);
            resultDataSet = ObjHelper.GetPartner.DataSetUpdate(resultDataSet);
            long newCode = resultDataSet.HBPARTNER[0].CODE;


            // The second argument marks the card as a new record. On OK the grid is refreshed and
            // the new row is activated by its code.
            if (ShowModalPartner(Convert.ToInt64(newCode), true) == DialogResult.OK)
            {
                RefreshGrid();

                foreach (UltraGridRow GridRow in ugPartner.Rows)
                {
                    if (GridRow.IsDataRow && Convert.ToInt64(GridRow.Cells[CODE].Value) == newCode)
                    {
                        ugPartner.ActiveRow = GridRow;
                        break;
                    }
                }
            }
            else
            {
                // На случай если что-то поменяли до OK
                RefreshGrid();
            }
        }

        public void InitSpr(Dictionary<string, object> dictParam)
        {
            // Восстановим состояние переключателей фильтров
            // При выборе контрагента из справочника доступно меню фильтров
            // но при этом трабл в работе поиска.
            if (_MainWindow == null)
            {
                // Without a main window the filter panel buttons are set to match the filter row's
                // visibility. When the filter row is shown, the first argument passed is false.
                if (!ugPartner.Rows.FilterRow.Hidden)
                {
                    _FilterMgr.SwitchPanelFilterButtons(false, true);
                }
                else
                {
                    _FilterMgr.SwitchPanelFilterButtons(true, false);
                }
            }

            _dictParam = dictParam;

            DeptFilter = string.Empty;
            // A filter value beginning with "HBPARTNER" is passed to _FilterHelper as a raw filter
            // and DeptFilter is left empty. Any other non-null value becomes DeptFilter.
            if (_dictParam.ContainsKey("filter"))
            {
                if (_dictParam["filter"]!=null)
                {
                    DeptFilter = _dictParam["filter"].ToString();
                    if (DeptFilter.StartsWith("HBPARTNER"))
                    {
                        _RawFilter = DeptFilter;
                        DeptFilter = string.Empty;
                        _FilterHelper.RawFilter=_RawFilter;
                    }
                }
            }

            // The checker panel becomes visible whenever the key is present, even when its value
            // is false. Only the UCHECKED column is hidden according to the flag.
            if (_dictParam.ContainsKey("isMultiSelect"))
            {
                isMultiSelect = Convert.ToBoolean(_dictParam["isMultiSelect"]);
                this.upCheckers.Visible = true;
                this.ugPartner.DisplayLayout.Bands[0].Columns["UCHECKED"].Hidden = !this.isMultiSelect;
                if (isMultiSelect)
                {
                    UltraGridBand band = ugPartner.DisplayLayout.Bands[0];

                    // In multi-select mode only the UCHECKED column is editable by click. Every
                    // other column only selects the cell, so ticking never edits partner data.
                    ugPartner.DisplayLayout.Override.CellClickAction = CellClickAction.Edit;
                    ugPartner.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                    band.Override.CellClickAction = CellClickAction.Edit;
                    band.Override.AllowUpdate = DefaultableBoolean.True;

                    foreach (UltraGridColumn column in band.Columns)
                    {
                        if (column.Key != "UCHECKED")
                        {
                            column.CellClickAction = CellClickAction.CellSelect;
                        }
                        else
                        {
                            column.CellClickAction = CellClickAction.Edit;
                        }
                    }
                }
            }

            // The "num" and "code" keys are required: a missing key throws KeyNotFoundException
            // and a value of another type throws InvalidCastException, while a null value is
            // accepted.
            NumList = (List<string>) _dictParam["num"];
            CodeList = (List<long>) _dictParam["code"];
        }

        /// <summary>
        /// Always allows closing. In picker mode, if the first selected partner has an empty NUM,
        /// the user is asked whether to open that card before the control closes.
        /// </summary>
        public bool TryCloseControl(Form f)
        {
            if (_IsSpr)
            {
                var rows = GetSelectedRowsExt(ugPartner);
                if (rows.Length > 0 && rows[0].ListObject != null)
                {
                    var dataRow = (rows[0].ListObject as DataRowView).Row;
                    if (dataRow["NUM"] == DBNull.Value || string.IsNullOrEmpty(dataRow["NUM"].ToString()))
                    {
                        if(MsgBox.Show(Resources.NoEDRPOU, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
                        {
                            EditPartner();
                        }
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Merges the grid ticks with the codes in _CodesDict. Unticked rows are removed from
        /// _CodesDict. Ticked rows not yet in it are returned with CODE, NUM and SHORTNAME, and
        /// each code left in _CodesDict is returned with CODE only. For example, with _CodesDict
        /// {7} and rows 7 and 8 ticked, the result is [full 8, code-only 7].
        /// </summary>
        public List<Dictionary<string, object>> GetSprRecords()
        {
            SaveGridViewSpec();

            var result = new List<Dictionary<string, object>>();
            // The UCHECKED column is expected to exist; otherwise IndexOf returns -1 and the cell
            // lookup below fails.
            int checkedColumnIndex = ugPartner.DisplayLayout.Bands[0].Columns.IndexOf("UCHECKED");

            foreach (UltraGridRow row in ugPartner.Rows)
            {
                var dataRow = (row.ListObject as DataRowView).Row as PartnerDS.HBPARTNERRow;
                long curCode = Convert.ToInt64(dataRow[CODE]);
                if (!Convert.ToBoolean(row.Cells[checkedColumnIndex].Value))
                {
                    if (_CodesDict.ContainsKey(curCode))
                    {
                        _CodesDict.Remove(curCode);
                    }
                }
                else
                {
                    var record = new Dictionary<string, object>();

                    if (!_CodesDict.ContainsKey(curCode))
                    {
                        record.Add(CODE, curCode);
                        record.Add("NUM", dataRow["NUM"]);
                        record.Add("SHORTNAME", dataRow["SHORTNAME"]);
                        result.Add(record);
                    }
                }
            }
               
            foreach (var code in _CodesDict.Keys)
            {
                var record = new Dictionary<string, object>();
                record.Add(CODE, code);
                result.Add(record);
            }

            // This fallback applies only during a double-click selection. When nothing is ticked
            // or remembered, the active data row is returned instead.
            if (_SelectEventProcessing && result.Count == 0 && ugPartner.ActiveRow != null &&
                ugPartner.ActiveRow.IsDataRow)
            {
                var record = new Dictionary<string, object>();
                var row = (ugPartner.ActiveRow.ListObject as DataRowView).Row as PartnerDS.HBPARTNERRow;
                long curCode = Convert.ToInt64(row[CODE]);
                if (!_CodesDict.ContainsKey(curCode))
                {
                    record.Add(CODE, row[CODE]);
                    record.Add("NUM", row["NUM"]);
                    record.Add("SHORTNAME", row["SHORTNAME"]);
                    result.Add(record);
                }
            }

            // When nothing was selected, a single record with CODE -1 is returned, so callers
            // always get at least one entry.
            if (result.Count == 0)
            {
                result.Add(new Dictionary<string, object> {{CODE, -1}});
            }

            return result;
        }

        string IZvitSprWindow.lblDictName
        {
            get
            {
                return "Контрагенти";
            }
        }
        /// <summary>
        /// Refills and returns the same _dictionary instance on every call, so an earlier result
        /// changes when this is called again. Each grid cell value is stored under its column key,
        /// and the full partner record adds address, bank and contract fields.
        /// </summary>
        Dictionary<string, object> IZvitSprWindow.GetSprRecord()
        {
            _dictionary.Clear();
            if (ugPartner.ActiveRow != null && !ugPartner.ActiveRow.IsFilterRow)
            {
                for (int j=0;j<ugPartner.ActiveRow.Cells.Count;j++)
                {
                    _dictionary.Add(ugPartner.ActiveRow.Cells[j].Column.Key, ugPartner.ActiveRow.Cells[j].Value);
                }
               // The partner service is obtained from the environment provider. If none is
               // registered, only the grid values are returned.
               IPartner part= MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
                if (part!=null)
                {
                    PartnerDS ds1 = part.GetPartnerDSByCode(Convert.ToInt64(ugPartner.ActiveRow.Cells[CODE].Value));
                    DataRow row = ds1.HBPARTNERONE.Rows[0];

                    if (ds1.HBPARTNERADR.Count>0)
                    {
                        _dictionary.Add("ADDADDRESS", ds1.HBPARTNERADR.Rows[0]["ADDADDRESS"]);
                    }

                    if (ds1.HBPARTNERBNK.Count>0)
                    {
                        // ACCNUM is set through the indexer, so it overwrites a grid column of the
                        // same name. The other keys use Add, which throws ArgumentException if a
                        // grid column already has that key.
                        _dictionary["ACCNUM"] = ds1.HBPARTNERBNK.Rows[0]["ACCNUM"];
                        _dictionary.Add("BANKMFO", ds1.HBPARTNERBNK.Rows[0]["BANKMFO"]);
                        _dictionary.Add("BANKNAME", ds1.HBPARTNERBNK.Rows[0]["BANKNAME"]);
                    }
                    // Only the first contract marked CHECKED=1 supplies the contract number, date
                    // and name.
                    var rows = ds1.HBPARTNEREXT.Select("CHECKED=1");
                    if (rows.Length>0)
                    {
                        _dictionary.Add("DOGNUM", rows[0]["DOG_NUM"]);
                        _dictionary.Add("DOGDATE", rows[0]["DOG_DATE"]);
                        _dictionary.Add("DOGNAME", rows[0]["DOG_NAME"]);
                    }
                }
            }
            return _dictionary;
        }
        #endregion
    }
}
