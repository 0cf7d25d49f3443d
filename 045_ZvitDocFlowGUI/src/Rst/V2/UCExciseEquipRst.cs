/*
 * Shows the excise equipment registry as a tab: a two-level grid of documents (rows of the "query"
 * table, with child rows from "extraction" linked by CODE to IDPARENT) beside a left panel of
 * filters and a status list. Filter values are copied from the controls into the shared `_Nav`
 * object by UpdateRstParams, and the base class uses them when it reloads the data. Init1 builds
 * the tables that turn a document's send state and status into a display status; FillStatuses
 * applies them when a record is re-read. Menu and properties-panel commands create, open, copy,
 * send, trash, delete, export and print documents, then reload or refresh the grid. The filter
 * settings, export folder and grid view are saved per class, firm and user, and restored in
 * LoadSettings.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ZvitDocFlowGUI.V2.HelperForms;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Реестр обладнання
    /// </summary>
    public class UCExciseEquipRst : UCExciseLicenseRstBase
    {
        /// <summary>
        /// Config key for the folder last used by PDF export. LoadSettings reads it, SaveSettings
        /// writes it, and exportPDF_Execute uses the folder.
        /// </summary>
        private string SET_EXPORTPATH = "exportPath";
        #region Fields
        /// <summary>
        /// Folder handed to the PDF exporter and read back after each export. It stays null until
        /// LoadSettings finds a saved value or an export sets it.
        /// </summary>
        string exportPath;  // путь экспорта
        /// <summary>
        /// Send-state names loaded in Init1 from the card status list. If the list repeats a code,
        /// the later name wins because the indexer overwrites.
        /// </summary>
        private Dictionary<ZvitInterface.DocSendStt, string> _StatusNames;
        /// <summary>
        /// Display text for each registry status. FillStatuses looks up values taken from
        /// _StatusNav here with the indexer, so every ELSStatus placed in _StatusNav needs an
        /// entry, or a KeyNotFoundException is thrown.
        /// </summary>
        private Dictionary<ELSStatus, string> _StatusNamesExt;
        /// <summary>
        /// Signers configured for the current firm in the excise part. Their count and the first
        /// signer's state decide how UpdateSigners maps signing states. FillStatuses reloads it for
        /// every row.
        /// </summary>
        private ZvitInterface.SignInfo[] _SignQueue;
        /// <summary>
        /// Static, so it is shared by all instances. It records the firm whose AccessSettings are
        /// cached, and a firm change forces the next get to reload them.
        /// </summary>
        private static long _IdOrg;
        /// <summary>
        /// Maps a (send state, document status) pair to the status shown in the grid and the list.
        /// Status is null for any send state other than _EntryType. Keys are matched through
        /// StatusNavItem equality.
        /// </summary>
        private Dictionary<StatusNavItem, ELSStatus> _StatusNav = new Dictionary<StatusNavItem, ELSStatus>();

        /// <summary>
        /// Columns that start hidden until the user shows them. CheckFieldProps reports membership
        /// in this list to the base class.
        /// </summary>
        private string[] _HiddenByDefaultColumns = new[]
        {
            "MODUNAME",
        };

        /// <summary>
        /// Ключ настройки: скрывать пустые колонки
        /// </summary>
        private readonly string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";

        /// <summary>
        /// Ключ настройки: период
        /// </summary>
        private readonly string SETK_PERDATE = "perdate";

        /// <summary>
        /// Ключ настройки: статус группы
        /// </summary>
        private readonly string SETK_GROUPSTATUS = "groupstatus";

        /// <summary>
        /// Ключ настройки: рег. номер
        /// </summary>
        private readonly string SETK_REGNUM = "regnum";

        /// <summary>
        /// Ключ настройки: номер линии
        /// </summary>
        private readonly string SETK_LINENUM = "linenum";

        /// <summary>
        /// Current filter and navigation state: period or date interval, KATOTTG, authors,
        /// registration and line numbers, and the active status item. UpdateRstParams fills it from
        /// the controls, and it is saved and restored with the user settings.
        /// </summary>
        private RstNav _Nav = new RstNav();

        /// <summary>
        /// Designer container and controls created in InitializeComponent. components is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bsDocs;
        private ZvitClientInterface.ZvitColorPanel pnlNav;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinListView.UltraListView ulvNav;
        private System.Windows.Forms.Panel FianlPanel;
        private DevExpress.XtraEditors.SimpleButton ubAccept;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// KATOTTG filter editor, bound by the designer to the NUM field of the HBKATOTTG
        /// reference. LoadDocThread validates its input before a load.
        /// </summary>
        private ZvitDocFlowGUI.V2.HelperForms.UCSprEditorVert katottg;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Author filter. UpdateRstParams reads its selection as a list of integer user ids.
        /// </summary>
        private ZvitDocFlowGUI.V2.HelperForms.UCSprComboVert uname;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Picks the date interval (udte1–udte2) instead of a month and year. Each radio button
        /// enables only its own pair of editors.
        /// </summary>
        private System.Windows.Forms.RadioButton rbInterval;
        private System.Windows.Forms.RadioButton rbPeriod;
        /// <summary>
        /// End of the date interval. DTctrl_ValueChanged keeps it no earlier than udte1.
        /// </summary>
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
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel2;
        private System.Windows.Forms.Panel pnlLicFilter;
        /// <summary>
        /// Registration-number filter. LoadDocThread refuses a load unless its trimmed text is
        /// empty or parses as an int.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edRegNum;
        /// <summary>
        /// Line-number filter, validated the same way as edRegNum before a load.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edLineNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelFilling;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Has the same signature as RefreshRst(bool), so a refresh can be run on the control's
        /// thread through Invoke or BeginInvoke.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);
        #endregion Fields

        #region Contructors
        /// <summary>
        /// Passes the equipment subsystem to the base class; GetSubSystem returns the same value.
        /// </summary>
        public UCExciseEquipRst()
            : base(ZvitInterface.SubSystems.CURRFIRMEXCISEEQUIP)
        {
            InitializeComponent();

            // The shared button style is applied to ubAccept only when the program is not in
            // Office interop mode.
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Office)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { ubAccept });
            }
        }
        #endregion Contructors

        #region Properties
        /// <summary>
        /// These overrides give the base class this tab's grid, labels, binding source, splitter
        /// and properties panel. PrmsControl and LabelFilterInfo return null, so the base gets no
        /// parameter control and no filter-info label here.
        /// </summary>
        protected override UltraGrid UGDocs { get { return ugDocs; } }
        protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments { get { return lblNoDocs; } }
        protected override BindingSource BSDocs { get { return bsDocs; } }
        protected override UCSetParamValues PrmsControl { get { return null; } }
        protected override Splitter Splitter { get { return splProps; } }
        protected override Panel PanelProps { get { return pnlProps; } }
        protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo { get { return null; } }
        /// <summary>
        /// The caption is fixed; the setter ignores any value it is given.
        /// </summary>
        public override string Caption { get { return "Реєстр обладнання (тютюнові вироби)"; } set { } }

        /// <summary>
        /// Builds a new collection on each get. Its one condition limits IDORG to the current firm
        /// and also applies to subqueries, so child rows come from the same firm.
        /// </summary>
        public override ZvitInterface.RstCommon.ConditionsCollection Conditions
        {
            get
            {
                var conditions = new ZvitInterface.RstCommon.ConditionsCollection()
                {
                    new ZvitInterface.RstCommon.Condition()
                    {
                        Name = "IDORG", ApplyForSubqueies = true, Value = ZvitClientInterface.Client.Globals.CurrentFirm
                    }
                };
                return conditions;
            }
        }

        protected override string[] HiddenByDefaultColumns { get { return _HiddenByDefaultColumns; } }

        /// <summary>
        /// A column is disabled by default only when its name is in HiddenByDefaultColumns, and is
        /// never disabled permanently. For example, "MODUNAME" gives true and false.
        /// </summary>
        protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
        {
            disabledByDefault = Array.IndexOf(HiddenByDefaultColumns, name) >= 0;
            disabledPermanently = false;
        }

        /// <summary>
        /// Loads the settings on first use, or again when the current firm differs from the one
        /// stored in _IdOrg. The lookup is keyed by user id, firm and this tab's subsystem code.
        /// Later gets for the same firm return the cached collection.
        /// </summary>
        public override ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if (_AccessSettings == null || _IdOrg != ZvitClientInterface.Client.Globals.CurrentFirm)
                {
                    ZvitInterface.IManageRolesData manageData = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IManageRolesData>();
                    _AccessSettings = manageData.GetSubSystemSettings(new Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object>
                         {
                            { ZvitInterface.Adm.SubSystemSettingsProperty.IDUSER, ZvitClientInterface.Client.Globals.UserID },
                            { ZvitInterface.Adm.SubSystemSettingsProperty.IDOrg, ZvitClientInterface.Client.Globals.CurrentFirm },
                            { ZvitInterface.Adm.SubSystemSettingsProperty.SUBSYS, (long)this.GetSubSystem() }
                        });
                    var rtfs = ZvitInterface.ObjHelper.GetRTFs;
                    var optRTF = ZvitInterface.RTFDoc.NaklOpt._Undefined;
                    if (ZvitClientInterface.Client.Globals.IsCurrFirmJur)
                        optRTF = optRTF | ZvitInterface.RTFDoc.NaklOpt.UT;
                    else
                        optRTF = optRTF | ZvitInterface.RTFDoc.NaklOpt.UF;
                    // Recording the firm here is what lets the next get with an unchanged firm
                    // skip the reload.
                    _IdOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            // The setter stores the value but leaves _IdOrg as it is, so a get after a firm change
            // still replaces it.
            set
            {
                _AccessSettings = value;
            }
        }

        public override string DocStateText { get; set; }
        /// <summary>
        /// Name of the table in the data set that bsDocs binds to. It is also the parent side of
        /// relation "R" in GetDefDataSource.
        /// </summary>
        protected override string MainTableName { get { return "query"; } }
        protected override RstNav Nav { get { return _Nav; } }
        protected override Dictionary<StatusNavItem, ELSStatus> StatusNav { get { return _StatusNav; } }
        #endregion Properties

        #region Overrides
        protected override Dictionary<ELSStatus, string> StatusNamesExt { get { return _StatusNamesExt; } }

        /// <summary>
        /// Registry configuration and type both come from ExciseEquipRst, which selects the query
        /// this tab runs.
        /// </summary>
        protected override ZvitInterface.RstCommon.RstCommonConfig GetCommonCfg()
        {
            return ZvitInterface.RstCommon.RstCommonConfig.GetForType(ZvitInterface.RstCommon.GalsaRixTypes.ExciseEquipRst);
        }

        protected override ZvitInterface.RstCommon.GalsaRixTypes GetGalsaRixType() { return ZvitInterface.RstCommon.GalsaRixTypes.ExciseEquipRst; }

        /// <summary>
        /// Binds the grid's source to the "query" table inside whatever data set the base assigns.
        /// </summary>
        protected override void SetupBindingSource()
        {
            bsDocs.DataMember = MainTableName;
        }

        /// <summary>
        /// Clears the properties document, which frees a template it owns, and saves the settings
        /// before marking the tab closed. It always returns true, so closing is never refused.
        /// </summary>
        public override bool CloseQuery()
        {
            SetCurPropsDoc(0);
            SaveSettings();
            _RstClosed = true;
            return true;  // позволяет закрыть эту вкладку
        }

        protected override Control GetSettingsControl() { return new UCAllControlsWayBill(); }

        /// <summary>
        /// Расширение имени вкладки дополнительными данными
        /// </summary>
        protected override void ExpandFormName() { base.ExpandFormName(); }

        /// <summary>
        /// The archive flag has no effect here; only the card code is used.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode, bool isArchive) { SetCurPropsDoc(cardCode); }

        /// <summary>
        /// Установка _CurPropsDoc на документ указанный в ячейке грида
        /// </summary>
        /// <param name="cardCode">Номер карты документа</param>
        protected override void SetCurPropsDoc(long cardCode)
        {
            var reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            // Releases the previous document first. Its template is disposed only when
            // TemplateOwner is set, so a template shared with another owner is left alone.
            if (_CurPropsDoc != null)
            {
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                    _CurPropsDoc.FTmpl.Dispose();
                _CurPropsDoc = null;
            }
            // A card code of zero or less only clears the current document, for example when the
            // tab closes or a placeholder row is selected.
            if (cardCode <= 0) return;
            // If opening fails, the exception is swallowed and _CurPropsDoc stays null, which
            // callers such as ProcessAction treat as nothing selected.
            try { _CurPropsDoc = reps.OpenDocumentForProp(cardCode); } catch { }
        }

        /// <summary>
        /// Restores the saved view and filters. _LockRefresh is raised so that control changes made
        /// while restoring do not start a registry refresh. The column-move handler is detached so
        /// loading the view does not re-run RefreshGridColumnsView; the finally block reattaches it
        /// and lowers the lock even after an error.
        /// </summary>
        protected override void LoadSettings()
        {
            _LockRefresh++;
            try
            {
                this.ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
                this._GridController.GridWithChildBand = true;
                this._GridController.LoadView(false);
                HideColGroups();
                // The key joins the class name, the current firm id, "@" and the initial user id;
                // firm 42 and user 7 give "UCExciseEquipRst42@7". SaveSettings builds the same
                // key, so each firm and user pair has its own settings.
                var dic = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name + ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "@" + this._InitUser.ToString());
                //++ експорт в ПДФ
                if (dic.ContainsKey(SET_EXPORTPATH))
                {
                    this.exportPath = dic[SET_EXPORTPATH];
                }
                // -- експорт в ПДФ
                _FilterString = ZvitClientInterface.Utils.GetFilterConfigString(dic);
                // A filter saved as enabled is switched on and the filter menu is updated to
                // match.
                if (ZvitClientInterface.Utils.CheckFilterEnabled(dic))
                {
                    this.filter_on_Execute(null);
                    //// изменить вид фильтра (в меню).
                    this.ProcFilterChanged(null, true);
                    _GridFilterEnabled = true;
                }
                string str;
                ZvitClientInterface.UserConfig.GetParam(dic, SETK_HIDE_EMPTY_COLUMNS, out str);
                // With no saved value, empty columns default to hidden; any saved text must be a
                // valid Boolean for Convert.ToBoolean.
                if (string.IsNullOrEmpty(str))
                {
                    _HideEmptyColumns = true;
                }
                else
                {
                    _HideEmptyColumns = Convert.ToBoolean(str);
                }

                // The date is parsed with the invariant culture, matching the format SaveSettings
                // writes. The year combo is set directly, and the month combo item whose
                // PeriodInfo.PerMonth equals the month is selected.
                if (ZvitClientInterface.UserConfig.GetParam(dic, SETK_PERDATE, out str))
                {
                    var pdate = DateTime.Parse(str, CultureInfo.InvariantCulture);
                    _Nav.PerDate = pdate;
                    cmbYear.Value = pdate.Year;
                    foreach (var item in cmbMonth.Items)
                    {
                        if (((ZvitInterface.PeriodInfo)item.DataValue).PerMonth == (int)(pdate.Month))
                        {
                            cmbMonth.SelectedItem = item;
                            break;
                        }
                    }
                }

                // The status was saved as an integer; a new navigation item is built with only
                // GroupStatus, and FillNavigation later matches list items on that field.
                if (ZvitClientInterface.UserConfig.GetParam(dic, SETK_GROUPSTATUS, out str))
                {
                    if (_Nav.CurNav == null) _Nav.CurNav = new RstNavItem();
                    _Nav.CurNav = new RstNavItem() { GroupStatus = (ELSStatus)Convert.ToInt16(str) };
                }

                if (ZvitClientInterface.UserConfig.GetParam(dic, SETK_REGNUM, out str))
                {
                    _Nav.RegNum = str;
                    edRegNum.Value = str;
                }

                if (ZvitClientInterface.UserConfig.GetParam(dic, SETK_LINENUM, out str))
                {
                    _Nav.LineNum = str;
                    edLineNum.Value = str;
                }

                // The data-table controller is created only after the view and column settings
                // above are loaded.
                _GridController.CreateDTController(false);
                // Returning inside try still runs the finally block, which reattaches the handler
                // and releases the lock.
                return;
            }
            catch
            {/* Ошибка загрузки настроек не должна отменять весь процесс */}
            finally
            {
                this.ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
                _LockRefresh--;
            }
        }

        /// <summary>
        /// Writes every persisted setting under the same key as LoadSettings: export folder, filter
        /// state and string, period date, status, registration and line numbers, and the hide-empty
        /// flag. Any exception is swallowed, so a failed save never blocks closing the tab.
        /// </summary>
        protected override void SaveSettings(bool saveView = true)
        {
            try
            {
                string set_key = this.GetType().Name + ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "@" + this._InitUser.ToString();
                var dic = ZvitClientInterface.UserConfig.GetConfig(set_key);
                //++ Експорт в ПДФ
                if (!dic.ContainsKey(SET_EXPORTPATH))
                {
                    dic.Add(SET_EXPORTPATH, this.exportPath);
                }
                else
                {
                    dic[SET_EXPORTPATH] = this.exportPath;
                }
                //-- Експорт в ПДФ
                ZvitClientInterface.Utils.SetFilterEnabled(dic, _GridFilterEnabled);
                ZvitClientInterface.Utils.SetFilterConfigString(dic, _FilterString);
                // Written with the invariant culture so LoadSettings can parse it with
                // DateTime.Parse in the same culture, whatever the user's regional settings are.
                dic[SETK_PERDATE] = Convert.ToString(_Nav.PerDate, CultureInfo.InvariantCulture);
                // Stored as an integer; with no active navigation item, ELSStatus.All is written.
                dic[SETK_GROUPSTATUS] = ((int)(_Nav.CurNav == null ? ELSStatus.All : _Nav.CurNav.GroupStatus)).ToString();
                dic[SETK_REGNUM] = _Nav.RegNum;
                dic[SETK_LINENUM] = _Nav.LineNum;
                ZvitClientInterface.UserConfig.SetParam(dic, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                ZvitClientInterface.UserConfig.SaveConfig(set_key, dic);
                // OuterHiddenSettings maps each band-0 column key to true when the data-table
                // controller reports it not visible. It is set only while the view is saved and is
                // reset to null afterwards.
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                foreach (var c in ugDocs.DisplayLayout.Bands[0].Columns)
                    _GridController.OuterHiddenSettings.Add(c.Key, !_GridController.CheckDTControllerVisState(c.Key));
                // With saveView false the layout is not written, but the settings above are
                // already saved.
                if (saveView)
                    _GridController.SaveViewFirstBand();
                _GridController.OuterHiddenSettings = null;
            }
            catch { }
        }
        #endregion Overrides

        #region Init

        /// <summary>
        /// Sets up the period combos, colours and date editors, then builds the status tables.
        /// Combo setup errors are swallowed, so a failed year or month list does not stop the rest
        /// of the setup.
        /// </summary>
        protected override void Init1()
        {
            // Uses the first day of the current month; the 17th of a month becomes the 1st of that
            // month, the period the combos open on.
            DateTime now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            try
            {
                EvreTix.PerCombo.InitYearCombo(now, cmbYear);
                EvreTix.PerCombo.InitMonthCombo(now, ZvitInterface.EPeriodType.Month, cmbMonth, new List<ZvitInterface.EPeriodType> { ZvitInterface.EPeriodType.Month });
            }
            catch { }
            BackColor = _ModuleBackColor;
            zclStatusNav.Appearance.BackColor = _ModuleBackColor;
            zvitColorLabel1.Appearance.BackColor = _ModuleBackColor;
            zvitColorLabel2.Appearance.BackColor = _ModuleBackColor;
            udte1.Value = DateTime.Now;
            udte2.Value = DateTime.Now;
            panelTop.BackColor = _ModuleBackColor;
            uname.DataBind();

            // The navigation panel takes the width reported by the main window's left part, so it
            // lines up with other tabs.
            pnlNav.Width = ZvitClientInterface.Client.Globals.MainWindow.GetLeftPartWidth();

            _StatusNames = new Dictionary<ZvitInterface.DocSendStt, string>();
            _StatusNamesExt = new Dictionary<ELSStatus, string>
            {
                { ELSStatus.All, ZvitShared.Resource.RTFDocRes.StateAll }
              , { ELSStatus.Preparing, ZvitShared.Resource.ExciseLicenseResource.Draft }
              , { ELSStatus.Verified, ZvitShared.Resource.ExciseLicenseResource.Verified }
              , { ELSStatus.Erroneous, ZvitShared.Resource.ExciseLicenseResource.Erroneous }
              , { ELSStatus.Sent, ZvitShared.Resource.ExciseLicenseResource.Sent }
              , { ELSStatus.Rejected, ZvitShared.Resource.ExciseLicenseResource.Rejected }
              , { ELSStatus.Accepted, ZvitShared.Resource.ExciseLicenseResource.Accepted }
              , { ELSStatus.Responded, ZvitShared.Resource.ExciseLicenseResource.Responded }
              , { ELSStatus.InTrash, ZvitShared.Resource.ExciseLicenseResource.InTrash }

              , { ELSStatus.ForSignRespPers, ZvitShared.Resource.ExciseLicenseResource.ForSignRespPers }
              , { ELSStatus.ForSignStamp, ZvitShared.Resource.ExciseLicenseResource.ForSignStamp }
              , { ELSStatus.ReadyForSend, ZvitShared.Resource.ExciseLicenseResource.ReadyForSend }
              , { ELSStatus.WaitForKvt2, ZvitShared.Resource.ExciseLicenseResource.WaitForKvt2 }
              , { ELSStatus.Imported, ZvitShared.Resource.ExciseLicenseResource.Imported }
              , { ELSStatus.Unknown, ZvitShared.Resource.ExciseLicenseResource.Unknown }
              , { ELSStatus.Recieved, ZvitShared.Resource.ExciseLicenseResource.Recieved }

              , { ELSStatus.ForSignDir, ZvitShared.Resource.ExciseLicenseResource.ForSignDir }
              , { ELSStatus.ForSignBuh, ZvitShared.Resource.ExciseLicenseResource.ForSignBuh }
            };
            // Each card status code from the server is cast to DocSendStt and given its name.
            foreach (var r in ZvitInterface.ObjHelper.GetReps.GetCardSttNames())
            {
                _StatusNames[(ZvitInterface.DocSendStt)r.CODE] = r.NAME;
            }
            _SignQueue = ZvitInterface.ObjHelper.SignSettings.GetSignInfoList(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.ZFormPartSubSys.Excise);

            // Documents still at _EntryType are told apart by DocStatus. OnImport shows as
            // Imported, and both AddressNotFound and EnteredToForm show as Preparing.
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt._EntryType, ZvitInterface.DocStatus.Verification), ELSStatus.Verified);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt._EntryType, ZvitInterface.DocStatus.WrongFormat), ELSStatus.Erroneous);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt._EntryType, ZvitInterface.DocStatus.OnImport), ELSStatus.Imported);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt._EntryType, ZvitInterface.DocStatus.AddressNotFound), ELSStatus.Preparing);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt._EntryType, ZvitInterface.DocStatus.EnteredToForm), ELSStatus.Preparing);
            // For these send states the status part of the key is null, so the document status is
            // ignored.
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Sent, null), ELSStatus.Sent);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ProtocolRecieved, null), ELSStatus.Responded);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ProtocolSent, null), ELSStatus.WaitForKvt2);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Accepted, null), ELSStatus.Accepted);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Rejected, null), ELSStatus.Rejected);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Recieved, null), ELSStatus.Recieved);
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.ConfCorr, null), ELSStatus.ReadyForSend);

            // Without configured signers, Verified, Sending, Error and TimeOut all show as
            // awaiting the responsible person's signature. With signers, only UpdateSigners maps
            // Verified and the signing states.
            if (_SignQueue == null || _SignQueue.Length == 0)
            {
                _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Verified, null), ELSStatus.ForSignRespPers);
                _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Sending, null), ELSStatus.ForSignRespPers);
                _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Error, null), ELSStatus.ForSignRespPers);
                _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.TimeOut, null), ELSStatus.ForSignRespPers);
            }
            else
            {
                UpdateSigners();
            }
        }

        /// <summary>
        /// Opens the registry tab. An existing tab of this type is reused, otherwise a new one is
        /// created and linked. The tab is activated and coloured as the EXCISELIC subsystem, then
        /// reloaded through Invoke, which waits for RefreshRst(false) to finish. The wait indicator
        /// is hidden in finally even if the refresh throws.
        /// </summary>
        public static void Run()
        {
            UCExciseEquipRst dsrc = null;
            foreach (var t in ZvitClientInterface.Client.Globals.MainWindow.TabUserControls)
            {
                dsrc = t as UCExciseEquipRst;
                if (dsrc != null) break;
            }

            var wd = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (dsrc == null)
                {
                    dsrc = new UCExciseEquipRst();
                    ZvitClientInterface.Client.Globals.MainWindow.LinkControl(dsrc);
                }

                ZvitClientInterface.Client.Globals.MainWindow.ActivateControl(dsrc);
                ZvitClientInterface.Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.EXCISELIC, dsrc);
                // Handles pending window messages so the activated tab is painted before the load
                // begins.
                Application.DoEvents();
                dsrc.Invoke(new InvokeDelegate(dsrc.RefreshRst), false);
            }
            finally
            {
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(wd);
            }
        }

        protected override void Init2()
        {
            CustomizeLayout();
        }

        protected override void CustomizeLayout()
        {
            // Lets long column headers wrap over several lines instead of being cut off.
            ugDocs.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
        }
        #endregion Init

        #region Internals

        /// <summary>
        /// Data row behind the binding source's current item, or null when there is none or it is
        /// not a DataRowView.
        /// </summary>
        private DataRow CurRow { get { var rw = bsDocs.Current as DataRowView; return rw == null ? null : rw.Row; } }

        /// <summary>
        /// Colours and expands each grid row as it is created or refreshed. Rows with no cells or
        /// no bound object are skipped.
        /// </summary>
        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells == null || e.Row.Cells.Count == 0 || e.Row.ListObject == null) 
                return;

            var rw = (e.Row.ListObject as DataRowView).Row;
            // Red marks a WrongFormat document; every other row is reset to black, because grid
            // rows are reused and would otherwise keep an earlier colour.
            if (!rw.IsNull(STATUS) && Convert.ToInt16(rw[STATUS]) == (int)ZvitInterface.DocStatus.WrongFormat)
                e.Row.Appearance.ForeColor = Color.Red;
            else
                e.Row.Appearance.ForeColor = Color.Black;
            // Rows with child documents are fully expanded. Rows without children show no
            // expander.
            if (e.Row.HasChild())
            {
                e.Row.ExpandAll();
                e.Row.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            }
            else e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
            // A row with no CODE stands for a form whose document has not been created yet. This
            // colour overrides the red or black set above.
            if (rw.IsNull("CODE"))
            {
                e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecNotUsed;
            }
        }

        /// <summary>
        /// Selecting a cell while no document is in the properties panel restarts the delay timer.
        /// Switching it off and on resets its countdown, so quick selection changes lead to one
        /// delayed update.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
            {
                _DelayTimer.Enabled = false;  // just paranoia
                _DelayTimer.Enabled = true;
            }
        }

        /// <summary>
        /// A double-click on a placeholder row (no CODE) creates the document for that form, as a
        /// child of the parent row's document, for the month and year in the combos. On any other
        /// row it opens the existing document. Clicks in the filter row are ignored.
        /// </summary>
        protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsFilterRowCell) return;
            long crdCode;
            string charCode;
            ZvitInterface.RTFDoc.RTFDocRoute route;
            ZvitInterface.MailAddrType sender_t;
            bool archive;
            long idOrg;
            ZvitInterface.ZDocumentImplData doc = null;
            var rw = ((UltraGridRow)UGDocs.ActiveRow).ListObject as DataRowView;
            if (rw.Row.IsNull("CODE"))
            {
                // The placeholder is a child row, and its parent's CODE becomes the new document's
                // IDParent.
                var pr = ((((UltraGridRow)UGDocs.ActiveRow).ParentRow).ListObject as DataRowView).Row;
                // Создание документа для формы, доступной для создания
                var p = new ZvitInterface.DocCrtParam();
                p.FormCode = Convert.ToInt64(rw.Row["FCODE"]);
                var pitem = (cmbMonth.Value as ZvitInterface.PeriodInfo);
                var y = Convert.ToInt32(cmbYear.Value);
                // The new document's period is day 1 of the selected month in the selected year;
                // PerMonth 3 with year combo value Y gives 1 March of Y.
                p.PerDate = new DateTime(y, (int)pitem.PerMonth, 1);
                p.PerType = ZvitInterface.EPeriodType.Month;
                p.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                p.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                p.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
                p.IDParent = Convert.ToInt64(pr["CODE"]);
                crdCode = ZvitInterface.ObjHelper.GetReps.CreateDocument(p);
                doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(crdCode);
            }
            else 
                if (GetCurDocRecInfo(out archive, out crdCode, out charCode, out route, out archive, out sender_t, out idOrg))
            {
                // The card code is kept so RefreshCurRecord can select this row again after the
                // editor closes.
                _PrevOpenedCardCode = crdCode;
                doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(crdCode);
            }
            if (doc != null)
            {
                // Unless the user is an administrator, a form marked read-only for this user and
                // firm opens the document read-only.
                if (!ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)
                    && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)doc.FormCode))
                    doc.ReadOnly = true;
                EvreTix.Doc.DocManager.OpenDocView(doc, GetSubSystem());
            }
        }

        /// <summary>
        /// When the filter row is visible, keys are left to the grid so typing in the filter is not
        /// intercepted. Enter opens the current document; Ctrl+A restarts the delay timer like a
        /// selection change.
        /// </summary>
        protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
            if (!ugDocs.Rows.FilterRow.Hidden)
            {
                return;
            }
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                long crdCode;
                string charCode;
                ZvitInterface.RTFDoc.RTFDocRoute route;
                ZvitInterface.MailAddrType sender_t;
                bool archive;
                long idOrg;
                if (GetCurDocRecInfo(out archive, out crdCode, out charCode, out route, out archive, out sender_t, out idOrg))
                {
                    _PrevOpenedCardCode = crdCode;
                    EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(crdCode), GetSubSystem());
                    return;
                }
            }
            else if (e.KeyCode == Keys.A && e.Control)
            {
                _DelayTimer.Enabled = false;  // just paranoia
                _DelayTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Ignored while _LockRefresh is raised, for example during FillNavigation or LoadSettings.
        /// BeginInvoke queues the refresh so activation handling finishes first.
        /// </summary>
        private void ulvNav_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (_LockRefresh > 0) return;
            BeginInvoke(new InvokeDelegate(RefreshRst), false);
        }
        #endregion Internals

        /// <summary>
        /// Changing the month or year starts no reload here; the values are read the next time
        /// UpdateRstParams runs.
        /// </summary>
        private void cmbMonth_ValueChanged(Object sender, EventArgs e)
        {
        }

        private void cmbYear_ValueChanged(object sender, EventArgs e)
        {
        }

        private void udte2_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Month and year are editable only in period mode.
        /// </summary>
        private void rbPeriod_CheckedChanged(object sender, EventArgs e)
        {
            cmbMonth.Enabled = cmbYear.Enabled = rbPeriod.Checked ;
        }

        /// <summary>
        /// The interval dates are editable only in interval mode.
        /// </summary>
        private void rbInterval_CheckedChanged(object sender, EventArgs e)
        {
            udte1.Enabled = udte2.Enabled = rbInterval.Checked ;
        }

        /// <summary>
        /// Moving a column or group, or resizing the column region, realigns the child band with
        /// the parent band.
        /// </summary>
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


        /// <summary>
        /// Кнопка "Применить" - заполнение реестра строками согластно условиям фильтра
        /// </summary>
        private void ubAccept_Click(object sender, EventArgs e) { ShowDocs(true); }

        /// <summary>
        /// Контролирует, чтобы начальная дата интервала не превышала конечную
        /// </summary>
        private void DTctrl_ValueChanged(object sender, EventArgs e)
        {
            // Runs while a date is still partly typed and the mask shows "_" placeholders; in that
            // case nothing is checked. When the start date is later than the end date, the other
            // editor is moved to match the one edited. If udte1 is set to the 10th while udte2
            // holds the 5th, udte2 becomes the 10th; if udte2 is lowered below udte1, udte1
            // follows it down.
            var dte = sender as UltraDateTimeEditor;
            if (dte != null && dte.Text.Contains("_")) return;

            if (udte1.DateTime > udte2.DateTime)
            {
                if (sender == udte1 && udte1.Value != null) udte2.DateTime = udte1.DateTime;
                else if (udte2.Value != null) udte1.DateTime = udte2.DateTime;
            }
        }

        /// <summary>
        /// Получить список ИД документов с учетом выделенных строк и выделенных строк-групп, раскрытых структур и т.п. 
        /// </summary>
        private void GetCardcodesFromRows(List<long> selectedDocs, object[] selectedRows, bool skipChildren)
        {
            // Adds each row's non-zero CODE once to selectedDocs. Unless skipChildren is set, it
            // then recurses into the rows of that row's first child band. A row with no CODE, or
            // one whose code is already listed, is skipped together with its children, so no
            // document is visited twice.
            foreach (UltraGridRow row in selectedRows)
            {
                long code = 0;
                var val = row.Cells["CODE"].Value;
                if (val != null && val != DBNull.Value)
                {
                    code = Convert.ToInt64(val);
                }
                if (code != 0 && !selectedDocs.Contains(code))
                {
                    selectedDocs.Add(code);
                    if (!skipChildren && row.HasChild())
                    {
                        // Рекурсивный заход в дочернюю группу строк
                        var band = row.ChildBands[0];
                        RowsCollection chld = band.Rows;
                        object[] selRows2 = new object[chld.Count];
                        for (int i = 0; i < chld.Count; i++)
                        {
                            selRows2[i] = chld[i];
                        }
                        GetCardcodesFromRows(selectedDocs, selRows2, skipChildren);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the child band mirror the parent band so child cells sit under the matching parent
        /// columns: group order, column order and widths are copied, and child headers are hidden.
        /// Bands[1] must exist, which requires relation "R". The three layout handlers are detached
        /// during the work so its own changes do not re-enter it, and BeginUpdate and EndUpdate
        /// hold back repainting until the end.
        /// </summary>
        private void RefreshGridColumnsView()
        {
            if (_GridController == null) return;
            try
            {
                this.ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
                this.ugDocs.AfterGroupPosChanged -= ugDocs_AfterGroupPosChanged;
                this.ugDocs.AfterColRegionSize -= ugDocs_AfterColRegionSize;
                this.ugDocs.BeginUpdate();
                var bandLeft = ugDocs.DisplayLayout.Bands[0];
                var bandRight = ugDocs.DisplayLayout.Bands[1];
                bandRight.ColHeadersVisible = false;
                bandRight.GroupHeadersVisible = false;

                for (int i = 0; i < bandLeft.Groups.Count; i++)
                {
                    string groupKey = bandLeft.Groups[i].Key;
                    if ((bandRight.Groups.Exists(groupKey))
                        && (bandRight.Groups[groupKey].Header.VisiblePosition != bandLeft.Groups[groupKey].Header.VisiblePosition))
                        bandRight.Groups[groupKey].Header.VisiblePosition = bandLeft.Groups[groupKey].Header.VisiblePosition;
                }

                int visiblePos = 0;
                // Walks the parent's visible columns left to right, starting with the first one
                // visible in the active scroll region.
                var firstc = bandLeft.GetFirstVisibleCol(ugDocs.ActiveColScrollRegion, false);
                bool firstCol = true;
                for (var col = firstc; col != null; col = col.GetRelatedVisibleColumn(VisibleRelation.Next))
                {
                    string columnKey = col.Key;
                    if (bandRight.Columns.Exists(columnKey))
                    {
                        var colRight = bandRight.Columns[columnKey];
                        // If the child column belongs to a different group than its parent column,
                        // it is moved into the child group with the same key.
                        if (col.Group != null && colRight.Group != null && colRight.Group.Key != col.Group.Key)
                        {
                            foreach (var g in bandRight.Groups)
                            {
                                if (g.Key == col.Group.Key)
                                {
                                    g.Columns.Add(colRight);
                                    break;
                                }
                            }
                        }
                        // visiblePos counts every visible parent column, including those with no
                        // child counterpart, so child columns keep the parent's relative order.
                        if (colRight.Header.VisiblePosition != visiblePos)
                            colRight.Header.VisiblePosition = visiblePos;
                        //Ширину столбцов дочерней полосы устанавливаем по ширине столбцов основной.
                        //Первый столбец уменьшается на ширину области перед ячейками строки
                        int distance = col.Width;
                        // The first matched child column is narrowed by the child band's pre-row
                        // area (PreRowArea extent minus RowCellArea extent) so later columns line
                        // up. If that column is not firstc itself, firstc has no child
                        // counterpart, so its width is added in. Width 120 with extents 40 and 20
                        // gives 120 - (40 - 20) = 100.
                        if (firstCol)
                            if (col.Key.ToUpper() == firstc.Key.ToUpper())
                                distance = col.Width - (bandRight.GetExtent(BandOrigin.PreRowArea) - bandRight.GetExtent(BandOrigin.RowCellArea));
                            else
                            {
                                distance = firstc.Width + col.Width - (bandRight.GetExtent(BandOrigin.PreRowArea) - bandRight.GetExtent(BandOrigin.RowCellArea));
                            }
                        // A zero or negative result falls back to the parent column's minimum
                        // width.
                        if (distance <= 0) distance = col.MinWidth;
                        if (colRight.Width != distance) colRight.Width = distance;
                        firstCol = false;
                    }
                    visiblePos++;
                }
            }
            finally
            {
                this.ugDocs.AfterColRegionSize += ugDocs_AfterColRegionSize;
                this.ugDocs.AfterGroupPosChanged += ugDocs_AfterGroupPosChanged;
                this.ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
                this.ugDocs.EndUpdate();
            }
        }

        /// <summary>
        /// Maps a signing state to its send state and assigns the status to it. Any existing key is
        /// removed first, because Dictionary.Add throws on a duplicate key, so repeated calls
        /// replace the mapping.
        /// </summary>
        private void AddSignersToNavList(ZvitInterface.DocSignState signState, ELSStatus status)
        {
            var sendStt = ZvitInterface.RTFDoc.RDUtils.GetSendSttForSignState(signState);
            if (_StatusNav.ContainsKey(new StatusNavItem(sendStt, null))) _StatusNav.Remove(new StatusNavItem(sendStt, null));
            _StatusNav.Add(new StatusNavItem(sendStt, null), status);
        }

        /// <summary>
        /// Copies every filter control into _Nav before a query. The month combo must hold a
        /// PeriodInfo and the year combo a number. The date editors give nullable dates, the author
        /// list gives integer ids, and text filters are trimmed (null text stays null). CurNav
        /// changes only when the status list has an active item.
        /// </summary>
        private void UpdateRstParams()
        {
            var pitem = (cmbMonth.Value as ZvitInterface.PeriodInfo);
            var y = Convert.ToInt32(cmbYear.Value);
            _Nav.PerDate = new DateTime(y, (int)pitem.PerMonth, 1);
            _Nav.Period = rbPeriod.Checked;
            _Nav.DtStart = (DateTime?)udte1.Value;
            _Nav.DtEnd = (DateTime?)udte2.Value;
            _Nav.Katottg = (string)katottg.GetValue();
            _Nav.Userid = (List<int>)uname.GetSelectedValues();
            _Nav.RegNum = edRegNum.Text?.Trim();
            _Nav.LineNum = edLineNum.Text?.Trim();

            if (ulvNav.ActiveItem != null) _Nav.CurNav = (RstNavItem)ulvNav.ActiveItem.Value;
        }

        /// <summary>
        /// Rebuilds the status list from _Nav.Items and selects the item whose GroupStatus matches
        /// _Nav.CurNav, which must not be null. _LockRefresh is raised so the selection does not
        /// trigger ulvNav_ItemActivated's refresh.
        /// </summary>
        protected override void FillNavigation()
        {
            try
            {
                _LockRefresh++;
                ulvNav.BeginUpdate();
                ulvNav.Items.Clear();
                foreach (var nav in _Nav.Items)
                {
                    var item = ulvNav.Items.Add(nav.GroupStatus.ToString(), nav);
                    if (_Nav.CurNav.GroupStatus == nav.GroupStatus)
                    {
                        ZvitClientInterface.Utils.SetListSelection(ulvNav, item);
                    }
                }
            }
            finally
            {
                ulvNav.EndUpdate();
                // The list is sized to fit all items without scrolling; 6 items 20 pixels high
                // give 120.
                ulvNav.Height = ulvNav.Items.Count * ulvNav.ItemSizeResolved.Height;
                _LockRefresh--;
            }
        }

        /// <summary>
        /// Replaces the SENDSTTNAME text of each document row with the registry's status name. Rows
        /// without CODE are skipped, and rows whose key has no mapping keep the text from the
        /// query. A table without SENDSTTNAME is left unchanged.
        /// </summary>
        private void FillStatuses(DataTable dt)
        {
            if (!dt.Columns.Contains(SENDSTTNAME)) return;
            // One key object is reused for every row; it is only used for lookups and never stored
            // in the dictionary.
            var sasi = new StatusNavItem(ZvitInterface.DocSendStt._EntryType, null);

            try
            {
                dt.BeginLoadData();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.IsNull("CODE")) continue;
                    ZvitInterface.DocSendStt sstt = (ZvitInterface.DocSendStt)Convert.ToInt16(dr["SENDSTT"]);
                    ZvitInterface.DocStatus status = (ZvitInterface.DocStatus)Convert.ToInt16(dr[STATUS]);
                    sasi.SendStt = sstt;
                    // For Sent the key is (Sent, null) and gives ELSStatus.Sent. For _EntryType
                    // the status is kept, so WrongFormat gives Erroneous.
                    sasi.Status = sstt != ZvitInterface.DocSendStt._EntryType ? (ZvitInterface.DocStatus?)null : status;

                    // !!! при обновлении состояния документа можно сбросить данные по подписантам, поэтому на всякий случай их перезаполняем
                    _SignQueue = ZvitInterface.ObjHelper.SignSettings.GetSignInfoList(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.ZFormPartSubSys.Excise);
                    UpdateSigners();

                    ELSStatus statusEnum;
                    if (_StatusNav.TryGetValue(sasi, out statusEnum))
                    {
                        dr[SENDSTTNAME] = _StatusNamesExt[statusEnum];
                    }
                }
            }
            finally
            {
                dt.EndLoadData();
            }
            // Marks the rewritten rows as unchanged so the status text is not held as a pending
            // edit.
            dt.AcceptChanges();
        }

        /// <summary>
        /// Adjusts _StatusNav to the signer queue. With one signer, documents in the Buh, Dir or
        /// _EntryType signing states count as ready to send; with two they wait for the stamp; with
        /// three or more those mappings are left as they are. Verified is then remapped to a status
        /// for the first signer's role, and a role other than the four listed leaves
        /// ELSStatus.None. An empty or missing queue changes nothing.
        /// </summary>
        private void UpdateSigners()
        {
            if (_SignQueue == null || _SignQueue.Length == 0) return;

            if (_SignQueue.Length == 1)
            {
                AddSignersToNavList(ZvitInterface.DocSignState.Buh, ELSStatus.ReadyForSend);
                AddSignersToNavList(ZvitInterface.DocSignState.Dir, ELSStatus.ReadyForSend);
                AddSignersToNavList(ZvitInterface.DocSignState._EntryType, ELSStatus.ReadyForSend);
            }
            else if (_SignQueue.Length == 2)
            {
                AddSignersToNavList(ZvitInterface.DocSignState.Buh, ELSStatus.ForSignStamp);
                AddSignersToNavList(ZvitInterface.DocSignState.Dir, ELSStatus.ForSignStamp);
                AddSignersToNavList(ZvitInterface.DocSignState._EntryType, ELSStatus.ForSignStamp);
            }

            // Remove does nothing when the key is missing, and Add would throw if the key were
            // still present.
            _StatusNav.Remove(new StatusNavItem(ZvitInterface.DocSendStt.Verified, null));
            ELSStatus statusEnum = ELSStatus.None;

            switch (_SignQueue[0].SignState)
            {
                case ZvitInterface.DocSignState.Buh:
                    statusEnum = ELSStatus.ForSignBuh;
                    break;
                case ZvitInterface.DocSignState.Dir:
                    statusEnum = ELSStatus.ForSignDir;
                    break;
                case ZvitInterface.DocSignState.RZP:
                    statusEnum = ELSStatus.ForSignRespPers;
                    break;
                case ZvitInterface.DocSignState.Stamp:
                    statusEnum = ELSStatus.ForSignStamp;
                    break;
            }
            _StatusNav.Add(new StatusNavItem(ZvitInterface.DocSendStt.Verified, null), statusEnum);
        }

        /// <summary>
        /// Выполнить действие над документом:
        /// - перевести документ в состояние согласно выполняемому действию,
        /// - скопировать документ,
        /// - сохранить зашифрованный документ,
        /// - поместить документ в корзину или восстановить из корзины,
        /// - открыть родительский документ
        /// </summary>
        private void ProcessAction(ZvitInterface.DocActions action)
        {
            // Without a document in the properties panel there is nothing to act on.
            if (_CurPropsDoc == null) return;
            // Remembers the document so RefreshCurRecord can select it again after the refresh.
            if (_CurPropsDoc.FCardCode > 0) _PrevOpenedCardCode = _CurPropsDoc.FCardCode;
            ZvitInterface.DocState newState;
            var reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            // Actions that change document state only set newState and fall through to the silent
            // editor below; every other action is handled here and returns.
            switch (action)
            {
                case ZvitInterface.DocActions.Sign:
                case ZvitInterface.DocActions.SignRez:
                    newState = ZvitInterface.DocState.DocSigned;
                    break;
                case ZvitInterface.DocActions.Prepare:
                    newState = ZvitInterface.DocState.DocPrepared;
                    break;
                case ZvitInterface.DocActions.Send:
                case ZvitInterface.DocActions.Send2:
                    newState = ZvitInterface.DocState.DocSent;
                    break;
                case ZvitInterface.DocActions.SendCorp:
                    newState = ZvitInterface.DocState.DocSentCorp;
                    break;
                case ZvitInterface.DocActions.SendPdr:
                    newState = ZvitInterface.DocState.DocSentPdr;
                    break;
                case ZvitInterface.DocActions.SendSender:
                    newState = ZvitInterface.DocState.DocSentSender;
                    break;
                case ZvitInterface.DocActions.Verify:
                    newState = ZvitInterface.DocState.DocChecked;
                    break;
                case ZvitInterface.DocActions.Kvitovat:
                    // Receives incoming mail in general; it is not limited to the current
                    // document.
                    ZvitClientInterface.Utils.GetMailer().Receive(false);
                    return;
                case ZvitInterface.DocActions.KvitovatOneDoc: // упразн
                case ZvitInterface.DocActions.KvitovatOneDocRestore: // упразн
                case ZvitInterface.DocActions.KvitVGV1:
                    return;
                case ZvitInterface.DocActions.CopyFrom:
                    // The copy keeps the source document's period date and period type and opens
                    // straight away in the editor.
                    var newDoc = new ZvitInterface.ZDocumentImplData { FCardCode = _CurPropsDoc.FCardCode };
                    EvreTix.UCDocMain2.OpenDocView(reps.CopyDocument(newDoc, null, _CurPropsDoc.FCardData.PERDATE, (ZvitInterface.EPeriodType)_CurPropsDoc.FCardData.PERTYPE, (int)ZvitClientInterface.Client.Globals.UserID), GetSubSystem());
                    return;
                case ZvitInterface.DocActions.SaveCryptedDoc:
                    EvreTix.Doc.DocManager.SaveCryptedDoc(new List<long> { _CurPropsDoc.FCardCode }, GetSubSystem());
                    return;
                case ZvitInterface.DocActions.ToTrash:
                    // Trashing needs the EditDoc right and restoring needs the SendDoc right.
                    // Without the right the action stops, with a message shown by the access
                    // check.
                    if (!ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.EditDoc, true)) // право на удаление
                        return;
                    reps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, _CurPropsDoc.FCardCode, true, true);
                    RefreshView();
                    return;
                case ZvitInterface.DocActions.RestoreFromTrash:
                    if (!ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.SendDoc, true)) // право на отправку
                        return;
                    reps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, _CurPropsDoc.FCardCode, true, false);
                    RefreshView();
                    return;
                case ZvitInterface.DocActions.ViewCoverData:
                    if (!_CurPropsDoc.FCardData.IsIDPARENTNull())
                        EvreTix.Doc.DocManager.OpenDocView(reps.OpenDocument(_CurPropsDoc.FCardData.IDPARENT), GetSubSystem());
                    return;
                default:
                    return;
            }

            // Opens the document and runs the state change through an editor in silent mode, so no
            // window appears.
            using (var doc = reps.OpenDocument(_CurPropsDoc.FCardCode, true))
            {
                if (doc == null) return;
                try
                {
                    using (var mainWindow = new EvreTix.UCDocMain2(doc, GetSubSystem(), EvreTix.DocOpenMode.Silent))
                    {
                        switch (newState)
                        {
                            case ZvitInterface.DocState.DocPrepared:
                                mainWindow.CurDoc.SetDocPrepared(true);
                                break;
                            case ZvitInterface.DocState.DocSigned:
                                mainWindow.CurDoc.SetDocSigned();
                                break;
                            case ZvitInterface.DocState.DocSent:
                                // A template with EMAILABLE equal to 0 is sent through the
                                // corporate route even when plain Send was requested.
                                if (mainWindow.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE == 0)
                                    mainWindow.CurDoc.SetDocSentCorp();
                                else
                                    mainWindow.CurDoc.SetDocSent();
                                break;
                            case ZvitInterface.DocState.DocSentCorp:
                                mainWindow.CurDoc.SetDocSentCorp();
                                break;
                            case ZvitInterface.DocState.DocSentPdr:
                                mainWindow.CurDoc.SetDocSentPdr();
                                break;
                            case ZvitInterface.DocState.DocSentSender:
                                mainWindow.CurDoc.SetDocSentSender();
                                break;
                            case ZvitInterface.DocState.DocChecked:
                                mainWindow.CurDoc.VisualDoc.Script.isScriptAllow = true;
                                mainWindow.CurDoc.CheckDocument(true);
                                if (mainWindow.CurDoc.VisualDoc.ErrorInfoList.Count > 0)
                                {
                                    var sr = new StringBuilder();
                                    foreach (var er in mainWindow.CurDoc.VisualDoc.ErrorInfoList)
                                    {
                                        if (er.line > 0) sr.Append(string.Format("{0} : {1}", "рядок " + er.line.ToString() + " ", er.errorMessage + Environment.NewLine));
                                        else { sr.Append(string.Format("{0}", er.errorMessage + Environment.NewLine)); }
                                    }
                                    ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sr.ToString(), "Результат перевірки");
                                }
                                else
                                {
                                    ZvitClientInterface.MsgBox.Show("Помилки відсутні", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                }
                                break;
                        }
                    }
                }
                finally
                {
                    // Under the .NET resource manager, the document's resource is released before
                    // the card is closed, so the server-side copy does not remain.
                    if (doc != null && ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization &&
                       ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(doc.DocResourceID))
                    {
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(doc.DocResourceID);
                    }
                    reps.CloseDocument(doc.FCardCode);
                }
                RefreshView();
            }
        }

        /// <summary>
        /// Collects the selected documents together with their children, passing sendAgain to the
        /// collector. If any document is blocked, nothing is sent. Afterwards the list is reloaded
        /// and every row is initialised again so colours match the new states.
        /// </summary>
        private void Send(bool sendAgain = false)
        {
            var selectedDocs = GetCardcodesWithChildren(sendAgain);
            if (selectedDocs.Count < 1) return;
            var blockList = new List<ZvitInterface.BlockedDocInfo>();
            foreach (var docCardCode in selectedDocs)
            {
                var fieldsData = ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(docCardCode, new[] { "DOCNAME" });
                if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(docCardCode, null, Convert.ToString(fieldsData["DOCNAME"]), "Send", ref blockList))
                    return;
            }
            EvreTix.Doc.DocManager.SendDocumentList(selectedDocs, GetSubSystem());
            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
        }

        /// <summary>
        /// Builds document info for the selected rows, including children, and runs the trash or
        /// restore operation through RunInThread. The result is read after that call returns:
        /// success reloads the whole list, otherwise only the view is refreshed.
        /// </summary>
        private void OnTrashActionExecute(bool inTrash)
        {
            object[] selRows = ZvitClientInterface.GridController.GetSelectedRows(ugDocs, true);
            var docsInfo = GetDocInfoList(selRows);
            bool res = false;
            ZvitClientInterface.Utils.RunInThread(delegate { res = EvreTix.RTFDoc.PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true); });

            if (res)
            {
                ShowDocs();
                ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
                return;
            }
            RefreshView();
        }

        /// <summary>
        /// Загрузить и заполнить реестр данными из БД согласно заданному фильтру
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            // KATOTTG input is validated only when the last UpdateRstParams stored a value, and an
            // invalid code cancels the load.
            if (!string.IsNullOrEmpty(_Nav.Katottg))
            {
                if (!katottg.ValidateUserInput(true))
                {
                    return;
                }
            }

            // Registration and line numbers are read again from the editors and must be integers.
            // "12a" is rejected with a message and the load is cancelled, while " 12 " passes once
            // trimmed. Empty fields pass.
            var regNum = edRegNum.Text?.Trim();
            if (!string.IsNullOrEmpty(regNum))
            {
                if (!int.TryParse(regNum, out _))
                {
                    ZvitClientInterface.MsgBox.Show($"Некоректне значення поля \"Реєстраційний номер\": {regNum}", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            var lineNum = edLineNum.Text?.Trim();
            if (!string.IsNullOrEmpty(lineNum))
            {
                if (!int.TryParse(lineNum, out _))
                {
                    ZvitClientInterface.MsgBox.Show($"Некоректне значення поля \"Номер лінії\": {lineNum}", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            base.LoadDocThread(p);
        }

        /// <summary>
        /// The parameters are not used here. Only summaries, column groups and menu state are set
        /// up after a load.
        /// </summary>
        protected override void SetupGridView(ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams sp)
        {
            SetSummaries();
            HideColGroups();
            UpdateMenu();
        }

        /// <summary>
        /// Left empty, so this registry never hides empty columns, whatever the hide-empty setting
        /// holds.
        /// </summary>
        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
        }



        /// <summary>
        /// Fills the action links of the properties panel for _CurPropsDoc, which must be set. A
        /// document in the trash gets a restore link if the user has the SendDoc right. Otherwise a
        /// move-to-trash link is added when it is not already present, the user has the EditDoc
        /// right and the form is not read-only. Resending a receipt is available only for sent
        /// documents, never for PreVV or VV senders, and otherwise only when a new received receipt
        /// exists.
        /// </summary>
        protected override bool PreparePossibleActions(ZvitInterface.RTFDoc.RTFDocRoute route, ZvitInterface.MailAddrType sender)
        {
            string descr;
            string urlDescr;
            string editlinks;

            // Administrators are never read-only; for anyone else, the form's read-only flag for
            // this user and firm applies.
            var p_readOnlyForm = !ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)
                && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode);

            EvreTix.Doc.DocProps.DocPropsHelper.SetDefaultActionLabels(
                _CurPropsDoc.FCardCode, // FCardCode
                (long)_CurPropsDoc.FormCode, // FormCode
                _CurPropsDoc.FDocSendStt, // FDocSendstt
                _CurPropsDoc.FStatus, // FDocStatus
                ZvitInterface.EnableOperations.View | ZvitInterface.EnableOperations.Edit
                | ZvitInterface.EnableOperations.Print | ZvitInterface.EnableOperations.CopyDoc
                | ZvitInterface.EnableOperations.CreateAppendix | ZvitInterface.EnableOperations.Delete, // FEnableOperations
                false,
                false,
                false,
                false,
                true,
                _CurPropsDoc.FCardData.INTRASH == 1, // InTrash
                0,
                _CurPropsDoc.FCardData.MOVETYPE, // MoveType
                true,
                false,
                out descr, out urlDescr, out editlinks, GetSubSystem());


            // действия: в корзину/из корзины
            if (_CurPropsDoc.FCardData.INTRASH == 1 && ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.SendDoc))
            {
                //устанавливаем действие - восстановить из корзины
                editlinks += ZvitInterface.Doc.DocEditAction.DOT + ZvitShared.Resource.DocResource.RestoreFromTrashAction + ZvitInterface.Doc.DocEditAction.BR;
            }
            else if (!editlinks.Contains(ZvitShared.Resource.DocResource.MoveToTrashAction)
                && ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), ZvitInterface.Adm.SettingsType.EditDoc) // право на удаление
                && !p_readOnlyForm)
            {
                //устанавливаем действие - удалить в корзину
                editlinks += ZvitInterface.Doc.DocEditAction.DOT + ZvitShared.Resource.DocResource.MoveToTrashAction + ZvitInterface.Doc.DocEditAction.BR;
            }

            _PropsTabViewer.SetActionContent(urlDescr, editlinks);
            if (_CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.Sent)
            {
                switch (sender)
                {
                    case ZvitInterface.MailAddrType.PreVV:
                    case ZvitInterface.MailAddrType.VV:
                        _PropsTabViewer.SendKvtAgainEnabled = false;
                        break;
                    default:
                        _PropsTabViewer.SendKvtAgainEnabled = ZvitInterface.ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(_CurPropsDoc.FCardCode);
                        break;
                }
            }

            return true;
        }

        protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out ZvitInterface.RTFDoc.RTFDocRoute route, out bool isArchive, out ZvitInterface.MailAddrType sender, out long idOrg)
        {
            // Every out value is set first, so a false return still leaves defined values.
            isCard = true; 
            cardCode = 0; 
            charCode = null; 
            route = ZvitInterface.RTFDoc.RTFDocRoute._undefined;   
            isArchive = false; 
            sender = ZvitInterface.MailAddrType._undefined; 
            idOrg = ZvitClientInterface.Client.Globals.CurrentFirmResolved;
            if (BSDocs.Current == null) return false;
            // The grid's active data row is preferred; when no data row is active, the binding
            // source's current item is used, for example on a group-by row.
            var ds1 = ((ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow) ? ugDocs.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (ds1 == null) return false;
            var rw = ds1.Row;
            // A placeholder row with no CODE has no document and returns false.
            if (rw.IsNull("CODE")) return false;
            isCard = true;
            cardCode = Convert.ToInt64(rw["CODE"]);
            charCode = rw["CHARCODE"].ToString();
            route = ZvitInterface.RTFDoc.RTFDocRoute.OtherDocs;
            isArchive = false; 
            sender = ZvitInterface.MailAddrType._undefined;
           return true;
        }

        /// <summary>
        /// Picks the row the same way as GetCurDocRecInfo, but returns placeholder rows as well.
        /// </summary>
        private DataRow GetCurDocRow()
        {
            if (BSDocs.Current == null) return null;
            var ds1 = ((ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow) ? ugDocs.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (ds1 == null) return null;
            return ds1.Row;
        }

        protected override EvreTix.RTFDoc.PDRstUtils.DocInfo GetCurDocInfo()
        {
            // Returns null for no row or a placeholder. Otherwise it builds document info from the
            // row's columns, flags trash when INTRASH equals 1, and uses _Nav.PerDate as the
            // period.
            var ds1 = GetCurDocRow();
            if (ds1 == null) return null;
            if (ds1.IsNull("CODE")) return null;
            return new EvreTix.RTFDoc.PDRstUtils.DocInfo(Convert.ToInt64(ds1["CODE"]), null, ds1["DOCNAME"],
                ds1["SENDSTT"], ds1[STATUS], 0, (int)ZvitInterface.RTFDoc.RTFDocRoute.OtherDocs, null, null, Convert.ToInt16(ds1["INTRASH"]) == 1, ds1["CHARCODE"].ToString(), null,
                false, false, 0.0, _Nav.PerDate, charCode: null, kikCode: null, packetCode: null, isEConfiscate: null, dostCheckCode: null, idOrg: ZvitClientInterface.Client.Globals.CurrentFirm, fis: null, fisTime: null, sendType: null, formCode: Convert.ToInt64(ds1["FCODE"]));
        }

        /// <summary>
        /// Построить содержимое записей правого нижнего окна после окончания построения (создания) такого содержимого 
        /// </summary>
        protected override void PropsTabViewer_EndContentBuild(Object sender, EvreTix.Doc.DocProps.BuildContentEventArgs e)
        {
            if (_LockRebuildProps > 0) return;
            try
            {
                _LockRebuildProps++;
            }
            finally
            {
                _LockRebuildProps--;
            }
        }


        protected override void RefreshRecord(DataRow row)
        {
        }

        /// <summary>
        /// Обработка действия, выбранного на панели свойств документа
        /// </summary>
        protected override void PropsTabViewer_Action(Object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e)
        {
            // _RefreshTryingLock stays raised for the whole action and is lowered in finally even
            // when the action throws.
            _RefreshTryingLock++;
            try
            {
                // The action name must match a DocActions member, or Enum.Parse throws. CurRow
                // must be a row with CODE, since its code is used for the blocking check.
                var da = (ZvitInterface.DocActions)Enum.Parse(typeof(ZvitInterface.DocActions), e.Name);
                var blockList = new List<ZvitInterface.BlockedDocInfo>();

                var docNameField = CurRow.Table.Columns.Contains("DOCNAME") ? CurRow["DOCNAME"].ToString() : null;
                if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(Convert.ToInt64(CurRow["CODE"]), null, docNameField, e.Name, ref blockList))
                    return;
                ProcessAction(da);
                // Moving to or deleting from the trash changes the set of rows, so the list is
                // reloaded. Other actions refresh the view, the registry and the menu.
                if (e.Name == ZvitInterface.DocActions.ToTrash.ToString() || e.Name == ZvitInterface.DocActions.DeleteFromTrash.ToString())
                {
                    ShowDocs();
                    return;
                }
                RefreshView();
                RefreshRst(false);
                UpdateMenu();
            }
            finally { _RefreshTryingLock--; }
        }

        /// <summary>
        /// Открывает форму редактирования по указанному коду карты
        /// </summary>
        /// <param name="CardCode">код карты</param>
        protected override EvreTix.Doc.IUCDocEdit OpenDocView(Int64 CardCode, bool isNakl, bool isNew, string charCode, ZvitInterface.RTFDoc.RTFDocRoute route, long idOrg)
        {
            // Only the card code is used; the document opens in the editor with this tab's
            // subsystem.
            return EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(CardCode), GetSubSystem());
        }

        protected override EvreTix.RTFDoc.PDRstUtils.DocInfo GetDocInfo(DataRow rw)
        {
            // Carries just the send state and the card code. CODE must not be DBNull, or
            // Convert.ToInt64 throws.
            return new EvreTix.RTFDoc.PDRstUtils.DocInfo(rw["SENDSTT"], null, null, null, (int)ZvitInterface.RTFDoc.RTFDocRoute.OtherDocs) { CardCode = Convert.ToInt64(rw["CODE"]) };
        }
        protected override void RefreshCurRecord(bool updateProps = true)
        {
            // Re-reads only the active row's document from the server, so one edit does not need a
            // full reload.
            var drv = ((ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow) ? ugDocs.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (drv == null) return;
            var rw = drv.Row;
            var p = new ZvitInterface.ExciseLicenseRstParams(ZvitInterface.RstCommon.GalsaRixTypes.ExciseEquipRst);
            // A placeholder row has no document to re-read, so nothing happens.
            if (rw.IsNull("CODE")) return;  // Документ не создан
            var di = GetDocInfo(rw);
            // Filters by the document's CODE and the current firm, and asks for a single record.
            p.Conditions = new ZvitInterface.RstCommon.ConditionsCollection
            {
                new ZvitInterface.RstCommon.Condition() { Name = "CODE", DataType = typeof(long), Type = ZvitInterface.RstCommon.ConditionType.Equal, Value  = di.CardCode, ApplyForSubqueies = true },
                new ZvitInterface.RstCommon.Condition() { Name = "IDORG", DataType = typeof(long), Type = ZvitInterface.RstCommon.ConditionType.Equal, Value  = ZvitClientInterface.Client.Globals.CurrentFirm }
            };

            p.SingleRecord = true;
            var ds = ZvitInterface.ObjHelper.ExciseLicense.GetRstDS(p);
            // A child document comes back in "extraction" and a top-level one in "query";
            // whichever table has rows holds the record.
            var dt = (ds.Tables["extraction"].Rows.Count == 0 ? ds.Tables["query"] : ds.Tables["extraction"]);

            // No record means the document is no longer visible to this query, so the row is
            // deleted from the view.
            if (dt.Rows.Count == 0)
            {
                drv.Delete();
            }
            else
            {
                //в первую очередь перезаполняем статусы, иначе статусы встанут дефолтные, а не из бэйз таблиц
                FillStatuses(dt);

                var rt = dt.Rows[0];
                rw.BeginEdit();
                // Copies only writable columns that the result also has; other columns keep their
                // old values.
                for (int i = 0; i < rw.Table.Columns.Count; i++)
                {
                    if (rw.Table.Columns[i].ReadOnly == false && dt.Columns.Contains(rw.Table.Columns[i].ColumnName))
                    {
                        rw[rw.Table.Columns[i]] = rt[rw.Table.Columns[i].ColumnName];
                    }
                }
                rw.EndEdit();

                // Re-runs the row initialisation so colour and expansion match the refreshed data.
                if (UGDocs.ActiveRow != null)
                    UGDocs_InitializeRow(null, new InitializeRowEventArgs(UGDocs.ActiveRow, false));
            }
            int c_cc = UGDocs.DisplayLayout.Bands[0].Columns["CODE"].Index;
            // Searches top-level rows and their direct children for the last opened document and
            // makes the first match the active row. Deeper levels are not searched.
            if (_PrevOpenedCardCode > 0)
            {
                foreach (var rf in UGDocs.Rows)
                {
                    if (rf.IsDataRow && rf.Cells[c_cc].Value != DBNull.Value)
                        if (Convert.ToInt64(rf.Cells[c_cc].Value) == _PrevOpenedCardCode)
                        {
                            UGDocs.ActiveRow = rf;
                            UpdateMenu();
                            return;
                        }
                        else
                        if (rf.HasChild())
                        {
                            // ищем в дочерних строках, начиная с первой
                            for (var urg = rf.GetChild(ChildRow.First); urg != null; urg = urg.GetSibling(SiblingRow.Next))
                            {
                                if (urg.IsDataRow && urg.Cells[c_cc].Value != DBNull.Value && Convert.ToInt64(urg.Cells[c_cc].Value) == _PrevOpenedCardCode)
                                {
                                    UGDocs.ActiveRow = urg;
                                    UpdateMenu();
                                    return;
                                }
                            }
                        }
                }
            }
            // If no row was active and none matched, the first row is selected so the panel shows
            // something.
            if (UGDocs.ActiveRow == null && UGDocs.Rows.Count > 0)
            {
                UGDocs.ActiveRow = UGDocs.Rows[0];
                UpdateMenu();
            }
            if (updateProps)
                UpdatePropsPanel();
        }
        #region  Команды меню,статических и всплывающих панелей
        /// <summary>
        /// Shows or hides the group-by box. When grouping is switched off, sort indicators are
        /// cleared on every band; each cleared column leaves SortedColumns, so the loop ends when
        /// the collection is empty.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            var scTool = tool as StateButtonTool;
            _GroupBoxEnabled = scTool.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            if (!_GroupBoxEnabled)
                foreach (var b in ugDocs.DisplayLayout.Bands)
                    while (b.SortedColumns.Count > 0)
                        b.SortedColumns[0].SortIndicator = SortIndicator.None;
        }
        public void refresh_Execute(ToolBase tool)
        {
            RefreshRst(false);
        }

        /// <summary>
        /// Copies the selected documents that the user may access into the current month. Rows
        /// without CODE are ignored and inaccessible ones are counted. The copy runs through
        /// RunInThread, and any error is captured and shown afterwards. The resulting copy opens in
        /// the editor, the list reloads and the copy is remembered for reselection.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            var selectedDocs = new List<long>();
            int noAccess = 0;

            var selRows = ZvitClientInterface.GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow selRow in selRows)
            {
                var code = selRow.Cells["CODE"].Value;
                if (code != null && code != DBNull.Value)
                {
                    var dcode = Convert.ToInt64(code);
                    var formCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(dcode);
                    // && binds tighter than ||, so a document is refused when its form code is
                    // positive and blank access fails, or when its form is read-only for this
                    // user, whatever its form code.
                    if ((formCode > 0) && !ZvitClientInterface.Client.BlankAccess.CheckBlankAccess(formCode) ||
                        ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, formCode))
                    {
                        noAccess++;
                    }
                    else
                    {
                        selectedDocs.Add(dcode);
                    }
                }
            }
            if (noAccess > 0)
            {
                // The extra note appears only when some, but not all, of the selected rows were
                // refused.
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError +
                    ((noAccess != selRows.Length) ? "\n\nДокументи, до яких відсутній доступ, не будуть скопійовані!" : ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (selectedDocs.Count < 1) return;
            ZvitInterface.ZDocumentImplData docDataRes = null;
            Exception copyError = null;

            // копирование выполняется в отдельном потоке
            ZvitClientInterface.Utils.RunInThread(delegate ()
            {
                try
                {
                    docDataRes = EvreTix.Doc.FormSelectCopyPeriod.CopyDocument(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), ZvitInterface.EPeriodType.Month, selectedDocs, new List<ZvitInterface.EPeriodType>(new ZvitInterface.EPeriodType[] { ZvitInterface.EPeriodType.Month }), false);
                }
                catch (Exception ex)
                {
                    copyError = ex;
                }
            });
            if (copyError != null)
                ZvitClientInterface.MsgBox.Show(copyError.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (docDataRes != null)
            {
                long res_code = docDataRes.FCardCode;
                // The copy's data object is disposed and the document reopened by card code for
                // the editor.
                docDataRes.Dispose(); docDataRes = null;
                EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(res_code, false), GetSubSystem());
                ShowDocs();
                ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
                _PrevOpenedCardCode = res_code;
                // _DelayUpdating is set so the next update happens after a delay rather than
                // immediately.
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Resends through Send with sendAgain set; send_reestr_Execute below sends without it.
        /// </summary>
        public void sendAgain_Execute(ToolBase tool)
        {
            Send(true);
        }

        public void send_reestr_Execute(ToolBase tool)
        {
            Send();
        }

        /// <summary>
        /// Opens the document behind the binding source's current row and then re-initialises all
        /// rows.
        /// </summary>
        public void edit_Execute(ToolBase t)
        {
            if (BSDocs.Current == null)
            {
                return;
            }
            var di = GetDocInfo((BSDocs.Current as DataRowView).Row);
            if (di != null)
            {
                EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(di.CardCode), GetSubSystem());
                ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
            }
        }

        /// <summary>
        /// Exports the selected documents. A child row exports its parent (IDPARENT), and each
        /// parent is taken once even when several children are selected. Card data is fetched per
        /// code and only its first row is exported. The list is reloaded even when nothing was
        /// exported.
        /// </summary>
        public void export_Execute(ToolBase tool)
        {
            var docList = new List<DataRow>();
            var selRows = ZvitClientInterface.GridController.GetSelectedRows(ugDocs, false);
            var selbs = new List<long>();
            foreach (UltraGridRow row in selRows)
            {
                if (row != null && row.Cells["CODE"].Value != DBNull.Value)
                {
                    var code = Convert.ToInt64(Convert.ToInt64(row.Cells["CODE"].Value));
                    if (code > 0)
                    {
                        if (row.HasParent()) code = Convert.ToInt64(row.Cells["IDPARENT"].Value);
                        if (!selbs.Contains(code))
                        {
                            selbs.Add(code);
                            var cardData = ZvitInterface.ObjHelper.GetReps.GetCardData(code);
                            if (cardData.Count > 0)
                                docList.Add(cardData[0]);
                        }
                    }
                }
            }
            if (docList.Count > 0)
                EvreTix.Doc.DocManager.ExportDocumentList(docList, GetSubSystem());
            ShowDocs();
        }

        /// <summary>
        /// Opens every selected document, prints them all to PDF into the remembered folder, and
        /// stores the folder the exporter ends with. The finally block closes and disposes each
        /// opened document even when the export fails. The success message depends on the
        /// exporter's result, and garbage collection is then forced to free memory held by the
        /// documents.
        /// </summary>
        public void exportPDF_Execute(ToolBase t)
        {
            var selbs = new List<long>();

            var selRows = ZvitClientInterface.GridController.GetSelectedRows(ugDocs, false);
            foreach (object selRow in selRows)
            {
                var code = ((UltraGridRow)selRow).Cells["CODE"].Value;
                if (code != null && code != DBNull.Value)
                {
                    selbs.Add(Convert.ToInt64(code));
                }
            }
            if (selbs.Count > 0)
            {
                var docDatas = new List<ZvitInterface.ZDocumentImplData>();
                var reps = ZvitInterface.ObjHelper.GetReps;
                bool isResExport = true;
                try
                {
                    foreach (var cardCode in selbs)
                    {
                        docDatas.Add(reps.OpenDocument(cardCode, true));
                    }
                    using (var docPrint = new EvreTix.Doc.DocPrint())
                    {
                        docPrint.ExportPath = this.exportPath;
                        isResExport = docPrint.PrintDocumentsToPdf(docDatas, GetSubSystem());
                        this.exportPath = docPrint.ExportPath;
                    };
                }
                finally
                {
                    foreach (var doc in docDatas)
                    {
                        reps.CloseDocument(doc.FCardCode);
                        doc.Dispose();
                    }
                }

                if (isResExport == true) ZvitClientInterface.MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Prints the documents of the selected rows that have CODE; rows without one are skipped,
        /// and with none left nothing is printed.
        /// </summary>
        public void print_Execute(ToolBase t)
        {
            var selbs = new List<long>();

            var selRows = ZvitClientInterface.GridController.GetSelectedRows(ugDocs, false);
            foreach (object selRow in selRows)
            {
                var code = ((UltraGridRow)selRow).Cells["CODE"].Value;
                if (code != null && code != DBNull.Value)
                {
                    selbs.Add(Convert.ToInt64(code));
                }
            }
            if (selbs.Count < 1) return;
            EvreTix.Doc.DocManager.PrintDocumentList(selbs, GetSubSystem());
        }

        /// <summary>
        /// Runs the XML import of that kind and reloads the list so imported documents appear.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            EvreTix.Doc.DocManager.ImportDocumentList(EvreTix.Doc.ImportKind.FileXmlPCKZVBZDI);
            ShowDocs();
        }

        /// <summary>
        /// Deletes the selected documents after one confirmation. Inside the trash only the
        /// selected rows are taken, outside it their children too. If any document is blocked, the
        /// whole command stops. Access is checked per document, with administrators exempt.
        /// </summary>
        public void del_Execute(ToolBase t)
        {
            int noAccess = 0;
            var selRows = ZvitClientInterface.GridController.GetSelectedRows(ugDocs, false);
            if (selRows == null || selRows.Length < 1) return;
            var selectedDocs = new List<long>();
            // в корзине обрабатываются только выделенные строки, вне корзины - также и дочерние
            var skipChildren = _Nav.CurNav.InTrash;
            GetCardcodesFromRows(selectedDocs, selRows, skipChildren);

            var blockList = new List<ZvitInterface.BlockedDocInfo>();
            foreach (long docCardCode in selectedDocs)
            {
                var fieldsData = ZvitInterface.ObjHelper.GetReps.GetCardFieldsData(docCardCode, new[] { "DOCNAME" });
                if (EvreTix.RTFDoc.PDRstUtils.CheckForBlocking(docCardCode, null, Convert.ToString(fieldsData["DOCNAME"]), "ToTrash", ref blockList))
                    return;
            }

            var msg = new StringBuilder();
            // The singular or plural question depends on how many rows were selected, not on how
            // many documents were collected.
            msg.Append(selRows.Length > 1 ? ZvitInterface.GalsaRix.DelSomeQry : ZvitInterface.GalsaRix.DelQuery);
            if (ZvitClientInterface.MsgBox.Show(msg.ToString(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes)
                return;
            foreach (var cardCode in selectedDocs)
            {
                try
                {
                    try
                    {
                        var formCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
                        if ((!ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID)) &&
                            ((formCode > 0) && !ZvitClientInterface.Client.BlankAccess.CheckBlankAccess(formCode) ||
                            ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, formCode)))
                        {
                            noAccess++;
                        }
                        else
                        {
                            // вне корзины документы перемещаются в корзину, кроме основных документов ГНАУ-риска, которые удаляются
                            if (!_Nav.CurNav.InTrash && (!ZvitInterface.NaklFunction.IsGnauRiskDoc(formCode) || ZvitInterface.NaklFunction.IsGnauRiskDocAdd(formCode)))
                                ZvitInterface.ObjHelper.GetReps.SaveInTrashStatus(ZvitClientInterface.Client.Globals.UserID, cardCode, true, true);
                            else
                            {
                                ZvitInterface.DocSendStt docSendStt = (ZvitInterface.DocSendStt)ZvitInterface.ObjHelper.GetReps.GetDocSendStt(cardCode);
                                // Only documents in these send states, none of which is sent or
                                // submitted, are deleted, and the deletion is logged first. Others
                                // produce a message and remain.
                                if (new List<ZvitInterface.DocSendStt>() { ZvitInterface.DocSendStt._EntryType, ZvitInterface.DocSendStt.Verified, ZvitInterface.DocSendStt.Queued, ZvitInterface.DocSendStt.ConfCorr, ZvitInterface.DocSendStt.Error }.Contains(docSendStt))
                                {// удалять разрешено только документы, которые не поданы и не сданы
                                    LogDelDocEvent(cardCode);
                                    ZvitInterface.ObjHelper.GetReps.DeleteDocument(cardCode);
                                }
                                else
                                    ZvitClientInterface.MsgBox.Show("Заборонено видалення поданих та зданих звітів!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrows the innermost exception so a wrapped DocOperationException
                        // reaches the handler below. The message is shown and the loop goes on to
                        // the next document; other exception types leave the method.
                        throw ex.GetBaseException();
                    }
                }
                catch (ZvitInterface.DocOperationException exc)
                {
                    ZvitClientInterface.MsgBox.Show(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            if (noAccess > 0)
            {
                // The extra note appears when only some of the collected documents were refused.
                ZvitClientInterface.MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError +
                    ((noAccess != selectedDocs.Count) ? "\n\nНе всі документи були видалені!" : ""), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.FireInitializeRow, true);
        }
        public void restore_from_trash_Execute(ToolBase tool)
        {
            OnTrashActionExecute(false);
        }
        /// <summary>
        /// Creates a free-form document as a child of the active row's top-level document, or of
        /// the active row itself when it has no parent. The form code is one of two fixed values
        /// chosen by IsCurrFirmJur, and the period is the month and year in the combos. The new
        /// card is remembered for reselection and opened.
        /// </summary>
        private void excise_free_form_Execute(ToolBase tool)
        {
            var data = ((UGDocs.ActiveRow.ParentRow == null) ? ((UGDocs.ActiveRow.ListObject as DataRowView).Row) : ((UGDocs.ActiveRow.ParentRow.ListObject as DataRowView).Row));
            var p = new ZvitInterface.DocCrtParam();
            p.FormCode = ZvitClientInterface.Client.Globals.IsCurrFirmJur ? 14532 : 14575;
            var pitem = (cmbMonth.Value as ZvitInterface.PeriodInfo);
            var y = Convert.ToInt32(cmbYear.Value);
            p.PerDate = new DateTime(y, (int)pitem.PerMonth, 1);
            p.PerType = ZvitInterface.EPeriodType.Month;
            p.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            p.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            p.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            p.IDParent = Convert.ToInt64(data["CODE"]);
            var crdCode = _PrevOpenedCardCode = ZvitInterface.ObjHelper.GetReps.CreateDocument(p);
            EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(crdCode), GetSubSystem());
        }

        private void addnewexcise_Execute(ToolBase tool)
        {
            excise_new_doc_Execute(null);
        }

        /// <summary>
        /// Shows the form selection dialog for the current period; a positive form code adds the
        /// statement, and a card code of zero or less stops before anything is opened.
        /// </summary>
        private void excise_new_doc_Execute(ToolBase tool)
        {
            var subSys = GetSubSystem();
            var perDate = _Nav.PerDate;
            long formCode = EvreTix.Blnk.FormSelectReportExcise.Run(subSys, perDate);
            if (formCode > 0)
            {
                long cardCode = EvreTix.RTFDoc.PDRstUtils.AddExciseStatement(formCode, perDate);
                if (cardCode <= 0) return;
                _PrevOpenedCardCode = cardCode;
                EvreTix.Doc.DocManager.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode), subSys);
            }
        }

        #endregion Команды меню,статических и всплывающих панелей

        /// <summary>
        /// The "X" editor buttons clear their filter field; the next load uses the empty value.
        /// </summary>
        private void edLineNum_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            edLineNum.Clear();
        }

        private void edRegNum_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            edRegNum.Clear();
        }

        /// <summary>
        /// Marks the current document's payment request as processed, only for forms that
        /// IsExcPayReqForm accepts, then refreshes the view and menu.
        /// </summary>
        private void set_exclic_pay_done_Execute(ToolBase tool)
        {
            var curDocInfo = GetCurDocInfo();
            if (curDocInfo == null) return;
            if (ZvitInterface.NaklFunction.IsExcPayReqForm(curDocInfo.CharCode))
            {
                MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IExciseLicense>().SetPaymentReqProcessed(curDocInfo.CardCode);
                RefreshView();
                UpdateMenu();
            }
        }
        /// <summary>
        /// Обновить инфо о доступных действиях раздела Реестр
        /// </summary>
        public override void UpdateMenu()
        {
            // Runs after the base update and overrides its states for this tab. Some items are
            // always enabled; the free-form and attachment items start disabled and may be enabled
            // below.
            base.UpdateMenu();
            if (_GridController == null) return;

            UpdateMenuItemsState(true, true, "addnewexcise", "select_all", "deselect", "show_grid_controller");
            UpdateMenuItemsState(false, false, "add", "excise_free_form", "addexcise");
            ZvitClientInterface.GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

            EvreTix.RTFDoc.PDRstUtils.DocInfo di= GetCurDocInfo();
            var p_readOnlyForm = false;
            if (_CurPropsDoc != null)
                p_readOnlyForm = !ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID) 
                    && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(ZvitClientInterface.Client.Globals.UserID, ZvitClientInterface.Client.Globals.CurrentFirm, (long)_CurPropsDoc.FormCode);
            if (di != null)
            {
                // Delete and copy follow the form's read-only flag, which is false when no
                // document is in the properties panel.
                UpdateMenuItemsState(!p_readOnlyForm, true, "del", "copy");
                var selRows = GetDocInfoListRst<DataRow>();

                // During a toolbar drop-down, a single selection is replaced by the active row;
                // with nothing selected, the binding source's current row is used.
                if (selRows.Count <= 1 && ZvitClientInterface.Client.Globals.MainWindow.InProcDropDown && ugDocs.ActiveRow != null)
                    selRows = GetDocInfoListRst<DataRow>(new object[] { ugDocs.ActiveRow });

                if (selRows.Count == 0 && BSDocs.Current != null)
                    selRows.Add((BSDocs.Current as DataRowView).Row);
                bool hasPrep = false;
                bool hasSent = false;
                // hasPrep becomes true if any row is still in a state before sending, and hasSent
                // if any row is in the Sent state.
                foreach (var er in selRows)
                {
                    var sendstt = (ZvitInterface.DocSendStt)Convert.ToInt16(er["SENDSTT"]);
                    if (!hasPrep)
                        hasPrep = ZvitInterface.NaklFunction.IsPreceedingSendStatus(sendstt);
                    if (!hasSent)
                        hasSent = sendstt == ZvitInterface.DocSendStt.Sent;
                }

                UpdateMenuItemsState(hasPrep && !_Nav.CurNav.InTrash, hasPrep && !_Nav.CurNav.InTrash, "send_reestr");
                UpdateMenuItemsState(selRows.Count > 0, null, "exportPDF", "export");

                UpdateMenuItemsState(hasSent, hasSent, "sendAgain");

                if (_Nav.CurNav != null)
                {
                    UpdateMenuItemsState(_Nav.CurNav.InTrash, _Nav.CurNav.InTrash, "restore_from_trash");
                    // Restoring is allowed only inside the trash, and never for licence answer
                    // forms or GnauRisk documents.
                    if (ZvitInterface.NaklFunction.IsExciseLicenceAnswerForm(di.CharCode) || ZvitInterface.NaklFunction.IsGnauRiskDoc(di.FormCode))
                    {
                        UpdateMenuItemsState(false, false, "restore_from_trash");
                    }
                }
                var grouping = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("groupby_action"); // группировка доступна всегда
                if (grouping != null)
                {
                    UpdateMenuItemsState(true, true, grouping);
                    ((StateButtonTool)grouping).Checked = _GroupBoxEnabled;
                }
                UpdateMenuItemsState(false, false, "set_exclic_pay_done");
                // For a document still at _EntryType outside the trash, whose form's packet for
                // the period has appendixes, adding a free-form document or an attachment is
                // offered in place of a new statement.
                if (!_Nav.CurNav.InTrash && di.SendStt == (int)ZvitInterface.DocSendStt._EntryType)
                {
                    var packet = ZvitInterface.ObjHelper.GetReps.GetPacketDPAFormList(di.FormCode, _Nav.PerDate, 0, true, false);
                    if ((packet != null) && (packet.Appendixes != null) && (packet.Appendixes.Count > 0))
                    {
                        UpdateMenuItemsState(true, true, "excise_free_form", "addexcise");
                        UpdateMenuItemsState(false, false, "addnewexcise");
                    }
                }
            }
            else
                UpdateMenuItemsState(false, null, "restore_from_trash", "copy", "sendAgain", "exportPDF", "export", "del", "set_exclic_pay_done");
        }
        protected override bool IsUserAccessible(ZvitInterface.Adm.SettingsType st)
        {
            // Access is checked against this tab's subsystem.
            return ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), st, false);
        }
        public override ZvitInterface.SubSystems GetSubSystem()
        {
            return ZvitInterface.SubSystems.CURRFIRMEXCISEEQUIP;
        }

        protected override void PerformActionsAfterShowDocs()
        {
            // Re-initialises every row after a load and then realigns the child band with the new
            // layout.
            UGDocs.Rows.Refresh(RefreshRow.FireInitializeRow);
            RefreshGridColumnsView();
        }

        protected override void BeforeRefreshRst()
        {
            // The column-move handler is off during a registry refresh so layout rebuilding does
            // not trigger realignment; AfterRefreshRst reattaches it.
            UGDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;
        }
        protected override void AfterRefreshRst()
        {
            UGDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;
        }
        protected override object GetDefDataSource()
        {
            // The base data source must be a DataSet. Relation "R" links each "query" row's CODE
            // to the "extraction" rows with a matching IDPARENT, which gives the grid its child
            // band. If Add throws, for example when the relation already exists or a column is
            // missing, the data set is returned unchanged.
            var sourceObject = base.GetDefDataSource();
            var ds = (DataSet)sourceObject;
            try
            {            //предполагаем, что у нас одноуровневая аналитика поэтому выбираем по значению поля
                ds.Relations.Add("R", ds.Tables[MainTableName].Columns["CODE"], ds.Tables["extraction"].Columns["IDPARENT"]);
            }
            catch
            {
            }
            return sourceObject;
        }

        protected override ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams InitRstQryParams()
        {
            // Filters travel to the query through _Nav, so it is refreshed from the controls here;
            // the returned parameters object is empty.
            UpdateRstParams();
            return new ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams();
        }

        protected override void RefreshWhileTabChanging()
        {
            // On a tab change the view is refreshed with _DelayUpdating set, so the update is
            // postponed.
            _DelayUpdating = true;
            RefreshView();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose; base cleanup runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the filter panel is docked left, and the grid area fills the
        /// rest with the properties panel and splitter at the bottom. Grid, list, editor and button
        /// events are wired here. The interval editors start empty and disabled because period mode
        /// is checked at start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("0");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("1");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblNoDocs = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.pnlNav = new ZvitClientInterface.ZvitColorPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelFilling = new System.Windows.Forms.Panel();
            this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.pnlLicFilter = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.edLineNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.edRegNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.zvitColorLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.katottg = new ZvitDocFlowGUI.V2.HelperForms.UCSprEditorVert();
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
            ((System.ComponentModel.ISupportInitialize)(this.edLineNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRegNum)).BeginInit();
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
            this.panel5.Controls.Add(this.lblNoDocs);
            this.panel5.Controls.Add(this.ugDocs);
            this.panel5.Controls.Add(this.panelTop);
            this.panel5.Controls.Add(this.splProps);
            this.panel5.Controls.Add(this.pnlProps);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(270, 0);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel5.Size = new System.Drawing.Size(646, 626);
            this.panel5.TabIndex = 36;
            // 
            // lblNoDocs
            // 
            appearance1.TextHAlignAsString = "Center";
            this.lblNoDocs.Appearance = appearance1;
            this.lblNoDocs.Enabled = false;
            this.lblNoDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblNoDocs.Location = new System.Drawing.Point(134, 262);
            this.lblNoDocs.Name = "lblNoDocs";
            this.lblNoDocs.Size = new System.Drawing.Size(451, 38);
            this.lblNoDocs.TabIndex = 33;
            this.lblNoDocs.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.lblNoDocs.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.GroupByBox.Hidden = true;
            this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocs.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocs.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 6);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(640, 596);
            this.ugDocs.TabIndex = 34;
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
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(640, 3);
            this.splProps.TabIndex = 35;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(640, 21);
            this.pnlProps.TabIndex = 32;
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
            this.panel4.Size = new System.Drawing.Size(258, 568);
            this.panel4.TabIndex = 7;
            // 
            // panelFilling
            // 
            this.panelFilling.BackColor = System.Drawing.Color.White;
            this.panelFilling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilling.Location = new System.Drawing.Point(0, 562);
            this.panelFilling.Name = "panelFilling";
            this.panelFilling.Size = new System.Drawing.Size(258, 6);
            this.panelFilling.TabIndex = 37;
            // 
            // ulvNav
            // 
            this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.ulvNav.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulvNav.ItemSettings.DefaultImage = DFResource.empty16x16;
            this.ulvNav.ItemSettings.HideSelection = false;
            this.ulvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvNav.Location = new System.Drawing.Point(0, 438);
            this.ulvNav.Name = "ulvNav";
            this.ulvNav.Size = new System.Drawing.Size(258, 124);
            this.ulvNav.TabIndex = 1;
            this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.ulvNav.ViewSettingsList.MultiColumn = false;
            this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvNav_ItemActivated);
            // 
            // zvitColorLabel1
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance2;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 418);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(258, 20);
            this.zvitColorLabel1.TabIndex = 6;
            this.zvitColorLabel1.Text = "Статус";
            // 
            // pnlLicFilter
            // 
            this.pnlLicFilter.BackColor = System.Drawing.Color.White;
            this.pnlLicFilter.Controls.Add(this.label2);
            this.pnlLicFilter.Controls.Add(this.edLineNum);
            this.pnlLicFilter.Controls.Add(this.label3);
            this.pnlLicFilter.Controls.Add(this.edRegNum);
            this.pnlLicFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLicFilter.Location = new System.Drawing.Point(0, 320);
            this.pnlLicFilter.Name = "pnlLicFilter";
            this.pnlLicFilter.Size = new System.Drawing.Size(258, 98);
            this.pnlLicFilter.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(9, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 14);
            this.label2.TabIndex = 25;
            this.label2.Text = "Реєстраційний номер:";
            // 
            // edLineNum
            // 
            this.edLineNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "0";
            editorButton1.Tag = "0";
            editorButton1.Text = "X";
            this.edLineNum.ButtonsRight.Add(editorButton1);
            this.edLineNum.Location = new System.Drawing.Point(9, 70);
            this.edLineNum.Name = "edLineNum";
            this.edLineNum.Size = new System.Drawing.Size(243, 21);
            this.edLineNum.TabIndex = 24;
            this.edLineNum.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edLineNum_EditorButtonClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.Location = new System.Drawing.Point(9, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 14);
            this.label3.TabIndex = 23;
            this.label3.Text = "Номер лінії:";
            // 
            // edRegNum
            // 
            this.edRegNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Key = "1";
            editorButton2.Tag = "1";
            editorButton2.Text = "X";
            this.edRegNum.ButtonsRight.Add(editorButton2);
            this.edRegNum.Location = new System.Drawing.Point(9, 23);
            this.edRegNum.Name = "edRegNum";
            this.edRegNum.Size = new System.Drawing.Size(243, 21);
            this.edRegNum.TabIndex = 22;
            this.edRegNum.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edRegNum_EditorButtonClick);
            // 
            // zvitColorLabel2
            // 
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.zvitColorLabel2.Appearance = appearance3;
            this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zvitColorLabel2.Location = new System.Drawing.Point(0, 296);
            this.zvitColorLabel2.Name = "zvitColorLabel2";
            this.zvitColorLabel2.Size = new System.Drawing.Size(258, 24);
            this.zvitColorLabel2.TabIndex = 8;
            this.zvitColorLabel2.Text = "Відомості про обладнання";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.katottg);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 233);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(258, 63);
            this.panel3.TabIndex = 5;
            // 
            // katottg
            // 
            this.katottg.BackColor = System.Drawing.Color.Transparent;
            this.katottg.Caption = "КАТОТТГ:";
            this.katottg.ConditionName = "KATOTTG";
            this.katottg.ConditionsProvider = null;
            this.katottg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.katottg.EditorReadonly = false;
            this.katottg.Font = new System.Drawing.Font("Verdana", 9F);
            this.katottg.Location = new System.Drawing.Point(0, 0);
            this.katottg.Margin = new System.Windows.Forms.Padding(4);
            this.katottg.Name = "katottg";
            this.katottg.SelectedSprRow = null;
            this.katottg.Size = new System.Drawing.Size(258, 63);
            this.katottg.SprField = "NUM";
            this.katottg.SprName = "HBKATOTTG";
            this.katottg.TabIndex = 0;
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
            appearance4.TextHAlignAsString = "Center";
            appearance4.TextVAlignAsString = "Middle";
            this.lblR.Appearance = appearance4;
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
            this.cmbYear.ValueChanged += new System.EventHandler(this.cmbYear_ValueChanged);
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
            this.cmbMonth.ValueChanged += new System.EventHandler(this.cmbMonth_ValueChanged);
            // 
            // zclStatusNav
            // 
            appearance5.TextHAlignAsString = "Center";
            appearance5.TextVAlignAsString = "Middle";
            this.zclStatusNav.Appearance = appearance5;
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
            this.FianlPanel.Location = new System.Drawing.Point(6, 574);
            this.FianlPanel.Name = "FianlPanel";
            this.FianlPanel.Size = new System.Drawing.Size(258, 46);
            this.FianlPanel.TabIndex = 2;
            // 
            // ubAccept
            // 
            this.ubAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubAccept.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.ubAccept.Appearance.Options.UseFont = true;
            this.ubAccept.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubAccept.Location = new System.Drawing.Point(60, 0);
            this.ubAccept.Name = "ubAccept";
            this.ubAccept.Size = new System.Drawing.Size(154, 37);
            this.ubAccept.TabIndex = 14;
            this.ubAccept.Text = "Показати";
            this.ubAccept.Click += new System.EventHandler(this.ubAccept_Click);
            // 
            // UCExciseEquipRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnlNav);
            this.Name = "UCExciseEquipRst";
            this.Size = new System.Drawing.Size(916, 626);
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            this.pnlNav.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
            this.pnlLicFilter.ResumeLayout(false);
            this.pnlLicFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edLineNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRegNum)).EndInit();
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
    }
}
