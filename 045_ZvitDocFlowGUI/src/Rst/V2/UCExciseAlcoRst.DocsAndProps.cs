/*
 * Loads the alcohol excise register's rows from the server and binds them to the grid, keeps the
 * document panel in step with the selection, and stores the user's view settings. ShowDocs builds
 * the query from InitRstQryParams, the panel's conditions, the non-excluded fields and the grid
 * filter. It rebinds bsDocs, puts the cursor back on the last opened card, and then refreshes the
 * panel and the menu. Selection helpers expand group-by rows into their data rows before reading
 * CODE, ISARCHIVE and route. The counters _LockRefresh and _LockUpdateProps and the flags
 * _DelayUpdating and _PrevOpenedCardCode are shared state. They make loading, rebinding and panel
 * updates skip re-entrant work, and they make a later refresh reopen the same card.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using PDRstUtils = EvreTix.RTFDoc.PDRstUtils;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// The piece of the alcohol excise register that the first commit lacks: the register's own loading, selection,
    /// settings and document panel, its designer's handlers and its tab interfaces' members, as UCExciseRst's. It lists
    /// what IDFDocsV2.GetGalsaRix gives for the type GalsaRixExciseAlco.
    /// </summary>
    public partial class UCExciseAlcoRst
    {
        /// <summary>
        /// The same subsystem value keys the settings query in AccessSettings and is passed to
        /// PDRstUtils.OpenDocView.
        /// </summary>
        public SubSystems GetSubSystem()
        {
            return SubSystems.ExciseSpirits;
        }

        /// <summary>The user's settings of the register's subsystem in the current firm, asked again when the firm changes.</summary>
        public SubSystemSettingsCollection AccessSettings
        {
            get
            {
                // Assigning null through the setter forces a new fetch on the next read. _IdOrg
                // moves only after the fetch returns, so a throwing fetch leaves both the old
                // cache and the old firm mark, and the next read tries again.
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
                {
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
                    {
                        { SubSystemSettingsProperty.IDUser, Client.Globals.UserID },
                        { SubSystemSettingsProperty.IDOrg, Client.Globals.CurrentFirm },
                        { SubSystemSettingsProperty.SubSys, (long)GetSubSystem() }
                    });
                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            set { _AccessSettings = value; }
        }

        private bool IsUserAccessible(SettingsType st)
        {
            return PDRstUtils.IsUserAccessible(st, AccessSettings);
        }

        private DFDocSeekRstParams InitRstQryParams()
        {
            // A fresh object on each call, so a query never carries over another query's
            // conditions. It uses CurrentFirmResolved, while the settings and the config key use
            // CurrentFirm. RetSttNav asks for the state navigation that ShowDocs feeds to
            // RDStatusGroup.
            return new DFDocSeekRstParams
            {
                RstType = GalsaRixTypes.GalsaRixExciseAlco,
                IdOrg = Client.Globals.CurrentFirmResolved,
                IdUser = Client.Globals.UserID,
                RetSttNav = true
            };
        }

        private void ReloadDocsIfNeeded()
        {
            // Nothing happens while a refresh attempt holds the lock or the register is closed,
            // and focus stays where it is.
            if (_RefreshTryingLock > 0 || _RstClosed)
                return;
            if (_DelayUpdating)
            {
                // The flag is cleared before ShowDocs because ShowDocs can return early (locked or
                // failed). Clearing it here keeps the deferred reload from repeating on every
                // call.
                _DelayUpdating = false;
                ShowDocs();
            }
            ugDocs.Focus();
        }

        /// <summary>
        /// Asks the server for the register's rows under the panel's and the grid filter's conditions, with their totals
        /// and the state names of the firm's group, and shows them.
        /// </summary>
        private void ShowDocs()
        {
            ShowDocs(true);
        }

        private void ShowDocs(bool saveSettings)
        {
            // LoadSettings holds this counter, so steps taken while settings load do not query the
            // server.
            if (_LockRefresh > 0)
                return;
            DFDocSeekRstParams spar = InitRstQryParams();
            // The grid filter is merged into this new collection below, together with the panel's
            // conditions.
            spar.Conditions = new ConditionsCollection(ParamsControl.Conditions);
            // Only fields not marked Excluded in the register's config are requested.
            spar.VisibleFields = _Cfg.Fields.Where(f => !f.Excluded).Select(f => f.Name).ToList();
            spar.RetSummaries = true;
            _GridSetup.MergeFilterConditions(_FilterConditions, spar.Conditions);
            DataTable dt;
            try
            {
                var answer = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRix(spar);
                // The server returns the data and an updated parameter set. The returned set
                // replaces spar, so its StatusNav and Summaries are used from here on.
                spar = answer.Item2;
                dt = answer.Item1.DS.Tables["GALSARIX"];
                // State names are filled into the table only when the server returned navigation
                // data.
                if (spar.StatusNav != null)
                    RDStatusGroup.FillTable(spar.StatusNav, dt, GalsaRixTypes.GalsaRixExciseAlco);
            }
            catch (Exception ex)
            {
                // On failure the old table stays bound and the panel, menu and _DelayUpdating are
                // left untouched.
                MsgBox.Show(ex.Message);
                return;
            }
            // Null summaries become an empty set, so SetSummaries always has an object.
            _SummaryCalc.Summaries = spar.Summaries ?? new DFRstSummaries();
            // While rebinding moves the current row, UpdatePropsPanel sees _LockUpdateProps above
            // zero and returns. The finally block restores both locks even if binding throws, and
            // the panel is built once after it.
            _LockUpdateProps++;
            _LockUpdateFilter = true;
            try
            {
                ugDocs.BeginUpdate();
                DataTable prevTable = bsDocs.DataSource as DataTable;
                bsDocs.DataSource = dt;
                _PrevRow = null;
                // The old table is disposed only after the new one is bound and only if it is a
                // different object. Disposing the table still in use would empty the grid.
                if (prevTable != null && prevTable != dt)
                    prevTable.Dispose();
                // the last opened document stays the current one
                int pos = _PrevOpenedCardCode > 0 ? dt.Rows.Cast<DataRow>().ToList().FindIndex(r => !r.IsNull("CODE") && Convert.ToInt64(r["CODE"]) == _PrevOpenedCardCode) : -1;
                // pos is -1 when no card was opened (_PrevOpenedCardCode 0) or that card is not
                // among the new rows, and then the binding source keeps its default position. A
                // card found in the third row gives pos 2.
                if (pos >= 0)
                    bsDocs.Position = pos;
                // The "no data" label shows only for zero rows.
                ulLb_infGrid.Visible = dt.Rows.Count == 0;
                _LastUsedSeekParams = spar;
                // ShowDocs() saves settings and ShowDocs(false) skips saving, for callers that
                // reload without changing the view.
                if (saveSettings)
                    SaveSettings();
                // Re-raises InitializeRow for every row so per-row appearance follows the new
                // data.
                ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow);
                SetSummaries();
            }
            finally
            {
                ugDocs.EndUpdate();
                _LockUpdateFilter = false;
                _LockUpdateProps--;
            }
            _DelayUpdating = false;
            // The panel is updated before the menu, and both run after the locks are released,
            // because UpdatePropsPanel returns while _LockUpdateProps is non-zero.
            UpdatePropsPanel();
            UpdateMenu();
        }

        private void CreateLayout()
        {
            UCRstBase.CreateLayoutBase(ugDocs, _ModuleBackColor);
        }

        /// <summary>
        /// A column can be hidden by default through HiddenByDefaultColumns, but none is ever
        /// disabled permanently.
        /// </summary>
        private void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
        {
            disabledByDefault = HiddenByDefaultColumns.Contains(name);
            disabledPermanently = false;
        }

        private string ConfigKey
        {
            // Type name, firm and user joined. For example, firm 12 and _InitUser "u1" give
            // "UCExciseAlcoRst12@u1".
            get { return GetType().Name + Client.Globals.CurrentFirm + "@" + _InitUser; }
        }

        /// <summary>The user's view of the register (per firm, else the shared one): the grid's layout and filter, the hidden columns.</summary>
        private void LoadSettings()
        {
            // The lock is released after the catch-all, so an error during loading cannot leave
            // refreshes blocked.
            _LockRefresh++;
            try
            {
                _GridController.LoadView(false, false);
                // A missing per-firm config falls back to the one keyed by the type name alone.
                // SaveSettings always writes the per-firm key, so after the first save that key is
                // read.
                string configKey = UserConfig.IsConfigExists(ConfigKey) ? ConfigKey : GetType().Name;
                Dictionary<string, string> cfg = UserConfig.GetConfig(configKey);
                string value;
                UserConfig.GetParam(cfg, SETK_FILTER_OPER_PTN_SAVED, out value);
                // Only the text "true", in any letter case, turns the saved partner-operation flag
                // on.
                _PartnerOperFilterSaved = value != null && value.ToLower() == "true";
                _FilterString = Utils.GetFilterConfigString(cfg);
                if (Utils.CheckFilterEnabled(cfg))
                {
                    // The filter is applied before _GridFilterEnabled is set. The reload that the
                    // filter may cause is blocked by _LockRefresh.
                    filter_on_Execute(null);
                    _GridFilterEnabled = true;
                }
                UserConfig.GetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, out value);
                // A missing or empty value means hiding empty columns is on. Text that
                // Convert.ToBoolean rejects throws into the catch-all, which skips the remaining
                // steps.
                _HideEmptyColumns = string.IsNullOrEmpty(value) || Convert.ToBoolean(value);
                _GridController.CreateDTController(false);
                UserConfig.GetParam(cfg, SETK_INFO_MSG_IN_PROTO, out value);
                var sb = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                if (sb != null)
                    sb.Checked = value == "true";
            }
            catch { }
            _LockRefresh--;
        }

        /// <summary>
        /// With saveView false only the config entries are written and the grid layout is not,
        /// which is how TabChanging calls it.
        /// </summary>
        private void SaveSettings(bool saveView = true)
        {
            try
            {
                Dictionary<string, string> cfg = UserConfig.GetConfig(ConfigKey);
                Utils.SetFilterEnabled(cfg, _GridFilterEnabled);
                Utils.SetFilterConfigString(cfg, _FilterString);
                if (_PartnerOperFilterSaved)
                    UserConfig.SetParam(cfg, SETK_FILTER_OPER_PTN_SAVED, "true");
                UserConfig.SetParam(cfg, SETK_TYPE_HIDDEN, "?");
                UserConfig.SetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                UserConfig.SaveConfig(ConfigKey, cfg);
                if (saveView)
                    _GridController.SaveView();
            }
            catch { }
        }

        /// <summary>
        /// Unlike GetDocInfoList, rows are not checked against the grid filter, CODE or ISARCHIVE.
        /// </summary>
        private List<DataRow> GetDocInfoListRst()
        {
            var result = new List<DataRow>();
            foreach (UltraGridRow row in SelectedDataRows(GridController.GetSelectedRows(ugDocs, false)))
                result.Add(((DataRowView)row.ListObject).Row);
            return result;
        }

        private PDRstUtils.DocInfoList GetDocInfoList()
        {
            return GetDocInfoList(null, true);
        }

        /// <summary>
        /// The documents of the rows (the selection where none are given; a group's rows for a group row) that have a
        /// card and pass the grid's filter; the archived ones (ISARCHIVE 1) only with witharchives.
        /// </summary>
        private PDRstUtils.DocInfoList GetDocInfoList(object[] selectedRows, bool witharchives)
        {
            var result = new PDRstUtils.DocInfoList();
            foreach (UltraGridRow row in SelectedDataRows(selectedRows ?? GridController.GetSelectedRows(ugDocs, false)))
            {
                DataRow rw = ((DataRowView)row.ListObject).Row;
                // A row counts as archived only when the column exists, is not null and holds 1. A
                // missing column or 0 means not archived.
                bool archived = rw.Table.Columns.Contains("ISARCHIVE") && !rw.IsNull("ISARCHIVE") && Convert.ToInt32(rw["ISARCHIVE"]) == 1;
                if (!row.IsFilteredOut && !rw.IsNull("CODE") && (witharchives || !archived))
                    result.Add(PDRstUtils.GetDocInfo(rw));
            }
            return result;
        }

        /// <summary>
        /// Group-by rows are replaced by the data rows of their first child band, recursing through
        /// nested groups. Other non-data rows are dropped, and a null list yields nothing.
        /// </summary>
        private static IEnumerable<UltraGridRow> SelectedDataRows(IEnumerable<object> rows)
        {
            if (rows == null)
                yield break;
            foreach (UltraGridRow row in rows.Cast<UltraGridRow>())
            {
                if (row.IsDataRow)
                    yield return row;
                else if (row.IsGroupByRow && row.ChildBands.Count > 0)
                    foreach (UltraGridRow child in SelectedDataRows(row.ChildBands[0].Rows.Cast<object>()))
                        yield return child;
            }
        }

        private PDRstUtils.DocInfo GetCurDocInfo()
        {
            // Null when the binding source has no current row.
            return bsDocs.Current == null ? null : PDRstUtils.GetDocInfo((bsDocs.Current as DataRowView).Row);
        }

        private bool GetCurDocRecInfo(out long cardCode, out string charCode, out RTFDocRoute route, out MailAddrType sender)
        {
            PDRstUtils.DocInfo doc = GetCurDocInfo();
            cardCode = doc == null ? 0 : doc.CardCode;
            charCode = doc?.CharCode;
            route = doc == null ? RTFDocRoute.None : (RTFDocRoute)doc.Route;
            // Only the outgoing route gives Unknown. Every other route gives DpaGroup, including
            // None when there is no current document.
            sender = route == RTFDocRoute.Outgoing ? MailAddrType.Unknown : MailAddrType.DpaGroup;
            // True only for a positive card code, so callers act only on saved documents.
            return cardCode > 0;
        }

        private IUCDocEdit OpenDocView(long cardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
            // Remembered so the next ShowDocs places the cursor back on this card.
            _PrevOpenedCardCode = cardCode;
            return PDRstUtils.OpenDocView(cardCode, isNakl, isNew, charCode, idOrg, false, true, GetSubSystem());
        }

        private void OpenCurDoc()
        {
            long cardCode;
            string charCode;
            RTFDocRoute route;
            MailAddrType sender;
            if (GetCurDocRecInfo(out cardCode, out charCode, out route, out sender))
                OpenDocView(cardCode, true, false, charCode, route, Client.Globals.CurrentFirmResolved);
        }

        private void ugDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // A double click in the filter row is left to the grid.
            if (!e.Cell.IsFilterRowCell)
                OpenCurDoc();
        }

        private void ugDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // While the filter row is visible, Enter stays with the grid so it can be used for
            // typing filters.
            if (e.KeyCode == Keys.Return && (ugDocs.Rows.FilterRow == null || ugDocs.Rows.FilterRow.Hidden))
            {
                e.Handled = true;
                OpenCurDoc();
            }
        }

        private void SetCurPropsDoc(long cardCode)
        {
            if (_CurPropsDoc != null)
            {
                // The template is disposed only when the document owns it.
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                    _CurPropsDoc.FTmpl.Dispose();
                _CurPropsDoc = null;
            }
            if (cardCode > 0)
                try { _CurPropsDoc = ObjHelper.GetReps.OpenDocumentForProp(cardCode); } catch { }
        }

        /// <summary>The document panel shows the one current document (none for none or several selected).</summary>
        private void UpdatePropsPanel()
        {
            // Also returns while this method is setting DocData itself, so a nested call raised by
            // the viewer does nothing.
            if (_RstClosed || _LockUpdateProps != 0 || _PropsTabViewer == null)
                return;
            long cardCode;
            string charCode;
            RTFDocRoute route;
            MailAddrType sender;
            // The panel is cleared when there is no saved current card, when every row is filtered
            // out, or when more than one filtered-in document with a CODE is selected (archived
            // ones included).
            if (!GetCurDocRecInfo(out cardCode, out charCode, out route, out sender) || ugDocs.Rows.FilteredInRowCount == 0 || GetDocInfoList().Count > 1)
            {
                SetCurPropsDoc(0);
                _PropsTabViewer.DocData = null;
                return;
            }
            SetCurPropsDoc(cardCode);
            _LockUpdateProps++;
            try
            {
                _PropsTabViewer.DocData = _CurPropsDoc;
            }
            finally
            {
                _LockUpdateProps--;
            }
        }

        /// <summary>The current row read again from the server (removed when the server no longer gives it).</summary>
        private void RefreshCurRecord(bool updateProps)
        {
            if (bsDocs.Current == null)
                return;
            DataRow curRow = ((DataRowView)bsDocs.Current).Row;
            if (curRow.IsNull("CODE"))
                return;
            // The row is read again with the current firm, the register type from _Cfg and the
            // panel's conditions only; the grid filter is not applied.
            DataTable fresh = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRixSingleDoc(Convert.ToInt64(curRow["CODE"]),
                Client.Globals.CurrentFirm, Client.Globals.UserID, _Cfg.RstType, new ConditionsCollection(ParamsControl.Conditions)).DS.Tables["GALSARIX"];
            if (fresh == null)
                return;
            // No row back means the document no longer meets the conditions, so it is removed from
            // the bound view.
            if (fresh.Rows.Count == 0)
                ((DataRowView)bsDocs.Current).Delete();
            else
            {
                // Only writable columns present in both tables are copied, inside one row edit.
                curRow.BeginEdit();
                foreach (DataColumn c in curRow.Table.Columns)
                    if (!c.ReadOnly && fresh.Columns.Contains(c.ColumnName))
                        curRow[c] = fresh.Rows[0][c.ColumnName];
                curRow.EndEdit();
            }
            if (updateProps)
                UpdatePropsPanel();
        }

        private void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            // Any action in the document panel re-reads the current row and rebuilds the panel.
            RefreshCurRecord(true);
        }

        private void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            splProps.Visible = _PropsTabViewer.PropsVisible;
        }

        public bool TabChanging()
        {
            // Before the grid controller exists nothing is saved. Otherwise the filter state is
            // stored without the grid view. The tab change is never refused.
            if (_GridController != null)
            {
                _FilerEnabled = IsFilterEnabled();
                SaveSettings(false);
            }
            return true;
        }

        public void BeforeDropDownPopup()
        {
            UpdateMenu();
        }

        public void AfterCloseUpPopup()
        {
        }

        public PopupEnabledResult PopUpOn(UltraTree ctrl)
        {
            return PopupEnabledResult.No;
        }

        public PopupEnabledResult PopUpOn(UltraGrid ctrl)
        {
            // The context menu is offered only for the register grid.
            return ctrl == ugDocs ? PopupEnabledResult.Add : PopupEnabledResult.No;
        }

        public PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.No;
        }

        public string DocStateText { get; set; }

        /// <summary>The columns of the band not among the visible ones given that hold no value in any row, hidden (as the user's setting asks).</summary>
        private void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
            DataTable dt = bsDocs.DataSource as DataTable;
            if (dt == null)
                return;
            foreach (string key in visColKeys)
                if (dt.Columns.Contains(key))
                    band.Columns[key].Hidden = HideEmptyColumns && dt.Rows.Cast<DataRow>().All(r => r.IsNull(key) || r[key].ToString().Length == 0);
        }

        /// <summary>A column group none of whose columns is visible, hidden.</summary>
        private void HideColGroups()
        {
            foreach (UltraGridGroup group in ugDocs.DisplayLayout.Bands[0].Groups)
                group.Hidden = group.Columns.Cast<UltraGridColumn>().All(c => c.Hidden);
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // the document panel takes what the grid leaves
            int height = panel2.Height - ugDocs.Bottom - 80;
            // The panel is resized only when it is visible, sits above the top edge and gets a
            // positive height. Panel2 at 700 with the grid ending at 400 gives 220.
            if (_PropsTabViewer != null && _PropsTabViewer.PropsVisible && pnlProps.Top < 0 && height > 0)
                pnlProps.Height = height;
        }

        private void ugDocs_Resize(object sender, EventArgs e)
        {
            // Keeps the empty-grid label centred in the grid's client area; integer division
            // rounds odd remainders down.
            ulLb_infGrid.Location = new System.Drawing.Point((ugDocs.ClientSize.Width - ulLb_infGrid.Width) / 2, (ugDocs.ClientSize.Height - ulLb_infGrid.Height) / 2);
        }

        private void ubCloseNaklInfo_Click(object sender, EventArgs e)
        {
            upNaklSwitchInfo.Visible = false;
        }

        private void UCExciseAlcoRst_Load(object sender, EventArgs e)
        {
            // The parameters panel takes the width of the main window's left part.
            ParamsControl.Width = Client.Globals.MainWindow.GetLeftPartWidth();
        }

        /// <summary>
        /// The register has one page and no error tab, and answers these tab interface members with
        /// fixed values or does nothing.
        /// </summary>
        public bool EnableErrorTab { get { return false; } }
        public int VisiblePageCount { get { return 1; } }
        public void OnProto(ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e) { }
        public void RefreshDocSendStt() { }
        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable) { }
        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e) { }
        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e) { }
        public void ActionExecute(string href) { }
        public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei) { }
    }
}
