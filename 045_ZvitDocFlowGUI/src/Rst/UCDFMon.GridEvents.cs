/*
 * Handles events of a document status monitor made of three grids (operations, partners and a
 * third list) and a matching set of filter tabs, and restores the monitor's saved layout from the
 * user config. Grid row initialization colors rows and, for the operations grid, fills a partner
 * status column from a map that SetPartnerDFStates builds in one GetDFStatuses call. Selection
 * changes feed the properties panel, and double-click or Return opens the selected record through
 * GetCurDocRecInfo and OpenDocView. Filter tabs and grid tabs are paired by index, so a tab change
 * moves both and refreshes the view. Dispose releases the designer components and the properties
 * viewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitData.V2;
using EvreTix.Adm;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;

namespace ZvitDocFlowGUI.Rst
{
    /// <summary>
    /// Монітор статусів документів.
    /// </summary>
    public partial class UCDFMon : UserControl, EvreTix.ITabUserControl, EvreTix.ITabUserControl4, EvreTix.ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, EvreTix.IConditionalFullyUpdatingTab
    {
        /// <summary>
        /// Keys into the user config section named after this control's type; LoadConfig reads all
        /// five.
        /// </summary>
        private const string SETK_FILTER_OPERS = "filter-enabled";
        private const string SETK_FILTER_PTNS = "filter-enabled-ptns";
        private const string SETK_FILTER_VALUES_OPER = "filter-oper-values";
        private const string SETK_FILTER_VALUES_PARTNS = "filter-partns-values";
        private const string SETK_SIDEBAR_WIDTH = "sidebar-width";

        /// <summary>
        /// Card code of the document whose properties were last shown; -1 marks that none is shown,
        /// so the next single selection always refreshes the panel.
        /// </summary>
        private long _PrevDocPropUpdated;
        private bool _DisableProps;
        private EvreTix.Doc.DocProps.IPropsTabViewer _PropsTabViewer;

        // фільтри, що відображаються зверху таблиці
        private bool _FilterEnabledOper;
        // контроли-шаблони
        private GridController _GridControllerOpers;
        private GridController _GridControllerPtns;

        /// <summary>
        /// Partner code to certificate state, keyed by the trimmed, quote-doubled code; null means
        /// no codes were collected and status captions are left unset.
        /// </summary>
        private Dictionary<string, PartnerCertState> _PartnerDFStatuses;

        /// <summary>
        /// Each access calls Resources.GetImage; ColorGridRow puts this image in the UMARK cell of
        /// rows in the operations view.
        /// </summary>
        protected Bitmap EMPTY16x161_BMP => Resources.GetImage(this.GetType().Assembly, Resources.IMG_EMPTY161LIST);

        /// <summary>
        /// Relies on the filter tab order matching the FilterView enum values, since the selected
        /// tab index is cast directly.
        /// </summary>
        private FilterView CurFilterView => (FilterView)tcFilter.SelectedTab.Index;

        /// <summary>
        /// Rows not backed by a GALSARIX data row, such as group-by rows, are left untouched.
        /// </summary>
        private void ColorGridRow(UltraGridRow row)
        {
            if (row.ListObject is not DataRowView drv || drv.Row is not DFDocsDS.GALSARIXRow ndr1)
            {
                return;
            }

            // The ERR check comes after this one, so a row with STATUS 3 and a nonzero ERR ends
            // with dark red cell text while its row foreground is still set to red below.
            if (!ndr1.IsSTATUSNull() && ndr1.STATUS == 3)
            {
                row.CellAppearance.ForeColor = Color.Red;
            }

            if (!ndr1.IsERRNull() && ndr1.ERR != 0)
            {
                row.CellAppearance.ForeColor = Color.DarkRed;
            }

            if (CurFilterView == FilterView.Oper)
            {
                row.Cells["UMARK"].Value = EMPTY16x161_BMP;
            }

            if (!ndr1.IsSTATUSNull() && ndr1.STATUS == 3)
            {
                row.Appearance.ForeColor = Color.Red;
            }
        }

        #region Обработчи событий

        private void twOperFilter_AfterActivate(object sender, NodeEventArgs e)
        {
            RefreshGrid();
        }

        private void twPtns_AfterActivate(object sender, NodeEventArgs e)
        {
            RefreshGrid();
        }

        private void twCmpl_AfterActivate(object sender, NodeEventArgs e)
        {
            RefreshGrid();
        }

        private void tcFilter_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // The grid tab with the same index is activated only when it differs, so reselecting
            // the current pairing does not refresh the view and menu again.
            if (e.Tab != null && tcGrids.ActiveTab != tcGrids.Tabs[e.Tab.Index])
            {
                tcGrids.ActiveTab = tcGrids.Tabs[e.Tab.Index];
                tcGrids.SelectedTab = tcGrids.Tabs[e.Tab.Index];
                RefreshView();
                UpdateMenu();
            }
        }

        private void bsOperDocs_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void bsPtnDocs_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void bsCmplDocs_CurrentChanged(object sender, EventArgs e)
        {
        }

        private void ugCmpl_AfterCellActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Срабатывает при изменении выделения в одной из таблиц
        /// </summary>
        private void MonGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Zero or several selected documents reset the tracked card code to -1 and set
            // _DisableProps before the panel update; exactly one document with the same card code
            // as last time returns early and skips the update.
            DocInfoList lst = GetDocInfoList();
            if (lst == null || lst.Count > 1 || lst.Count == 0)
            {
                _DisableProps = true;
                _PrevDocPropUpdated = -1;
            }
            else if (_PrevDocPropUpdated > -1
                && lst[0].CardCode == _PrevDocPropUpdated)
                return;

            UpdatePropsPanel();
        }

        private void ugOperDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // All three grids open the record that GetCurDocRecInfo reports, and nothing happens
            // when it reports none.
            if (GetCurDocRecInfo(out bool isDocmnt, out long recID))
            {
                OpenDocView(recID, isDocmnt, false);
            }
        }

        private void ugPtnDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (GetCurDocRecInfo(out bool isDocmnt, out long recID))
            {
                OpenDocView(recID, isDocmnt, false);
            }
        }

        private void ugCmpl_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (GetCurDocRecInfo(out bool isDocmnt, out long recID))
            {
                OpenDocView(recID, isDocmnt, false);
            }
        }

        private void tsSettings_Execute(ToolBase b)
        {
            // The settings form runs before the refresh, so the view is rebuilt with whatever
            // parameters it leaves behind; the toolbar and click paths do the same.
            FormDocParams.Run();
            RefreshView();
        }

        private void tsSettings_Click(object sender, EventArgs e)
        {
            FormDocParams.Run();

            RefreshView();
        }

        private void ugOperDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only the operations grid also gets the partner status caption; the partner grid is
            // only colored.
            ColorGridRow(e.Row);

            SetDFStateCaption(e.Row);
        }

        private void ugPtnDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ColorGridRow(e.Row);
        }

        private void SetDFStateCaption(UltraGridRow ugRow)
        {
            // When no map has been built the PDFSTT cell keeps its current value, as it does below
            // for rows whose partner code is DBNull.
            if (_PartnerDFStatuses == null) return;

            object ptnEDRPOU = ugRow.Cells["PTNEDRPOU"].Value;
            if (ptnEDRPOU != DBNull.Value)
            {
                // The lookup key is trimmed and has quotes doubled, the same way as the
                // dictionary keys, so codes with spaces or apostrophes still match.
                if (_PartnerDFStatuses.TryGetValue(ptnEDRPOU.ToString().Trim().Replace("'", "''"), out PartnerCertState stt) && stt == PartnerCertState.Ok)
                {
                    ugRow.Cells["PDFSTT"].Value = "Можливий";
                    return;
                }

                // Any other state, and any code missing from the map, gives "Ні"; for example a
                // partner past the 1000-code cap below is never queried and so shows "Ні".
                ugRow.Cells["PDFSTT"].Value = "Ні";
            }
        }

        private void SetPartnerDFStates(DFDocsDS.GALSARIXDataTable rst)
        {
            // Collects distinct partner codes, each set to Unknown, and the GetDFStatuses call
            // returns them with their states. An empty result clears the map, so SetDFStateCaption then
            // skips every row.
            var dic = new Dictionary<string, PartnerCertState>();
            foreach (DFDocsDS.GALSARIXRow ndr1 in rst)
            {
                // The count is checked before adding, so at most 1000 distinct codes are sent;
                // duplicates after trimming, such as " 123 " and "123", take one slot.
                if (dic.Count >= 1000) break; // запрашиваем статус сертификата только для 1000 контрагентов
                if (!ndr1.IsPTNEDRPOUNull())
                {
                    string ptnEDRPOU = ndr1.PTNEDRPOU.Trim().Replace("'", "''"); // "экранируем" ОДИНАРНЫЕ кавычки для SelectCommand
                    if (!dic.ContainsKey(ptnEDRPOU))
                        dic.Add(ptnEDRPOU, PartnerCertState.Unknown);
                }
            }

            if (dic.Count > 0)
            {
                _PartnerDFStatuses = ObjHelper.GetPartner.GetDFStatuses(dic, ZvitClientInterface.Client.Globals.CurrentFirm);
            }
            else
            {
                _PartnerDFStatuses = null;
            }
        }
        #endregion

        #region Работа с реестром клиента
        private void UCDFMon_Load(object sender, EventArgs e)
        {
            // Saved filters and sidebar width are applied once, when the control loads.
            LoadConfig();
        }

        private bool IsUserAccessible(SettingsType st)
        {
            return EvreTix.RTFDoc.PDRstUtils.IsUserAccessible(st, AccessSettings);
        }

        private void LoadConfig()
        {
            var cfg = UserConfig.GetConfig(GetType().Name);
            // The filter flag must equal the exact string "True"; then the filter is switched on
            // and the saved filter values are applied only when present and nonempty.
            UserConfig.GetParam(cfg, SETK_FILTER_OPERS, out string parVal);
            if (parVal == "True")
            {
                filter_on_Execute(null);

                if (UserConfig.GetParam(cfg, SETK_FILTER_VALUES_OPER, out parVal) && !string.IsNullOrEmpty(parVal))
                {
                    _GridControllerOpers.SetFilterAccordingToConfig(parVal, false);
                }

                _FilterEnabledOper = true;
            }

            UserConfig.GetParam(cfg, SETK_FILTER_PTNS, out parVal);
            if (parVal == "True")
            {
                // The partner filter path also sets _FilterEnabledOper, the same flag the
                // operations path sets.
                filter_on_Execute(null);

                if (UserConfig.GetParam(cfg, SETK_FILTER_VALUES_PARTNS, out parVal) && !string.IsNullOrEmpty(parVal))
                {
                    _GridControllerPtns.SetFilterAccordingToConfig(parVal, false);
                }

                _FilterEnabledOper = true;
            }

            UserConfig.GetParam(cfg, SETK_SIDEBAR_WIDTH, out parVal);
            // Convert.ToInt32 throws FormatException on non-numeric text; zero or negative widths
            // leave the sidebar width unchanged.
            if (string.Empty != parVal)
            {
                int width = Convert.ToInt32(parVal);
                if (width > 0)
                {
                    tcFilter.Width = width;
                }
            }
        }

        #endregion

        private void ugOperDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is always marked handled, so the grid's own Return handling never runs, even
            // when no document is opened.
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                if (CurFilterView == FilterView.Oper)
                {
                    // Return on a filter row or group-by row opens nothing; views other than Oper
                    // and Partner open nothing either.
                    if (ugOperDocs.ActiveRow != null && (ugOperDocs.ActiveRow.IsFilterRow || ugOperDocs.ActiveRow.IsGroupByRow))
                    {
                        return;
                    }
                }
                else if (CurFilterView == FilterView.Partner)
                {
                    if (ugPtnDocs.ActiveRow != null && (ugPtnDocs.ActiveRow.IsFilterRow || ugPtnDocs.ActiveRow.IsGroupByRow))
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                if (GetCurDocRecInfo(out bool isDocmnt, out long recID))
                {
                    OpenDocView(recID, isDocmnt, false);
                }
            }
        }

        // Освобождение ресурсов
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, while the properties
            // viewer below is disposed in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            if (_PropsTabViewer != null)
            {
                ((IDisposable)_PropsTabViewer).Dispose();
                // Clearing the field makes a repeated Dispose call skip the viewer.
                _PropsTabViewer = null;
            }

            base.Dispose(disposing);
        }
    }
}
