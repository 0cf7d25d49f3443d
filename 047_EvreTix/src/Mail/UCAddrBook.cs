/*
 * Shows a mail address book as a tab control. A list view on the left offers the address kinds the
 * user may open, and a grid bound through bsAddrBook shows the rows of the chosen kind. Choosing a
 * kind sets _CurAddrType and calls UpdateGrid. UpdateGrid fetches rows from the IZMail service,
 * trims them in select-dialog mode, binds them, sets which columns show and refreshes the host
 * window's toolbar buttons. Filter edits in the grid are rebuilt into _FilterParams and, when they
 * change, start a 300 ms timer that reloads the grid. The add, edit and delete commands change the
 * bound table, and Save sends those changes back and reloads. Init fills the kind list after
 * construction, as Run does.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Threading;

using ZvitClientInterface;

using ZvitData;

using ZvitInterface;
using ZvitInterface.ExeCryptor;

using ZvitShared.Resource;

using ZvitClientInterface.Client;
using ZvitInterface.UniCrypt;
using Infragistics.Win.UltraWinListView;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using MELVILIA.Config;
using EvreTix.Properties;
using Infragistics.Win.UltraWinEditors;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#endregion

#pragma warning disable CS0169   // Ця змінна ніде не використовується
namespace EvreTix.Mail
{
    using Utils=ZvitClientInterface.Utils;
    /// <summary>
    /// Справочник адресов работы с почтовым сервером
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class UCAddrBook : UserControl, ITabUserControl2, ICustomToolCaption
    {
        /// <summary>
        /// Form group value checked in UpdateGrid: with it, part number 1 and the EDR-sign case no
        /// longer reset _PartNum to 0, but part 46 still does.
        /// </summary>
        private const int GRPTOPFU = 30;

        /// <summary>
        /// Set only in the constructor, by LoadLicSubSystems. While false, LoadTypesList leaves out
        /// the VAT-inspection and ETM kinds.
        /// </summary>
        private bool isVatReturn = false; 
        /// <summary>
        /// Host window given to the constructor, null for the parameterless one. When null, no
        /// saved grid view is loaded and the toolbar work in UpdateActions and
        /// UpdateAccessButtonTool is skipped.
        /// </summary>
        private ZvitClientInterface.IMainWindow _MainWnd = null;
        /// <summary>
        /// Kind whose rows are shown. It picks the service call, the visible columns and the button
        /// states, and starts as AddrLocal.
        /// </summary>
        private MailAddrType _CurAddrType;
        /// <summary>
        /// True inside a selection dialog. Init then shows only the requested kinds, UpdateGrid
        /// trims local rows by part number, and a double-click accepts the dialog instead of
        /// editing.
        /// </summary>
        private bool _ForSelectDialog = false;
        /// <summary>
        /// Raised while Init activates the starting item, so lwAddrType_ItemActivated returns at
        /// once and does not reload the grid. Init then loads the grid once itself.
        /// </summary>
        private bool _LockLWItemActivated = false;
        /// <summary>
        /// Wraps ultraGrid1 for the saved layout, the filter row, filter state and search.
        /// </summary>
        private ZvitClientInterface.GridController _GridCtrl;
        /// <summary>
        /// Callback for a hosting dialog, called after a kind change or a filter toggle. It
        /// receives whether the kind is not local and whether the filter row is shown.
        /// </summary>
        internal FormSelAddr.EnableToolbar EnabToolDlg;

        //завантаження грида после заповнення фільтра
        private FilteringConditions _FilterParams = new FilteringConditions();
        /// <summary>
        /// Returns the live conditions object. filter_off_Execute replaces it with a new instance,
        /// so a reference kept by a caller stops tracking the grid after that.
        /// </summary>
        public FilteringConditions FilterParams
        {
            get { return _FilterParams; }
        }
        public bool IsCertReq;

        /// <summary>
        /// Mail subsystem colour read from the global main window and applied by ColorComponents.
        /// </summary>
        private Color _ModuleColor;

        /// <summary>
        /// Set together with _PartnerEdrpou by EdrpouFilter. While true, Save passes that code to
        /// SaveAddrList, otherwise an empty string.
        /// </summary>
        private bool _IsEDRPOUFilterEnabled = false;
        private string _PartnerEdrpou = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinListView.UltraListView lwAddrType;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.BindingSource bsAddrBook;
        private ZvitClientInterface.ZvitColorPanel zcpNav;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTop;
        private ZvitClientInterface.ZvitColorLabel ulNav;

        /// <summary>
        /// Raised at the end of UpdateActions with the bound row count and whether the local kind
        /// is shown. It is raised even when _MainWnd is null, except when UpdateActions returns
        /// early for the local kind.
        /// </summary>
        public event Action<int, bool> UpdateExternalToolbar;

        /// <summary>
        /// 
        /// </summary>
        public UCAddrBook() : this(null)
        {
            // The chained constructor has already applied the module colour if a global main
            // window exists. This call replaces it with the base colour, and the subsystem
            // sub-colour is then applied on top.
            ColorComponents(ZvitColors.BaseColor);

            if (Client.Globals.MainWindow != null)
            {
                Client.Globals.MainWindow.ApplySubSysSubColor(this);
            }
        }

        /// <summary>
        /// Debounce timer for filter edits. Each real filter change restarts it, and only a tick
        /// after 300 ms without further changes reloads the grid.
        /// </summary>
        System.Windows.Forms.Timer _UpdateTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// LoadLicSubSystems must run before Init, because LoadTypesList reads isVatReturn. The
        /// saved grid view is loaded only when a host window is given.
        /// </summary>
        public UCAddrBook(ZvitClientInterface.IMainWindow w)
        {
            _MainWnd = w;
            _CurAddrType = MailAddrType.AddrLocal;
            InitializeComponent();

            this.ultraGrid1.BeforeRowFilterChanged += ultraGrid1_BeforeRowFilterChanged;

            _GridCtrl = new ZvitClientInterface.GridController(this.ultraGrid1);

            LoadLicSubSystems();
            if (w != null)
                _GridCtrl.LoadView();

            // Called with null arguments, the handler skips the filter-row substitution. It only
            // rebuilds _FilterParams from whatever column filters exist after the saved view was
            // loaded.
            ultraGrid1_BeforeRowFilterChanged(null, null);

            if (Client.Globals.MainWindow != null)
            {
                _ModuleColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.SubMail_Ora);
                ColorComponents(_ModuleColor);
            }

            _UpdateTimer.Interval = 300;
            _UpdateTimer.Tick += _UpdateTimer_Tick;
        }

        /// <summary>
        /// Disables itself before reloading, so a burst of filter edits leads to a single
        /// UpdateGrid.
        /// </summary>
        private void _UpdateTimer_Tick(object sender, EventArgs e)
        {
            _UpdateTimer.Enabled = false;
            UpdateGrid(null);
        }

        private void ColorComponents(Color clr)
        {
            zcpNav.BackColor = clr;
            pnlTop.BackColor = clr;
            ulNav.Appearance.BackColor = clr;
        }

        /// <summary>
        /// Write-only. Each set adds one more equality condition on RCVPARENT and stores the value
        /// for Save. The next rebuild in ultraGrid1_BeforeRowFilterChanged clears the conditions,
        /// dropping this one, while _PartnerEdrpou stays.
        /// </summary>
        public string EdrpouFilter
        {
            set
            {
                this._IsEDRPOUFilterEnabled = true;
                this._FilterParams.AddCond(
                    "RCVPARENT", 
                    FilteringConditionDataType.String, 
                    ConditionType.Equal, 
                    value);

                this._PartnerEdrpou = value;
            }
        }

        /// <summary>
        /// Part number from Init, -1 meaning none. UpdateGrid may reset it to 0, uses it to trim
        /// local rows in select mode, and activates the first row whose third column matches it.
        /// </summary>
        private int _PartNum = -1;
        /// <summary>
        /// Form group from Init: -1 by default, 0 from the short Init overload. UpdateGrid compares
        /// it with GRPTOPFU.
        /// </summary>
        private int _FormPrtGrp = -1;

        /// <summary>
        /// обновление фильтра, сформированного в сетке
        /// </summary>
        private void  ultraGrid1_BeforeRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventArgs e)
        {
            // Runs before the grid applies a change, so ColumnFilters still hold the old
            // conditions for the edited column. The loop below puts e.NewColumnFilter in place of
            // that column's filter.
            if (e != null)
                CustomFilterCondition.ReplaceFilterConditions(e);
            // Conditions are rebuilt from scratch on every change, so conditions added elsewhere,
            // such as by EdrpouFilter, do not survive.
            _FilterParams.Clear();
            foreach (ColumnFilter cf in this.ultraGrid1.DisplayLayout.Bands[0].ColumnFilters)
            {
                ColumnFilter curColFilter = cf;
                if (null != e)
                {
                    if (cf.Column.Key == e.NewColumnFilter.Column.Key)
                    {
                        curColFilter = e.NewColumnFilter;
                    }
                }

                if (curColFilter.FilterConditions.Count == 0)
                    continue;

                foreach (FilterCondition filterCondition in curColFilter.FilterConditions)
                {
                    // A condition without a compare value adds nothing.
                    if (null == filterCondition.CompareValue)
                    {
                        continue;
                    }
                    Type compareValType = filterCondition.CompareValue.GetType();
                    ConditionType condType;
                    // The grid's blanks and non-blanks choices become Empty and NoEmpty, the
                    // second matched by type name. Any other operator that FilterUtils cannot map
                    // is skipped.
                    if (compareValType == typeof(Infragistics.Win.UltraWinGrid.BlanksClass))
                    {
                        condType = ConditionType.Empty;
                    }
                    else if (compareValType.ToString() == "Infragistics.Win.UltraWinGrid.NonBlanksClass")
                    {
                        condType = ConditionType.NoEmpty;
                    }
                    else
                    {
                        condType = ConditionType.Equal;
                        ConditionType? condTypeNullable = FilterUtils.GetFilterConditionOperation(filterCondition.ComparisionOperator);
                        if (!condTypeNullable.HasValue)
                        {
                            continue;
                        }
                        condType = condTypeNullable.Value;
                    }
                    string fieldName = curColFilter.Column.Key;
                    object op = filterCondition.CompareValue;

                    // For string columns, Empty and NoEmpty carry an empty string as operand
                    // instead of the grid's marker object.
                    if (condType == ConditionType.Empty || condType == ConditionType.NoEmpty)
                        if (filterCondition.Column.DataType == typeof(string))
                            op = string.Empty;

                    _FilterParams.AddCond(curColFilter.Column.DataType, condType, fieldName, op);
                }
            }
            // Disabling and then enabling restarts the 300 ms countdown. Example: three edits 100
            // ms apart give one reload 300 ms after the last edit.
            if (_FilterParams.FilterChanged)
            {
                _UpdateTimer.Enabled = false;
                _UpdateTimer.Enabled = true;
            }
        }

        /// <summary>
        /// настройка операций строки фильтра
        /// </summary>
        private void SetFilterOperations()
        {
            // The DTEND filter cell is shown as a date picker with a day.month.year format.
            ultraGrid1.Rows.FilterRow.Cells["DTEND"].Style = ColumnStyle.Date;
            ultraGrid1.Rows.FilterRow.Cells["DTEND"].Column.Format = "dd.MM.yyyy";
            foreach (ColumnFilter cf in this.ultraGrid1.DisplayLayout.Bands[0].ColumnFilters)
            {
                // String columns offer equals, not-equals, contains and does-not-contain,
                // defaulting to contains. Dates offer equality and less/greater than, and int or
                // short columns offer only equality. Other types keep the grid defaults.
                if (cf.Column.DataType == typeof(string))
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals
                        | FilterOperatorDropDownItems.NotEquals
                        | FilterOperatorDropDownItems.Contains
                        | FilterOperatorDropDownItems.DoesNotContain;
                    cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                }
                else if (cf.Column.DataType == typeof(DateTime))
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals
                        | FilterOperatorDropDownItems.NotEquals
                        | FilterOperatorDropDownItems.LessThan
                        | FilterOperatorDropDownItems.GreaterThan;
                    cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
                }
                else if (cf.Column.DataType == typeof(int) || cf.Column.DataType == typeof(short))
                {
                    cf.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals
                        | FilterOperatorDropDownItems.NotEquals;
                    cf.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
                }
            }
        }

        /// <summary>
        /// Syncs the filter state with the grid, reloads the current kind and refreshes the
        /// buttons.
        /// </summary>
        public void RefreshView()
        {
            this._GridCtrl.ActualizeFilterState();
            this.UpdateGrid(null);
            UpdateActions();
            UpdateAccessButtonTool();
        }

        public MailAddrType AddrType
        {
            get { return _CurAddrType; }
        }

        public void Init(MailAddrType[] addrTypes, bool forSelectDialog)
        {
            _ForSelectDialog = forSelectDialog;
            // Same as the full Init with no part number (-1), no certificate request and form
            // group 0.
            this.Init(addrTypes, forSelectDialog, -1,false, 0);
        }

        /// <summary>
        /// Инициализация начальных значений
        /// </summary>
        public void Init(MailAddrType[] addrTypes, bool forSelectDialog, int partNum, bool isCertReq, int formPrtGrp)
        {
            // Stores the select-mode parameters before LoadTypesList rebuilds the list of kinds
            // the user has rights to.
            _ForSelectDialog = forSelectDialog;
            _PartNum = partNum;
            IsCertReq = isCertReq;
            _FormPrtGrp = formPrtGrp;
            LoadTypesList();

            // Outside select mode the first allowed kind is selected and made active, and this
            // method makes no UpdateGrid call itself.
            if (!_ForSelectDialog)
            {
                lwAddrType.Select();
                if (lwAddrType.Items.Count > 0)
                {
                    lwAddrType.SelectedItems.Add(lwAddrType.Items[0]);
                    lwAddrType.ActiveItem = lwAddrType.Items[0];
                }
            }
            else
            {
                //завантаження грида після заповнення фільтра
                UltraListViewItem fitem = null;
                lwAddrType.BeginUpdate();
                try
                {
                    // A listed kind stays visible only if addrTypes contains it, and vis counts
                    // those kinds. The navigation panel shows only when more than one is visible;
                    // for example, {AddrLocal, AddrPartner} with rights to both gives vis = 2 and
                    // the panel shown.
                    int vis = 0;
                    foreach (UltraListViewItem item in this.lwAddrType.Items)
                    {
                        bool visVal = false;
                        // Item tags hold MailAddrType values and are parsed back from their text.
                        MailAddrType itemAddrType = (MailAddrType)MailAddrType.Parse(
                            typeof(MailAddrType), 
                            item.Tag.ToString());
                        foreach (MailAddrType addrType in addrTypes)
                        {
                            if (addrType == itemAddrType)
                            {
                                vis++;
                                visVal = true;
                                break;
                            }
                        }
                        item.Visible = visVal;
                        if ((itemAddrType == MailAddrType.AddrLocal) && visVal)
                        {
                            fitem = item;
                        }
                    }
                    zcpNav.Visible = (vis > 1);
                }
                finally
                {
                    lwAddrType.EndUpdate();
                }
                // The local kind wins when it is visible, otherwise the first requested kind is
                // used. If that kind has no visible item, the loop below selects nothing. An empty
                // addrTypes throws here unless the local kind is visible.
                _CurAddrType = (fitem != null) ? MailAddrType.AddrLocal : addrTypes[0];

                //селектирование пункта дерева
                _LockLWItemActivated = true;
                // The lock stops the activation handler from loading the grid while the item is
                // activated. The single load follows below.
                try
                {
                    foreach (UltraListViewItem item in lwAddrType.Items)
                    {
                        if (((MailAddrType)MailAddrType.Parse(
                            typeof(MailAddrType), 
                            item.Tag.ToString()) == _CurAddrType) && item.Visible == true)
                        {

                            this.lwAddrType.Select();
                            this.lwAddrType.SelectedItems.Add(item);
                            item.Activate();
                            break;
                        }
                    }
                }
                finally
                {
                    _LockLWItemActivated = false;
                }

                //загрузка справочника
                UpdateGrid(null);
            }
        }
        /// <summary>
        /// Текущая выделенная строка
        /// </summary>
        public MailAddrBookDS.ADDRBOOKRow CurrRow
        {
            get
            {
                // Null when the binding source has no current item, for example on an empty list.
                if (bsAddrBook.Current != null)
                    return ((bsAddrBook.Current as DataRowView).Row as MailAddrBookDS.ADDRBOOKRow);
                else
                    return null;
            }
        }

        /// <summary>
        /// Запуск контрола
        /// </summary>
        public static void Run(IMainWindow w)
        {
            // Reuses the host's existing address-book tab if there is one, otherwise creates and
            // links a new one. Only a new control is initialised, with the local kind alone, so an
            // existing tab keeps its current kind and rows.
            UCAddrBook ucEDRPOU = null;
            bool needInitTypes = true;

            foreach (UserControl uc in w.TabUserControls)
            {
                if (uc is UCAddrBook)
                {
                    ucEDRPOU = (UCAddrBook)uc;
                    needInitTypes = false;
                    break;
                }
            }

            if (ucEDRPOU == null)
            {
                ucEDRPOU = new UCAddrBook(w);
                w.LinkControl(ucEDRPOU);
            }
            w.ActivateControl(ucEDRPOU);
            w.ApplySubSysSubColor(SubSystems.SubMail_Ora, ucEDRPOU);
            if (needInitTypes)
            {
                MailAddrType[] addrTypes = {MailAddrType.AddrLocal};
                ucEDRPOU.Init(addrTypes, false);
            }      
        }

        /// <summary>
        /// Обработчик Hide
        /// </summary>
        /// <returns></returns>
        public bool CloseQuery()
        {
            // Saves the grid layout before the tab closes. Closing is never refused.
            _GridCtrl.SaveView(true);
            return true;
        }

        #region ICustomToolCaption Members

        public string Caption
        {
            // The setter ignores its value, so the caption always comes from the resources.
            get
            {
                return MailResource.AddrBookCaption;
            }
            set
            {
            }
        }

        #endregion

        #region private

        /// <summary>
        /// загрузка ListView с видами справочников
        /// </summary>
        private void LoadTypesList()
        {
            // Kinds are added in a fixed order, each only with its mail access right. The local
            // and partner kinds are checked in every interop mode.
            lwAddrType.Items.Clear();

            if (SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_PART, false))
            {
                lwAddrType.Items.Add(MailAddrType.AddrLocal.ToString(), MailResource.AddrTypePart).Tag = MailAddrType.AddrLocal;
            }

            if (SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_PRTNR, false))
            {
                lwAddrType.Items.Add(MailAddrType.AddrPartner.ToString(), MailResource.AddrTypePartner).Tag = MailAddrType.AddrPartner;
            }

            // In the light interop mode only the local and partner kinds can appear.
            if (Client.Globals.InteropMode == PrgInteropMode.Light)
                return;

            if (SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_ORG, false))
            {
                lwAddrType.Items.Add(MailAddrType.AddrFirm.ToString(), MailResource.AddrTypePrivate).Tag = MailAddrType.AddrFirm;
            }

            if (SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_PDR, false))
            {
                lwAddrType.Items.Add(MailAddrType.AddrPDV.ToString(), MailResource.AddrTypePdr).Tag = MailAddrType.AddrPDV;
            }

            
            // The VAT-inspection and ETM kinds also need the licensed module that
            // LoadLicSubSystems looks for.
            if ((isVatReturn && SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_VATINSP, false)))
            {
                lwAddrType.Items.Add(MailAddrType.AddrVATINSP.ToString(), MailResource.AddrTypeTAXINSP).Tag = MailAddrType.AddrVATINSP;
            }

            if (isVatReturn && SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_ETM, false))
            {
                lwAddrType.Items.Add(MailAddrType.AddrETM.ToString(), MailResource.AddrTypeUDK).Tag = MailAddrType.AddrETM;
            }
        }



        /// <summary>
        /// Column captions that UpdateGrid applies for the partner kind.
        /// </summary>
        private static string deptStrUkr = "Філія";
        private static string edrpouStrUkr = "ЄДРПОУ";

        private void LoadLicSubSystems()
        {
            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            // Sets isVatReturn when the current firm's enabled module list holds the module number
            // below. The field is only ever set to true.
            List<int> list = protect.GetEnabledModules(Client.Globals.CurrentFirm);
            
            if (list.Contains(65552))
            { 
                isVatReturn = true; 
            }
        }

        private void ShowHideUseCrypt()
        {
            // USECRYPT is shown only for the AddrFirm kind.
            ultraGrid1.DisplayLayout.Bands[0].Columns["USECRYPT"].Hidden = !(_CurAddrType == MailAddrType.AddrFirm);
        }

        /// <summary>
        /// обновление грида
        /// </summary>
        private void UpdateGrid(MailAddrBookDS.ADDRBOOKDataTable dataTbl)
        {
            // When dataTbl is null the rows are fetched here for _CurAddrType. The isVatReturn
            // read later in this method is this local, not the field.
            IZMail data = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
            bool isVatReturn = false;

            // USESPECOP is shown only for the local kind, and only while the global
            // special-operation flag is on.
            ultraGrid1.DisplayLayout.Bands[0].Columns["USESPECOP"].Hidden = !(_CurAddrType == MailAddrType.AddrLocal);
            if (!Client.Globals.UseSpecOP)
                ultraGrid1.DisplayLayout.Bands[0].Columns["USESPECOP"].Hidden = true;

                        
            ShowHideUseCrypt();

            if (dataTbl == null)
            {
                // Partner rows are read with the current filter conditions inside
                // Utils.RunInThread. An exception thrown there is captured and rethrown here after
                // the call returns. Other kinds ignore _FilterParams and are read by kind with an
                // empty third argument.
                if (_CurAddrType == MailAddrType.AddrPartner)
                {
                    Exception ex = null;

                    Utils.RunInThread(delegate()
                                          {
                                              try
                                              {
                                                  dataTbl = data.GetAllPartnerAddr(Client.Globals.CurrentFirm, true, this._FilterParams);
                                              }
                                              catch (Exception ex1)
                                              {
                                                  ex = ex1;
                                              }
                                          });
                    if (ex != null)
                        throw ex;
                }
                else
                    dataTbl = data.GetAddrListByType(_CurAddrType, Client.Globals.CurrentFirm, string.Empty);
            }

            // Resets the part number to 0 in two cases: when the form group is not GRPTOPFU and
            // the part is 1 or the host reports an EDR sign, and whenever the part is 46. Example:
            // part 1 with group 30 stays 1, part 1 with group -1 becomes 0, part 46 with group 30
            // becomes 0.
            if (_FormPrtGrp != GRPTOPFU && (_PartNum == 1 || (Client.Globals.MainWindow != null && Client.Globals.MainWindow.IsEDRSign())) || (_PartNum == 46))
                _PartNum = 0;

            // In select mode on the local kind, a row is kept only if RCVPARENT is null or equals
            // one of the two allowed values, and only if DTEND is set. Example: part 3 allows "3"
            // and "24"; part 5 allows "5" and "-1".
            if (_ForSelectDialog && (_CurAddrType == MailAddrType.AddrLocal) && (_PartNum >= 0))
            {
                bool hasInvalid = true;
                int[] arrPartNumMain = new int[2]{_PartNum, -1};
                if (_PartNum == 3)
                    arrPartNumMain[1] = 24;
                else 
                    if (isVatReturn)
                        arrPartNumMain[1] = 1;
                    else
                        arrPartNumMain[1] = -1;

                // Removes one row per pass and restarts the scan, because each removal shifts the
                // later indexes. The loop ends after a full pass removes nothing.
                while (hasInvalid)
                {
                    hasInvalid = false;
                    for (int i = 0; i < dataTbl.Count; i++)
                    {
                        if (!dataTbl[i].IsRCVPARENTNull() && (dataTbl[i].RCVPARENT != arrPartNumMain[0].ToString() && dataTbl[i].RCVPARENT != arrPartNumMain[1].ToString()))
                        {
                            dataTbl.Rows.RemoveAt(i);
                            hasInvalid = true;
                            break;
                        }

                        if (dataTbl[i].IsDTENDNull())
                        {
                            dataTbl.Rows.RemoveAt(i);
                            hasInvalid = true;
                            break;
                        }
                    }
                }               
            }

            // Binding a new table resets the list, which raises ListChanged and so refreshes the
            // buttons.
            bsAddrBook.DataSource = dataTbl;

            // With a part number, the first row whose third column in the designer list
            // (RCVPARENT) equals it becomes active and the only selected row.
            if (_PartNum >= 0)
            {
                for (UltraGridRow r = ultraGrid1.Rows.Count == 0 ? null : ultraGrid1.Rows[0]; r != null; r = r.GetSibling(SiblingRow.Next))
                {
                    UltraGridColumn PartnerId = ultraGrid1.DisplayLayout.Bands[0].Columns[2] as UltraGridColumn;
                    if (r.Cells[PartnerId.Key].Value.ToString() == _PartNum.ToString())
                    {
                        ultraGrid1.ActiveRow = r;
                        ultraGrid1.Selected.Rows.Clear();
                        ultraGrid1.Selected.Rows.Add(r);
                        break;
                    }
                }
            }

            // For the VAT-inspection and ETM kinds, the row whose CODE equals the user-config
            // value stored under "rec-" plus the kind name is selected and activated. An empty or
            // missing value selects nothing.
            if (_CurAddrType == MailAddrType.AddrVATINSP || _CurAddrType == MailAddrType.AddrETM)
            {
                string sOKPO;
                if (UserConfig.GetParam(UserConfig.GetConfig(this.GetType().Name), "rec-" + _CurAddrType, out sOKPO))
                {
                    if (!string.IsNullOrEmpty(sOKPO))
                    {
                        foreach (UltraGridRow r in ultraGrid1.Rows)
                        {
                            if (r.IsDataRow)
                            {
                                object o = r.Cells["CODE"].Value;
                                if (o != null && o != DBNull.Value)
                                    if (sOKPO == o.ToString())
                                    {
                                        ultraGrid1.Selected.Rows.Clear();
                                        ultraGrid1.Selected.Cells.Clear();
                                        ultraGrid1.Selected.Rows.Add(r);
                                        r.Activate();
                                        break;
                                    }
                            }

                        }
                    }
                }
            }

            // Resulting RCVPARENT state: shown with caption "Код" for the VAT-inspection and ETM
            // kinds, shown with the ЄДРПОУ caption for partners, and hidden for the other kinds.
            // DTEND is hidden only for the first two.
            if (_CurAddrType == MailAddrType.AddrVATINSP || _CurAddrType == MailAddrType.AddrETM)
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns["DTEND"].Hidden = true;
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = false;
            }
            else
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns["DTEND"].Hidden = false;
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = true;
            }


            if (_CurAddrType != MailAddrType.AddrPartner)
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVDEPT"].Hidden = true;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Header.Caption = "Код";
            }
            else
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVDEPT"].Hidden = false;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["RCVDEPT"].Header.Caption = deptStrUkr;
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = false;
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Header.Caption = edrpouStrUkr;
            }

            // CODENDS is hidden only if the band actually has that column.
            if (ultraGrid1.DisplayLayout.Bands[0].Columns.IndexOf("CODENDS") >= 0)
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns["CODENDS"].Hidden = true;
            }

            UpdateActions();
            UpdateAccessButtonTool();

            // The DTEND header is centred and never trimmed; with header wrapping on, it can use
            // several lines.
            UltraGridColumn uc = ultraGrid1.DisplayLayout.Bands[0].Columns["DTEND"];
            uc.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            uc.Header.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            uc.Header.Appearance.TextTrimming = Infragistics.Win.TextTrimming.None;

            ultraGrid1.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            ultraGrid1.DisplayLayout.Override.HeaderAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            ultraGrid1.DisplayLayout.Override.DefaultRowHeight = 22;
            ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;

            // Column widths are fitted after the column visibility above is final.
            ResizeGridColumns();
        }

        /// <summary>
        /// сохранение справочника
        /// </summary>
        private void Save(long code, bool needUpdateGrid)
        {
            // Only the table's pending changes (added, edited or deleted rows) are sent, together
            // with the kind, firm, optional partner code and the given code. Any sent change
            // forces a reload, so needUpdateGrid false only skips the reload when nothing changed.
            IZMail data = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;
            
            DataTable dt = ((bsAddrBook.DataSource as MailAddrBookDS.ADDRBOOKDataTable).GetChanges());
            if (dt != null && dt.Rows.Count > 0)
            {
                data.SaveAddrList(
                    dt as MailAddrBookDS.ADDRBOOKDataTable, 
                    _CurAddrType, Client.Globals.CurrentFirm, 
                    this._IsEDRPOUFilterEnabled ? this._PartnerEdrpou : string.Empty, code, true);
                needUpdateGrid = true;
            }
            if (needUpdateGrid)
                UpdateGrid(null);
        }

        /// <summary>
        /// Обновление кнопок в панели инструментов, в мню, в меню инструментов
        /// </summary>
        private void UpdateActions()
        {
            // All button work needs the host window. Without one, only the event at the end runs.
            if (_MainWnd != null) 
            {
                // RefreshAddrCert is enabled only for a non-empty partner list.
                ButtonTool bt = _MainWnd.GetButtonToolByName("RefreshAddrCert");
                if (bt != null)
                    bt.SharedProps.Enabled = (bsAddrBook.List.Count != 0 && _CurAddrType == MailAddrType.AddrPartner);
                // update_org_certs is shown and enabled together, only for partners while
                // Globals.InZvit is set.
                bt = _MainWnd.GetButtonToolByName("update_org_certs");

                if (bt != null)
                    bt.SharedProps.Enabled = bt.SharedProps.Visible =
                        _CurAddrType == MailAddrType.AddrPartner && Client.Globals.InZvit;

                // For the local kind without InZvit, the record commands are disabled and
                // check_cert is hidden. The method then returns before raising
                // UpdateExternalToolbar.
                if (_CurAddrType == MailAddrType.AddrLocal && !ZvitClientInterface.Client.Globals.InZvit)
                {
                    bt = _MainWnd.GetButtonToolByName("add_rec");
                    if (bt != null)
                        bt.SharedProps.Enabled = false;
                    bt = _MainWnd.GetButtonToolByName("edit_rec");
                    if (bt != null)
                        bt.SharedProps.Enabled = false;
                    bt = _MainWnd.GetButtonToolByName("del_rec");
                    if (bt != null)
                        bt.SharedProps.Enabled = false;
                    bt = _MainWnd.GetButtonToolByName("check_cert");
                    if (bt != null)
                        bt.SharedProps.Visible = false;
                    return;
                }
                else
                {
                    bt = _MainWnd.GetButtonToolByName("add_rec");
                    if (bt != null)
                        bt.SharedProps.Enabled = bt.SharedProps.Visible = true;

                    // Otherwise adding is always allowed, while edit, delete and check_cert depend
                    // on whether the list has rows.
                    if (bsAddrBook.List.Count == 0)
                    {
                        bt = _MainWnd.GetButtonToolByName("edit_rec");
                        if (bt != null)
                            bt.SharedProps.Enabled = false;
                        bt = _MainWnd.GetButtonToolByName("del_rec");
                        if (bt != null)
                            bt.SharedProps.Enabled = false;
                        bt = _MainWnd.GetButtonToolByName("check_cert");
                        if (bt != null)
                            bt.SharedProps.Visible = false;
                    }
                    else
                    {
                        bt = _MainWnd.GetButtonToolByName("edit_rec");
                        if (bt != null)
                            bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
                        bt = _MainWnd.GetButtonToolByName("del_rec");
                        if (bt != null)
                            bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
                        bt = _MainWnd.GetButtonToolByName("check_cert");
                        if (bt != null)
                            bt.SharedProps.Visible = bt.SharedProps.Visible = true;
                    }
                    // The generic edit and del buttons stay hidden while this control drives the
                    // toolbar.
                    bt = _MainWnd.GetButtonToolByName("edit");
                    if (bt != null)
                        bt.SharedProps.Visible = false;
                    bt = _MainWnd.GetButtonToolByName("del");
                    if (bt != null)
                        bt.SharedProps.Visible = false;
                }             
            }

            if (this.UpdateExternalToolbar != null)
                this.UpdateExternalToolbar(bsAddrBook.List.Count, _CurAddrType == MailAddrType.AddrLocal);
        }

        /// <summary>
        /// Обработка выбора типа справочника
        /// </summary>
        private void lwAddrType_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            // Ignored while Init activates its starting item.
            if (_LockLWItemActivated)
                return;

            // Switching kind reloads the grid, but the conditions in _FilterParams are kept from
            // the previous kind.
            _CurAddrType = (MailAddrType)MailAddrType.Parse(typeof(MailAddrType), e.Item.Tag.ToString());
            UpdateGrid(null);
            if (EnabToolDlg != null)
            {
                EnabToolDlg(_CurAddrType != MailAddrType.AddrLocal, !ultraGrid1.Rows.FilterRow.Hidden);
            }

            if (_MainWnd != null)
            {
                // In the light interop mode without InZvit, the local kind's record buttons are
                // disabled again after UpdateGrid has set them.
                if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Light && _CurAddrType == MailAddrType.AddrLocal && !ZvitClientInterface.Client.Globals.InZvit)
                {
                    ButtonTool bt = _MainWnd.GetButtonToolByName("add_rec");
                    if (bt != null && bt.SharedProps.Enabled)
                        bt.SharedProps.Enabled = false;
                    bt = _MainWnd.GetButtonToolByName("edit_rec");
                    if (bt != null && bt.SharedProps.Enabled)
                        bt.SharedProps.Enabled = false;
                    bt = _MainWnd.GetButtonToolByName("del_rec");
                    if (bt != null && bt.SharedProps.Enabled)
                        bt.SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// обработчик add_rec 
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            // Needs the mail back-office right. The check runs with its last argument true, while
            // the button checks in UpdateAccessButtonTool pass false.
            if (!SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_Back, true))
                return;

            // AddNew appends a pending row and makes it current. Its kind and code 0 are set, plus
            // the current firm for the partner, firm and PDV kinds, before the edit form opens.
            bsAddrBook.AddNew();
            DataRowView dr = bsAddrBook.Current as DataRowView;
            MailAddrBookDS.ADDRBOOKRow addrBookRow = (dr.Row as MailAddrBookDS.ADDRBOOKRow);
            dr.BeginEdit();
            try
            {
                addrBookRow.RCVTYPE = Convert.ToInt32(_CurAddrType);
                addrBookRow.CODE = 0;
                if (_CurAddrType == MailAddrType.AddrPartner || _CurAddrType == MailAddrType.AddrFirm || _CurAddrType == MailAddrType.AddrPDV)
                {
                    addrBookRow.RCVORG = Client.Globals.CurrentFirm;
                }
                // If the form is cancelled, CancelEdit discards the pending row.
                if (FormAddrBookRec.ShowForm(Client.Globals.MainForm, addrBookRow, true))
                {
                    // can add only for local addr book
                    addrBookRow.TESTADDR = (short)(_CurAddrType == MailAddrType.AddrLocal ? 1 : 0);
                    {
                        // A partner row without RCVPARENT is rejected with a message and its edit
                        // cancelled, so nothing is saved.
                        bool success = true;
                        if (_CurAddrType == MailAddrType.AddrPartner && String.IsNullOrEmpty(addrBookRow["RCVPARENT"].ToString()))
                        {
                            MsgBox.Show(MailResource.EmptyEdrpou, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dr.CancelEdit();
                            success = false;
                        }
                        if (success)
                        {
                            // EndEdit commits the row as added, so GetChanges in Save picks it up.
                            // Save then sends it and reloads the grid.
                            dr.EndEdit();   // here event handler will update | save row
                            Save(0, true);
                        }
                    }
                }
                else
                {
                    dr.CancelEdit();
                }

            }
            catch (Exception ex) // send by check, delete row
            {
                // On any failure the new row is committed, removed from the list, and the
                // exception is rethrown.
                dr.EndEdit();
                bsAddrBook.Remove(dr);
                throw ex;
            }
        }
        /// <summary>
        /// обработчик edit_rec 
        /// </summary>
        public void edit_rec_Execute(ToolBase tool)
        {
            // Needs the same back-office right as adding.
            if (!SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_Back, true))
                return;

            // Does nothing without a current row.
            if (bsAddrBook.Current == null)
                return;
            DataRowView dr = bsAddrBook.Current as DataRowView;
            MailAddrBookDS.ADDRBOOKRow addrBookRow = (dr.Row as MailAddrBookDS.ADDRBOOKRow);
            dr.BeginEdit();
            try
            {
                // The form is owned by the parent control when there is one, otherwise by the main
                // form.
                if (FormAddrBookRec.ShowForm(this.Parent == null ? Client.Globals.MainForm : this.Parent, addrBookRow, true))
                {
                    // Partner and firm rows are assigned to the current firm before saving; PDV
                    // rows are not, unlike in add_rec.
                    if (_CurAddrType == MailAddrType.AddrPartner || _CurAddrType == MailAddrType.AddrFirm)
                        addrBookRow.RCVORG = Client.Globals.CurrentFirm;
                    dr.EndEdit();   // here event handler will update | save row
                    Save(0, true);
                }
                else
                    dr.CancelEdit();
                // UpdateMenu runs whether the edit was saved or cancelled.
                UpdateMenu();
            }
            catch (Exception ex)
            {
                // Any failure cancels the edit before rethrowing.
                dr.CancelEdit();
                throw ex;
            }
        }

        /// <summary>
        /// обработчик del_rec 
        /// </summary>
        public void del_rec_Execute(ToolBase tool)
        {
            // Deleting uses its own right, separate from adding and editing.
            if (!SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_BackDel, true))
                return;

            if (bsAddrBook.Current == null)
                return;

            if (MsgBox.Show("Видалити виділені записи?", Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<MailAddrBookDS.ADDRBOOKRow> deleteLst = new List<MailAddrBookDS.ADDRBOOKRow>();
                List<long> certIds = new List<long>();
                // The selected rows are collected into a list before any is deleted. Rows already
                // marked deleted are skipped.
                foreach (DataRow dr in Utils.GetGridSelectedRows(this.ultraGrid1))
                {
                    deleteLst.Add(dr as MailAddrBookDS.ADDRBOOKRow);
                }

                for (int i = 0; i < deleteLst.Count; i++)
                {
                    if (deleteLst[i].RowState != DataRowState.Deleted)
                        deleteLst[i].Delete();
                }
                // Save sends the deletions and reloads the grid.
                Save(0, true);

                ZvitInterface.ObjHelper.GetIMail.ClearAddrbspecOpForOrg(Client.Globals.CurrentFirm, certIds.ToArray());
            }
        }

        #region Синхронизация сроков действия сертификатов

        private void update_org_certs_Execute(ToolBase tool)
        {
            // Asks the certificate service to update partner certificates for the current firm and
            // user. The grid is not reloaded here.
            var srv = MELVILIAEnvironment.GetObject<ICert>();
            srv.UpdatePartnerCert(Client.Globals.CurrentFirm, Client.Globals.UserID, null);
        }
     
        #endregion

        /// <summary>
        /// обработчик RefreshAddrCert 
        /// </summary>
        public void RefreshAddrCert_Execute(ToolBase tool)
        {
            // Works on the selected grid rows only. Rows missing RCVPARENT or CODE are skipped.
            object[] selectedRows = GridController.GetSelectedRows(this.ultraGrid1, false);
            if (selectedRows == null || selectedRows.Length == 0)
                return;
            IZMail iZMail = MELVILIAEnvironment.GetObject<IZMail>();
            foreach (object row in selectedRows)
            {
                UltraGridRow gridRow = row as UltraGridRow;
                object rowEdrpou = gridRow.GetCellValue("RCVPARENT");
                if (rowEdrpou != null && rowEdrpou != DBNull.Value)
                {
                    string edrpou = rowEdrpou.ToString();
                    object rowCode = gridRow.GetCellValue("CODE");
                    if (rowCode != null && rowCode != DBNull.Value)
                    {
                        long code = Convert.ToInt64(rowCode);
                        string subject;
                        string issuer;
                        byte[] cert;
                        // A download is tried only when no certificate is found locally for the
                        // code. A certificate already found is left as it is.
                        if (!PartnerCertHelper.GetCert(edrpou, false, out subject, out issuer, out cert) || cert == null)
                        {
                            LoadCertResult result = PartnerCertHelper.DownloadCert(edrpou, string.Empty, out subject, out issuer, out cert);
                            // An unreachable certificate authority ends the whole run after a
                            // message. A certificate that is not found stops the loop, so later
                            // selected rows are not processed.
                            if (result == LoadCertResult.AcskNotAvailable)
                            {
                                MsgBox.Show(
                                    Resources.LoadCertErrorConnectACSK,
                                    MessageBoxIcon.Hand);
                                return;
                            }
                            if (result == LoadCertResult.CertNotFound)
                                break;
                            if (result == LoadCertResult.Success)
                            {
                                // A downloaded certificate is stored against the row's CODE only
                                // if its extended info can be read. The grid is not reloaded
                                // afterwards.
                                UAExtCertInfo certInfo = new UAExtCertInfo();
                                if (UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref certInfo) == WResult.Success)
                                    iZMail.UpdateAddrCert(code, cert, certInfo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// обработчик check_cert 
        /// </summary>
        void check_cert_Execute(ToolBase tool)
        {
            object rowValue = null;
            string edrpou = string.Empty;
            StringBuilder loadErrs = new StringBuilder();
            UltraGridRow gridRow = null;

            // Counts the certificates found for the selected rows and reports none, one or
            // several.
            object[] selectedRows =  GridController.GetSelectedRows(this.ultraGrid1, false);
            int certCnt = 0;
            if (selectedRows == null || selectedRows.Length == 0)
                return;

            ICert data = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (ICert)) as ICert;

            foreach (object row in selectedRows)
            {
                gridRow = row as UltraGridRow;
                // The lookup key is RCVPARENT, or CERTSERIAL when that is empty. Rows with neither
                // are skipped.
                rowValue = gridRow.GetCellValue("RCVPARENT");
                if (rowValue == null || rowValue == DBNull.Value)
                {
                    rowValue = gridRow.GetCellValue("CERTSERIAL");
                    if (rowValue == null || rowValue == DBNull.Value)
                        continue;
                }
                edrpou = rowValue.ToString();
                string subject = string.Empty;
                string issuer = string.Empty;
                byte[] cert = null;
                // Local rows are looked up by CERTSERIAL in the certificate register, and each
                // register row returned adds one to the count. Other kinds add one per row whose
                // certificate is found locally. Example: two partner rows both found give the
                // plural message.
                if (_CurAddrType == MailAddrType.AddrLocal)
                {
                    rowValue = gridRow.GetCellValue("CERTSERIAL");
                    if (rowValue != null && rowValue != DBNull.Value)
                    {
                        edrpou = rowValue.ToString();
                        foreach (ZvitData.CertDS.CERTIFRow r in  data.GetSertReestr(edrpou, edrpou, null, true))
                        {
                            certCnt++;
                            cert = r.CERTDATA;
                        }
                    }
                }
                else
                {
                    if (PartnerCertHelper.GetCert(edrpou, false, out subject, out issuer, out cert) && cert != null)
                        certCnt++;
                }
            }
            if (loadErrs.ToString().Length > 0)
            {
                FormTextPrm.CallFormTextPrmNoModal(loadErrs.ToString(), "Виявлено помилки", "CertVerify");
                return;
            }
            // Message by count: 0 means not found, 1 gives the singular message, and more give the
            // plural one.
            string message = "Сертифікати не знайдені";
            if (certCnt == 1)
                message = "Сертифікат вірний";
            else if (certCnt > 1)
                message = "Сертифікати вірні";
            MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// обработчик filter  
        /// </summary>
        public void filter_on_Execute(ToolBase tool)
        {
            // Shows the filter row, then sets the operators for each column type, then tells a
            // hosting dialog.
            _GridCtrl.FilterOn();
            SetFilterOperations();
            if (EnabToolDlg != null)
            {
                EnabToolDlg(_CurAddrType != MailAddrType.AddrLocal, !ultraGrid1.Rows.FilterRow.Hidden);
            }
        }

        /// <summary>
        /// обработчик filter  
        /// </summary>
        public void filter_off_Execute(ToolBase tool)
        {
            // Hides the filter row and swaps in an empty condition set before reloading, so
            // partner rows are read without filters.
            _GridCtrl.FilterOff();
            this._FilterParams = new FilteringConditions();
            this.UpdateGrid(null);
            if (EnabToolDlg != null)
            {
                EnabToolDlg(_CurAddrType != MailAddrType.AddrLocal, !ultraGrid1.Rows.FilterRow.Hidden);
            }
        }

        /// <summary>
        /// обработчик find
        /// </summary>
        public void find_Execute(ToolBase tool)
        {
            _GridCtrl.Search();
        }

        private void UCAddrBook_Load(object sender, EventArgs e)
        {
            // On load, RCVPARENT is shown only for the ETM kind. UpdateGrid sets it again on every
            // reload.
            if (_CurAddrType == MailAddrType.AddrETM)
            {
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = false;
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = false;
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = false;
            }
            else
                ultraGrid1.DisplayLayout.Bands[0].Columns["RCVPARENT"].Hidden = true;
        }

        private void bsAddrBook_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change in the bound list, including the reset from binding a new table,
            // refreshes the buttons.
            UpdateActions();
            UpdateAccessButtonTool();
        }

        private void ultraGrid1_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // In select mode a double-click accepts the dialog by setting the parent form's
            // DialogResult, which closes a modal form.
            if (_ForSelectDialog)
            {
                if (this.Parent != null && this.Parent is System.Windows.Forms.Form)
                {
                    (this.Parent as System.Windows.Forms.Form).DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Otherwise the local kind opens the editor only while edit_rec is enabled. Other
                // kinds always try, and edit_rec_Execute still checks the right.
                if (_CurAddrType == MailAddrType.AddrLocal)
                {
                    ButtonTool bt = _MainWnd.GetButtonToolByName("edit_rec");

                    if (bt != null && !bt.SharedProps.Enabled)
                        return;
                }

                edit_rec_Execute(null);
            }
        }

        public void ChangeToolsCaption()
        {
            // Renames the record commands through the global main window.
            IMainWindow mw = Client.Globals.MainWindow;

            mw.SetMenuItemCaption("add_rec", Resources.AddDest);
            mw.SetMenuItemCaption("edit_rec", Resources.EditDest);
            mw.SetMenuItemCaption("del_rec", Resources.DelDest);            
        }

        #region UI

        #region methods

        private void UpdateAccessButtonTool()
        {
            // Applies access rights on top of what UpdateActions chose. Without the back-office
            // right, add and edit are disabled and hidden. Delete is kept only with the delete
            // right. Buttons that are already disabled are left alone.
            if (_MainWnd == null)
                return;

            ButtonTool buttonTool = null;

            if (!SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_Back, false))
            {
                buttonTool = _MainWnd.GetButtonToolByName("add_rec");
                if (buttonTool != null && buttonTool.SharedProps.Enabled)
                    buttonTool.SharedProps.Enabled = buttonTool.SharedProps.Visible = false;
                buttonTool = _MainWnd.GetButtonToolByName("edit_rec");
                if (buttonTool != null && buttonTool.SharedProps.Enabled)
                    buttonTool.SharedProps.Enabled = buttonTool.SharedProps.Visible = false;
            }
            buttonTool = _MainWnd.GetButtonToolByName("del_rec");
            if (buttonTool != null && buttonTool.SharedProps.Enabled)
                buttonTool.SharedProps.Enabled = buttonTool.SharedProps.Visible
                    = SubSystemAccess.IsAccess(SubSystems.SubMail_Ora, SettingsType.SetMail_BackDel, false) ? true : false;

            // find is enabled only when the grid has rows.
            if (ultraGrid1.Rows.Count > 0)
            {
                buttonTool = _MainWnd.GetButtonToolByName("find");
                buttonTool.SharedProps.Enabled = true;
            }
            else
            {
                buttonTool = _MainWnd.GetButtonToolByName("find");
                buttonTool.SharedProps.Enabled = false;
            }
        }

        public void UpdateMenu()
        {
            // Syncs the filter state, then refreshes the buttons without reloading the grid.
            _GridCtrl.ActualizeFilterState();
            UpdateActions();
        }

        public void ResizeGridColumns()
        {
            if (this.ultraGrid1 == null || this.ultraGrid1.DisplayLayout == null)
                return;

            // Columns are sized to the content of the visible rows and stretched to fill the grid
            // width.
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGrid1.DisplayLayout.PerformAutoResizeColumns(false,
                Infragistics.Win.UltraWinGrid.PerformAutoSizeType.VisibleRows);
        }
        #endregion methods

        #endregion UI

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid binds to bsAddrBook with sixteen fixed columns, allows no
        /// in-grid add, delete or edit, and selects a single row. The list view of kinds sits in
        /// zcpNav beside pnlMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ADDRBOOK", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAddrBook));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVPARENT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTSERIAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVEMAIL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USESPECOP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPNPARTNER");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USECRYPT", -1, 5392893);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DTEND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVDEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WEBSERVICE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WEBSERVICEADDR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODENDS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TESTADDR");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsAddrBook = new System.Windows.Forms.BindingSource(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lwAddrType = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ulNav = new ZvitClientInterface.ZvitColorLabel();
            this.zcpNav = new ZvitClientInterface.ZvitColorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddrBook)).BeginInit();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwAddrType)).BeginInit();
            this.zcpNav.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.bsAddrBook;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn15.Header.VisiblePosition = 1;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn16.Header");
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.MinWidth = 100;
            ultraGridColumn16.ForceApplyResources = "Header";
            ultraGridColumn17.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn18.Header");
            ultraGridColumn18.Header.VisiblePosition = 2;
            ultraGridColumn18.MinWidth = 135;
            ultraGridColumn18.Width = 292;
            ultraGridColumn18.ForceApplyResources = "Header";
            ultraGridColumn19.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(ultraGridColumn19.Header, "ultraGridColumn19.Header");
            ultraGridColumn19.Header.VisiblePosition = 5;
            ultraGridColumn19.MinWidth = 180;
            ultraGridColumn19.Width = 180;
            ultraGridColumn19.ForceApplyResources = "Header";
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn20.Header.VisiblePosition = 6;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn21.Header");
            ultraGridColumn21.Header.VisiblePosition = 7;
            ultraGridColumn21.Hidden = true;
            resources.ApplyResources(ultraGridColumn21, "ultraGridColumn21");
            ultraGridColumn21.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn21.ForceApplyResources = "Header|";
            ultraGridColumn22.Header.VisiblePosition = 8;
            ultraGridColumn22.Hidden = true;
            resources.ApplyResources(ultraGridColumn23.Header, "ultraGridColumn23.Header");
            ultraGridColumn23.Header.VisiblePosition = 9;
            ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn23.ForceApplyResources = "Header";
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn24.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            resources.ApplyResources(ultraGridColumn24.Header, "ultraGridColumn24.Header");
            ultraGridColumn24.Header.VisiblePosition = 4;
            resources.ApplyResources(ultraGridColumn24, "ultraGridColumn24");
            ultraGridColumn24.MinWidth = 100;
            ultraGridColumn24.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn24.Width = 280;
            ultraGridColumn24.ForceApplyResources = "Header|";
            ultraGridColumn25.Header.VisiblePosition = 10;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn25.MinWidth = 100;
            ultraGridColumn26.Header.VisiblePosition = 11;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 12;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 13;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 14;
            ultraGridColumn29.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29});
            this.ultraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance1;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ultraGrid1_DoubleClickCell);
            // 
            // bsAddrBook
            // 
            this.bsAddrBook.DataSource = typeof(ZvitData.MailAddrBookDS.ADDRBOOKDataTable);
            this.bsAddrBook.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bsAddrBook_ListChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.ultraGrid1);
            this.pnlMain.Controls.Add(this.pnlTop);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Name = "pnlTop";
            // 
            // lwAddrType
            // 
            this.lwAddrType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.lwAddrType, "lwAddrType");
            this.lwAddrType.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lwAddrType.ItemSettings.DefaultImage = Resources.empty16x16;
            this.lwAddrType.ItemSettings.HideSelection = false;
            this.lwAddrType.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lwAddrType.Name = "lwAddrType";
            this.lwAddrType.View = (Infragistics.Win.UltraWinListView.UltraListViewStyle)2;
            this.lwAddrType.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lwAddrType_ItemActivated);
            // 
            // ulNav
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.ulNav.Appearance = appearance2;
            resources.ApplyResources(this.ulNav, "ulNav");
            this.ulNav.Name = "ulNav";
            // 
            // zcpNav
            // 
            this.zcpNav.Controls.Add(this.lwAddrType);
            this.zcpNav.Controls.Add(this.ulNav);
            resources.ApplyResources(this.zcpNav, "zcpNav");
            this.zcpNav.Name = "zcpNav";
            // 
            // UCAddrBook
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.zcpNav);
            this.Name = "UCAddrBook";
            this.Load += new System.EventHandler(this.UCAddrBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAddrBook)).EndInit();
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lwAddrType)).EndInit();
            this.zcpNav.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
#pragma warning restore CS0169   // Ця змінна ніде не використовується
