/*
 * Shows certificates in a grid bound to a local copy of the registry control's certificate table,
 * and handles the toolbar actions on them. The extended constructor folds several selection modes
 * into one, records whether the choice is for signing or encryption, merges in the registry's
 * data, sets up the toolbar and can scroll to the row whose DRFO matches a given code. Each grid
 * filter change is turned into a fresh set of conditions in _FilterParams. Toolbar handlers first
 * check subsystem access and then load, verify, save or delete certificates, copy a certificate's
 * owner into the firm's leader or chief accountant details, or change token and remote key
 * passwords. Handlers that can change the certificate list end with RefreshView and then
 * UpdateAccessButtonTool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using CERTIFRow = ZvitData.CertDS.CERTIFRow;

namespace EvreTix.Adm.Cert
{
	using Utils = ZvitClientInterface.Utils;
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public partial class UCAsignCert : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ICustomToolCaption, IFilterConfigOperator, ICertRefreshCtrl, ZvitInterface.ISubSysFilter
    {

        #region Контроллер гріда

        /// <summary>
        /// Контроллер гріда містить особисті налаштування присутніх на гріді колонок,
        /// таких як Відіманню/Показувати, Ширина, кількість і ін..
        /// </summary>
        private GridController _GridController;

        #endregion

        /// <summary>
        /// Registry control that supplies the certificate table and does the key password change
        /// and key search. Only the extended constructor sets it, so with the default constructor
        /// alone it stays null.
        /// </summary>
        private UCCertReest certReestrFrm;

        private IMainWindow _MainWindow;

        private CertGridDblClickHandler _OnGridDblClick;

        private const string SETK_FILTER_CFG = "filter-config";
        private const string SETK_FILTER_ENABLED = "filter-enabled";
        private const string SETK_SAVED_FOLDER = "saved-folder";

        private const int ADDDAYS = 30;
        private const int ZVITADDDAYS = 15;

        private bool _GridParamsLoaded = false; //* ф-я подгрузки параметров грида, только 1 раз

        /// <summary>
        /// Set by SetNotUseGridFilering. The filter handler still collects the conditions into
        /// _FilterParams, then calls ResetFilter so the grid itself stays unfiltered.
        /// </summary>
        private bool _NotUserGridFiltering = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource certBS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridCert;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private ZvitData.CertDS certDS;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDown;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource;
        private System.Windows.Forms.Panel panelExtInfo;
        private System.Windows.Forms.Panel pnlCertInfo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panelBtn;
        private Infragistics.Win.Misc.UltraButton btnCert;

        #region ITabUserControl3 members

        /// <summary>
        /// Copied from the main window's "show_all_cert" state button in the extended constructor;
        /// stays false if there is no window or no such tool.
        /// </summary>
        bool showAll;

        public void SetNotUseGridFilering()
        {
            _NotUserGridFiltering = true;
        }

        /// <summary>
        /// Возвращает вкладочный контрол способных печатать табличные данные.
        /// </summary>
        public UCCertReest CertReesrtCtrl
        {
            get { return certReestrFrm; }
        }

        /// <summary>
        /// After the extended constructor this holds the folded mode, so it is never
        /// ForEdrpouByCript, ForEdrpouBySign, Personal or Persons.
        /// </summary>
        private SelectMode _SelectMode = SelectMode.ForAll;
        public SelectMode SelectMode
        {
            get { return _SelectMode; }
        }

        private string _SelectInn = string.Empty;
        public string SelectInn
        {
            get { return _SelectInn; }
        }

        private DocSignState _SignState = DocSignState.NotSignNotChief;

        /// <summary>
        /// These record which original mode was folded into ForEdrpou: encryption for
        /// ForEdrpouByCript, signing for ForEdrpouBySign, Personal and Persons.
        /// </summary>
        private bool IsForSignMode = false;
        private bool IsForCriptMode = false;

        #endregion

        #region Члени інтерфейсу ISubSysFilter

        /// <summary>
        /// Rebuilt from scratch on every grid filter change, so it only ever holds the conditions
        /// of the latest filter state.
        /// </summary>
        private CertFilterationParams _FilterParams = new CertFilterationParams();

        public CertFilterationParams FilterParams
        {
            get { return _FilterParams; }
        }

        #endregion

        #region ISubSysFilter Members
        /// <summary>
        /// Built in the default constructor around the toolbar manager, with "SetFilter" and
        /// "DelFilter" as the keys of the filter tools.
        /// </summary>
        private Utils _FilterMgr;
        #endregion

        /// <summary>
        /// Cleared before the add-by-service dialog opens. If it is not empty once the downloaded
        /// certificates are processed, its text is shown as the list of loaded certificates.
        /// </summary>
        private string _AddCertSkProtoText = string.Empty;

        string ultraToolbarsManagerClickedKey = "not_defined";

        bool _ShowCertReqButton = false;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UCAsignCert()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            //Создаем утилиту фильтров
            _FilterMgr = new Utils(this.ultraToolbarsManager, "SetFilter", "DelFilter");

            //Изменяем кол-во картинок
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(this.ultraToolbarsManager, false);
            // Picks the toolbar image set: _customRes1C in WEB_1C1ZVIT interop mode, _customRes in
            // any other mode.
            if (Client.Globals.InteropMode != PrgInteropMode.WEB_1C1ZVIT)
            {
                MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager, _customRes, false);
            }
            else
            {
                MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager, _customRes1C, false);
            }

            // The custom draw filter and the filter-change hook are attached before the grid
            // controller is created, so the grid is fully set up when the controller takes it
            // over.
            ultraGridCert.DrawFilter = new ZvitClientInterface.GridSelectionDrawFilter();
            ultraGridCert.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(ultraGridCert_BeforeRowFilterChanged);

            //настраиваем контроллер грида
            _GridController = new GridController(ultraGridCert);

            //Для прозрачности закладок тулбара
            UltraToolbar ut = this.ultraToolbarsManager.Toolbars["UltraToolbar1"];

            // The toolbar is looked up by key and may be missing, so its hot-track and pressed
            // appearances are made transparent only when it is found.
            if (ut != null)
            {
                ut.Settings.HotTrackAppearance = new Infragistics.Win.Appearance() { BackColor = System.Drawing.Color.Transparent };
                ut.Settings.PressedAppearance = new Infragistics.Win.Appearance() { BackColor = System.Drawing.Color.Transparent };
            }
        }

		/// <summary>
		/// Runs the default constructor first. It then folds the selection mode, stores the filter
		/// code, sign state and main window, loads settings and copies the registry's certificates
		/// into certDS. After that it sets up the toolbar and, if positionInn is given, makes the
		/// matching row active.
		/// </summary>
		public UCAsignCert(UCCertReest cert_reestr_frm, 
            IMainWindow w, 
            SelectMode selMode, 
            string filterInn, 
            bool visible_toolbar,
            string positionInn,
            bool isPhysPers,
            DocSignState signState,
            bool showCertReq)
            : this() // дергаем дефолтный конструктор
        {
            // Both flags are reset first, so only the mode checks below can set them.
            this.IsForCriptMode = this.IsForSignMode = false;
            // Example: ForEdrpouByCript becomes ForEdrpou with IsForCriptMode true. A ForEdrpou
            // that reaches the next check leaves IsForSignMode false, because that check does not
            // include ForEdrpou.
            if(selMode == SelectMode.ForEdrpouByCript)
            {
                selMode = SelectMode.ForEdrpou;
                this.IsForCriptMode = true;
            }
            // the signing settings' choice of the firm's persons is a signing pick among the firm's certificates
            if (selMode == SelectMode.ForEdrpouBySign || selMode == SelectMode.Personal || selMode == SelectMode.Persons)
            {
                selMode = SelectMode.ForEdrpou;
                this.IsForSignMode = true;
            }
            this._SelectMode = selMode;
            this._SelectInn = filterInn;
            this._SignState = signState;
            _MainWindow = w;
            _ShowCertReqButton = showCertReq;

            // LoadConfig runs after the mode, filter code and window are stored and before the
            // certificate data is merged in.
            this.LoadConfig();

            if (w != null)
            {
                StateButtonTool sbTool = w.GetStateButtonToolByName("show_all_cert");
                if (sbTool != null)
                    this.showAll = sbTool.Checked;
            }

            certReestrFrm = cert_reestr_frm;
            // Merge copies the registry's rows into the local table. AcceptChanges then marks
            // every row unchanged, so the merged rows do not count as pending additions.
            certDS.CERTIF.Merge(certReestrFrm.GetCertData);
            certDS.CERTIF.AcceptChanges();

            // Отображаем или скрываем панели управлениия
            ultraToolbarsManager.Toolbars[0].Visible = visible_toolbar;
            // The certificate filter tool is always hidden here; isPhysPers only changes its
            // caption.
            ultraToolbarsManager.Toolbars[0].Tools["certFilter"].SharedProps.Visible = false;
            if (isPhysPers)
            {
                ultraToolbarsManager.Toolbars[0].Tools["certFilter"].SharedProps.Caption = "Сертифікати співробітників";
            }
            // With the toolbar shown, the EDRPOU edit box shows the filter code and the filter
            // buttons are switched on.
            if (visible_toolbar)
            {
                (ultraToolbarsManager.Toolbars[0].Tools["tbToolEDRPOU"].Control as UltraTextEditor).Text = filterInn;
				this._FilterMgr.SwitchPanelFilterButtons(true, false);
            }

            // Finds the first data row whose DRFO equals positionInn, ignoring case, and treats a
            // null DRFO as an empty string. That row becomes active and the top row of the view,
            // then the view scrolls up one line so it is not stuck to the top edge.
            if (!String.IsNullOrEmpty(positionInn))
            {
                foreach (var row in ultraGridCert.DisplayLayout.Rows)
                {
                    // Rows without a list object have no certificate row behind them, so they are
                    // skipped.
                    if (row.ListObject != null)
                    {
                        CERTIFRow ecp_row = (row.ListObject as DataRowView).Row as CERTIFRow;
                        String strdrfo = ecp_row.IsDRFONull() ? "" : ecp_row.DRFO;
                        if (String.Compare(positionInn, strdrfo, ignoreCase: true) == 0)
                        {
                            ultraGridCert.ActiveRow = row;
                            ultraGridCert.ActiveRowScrollRegion.FirstRow = row;
                            ultraGridCert.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
                            break;
                        }
                    }
                }
            }
        }

        #region Ф-я обработки фильтра

        /// <summary>
        /// Fires before the grid applies a filter change. It rebuilds _FilterParams from all column
        /// filters of the first band, with the column being changed taken from the event's new
        /// filter.
        /// </summary>
        void ultraGridCert_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            _FilterParams.Clear();

            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter fl in this.ultraGridCert.DisplayLayout.Bands[0].ColumnFilters)

            {

                // The SIGNLEVEL column filter is never passed on as a condition.
                if (fl.Column.Key == "SIGNLEVEL") continue;
                Infragistics.Win.UltraWinGrid.ColumnFilter filter = fl;

                // The collection still holds the old filter for the column being changed, so that
                // column's new filter is taken from the event instead.
                if (e.NewColumnFilter.Column == filter.Column)
                    filter = e.NewColumnFilter;

                // Only the first condition of each column counts. Columns with no conditions, a
                // null compare value or an empty compare value (the empty-value filter) add
                // nothing.
                if (filter.FilterConditions.Count == 0)
                    continue;

                FilterCondition fltCond = filter.FilterConditions[0];
                if (fltCond.CompareValue == null)
                    continue;

                // для фильтра по пустым значениям
                if (fltCond.CompareValue.ToString().Length == 0)
                    continue;

                ZvitInterface.CertFilterOper filterCondOper;
                // The grid operator is mapped to CertFilterOper by its name. If that name is not
                // in the enum, Enum.Parse throws and the column is skipped.
                try
                {
                    filterCondOper = (ZvitInterface.CertFilterOper)Enum.Parse(
                        typeof(ZvitInterface.CertFilterOper), fltCond.ComparisionOperator.ToString());
                }
                catch {
                    continue;
                }

                ZvitInterface.CertFilterDataType filterDataType;

                // DateTime columns become DateTime conditions and short, int or long columns
                // become Integer. Every other type, such as decimal or bool, is sent as String.
                if (filter.Column.DataType == typeof(DateTime))
                    filterDataType = ZvitInterface.CertFilterDataType.DateTime;
                else if (filter.Column.DataType == typeof(short) ||
                    filter.Column.DataType == typeof(int) ||
                    filter.Column.DataType == typeof(long))
                    filterDataType = ZvitInterface.CertFilterDataType.Integer;
                else
                    filterDataType = ZvitInterface.CertFilterDataType.String;             
                               
                _FilterParams.AddCond(filter.Column.Key, filterDataType, filterCondOper, fltCond.CompareValue);
            }

            if (_NotUserGridFiltering)
                ResetFilter();
        }

        #endregion

		#region Ф-я часто повторяющихся кнопок на панели

		// Обновление адреса из сервисного центра
		private void load_from_internet_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            // The access check comes first; without Add rights on ExternalLoad nothing changes.
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                    ZvitInterface.SubSystems.ExternalLoad,
                    ZvitInterface.Adm.SettingsType.Add,
                    true))
                return;
            
			// The row count is taken before loading, and the EDRPOU box is set to the current
			// firm. CheckValidCertSet runs only if the load succeeds and the count changes.
			// Example: 5 rows before and 7 after runs the check; 5 and 5 skips it.
			int	cnt = (int)certBS.Count;

			(ultraToolbarsManager.Toolbars[0].Tools["tbToolEDRPOU"].Control as UltraTextEditor).Text
				= ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;

			if(LoadCertFromInternet())
			{
				if(certBS.Count != cnt)
					this.CheckValidCertSet(true, false, false);
			}
			this.RefreshView();
			this.UpdateAccessButtonTool();
		}

		// Добавить сертификат с диска
		private void add_cert_disk_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(
				ZvitInterface.SubSystems.ExternalLoad,
				ZvitInterface.Adm.SettingsType.Add,
				true)) return;

			// Same pattern as loading from the service: the validity check runs only when a
			// successful load from disk changes the row count.
			int	cnt = (int)certBS.Count;
			if(this.LoadCertFromDisc())
			{
				if(certBS.Count != cnt)
					this.CheckValidCertSet(true, false, false);
			}
			this.RefreshView();
			this.UpdateAccessButtonTool();
		}

		private void add_cert_sk_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(
				ZvitInterface.SubSystems.ExternalLoad,
				ZvitInterface.Adm.SettingsType.Add,
				true)) return;
			// The wait dialog is given to the add dialog, and the finally block hides it even if
			// the dialog or the certificate processing throws.
			object waitDlg = null;
			try
			{
				// Pending messages are processed before the wait dialog opens, so the screen is
				// redrawn first.
				Application.DoEvents();
				waitDlg = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте..");
				ZvitClientInterface.Client.Globals.MainWindow.UpdateWaitCaptionVisibility(waitDlg, false);
				using (FormAddCertBySK frm = new FormAddCertBySK(waitDlg))
				{
					// Cleared for each run, so only the certificates from this dialog are listed.
					this._AddCertSkProtoText = string.Empty;
					if (frm.ShowDialog() == DialogResult.OK)
					{
						// Only an OK result passes the downloaded certificates on; a cancel leaves
						// the table as it was and just refreshes the view.
						this.CreateCertData(frm.DownloadedCertifs, true);
						if(!string.IsNullOrEmpty(this._AddCertSkProtoText))
						{
							ZvitClientInterface.MsgBox.Show(
								"Завантажені наступні сертифікати:\r\n" + this._AddCertSkProtoText);
						}
					}
				}
			}
			finally
			{
				if(waitDlg != null)
					ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitDlg);
			}
			this.RefreshView();
			this.UpdateAccessButtonTool();
		}

        // Проверить выбранные сертификаты
        private void check_cert_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			// Checks each selected certificate. An error text is collected when verification
			// fails, and also when it passes but still returns a message.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			List<CERTIFRow> rows = this.GetSelectedRows(true);
            if (rows.Count == 0) return;
			foreach(CERTIFRow row in rows)
			{
                string err;
                if (!EvreTix.Doc.DocManager.CertVerify(row.CERTDATA, false, out err) || !string.IsNullOrEmpty(err))
				{
					sb.Append(err);
					sb.Append("\n");
				}
			}

			// Any error text opens in a non-modal text window. With no errors, an information box
			// says the certificate is valid, using the singular form for one row and the plural
			// for more.
			if(sb.ToString().Length>0)
				FormTextPrm.CallFormTextPrmNoModal(
                    sb.ToString(), "Виявлено помилки", "CertVerify");
			else ZvitClientInterface.MsgBox.Show(
                    rows.Count==1?"Сертифікат вірний" : "Сертифікати вірні",
                    ZvitClientInterface.Client.Globals.PrgName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
		}

        public void show_grid_controller_Execute(ToolBase tool)
        {
            _GridController.Show();
        }

        /// <summary>
        /// Copies the owner of the active certificate into the firm's details. SIGNLEVEL picks the
        /// target: NotSignNotChief fills the leader fields and NotSignIsChief fills the chief
        /// accountant fields.
        /// </summary>
        private void refreshBoss_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                 ZvitInterface.SubSystems.ExternalLoad, 
                 ZvitInterface.Adm.SettingsType.LoadCert,
                 true)) return;

            if (ultraGridCert.ActiveRow != null && ultraGridCert.ActiveRow.IsDataRow)
            {
                CERTIFRow row = ((ultraGridCert.ActiveRow.ListObject as DataRowView).Row as CERTIFRow);
                // A null SIGNLEVEL leaves -1, which matches neither branch, so nothing happens for
                // that row.
                DocSignState signState = (DocSignState)(-1);
                if (row != null && !row.IsSIGNLEVELNull())
                    signState = (DocSignState)row.SIGNLEVEL;

                if(signState == DocSignState.NotSignNotChief)
                { 
                    if (ZvitClientInterface.MsgBox.Show(
                            Properties.Resources.RefreshLeadQst, 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {        
                        ZvitInterface.IOrg org = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>();
                        
                        Dictionary<string, object> args = new Dictionary<string,object>();

                        ZvitInterface.UniCrypt.UAExtCertInfo ucExtCertInfo = new ZvitInterface.UniCrypt.UAExtCertInfo();

                        try
                        {
                            ZvitInterface.ICert CryptUtil = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ICert>();

                            // A non-zero result from reading the certificate's extended fields
                            // ends the handler without a message.
                            if (ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(CryptUtil.GetCertData(row.CODE), ref ucExtCertInfo) != 0)
                                return;

                            // With both surname and given name, the full name is the two joined,
                            // and the given name is split on spaces and dots into name and
                            // patronymic. Otherwise Name is split the same way. Example: Name "A
                            // B.C." gives ["A","B","C"], so the last name is A, the name B and the
                            // patronymic C.
                            if(!String.IsNullOrEmpty(ucExtCertInfo.Surname) && !String.IsNullOrEmpty(ucExtCertInfo.GivenName))
                            {
                                args.Add("LEADFIO", ucExtCertInfo.Surname + " " + ucExtCertInfo.GivenName );

                                args.Add("LEADLASTNAME", ucExtCertInfo.Surname);

                                string[] posipnamechief = ucExtCertInfo.GivenName.Trim().Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);

                                args.Add("LEADNAME", posipnamechief[0]);

                                if (posipnamechief.Length > 1)
                                    args.Add("LEADPATRONYM", posipnamechief[1]);
                            }
                            else
                            {
                                args.Add("LEADFIO", ucExtCertInfo.Name);

                                string[] posipname = ucExtCertInfo.Name.Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);

                                args.Add("LEADLASTNAME", posipname[0]);

                                if (posipname.Length > 1)
                                    args.Add("LEADNAME", posipname[1]);

                                if (posipname.Length > 2)
                                    args.Add("LEADPATRONYM", posipname[2]);
                            }

                            // The tax number is DRFO if present, else EDRPOU. The position is the
                            // certificate title, or "Керівник" when the title is empty.
                            args.Add("LEADINDTAX", string.IsNullOrEmpty(ucExtCertInfo.DRFO) ? ucExtCertInfo.EDRPOU : ucExtCertInfo.DRFO);
                            args.Add("LEADPOS", string.IsNullOrEmpty(ucExtCertInfo.Title) ? "Керівник" : ucExtCertInfo.Title);

                            // Any exception while reading the certificate, building the arguments
                            // or updating the firm is caught, and the failure message is shown.
                            org.UpdateOrgParams(args, ZvitClientInterface.Client.Globals.CurrentFirm);

                            ZvitClientInterface.MsgBox.Show(Properties.Resources.UpdSuccess, 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch
                        {
                            ZvitClientInterface.MsgBox.Show(Properties.Resources.NoSuccessUpd, 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else if (signState == DocSignState.NotSignIsChief)
                {
                    // Same steps as the leader branch but with CHIEFACC keys, and "Головний
                    // бухгалтер" as the position when the title is empty.
                    if (ZvitClientInterface.MsgBox.Show(
                            Properties.Resources.RefreshChiefAccQst, 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        ZvitInterface.IOrg org = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IOrg>();

                        Dictionary<string, object> args = new Dictionary<string, object>();

                        ZvitInterface.UniCrypt.UAExtCertInfo ucExtCertInfo = new ZvitInterface.UniCrypt.UAExtCertInfo();

                        try
                        {
                            ZvitInterface.ICert CryptUtil = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ICert>();

                            if (ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(CryptUtil.GetCertData(row.CODE), ref ucExtCertInfo) != 0)
                                return;

                            if (!String.IsNullOrEmpty(ucExtCertInfo.Surname) && !String.IsNullOrEmpty(ucExtCertInfo.GivenName))
                            {
                                args.Add("CHIEFACCFIO", ucExtCertInfo.Surname + " " + ucExtCertInfo.GivenName);

                                args.Add("CHIEFACCLASTNAME", ucExtCertInfo.Surname);

                                string[] posipnamechief = ucExtCertInfo.GivenName.Trim().Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);

                                args.Add("CHIEFACCNAME", posipnamechief[0]);

                                if (posipnamechief.Length > 1)
                                    args.Add("CHIEFACCPATRONYM", posipnamechief[1]);
                            }
                            else
                            {
                                args.Add("CHIEFACCFIO", ucExtCertInfo.Name);

                                string[] posipname = ucExtCertInfo.Name.Split(new char[] { ' ', '.' }, StringSplitOptions.RemoveEmptyEntries);

                                args.Add("CHIEFACCLASTNAME", posipname[0]);

                                if (posipname.Length > 1)
                                    args.Add("CHIEFACCNAME", posipname[1]);

                                if (posipname.Length > 2)
                                    args.Add("CHIEFACCPATRONYM", posipname[2]);
                            }

                            args.Add("CHIEFACCINDTAX", string.IsNullOrEmpty(ucExtCertInfo.DRFO) ? ucExtCertInfo.EDRPOU : ucExtCertInfo.DRFO);
                            args.Add("CHIEFACCPOS", string.IsNullOrEmpty(ucExtCertInfo.Title) ? "Головний бухгалтер" : ucExtCertInfo.Title);

                            org.UpdateOrgParams(args, ZvitClientInterface.Client.Globals.CurrentFirm);

                            ZvitClientInterface.MsgBox.Show(Properties.Resources.UpdSuccess, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch
                        {
                            ZvitClientInterface.MsgBox.Show(Properties.Resources.NoSuccessUpd, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                
                }
            }
        }

        /// <summary>
        /// Saving needs the same Add right on ExternalLoad as adding.
        /// </summary>
        private void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(
				ZvitInterface.SubSystems.ExternalLoad,
				ZvitInterface.Adm.SettingsType.Add,
				true)) return;
			SaveCert();			
		}

		private void property_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(
				ZvitInterface.SubSystems.ExternalLoad,
				ZvitInterface.Adm.SettingsType.Add,
				true)) return;
			this.CertProperties();
		}

		private void del_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(
				ZvitInterface.SubSystems.ExternalLoad,
				ZvitInterface.Adm.SettingsType.Delete,
				true)) return;
            // The signer is cleared before the selected certificates are deleted. Then the view
            // and the tool states are refreshed.
            EvreTix.Doc.DocSigner.ClearAll();
			this.DelSelectedCert();
			this.RefreshView();
			this.UpdateAccessButtonTool();
		}

        private void change_skpwd_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.ExternalLoad,
                ZvitInterface.Adm.SettingsType.ExportAccForm,
                true)) return;

            // Works on the binding source's current row; with no current row it does nothing.
            if (certBS.Current == null)
                return;

            CERTIFRow row = ((certBS.Current as DataRowView).Row as CERTIFRow);

            // Only rows with CERTTYPE 9 go on to the key password change. Any other type gets an
            // information message instead.
            if (row.CERTTYPE != 9)
            {
                ZvitClientInterface.MsgBox.Show("Для сертифікатів данного КНЕДП зміна пароля секретного ключа неможлива.", ZvitClientInterface.Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            byte[] cert = GetCertDataByRow(row);

            certReestrFrm.ChangeSKPwd(cert, row);
        }

        private void find_sk_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.ExternalLoad,
                ZvitInterface.Adm.SettingsType.FindKey,
                true)) return;

            // The key search uses the current row's certificate data and does nothing when there
            // is no current row.
            if (certBS.Current == null)
                return;

            byte[] certData = GetCertDataByRow((certBS.Current as DataRowView).Row as CERTIFRow);

            certReestrFrm.FindSK(certData);
        }

        // визуальный вывод списка доступных УЕВК
        private void token_show_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            using (FormSelectToken frm = new FormSelectToken())
            {
                frm.ShowDialog();
            }
        }

        private void token_change_pwd_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.ExternalLoad,
                ZvitInterface.Adm.SettingsType.ExportAccForm,
                true)) return;

            // The signer is cleared before the token password dialog opens.
            EvreTix.Doc.DocSigner.ClearAll();
            using (FormTokenEnterNewPswd frm = new FormTokenEnterNewPswd())
            {
                if(frm.ShowDialog() == DialogResult.OK)
                {
                    ZvitInterface.UniCrypt.UADonglesTokenInfo info;
                    // Needs a chosen token. If its flags show the user PIN is locked after one
                    // more failed try, the user must confirm; answering No ends the handler.
                    if (frm.Token.HasValue)
                    {
                        //костыль 22.05.2024, до проходження сертифікаційних випробувань при зміні пароля
                        if (((ZvitInterface.UniCrypt.UADongleFlags)frm.Token.Value.TokenFlags & ZvitInterface.UniCrypt.UADongleFlags.Dongle_Flags_LockForUserPINTryOne) == ZvitInterface.UniCrypt.UADongleFlags.Dongle_Flags_LockForUserPINTryOne)
                        {
                            if (ZvitClientInterface.MsgBox.Show(EvreTix.Properties.Resources.TokenUserPinFinalTry, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == DialogResult.No)
                            {
                                return;
                            }
                        }

                        // A zero result means success. The token's manufacturer, label and serial
                        // number are written to the event log and shown.
                        if (ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_ChangePassword(ZvitInterface.UniCrypt.UADongleId.FromInfo(frm.Token.Value), frm.OldPwd, frm.NewPwd) == 0)
                        {
                            String ret = String.Format("Пароль {0} {1} {2} - змінено успішно",
                                frm.Token.Value.TokenManufacturerID, frm.Token.Value.TokenLabel, frm.Token.Value.TokenSerialNumber);
                            ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.Set, ret);
                            ZvitClientInterface.MsgBox.Show(ret);
                        }
                        else
                        {
                            // On failure the token info is read again. Its flags decide the
                            // message: the PIN is now blocked, or the password was simply wrong.
                            ZvitInterface.UniCrypt.UniCryptWrapper.Dongles_GetTokenInfo(ZvitInterface.UniCrypt.UADongleId.FromInfo(frm.Token.Value), out info);
                            ZvitClientInterface.MsgBox.Show((((ZvitInterface.UniCrypt.UADongleFlags)info.TokenFlags & ZvitInterface.UniCrypt.UADongleFlags.Dongle_Flags_LockForUserPIN) == ZvitInterface.UniCrypt.UADongleFlags.Dongle_Flags_LockForUserPIN) ?
                                EvreTix.Properties.Resources.TokenWrongPasswordBlocked : EvreTix.Properties.Resources.TokenWrongPassword);
                        }
                    }
                }
            }
        }

        private void smartid_change_pwd_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.ExternalLoad,
                ZvitInterface.Adm.SettingsType.ExportAccForm,
                true)) return;

            // Exactly one selected certificate is needed. No selection returns silently, and two
            // or more ask the user to pick one.
            object[] rows = ZvitClientInterface.GridController.GetSelectedRows(this.ultraGridCert, false);

            if (rows == null || rows.Length == 0)
                return;

            if (rows.Length != 1)
            {
                ZvitClientInterface.MsgBox.Show("Оберіть один сертифікат");
                return;
            }

            byte[] cert = GetCertDataByRow(((rows[0] as UltraGridRow).ListObject as DataRowView).Row as CERTIFRow);

            if (cert == null)
                return;

            ZvitInterface.UniCrypt.UAExtCertInfo certInfo = new ZvitInterface.UniCrypt.UAExtCertInfo();
            // The key identifier for the remote store comes from the certificate's extended
            // fields. If they cannot be read, the handler returns before clearing the signer.
            if (ZvitInterface.UniCrypt.UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref certInfo) != 0)
            {
                return;
            }

            EvreTix.Doc.DocSigner.ClearAll();

            using (FormSmartIdEnterNewPswd frm = new FormSmartIdEnterNewPswd())
            {
                if(frm.ShowDialog() == DialogResult.OK)
                {
                    int ret = 0;
                    String errStr = String.Empty;

                    object waitDialog = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зміна паролю...");

                    try
                    {
                        // The password change runs on a worker thread. The lambda writes the
                        // result code and error text into the captured locals.
                        System.Threading.Tasks.Task task = System.Threading.Tasks.Task.Run(() =>
                        {
                            ret = ZvitInterface.UniCrypt.UniCryptDepository.ChangePassword(Client.Globals.UserID, certInfo.subjectKeyIdentifier, frm.OldPwd, frm.NewPwd);
                            errStr = ZvitInterface.UniCrypt.UniCryptDepository.LastErrorStr;

                        });

                        // Waits in 100 ms steps and processes messages between them, so the UI
                        // stays responsive. Wait rethrows a worker exception as an
                        // AggregateException, and the finally block still hides the wait dialog.
                        while (!task.Wait(100))
                        {
                            Application.DoEvents();
                        }
                    }
                    finally
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitDialog);
                    }

                    // Zero means success, which is logged and shown. Any other code shows the
                    // store's last error text as an error.
                    if (ret == 0)
                    {
                        String ret1 = "Пароль змінено успішно";
                        ZvitClientInterface.Client.Globals.CurrentEvent(LogEnum.Set, ret1);
                        ZvitClientInterface.MsgBox.Show(ret1);
                    }
                    else
                    {
                        ZvitClientInterface.MsgBox.Show(errStr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        
        private void token_clear_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(
                ZvitInterface.SubSystems.ExternalLoad,
                ZvitInterface.Adm.SettingsType.FindKey,
                true)) return;
            // The signer is cleared before the token cleanup wizard runs.
            EvreTix.Doc.DocSigner.ClearAll();

            // план мероприятий для чистки УЕВК
            TokenClearWizard wizard = new TokenClearWizard();
            wizard.Run();
        }
		#endregion
	}
}
