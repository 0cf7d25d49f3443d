/*
 * Reloads the partners of the selected partner group into a shared dataset and keeps the grid
 * check boxes, toolbars and access rights in step with it. Activating a group row runs
 * PerformFilteringStageByGrp, which calls RefreshGrid to fetch that group's partners and then
 * syncs the "check all" box, the toolbar buttons and, through UpdateAccessButtonTool, the user's
 * rights. The grids read partnerDS1, whose groups are reloaded only when they look out of date,
 * and whose partner table is replaced on each refresh. Check state is copied into _CodesDict
 * before the partner rows are replaced. ExternRefreshDS and the static RefreshRstDoc reload from
 * outside, for every open tab of this control. Each handler that sets uceCheckAll.Checked detaches
 * uceCheckAll_CheckedChanged first, so setting the box does not rewrite every row's check.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using Infragistics.Win;
using System.Collections.Generic;
using Infragistics.Shared;
using System.ComponentModel;
using ZvitShared;
using System.Linq;

namespace EvreTix.Spr
{
    using Utils = ZvitClientInterface.Utils;
    public partial class UCPartnerRst : UserControl, ITabUserControl2, IZvitSprWindow, ICustomToolCaption, IInteractiveDictionary
    {
        /// <summary>
        /// Returns false when there is no partner service or no current group, and true once the
        /// partner table has been replaced with the current group's partners. The pending filtered
        /// reload timer is stopped first, so it cannot start a second refresh while this one runs.
        /// </summary>
        private bool RefreshGrid()
        {
            _ReloadFiltered_Timer.Enabled = false;
            ZvitInterface.IPartner Partner = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IPartner)) as ZvitInterface.IPartner;
            
            if (Partner != null)
            {
                // БЕЗ КЕШШУВАННЯ ПРИЙОМУ ГРУП КОНТРАГЕНТІВ БУДЕ ПОВТОРНЕ ЧИТАННЯ, ТОМУ ЩО ДОДАВСЯ ГЛОБАЛЬНИЙ ФІЛЬТР ЗА ГРУПАМИ
                if (bsGrp.Current == null || partnerDS1.HBPARTNERGRP.Count != Partner.GetPartnerGroupsForOrg(Globals.CurrentFirm).Count)
                {
                    // The whole dataset, groups included, is reloaded when no group is current or
                    // when the local group count differs from the server's. For example, 5 local
                    // groups against 6 on the server triggers a reload.
                    PartnerDS pds = Partner.GetPartnerDS(Globals.CurrentFirm);
                    partnerDS1.Clear();
                    partnerDS1.Merge(pds);

                    // If reloading still leaves no current group, there is no group code to query,
                    // so the refresh stops here.
                    if (bsGrp.Current == null)
                        return false;
                }

                // The current group row's CODE value selects which partners are fetched below.
                Int64 Grp = Convert.ToInt64(((System.Data.DataRowView)bsGrp.Current).Row[CODE]);
                
                // Before the grid rows are replaced, the check state of every visible row is
                // copied into _CodesDict. A checked row's code is added once, and an unchecked
                // row's code is removed, so the dictionary holds exactly the checked codes seen so
                // far.
                if (isMultiSelect)
                {
                    foreach (UltraGridRow gr in ugPartner.Rows)
                    {
                        long val = Convert.ToInt64(gr.Cells[CODE].Value);
                        bool unchecked_val = Convert.ToBoolean(gr.Cells["UCHECKED"].Value);
                        if (unchecked_val)
                        {
                            if (_CodesDict.ContainsKey(val) == false)
                                _CodesDict.Add(val, false);
                        }
                        else
                        {
                            if (_CodesDict.ContainsKey(val) == true)
                                _CodesDict.Remove(val);
                        }
                    }
                }

                // DS is assigned inside the delegate. On any exception the user is told and DS
                // becomes an empty PartnerDS, so the code below always has an HBPARTNER table to
                // read.
                PartnerDS DS = null;

                Utils.RunInThread(() => {
                    try
                    {
                        DS = Partner.GetPartnerDSByGrp(Grp, _FilterHelper);
                    }
                    catch (System.Exception exc)
                    {
                        MsgBox.Show("Сталася помилка: " + exc.Message);
                        DS = new PartnerDS();
                    }
                });

                // власний фільтр за полем DEPT
                if (!String.IsNullOrEmpty(DeptFilter) && String.IsNullOrEmpty(_RawFilter))
                {
                    // Keeps only partners whose DEPT is null or blank. DeptFilter is tested only
                    // for being non-empty, and a raw filter turns this step off. The index moves
                    // on only when a row is kept, because removing a row shifts the next one into
                    // slot i. For example, DEPT values "A", "", "B" leave only the "" row.
                    for (int i = 0; i < DS.HBPARTNER.Rows.Count;)
                    {
                        if (DS.HBPARTNER.Rows[i]["DEPT"] != DBNull.Value &&  !String.IsNullOrEmpty(DS.HBPARTNER.Rows[i]["DEPT"].ToString().Trim()))
                        {
                            DS.HBPARTNER.Rows.Remove(DS.HBPARTNER.Rows[i]);
                        }else{
                            i += 1;
                        }
                    }
                }

                // When no positive currCode was given, the code of the partner currently under the
                // cursor is saved before the table is cleared. This keeps it for PositionByGrid.
                if (currCode <= 0 && bsPartner != null && bsPartner.Current != null)
                {
                    System.Data.DataRow r = (bsPartner.Current as DataRowView).Row;
                    currCode = Convert.ToInt32(r[CODE]);
                }

                // Only the partner table is replaced here. The group table stays as loaded, so the
                // group grid's rows and position are untouched.
                partnerDS1.HBPARTNER.Clear();
                partnerDS1.HBPARTNER.Merge(DS.HBPARTNER);
                
                PositionByGrid();
                // currCode is reset after positioning, so a positive value set elsewhere affects
                // only one refresh.
                currCode = 0;
                HideCols();
                return true;
            }
            return false;
        }

        #region Events

        /// <summary>
        /// Each change of the active group row reloads that group's partners and refreshes the
        /// toolbars.
        /// </summary>
        private void ugGroup_AfterRowActivate(object sender, EventArgs e)
        {
            PerformFilteringStageByGrp();
        }

        /// <summary>
        /// Runs RefreshGrid, then updates the check-all box and the toolbar states. If the refresh
        /// fails while the group grid has focus, the tools that need a group are switched off.
        /// PositionByGrid and UpdateAccessButtonTool run in either case, and the access check runs
        /// last so its limits hold over what was enabled here.
        /// </summary>
        private void PerformFilteringStageByGrp()
        {
            if (RefreshGrid())
            {
                if (ugPartner.DisplayLayout != null)
                {
                    try
                    {
                        // Detached so that setting Checked below does not run
                        // uceCheckAll_CheckedChanged, which would rewrite the check of every row.
                        // The finally block reattaches it even if reading a cell throws.
                        uceCheckAll.CheckedChanged -= uceCheckAll_CheckedChanged;

                        int index_checked = ugPartner.DisplayLayout.Bands[0].Columns["UCHECKED"].Index;

                        if (isMultiSelect)
                        {
                            // The box is checked only when every row is checked. A grid with no
                            // rows also leaves it checked.
                            bool check_all = true;
                            foreach (UltraGridRow gr in ugPartner.Rows)
                            {
                                bool unchecked_val = Convert.ToBoolean(gr.Cells["UCHECKED"].Text);
                                if (!unchecked_val)
                                {
                                    check_all = false;
                                    break;
                                }
                            }
                            uceCheckAll.Checked = check_all;
                        }
                    }
                    finally
                    {
                        uceCheckAll.CheckedChanged += uceCheckAll_CheckedChanged;
                    }
                }

                // Which tools are enabled depends on which grid has focus. With neither grid
                // focused, no tool is changed here.
                if (ugGroup.Focused)
                {
                    uToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled = true;
                    uToolbarsManager.Toolbars[0].Tools[2].SharedProps.Enabled = true;
                    if (_MainWindow != null)
                    {
                        Globals.MainWindow.GetButtonToolByName("edit").SharedProps.Enabled = true;
                        Globals.MainWindow.GetButtonToolByName("del").SharedProps.Enabled = true;
                    }    
                }
                else if (ugPartner.Focused)
                {
                    if (_MainWindow != null)
                        Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled = true;
                    uToolbarsManager.Toolbars[0].Tools[3].SharedProps.Enabled = true;
                }
            }
            else
            {
                // With the group grid focused and no usable group, tools 1 to 5 and find are
                // turned off in the local toolbar and in the main window, along with the filter
                // panel buttons.
                if (ugGroup.Focused)
                {
                    uToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled = false;
                    uToolbarsManager.Toolbars[0].Tools[2].SharedProps.Enabled = false;
                    uToolbarsManager.Toolbars[0].Tools[3].SharedProps.Enabled = false;
                    uToolbarsManager.Toolbars[0].Tools[4].SharedProps.Enabled = false;
                    uToolbarsManager.Toolbars[0].Tools[5].SharedProps.Enabled = false;
                    uToolbarsManager.Toolbars[0].Tools["find"].SharedProps.Enabled = false;
                    _FilterMgr.SwitchPanelFilterButtons(false, false);
                    if (_MainWindow != null)
                    {
                        Globals.MainWindow.GetButtonToolByName("edit").SharedProps.Enabled = false;
                        Globals.MainWindow.GetButtonToolByName("del").SharedProps.Enabled = false;
                        Globals.MainWindow.GetButtonToolByName("add_rec").SharedProps.Enabled = false;
                        Globals.MainWindow.GetButtonToolByName("edit_rec").SharedProps.Enabled = false;
                        Globals.MainWindow.GetButtonToolByName("del_rec").SharedProps.Enabled = false;
                        _FilterMgr.SwitchPanelFilterButtons(false, false);
                        Globals.MainWindow.GetButtonToolByName("find").SharedProps.Enabled = false;
                    }
                }
            }

            PositionByGrid();
            UpdateAccessButtonTool();
        }

        /// <summary>
        /// Дія при зміні порядку сортування
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugPartner_AfterSortChange(object sender, BandEventArgs e)
        {
            // Tracks the band's first sort column and its direction. When the same column goes
            // from descending back to ascending, tracking is cleared instead of recorded, and
            // curSortIndicator stays Descending. For example, clicking column A gives Ascending,
            // then Descending, then a cleared state.
            if (e.Band.SortedColumns.Count != 0)
            {
                if (curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key &&
                    e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && 
                    curSortIndicator == SortIndicator.Descending)
                {
                    curSortedColumn = null;
                    return;
                }
                curSortedColumn = e.Band.SortedColumns[0];
                curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
            }
        }

        /// <summary>
        /// Оновлюємо доступність кнопок на панелі інструментів в залежності від доступу
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            // Access rights only hide or disable buttons in the main window, so nothing is done
            // without one or while refreshing is held off.
            if (_MainWindow == null || _RefreshingTemporaryDisabled)
                return;
            var bt = (ButtonTool)null;

            // Перевіряємо напрямок роботи по групам контрагентів
            if (!SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.ADDEDIT, false))
            {
                // Without add/edit rights, each listed button that is currently enabled is both
                // disabled and hidden. A button that is already disabled keeps its visibility.
                List<string> buttonNames = new List<string>();
                buttonNames.Add("add");
                buttonNames.Add("add_rec");
                buttonNames.Add("edit");
                buttonNames.Add("edit_rec");
                buttonNames.Add("move_to_another_group");
                buttonNames.Add("import");
                buttonNames.Add("importXML");

                foreach (string name in buttonNames)
                {
                    bt = (ButtonTool)_MainWindow.GetButtonToolByName(name);
                    if (bt != null && bt.SharedProps.Enabled == true)
                        bt.SharedProps.Enabled = bt.SharedProps.Visible = false;
                }
            }

            // Перевіряємо напрямок роботи по контрагентам
            if (!SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.DELETE, false))
            {
                bt = (ButtonTool)_MainWindow.GetButtonToolByName("del");
                if (bt != null && bt.SharedProps.Enabled == true)
                    bt.SharedProps.Enabled = bt.SharedProps.Visible = false;
                bt = (ButtonTool)_MainWindow.GetButtonToolByName("del_rec");
                if (bt != null && bt.SharedProps.Enabled == true)
                    bt.SharedProps.Enabled = bt.SharedProps.Visible = false;
            }

            // Перевіряємо напрямок роботи по контрагенту Додати у загальну адресну книгу
            bt = (ButtonTool)_MainWindow.GetButtonToolByName("add_addrbook");
            // Runs only when the button is currently enabled. The button then keeps both its
            // enabled state and its visibility only if the address book right is granted.
            if (bt != null && bt.SharedProps.Enabled == true)
                bt.SharedProps.Enabled = bt.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.PARTNER_ADDRBOOK, false);

            // Перевіряємо напрямок роботи з експортом
            bt = (ButtonTool)_MainWindow.GetButtonToolByName("export");
            // The exportAll menu item follows the export button's enabled state for both enabled
            // and visible. exportXML follows it only for enabled.
            if (bt != null && bt.SharedProps.Enabled == true)
            {
                bool fEnable = SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.PARTNER_EXPORT, false);
                bt.SharedProps.Enabled = bt.SharedProps.Visible = fEnable;
                ToolBase BaseTool = (ToolBase)_MainWindow.GetMenuItemByName("exportAll");
                if (BaseTool != null)
                    BaseTool.SharedProps.Enabled = BaseTool.SharedProps.Visible = bt.SharedProps.Enabled;
                BaseTool = (ToolBase)_MainWindow.GetMenuItemByName("exportXML");
                if (BaseTool != null)
                    BaseTool.SharedProps.Enabled = bt.SharedProps.Enabled;
            }

            // Перевіряємо кнопку пошуку. Якщо нема даних то пошук не доступний
            bt = (ButtonTool)_MainWindow.GetButtonToolByName("find");
            if (bt != null)
                bt.SharedProps.Enabled = ugPartner.Rows.Count > 0;

            // Перевіряємо активність експорту
            if (ugPartner.Rows.Count > 0 && !FiltrOn)
            {
                bt = (ButtonTool)_MainWindow.GetButtonToolByName("check_contragent");
                if (bt != null)
                    bt.SharedProps.Enabled = true;
            }
            else
            {
                // Also reached with rows present while a filter is on. Export then needs both rows
                // and the export right, and check_contragent needs only rows.
                bool fEnable = ugPartner.Rows.Count > 0;
                bool fExport = fEnable && SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.PARTNER_EXPORT, false);
                bt = (ButtonTool)_MainWindow.GetButtonToolByName("export");
                if (bt != null)
                    bt.SharedProps.Enabled = fExport;
                bt = (ButtonTool)_MainWindow.GetButtonToolByName("exportXML");
                if (bt != null)
                    bt.SharedProps.Enabled = fExport;
                // кнопка перевірки контрагентів
                bt = (ButtonTool)_MainWindow.GetButtonToolByName("check_contragent");
                if (bt != null)
                    bt.SharedProps.Enabled = fEnable;
            }

            // Перевіряємо кнопку активність між рядком заголовку та фільтром
            if (!ugPartner.Rows.FilterRow.Hidden)
                GridController.SetActiveFilterOperation(false, true);
            else
                GridController.SetActiveFilterOperation(true, false);

            // Перевіряємо кнопку показати додаткові критерії фільтрації
            bt = (ButtonTool)_MainWindow.GetButtonToolByName("show_grid_controller");
            if (bt != null)
                bt.SharedProps.Visible = true;

            // Перевіряємо напрямок доступу на оновлення даних контрагентів
            bt = (ButtonTool)_MainWindow.GetButtonToolByName("check_contragent");
            // Missing the periods right disables and hides both the main window button and the
            // local btUpdPartnInfo tool.
            if (bt != null && !SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.PARTNER_PERIODS, false))
            {
                bt.SharedProps.Enabled = bt.SharedProps.Visible = false;
                uToolbarsManager.Tools["btUpdPartnInfo"].SharedProps.Enabled = false;
                uToolbarsManager.Tools["btUpdPartnInfo"].SharedProps.Visible = false;
            }

            bt = (ButtonTool)_MainWindow.GetButtonToolByName("refresh_partn_cert_per");
            // The certificate refresh right controls the main window button and the local
            // btUpdPtnDFInfo tool together.
            if (bt != null && !SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.PARTNER_REFRESH_CERT, false))
            {
                bt.SharedProps.Visible = bt.SharedProps.Enabled = false;
                uToolbarsManager.Tools["btUpdPtnDFInfo"].SharedProps.Enabled = false;
                uToolbarsManager.Tools["btUpdPtnDFInfo"].SharedProps.Visible = false;
            }

            bt = (ButtonTool)_MainWindow.GetButtonToolByName("dfdenied_set_for_partners");
            // The same rule applies to the denied document-flow setting and the local
            // bnSetDFDenied tool.
            if (bt != null && !SubSystemAccess.IsAccess(SubSystems.SPR_PARTN, SettingsType.DFDENIED_FOR_PARTNERS, false))
            {
                bt.SharedProps.Visible = bt.SharedProps.Enabled = false;
                uToolbarsManager.Tools["bnSetDFDenied"].SharedProps.Enabled = false;
                uToolbarsManager.Tools["bnSetDFDenied"].SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Метод примусово оновлює список контрагентів в групі, котрій відповідає відкритий рядок
        /// </summary>
        public void ExternRefreshDS(bool setActive = false)
        {
            // Reloads the whole dataset, groups and partners, for the current firm. With
            // setActive, the group that was active before the reload is made active again.
            ZvitInterface.IPartner Partner = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IPartner)) as ZvitInterface.IPartner;

            if (Partner != null)
            {
                // Stays -1 when there is no active group row or its code is null. The search below
                // then looks for a group coded -1.
                int CurGrpCode = -1;
                if (setActive && ugGroup.ActiveRow != null &&
                    ugGroup.ActiveRow.Cells[CODE].Value != null && ugGroup.ActiveRow.Cells[CODE].Value != DBNull.Value)
                    CurGrpCode = Convert.ToInt32(ugGroup.ActiveRow.Cells[CODE].Value);

                PartnerDS pds = Partner.GetPartnerDS(Globals.CurrentFirm);
                partnerDS1.Clear();
                partnerDS1.Merge(pds);

                if (setActive)
                {
                    int curGroup = -1;
                    // Only the first data row is inspected, giving its code or -1 when that code
                    // is null. Re-activation is skipped when the saved group is already first. For
                    // example, a saved group 7 with first row 3 activates row 7, while a saved
                    // group 3 does nothing.
                    foreach (UltraGridRow row in ugGroup.Rows)
                    {
                        if (row.IsDataRow)
                        {
                            if (row.Cells[CODE].Value == null || row.Cells[CODE].Value == DBNull.Value)
                                break;
                            curGroup = Convert.ToInt32(row.Cells[CODE].Value);
                            break;
                        }
                    }
                    if (CurGrpCode != curGroup)
                    {
                        foreach (UltraGridRow row in ugGroup.Rows)
                        {
                            if (row.Cells[CODE].Value != null && row.Cells[CODE].Value != DBNull.Value &&
                                Convert.ToInt32(row.Cells[CODE].Value) == CurGrpCode)
                            {
                                ugGroup.ActiveRow = row;
                                row.Activate();
                                row.Activated = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes every open tab of this control without restoring the active group. The outer
        /// catch silently drops errors raised outside the per-tab loop, such as reading the tab
        /// list.
        /// </summary>
        public static void RefreshRstDoc()
        {
            try
            {
                if (Globals.MainWindow == null) return;
                // Each tab is refreshed in its own try, so an exception from one tab is reported
                // and the remaining tabs are still refreshed.
                foreach (UserControl C in Globals.MainWindow.TabUserControls)
                {
                    try
                    {
                        if ((C) is UCPartnerRst) ((UCPartnerRst)C).ExternRefreshDS(); 
                    }
                    catch (System.Exception exc)
                    {
                        MsgBox.Show("Сталася помилка: " + exc.Message);
                    }
                }
            }
            catch { }
        }
        #endregion
       

       #region Methods

        /// <summary>
        /// Відкидання редагування для сітки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // The toolbar list dropdown is always cancelled.
            e.Cancel = true;
        }

        /// <summary>
        /// The grid under the mouse pointer wins, with the group grid tested first, and is given
        /// focus, so the focus checks below refer to it. With no grid under the pointer and neither
        /// grid focused, the menu is shown without changes.
        /// </summary>
        private void uToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
        {
            UltraGrid grid = null;
            if (ugGroup.ClientRectangle.Contains(ugGroup.PointToClient(Control.MousePosition)))
                grid = ugGroup;
            else if (ugPartner.ClientRectangle.Contains(ugPartner.PointToClient(Control.MousePosition)))
                grid = ugPartner;

            if (grid == null && !ugGroup.Focused && !ugPartner.Focused) return;

            if (grid != null) grid.Focus();

            // контекстне меню
            UltraGridRow[] GroupRows = GetSelectedPartnRowsForGrpOrPartn();
            // The denied caption is offered when any selected data row is not yet denied, meaning
            // DFDENIED is null or 0. The allowed caption is offered only when all of them are
            // denied. For example, DFDENIED values 1 and 0 give the "set denied" caption.
            Boolean NeedSetDFDenied = false;
            if (GroupRows != null)
            {
                foreach (UltraGridRow row in GroupRows)
                {
                    if (row.IsDataRow)
                    {
                        var r = (row.ListObject as System.Data.DataRowView).Row as PartnerDS.HBPARTNERRow;
                        if (r.IsDFDENIEDNull() || r.DFDENIED == 0)
                        {
                            NeedSetDFDenied = true;
                            break;
                        }
                    }
                }
            }

            (uToolbarsManager.Tools["PopupMenuToolPtn"] as PopupMenuTool).Tools["bnSetDFDenied"].SharedProps.Caption = (NeedSetDFDenied ?
                                                                                                        SprRes.LblSetDFDenied : SprRes.LblSetDFAllowed);
            if (_MainWindow != null) Globals.MainWindow.SetToolsPropsByManager(uToolbarsManager);

            // якщо в меню немає доступних пунктів, то не показуємо його
            if (ugPartner.Focused)
            {
                var popT = uToolbarsManager.Tools["PopupMenuToolPtn"] as PopupMenuTool;

                bool check_enabled = false;
                foreach (ToolBase button in popT.Tools)
                {
                    if (button.SharedProps.Visible == true && button.SharedProps.Enabled == true)
                    {
                        check_enabled = true;
                        break;
                    }
                }
                if (!check_enabled)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Повертає вибраний(і) рядок(и), якщо вибрано декілька - то враховуємо клавішу CTRL, SHIFT
        /// </summary>
        /// <returns></returns>
        public static UltraGridRow[] GetSelectedRowsExt(UltraGrid grid)
        {
            // Looks for rows in order: rows of selected cells, then selected rows, then the active
            // row. It never returns null. Selected rows are filtered to data rows, but the active
            // row is not.
            UltraGridRow[] Rows = null;

            if (grid.Selected.Cells.Count > 0)
            {
                List<UltraGridRow> selectedDataRows = new List<UltraGridRow>();

                // Each data row of a selected cell is placed through
                // PartnerRowComparer.InsertSorted, so the result comes back in that comparer's
                // order.
                foreach (UltraGridCell cell in grid.Selected.Cells)
                {
                    if (cell.Row != null && cell.Row.IsDataRow)
                        PartnerRowComparer.InsertSorted(selectedDataRows, cell.Row);
                }
                Rows = selectedDataRows.ToArray();
            }
            if (Rows == null || Rows.Length == 0)
            {
                // Returns right away once any rows are selected. If none of them is a data row,
                // the result is an empty array and the active row is not tried.
                if (grid.Selected.Rows != null && grid.Selected.Rows.Count > 0)
                {
                    List<UltraGridRow> rows = new List<UltraGridRow>();
                    for(int i = 0; i < grid.Selected.Rows.Count; i++)
                    {
                        if (grid.Selected.Rows[i].IsDataRow)
                            rows.Add(grid.Selected.Rows[i]); 
                    }
                    return rows.ToArray();
                }
            }
            if (Rows == null || Rows.Length == 0)
            {
                if (grid.ActiveRow != null)
                {
                    Rows = new UltraGridRow[] { grid.ActiveRow };
                }
            }
            if (Rows == null)
                Rows = new UltraGridRow[] { };
            return Rows;
        }

        /// <summary>
        /// Повертає menu tool з тулбарчику 
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        private ButtonTool GetButtonToolByName(string itemName)
        {
            // Looks only in this control's PopupMenuToolPtn popup. It returns null when the popup
            // is missing, when the name is absent, or when the found tool is not a ButtonTool.
            PopupMenuTool pt = uToolbarsManager.Tools["PopupMenuToolPtn"] as PopupMenuTool;
            if (pt != null)
            {
                int index = pt.Tools.IndexOf(itemName);
                if (index >= 0)
                    return pt.Tools[index] as ButtonTool;
            }
            return null;
        }

        private void uceCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler detaches itself while it runs and reattaches in finally, even if a
                // cell's text fails to convert.
                uceCheckAll.CheckedChanged -= uceCheckAll_CheckedChanged;
                int index_checked = ugPartner.DisplayLayout.Bands[0].Columns["UCHECKED"].Index;

                // Only rows whose check differs from the box are written. Checked writes 1 to
                // unchecked rows, and unchecked writes 0 to checked rows. State is read from the
                // cell Text and written to Value.
                if (uceCheckAll.Checked)
                {
                    foreach (UltraGridRow gr in ugPartner.Rows)
                    {
                        UltraGridCell cell = gr.Cells[index_checked];
                        bool unchecked_val = Convert.ToBoolean(cell.Text);
                        if (!unchecked_val)
                            cell.Value = 1;
                    }
                }
                else
                {
                    foreach (UltraGridRow gr in ugPartner.Rows)
                    {
                        UltraGridCell cell = gr.Cells[index_checked];
                        bool unchecked_val = Convert.ToBoolean(cell.Text);
                        if (unchecked_val)
                            cell.Value = 0;
                    }
                }
            }
            finally
            {
                uceCheckAll.CheckedChanged += uceCheckAll_CheckedChanged;
            }
        }

        /// <summary>
        /// Keeps the check-all box in step after a single UCHECKED edit. Clearing one row clears
        /// the box, and checking one sets the box only once every row is checked.
        /// </summary>
        private void ugPartner_CellChange(object sender, CellEventArgs e)
        {
            if (!e.Cell.Row.IsDataRow)
                return;

            try
            {
                // With the handler detached, setting the box to false here unticks only the box.
                // Otherwise uceCheckAll_CheckedChanged would also uncheck every other row.
                uceCheckAll.CheckedChanged -= uceCheckAll_CheckedChanged;
                if (e.Cell.Column.Key == "UCHECKED")
                {
                    bool unchecked_val = Convert.ToBoolean(e.Cell.Text);
                    if (!unchecked_val)
                        uceCheckAll.Checked = false;
                    else
                    {
                        bool check_all = true;
                        foreach (UltraGridRow gr in ugPartner.Rows)
                        {
                            bool unchecked_val_loc = Convert.ToBoolean(gr.Cells["UCHECKED"].Text);
                            if (!unchecked_val_loc)
                            {
                                check_all = false;
                                break;
                            }
                        }
                        if (check_all)
                            uceCheckAll.Checked = true;
                    }
                }
            }
            finally
            {
                uceCheckAll.CheckedChanged += uceCheckAll_CheckedChanged;
            }
        }

        #endregion

        /// <summary>
        /// Menu updates only recompute the tool captions.
        /// </summary>
        public void UpdateMenu()
        {
            ChangeToolsCaption();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and the base control is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
