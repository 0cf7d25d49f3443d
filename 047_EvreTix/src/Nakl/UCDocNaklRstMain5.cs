/*
 * Builds and maintains two custom tabs in the document's properties panel and connects them to the
 * incoming and outgoing line grids. The registration-check tab is found or created on each
 * refresh. Its shared toolbar buttons are registered once and left hidden. Its content is replaced
 * by a status label or by a grid of problem rows, depending on the registration state returned for
 * the current card code. Activating a row in that grid turns its record number into a line
 * position across portions and jumps to the matching line grid. The help-fields tab caches help
 * positions in _FieldHelpPos and shows rich-text help for the cell being activated in either grid,
 * while CustomRefreshView reloads data and then brings both grids' captions, footers, page combos,
 * positions and menus back in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitDocFlowInterface;
using ZvitInterface;
using ZvitShared.Resource;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl.FiscalAcc;
using AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew;
using Color = System.Drawing.Color;
using DefaultableBoolean = Infragistics.Win.DefaultableBoolean;
using Font = System.Drawing.Font;
using ReportInfo = ZvitInterface.ReportInfo;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRstMain5 : UserControl, ITabUserControl2, ITabPropsDocEditAdapter, IDocNaklRstTab, IVATDocView, ICustomToolCaption, ITabUserPopUp, ITabUserClose
    {
        /// <summary>
        /// Перевіряє чи можлива реєстрація і додає вкладинку з перевіркою
        /// </summary>
        /// <param name="disableTab">Блокувати вкладинку</param>
        private void RefreshCheckNaklRegTab(bool disableTab)
        {
            // The check tab is looked up by name, so repeated refreshes reuse one tab instead of
            // adding another.
            UltraTab utab = _DocNaklRst._PropsTabViewer.FindCustomTab(_DocNaklRst.checkNaklRegName);
            
            if(utab == null)
            {
                // Only on first creation: the tab is made with the localized caption, and the
                // toolbar tools below are registered in the same branch.
                utab = ((IPropsTabCustomTab)_DocNaklRst._PropsTabViewer).CreateCustomTab(_DocNaklRst.checkNaklRegName, ZvitShared.Resource.NaklResource.CheckReg);

                utab.TabControl.TabIndex = 1;
                // Layout is suspended while the tab is filled; it is resumed after the new content
                // control is docked further down.
                utab.TabControl.SuspendLayout();

                // If the viewer has no toolbar, no buttons are added, but the tab content is still
                // built below.
                UltraToolbarsManager _ToolbarMgr = _DocNaklRst._PropsTabViewer.FindUToolbar();
                if (_ToolbarMgr != null)
                {

                    // Each Exists guard keeps a tool key from being registered twice on the shared
                    // toolbar when the tab is created again later.
                    if (!_ToolbarMgr.Tools.Exists("btnExpExcel"))
                    {
                        ButtonTool btnToolExp2Excel = new ButtonTool("btnExpExcel");
                        _ToolbarMgr.Tools.Add(btnToolExp2Excel);
                        // Tools are inserted into the first toolbar at positions 0, 2, 3 and 5,
                        // and each one starts hidden; this method only registers them and never
                        // shows them.
                        _ToolbarMgr.Toolbars[0].Tools.InsertTool(0, "btnExpExcel");
                        _ToolbarMgr.Tools["btnExpExcel"].SharedProps.Visible = false;
                        _ToolbarMgr.Tools["btnExpExcel"].SharedProps.Caption = "Експортувати в Excel";
                        _ToolbarMgr.Tools["btnExpExcel"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.excel;
                    }

                    if (!_ToolbarMgr.Tools.Exists("btnSelectAll"))
                    {
                        ButtonTool btnToolCheckAll = new ButtonTool("btnSelectAll");
                        _ToolbarMgr.Tools.Add(btnToolCheckAll);
                        _ToolbarMgr.Toolbars[0].Tools.InsertTool(2, "btnSelectAll");
                        _ToolbarMgr.Tools["btnSelectAll"].SharedProps.Visible = false;
                        _ToolbarMgr.Tools["btnSelectAll"].SharedProps.Caption = "Вибрати всі";
                        // SVG icons are rendered at size 36; the hot-track and pressed states use
                        // the filled variant of the same icon.
                        _ToolbarMgr.Tools["btnSelectAll"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "select_all", 36);
                        _ToolbarMgr.Tools["btnSelectAll"].SharedProps.AppearancesSmall.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "select_all_Fill", 36);
                        _ToolbarMgr.Tools["btnSelectAll"].SharedProps.AppearancesSmall.PressedAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "select_all_Fill", 36);
                    }

                    if (!_ToolbarMgr.Tools.Exists("btnDeselectAll"))
                    {
                        ButtonTool btnToolUnCheckAll = new ButtonTool("btnDeselectAll");
                        _ToolbarMgr.Tools.Add(btnToolUnCheckAll);
                        _ToolbarMgr.Toolbars[0].Tools.InsertTool(3, "btnDeselectAll");
                        _ToolbarMgr.Tools["btnDeselectAll"].SharedProps.Visible = false;
                        _ToolbarMgr.Tools["btnDeselectAll"].SharedProps.Caption = "Зняти відмітки";
                        _ToolbarMgr.Tools["btnDeselectAll"].SharedProps.AppearancesSmall.Appearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "deselect_all", 36);
                        _ToolbarMgr.Tools["btnDeselectAll"].SharedProps.AppearancesSmall.HotTrackAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "deselect_all_Fill", 36);
                        _ToolbarMgr.Tools["btnDeselectAll"].SharedProps.AppearancesSmall.PressedAppearance.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "deselect_all_Fill", 36);
                    }

                    if (!_ToolbarMgr.Tools.Exists("btnExecute"))
                    {
                        ButtonTool btnToolExecute = new ButtonTool("btnExecute");
                        _ToolbarMgr.Tools.Add(btnToolExecute);
                        _ToolbarMgr.Toolbars[0].Tools.InsertTool(5, "btnExecute");
                        _ToolbarMgr.Tools["btnExecute"].SharedProps.Visible = false;
                        _ToolbarMgr.Tools["btnExecute"].SharedProps.Caption = "Оновити РПН";
                        _ToolbarMgr.Tools["btnExecute"].SharedProps.AppearancesSmall.Appearance.Image = Properties.Resources.chk2;
                    }
                }
            }
            else
            {
                // When the tab already exists, its old content control (the first child) is
                // disposed, so new content replaces it rather than stacking on top.
                if (utab.TabPage.Controls.Count > 0)
                    utab.TabPage.Controls[0].Dispose();
            }

            // The tab's Enabled state is mirrored into the viewer's DisableTab flag, so both
            // always hold opposite values.
            if (disableTab)
            {
                utab.Enabled = false;
                _DocNaklRst._PropsTabViewer.DisableTab = !utab.Enabled;
            }
            else
            {
                utab.Enabled = true;
                _DocNaklRst._PropsTabViewer.DisableTab = !utab.Enabled;
            } 

            // The registration state for the current card code, with MAX_SUM_PDV as the sum limit,
            // decides which content the tab gets below.
            RegNaklStateItem rnni = ObjHelper.GetNakl.GetRegStateNakl(_DocNaklRst.CurrentCARDCODE, MAX_SUM_PDV, true);
            // Заносимо дані

            var ctl = new Control();
            // ctl starts as an empty Control, so a state not listed below still yields a blank
            // control that is docked and added to the tab.
            switch (rnni.regNaklState)
            {
                // The four message states each give a 10-point label; only the text differs.
                case RegNaklState.NoData:
                    {
                        UltraLabel lbls = new UltraLabel();
                        lbls.Appearance.FontData.SizeInPoints = 10f;
                        lbls.Text = NaklResource.NoDataRegNakl;
                        ctl = lbls;
                        break;
                    }
                case RegNaklState.WaitReceiving:
                    {
                        UltraLabel lbls = new UltraLabel();
                        lbls.Appearance.FontData.SizeInPoints = 10f;
                        lbls.Text = NaklResource.WaitReceivingRegNakl;
                        ctl = lbls;
                        break;
                    }
                case RegNaklState.IsOk:
                    {
                        UltraLabel lbls = new UltraLabel();
                        lbls.Appearance.FontData.SizeInPoints = 10f;
                        lbls.Text = NaklResource.IsOkRegNakl;
                        ctl = lbls;
                        break;
                    }

                case RegNaklState.ErrorRec:
                    {
                        UltraLabel lbls = new UltraLabel();
                        lbls.Appearance.FontData.SizeInPoints = 10f;
                        // For an error receipt, the label falls back to a fixed message when
                        // ErrorInfo is null or empty.
                        if (String.IsNullOrEmpty(rnni.ErrorInfo))
                        {
                            lbls.Text = "Отримана помилкова квитанція.";
                        }
                        else
                        {
                            lbls.Text = rnni.ErrorInfo;
                        }
                        ctl = lbls;
                        break;
                    }
                case RegNaklState.HasErrors:
                    {
                        // The grid gets the name ugCheckNaklRegName so it can be found by that
                        // name, and it is bound to the problem rows in rnni.dtData.
                        UltraGrid rGrid = new UltraGrid
                        {
                            Name = ugCheckNaklRegName, 
                        };
                        rGrid.DataSource = rnni.dtData;

                        // Clicking selects the whole row, which activates it and fires the
                        // AfterRowActivate navigation hooked up below.
                        rGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

                        rGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                        rGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

                        rGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
                        rGrid.DisplayLayout.Override.RowAppearance.BorderColor = Color.Silver;

                        rGrid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                        rGrid.AfterRowActivate += this.ugCheckNakl_AfterRowActivate;

                        ctl = rGrid;

                        break;
                    }
            }

            // The content fills the tab page, and BringToFront keeps it above any other docked
            // children.
            ctl.Dock = DockStyle.Fill;
            utab.TabPage.Controls.Add(ctl);
            utab.TabControl.ResumeLayout();
            ctl.BringToFront();

            // Formatting runs only for the grid case, and it needs every column key used below to
            // exist in rnni.dtData.
            UltraGrid g = ctl as UltraGrid;
            if (g != null)
            {
                //Форматування гріда
                g.DisplayLayout.Bands[0].Columns["VPDATE"].Header.Caption = "Дата"; 
                // Both date columns are disabled, so users can read but not edit them.
                g.DisplayLayout.Bands[0].Columns["VPDATE"].CellActivation = Activation.Disabled;

                g.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption = "Номер"; 
                g.DisplayLayout.Bands[0].Columns["IPN"].Header.Caption = "ІПН";
                g.DisplayLayout.Bands[0].Columns["SUMPDV"].Header.Caption = "Сума ПДВ";
                // Sums show two decimals; for example, 1234.5 is displayed as 1234.50.
                g.DisplayLayout.Bands[0].Columns["SUMPDV"].Format = "0.00";
                g.DisplayLayout.Bands[0].Columns["TXT"].Header.Caption = "Причина"; 
                g.DisplayLayout.Bands[0].Columns["REGDATE"].Header.Caption = "Дата реєстрації";
                g.DisplayLayout.Bands[0].Columns["REGDATE"].CellActivation = Activation.Disabled;

                //Приховано стовпці які не потрібно показувати
                g.DisplayLayout.Bands[0].Columns["ADDBTN"].Hidden = true;
                g.DisplayLayout.Bands[0].Columns["RNNCODE"].Hidden = true;
                
                //Додано стовпець відмітки
                g.DisplayLayout.Bands[0].Columns["CHK"].Style = ColumnStyle.CheckBox;
                // The CHK check-box column gets an empty caption and moves to position 0; Edit on
                // click lets a click toggle the box instead of only selecting the row.
                g.DisplayLayout.Bands[0].Columns["CHK"].Header.Caption = (string)"";
                g.DisplayLayout.Bands[0].Columns["CHK"].Header.VisiblePosition = 0;
                g.DisplayLayout.Bands[0].Columns["CHK"].CellClickAction = CellClickAction.Edit;

                g.DisplayLayout.Bands[0].Columns["DOCTYPE"].Header.Caption = "Тип";
                // Visible order becomes CHK, then DOCTYPE, then NAKL_TYPE_NAME. The numeric
                // NAKL_TYPE is hidden in favour of its name.
                g.DisplayLayout.Bands[0].Columns["DOCTYPE"].Header.VisiblePosition = 1;
                g.DisplayLayout.Bands[0].Columns["NAKL_TYPE"].Hidden = true;
                g.DisplayLayout.Bands[0].Columns["NAKL_TYPE_NAME"].Header.Caption = "Вид";
                g.DisplayLayout.Bands[0].Columns["NAKL_TYPE_NAME"].Header.VisiblePosition = 2;

                // These key columns are hidden but stay in the row, because
                // ugCheckNakl_AfterRowActivate reads CARDCODE, NAKL_TYPE and RECNO from the active
                // row.
                g.DisplayLayout.Bands[0].Columns["RECNO"].Hidden = true;
                g.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
                g.DisplayLayout.Bands[0].Columns["REGCODE"].Hidden = true;
                g.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;

                g.DisplayLayout.Override.SummaryFooterCaptionVisible = DefaultableBoolean.False;
                // A Count summary on VPDATE is fixed at the bottom and uses the caption format
                // with {0}, so a grid of 7 rows shows 7 in that place.
                SummarySettings sumSett = g.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, g.DisplayLayout.Bands[0].Columns["VPDATE"], 
                    SummaryPosition.UseSummaryPositionColumn);
                sumSett.DisplayFormat = "Рядків: {0}";
                sumSett.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
            }

            ctl.Focus();
        }
        /// <summary>
        /// Creates the help-fields tab once and attaches both line grids to it. When no document
        /// data is loaded, the form code is the latest one for the register type, period date and
        /// firm kind instead of FormCode.
        /// </summary>
        private void CheckCreateHelpFieldsTab()
        {
            // Does nothing until the register document and its properties viewer exist.
            if (_DocNaklRst == null || _DocNaklRst._PropsTabViewer == null)
                return;

            int bCode = (int)FormCode;
            if (_DocNaklRst._PropsTabViewer.DocData == null)
            {
                bCode = (int)NaklFunction.GetNaklRstFormCodeLast(_DocNaklRst.RstType, _DocNaklRst.PerDate, Globals.IsCurrFirmJur);
            }

            UltraTab utab = _DocNaklRst._PropsTabViewer.FindCustomTab("helpfields");

            if (utab == null)
            {
                utab = ((IPropsTabCustomTab)_DocNaklRst._PropsTabViewer).CreateCustomTab("helpfields", "Довідка щодо заповнення полів");

                // The position map is cached in _FieldHelpPos, keyed by field or column name, and
                // loaded only when it is empty.
                if (_FieldHelpPos.Count == 0)
                {
                    _FieldHelpPos = ZvitInterface.ObjHelper.GetReps.GetHelpFieldsPos(bCode);
                }

                // The general-help link is added only when the map has an entry for the main help
                // field.
                if (_FieldHelpPos.ContainsKey(ZDocHelpFields.HFldMainName))
                {
                    LinkLabel llTmp = new LinkLabel();
                    llTmp.LinkClicked += new LinkLabelLinkClickedEventHandler(linkH_LinkClicked);
                    string s = "Загальна довідка по бланку → читати";
                    llTmp.Text = s;
                    llTmp.Font = new System.Drawing.Font("Arial", 12);
                    llTmp.Padding = new Padding(12, llTmp.Padding.Top, llTmp.Padding.Right, llTmp.Padding.Bottom);
                    llTmp.Dock = DockStyle.Top;
                    // The link covers only the last 6 characters of the text, which is the final
                    // word after the arrow, so only that word is clickable.
                    llTmp.Links[0].Start = s.Length - 6;
                    llTmp.Links[0].Length = 6;

                    utab.TabPage.Controls.Add(llTmp);
                }

                // Unsubscribing before subscribing keeps exactly one handler on each grid, even if
                // this block runs again.
                _DocNaklRst1.FGrid.BeforeCellActivate -= Grid_BeforeCellActivate;
                _DocNaklRst2.FGrid.BeforeCellActivate -= Grid_BeforeCellActivate;
                _DocNaklRst1.FGrid.BeforeCellActivate += Grid_BeforeCellActivate;
                _DocNaklRst2.FGrid.BeforeCellActivate += Grid_BeforeCellActivate;
            }
        }
        /// <summary>
        /// On each cell activation in either line grid, looks up help by the column key and shows
        /// it as rich text in the help tab.
        /// </summary>
        private void Grid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            string colKey = e.Cell.Column.Key;

            IReps objReps = MELVILIAEnvironment.GetObject<IReps>();
            // The map is loaded here with FormCode if it is still empty, so this handler also
            // works when the tab-creation code did not fill it.
            if (_FieldHelpPos.Count == 0)
            {
                _FieldHelpPos = objReps.GetHelpFieldsPos((int)FormCode);
            }

            UltraTab utab = _DocNaklRst._PropsTabViewer.FindCustomTab("helpfields");


            // If the help tab does not exist, activation does nothing more.
            if (utab != null)
            {
                byte[] buffer = null;

                if (colKey != null && _FieldHelpPos.ContainsKey(colKey))
                {
                    buffer = objReps.GetDataHelpFieldsFromPos((int)FormCode, _FieldHelpPos[colKey]);
                    // При видалення стовпців з нерозподілами 
                    // буває, що не встановлені довідки
                    if (buffer == null)
                    {
                        // If the cached position returns no data, the map is reloaded once and the
                        // lookup is tried again; if the key is gone after the reload, buffer stays
                        // null.
                        _FieldHelpPos.Clear();
                        _FieldHelpPos = objReps.GetHelpFieldsPos((int)FormCode);
                        buffer = _FieldHelpPos.ContainsKey(colKey) ? objReps.GetDataHelpFieldsFromPos((int)FormCode, _FieldHelpPos[colKey]) : null;
                    }
                }

                // A TextControl is reused only when it is the tab page's first child.
                TXTextControl.TextControl tc = utab.TabPage.Controls.Count > 0 ? utab.TabPage.Controls[0] as TXTextControl.TextControl : null;
                if (tc == null)
                {
                    // No TextControl is created while there is no help to show.
                    if (buffer == null)
                        return;

                    // TextControl 
                    tc = new TXTextControl.TextControl();
                    tc.Dock = DockStyle.Fill;
                    tc.Font = new System.Drawing.Font("Arial", 10F);
                    tc.Location = new System.Drawing.Point(0, 60);
                    tc.Name = "textControl";
                    tc.Padding = new System.Windows.Forms.Padding(8);

                    tc.ViewMode = TXTextControl.ViewMode.SimpleControl;
                    // The control is read-only but still allows loading, which the Load call below
                    // needs.
                    tc.EditMode = TXTextControl.EditMode.ReadOnly | TXTextControl.EditMode.AllowLoad;

                    utab.TabPage.Controls.Add(tc);
                    tc.BringToFront();
                }

                if (tc != null)
                {
                    // The control is cleared on every activation, so a column without help shows
                    // empty text instead of the previous column's help.
                    tc.Clear();
                    tc.Text = string.Empty;
                    // Bytes are decoded as UTF-8 and loaded as RTF, only while the control is
                    // visible; a load error is caught and the control stays empty.
                    if (buffer != null && tc.Visible)
                    {
                        try
                        {
                            tc.Load(System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length), TXTextControl.StringStreamType.RichTextFormat);
                        }
                        catch
                        { }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the general form help in a separate view on a left click, but only if the main
        /// help entry is in the cached map.
        /// </summary>
        private void linkH_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left && _FieldHelpPos.ContainsKey(ZDocHelpFields.HFldMainName))
            {
                byte[] buffer = ObjHelper.GetReps.GetDataHelpFieldsFromPos((int)FormCode, _FieldHelpPos[ZDocHelpFields.HFldMainName]);

                ZvitData.TmplDS.FORMRow row = null;
                // The form row comes from the loaded document's template when there is one;
                // otherwise it is the first row returned for FormCode.
                if (_DocNaklRst._PropsTabViewer.DocData != null)
                {
                    row = (ZvitData.TmplDS.FORMRow)_DocNaklRst._PropsTabViewer.DocData.FTmpl.FTmplData;
                }
                else
                {
                    row = (ZvitData.TmplDS.FORMRow)MELVILIAEnvironment.GetObject<IReps>().GetFormByCODE((int)FormCode).Rows[0];
                }

                // The title is built as "[CHARCODE] NAME"; for a form with CHARCODE A and NAME B
                // it reads "[A] B".
                EvreTix.Doc.UCDocHelpFieldsView.Run(
                    buffer, String.Format("[{0}] {1}", row.CHARCODE, row.NAME), (int)FormCode);
            }
        }

        /// <summary>
        /// Moves to the grid line that matches the activated row of the check grid.
        /// </summary>
        private void ugCheckNakl_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGrid rGrid = sender as UltraGrid;
            if (sender == null)
                return;

            // All three key cells must be non-null and non-DBNull; otherwise activation does
            // nothing.
            if (rGrid.ActiveRow != null &&
                rGrid.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value && rGrid.ActiveRow.Cells["CARDCODE"].Value != null
                && rGrid.ActiveRow.Cells["NAKL_TYPE"].Value != DBNull.Value && rGrid.ActiveRow.Cells["NAKL_TYPE"].Value != null
                && rGrid.ActiveRow.Cells["RECNO"].Value != DBNull.Value && rGrid.ActiveRow.Cells["RECNO"].Value != null)
            {
                int cardCode = Convert.ToInt32(rGrid.ActiveRow.Cells["CARDCODE"].Value);
                int naklType = Convert.ToInt32(rGrid.ActiveRow.Cells["NAKL_TYPE"].Value);
                int recNo = Convert.ToInt32(rGrid.ActiveRow.Cells["RECNO"].Value);
                
                // RECNO counts lines within one portion, so the portion number of the row's card
                // code is looked up first.
                int cPort = ObjHelper.GetNakl.GetPortionByCardCodeRNN(cardCode);

                List<long> cardCodes = ObjHelper.GetNakl.GetCardCodesByPeriodAndNaklType(_DocNaklRst.PerDate, (int)_DocNaklRst.PerType, Globals.CurrentFirm,
                                                                                         (long) _DocNaklRst.RstType, Globals.IsCurrFirmJur);

                // Row counts of earlier portions are added, taken from the end of the card-code
                // list (i = 1 is the last code). For example, cPort = 3 and recNo = 5 with counts
                // of 100 and 80 give 185. For cPort = 1 the loop does not run.
                for (int i = 1; i < cPort; i++)
                    recNo += ObjHelper.GetNakl.GetRowsRNNCnt(cardCodes[cardCodes.Count - i], (NaklMoveType) naklType);

                // Incoming rows position grid 1 and outgoing rows position grid 2; any other type
                // activates no view.
                if (naklType == (int)NaklMoveType.Incoming)
                {
                    ActivateIncoming();
                    _DocNaklRst1.PositionByLine(recNo);
                }
                else if (naklType == (int)NaklMoveType.Outgoing)
                {
                    ActivateOutgoing();
                    _DocNaklRst2.PositionByLine(recNo);
                }

            }
        }

        /// <summary>
        /// Reloads the register data and then resynchronises both line grids. With the default
        /// withoutSave = true, the main table is cleared first, so RefreshDS starts from an empty
        /// table.
        /// </summary>
        private void CustomRefreshView(bool withoutSave = true)
        {
            if (withoutSave && _DocNaklRst.DS.FJ1201501_MAIN.Count > 0)
            {
                _DocNaklRst.DS.FJ1201501_MAIN.Clear();
            }

            RefreshDS();
            // Captions, footers and page combos are rebuilt for both grids only after RefreshDS,
            // so they reflect the reloaded data.
            _DocNaklRst1.SetGridCaptions(_DocNaklRst1.FGrid);
            _DocNaklRst2.SetGridCaptions(_DocNaklRst2.FGrid);
            _DocNaklRst1.UpdateGridFooter(_DocNaklRst1.FGrid);
            _DocNaklRst2.UpdateGridFooter(_DocNaklRst2.FGrid);
            _DocNaklRst1.InitPageCombo();
            _DocNaklRst2.InitPageCombo();

            // Both grids are repositioned by code after their page combos are rebuilt, grid 2
            // first.
            _DocNaklRst2.PositionByCode();
            _DocNaklRst1.PositionByCode();

            //Перерахунок сум у footerах
            if (_DocNaklRst.NaklRstRebuildSumFooterEvent != null)
            {
                // The footer-rebuild and portion callbacks are optional and are invoked only when
                // something is subscribed.
                _DocNaklRst.NaklRstRebuildSumFooterEvent();
            }

            //Вказати на якій пачці знаходимось насправді
            if (_DocNaklRst.NaklPortionHandler != null)
            {
                _DocNaklRst.NaklPortionHandler();
            }

            // Menu items are enabled only when the document is neither blocked nor read-only, for
            // group 0 and for the group at CurrentView + 1; for example, view 1 updates group 2.
            _DocNaklRst.EnableMenuItems(!_DocNaklRst.IsBlocked && !_DocNaklRst.IsReadonly, 0);
            _DocNaklRst.EnableMenuItems(!_DocNaklRst.IsBlocked && !_DocNaklRst.IsReadonly, (int)CurrentView + 1);
        }
    }
}
