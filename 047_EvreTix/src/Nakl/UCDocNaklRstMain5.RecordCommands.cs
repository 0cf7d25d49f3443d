/*
 * Toolbar commands for a register document control with two record views (View1, View2) and a
 * selection view. Most handlers first call SubSystemAccess.IsAccess and return silently on
 * refusal, then route by CurrentView to _DocNaklRst1, _DocNaklRst2 or _DocNaklSelect, or act on
 * the shared _DocNaklRst object. After operations that rebuild data, handlers reset fill
 * parameters on both views, detach the row-filter handlers from their grids and refresh the main
 * window and this control. The NDS check builds a five-column message table that
 * FillResultTabAfterCheck shows either in the classic ugCheckNDS panel or in a custom tab of the
 * property viewer. Add commands set needRefresh instead of refreshing at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Common.UI;

using ZvitClientInterface;
using ZvitShared.Resource;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl.FiscalAcc;
using ZvitInterface.Adm;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter, IDocNaklRstTab, IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
    {
        /// <summary>
        /// Shows a check result table. dt is expected to carry the columns CHK, TXT, TAB, LINE and
        /// COLNAME, because both layouts look them up by key. In modern view the tab for tabName
        /// and its toolbar buttons are built on the first call only. Every call rebinds the grid,
        /// reapplies the column layout and shows the tab. The view reset and refresh in the middle
        /// run in both classic and modern view.
        /// </summary>
        private void FillResultTabAfterCheck(DataTable dt, string tabName, string tabCaption, UltraGrid grid)
        {
            // The classic layout always uses the fixed ugCheckNDS grid; the grid, tabName and
            // tabCaption arguments only matter in the modern branch below.
            if (!Client.Globals.ModernView)
            {
                ugCheckNDS.DataSource = dt;
                // CHK becomes an editable checkbox with a blank header, TXT a read-only message
                // column, and TAB, LINE and COLNAME stay in the data but are hidden.
                ugCheckNDS.DisplayLayout.Bands[0].Columns["CHK"].Header.Caption = string.Empty;
                ugCheckNDS.DisplayLayout.Bands[0].Columns["CHK"].Style = ColumnStyle.CheckBox;
                ugCheckNDS.DisplayLayout.Bands[0].Columns["CHK"].CellActivation = Activation.AllowEdit;
                ugCheckNDS.DisplayLayout.Bands[0].Columns["TXT"].Header.Caption = "Повідомлення";
                ugCheckNDS.DisplayLayout.Bands[0].Columns["TXT"].CellActivation = Activation.Disabled;
                ugCheckNDS.DisplayLayout.Bands[0].Columns["TAB"].Hidden = true;
                ugCheckNDS.DisplayLayout.Bands[0].Columns["LINE"].Hidden = true;
                ugCheckNDS.DisplayLayout.Bands[0].Columns["COLNAME"].Hidden = true;

                // panelOper hosts the classic result grid; handlers that start a new operation
                // hide it again.
                panelOper.Visible = true;
                ChangePanelError(false);
            }

            // Both views reload on their next fill. Removing a handler with -= matches on target
            // and method, so a fresh delegate instance detaches the one attached before; if none
            // is attached, the removal does nothing.
            this._DocNaklRst2.ReSetFillParams();
            this._DocNaklRst1.ReSetFillParams();
            this._DocNaklRst1.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
            this._DocNaklRst1.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);
            this._DocNaklRst2.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
            this._DocNaklRst2.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);

            // The main window is refreshed before this control's own refresh.
            Client.Globals.MainWindow.RefreshView(true);
            CustomRefreshView(true);

            // Without a property viewer, modern view shows nothing here beyond the refresh above.
            if (Client.Globals.ModernView && _DocNaklRst._PropsTabViewer != null)
            {
                // FindCustomTab returning null means this tabName has no tab yet; later calls skip
                // creation and only rebind the grid.
                if (_DocNaklRst._PropsTabViewer.FindCustomTab(tabName) == null)
                {
                    UltraTab ultraTab = ((IPropsTabCustomTab)_DocNaklRst._PropsTabViewer).CreateCustomTab(tabName, tabCaption);
                    UltraToolbarsManager toolBar = _DocNaklRst._PropsTabViewer.FindUToolbar();
                    // Buttons are keyed on the shared toolbar and added only when the key is
                    // missing, so several result tabs never create duplicate tools.
                    if (toolBar != null)
                    {
                        if (!toolBar.Tools.Exists("btnSelectAll"))
                        {
                            var btnSelectAll = new ButtonTool("btnSelectAll");
                            toolBar.Tools.Add(btnSelectAll);
                            // Worked example when all three buttons are added in one call: a first
                            // toolbar [A, B, C] becomes [A, B, SelectAll, C], then DeselectAll at
                            // 3 and ClearINN at 4, giving [A, B, SelectAll, DeselectAll, ClearINN,
                            // C].
                            toolBar.Toolbars[0].Tools.InsertTool(2, "btnSelectAll");
                            toolBar.Tools["btnSelectAll"].SharedProps.Caption = "Вибрати всі";
                            // Images are rendered from SVG at size 36; the hot-track and pressed
                            // states share the filled variant.
                            toolBar.Tools["btnSelectAll"].SharedProps.AppearancesSmall.Appearance.Image =
                                ImageHelper.GetBitmapFromSvg("ToolBar", "select_all", 36);
                            toolBar.Tools["btnSelectAll"].SharedProps.AppearancesSmall.HotTrackAppearance.Image =
                                ImageHelper.GetBitmapFromSvg("ToolBar", "select_all_Fill", 36);
                            toolBar.Tools["btnSelectAll"].SharedProps.AppearancesSmall.PressedAppearance.Image =
                                ImageHelper.GetBitmapFromSvg("ToolBar", "select_all_Fill", 36);
                        }

                        if (!toolBar.Tools.Exists("btnDeselectAll"))
                        {
                            var btnDeselectAll = new ButtonTool("btnDeselectAll");
                            toolBar.Tools.Add(btnDeselectAll);
                            toolBar.Toolbars[0].Tools.InsertTool(3, "btnDeselectAll");
                            toolBar.Tools["btnDeselectAll"].SharedProps.Caption = "Зняти відмітки";
                            toolBar.Tools["btnDeselectAll"].SharedProps.AppearancesSmall.Appearance.Image =
                                ImageHelper.GetBitmapFromSvg("ToolBar", "deselect_all", 36);
                            toolBar.Tools["btnDeselectAll"].SharedProps.AppearancesSmall.HotTrackAppearance.Image =
                                ImageHelper.GetBitmapFromSvg("ToolBar", "deselect_all_Fill", 36);
                            toolBar.Tools["btnDeselectAll"].SharedProps.AppearancesSmall.PressedAppearance.Image =
                                ImageHelper.GetBitmapFromSvg("ToolBar", "deselect_all_Fill", 36);
                        }

                        if (!toolBar.Tools.Exists("btnClearINN"))
                        {
                            var btnClearINN = new ButtonTool("btnClearINN");
                            toolBar.Tools.Add(btnClearINN);
                            toolBar.Toolbars[0].Tools.InsertTool(4, "btnClearINN");
                            toolBar.Tools["btnClearINN"].SharedProps.Caption = "Очистити ІПН";
                            // The clear button picks its bitmap by interop mode and sets only the
                            // normal appearance, with no hover or pressed images.
                            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Documents)
                            {
                                toolBar.Tools["btnClearINN"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.newCLEAR01;
                            }
                            else
                            {
                                toolBar.Tools["btnClearINN"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.CLEAR01;
                            }
                        }
                    }

                    // Layout is suspended while the grid is docked to fill the new tab page, so
                    // the tab control lays out once on ResumeLayout.
                    ultraTab.TabControl.SuspendLayout();
                    grid.Dock = DockStyle.Fill;
                    ultraTab.TabPage.Controls.Add(grid);
                    ultraTab.TabControl.ResumeLayout();
                }

                // Rebinding replaces the grid's columns, so the column setup is reapplied after
                // every binding, not only when the tab is first created.
                grid.DataSource = dt;
                grid.DisplayLayout.Bands[0].Columns["CHK"].Header.Caption = string.Empty;
                grid.DisplayLayout.Bands[0].Columns["CHK"].Style = ColumnStyle.CheckBox;
                grid.DisplayLayout.Bands[0].Columns["CHK"].CellActivation = Activation.AllowEdit;
                grid.DisplayLayout.Bands[0].Columns["TXT"].Header.Caption = "Повідомлення";
                grid.DisplayLayout.Bands[0].Columns["TXT"].CellActivation = Activation.Disabled;
                grid.DisplayLayout.Bands[0].Columns["TAB"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["LINE"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["COLNAME"].Hidden = true;

                _DocNaklRst._PropsTabViewer.ShowCustomTab(tabName);
            }
        }

        /// <summary>
        /// Removes the custom-filter entry from a column's filter drop-down. The entry is found by
        /// its localized text from the grid resource customizer. FindString returns -1 when the
        /// text is absent, and then the list is left unchanged.
        /// </summary>
        private void Grid_BeforeRowFilterDropDown(object sender, BeforeRowFilterDropDownEventArgs e)
        {
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.UltraWinGrid.Resources.Customizer;
            int idx = e.ValueList.FindString(rc.GetCustomizedString("RowFilterDropDownCustomItem"));
            if (idx > -1) e.ValueList.ValueListItems.RemoveAt(idx);
        }

        /// <summary>
        /// Current edits are saved before consolidation. When ConsolidateFromAbLinks returns false,
        /// the views are not reset and nothing is refreshed.
        /// </summary>
        private void DocNaklRst_ConsFromAblinks_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            // Hides the classic results panel that FillResultTabAfterCheck shows.
            if (!Client.Globals.ModernView)
            {
                panelOper.Visible = false;
            }

            _DocNaklRst.SaveExecute();
            if (this._DocNaklRst.ConsolidateFromAbLinks())
            {
                this._DocNaklRst2.ReSetFillParams();
                this._DocNaklRst1.ReSetFillParams();
                this._DocNaklRst1.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
                this._DocNaklRst1.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);
                this._DocNaklRst2.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
                this._DocNaklRst2.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);

                Client.Globals.MainWindow.RefreshView(true);
                CustomRefreshView(true);
            }
        }

        /// <summary>
        /// Runs only when Client.Globals.InZvit is set and Additional access is granted. The
        /// registration state is fetched for the current card, using the MAX_SUM_PDV limit.
        /// </summary>
        private void check_Nakl_All_Period_Execute(ToolBase tool)
        {
            if (!Client.Globals.InZvit) return;

            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Additional, false)) return;

            ZvitInterface.RegNaklStateItem stateRegNakl = ZvitInterface.ObjHelper.GetNakl.GetRegStateNakl(_DocNaklRst.CurrentCARDCODE, MAX_SUM_PDV, true);

            // The registration tab is refreshed only when the period check returns false, a
            // current portion exists, that portion is REG or it is the only portion, and the state
            // is not bNone. Example: a non-REG current portion out of three portions gives no
            // refresh.
            if (!_DocNaklRst.CheckNaklByAllPeriod(stateRegNakl))
                if (_DocNaklRst.CurPortion != null)
                    if (_DocNaklRst.CurPortion.Type == ZvitInterface.RNNPortionType.REG || _DocNaklRst.PortionCount == 1)
                        if ((stateRegNakl.regNaklState) != (ZvitInterface.RegNaklState.bNone))
                            RefreshCheckNaklRegTab(false);
        }

        /// <summary>
        /// In demo mode a license warning is shown and nothing is checked. Unlike the other
        /// handlers, the access check here names the NaklRst subsystem directly and passes true as
        /// its last argument.
        /// </summary>
        private void check_Nakl_Execute(ToolBase tool)
        {
            if (EvreTix.Doc.DocManager.IsSubSysDemoMode(Client.Globals.CurrentFirm, false))
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.NaklRst, SettingsType.Additional, true)) return;
            List<long> selectedRows = null;
            // Only View1 and View2 supply selected row codes; in any other view selectedRows stays
            // null and no check runs. The second argument of CheckNaklReq is true only for View2.
            switch (CurrentView)
            {
                case ZvitInterface.CurrentViewKind.View1: selectedRows = _DocNaklRst1.GetSelectedRowCodes(); break;
                case ZvitInterface.CurrentViewKind.View2: selectedRows = _DocNaklRst2.GetSelectedRowCodes(); break;
            }

            if (selectedRows != null)
                _DocNaklRst.CheckNaklReq(selectedRows, CurrentView == ZvitInterface.CurrentViewKind.View2);
        }

        /// <summary>
        /// Saves the document, fills a fresh message table through CheckNDS and shows it through
        /// FillResultTabAfterCheck on success. In demo mode it stops after the license warning.
        /// </summary>
        private void check_NDS_Execute(ToolBase tool)
        {
            if (EvreTix.Doc.DocManager.IsSubSysDemoMode(Client.Globals.CurrentFirm, false))
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Additional, false)) return;

            if (!Client.Globals.ModernView)
            {
                panelOper.Visible = false;
            }

            _DocNaklRst.SaveExecute();

            // These five column names must match the keys FillResultTabAfterCheck configures.
            DataTable dt = new DataTable();
            dt.Columns.Add("CHK", typeof(Int32));
            dt.Columns.Add("TXT", typeof(System.String));
            dt.Columns.Add("LINE", typeof(Int32));
            dt.Columns.Add("TAB", typeof(Int32));
            dt.Columns.Add("COLNAME", typeof(System.String));

            bool resOk = false;
            // The finally block hides the wait window even when CheckNDS throws. If ShowWait
            // itself throws, HideWait receives null.
            object wmo = null;
            try
            {
                wmo = Client.Globals.MainWindow.ShowWait(NaklResource.Waiting);
                (wmo as UserControl).Refresh();

                resOk = _DocNaklRst.CheckNDS(dt);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(wmo);
            }

            // On failure, classic view hides the panel, while modern view binds dt to ugNDS
            // without the column layout and without showing the tab.
            if (resOk)
            {
                FillResultTabAfterCheck(dt, "checkNDS", "Платники ПДВ", ugNDS);
            }
            else
            {
                if (!Client.Globals.ModernView)
                { // скрываем панель ошибок
                    panelOper.Visible = false;
                }
                else
                {
                    ugNDS.DataSource = dt;
                }
            }
        }

        /// <summary>
        /// Adds a record with AddNakl(true) and makes the returned code View2's current record.
        /// Column filters on this control's grid are cleared and switched off and the filter
        /// handlers detached, presumably so the new record is visible in the unfiltered list.
        /// needRefresh defers the refresh.
        /// </summary>
        private void addnakl1_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.AddWithApprove, false)) return;
            _DocNaklRst2.CurrentNaklCode = _DocNaklRst.AddNakl(true);
            this._DocNaklRst2.GoToEndWithReSetFillParams(); // после добавления перевести в конец, + обовить гриды расчетов

            //при добавлении очищаем фильтры
            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters)
                cf.FilterConditions.Clear();

            // Conditions were emptied above; FilterOff then switches filtering off on the
            // controller.
            gridController.FilterOff();
            this.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
            this.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);

            needRefresh = true;
        }

        /// <summary>
        /// Same sequence as addnakl1_Execute, with AddNakl(false).
        /// </summary>
        private void addnakl2_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.AddWithApprove, false)) return;
            _DocNaklRst2.CurrentNaklCode = _DocNaklRst.AddNakl(false);
            this._DocNaklRst2.GoToEndWithReSetFillParams(); // после добавления перевести в конец, + обовить гриды расчетов

            //при добавлении очищаем фильтры
            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters)
                cf.FilterConditions.Clear();

            gridController.FilterOff();
            this.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
            this.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);

            needRefresh = true;
        }

        /// <summary>
        /// Same sequence as addnakl1_Execute, with AddNakl22(true).
        /// </summary>
        private void addnakl3_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.AddWithApprove, false)) return;
            _DocNaklRst2.CurrentNaklCode = _DocNaklRst.AddNakl22(true);
            this._DocNaklRst2.GoToEndWithReSetFillParams(); // после добавления перевести в конец, + обовить гриды расчетов

            //при добавлении очищаем фильтры
            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters)
                cf.FilterConditions.Clear();

            gridController.FilterOff();
            this.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
            this.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);

            needRefresh = true;
        }

        /// <summary>
        /// Same sequence as addnakl1_Execute, with AddNakl22(false).
        /// </summary>
        private void addnakl4_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.AddWithApprove, false)) return;
            _DocNaklRst2.CurrentNaklCode = _DocNaklRst.AddNakl22(false);
            _DocNaklRst2.GoToEndWithReSetFillParams(); // после добавления перевести в конец, + обовить гриды расчетов

            //при добавлении очищаем фильтры
            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters)
                cf.FilterConditions.Clear();

            gridController.FilterOff();
            this.gridController.Grid.BeforeRowFilterChanged -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.activeGrid_BeforeRowFilterChanged);
            this.gridController.Grid.BeforeRowFilterDropDown -= new Infragistics.Win.UltraWinGrid.BeforeRowFilterDropDownEventHandler(this.Grid_BeforeRowFilterDropDown);

            needRefresh = true;
        }

        /// <summary>
        /// Requires an active view tab; acts only in View1 or View2 and does nothing in other
        /// views.
        /// </summary>
        private void DocNaklRst_ExAccIn_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;
            if (tcView.ActiveTab == null) return;

            if (CurrentView == ZvitInterface.CurrentViewKind.View1)
                _DocNaklRst1.SetNaklExAccIn();
            else if (CurrentView == ZvitInterface.CurrentViewKind.View2)
                _DocNaklRst2.SetNaklExAccIn();
        }

        /// <summary>
        /// The main window and this control are refreshed after Load1CDocument however the load
        /// turns out.
        /// </summary>
        private void load_from_1c_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;
            _DocNaklRst.Load1CDocument();
            Client.Globals.MainWindow.RefreshView(true);
            CustomRefreshView(true);
        }

        /// <summary>
        /// Only View1 and View2 add records; in the Select view, or any other view, the command
        /// does nothing.
        /// </summary>
        private void add_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            switch (CurrentView)
            {
                case ZvitInterface.CurrentViewKind.View1: _DocNaklRst1.add_rec_Execute(tool); break;
                case ZvitInterface.CurrentViewKind.View2: _DocNaklRst2.add_rec_Execute(tool); break;
            }
        }

        /// <summary>
        /// Edits in View1 and View2 set needRefresh, while edits in the Select view do not; any
        /// other view returns at once.
        /// </summary>
        private void edit_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;
            switch (CurrentView)
            {
                default: return;
                case ZvitInterface.CurrentViewKind.View1: _DocNaklRst1.edit_rec_Execute(tool); needRefresh = true; break;
                case ZvitInterface.CurrentViewKind.View2: _DocNaklRst2.edit_rec_Execute(tool); needRefresh = true; break;
                case ZvitInterface.CurrentViewKind.Select: _DocNaklSelect.edit_rec_Execute(tool); break;
            }
        }

        /// <summary>
        /// The toolbar command always deletes with a confirmation question.
        /// </summary>
        private void del_rec_Execute(ToolBase tool)
        {
            del_rec(tool, true);
        }

        /// <summary>
        /// withQuestion reaches only View1 and View2; the Select view gets the tool instead and
        /// ignores the flag.
        /// </summary>
        private void del_rec(ToolBase tool, bool withQuestion)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            switch (CurrentView)
            {
                default: return;
                case ZvitInterface.CurrentViewKind.View1: _DocNaklRst1.del_rec(withQuestion); break;
                case ZvitInterface.CurrentViewKind.View2: _DocNaklRst2.del_rec(withQuestion); break;
                case ZvitInterface.CurrentViewKind.Select: _DocNaklSelect.del_rec_Execute(tool); break;
            }
        }

        /// <summary>
        /// Filling dates applies to View1 only; other views ignore the command.
        /// </summary>
        private void DocNaklRst_FillDate_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            if (CurrentView == ZvitInterface.CurrentViewKind.View1)
                _DocNaklRst1.DocNaklRst_FillDate_Execute(tool);
        }

        /// <summary>
        /// Filling departments applies to View1 only, like the date fill above.
        /// </summary>
        private void DocNaklRst_FillDept_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            if (CurrentView == ZvitInterface.CurrentViewKind.View1)
                _DocNaklRst1.DocNaklRst_FillDept_Execute(tool);
        }

        /// <summary>
        /// Refreshes only when copyRNN returns true; on false the views stay as they were.
        /// </summary>
        private void copyRNN_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            if (_DocNaklRst.copyRNN())
            {
                Client.Globals.MainWindow.RefreshView(true);
                CustomRefreshView(true);
            }
        }

        private void consolidateRNN_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            // The view is refreshed after consolidation, also when it is refused; a failed merge
            // throws before it. The main window is not refreshed here.
            _DocNaklRst.ConsolidateKV_RNN(); CustomRefreshView(true);
        }

        /// <summary>
        /// Copying a document is available only in View2.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Write, false)) return;

            if (CurrentView == ZvitInterface.CurrentViewKind.View2)
                _DocNaklRst2.copyDoc();
        }

        /// <summary>
        /// Needs AddWithApprove rather than Write access; routed to View1 or View2 only.
        /// </summary>
        private void DocNaklRst_Add1_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.AddWithApprove, false)) return;

            switch (CurrentView)
            {
                case ZvitInterface.CurrentViewKind.View1: _DocNaklRst1.DocNaklRst_Add1_Execute(tool); break;
                case ZvitInterface.CurrentViewKind.View2: _DocNaklRst2.DocNaklRst_Add1_Execute(tool); break;
            }
        }

        /// <summary>
        /// Import applies only to the Select view and needs AddWithApprove access.
        /// </summary>
        private void imp_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.AddWithApprove, false)) return;

            if (CurrentView == ZvitInterface.CurrentViewKind.Select)
                _DocNaklSelect.imp_rec_Execute(tool);
        }

        /// <summary>
        /// No access check is made here; the command acts only in the Select view.
        /// </summary>
        private void select_Execute(ToolBase tool)
        {
            if (CurrentView == ZvitInterface.CurrentViewKind.Select)
                _DocNaklSelect.select_Execute(tool);
        }

        /// <summary>
        /// Outside the Select view, all rows returned by the grid's Rows.All are added to the
        /// selection of this control's own grid. No access check is made.
        /// </summary>
        private void select_all_Execute(ToolBase tool)
        {
            if (CurrentView == ZvitInterface.CurrentViewKind.Select)
                _DocNaklSelect.select_all_Execute(tool);
            else
                gridController.Grid.Selected.Rows.AddRange((UltraGridRow[])gridController.Grid.Rows.All);
        }
    }
}
