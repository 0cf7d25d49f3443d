/*
 * Presents the current firm's fuel excise licence documents in a two-level grid. Parent rows come
 * from the "query" table and child rows from the "extraction" table, joined on CODE and IDPARENT.
 * The left panel gathers period or date-interval, author, KVED, licence number and status filters,
 * and UpdateRstParams copies them into _Nav before the base class loads data. Init1 builds
 * _StatusNav, which maps send-status and document-status pairs to register statuses, and
 * FillStatuses uses it with _StatusNamesExt to write display names into refreshed rows. Toolbar
 * handlers copy, delete, trash, send, export or print the selected rows, and UpdateMenu then
 * recomputes which tools are enabled. LoadSettings and SaveSettings keep the view under a key
 * built from the control type, firm and initial user.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;

using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

using ZvitData;

using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using ZvitShared.Resource;

using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Common.UI;
using static EvreTix.RTFDoc.PDRstUtils;
using DocSigner = EvreTix.Doc.DocSigner;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Register tab for fuel excise licence documents. The base class drives loading and display,
    /// while this class supplies the controls, the status mapping, the menu rules and the tool
    /// handlers. Run reuses an instance that is already linked to the main window instead of
    /// creating a second one.
    /// </summary>
    public class UCExciseLicenseFuelRst : UCExciseLicenseRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly
    {
        /// <summary>
        /// Folder last used for PDF export. It is read from and written to the user config under
        /// SET_EXPORTPATH. exportPDF_Execute hands it to DocPrint and stores back whatever path
        /// DocPrint holds afterwards.
        /// </summary>
        private string exportPath;

        /// <summary>
        /// Keys under which this register's values are stored in the per-user config dictionary;
        /// LoadSettings and SaveSettings must use the same strings.
        /// </summary>
        string SET_EXPORTPATH = "exportPath";
        string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        string SETK_PERDATE = "perdate";
        string SETK_GROUPSTATUS = "groupstatus";

        /// <summary>
        /// Send-status display names loaded from the repository in Init1, keyed by the numeric
        /// status code of each record.
        /// </summary>
        private Dictionary<DocSendStt, string> _StatusNames;
        /// <summary>
        /// Display text for each register status. FillStatuses indexes it directly with values
        /// taken from _StatusNav, so every status that _StatusNav can produce needs an entry here;
        /// the table built in Init1 covers all of them.
        /// </summary>
        private Dictionary<ELSStatus, string> _StatusNamesExt;
        /// <summary>
        /// Maps a (send status, document status) pair to the register status shown in the grid. The
        /// document status part is set only for unregistered documents and is null for the rest,
        /// and FillStatuses builds its lookup keys the same way. It is filled in Init1.
        /// </summary>
        private Dictionary<StatusNavItem, ELSStatus> _StatusNav = new Dictionary<StatusNavItem, ELSStatus>();
        /// <summary>
        /// Ordered signer settings for the current firm. When this is null or empty, Init1 uses the
        /// single-signer status mapping instead of deriving statuses from the queue.
        /// </summary>
        private SignInfo[] _SignQueue;

        /// <summary>
        /// Filter and navigation state shared with the base class: period, interval, KVED, authors,
        /// licence number and the selected status group. UpdateRstParams writes it, and
        /// LoadSettings and SaveSettings persist the period date and the group.
        /// </summary>
        private RstNav _Nav = new RstNav();

        /// <summary>
        /// Firm whose access settings were last loaded into _AccessSettings. Because it is static,
        /// the value is shared by every instance of this control.
        /// </summary>
        private static long _IdOrg;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bsDocs;
        private ZvitClientInterface.ZvitColorPanel pnlNav;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinListView.UltraListView ulvNav;
        private System.Windows.Forms.Panel FianlPanel;
        private DevExpress.XtraEditors.SimpleButton ubAccept;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel3;
        private ZvitDocFlowGUI.V2.HelperForms.UCSprEditorVert kved;
        private System.Windows.Forms.Panel panel2;
        private ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert uname;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbInterval;
        private System.Windows.Forms.RadioButton rbPeriod;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udte1;
        private Infragistics.Win.Misc.UltraLabel lblR;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbYear;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMonth;
        private ZvitClientInterface.ZvitColorLabel zclStatusNav;
        private System.Windows.Forms.Panel pnlProps;
        private Infragistics.Win.Misc.UltraLabel lblNoDocs;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlLicFilter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edLicNum;
        private System.Windows.Forms.Label label2;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel2;
        private System.Windows.Forms.Panel panelFilling;

        /// <summary>
        /// Binds the control to its subsystem through the base constructor. The accept button gets
        /// the common button style unless the client runs in external interop mode.
        /// </summary>
        public UCExciseLicenseFuelRst() : base(SubSystems.RG_ELS_FENOTICE)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.ExternalProject)
            {
                CustomControls.SetButtonsStyle(ubAccept);
            }
        }
        #region UCExciseLicenseRstBase implementation
        /// <summary>
        /// These overrides give the base class the grid, binding source, labels, splitter and
        /// properties panel it works with. PrmsControl and LabelFilterInfo return null, so this
        /// register has neither a parameter control nor a filter information label.
        /// </summary>
        protected override UltraGrid UGDocs
        {
            get { return ugDocs; }
        }
        protected override UltraLabel LabelNoDocuments
        {
            get { return lblNoDocs; }
        }
        protected override BindingSource BSDocs
        {
            get { return bsDocs; }
        }
        protected override UCSetParamValues PrmsControl
        {
            get { return null; }
        }
        protected override Splitter Splitter
        {
            get { return splProps; }
        }
        protected override Panel PanelProps
        {
            get { return pnlProps; }
        }
        protected override UltraLabel LabelFilterInfo
        {
            get { return null; }
        }
        /// <summary>
        /// The caption is fixed, and any value assigned to it is discarded.
        /// </summary>
        public override string Caption
        {
            get { return "Реєстр ліцензій (пальне)"; }
            set
            {
            }
        }
        /// <summary>
        /// A new collection is built on each read, so the firm filter reflects the firm that is
        /// current at that moment. The condition is marked to apply to subqueries as well.
        /// </summary>
        public override ConditionsCollection Conditions
        {
            get
            {
                var conds = new ConditionsCollection();
                conds.Add(new Condition { Name = DocConditions.IDORG, ApplyForSubqueies = true, Value = Client.Globals.CurrentFirm });
                return conds;
            }
        }
        /// <summary>
        /// Access settings are loaded lazily and cached. They are reloaded when nothing is cached
        /// yet or when the current firm differs from the one recorded in _IdOrg. The request is
        /// keyed by user, firm and this register's subsystem.
        /// </summary>
        public override SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if (_AccessSettings == null 
                    || _IdOrg != Client.Globals.CurrentFirm)
                {
                    MELVILIA.Config.MELVILIAEnvironment.GetObject<IManageRolesData>();
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(
                        new Dictionary<SubSystemSettingsProperty, object>
                        {
                            [SubSystemSettingsProperty.UserID] = Client.Globals.UserID,
                            [SubSystemSettingsProperty.OrgID] = Client.Globals.CurrentFirm,
                            [SubSystemSettingsProperty.SubSystem] = (long)GetSubSystem()
                        });
                    MELVILIA.Config.MELVILIAEnvironment.GetObject<IRTFs>();
                    NaklOpt opt = NaklOpt.None;
                    if (Client.Globals.IsCurrFirmJur)
                        opt |= NaklOpt.Jur;
                    else
                        opt |= NaklOpt.Fiz;
                    // The firm is recorded after loading, so later reads reuse the cache until the
                    // firm changes.
                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            set
            {
                _AccessSettings = value;
            }
        }
        public override string DocStateText { get; set; }
        /// <summary>
        /// Name of the parent table in the loaded data set. SetupBindingSource and GetDefDataSource
        /// refer to the same "query" table, so the three must agree.
        /// </summary>
        protected override string MainTableName
        {
            get { return "query"; }
        }
        protected override RstNav Nav
        {
            get { return _Nav; }
        }
        protected override Dictionary<StatusNavItem, ELSStatus> StatusNav
        {
            get { return _StatusNav; }
        }
        protected override Dictionary<ELSStatus, string> StatusNamesExt
        {
            get { return _StatusNamesExt; }
        }
        protected override RstCommonConfig GetCommonCfg()
        {
            // Uses the same ELS_FENOTICE document type that GetGalsaRixType returns.
            return RstCommonConfig.GetForType(GalsaRixTypes.ELS_FENOTICE);
        }
        protected override GalsaRixTypes GetGalsaRixType()
        {
            return GalsaRixTypes.ELS_FENOTICE;
        }
        protected override void SetupBindingSource()
        {
            bsDocs.DataMember = "query";
        }
        /// <summary>
        /// Releases the properties document through SetCurPropsDoc(0), persists the settings and
        /// marks the register as closed. The method returns true, so it never refuses to close.
        /// </summary>
        public override bool CloseQuery()
        {
            SetCurPropsDoc(0);
            SaveSettings();
            _RstClosed = true;
            return true;
        }
        protected override Control GetSettingsControl()
        {
            return new UCAllControlsWayBill();
        }
        protected override void ExpandFormName()
        {
            base.ExpandFormName();
        }
        /// <summary>
        /// The archive flag plays no part here; both overloads open the card in the same way.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode, bool isArchive)
        {
            SetCurPropsDoc(cardCode);
        }
        /// <summary>
        /// Replaces the document shown in the properties panel. The previous document is dropped
        /// first, and its template is disposed only when that document owns it. A card code of zero
        /// or less just clears the panel. If opening fails, _CurPropsDoc stays null, and UpdateMenu
        /// and other callers test for that.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode)
        {
            IReps objReps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
            if (_CurPropsDoc != null)
            {
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                {
                    _CurPropsDoc.FTmpl.Dispose();
                }
                _CurPropsDoc = null;
            }
            if (cardCode <= 0)
            {
                return;
            }
            try
            {
                _CurPropsDoc = objReps.OpenDocumentForProp(cardCode);
            }
            catch
            { }
        }
        /// <summary>
        /// Restores the saved view. _LockRefresh is raised during the restore so that the
        /// navigation activation handler returns early instead of reloading part-way through. The
        /// column-move handler is detached so that loading the layout does not trigger
        /// RefreshGridColumnsView, and the finally block attaches it again.
        /// </summary>
        protected override void LoadSettings()
        {
            _LockRefresh++;
            try
            {
                ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;

                _GridController.GridWithChildBand = true;
                _GridController.LoadView(false, false);
                HideColGroups();

                // The key joins the type name, the firm id, "@" and the initial user. For firm 12
                // and user 5 it is the type name followed by "12@5". SaveSettings builds the
                // identical key.
                Dictionary<string, string> cfg = UserConfig.GetConfig(this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString());
                if (cfg.ContainsKey(SET_EXPORTPATH))
                {
                    exportPath = cfg[SET_EXPORTPATH];
                }
                _FilterString = Utils.GetFilterConfigString(cfg);
                // When the saved filter was active, it is applied again and the grid filter flag
                // is set, so SaveSettings writes it back as enabled.
                if (Utils.CheckFilterEnabled(cfg))
                {
                    filter_on_Execute(null);
                    ProcFilterChanged(null, true);
                    _GridFilterEnabled = true;
                }
                UserConfig.GetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, out string sval);
                // A missing or empty value means that empty columns are hidden by default.
                if (string.IsNullOrEmpty(sval))
                    _HideEmptyColumns = true;
                else
                    _HideEmptyColumns = Convert.ToBoolean(sval);

                if (UserConfig.GetParam(cfg, SETK_PERDATE, out sval))
                {
                    // The date was written with the invariant culture, so it is parsed with that
                    // same culture. The year combo gets the year, and the month combo selects the
                    // item whose PerMonth equals the stored month. If no item matches, the month
                    // selection is left as it was.
                    DateTime dt = DateTime.Parse(sval, CultureInfo.InvariantCulture);
                    _Nav.PerDate = dt;
                    cmbYear.Value = dt.Year;
                    foreach (ValueListItem item in cmbMonth.Items)
                    {
                        if (((PeriodInfo)item.DataValue).PerMonth == dt.Month)
                        {
                            cmbMonth.SelectedItem = item;
                            break;
                        }
                    }
                }
                // The group status is stored as the integer value of ELSStatus. Restoring it
                // replaces the current navigation item with one for that group.
                if (UserConfig.GetParam(cfg, SETK_GROUPSTATUS, out sval))
                {
                    if (_Nav.CurNav == null)
                    {
                        _Nav.CurNav = new RstNavItem();
                    }
                    _Nav.CurNav = new RstNavItem { GroupStatus = (ELSStatus)Convert.ToInt16(sval) };
                }
                // The controller is created only after the view has been loaded and the column
                // groups hidden.
                _GridController.CreateDTController(false);
            }
            catch
            { }
            finally
            {
                ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
            }
            _LockRefresh--;
        }
        /// <summary>
        /// Persists the export path, filter state, period date, status group and hide-empty-columns
        /// flag under the key that LoadSettings reads. saveView decides whether the first band's
        /// grid layout is stored as well.
        /// </summary>
        protected override void SaveSettings(bool saveView = true)
        {
            try
            {
                string skey = this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                Dictionary<string, string> cfg = UserConfig.GetConfig(skey);
                if (!cfg.ContainsKey(SET_EXPORTPATH))
                    cfg.Add(SET_EXPORTPATH, exportPath);
                else
                    cfg[SET_EXPORTPATH] = exportPath;
                Utils.SetFilterEnabled(cfg, _GridFilterEnabled);
                Utils.SetFilterConfigString(cfg, _FilterString);
                // The invariant culture lets LoadSettings parse the date back whatever the user's
                // regional settings are.
                cfg[SETK_PERDATE] = Convert.ToString(_Nav.PerDate, CultureInfo.InvariantCulture);
                // When no navigation item is selected, ELSStatus.All is stored, so the next load
                // has a defined group.
                cfg[SETK_GROUPSTATUS] = ((int)(_Nav.CurNav == null ? ELSStatus.All : _Nav.CurNav.GroupStatus)).ToString();
                UserConfig.SetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                UserConfig.SaveConfig(skey, cfg);

                // While saving, OuterHiddenSettings holds one entry per first-band column. An
                // entry is true when the grid controller reports that column as not visible. The
                // property is set back to null afterwards, so later operations are not affected by
                // it.
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                foreach (UltraGridColumn ugc in ugDocs.DisplayLayout.Bands[0].Columns)
                {
                    _GridController.OuterHiddenSettings.Add(ugc.Key, !_GridController.CheckDTControllerVisState(ugc.Key));
                }
                if (saveView)
                {
                    _GridController.SaveViewFirstBand();
                }
                _GridController.OuterHiddenSettings = null;
            }
            catch
            { }
        }
        /// <summary>
        /// Recomputes tool states from the current document, the selection and the navigation view.
        /// The base tools are set first, and nothing more happens until the grid controller exists.
        /// </summary>
        public override void UpdateMenu()
        {
            base.UpdateMenu();

            if (_GridController == null)
                return;

            // These tools stay available whatever the selection. The add tools start disabled and
            // are enabled again near the end of the method when a data row is active.
            UpdateMenuItemsState(true, true, new string[] { "addnewexcise", "select_all", "deselect", "show_grid_controller" });
            UpdateMenuItemsState(false, false, new string[] { "add", "excise_free_form", "addexcise" });

            GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

            DocInfo curInfo = GetCurDocInfo();
            // Read-only applies only to non-administrators whose access makes the form of the
            // properties document read-only. With no properties document, the flag stays false.
            bool _readonly = false;
            if (_CurPropsDoc != null)
            {
                _readonly = !ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)
                && ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode);
            }
            if (curInfo != null)
            {
                // A null selection counts as zero rows, so only two or more selected rows count as
                // a multi-selection.
                bool bMultiDocsSelected = (GridController.GetSelectedRows(UGDocs, false)?.Length ?? 0) > 1;

                // Answer forms can be neither deleted nor copied. Risk documents can be deleted
                // only while SendStt is 0, and all other documents follow the read-only check.
                if (NaklFunction.IsExciseLicenceFuelAnswerForm(curInfo.CharCode) ||
                    NaklFunction.IsExciseLicenseFuelAnswerGeneralForm(curInfo.CharCode))
                {
                    UpdateMenuItemsState(false, false, "del", "copy");
                }
                else if (NaklFunction.IsGnauRiskDoc(curInfo.FormCode))
                {
                    if (curInfo.SendStt > 0)
                        UpdateMenuItemsState(false, false, "del");
                    else
                        UpdateMenuItemsState(!_readonly, true, "del");
                }
                else
                {
                    UpdateMenuItemsState(!_readonly, true, "del", "copy");
                }

                // Rows for group actions are taken in this order: the selected rows; then, when at
                // most one is selected and the main window reports InProcDropDown, the active row;
                // and if the list is still empty, the binding source's current row.
                List<DataRow> rows = GetDocInfoListRst<DataRow>();
                if (rows.Count <= 1 && Client.Globals.MainWindow.InProcDropDown && (UGDocs.ActiveRow != null))
                {
                    rows = GetDocInfoListRst<DataRow>(new object[] { UGDocs.ActiveRow }, false);
                }
                if (rows.Count == 0 && bsDocs.Current != null)
                    rows.Add((bsDocs.Current as DataRowView).Row);
                bool bGroupAvail = false;
                bool bWithdrawAvail = false;
                // Each flag turns on as soon as one row qualifies. For example, with one row whose
                // status precedes sending and another row already sent, both group sending and
                // sending again become available.
                foreach (DataRow dr in rows)
                {
                    DocSendStt sendStt = (DocSendStt)Convert.ToInt16(dr[GalsaRixColumns.SENDSTT]);
                    if (!bGroupAvail)
                        bGroupAvail = NaklFunction.IsPreceedingSendStatus(sendStt);
                    if (!bWithdrawAvail)
                        bWithdrawAvail = (sendStt == DocSendStt.Sent);
                }
                // Group sending is not offered inside the trash view, even when some rows qualify.
                UpdateMenuItemsState(bGroupAvail && !_Nav.CurNav.InTrash, bGroupAvail && !_Nav.CurNav.InTrash, "send_reestr");
                UpdateMenuItemsState(rows.Count > 0, null, "exportPDF", "export", "expandAll", "collapseAll");
                UpdateMenuItemsState(bWithdrawAvail, bWithdrawAvail, "sendAgain");
                if (_Nav.CurNav != null)
                {
                    // Restore is offered only in the trash view, and never for licence answer
                    // forms or risk documents.
                    UpdateMenuItemsState(_Nav.CurNav.InTrash, _Nav.CurNav.InTrash, "restore_from_trash");
                    if (NaklFunction.IsExciseLicenceAnswerForm(curInfo.CharCode) || NaklFunction.IsGnauRiskDoc(curInfo.FormCode))
                    {
                        UpdateMenuItemsState(false, false, "restore_from_trash");
                    }
                }
                // The group-by tool's checked state mirrors _GroupBoxEnabled, which
                // groupby_action_Execute changes.
                ToolBase tlb = Client.Globals.MainWindow.GetMenuItemByName("groupby_action");
                if (tlb != null)
                {
                    UpdateMenuItemsState(true, true, tlb);
                    (tlb as StateButtonTool).Checked = _GroupBoxEnabled;
                }

                // Production right statements get the free_Form tool while they are still unsent
                // (SendStt 0).
                if (NaklFunction.IsProductionRightStatement(curInfo.CharCode) && curInfo.SendStt == 0)
                {
                    UpdateMenuItemsState(true, true, "free_Form");
                }

                bool notMultiSelection = !bMultiDocsSelected;
                // For a payment request with a single row selected, set_exclic_pay_done is enabled
                // while PROCSTATUS is null or 0. Once the request is processed, the tool stays
                // visible but disabled. For all other forms it is hidden.
                if (NaklFunction.IsExcPayReqForm(curInfo.CharCode) && notMultiSelection)
                {
                    DataRow VisibleRow = GetCurDocRow();
                    if (VisibleRow != null)
                    {
                        if (VisibleRow.IsNull(GalsaRixColumns.PROCSTATUS)
                            || Convert.ToInt32(VisibleRow[GalsaRixColumns.PROCSTATUS]) == 0)
                        {
                            UpdateMenuItemsState(true, true, "set_exclic_pay_done");
                        }
                        else
                        {
                            UpdateMenuItemsState(false, true, "set_exclic_pay_done");
                        }
                    }
                    else
                    {
                        UpdateMenuItemsState(false, true, "set_exclic_pay_done");
                    }
                }
                else
                {
                    UpdateMenuItemsState(false, false, "set_exclic_pay_done");
                }
            }
            else
            {
                // With no current document, the tools that act on a document are disabled.
                UpdateMenuItemsState(false, null, "restore_from_trash", "copy", "sendAgain", "exportPDF", "export", "del", "set_exclic_pay_done");
            }
            // On an active data row, excise_free_form and addexcise are enabled and addnewexcise
            // is disabled. For a child row, the parent's SENDSTT decides: once the parent has a
            // non-zero send status, excise_free_form is disabled.
            if (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow)
            {
                UpdateMenuItemsState(true, true, "excise_free_form", "addexcise");
                UpdateMenuItemsState(false, false, "addnewexcise");
                DataRow dtRow = UGDocs.ActiveRow.ParentRow == null ? (UGDocs.ActiveRow.ListObject as DataRowView)?.Row : (UGDocs.ActiveRow.ParentRow.ListObject as DataRowView)?.Row;
                if (dtRow != null && Convert.ToInt64(dtRow[GalsaRixColumns.SENDSTT]) != 0)
                {
                    UpdateMenuItemsState(false, true, "excise_free_form");
                }
            }
        }
        protected override bool IsUserAccessible(SettingsType st)
        {
            return SubSystemAccess.IsAccess(GetSubSystem(), st, false);
        }
        public override SubSystems GetSubSystem()
        {
            return SubSystems.RG_ELS_FENOTICE;
        }
        /// <summary>
        /// After the documents are shown, the rows are redrawn and the child band is aligned with
        /// the parent band again.
        /// </summary>
        protected override void PerformActionsAfterShowDocs()
        {
            UGDocs.Rows.Refresh(RefreshRow.RefreshDisplay);
            RefreshGridColumnsView();
        }
        /// <summary>
        /// The column-move handler is detached while a refresh runs, and AfterRefreshRst attaches
        /// it again. Column changes made during rebinding therefore do not realign the child band
        /// over and over.
        /// </summary>
        protected override void BeforeRefreshRst()
        {
            ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
        }
        protected override void AfterRefreshRst()
        {
            ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
        }
        /// <summary>
        /// Adds the relation "R" from query.CODE to extraction.IDPARENT, which gives the grid its
        /// child band. RefreshGridColumnsView relies on that second band. If adding fails, for
        /// example because a relation with that name already exists, the data set is returned
        /// unchanged.
        /// </summary>
        protected override object GetDefDataSource()
        {
            object src = base.GetDefDataSource();
            DataSet dummy = (DataSet)src;
            try
            {
                dummy.Relations.Add("R", dummy.Tables["query"].Columns["CODE"], dummy.Tables["extraction"].Columns["IDPARENT"]);
            }
            catch
            { }
            return src;
        }
        /// <summary>
        /// Left empty, so no column is hidden for being empty.
        /// </summary>
        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
        }
        /// <summary>
        /// Copies the filter controls into _Nav before the query parameters are requested. The
        /// returned object is empty because the filter values reach the base class through _Nav.
        /// </summary>
        protected override DFDocSeekRstParams InitRstQryParams()
        {
            UpdateRstParams();
            return new DFDocSeekRstParams();
        }
        protected override void RefreshWhileTabChanging()
        {
            _DelayUpdating = true;
            RefreshView();
        }
        /// <summary>
        /// When a KVED value is entered but fails validation, loading is abandoned instead of
        /// querying with that value.
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            if (!string.IsNullOrEmpty(_Nav.Kved) && !kved.ValidateUserInput(true))
            {
                return;
            }
            base.LoadDocThread(p);
        }
        /// <summary>
        /// The query parameters are not used here. The grid gets its summaries, its hidden column
        /// groups and a fresh menu state.
        /// </summary>
        protected override void SetupGridView(DFDocSeekRstParams sp)
        {
            SetSummaries();

            HideColGroups();

            UpdateMenu();
        }
        /// <summary>
        /// Rebuilds the status list from _Nav.Items and selects the item whose group status matches
        /// the current one. _LockRefresh keeps ItemActivated from reloading while items are added.
        /// The list height is set to the item count times the item height, so 9 items of 20 pixels
        /// give 180 pixels and the list does not scroll.
        /// </summary>
        protected override void FillNavigation()
        {
            try
            {
                _LockRefresh++;
                ulvNav.BeginUpdate();
                ulvNav.Items.Clear();
                foreach (RstNavItem item in _Nav.Items)
                {
                    UltraListViewItem lvi = ulvNav.Items.Add(item.GroupStatus.ToString(), item);
                    if (_Nav.CurNav.GroupStatus == item.GroupStatus)
                    {
                        Utils.SetListSelection(ulvNav, lvi);
                    }
                }
            }
            finally
            {
                ulvNav.EndUpdate();
                ulvNav.Height = ulvNav.Items.Count * ulvNav.ItemSizeResolved.Height;
                _LockRefresh--;
            }
        }
        /// <summary>
        /// Builds the action labels for the properties panel. In the trash, restore is added when
        /// the user has trash access for the type. Otherwise, move-to-trash is added when it is not
        /// already listed, access allows it and the form is not read-only. The method expects
        /// _CurPropsDoc to be set.
        /// </summary>
        protected override bool PreparePossibleActions(RTFDocRoute route, MailAddrType sender)
        {
            string defAction;
            string defActionLabel;
            string rightClickActionLabels;
            bool readonlyMode = false;

            readonlyMode = !ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)
                && ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode);

            DocPropsHelper.SetDefaultActionLabels(_CurPropsDoc.FCardCode, (long)_CurPropsDoc.FormCode, _CurPropsDoc.FDocSendStt, _CurPropsDoc.FStatus,
                                                EnableOperations.Delete | EnableOperations.Copy | EnableOperations.ExportSig | EnableOperations.MoveToTrash, false, false,
                                                false, false, true, _CurPropsDoc.FCardData.INTRASH == 1, 0, _CurPropsDoc.FCardData.MOVETYPE, true,
                                                false, out defAction, out defActionLabel, out rightClickActionLabels,
                                                GetSubSystem());
            if (_CurPropsDoc.FCardData.INTRASH == 1 && SubSystemAccess.IsAccess(GetSubSystem(), SettingsType.MoveToTrash4Type, false))
            {
                rightClickActionLabels += DocEditAction.DOT + DocResource.RestoreFromTrashAction + DocEditAction.BR;
            }
            else if (!rightClickActionLabels.Contains(DocResource.MoveToTrashAction)
                    && SubSystemAccess.IsAccess(GetSubSystem(), SettingsType.MoveToTrash, false) && !readonlyMode)
            {
                rightClickActionLabels += DocEditAction.DOT + DocResource.MoveToTrashAction + DocEditAction.BR;
            }
            _PropsTabViewer.SetActionContent(defActionLabel, rightClickActionLabels);
            // Resending receipts is enabled only for sent documents whose sender is neither
            // MailAddrType.User nor MailAddrType.EIC and that have a new received receipt.
            if (_CurPropsDoc.FDocSendStt == DocSendStt.Sent)
            {
                _PropsTabViewer.SendKvtAgainEnabled = (sender != MailAddrType.User && sender != MailAddrType.EIC) && ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(_CurPropsDoc.FCardCode) ? true : false;
            }
            return true;
        }
        /// <summary>
        /// All out values get defaults first, so they are assigned even when the method returns
        /// false. The active grid row is preferred when it is a data row; otherwise the binding
        /// source's current row is used. Rows without a CODE return false.
        /// </summary>
        protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route, out bool isArchive, out MailAddrType sender, out long idOrg)
        {
            isCard = true;
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.None;
            isArchive = false;
            sender = MailAddrType.Unknown;
            idOrg = Client.Globals.CurrentFirmResolved;

            if (bsDocs.Current == null)
                return false;

            DataRowView drView = (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow ? UGDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView;
            if (drView == null)
            {
                return false;
            }
            DataRow dr = drView.Row;
            if (dr.IsNull(GalsaRixColumns.CODE))
                return false;

            isCard = true;
            cardCode = Convert.ToInt64(dr[GalsaRixColumns.CODE]);
            charCode = dr[GalsaRixColumns.CHARCODE].ToString();
            route = RTFDocRoute.RC_RST;
            isArchive = false;
            sender = MailAddrType.Unknown;

            return true;
        }
        /// <summary>
        /// Chooses the row the same way as GetCurDocRecInfo and returns its DataRow, or null.
        /// </summary>
        private DataRow GetCurDocRow()
        {
            if (bsDocs.Current == null)
                return null;

            DataRowView drView = (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow ? UGDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView;
            if (drView == null)
            {
                return null;
            }
            return drView.Row;
        }
        /// <summary>
        /// Builds a DocInfo for the current row with route RC_RST. The period date comes from _Nav
        /// rather than from the row, and rows without a CODE yield null.
        /// </summary>
        protected override DocInfo GetCurDocInfo()
        {
            DataRow dr = GetCurDocRow();
            if (dr == null)
            {
                return null;
            }
            if (dr.IsNull(GalsaRixColumns.CODE))
                return null;

            return new DocInfo(Convert.ToInt64(dr[GalsaRixColumns.CODE]),
                        null,
                        dr[GalsaRixColumns.DOCNAME],
                        dr[GalsaRixColumns.SENDSTT],
                        dr[GalsaRixColumns.STATUS],
                        Convert.ToInt16(dr[GalsaRixColumns.SDOCTYPE]),
                        (int)RTFDocRoute.RC_RST,
                        null,
                        null,
                        Convert.ToInt16(dr[GalsaRixColumns.INTRASH]) == 1,
                        dr[GalsaRixColumns.CHARCODE].ToString(),
                        null,
                        false,
                        false,
                        0,
                        _Nav.PerDate,
                        null,
                        null,
                        null,
                        null,
                        0,
                        Client.Globals.CurrentFirm,
                        null,
                        null,
                        null,
                        Convert.ToInt64(dr[GalsaRixColumns.FCODE]),
                        null,
                        null,
                        1);
        }
        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            if (_LockRebuildProps > 0)
                return;
            try
            {
                ++_LockRebuildProps;
            }
            finally
            {
                --_LockRebuildProps;
            }
        }

        protected override void RefreshRecord(DataRow row)
        {
        }
        /// <summary>
        /// Runs an action chosen in the properties panel while _RefreshTryingLock is raised. The
        /// action name must parse as a DocActions member, and a blocked document stops the action.
        /// Afterwards, MoveToTrash and EditThematic reload the whole list, while other actions only
        /// refresh the view and the menu.
        /// </summary>
        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            ++_RefreshTryingLock;
            try
            {
                DocActions docAction = (DocActions)Enum.Parse(typeof(DocActions), e.Name);
                List<BlockedDocInfo> badDocsList = new List<BlockedDocInfo>();
                string docName = (CurRow.Table.Columns.Contains("DOCNAME") ? CurRow["DOCNAME"].ToString()
                                : null);

                if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(Convert.ToInt64(CurRow["CODE"]), null, docName, e.Name, ref badDocsList, true))
                    return;

                ProcessAction(docAction);
                if (e.Name == DocActions.MoveToTrash.ToString() || e.Name == DocActions.EditThematic.ToString())
                {
                    ShowDocs();
                }
                else
                {
                    RefreshView();
                    UpdateMenu();
                }
            }
            finally
            {
                --_RefreshTryingLock;
            }
        }

        /// <summary>
        /// Only the card code is used. The document is opened in this register's subsystem.
        /// </summary>
        protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
            return DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(CardCode, false), GetSubSystem());
        }
        /// <summary>
        /// A minimal DocInfo with the send status, card code and document type, which is all
        /// RefreshCurRecord needs for its conditions.
        /// </summary>
        protected override DocInfo GetDocInfo(DataRow rw)
        {
            return new DocInfo(rw[GalsaRixColumns.SENDSTT], null, null, null, (int)RTFDocRoute.RC_RST)
            {
                CardCode = Convert.ToInt64(rw[GalsaRixColumns.CODE]),
                SDocType = Convert.ToInt32(rw[GalsaRixColumns.SDOCTYPE]),
            };
        }

        /// <summary>
        /// Reloads one row from the server and then restores the selection. The query is narrowed
        /// to the row's document type, its card code and the current firm, and SingleRecord
        /// requests just that record.
        /// </summary>
        protected override void RefreshCurRecord(bool updateProps = true)
        {
            DataRowView drView = (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow ? UGDocs.ActiveRow.ListObject : bsDocs.Current) as DataRowView;
            if (drView == null)
            {
                return;
            }
            DataRow dr = drView.Row;
            if (dr.IsNull(GalsaRixColumns.CODE))
            {
                return;
            }
            ExciseLicenseRstParams p = new ExciseLicenseRstParams(GalsaRixTypes.ELS_FENOTICE)
            {
                Conditions = new ConditionsCollection
                {
                    new Condition {Name = DocConditions.SDOCTYPE, DataType = typeof(Int64), Type = ConditionType.EqualsTo, Value = GetDocInfo(dr).SDocType, ApplyForSubqueies = true },
                    new Condition {
                        Name = DocConditions.CODE,
                        DataType = typeof(Int64),
                        Type = ConditionType.EqualsTo,
                        Value = GetDocInfo(dr).CardCode,
                        ApplyForSubqueies = true
                    },
                    new Condition {Name = DocConditions.IDORG, DataType = typeof(Int64), Type = ConditionType.EqualsTo, Value = Client.Globals.CurrentFirm},
                }
            };
            p.SingleRecord = true;
            DataSet result = ObjHelper.ExciseLicense.GetRstDS(p);
            // A document that lives among the child rows comes back in "extraction". When that
            // table is empty, the parent table is used instead.
            DataTable dt = result.Tables["extraction"].Rows.Count == 0
                ? result.Tables["query"] : result.Tables["extraction"];

            // When the record no longer matches the conditions, for example because it was deleted
            // or moved to another firm, the refreshed row is removed.
            if (dt.Rows.Count == 0)
            {
                drView.Delete();
            }
            else
            {
                // Status names are filled in before copying, so SENDSTTNAME reaches the grid
                // already translated.
                FillStatuses(dt);
                DataRow r = dt.Rows[0];
                dr.BeginEdit();
                // Read-only columns and columns missing from the fresh table are skipped, so only
                // matching writable values are copied.
                for (int i = 0; i < dr.Table.Columns.Count; i++)
                {
                    if (!dr.Table.Columns[i].ReadOnly && dt.Columns.Contains(dr.Table.Columns[i].ColumnName))
                        dr[dr.Table.Columns[i]] = r[dr.Table.Columns[i].ColumnName];
                }
                dr.EndEdit();
                if (UGDocs.ActiveRow != null)
                {
                    // Running row initialization again applies colors and cell styles that fit the
                    // new values.
                    UGDocs_InitializeRow(null, new InitializeRowEventArgs(UGDocs.ActiveRow, false));
                }
            }

            // Position of the CODE column, used to read cells by index while the rows are scanned.
            int idx = UGDocs.DisplayLayout.Bands[0].Columns[GalsaRixColumns.CODE].Index;
            // When a card was opened earlier, the row with that code is made active again. Each
            // parent row is checked, then its direct children. Returning on a match skips the
            // properties update at the end.
            if (_PrevOpenedCardCode > 0)
            {
                foreach (UltraGridRow _dr in UGDocs.Rows)
                {
                    if (_dr.IsDataRow)
                    {
                        if (_dr.Cells[idx].Value != DBNull.Value)
                        {
                            if (Convert.ToInt64(_dr.Cells[idx].Value) == _PrevOpenedCardCode)
                            {
                                UGDocs.ActiveRow = _dr;
                                UpdateMenu();
                                return;
                            }
                            else if (_dr.HasChild())
                            {
                                for (UltraGridRow rwChild = _dr.GetChild(ChildRow.First); rwChild != null; rwChild = rwChild.GetSibling(SiblingRow.Next))
                                {
                                    if (rwChild.IsDataRow)
                                    {
                                        if (rwChild.Cells[idx].Value != DBNull.Value && Convert.ToInt64(rwChild.Cells[idx].Value) == _PrevOpenedCardCode)
                                        {
                                            UGDocs.ActiveRow = rwChild;
                                            UpdateMenu();
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // If there is no remembered card or no match, the first row becomes active when no row
            // is active.
            if (UGDocs.ActiveRow == null && UGDocs.Rows.Count > 0)
            {
                UGDocs.ActiveRow = UGDocs.Rows[0];
                UpdateMenu();
            }
            if (updateProps)
                UpdatePropsPanel();
        }
        #endregion UCExciseLicenseRstBase implementation
        #region ITabUserControl
        /// <summary>
        /// Shows or hides the group-by box. When it is turned off, the inner loop clears the sort
        /// indicator of the first sorted column until the band reports no sorted columns, in every
        /// band.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            StateButtonTool btn = tool as StateButtonTool;
            _GroupBoxEnabled = btn.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            if (!_GroupBoxEnabled)
            {
                foreach (UltraGridBand band in ugDocs.DisplayLayout.Bands)
                    while (band.SortedColumns.Count > 0)
                    {
                        band.SortedColumns[0].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                    }
            }
        }
        public void refresh_Execute(ToolBase tool)
        {
            RefreshRst(false);
        }
        /// <summary>
        /// Copies the selected documents into the current month. A document is skipped and counted
        /// when its form code is positive and the user lacks blank access, or when the form is
        /// read-only. Because &amp;&amp; binds tighter than ||, a read-only form is skipped even
        /// when its form code is not positive.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            List<long> card_code_list = new List<long>();
            int num = 0;
            object[] selectedRows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow row in selectedRows)
            {
                if (row.Cells != null)
                {
                    object Value = row.Cells[GalsaRixColumns.CODE].Value;
                    if (Value != null && Value != DBNull.Value)
                    {
                        long cardCode = Convert.ToInt64(Value);
                        var formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
                        if (formCode > 0 && !Client.BlankAccess.CheckBlankAccess(formCode, true)
                            || ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, formCode))
                            ++ num;
                        else
                            card_code_list.Add(cardCode);
                    }
                }
            }
            // When the count equals the number of selected rows, only the access error is shown.
            // Otherwise a note is added that the refused documents will not be copied.
            if (num > 0)
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError
                    + (num == selectedRows.Length ? "" : "\n\nДокументи, до яких відсутній доступ, не будуть скопійовані!"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (card_code_list.Count < 1)
                return;
            ZDocumentImplData doc_data_res = null;
            Exception copyError = null;
            // A copy error leaves doc_data_res null and is shown to the user. In that case nothing
            // is opened and the list is not reloaded.
            Utils.RunInThread(delegate
            {
                try
                {
                    // The copy goes to the first day of the current month with a monthly period
                    // type. The result and any error are read after RunInThread returns.
                    doc_data_res = EvreTix.Doc.FormSelectCopyPeriod.CopyDocument(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), EPeriodType.Month, card_code_list);
                }
                catch (Exception ex)
                {
                    copyError = ex;
                }
            });
            if (copyError != null)
                MsgBox.Show(copyError.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

            // The copy is opened and the list reloaded. Its card code is remembered so that
            // RefreshCurRecord can select it again.
            if (doc_data_res != null)
            {
                long cardCodeOpened = doc_data_res.FCardCode;
                doc_data_res.Dispose(); doc_data_res = null;
                EvreTix.Doc.DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCodeOpened, false), GetSubSystem());
                ShowDocs();
                ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
                _PrevOpenedCardCode = cardCodeOpened;
                _DelayUpdating = true;
            }
        }
        public void sendAgain_Execute(ToolBase tool)
        {
            Send(true);
        }
        public void send_reestr_Execute(ToolBase tool)
        {
            Send();
        }
        /// <summary>
        /// Opens the binding source's current row, which is not necessarily the active grid row.
        /// </summary>
        public void edit_Execute(ToolBase t)
        {
            if (bsDocs.Current == null)
                return;
            DocInfo ri = GetDocInfo((bsDocs.Current as DataRowView).Row);
            if (ri != null)
            {
                DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(ri.CardCode, false), GetSubSystem());
                ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
            }
        }

        /// <summary>
        /// Exports the selected documents. A child row is replaced by its parent's IDPARENT, and
        /// codes are deduplicated, so selecting a parent and two of its children exports one
        /// document. Cards that return no data are skipped, and the list is reloaded in every case.
        /// </summary>
        public void export_Execute(ToolBase tool)
        {
            var dataRowSelected = new List<DataRow>();
            object[] ugRows = GridController.GetSelectedRows(ugDocs, false);
            List<long> expCardCodes = new List<long>();
            foreach (UltraGridRow r in ugRows)
            {
                if (r != null && r.Cells[GalsaRixColumns.CODE].Value != DBNull.Value)
                {
                    long _ccode = Convert.ToInt64(Convert.ToInt64(r.Cells[GalsaRixColumns.CODE].Value));
                    if (_ccode > 0)
                    {
                        if (r.HasParent())
                        {
                            _ccode = Convert.ToInt64(r.Cells[GalsaRixColumns.IDPARENT].Value);
                        }
                        if (!expCardCodes.Contains(_ccode))
                        {
                            expCardCodes.Add(_ccode);
                            RepDS.CARDDataTable dtTit = ObjHelper.GetReps.GetCardData(_ccode, false);
                            if (dtTit.Count > 0)
                            {
                                dataRowSelected.Add(dtTit[0]);
                            }
                        }
                    }
                }
            }
            if (dataRowSelected.Count > 0)
            {
                DocManager.ExportDocumentList(dataRowSelected, GetSubSystem());
            }
            ShowDocs();
        }
        /// <summary>
        /// Opens each selected document and prints the set to PDF, then stores back the export path
        /// DocPrint ends with. The finally block closes and disposes every document opened so far,
        /// including when opening or printing fails part-way. Success is reported only when
        /// printing returned true, and a full garbage collection follows.
        /// </summary>
        public void exportPDF_Execute(ToolBase t)
        {
            List<long> selectedDocs = new List<long>();
            object[] rows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow row in rows)
            {
                object CODE = row.Cells[GalsaRixColumns.CODE].Value;
                if (CODE != null && CODE != DBNull.Value)
                {
                    selectedDocs.Add(Convert.ToInt64(CODE));
                }
            }
            if (selectedDocs.Count > 0)
            {
                bool result = true;
                IReps obj = ObjHelper.GetReps;
                List<ZDocumentImplData> childDocs = new List<ZDocumentImplData>();
                try
                {
                    foreach (long cardcode in selectedDocs)
                    {
                        childDocs.Add(obj.OpenDocument(cardcode, true));
                    }
                    using (DocPrint dp = new DocPrint())
                    {
                        dp.ExportPath = exportPath;
                        result = dp.PrintDocumentsToPdf(childDocs, GetSubSystem(), null, null);
                        exportPath = dp.ExportPath;
                    }
                }
                finally
                {
                    foreach (ZDocumentImplData cdi in childDocs)
                    {
                        obj.CloseDocument(cdi.FCardCode);
                        cdi.Dispose();
                    }
                }
                if (result)
                {
                    MsgBox.Show("Експорт документів в PDF завершено успішно",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }
        /// <summary>
        /// Rows without a CODE are skipped, and nothing is printed when none remain.
        /// </summary>
        public void print_Execute(ToolBase t)
        {
            List<long> selectedDocs = new List<long>();
            object[] rows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow row in rows)
            {
                object CODE = row.Cells[GalsaRixColumns.CODE].Value;
                if (CODE != null && CODE != DBNull.Value)
                {
                    selectedDocs.Add(Convert.ToInt64(CODE));
                }
            }
            if (selectedDocs.Count < 1)
                return;
            DocManager.PrintDocumentList(selectedDocs, GetSubSystem());
        }
        /// <summary>
        /// Imports with the Reestr105 kind and then reloads the list.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            DocManager.ImportDocumentList(ImportKind.Reestr105);
            ShowDocs();
        }
        /// <summary>
        /// Deletes the selected documents. Outside the trash view, the documents and their child
        /// documents are moved to the trash. Inside it, children are not collected, and each
        /// document is deleted permanently only when it has one of the send statuses listed below.
        /// Every document is checked for blocking before the user is asked to confirm, and one
        /// blocked document cancels the whole operation.
        /// </summary>
        public void del_Execute(ToolBase t)
        {
            int readonlyForms = 0;
            object[] selrows = GridController.GetSelectedRows(ugDocs, false);
            if (selrows == null || selrows.Length < 1)
            {
                return;
            }
            List<long> selectedDocs = new List<long>();
            bool skipChildren = _Nav.CurNav.InTrash;
            GetCardcodesFromRows(selectedDocs, selrows, skipChildren);

            List<BlockedDocInfo> badDocsList = new List<BlockedDocInfo>();

            foreach (long cc in selectedDocs)
            {
                Dictionary<string, object> objData = ObjHelper.GetReps.GetCardFieldsData(cc, "DOCNAME");
                if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(cc, null, Convert.ToString(objData["DOCNAME"]), "ToTrash", ref badDocsList, true))
                    return;
            }

            StringBuilder sb = new StringBuilder();
            // The plural question is used when more than one grid row is selected, even when
            // children add more documents.
            sb.Append(selrows.Length > 1 ? GalsaRix.DelSomeQry : GalsaRix.DelQuery);

            if (MsgBox.Show(sb.ToString(), Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            foreach (long CardCode in selectedDocs)
            {
                try
                {
                    // The inner handler rethrows the base exception. A DocOperationException
                    // wrapped inside another exception therefore reaches the outer handler, is
                    // shown, and the loop goes on with the next document. Exceptions of other
                    // types leave the method.
                    try
                    {
                        var formCode = ObjHelper.GetReps.GetFormCodeByCardCode(CardCode);
                        // Administrators are exempt from both the blank-access and the read-only
                        // check.
                        if (!ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)
                            && (formCode > 0 && !Client.BlankAccess.CheckBlankAccess(formCode, true)
                            || ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, formCode)))
                        {
                            ++readonlyForms;
                            continue;
                        }

                        if (!skipChildren)
                        {
                            // The last argument is true here and false in the RestoreFromTrash
                            // action.
                            ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, CardCode, true, true);
                        }
                        else
                        {
                            DocSendStt sendStt = (DocSendStt)ObjHelper.GetReps.GetDocSendStt(CardCode);
                            // Only documents with these send statuses are deleted from the trash.
                            // Any other status shows an error message for that document.
                            List<DocSendStt> AvailableSendStt = new List<DocSendStt>() { DocSendStt.Unregistered, DocSendStt.Withdrawn, DocSendStt.Erroneous, DocSendStt.Unsent, DocSendStt.Undelivered };
                            if (AvailableSendStt.Contains(sendStt))
                            {
                                LogDelDocEvent(CardCode);
                                ObjHelper.GetReps.DeleteDocument(CardCode);
                            }
                            else
                            {
                                MsgBox.Show("Заборонено видалення поданих та зданих звітів!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex.GetBaseException();
                    }
                }
                catch (DocOperationException ex)
                {
                    MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // As in copy_Execute, the extra line appears only when some documents were processed.
            // The count here includes child documents.
            if (readonlyForms > 0)
            {
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError
                    + (readonlyForms == selectedDocs.Count ? "" : "\n\nНе всі документи були видалені!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
        }
        public void restore_from_trash_Execute(ToolBase tool)
        {
            OnTrashActionExecute(false);
        }

        /// <summary>
        /// Creates a free-form document under the active row's parent, or under the active row
        /// itself when it is a parent row. The form code depends on whether the current firm is a
        /// legal entity. The period is the first day of the month chosen in the combos. UpdateMenu
        /// enables this tool only while a data row is active.
        /// </summary>
        private void excise_free_form_Execute(ToolBase tool)
        {
            DataRow _dtRow = ((DataRowView)(UGDocs.ActiveRow.ParentRow == null ? UGDocs.ActiveRow.ListObject : UGDocs.ActiveRow.ParentRow.ListObject)).Row;
            DocCrtParam p = new DocCrtParam();
            p.FormCode = (decimal)(Client.Globals.IsCurrFirmJur ? 14532 : 14575);
            PeriodInfo pi = (cmbMonth.Value as PeriodInfo);
            int year = Convert.ToInt32(cmbYear.Value);
            p.PerDate = new DateTime(year, pi.PerMonth, 1);
            p.PerType = EPeriodType.Month;
            p.IDOrg = Client.Globals.CurrentFirm;
            p.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            p.CrtUserId = Client.Globals.UserID;
            p.IDParent = Convert.ToInt64(_dtRow[GalsaRixColumns.CODE]);
            // Storing the new card in _PrevOpenedCardCode lets RefreshCurRecord select it again
            // after the list reloads.
            long cardCodeNew = _PrevOpenedCardCode = ObjHelper.GetReps.CreateDocument(p);

            DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCodeNew, false), GetSubSystem());
        }

        /// <summary>
        /// Marks a payment request as processed, then refreshes the view and the menu. Documents of
        /// other forms are ignored.
        /// </summary>
        private void set_exclic_pay_done_Execute(ToolBase tool)
        {
            var rui = GetCurDocInfo();
            if (rui == null) return;

            if (NaklFunction.IsExcPayReqForm(rui.CharCode))
            {
                var excise = MELVILIA.Config.MELVILIAEnvironment.GetObject<IExciseLicense>();
                excise.SetPaymentReqProcessed(rui.CardCode);
                RefreshView();
                UpdateMenu();
            }
        }
        #endregion ITabUserControl
        /// <summary>
        /// Opens this register as a tab. An instance already linked to the main window is reused;
        /// otherwise a new one is created and linked. DoEvents lets the activation be processed
        /// before loading starts, and Invoke runs RefreshRst(false) on the control's thread while
        /// the wait indicator is shown. The finally block hides the indicator even when loading
        /// fails.
        /// </summary>
        public static void Run()
        {
            UCExciseLicenseFuelRst uc = null;
            foreach (UserControl _uc in Client.Globals.MainWindow.TabUserControls)
            {
                uc = (_uc as UCExciseLicenseFuelRst);
                if (uc != null)
                {
                    break;
                }
            }
            object obj = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (uc == null)
                {
                    uc = new UCExciseLicenseFuelRst();
                    Client.Globals.MainWindow.LinkControl(uc);
                }
                Client.Globals.MainWindow.ActivateControl(uc);
                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.RG_ELS, uc);
                Application.DoEvents();
                uc.Invoke(new InvokeDelegate(uc.RefreshRst), new object[] { false });
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(obj);
            }
        }
        protected override string[] HiddenByDefaultColumns
        {
            get { return _HiddenByDefaultColumns; }
        }
        /// <summary>
        /// MODUNAME starts hidden. CheckFieldProps reports the columns in this list as hidden by
        /// default, and never reports any column as permanently disabled.
        /// </summary>
        private string[] _HiddenByDefaultColumns = new string[] { GalsaRixColumns.MODUNAME };
        protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
        {
            disabledByDefault = Array.IndexOf(HiddenByDefaultColumns, name) >= 0;
            disabledPermanently = false;
        }
        #region Init
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Gives the properties viewer this register's subsystem once the base class has
            // finished loading.
            _PropsTabViewer.SubSystem = GetSubSystem();
        }
        /// <summary>
        /// First initialization stage. The period combos start at the current month, both interval
        /// editors at the current date, and the module colors are applied. It then loads the status
        /// names and the signer queue and builds _StatusNav. The signer queue decides which
        /// statuses mean that a document is waiting for a signature.
        /// </summary>
        protected override void Init1()
        {
            DateTime cur_date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            try
            {
                PerCombo.InitYearCombo(cur_date, cmbYear);
                PerCombo.InitMonthCombo(cur_date, EPeriodType.Month, cmbMonth, new List<EPeriodType> { EPeriodType.Month });
            }
            catch
            { }
            BackColor = _ModuleBackColor;
            zclStatusNav.Appearance.BackColor = _ModuleBackColor;
            zvitColorLabel1.Appearance.BackColor = _ModuleBackColor;
            zvitColorLabel2.Appearance.BackColor = _ModuleBackColor;
            udte1.Value = DateTime.Now;
            udte2.Value = DateTime.Now;
            panelTop.BackColor = _ModuleBackColor;
            uname.DataBind();
            // The navigation panel width follows the main window's left part.
            pnlNav.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            _StatusNames = new Dictionary<DocSendStt, string>();
            _StatusNamesExt = new Dictionary<ELSStatus, string>
            {
                {ELSStatus.All, ZvitShared.Resource.RTFDocRes.StateAll },
                {ELSStatus.Preparing, ZvitShared.Resource.ExciseLicenseResource.Draft },
                {ELSStatus.Verified, ZvitShared.Resource.ExciseLicenseResource.Verified},
                {ELSStatus.Erroneous, ZvitShared.Resource.ExciseLicenseResource.Erroneous},
                {ELSStatus.Sent, ZvitShared.Resource.ExciseLicenseResource.FuelSent},
                {ELSStatus.Rejected, ZvitShared.Resource.ExciseLicenseResource.Rejected},
                {ELSStatus.Accepted, ZvitShared.Resource.ExciseLicenseResource.Accepted},
                {ELSStatus.Responded, ZvitShared.Resource.ExciseLicenseResource.FuelResponded},
                {ELSStatus.InTrash, ZvitShared.Resource.ExciseLicenseResource.InTrash},
                {ELSStatus.ForSignRespPers, ZvitShared.Resource.ExciseLicenseResource.ForSignRespPers},
                {ELSStatus.ForSignStamp, ZvitShared.Resource.ExciseLicenseResource.ForSignStamp},
                {ELSStatus.ReadyForSend, ZvitShared.Resource.ExciseLicenseResource.ReadyForSend},
                {ELSStatus.WaitForKvt2, ZvitShared.Resource.ExciseLicenseResource.FuelWaitForKvt2},
                {ELSStatus.Imported, ZvitShared.Resource.ExciseLicenseResource.Imported },
                {ELSStatus.Unknown, ZvitShared.Resource.ExciseLicenseResource.Unknown },
                {ELSStatus.Recieved, ZvitShared.Resource.ExciseLicenseResource.Recieved },
                {ELSStatus.ForSignDir, ZvitShared.Resource.ExciseLicenseResource.ForSignDir }
            };
            // Keys are the repository's numeric codes. If a code repeats, the last name wins.
            foreach (DocJournalDS.CARDSENDSTTRow row in ObjHelper.GetReps.GetCardSttNames())
            {
                _StatusNames[(DocSendStt)row.CODE] = row.NAME;
            }
            _SignQueue = ObjHelper.SignSettings.GetSignInfoList(Client.Globals.CurrentFirm, ZFormPartSubSys.ELS_FUEL);
            // Unregistered documents are told apart by their document status, and both Unverified
            // and Draft count as Preparing. Every other send status maps regardless of the
            // document status.
            _StatusNav.Add(new StatusNavItem(DocSendStt.Unregistered, DocStatus.Confirmed), ELSStatus.Verified);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Unregistered, DocStatus.Rejected), ELSStatus.Erroneous);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Unregistered, DocStatus.Imported), ELSStatus.Imported);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Unregistered, DocStatus.Unverified), ELSStatus.Preparing);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Unregistered, DocStatus.Draft), ELSStatus.Preparing);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Sent, null), ELSStatus.Sent);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Processed, null), ELSStatus.Responded);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Uncorrect, null), ELSStatus.WaitForKvt2);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Delivered, null), ELSStatus.Accepted);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Denied, null), ELSStatus.Rejected);
            _StatusNav.Add(new StatusNavItem(DocSendStt.Recieved, null), ELSStatus.Recieved);
            // Without a signer queue, unsent documents map to ReadyForSend. Withdrawn, rejected,
            // undelivered and not-approved documents map to ForSignRespPers.
            if (_SignQueue == null || _SignQueue.Length == 0)
            {
                _StatusNav.Add(new StatusNavItem(DocSendStt.Unsent, null), ELSStatus.ReadyForSend);
                _StatusNav.Add(new StatusNavItem(DocSendStt.Withdrawn, null), ELSStatus.ForSignRespPers);
                _StatusNav.Add(new StatusNavItem(DocSendStt.Rejected, null), ELSStatus.ForSignRespPers);
                _StatusNav.Add(new StatusNavItem(DocSendStt.Undelivered, null), ELSStatus.ForSignRespPers);
                _StatusNav.Add(new StatusNavItem(DocSendStt.NotApproved, null), ELSStatus.ForSignRespPers);
            }
            else
            {
                // With a queue, withdrawn documents map to ForSignDir. The status reached after
                // signer i-1 depends on signer i: ForSignStamp when signer i uses Sign2,
                // ForSignRespPers otherwise, and after the last signer the status is ReadyForSend.
                // For two signers where the second uses Sign2, the first signer's send status maps
                // to ForSignStamp and the second's to ReadyForSend, unless those send statuses
                // were already mapped.
                _StatusNav.Add(new StatusNavItem(DocSendStt.Withdrawn, null), ELSStatus.ForSignDir);
                for (int i = 1; i < _SignQueue.Length; i++)
                {
                    AddSignersToNavList(_SignQueue[i - 1].SignState, (_SignQueue[i].SignState == DocSignState.Sign2 ? ELSStatus.ForSignStamp : ELSStatus.ForSignRespPers));
                }
                AddSignersToNavList(_SignQueue[_SignQueue.Length - 1].SignState, ELSStatus.ReadyForSend);
            }
        }
        #endregion Init
        #region Init2
        protected override void Init2()
        {
            CustomizeLayout();
        }
        protected override void CustomizeLayout()
        {
            // Long column captions wrap instead of being cut off.
            UGDocs.DisplayLayout.Override.WrapHeaderText = DefaultableBoolean.True;
        }
        #endregion
        #region Ugrid Operations
        #region Internal properties
        /// <summary>
        /// Row at the binding source's current position. This is not necessarily the active grid
        /// row, and it is null when there is no current item.
        /// </summary>
        private DataRow CurRow
        {
            get
            {
                DataRowView drv = bsDocs.Current as DataRowView;
                if (drv != null)
                    return drv.Row;
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Sets the row color, the expansion and the PROCSTATUS cell style. Later steps override
        /// earlier colors: a rejected status gives red, a row without a CODE gets the unused-record
        /// color, and for payment requests the processing state decides last. For example, a
        /// payment request with a rejected status but PROCSTATUS 1 ends up black.
        /// </summary>
        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells == null || e.Row.Cells.Count == 0)
                return;
            if (e.Row.ListObject == null)
                return;
            DataRow dr = (e.Row.ListObject as DataRowView).Row;
            if (!dr.IsNull(GalsaRixColumns.STATUS) && Convert.ToInt16(dr[GalsaRixColumns.STATUS]) == (int)DocStatus.Rejected)
            {
                e.Row.Appearance.ForeColor = Color.Red;
            }
            else
            {
                e.Row.Appearance.ForeColor = Color.Black;
            }
            // Rows with children are expanded at once, and rows without children show no expander.
            if (e.Row.HasChild())
            {
                e.Row.ExpandAll();
                e.Row.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            }
            else
            {
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
            }
            if (dr.IsNull(GalsaRixColumns.CODE))
            {
                e.Row.Appearance.ForeColor = ZvitColors.RecNotUsed;
            }

            // Outside payment requests, PROCSTATUS is shown as a number. For payment requests it
            // becomes a check box, and an unprocessed value (null or 0) turns the row red.
            if (dr.IsNull(GalsaRixColumns.FORM) || !NaklFunction.IsExcPayReqForm(Convert.ToInt32(dr[GalsaRixColumns.FORM])))
            {
                e.Row.Cells[GalsaRixColumns.PROCSTATUS].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Integer;
            }
            else
            {
                e.Row.Cells[GalsaRixColumns.PROCSTATUS].Style = ColumnStyle.CheckBox;
                var dataColumnIndex = dr.Table.Columns.IndexOf(GalsaRixColumns.PROCSTATUS);
                if (dataColumnIndex >= 0)
                {
                    var Value = dr[dataColumnIndex];
                    if (Value == DBNull.Value || Convert.ToInt32(Value) == 0)
                    {
                        e.Row.Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Row.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }
        /// <summary>
        /// Turning the timer off and on again restarts its interval. This happens only for cell
        /// selection while no properties document is loaded.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
            {
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Filter row cells are ignored. Double-clicking a row without a CODE creates a document of
        /// that row's form (FCODE) under the parent row, for the month chosen in the combos, and
        /// opens it. For an existing document, the card is remembered for reselection and then
        /// opened. The method expects an active row.
        /// </summary>
        protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsFilterRowCell)
            {
                return;
            }
            long CardCode;
            string charCode;
            RTFDocRoute route;
            MailAddrType sender_;
            bool isArchive;
            long idOrg;
            bool isCard;
            ZDocumentImplData ri = null;
            DataRowView dt = (UGDocs.ActiveRow.ListObject as DataRowView);
            if (dt.Row.IsNull(GalsaRixColumns.CODE))
            {
                // A row without a CODE is a child row, so its parent row supplies the IDParent of
                // the new document.
                DataRow dr = ((DataRowView)(UGDocs.ActiveRow.ParentRow.ListObject)).Row;
                DocCrtParam param = new DocCrtParam();
                param.FormCode = Convert.ToInt64(dt.Row[GalsaRixColumns.FCODE]);
                PeriodInfo pi = (cmbMonth.Value as PeriodInfo);
                int year = Convert.ToInt32(cmbYear.Value);
                param.PerDate = new DateTime(year, pi.PerMonth, 1);
                param.PerType = EPeriodType.Month;
                param.IDOrg = Client.Globals.CurrentFirm;
                param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                param.CrtUserId = Client.Globals.UserID;
                param.IDParent = Convert.ToInt64(dr[GalsaRixColumns.CODE]);
                CardCode = ObjHelper.GetReps.CreateDocument(param);
                ri = ObjHelper.GetReps.OpenDocument(CardCode, false);

            }
            else if (GetCurDocRecInfo(out isCard, out CardCode, out charCode, out route, out isArchive, out sender_, out idOrg))
            {
                _PrevOpenedCardCode = CardCode;
                ri = ObjHelper.GetReps.OpenDocument(CardCode, false);
            }
            if (ri != null)
            {
                // setting readonly mode if current Firm doesn't allow to edit or current Firm doesn't own this document
                if (!ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) &&
                            ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, Convert.ToInt64(ri.FormCode)))
                {
                    ri.ReadOnly = true;
                }
                DocManager.OpenDocView(ri, GetSubSystem());
            }

        }

        /// <summary>
        /// While the filter row is visible, keys are left to the filter. Enter opens the current
        /// document and remembers it for reselection. Ctrl+A restarts the delay timer, just as a
        /// cell selection change does.
        /// </summary>
        protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
            if (ugDocs.Rows.FilterRow != null && !ugDocs.Rows.FilterRow.Hidden)
                return;
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                long CardCode;
                string charCode;
                RTFDocRoute route;
                MailAddrType sender_;
                bool isArchive;
                long idOrg;
                bool isCard;
                if (GetCurDocRecInfo(out isCard, out CardCode, out charCode, out route, out isArchive, out sender_, out idOrg))
                {
                    _PrevOpenedCardCode = CardCode;
                    DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(CardCode, false), GetSubSystem());
                }
            }
            else
            {
                if (e.KeyCode == Keys.A & e.Control)
                {
                    _DelayTimer.Enabled = false;
                    _DelayTimer.Enabled = true;
                }
            }
        }
        #endregion Ugrid Operations

        #region Controls manipulations
        /// <summary>
        /// Ignored while the navigation list is rebuilt or settings are restored. BeginInvoke
        /// defers the reload until the activation event has finished.
        /// </summary>
        private void ulvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (_LockRefresh > 0)
                return;
            BeginInvoke(new InvokeDelegate(RefreshRst), new object[] { false });
        }
        private void rbPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Only the controls of the chosen date mode are editable. Together, the two handlers
            // keep the month and year combos and the interval editors from being active at the
            // same time.
            cmbMonth.Enabled = cmbYear.Enabled = rbPeriod.Checked;
        }
        private void rbInterval_CheckedChanged(object sender, EventArgs e)
        {
            udte1.Enabled = udte2.Enabled = rbInterval.Checked;
        }
        private void ugDocs_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
            RefreshGridColumnsView();
        }
        private void ugDocs_AfterGroupPosChanged(object sender, AfterGroupPosChangedEventArgs e)
        {
            RefreshGridColumnsView();
        }
        private void ugDocs_AfterColRegionSize(object sender, ColScrollRegionEventArgs e)
        {
            RefreshGridColumnsView();
        }
        private void ubAccept_Click(object sender, EventArgs e)
        {
            // Reloads the list with the filters currently set in the panel.
            ShowDocs(true);
        }
        /// <summary>
        /// Keeps the start of the interval no later than its end. Partly typed dates that still
        /// contain "_" are ignored. If the start is moved past the end, the end follows it; if the
        /// end is moved before the start, the start follows it.
        /// </summary>
        private void DTctrl_ValueChanged(object sender, EventArgs e)
        {
            UltraDateTimeEditor dtEd = sender as UltraDateTimeEditor;
            if (dtEd != null && dtEd.Text.Contains("_"))
                return;
            if (udte1.DateTime > udte2.DateTime)
            {
                if (sender == udte1 && udte1.Value != null)
                    udte2.DateTime = udte1.DateTime;
                else
                    if (udte2.Value != null)
                    udte1.DateTime = udte2.DateTime;
            }
        }

        /// <summary>
        /// Expanding and collapsing also apply to nested rows.
        /// </summary>
        private void expandAll_Execute(ToolBase tool)
        {
            ugDocs.Rows.ExpandAll(true);
        }
        private void collapseAll_Execute(ToolBase tool)
        {
            ugDocs.Rows.CollapseAll(true);
        }
        #endregion Controls manipulations
        /// <summary>
        /// Collects unique non-zero card codes from the given rows and, unless skipChildren is set,
        /// from their child rows recursively. A code already in the list is not added again, and
        /// its children are not visited a second time. For a parent with code 10 and children 11
        /// and 12, the result is 10, 11, 12.
        /// </summary>
        private void GetCardcodesFromRows(List<long> selectedDocs, object[] selectedRows, bool skipChildren)
        {
            foreach (UltraGridRow row in selectedRows)
            {
                long code_value = 0;
                object cellValue = row.Cells[GalsaRixColumns.CODE].Value;
                if (cellValue != null && cellValue != DBNull.Value)
                {
                    code_value = Convert.ToInt64(cellValue);
                }
                if (code_value != 0)
                {
                    if (!selectedDocs.Contains(code_value))
                    {
                        selectedDocs.Add(code_value);
                        if (!skipChildren && row.HasChild())
                        {
                            Infragistics.Win.UltraWinGrid.RowsCollection rowsCollection = row.ChildBands[0].Rows;
                            object[] objs = new object[rowsCollection.Count];
                            for (int row_i = 0; row_i < rowsCollection.Count; row_i++)
                            {
                                objs[row_i] = rowsCollection[row_i];
                            }
                            GetCardcodesFromRows(selectedDocs, objs, skipChildren);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Signature that matches RefreshRst, used with Invoke and BeginInvoke.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);
        /// <summary>
        /// Aligns the child band with the parent band so that child cells sit under the matching
        /// parent columns. Child headers are hidden and group positions are copied. The parent's
        /// visible columns are then walked from the first visible one in the active scroll region,
        /// and each child column with the same key joins the same group, takes the walk position
        /// and copies the width. The three layout handlers are detached meanwhile because these
        /// changes raise the same events.
        /// </summary>
        private void RefreshGridColumnsView()
        {
            if (_GridController == null)
                return;
            try
            {
                ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
                ugDocs.AfterGroupPosChanged -= ugDocs_AfterGroupPosChanged;
                ugDocs.AfterColRegionSize -= ugDocs_AfterColRegionSize;
                ugDocs.BeginUpdate();
                UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
                // The second band exists because of the relation added in GetDefDataSource.
                UltraGridBand grand = ugDocs.DisplayLayout.Bands[1];
                grand.ColHeadersVisible = false;
                grand.GroupHeadersVisible = false;
                for (int i = 0; i < band.Groups.Count; i++)
                {
                    string key = band.Groups[i].Key;
                    if (grand.Groups.Exists(key) && grand.Groups[key].Header.VisiblePosition != band.Groups[key].Header.VisiblePosition)
                    {
                        grand.Groups[key].Header.VisiblePosition = band.Groups[key].Header.VisiblePosition;
                    }
                }
                // pos counts every visible parent column, including those without a child
                // counterpart, so child positions follow the parent's order.
                int pos = 0;
                UltraGridColumn ugcffv = band.GetFirstVisibleCol(ugDocs.ActiveColScrollRegion, false);
                bool first = true;
                for (UltraGridColumn ugc = ugcffv; ugc != null; ugc = ugc.GetRelatedVisibleColumn(VisibleRelation.Next))
                {
                    string key1 = ugc.Key;
                    if (grand.Columns.Exists(key1))
                    {
                        UltraGridColumn ugc2 = grand.Columns[key1];
                        if (ugc.Group != null && ugc2.Group != null && ugc2.Group.Key != ugc.Group.Key)
                        {
                            foreach (UltraGridGroup g in grand.Groups)
                            {
                                if (g.Key == ugc.Group.Key)
                                {
                                    g.Columns.Add(ugc2);
                                    break;
                                }
                            }
                        }
                        if (ugc2.Header.VisiblePosition != pos)
                        {
                            ugc2.Header.VisiblePosition = pos;
                        }
                        int width = ugc.Width;
                        // The first matched child column is narrowed by the part of the child
                        // band's width that lies outside its cell area. For a first parent column
                        // 100 pixels wide and a 20-pixel difference, the child column gets 80
                        // pixels. If the first match is not the first visible parent column, that
                        // first column's width is added as well.
                        if (first)
                        {
                            if (ugc.Key.ToUpper() == ugcffv.Key.ToUpper())
                            {
                                width = ugc.Width - (grand.GetExtent(BandOrigin.BandBased) - grand.GetExtent(BandOrigin.RowCellArea));
                            }
                            else
                            {
                                width = ugcffv.Width + ugc.Width - (grand.GetExtent(BandOrigin.BandBased) - grand.GetExtent(BandOrigin.RowCellArea));
                            }
                        }
                        // A result of zero or less, as with a narrow column and a wide offset,
                        // falls back to the column's minimum width.
                        if (width <= 0)
                        {
                            width = ugc.MinWidth;
                        }
                        if (ugc2.Width != width)
                        {
                            ugc2.Width = width;
                        }
                        first = false;
                    }
                    pos++;
                }
            }
            finally
            {
                ugDocs.AfterColRegionSize += ugDocs_AfterColRegionSize;
                ugDocs.AfterGroupPosChanged += ugDocs_AfterGroupPosChanged;
                ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
                ugDocs.EndUpdate();
            }
        }

        /// <summary>
        /// Adds the send statuses reached after a signature. The NotApproved state maps three send
        /// statuses. Any other state maps the send status that RDUtils gives for it, unless that
        /// status is already mapped, so an earlier mapping takes precedence.
        /// </summary>
        private void AddSignersToNavList(DocSignState signState, ELSStatus status)
        {
            if (signState == DocSignState.NotApproved)
            {
                _StatusNav.Add(new StatusNavItem(DocSendStt.NotApproved, null), status);
                _StatusNav.Add(new StatusNavItem(DocSendStt.Rejected, null), status);
                _StatusNav.Add(new StatusNavItem(DocSendStt.Undelivered, null), status);
            }
            else
            {
                if (!_StatusNav.ContainsKey(new StatusNavItem(RDUtils.GetSendSttForSignState(signState), null)))
                    _StatusNav.Add(new StatusNavItem(RDUtils.GetSendSttForSignState(signState), null), status);
            }
        }

        /// <summary>
        /// Copies the filter controls into _Nav. The period date is the first day of the chosen
        /// month. The interval start is cut to midnight, and the end is moved to the last second of
        /// its day, so the range covers the whole end day. The licence number is trimmed, and the
        /// status group is taken from the active navigation item when there is one.
        /// </summary>
        private void UpdateRstParams()
        {
            PeriodInfo pi = (cmbMonth.Value as PeriodInfo);
            int year = Convert.ToInt32(cmbYear.Value);
            _Nav.PerDate = new DateTime(year, pi.PerMonth, 1);
            _Nav.Period = rbPeriod.Checked;
            _Nav.DtStart = udte1.Value == null ? null : (DateTime?)((DateTime)udte1.Value).Date;
            _Nav.DtEnd = udte2.Value == null ? null : (DateTime?)((DateTime)udte2.Value).Date.AddDays(1).AddSeconds(-1);
            _Nav.Kved = (string)kved.GetValue();
            _Nav.Userid = (List<int>)uname.GetSelectedValues();
            _Nav.LicNum = edLicNum.Text?.Trim();
            if (ulvNav.ActiveItem != null)
            {
                _Nav.CurNav = ulvNav.ActiveItem.Value as RstNavItem;
            }
        }
        /// <summary>
        /// Replaces SENDSTTNAME with the register status text. One key object is reused for the
        /// lookups, with its fields changed per row. Its document status is set only for
        /// unregistered documents, matching how Init1 built the keys. Rows without a CODE or
        /// without a matching pair keep their value. AcceptChanges then marks the rows unchanged,
        /// so the written names do not count as edits.
        /// </summary>
        private void FillStatuses(DataTable dt)
        {
            if (!dt.Columns.Contains(GalsaRixColumns.SENDSTTNAME))
            {
                return;
            }
            StatusNavItem item = new StatusNavItem(DocSendStt.Unregistered, null);
            try
            {
                dt.BeginLoadData();
                foreach (DataRow row in dt.Rows)
                {
                    if (!row.IsNull(GalsaRixColumns.CODE))
                    {
                        DocSendStt sendStt = (DocSendStt)Convert.ToInt16(row[GalsaRixColumns.SENDSTT]);
                        DocStatus status = (DocStatus)Convert.ToInt16(row[GalsaRixColumns.STATUS]);
                        item.SendStt = sendStt;
                        item.Status = sendStt == DocSendStt.Unregistered ? status : (DocStatus?)null;
                        ELSStatus elsStatus;
                        if (_StatusNav.TryGetValue(item, out elsStatus))
                        {
                            row[GalsaRixColumns.SENDSTTNAME] = _StatusNamesExt[elsStatus];
                        }
                    }
                }
            }
            finally
            {
                dt.EndLoadData();
            }
            dt.AcceptChanges();
        }
        /// <summary>
        /// Runs a properties-panel action on the current document. The first switch either handles
        /// the action completely and returns, or picks the document state to set. In that second
        /// case the document is opened in an edit control and the state is applied. The document is
        /// then released and closed before the view refreshes.
        /// </summary>
        private void ProcessAction(DocActions action)
        {
            if (_CurPropsDoc == null)
                return;
            if (_CurPropsDoc.FCardCode > 0)
            {
                _PrevOpenedCardCode = _CurPropsDoc.FCardCode;
            }
            DocState docState;
            IReps objReps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
            switch (action)
            {
                case DocActions.Sign:
                case DocActions.Verified:
                    docState = DocState.DocSigned;
                    break;
                case DocActions.Draft:
                    docState = DocState.DocPrepared;
                    break;
                case DocActions.SetAsSending:
                case DocActions.SetAsSendingAllowChangeRoute:
                    docState = DocState.DocSent;
                    break;
                case DocActions.Recalc:
                    docState = DocState.DocSentCorp;
                    break;
                case DocActions.SetSendStatusPdrSentStatus:
                    docState = DocState.DocSentPdr;
                    break;
                case DocActions.SetSendStatusFromSenderSentStatus:
                    docState = DocState.DocSentSender;
                    break;
                case DocActions.Check:
                    docState = DocState.CheckCard;
                    break;
                case DocActions.CheckKvt:
                    // Starts a mail receive and does nothing else.
                    Utils.GetMailer().Receive(false);
                    return;
                case DocActions.Edit:
                case DocActions.Register:
                case DocActions.ActRus:
                    return;
                case DocActions.Copy:
                    long idParentCopied = 0;
                    // A packet main form needs a parent packet for its copy. The source's firm,
                    // EDRPOU and move type are used, with the current firm's values and Incoming
                    // as defaults. If the packet list call returns false, the copy stops.
                    // Otherwise an existing parent is reused, or a new main-form document is
                    // created, saved and used as the parent.
                    if (objReps.CheckIsDPAPacketForm((long)_CurPropsDoc.FCardData.FORM, PacketFormType.MainForm))
                    {
                        Dictionary<string, object> dicParent = ObjHelper.GetReps.GetCardFieldsData(_CurPropsDoc.FCardCode, new string[] { "IDORG", "EDRPOU", "MOVETYPE" });
                        long IDOrg = Client.Globals.CurrentFirm;
                        string EDRPOU = Client.Globals.CurrentFirmEDRPOU;
                        var MOVETYPE = DocMoveType.Incoming;
                        if (dicParent != null && dicParent.Count > 0)
                        {
                            if (dicParent["IDORG"] != DBNull.Value && dicParent["IDORG"] != null)
                            {
                                IDOrg = Convert.ToInt64(dicParent["IDORG"]);
                            }
                            if (dicParent["EDRPOU"] != DBNull.Value && dicParent["EDRPOU"] != null)
                            {
                                EDRPOU = Convert.ToString(dicParent["EDRPOU"]);
                            }
                            else
                            {
                                // A null EDRPOU on the source becomes an empty string rather than
                                // the current firm's value.
                                EDRPOU = string.Empty;
                            }
                            if (dicParent["MOVETYPE"] != DBNull.Value && dicParent["MOVETYPE"] != null)
                            {
                                MOVETYPE = (DocMoveType)Convert.ToInt32(dicParent["MOVETYPE"]);
                            }
                        }

                        if (FormPacketsList.CallFormPacketsList((long)_CurPropsDoc.FCardData.FORM, 0, IDOrg,
                            _CurPropsDoc.FCardData.PERDATE, (EPeriodType)_CurPropsDoc.FCardData.PERTYPE,
                            out long idParent, out long packetCode, DocMoveType.Incoming,
                            DocPacketOperType.New, null, false))
                        {
                            if (idParent > 0)
                            {
                                idParentCopied = idParent;
                            }
                            else
                            {
                                DpaPacketInfo dpaInfo = objReps.GetPacketDPAFormList(packetCode, _CurPropsDoc.FCardData.PERDATE, 0, false, false);
                                if (dpaInfo != null)
                                {
                                    DocCrtParam param = new DocCrtParam();
                                    param.FormCode = dpaInfo.MainForm;
                                    param.PerDate = _CurPropsDoc.FCardData.PERDATE;
                                    param.PerType = (EPeriodType)_CurPropsDoc.FCardData.PERTYPE;
                                    param.IDOrg = IDOrg;
                                    param.OrgEDRPOU = EDRPOU;
                                    param.CrtUserId = Client.Globals.UserID;
                                    param.MoveType = MOVETYPE;
                                    long CardCode = objReps.CreateDocument(param);
                                    using (ZDocumentImplData doc = objReps.OpenDocument(CardCode, false))
                                    {
                                        doc.SaveDocument(objReps);
                                        objReps.CloseDocument(CardCode);
                                    }
                                    if (CardCode > 0)
                                    {
                                        idParentCopied = CardCode;
                                    }
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    // Only the card code identifies the source, and the copy keeps the source's
                    // period.
                    ZDocumentImplData copyData = new ZDocumentImplData();
                    copyData.FCardCode = _CurPropsDoc.FCardCode;
                    ZDocumentImplData doc_data_res = objReps.CopyDocument(copyData, null,
                        _CurPropsDoc.FCardData.PERDATE, (EPeriodType)_CurPropsDoc.FCardData.PERTYPE, (int)Client.Globals.UserID);
                    if (idParentCopied > 0)
                    {
                        doc_data_res.FCardData.IDPARENT = idParentCopied;
                        objReps.SaveDocParent(doc_data_res.FCardCode, idParentCopied);
                    }
                    else
                    {
                        // When the source heads a packet, each of its children is copied and
                        // attached to the new copy. If that caught exception type occurs for one
                        // child, its message is shown and the action ends, so later children are
                        // not copied and the copy is not opened.
                        if (objReps.CheckParentIsPacketDoc(_CurPropsDoc.FCardCode))
                        {
                            using (var tblChilds = objReps.GetCardCodesByIdParent(_CurPropsDoc.FCardCode))
                            {
                                if (tblChilds != null && tblChilds.Rows.Count > 0)
                                {
                                    foreach (DataRow row in tblChilds.Rows)
                                    {
                                        if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                        {
                                            long cardCode = Convert.ToInt64(row["CODE"]);
                                            if (cardCode > 0)
                                            {
                                                ZDocumentImplData currentDoc_data_res = new ZDocumentImplData();
                                                try
                                                {
                                                    try
                                                    {
                                                        currentDoc_data_res = objReps.CopyDocument(null, cardCode,
                                                            _CurPropsDoc.FCardData.PERDATE, (EPeriodType)_CurPropsDoc.FCardData.PERTYPE,
                                                            (int)Client.Globals.UserID);
                                                    }
                                                    catch (ZDocExpXmlNBU2GNAUException ex)
                                                    {
                                                        MsgBox.Show(ex.Message, MessageBoxIcon.Error);
                                                        return;
                                                    }
                                                    objReps.SaveDocParent(currentDoc_data_res.FCardCode, doc_data_res.FCardCode);
                                                }
                                                finally
                                                {
                                                    if (currentDoc_data_res != null)
                                                    {
                                                        currentDoc_data_res.Dispose();
                                                        currentDoc_data_res = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    EvreTix.UCDocMain2.OpenDocView(doc_data_res, GetSubSystem());
                    return;
                case DocActions.CheckEsign:
                    DocManager.SaveCryptedDoc(new List<long> { _CurPropsDoc.FCardCode }, GetSubSystem());
                    return;
                case DocActions.MoveToTrash:
                    {
                        // Both trash actions check the matching access setting first and stop when
                        // the user lacks it.
                        if (!SubSystemAccess.IsAccess(GetSubSystem(), SettingsType.MoveToTrash, true))
                            return;
                        ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, _CurPropsDoc.FCardCode, true, true);
                        RefreshView();
                        return;
                    }
                case DocActions.RestoreFromTrash:
                    {
                        if (!SubSystemAccess.IsAccess(GetSubSystem(), SettingsType.MoveToTrash4Type, true))
                            return;
                        ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, _CurPropsDoc.FCardCode, true, false);
                        RefreshView();
                        return;
                    }
                case DocActions.ShowParent:
                    if (!_CurPropsDoc.FCardData.IsIDPARENTNull())
                    {
                        DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(_CurPropsDoc.FCardData.IDPARENT, false), GetSubSystem());
                    }
                    return;
                case DocActions.Save:
                case DocActions.Delete:
                case DocActions.SaveAs:
                case DocActions.CheckKvt2:
                case DocActions.Sign2:
                case DocActions.ForSign2:
                case DocActions.Export:
                case DocActions.WithdrawFromSend:
                case DocActions.Print:
                case DocActions.CheckKvt3:
                case DocActions.CheckKvt4:
                case DocActions.ReSendKvt:
                case DocActions.Reimport:
                case DocActions.EditThematic:
                case DocActions.Temlate:
                case DocActions.SaveAsPrototype:
                case DocActions.GetNbuDocCopy:
                case DocActions.EditNakl:
                case DocActions.SetParentStatusCanceled:
                case DocActions.Rename:
                    return;
                default:
                    return;
            }
            // The document is opened, changed through a temporary edit control and then released.
            using (ZDocumentImplData doc_data = objReps.OpenDocument(_CurPropsDoc.FCardCode, true))
            {
                if (doc_data == null)
                    return;
                try
                {
                    using (UCDocMain2 ucDocMain = new UCDocMain2(doc_data, GetSubSystem(), DocOpenMode.Edit))
                    {
                        switch (docState)
                        {
                            case DocState.DocPrepared:
                                ucDocMain.CurDoc.SetDocPrepared(true);
                                break;
                            case DocState.DocSent:
                                // Documents whose template has EMAILABLE set to 0 are marked as
                                // sent corporately.
                                if (ucDocMain.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE == 0)
                                    ucDocMain.CurDoc.SetDocSentCorp();
                                else
                                    ucDocMain.CurDoc.SetDocSent();
                                break;
                            case DocState.DocSentCorp:
                                ucDocMain.CurDoc.SetDocSentCorp();
                                break;
                            case DocState.DocSentPdr:
                                ucDocMain.CurDoc.SetDocSentPdr();
                                break;
                            case DocState.DocSentSender:
                                ucDocMain.CurDoc.SetDocSentSender();
                                break;
                            case DocState.DocSigned:
                                ucDocMain.CurDoc.SetDocSigned();
                                break;
                            case DocState.CheckCard:
                                {
                                    // Scripts are allowed before the check runs. Errors with a
                                    // positive line number are prefixed with that line.
                                    ucDocMain.CurDoc.VisualDoc.Script.isScriptAllow = true;
                                    ucDocMain.CurDoc.CheckDocument(true);
                                    if (ucDocMain.CurDoc.VisualDoc.ErrorInfoList.Count > 0)
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        foreach (MELVILIA.Report.Document.ErorrInfo error in ucDocMain.CurDoc.VisualDoc.ErrorInfoList)
                                        {
                                            if (error.line > 0)
                                                sb.Append(string.Format("{0} : {1}", "рядок " + error.line.ToString() + " ", error.errorMessage + Environment.NewLine));
                                            else
                                                sb.Append(string.Format("{0}", error.errorMessage + Environment.NewLine));
                                        }
                                        FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Результат перевірки");
                                    }
                                    else
                                        MsgBox.Show("Помилки відсутні", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    break;
                                }
                        }
                    }
                }
                finally
                {
                    // When ResourceLifeTimeManager reports a net realization and still holds the
                    // document resource, the resource is released before the card is closed.
                    if (doc_data != null)
                    {
                        if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization && ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(doc_data.DocResourceID))
                        {
                            ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc_data.DocResourceID);
                        }
                        objReps.CloseDocument(doc_data.FCardCode);
                    }
                }
                RefreshView();
            }
        }
        /// <summary>
        /// Signs and sends the selected documents together with their children. Every document is
        /// checked for blocking first, and one blocked document cancels the whole batch. Signing
        /// runs inside a crypto transaction that the finally block ends. A log entry is written per
        /// document, and the documents are sent, only when signing succeeded. The list is reloaded
        /// either way.
        /// </summary>
        private void Send(bool sendAgain = false)
        {
            List<long> selectedDocs = GetCardcodesWithChildren(sendAgain);
            if (selectedDocs.Count < 1)
                return;

            List<BlockedDocInfo> badDocsList = new List<BlockedDocInfo>();

            foreach (long cc in selectedDocs)
            {
                Dictionary<string, object> objData = ObjHelper.GetReps.GetCardFieldsData(cc, "DOCNAME");
                if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(cc, null, Convert.ToString(objData["DOCNAME"]), "Send", ref badDocsList, true))
                    return;
            }

            bool signResult = false;
            try
            {
                DocSigner.BeginCryptoTrans(false);
                signResult = DocManager.SignDocumentList(selectedDocs, false, GetSubSystem());
                if (signResult)
                {
                    signResult = true;
                    foreach (var item in selectedDocs)
                    {
                        AddLogEvent(item, LogEnum.SentToDPSKEP, null);
                    }
                }
            }
            finally
            {
                DocSigner.EndCryptoTrans(null);
            }
            if (signResult)
            {
                DocManager.SendDocumentList(selectedDocs, GetSubSystem());
            }
            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
        }
        /// <summary>
        /// Moves the selected documents in or out of the trash through Utils.RunInThread. On
        /// success the list is reloaded; otherwise only the view is refreshed.
        /// </summary>
        private void OnTrashActionExecute(bool inTrash)
        {
            object[] selrows = GridController.GetSelectedRows(ugDocs, true);

            var docsInfo = GetDocInfoList(selrows, true);
            bool res = false;
            Utils.RunInThread(delegate
            {
                res = EvreTix.RTFDoc.PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true, true);
            });
            if (res)
            {
                ShowDocs();
                ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);

            }
            else
                RefreshView();
        }

        private void addnewexcise_Execute(ToolBase tool)
        {
            excise_new_doc_Execute(null);
        }

        /// <summary>
        /// Asks for an excise form for the current navigation period and creates a document of it.
        /// A form or card code of zero or less ends the method without opening anything. The new
        /// card is remembered for reselection.
        /// </summary>
        private void excise_new_doc_Execute(ToolBase tool)
        {
            SubSystems subSystem = GetSubSystem();
            DateTime per_date = _Nav.PerDate;
            long formcode = EvreTix.Blnk.FormSelectReportExcise.Run(subSystem, per_date);
            if (formcode <= 0)
                return;
            long crtCardCode = EvreTix.RTFDoc.PDRstUtils.AddExciseStatement(formcode, per_date);
            if (crtCardCode <= 0)
                return;
            _PrevOpenedCardCode = crtCardCode;
            DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(crtCardCode, false), subSystem);
        }

        /// <summary>
        /// Writes an event line made of the period name, the form's char code and the document
        /// name. For every kind except LoadFile, the passed dictionary is replaced by fields read
        /// from the card. A card that returns no fields logs nothing.
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
        {
            if (logEnum != LogEnum.LoadFile)
            {
                dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, "PERDATE", "PERTYPE", "DOCNAME", "FORM");
            }
            if (dic.Count > 0)
            {
                DateTime perdate = Convert.ToDateTime(dic["PERDATE"]);
                int form = Convert.ToInt32(dic["FORM"]);
                int pertype = Convert.ToInt32(dic["PERTYPE"]);
                string charCode = ObjHelper.GetReps.GetCHARCODEByFormCode(form);
                string card = Convert.ToString(dic["DOCNAME"]);
                Client.Globals.CurrentEvent(logEnum, PeriodInfo.GetPeriodAnsiName(perdate, (EPeriodType)pertype, true) + " " + charCode + " " + card);
            }
        }
        #region OBJECT
        /// <summary>
        /// Disposes the components container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: on the left, a navigation panel with the filter sections and the
        /// show button; on the right, the grid, the no-documents label and the properties panel.
        /// The period mode starts selected and the interval editors start disabled. The three grid
        /// layout handlers attached here are the same ones that are detached during refreshes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.lblNoDocs = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlNav = new ZvitClientInterface.ZvitColorPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelFilling = new System.Windows.Forms.Panel();
            this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.pnlLicFilter = new System.Windows.Forms.Panel();
            this.edLicNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.zvitColorLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.kved = new ZvitDocFlowGUI.V2.HelperForms.UCSprEditorVert();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uname = new ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbInterval = new System.Windows.Forms.RadioButton();
            this.rbPeriod = new System.Windows.Forms.RadioButton();
            this.udte2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.udte1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblR = new Infragistics.Win.Misc.UltraLabel();
            this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.zclStatusNav = new ZvitClientInterface.ZvitColorLabel();
            this.FianlPanel = new System.Windows.Forms.Panel();
            this.ubAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            this.pnlNav.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).BeginInit();
            this.pnlLicFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLicNum)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udte2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).BeginInit();
            this.FianlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.ugDocs);
            this.panel5.Controls.Add(this.pnlProps);
            this.panel5.Controls.Add(this.lblNoDocs);
            this.panel5.Controls.Add(this.panelTop);
            this.panel5.Controls.Add(this.splProps);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(270, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel5.Size = new System.Drawing.Size(646, 626);
            this.panel5.TabIndex = 36;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 579);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(640, 44);
            this.pnlProps.TabIndex = 32;
            // 
            // lblNoDocs
            // 
            appearance8.TextHAlignAsString = "Center";
            this.lblNoDocs.Appearance = appearance8;
            this.lblNoDocs.Enabled = false;
            this.lblNoDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNoDocs.Location = new System.Drawing.Point(134, 262);
            this.lblNoDocs.Name = "lblNoDocs";
            this.lblNoDocs.Size = new System.Drawing.Size(451, 38);
            this.lblNoDocs.TabIndex = 33;
            this.lblNoDocs.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри " +
    "Фільтра та спробуйте знов.";
            this.lblNoDocs.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 6);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(640, 573);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
            this.ugDocs.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
            this.ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 6);
            this.panelTop.TabIndex = 36;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 623);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(640, 3);
            this.splProps.TabIndex = 35;
            this.splProps.TabStop = false;
            // 
            // pnlNav
            // 
            this.pnlNav.AutoScroll = true;
            this.pnlNav.Controls.Add(this.panel4);
            this.pnlNav.Controls.Add(this.FianlPanel);
            this.pnlNav.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNav.Location = new System.Drawing.Point(0, 0);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Padding = new System.Windows.Forms.Padding(6);
            this.pnlNav.Size = new System.Drawing.Size(270, 626);
            this.pnlNav.TabIndex = 28;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.Controls.Add(this.panelFilling);
            this.panel4.Controls.Add(this.ulvNav);
            this.panel4.Controls.Add(this.zvitColorLabel1);
            this.panel4.Controls.Add(this.pnlLicFilter);
            this.panel4.Controls.Add(this.zvitColorLabel2);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.zclStatusNav);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(6, 6);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(258, 550);
            this.panel4.TabIndex = 7;
            // 
            // panelFilling
            // 
            this.panelFilling.BackColor = System.Drawing.Color.White;
            this.panelFilling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilling.Location = new System.Drawing.Point(0, 504);
            this.panelFilling.Name = "panelFilling";
            this.panelFilling.Size = new System.Drawing.Size(258, 46);
            this.panelFilling.TabIndex = 37;
            // 
            // ulvNav
            // 
            this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.ulvNav.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulvNav.ItemSettings.DefaultImage = global::ZvitDocFlowGUI.DFResource.empty16x16;
            this.ulvNav.ItemSettings.HideSelection = false;
            this.ulvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvNav.Location = new System.Drawing.Point(0, 409);
            this.ulvNav.Name = "ulvNav";
            this.ulvNav.Size = new System.Drawing.Size(258, 95);
            this.ulvNav.TabIndex = 1;
            this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.SmallIcon;
            this.ulvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.ulvNav.ViewSettingsList.MultiColumn = false;
            this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvNav_ItemActivated);
            // 
            // zvitColorLabel1
            // 
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance4;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 386);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(258, 23);
            this.zvitColorLabel1.TabIndex = 6;
            this.zvitColorLabel1.Text = "Статус";
            // 
            // pnlLicFilter
            // 
            this.pnlLicFilter.BackColor = System.Drawing.Color.White;
            this.pnlLicFilter.Controls.Add(this.edLicNum);
            this.pnlLicFilter.Controls.Add(this.label2);
            this.pnlLicFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLicFilter.Location = new System.Drawing.Point(0, 318);
            this.pnlLicFilter.Name = "pnlLicFilter";
            this.pnlLicFilter.Size = new System.Drawing.Size(258, 68);
            this.pnlLicFilter.TabIndex = 10;
            // 
            // edLicNum
            // 
            this.edLicNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.edLicNum.Location = new System.Drawing.Point(9, 32);
            this.edLicNum.Name = "edLicNum";
            this.edLicNum.Size = new System.Drawing.Size(243, 21);
            this.edLicNum.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(9, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 14);
            this.label2.TabIndex = 21;
            this.label2.Text = "Номер ліцензії:";
            // 
            // zvitColorLabel2
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zvitColorLabel2.Appearance = appearance1;
            this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zvitColorLabel2.Location = new System.Drawing.Point(0, 295);
            this.zvitColorLabel2.Name = "zvitColorLabel2";
            this.zvitColorLabel2.Size = new System.Drawing.Size(258, 23);
            this.zvitColorLabel2.TabIndex = 11;
            this.zvitColorLabel2.Text = "Ліцензійна справа";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.kved);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 233);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(258, 62);
            this.panel3.TabIndex = 5;
            // 
            // kved
            // 
            this.kved.BackColor = System.Drawing.Color.Transparent;
            this.kved.Caption = "КВЕД:";
            this.kved.ConditionName = "KVED";
            this.kved.ConditionsProvider = null;
            this.kved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kved.EditorReadonly = false;
            this.kved.Font = new System.Drawing.Font("Verdana", 9F);
            this.kved.Location = new System.Drawing.Point(0, 0);
            this.kved.Margin = new System.Windows.Forms.Padding(4);
            this.kved.Name = "kved";
            this.kved.SelectedSprRow = null;
            this.kved.Size = new System.Drawing.Size(258, 62);
            this.kved.SprField = "NUM";
            this.kved.SprName = "HBKVED";
            this.kved.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.uname);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 168);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(258, 65);
            this.panel2.TabIndex = 4;
            // 
            // uname
            // 
            this.uname.BackColor = System.Drawing.Color.Transparent;
            this.uname.Caption = "Автор:";
            this.uname.ConditionName = "IUSER";
            this.uname.ConditionsProvider = null;
            this.uname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uname.Font = new System.Drawing.Font("Verdana", 9F);
            this.uname.Location = new System.Drawing.Point(0, 0);
            this.uname.Margin = new System.Windows.Forms.Padding(4);
            this.uname.Name = "uname";
            this.uname.Size = new System.Drawing.Size(258, 65);
            this.uname.SprName = "IUSER";
            this.uname.TabIndex = 31;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.rbInterval);
            this.panel1.Controls.Add(this.rbPeriod);
            this.panel1.Controls.Add(this.udte2);
            this.panel1.Controls.Add(this.udte1);
            this.panel1.Controls.Add(this.lblR);
            this.panel1.Controls.Add(this.cmbYear);
            this.panel1.Controls.Add(this.cmbMonth);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(258, 145);
            this.panel1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 14);
            this.label1.TabIndex = 20;
            this.label1.Text = "Дата документа:";
            // 
            // rbInterval
            // 
            this.rbInterval.AutoSize = true;
            this.rbInterval.Font = new System.Drawing.Font("Verdana", 9F);
            this.rbInterval.Location = new System.Drawing.Point(10, 79);
            this.rbInterval.Name = "rbInterval";
            this.rbInterval.Size = new System.Drawing.Size(83, 18);
            this.rbInterval.TabIndex = 19;
            this.rbInterval.Text = "Інтервал";
            this.rbInterval.UseVisualStyleBackColor = true;
            this.rbInterval.CheckedChanged += new System.EventHandler(this.rbInterval_CheckedChanged);
            // 
            // rbPeriod
            // 
            this.rbPeriod.AutoSize = true;
            this.rbPeriod.Checked = true;
            this.rbPeriod.Font = new System.Drawing.Font("Verdana", 9F);
            this.rbPeriod.Location = new System.Drawing.Point(10, 26);
            this.rbPeriod.Name = "rbPeriod";
            this.rbPeriod.Size = new System.Drawing.Size(87, 18);
            this.rbPeriod.TabIndex = 19;
            this.rbPeriod.TabStop = true;
            this.rbPeriod.Text = "За період";
            this.rbPeriod.UseVisualStyleBackColor = true;
            this.rbPeriod.CheckedChanged += new System.EventHandler(this.rbPeriod_CheckedChanged);
            // 
            // udte2
            // 
            this.udte2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.udte2.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udte2.Enabled = false;
            this.udte2.FormatString = "dd.MM.yyyy";
            this.udte2.Location = new System.Drawing.Point(146, 105);
            this.udte2.Name = "udte2";
            this.udte2.Size = new System.Drawing.Size(100, 21);
            this.udte2.TabIndex = 18;
            this.udte2.Value = null;
            this.udte2.ValueChanged += new System.EventHandler(this.DTctrl_ValueChanged);
            // 
            // udte1
            // 
            this.udte1.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udte1.Enabled = false;
            this.udte1.FormatString = "dd.MM.yyyy";
            this.udte1.Location = new System.Drawing.Point(8, 105);
            this.udte1.Name = "udte1";
            this.udte1.Size = new System.Drawing.Size(100, 21);
            this.udte1.TabIndex = 17;
            this.udte1.Value = null;
            this.udte1.ValueChanged += new System.EventHandler(this.DTctrl_ValueChanged);
            // 
            // lblR
            // 
            this.lblR.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.lblR.Appearance = appearance2;
            this.lblR.AutoSize = true;
            this.lblR.Location = new System.Drawing.Point(122, 108);
            this.lblR.Name = "lblR";
            this.lblR.Size = new System.Drawing.Size(11, 14);
            this.lblR.TabIndex = 16;
            this.lblR.Text = "—";
            this.lblR.WrapText = false;
            // 
            // cmbYear
            // 
            this.cmbYear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbYear.Location = new System.Drawing.Point(146, 52);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(100, 21);
            this.cmbYear.TabIndex = 9;
            // 
            // cmbMonth
            // 
            this.cmbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbMonth.Location = new System.Drawing.Point(8, 52);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(100, 21);
            this.cmbMonth.TabIndex = 8;
            // 
            // zclStatusNav
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.zclStatusNav.Appearance = appearance3;
            this.zclStatusNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclStatusNav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclStatusNav.Location = new System.Drawing.Point(0, 0);
            this.zclStatusNav.Name = "zclStatusNav";
            this.zclStatusNav.Size = new System.Drawing.Size(258, 23);
            this.zclStatusNav.TabIndex = 0;
            this.zclStatusNav.Text = "Документ";
            // 
            // FianlPanel
            // 
            this.FianlPanel.BackColor = System.Drawing.Color.White;
            this.FianlPanel.Controls.Add(this.ubAccept);
            this.FianlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FianlPanel.Location = new System.Drawing.Point(6, 556);
            this.FianlPanel.Name = "FianlPanel";
            this.FianlPanel.Size = new System.Drawing.Size(258, 64);
            this.FianlPanel.TabIndex = 2;
            // 
            // ubAccept
            // 
            this.ubAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.ubAccept.Appearance.Options.UseFont = true;
            this.ubAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubAccept.Location = new System.Drawing.Point(60, 15);
            this.ubAccept.Name = "ubAccept";
            this.ubAccept.Size = new System.Drawing.Size(154, 37);
            this.ubAccept.TabIndex = 14;
            this.ubAccept.Text = "Показати";
            this.ubAccept.Click += new System.EventHandler(this.ubAccept_Click);
            // 
            // UCExciseLicenseFuelRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnlNav);
            this.Name = "UCExciseLicenseFuelRst";
            this.Size = new System.Drawing.Size(916, 626);
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            this.pnlNav.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
            this.pnlLicFilter.ResumeLayout(false);
            this.pnlLicFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLicNum)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udte2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udte1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).EndInit();
            this.FianlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion OBJECT
    }
}
