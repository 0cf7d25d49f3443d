/*
 * Shows certificate requests in a grid bound to the CERTREQ table of certDS and runs the toolbar
 * actions for them. The table is copied from the parent registry control (certReestrFrm);
 * RefreshView clears and refills it, and UpdateButtons then recomputes which main-window tools are
 * shown and enabled. The *_Execute handlers collect rows through GetSelectedRows and pass card
 * codes or CERTREQ rows to DocManager, CertReqHelper and ObjHelper services; most handlers that
 * change data call RefreshView afterwards. Period choices, filter state and grid layout are kept
 * in a user-config section named after the runtime type, restored in the constructor and
 * LoadConfig and written back in CloseQuery and SaveConfig. Only the three-argument constructor
 * sets _MainWindow and certReestrFrm, which RefreshView, SaveConfig and the tool updates depend
 * on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using EvreTix.Adm.Cert.ARM;
using EvreTix.galsarix;
using EvreTix.Doc;
using EvreTix.Org;
using MELVILIA.Config;
using MELVILIA.Document.Data;
using DevExpress.XtraEditors;

namespace EvreTix.Adm.Cert
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
    public partial class UCAsignCertReq : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl4, ICustomToolCaption, ITabUserControlBackPage, IFilterConfigOperator, ICertRefreshCtrl
	{
		#region Fields

		/// <summary>
		/// DT_FROM and DT_TO mirror the fromDate and toDate editors; fromDate_ValueChanged keeps
		/// DT_FROM no later than DT_TO, and Period and GatherFilterConditions read them.
		/// </summary>
		public DateTime DT_FROM;
		public DateTime DT_TO;
		/// <summary>
		/// Keys inside the config dictionary that GetConfigValue and SetConfigValue load by this
		/// control's type name; renaming a key loses the value stored under the old key.
		/// </summary>
		private const string SETK_PERIOD_FROM = "part-period-from";
		private const string SETK_PERIOD_TO = "part-period-to";

		/// <summary>
		/// DT_Period is always the first day of a month; Period_ValueChanged builds it as January 1
		/// when perType is None and as the chosen month when perType is Day.
		/// </summary>
		public DateTime DT_Period;
		public EPeriodType perType;
		/// <summary>
		/// checkPeriod is true while ByPeriod is the selected mode and false for ByDate; only
		/// Editor_CheckedChanged sets it and GatherFilterConditions reports it.
		/// </summary>
		public bool checkPeriod;

		private const string SETK_PERIOD_PER = "part-period-per";
		private const string SETK_PERIOD_TYPE = "part-period-type";
		private const string SETK_PERIOD_CHECK = "part-period-check";
		/// <summary>
		/// The filter config is stored as Base64 of the UTF-8 bytes of the XML text from
		/// GetXMLFilterConfig, so any characters in the XML survive the string dictionary.
		/// </summary>
		private const string SETK_FILTER_CFG = "filter-config";
		private const string SETK_FILTER_ENABLED = "filter-enabled";

		/// <summary>
		/// Created in the parameterless constructor around ultraGridCert; filter on/off, search,
		/// view save/load and filter persistence all go through it.
		/// </summary>
		private GridController _GridController;
		private UCCertReest certReestrFrm;
		private IMainWindow _MainWindow;

		/// <summary>
		/// Static, so every instance shares these values; FillDataFromCertReqOffice loops over
		/// _CertReqCustInfoList, so the list must be assigned before that call or the foreach
		/// throws on null.
		/// </summary>
		public static CustFirmInfo _CertReqFirmInfo;

		public static CustInfo[] _CertReqCustInfoList;

		/// <summary>
		/// -1 means no card to reselect; when it is above -1, RefreshView calls OnDocTabClosed with
		/// it after each reload to make that row active again.
		/// </summary>
		private long _SelCardCode = -1;

		/// <summary>
		/// Reentrancy guard: Editor_CheckedChanged sets Checked on the other box, which raises
		/// CheckedChanged again, and this flag turns that nested call into a no-op.
		/// </summary>
		private bool _LockCheckedChanged;

		/// <summary>
		/// Makes RefreshView call LoadView only on its first run, so a later refresh does not reset
		/// columns the user moved or resized.
		/// </summary>
		private bool _GridParamsLoaded;
		#endregion

		#region Properties

		/// <summary>
		/// Write-only; the value is read only by RefreshView.
		/// </summary>
		public long SelCardCode
		{
			set
			{
				_SelCardCode = value;
			}
		}

		public UCCertReest CertReesrtCtrl
		{
			get { return this.certReestrFrm; }
		}

		/// <summary>
		/// Reads the whole config dictionary on each call; returns false with value null when the
		/// key is absent or when loading throws, because the empty catch swallows the exception.
		/// </summary>
		bool GetConfigValue(string paramName, out string value)
		{
			value = null;
			try
			{
				Dictionary<string, string> cfgData = UserConfig.GetConfig(GetType().Name);
				if (cfgData.ContainsKey(paramName))
				{
					value = cfgData[paramName];
					return true;
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Loads the full dictionary, inserts or replaces the one key and saves the whole
		/// dictionary back; any exception is swallowed, so a failed save leaves no trace and the
		/// old value is read next time.
		/// </summary>
		void SetConfigValue(string paramName, string value)
		{
			try
			{
				Dictionary<string, string> cfgData = UserConfig.GetConfig(GetType().Name);
				if (!cfgData.ContainsKey(paramName))
					cfgData.Add(paramName, value);
				else
					cfgData[paramName] = value;
				UserConfig.SaveConfig(this.GetType().Name, cfgData);
			}
			catch { }
		}

		/// <summary>
		/// Opens the grid controller's own settings window for columns and layout.
		/// </summary>
		private void show_grid_controller_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			_GridController.Show();
		}
		#endregion

        #region Ctors

        /// <summary>
        /// Builds the designer controls and the grid controller; the period, config and data setup
        /// is done by the three-argument constructor that chains to this one.
        /// </summary>
        public UCAsignCertReq()
		{
			InitializeComponent();

			// A custom draw filter for selection painting; it must be set after
			// InitializeComponent, which creates the grid.
			this.ultraGridCert.DrawFilter = new GridSelectionDrawFilter();
			Infragistics.Win.UltraWinGrid.UltraGridBand band0 = this.ultraGridCert.DisplayLayout.Bands[0];

			_GridController = new GridController(ultraGridCert);
			// CONTR_ADR and CONTR_IPN are hidden both in the band and in the controller's column
			// table; with only the band change, the controller's Visible flags could bring the
			// columns back.
			band0.Columns["CONTR_ADR"].Hidden = true;
			band0.Columns["CONTR_IPN"].Hidden = true;
			try
			{
				// Select returns rows whose Key matches; indexing [0] throws when no row matches,
				// and the empty catch below turns that into no change.
				this._GridController.DtController.Select(string.Format("Key='{0}'", "CONTR_ADR"))[0]["Visible"] = false;
				this._GridController.DtController.Select(string.Format("Key='{0}'", "CONTR_IPN"))[0]["Visible"] = false;
			}
			catch
			{
			}

			// At this point the grid has no rows, so UpdateButtons takes its no-rows branch, which
			// checks _MainWindow for null before using it.
			UpdateButtons();

			// The scroll handler fills the start and end dates for rows as they come into view.
			ultraGridCert.AfterRowRegionScroll += new RowScrollRegionEventHandler(ultraGridCert_AfterRowRegionScroll);
		}

		/// <summary>
		/// Walks only the rows currently visible in the active scroll region, so the certificate
		/// service is queried for what is on screen rather than for the whole table; sender and e
		/// are unused, which lets RefreshView call it with nulls.
		/// </summary>
		private void ultraGridCert_AfterRowRegionScroll(object sender, RowScrollRegionEventArgs e)
		{
			Infragistics.Win.UltraWinGrid.VisibleRowsCollection.VisibleRowEnumerator ve = this.ultraGridCert.ActiveRowScrollRegion.VisibleRows.GetEnumerator();
			while (ve.MoveNext())
			{
				Infragistics.Win.UltraWinGrid.VisibleRow vr = ve.Current;
				// FROM_DOC null marks a row not yet queried; rows without CARDCODE have nothing to
				// look up and are skipped.
				if (vr.Row != null && vr.Row.Cells["CARDCODE"].Value != DBNull.Value && vr.Row.Cells["FROM_DOC"].Value == DBNull.Value)
				{
					Infragistics.Win.UltraWinGrid.UltraGridRow dr = vr.Row;

					CertActualPeriod period = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
						typeof(ZvitInterface.ICert)) as ZvitInterface.ICert).GetCertReqActualPeriod(Convert.ToInt64(vr.Row.Cells["CARDCODE"].Value));

					// DateTime.MinValue is treated as no date, so the existing cell value is kept
					// rather than overwritten with an empty period.
					if (period.DateFrom > DateTime.MinValue)
					{
						// The cell gets a short date string built from the service period rather
						// than a DateTime.
						dr.Cells["DT_START"].Value = period.DateFrom.ToShortDateString();
					}

					if (period.DateTo > DateTime.MinValue)
					{
						dr.Cells["DT_END"].Value = period.DateTo.ToShortDateString();
					}

					// Setting FROM_DOC to 1 marks the row as done, so scrolling back to it does
					// not call the service again; a reload brings rows without the marker.
					dr.Cells["FROM_DOC"].Value = 1;
				}
			}
		}

		/// <summary>
		/// Order matters: RefreshDS needs certReestrFrm, the date editors are set before the check
		/// boxes so SwitchToByDate or SwitchToByPeriod refresh with restored values, and LoadConfig
		/// runs last.
		/// </summary>
		public UCAsignCertReq(UCCertReest cert_reestr_frm, IMainWindow w, bool isPhysPers) : this()
		{
			_MainWindow = w;
			certReestrFrm = cert_reestr_frm;

			RefreshDS();
			string value;
			if (GetConfigValue(SETK_PERIOD_FROM, out value))
			{
				// A missing or unreadable stored date falls back to now, for the field and the
				// editor together.
				try { fromDate.Value = (DT_FROM = Convert.ToDateTime(value)); }
				catch { fromDate.Value = (DT_FROM = DateTime.Now); }
			}
			else fromDate.Value = (DT_FROM = DateTime.Now);

			if (GetConfigValue(SETK_PERIOD_TO, out value))
			{
				try { toDate.Value = (DT_TO = Convert.ToDateTime(value)); }
				catch { toDate.Value = (DT_TO = DateTime.Now); }
			}
			else toDate.Value = (DT_TO = DateTime.Now);

			if (GetConfigValue(SETK_PERIOD_PER, out value))
			{
				// The period is parsed strictly as dd.MM.yyyy with invariant culture, the format
				// CloseQuery writes; any other text falls back to now.
				try { DT_Period = DateTime.ParseExact(value, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture); }
				catch { DT_Period = DateTime.Now; }
			}
			else 
				DT_Period = DateTime.Now;

			// Only the stored text "day" restores EPeriodType.Day. Any other value gives undef.
			if (GetConfigValue(SETK_PERIOD_TYPE, out value))
				if (EPeriodType.Day.ToString() == value) 
					perType = EPeriodType.Day;
				else perType = EPeriodType.None;
			else perType = EPeriodType.None;

			// The month combo offers only the None and Day period types; Period_ValueChanged later
			// reads the chosen PeriodInfo from it.
			PerCombo.InitMonthCombo(DT_Period, perType, cbMon, new List<EPeriodType>() { EPeriodType.None, EPeriodType.Day });
			PerCombo.InitYearCombo(DT_Period, cbYear);

			// Handlers are attached before Checked is set, so setting either box runs
			// Editor_CheckedChanged, which enables the matching editors and calls RefreshView.
			ByPeriod.CheckedChanged += Editor_CheckedChanged;
			ByDate.CheckedChanged += Editor_CheckedChanged;
			if(GetConfigValue(SETK_PERIOD_CHECK, out value))
			{
				// A stored "True" selects ByPeriod, any other boolean selects ByDate; with no
				// stored value ByDate is used.
				if (Convert.ToBoolean(value))
					ByPeriod.Checked = true;
				else ByDate.Checked = true;
			}
			else
			{
				ByDate.Checked = true;
			}
			// Restores the saved filter after the data and period are in place.
			LoadConfig();
		}

		#endregion

		#region ITabUserControl2 Members

		/// <summary>
		/// Always allows the tab change, after telling the parent registry control about it.
		/// </summary>
		public bool TabChanging()
		{
			CertReesrtCtrl.MainTabChanging();
			return true;
		}

		/// <summary>
		/// Without a main window, for example when only the parameterless constructor ran, no menu
		/// merge happens.
		/// </summary>
		public void MergeWithMainWindow()
		{
			if (_MainWindow != null)
			{
				_MainWindow.MergeMenu(this);
			}
		}

		#endregion

		#region Functions

		/// <summary>
		/// Reads the binding source's current item; null when there is none, and also null when the
		/// row behind it is not a CERTREQ row, because of the as cast.
		/// </summary>
		public ZvitData.CertDS.CERTREQRow CurRow
		{
			get
			{
				if (certReqBS.Current == null)
					return null;
				return ((DataRowView)certReqBS.Current).Row as CertDS.CERTREQRow;
			}
		}

		/// <summary>
		/// Returns -1 both when there is no current row and when its CARDCODE is null, so callers
		/// test a single value.
		/// </summary>
		public long CurCardCode
		{
			get
			{
				CertDS.CERTREQRow dr = CurRow;

				if (dr == null)
					return -1;

				object curCardCode = dr["CARDCODE"];
				if (curCardCode == System.DBNull.Value)
					return -1;
				return Convert.ToInt64(curCardCode);
			}
		}

		#endregion

		#region Actions

		public void SetGridFilter()
		{
			_GridController.FilterOn();
		}

		public void  DeleteGridFilter()
		{
			_GridController.FilterOff();
		}

		public void SearchGrid()
		{
			_GridController.Search();
		}

		/// <summary>
		/// Shows the add, delete and save tools and then sets the gen_cert_req visibility; in
		/// UpdateMenu the following UpdateButtons hides the save button again, so its later setting
		/// wins for that button.
		/// </summary>
		public void ActivateOperationMenu()
		{
			Infragistics.Win.UltraWinToolbars.ButtonTool btAddRec = _MainWindow.GetButtonToolByName("add_rec");
			Infragistics.Win.UltraWinToolbars.ToolBase mi_AddRec = _MainWindow.GetMenuItemByName("add_rec");

			btAddRec.SharedProps.Visible = true;
			mi_AddRec.SharedProps.Visible = true;

			Infragistics.Win.UltraWinToolbars.ButtonTool btn_DelRec = _MainWindow.GetButtonToolByName("del_rec");
			Infragistics.Win.UltraWinToolbars.ToolBase mi_DelRec = _MainWindow.GetMenuItemByName("del_rec");

			btn_DelRec.SharedProps.Visible = true;
			mi_DelRec.SharedProps.Visible = true;

			Infragistics.Win.UltraWinToolbars.ButtonTool btn_Save = _MainWindow.GetButtonToolByName("save");
			Infragistics.Win.UltraWinToolbars.ToolBase mi_Save = _MainWindow.GetMenuItemByName("save");

			btn_Save.SharedProps.Visible = true;
			mi_Save.SharedProps.Visible = true;

			ShowHideGenReqAction();
		}

		public void UpdateMenu()
		{
			this.ActivateOperationMenu();

			ToolBase tbi;
			// Filter state is judged by the filter row's visibility, the same test SaveConfig uses
			// when storing SETK_FILTER_ENABLED.
			bool filterShown = !this.ultraGridCert.Rows.FilterRow.Hidden;

			GridController.SetActiveFilterOperation(!filterShown, filterShown);

			tbi = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
			if (tbi != null)
			{
				tbi.SharedProps.Visible = true;
			}

			tbi = Client.Globals.MainWindow.GetMenuItemByName("importAll");
			if (tbi != null)
			{
				tbi.SharedProps.Visible = true;
			}

			this.UpdateButtons();
		}

		/// <summary>
		/// Saves the period choices and filter, and returns the parent's CloseQuery answer, so the
		/// parent decides whether the tab may close.
		/// </summary>
		public bool CloseQuery()
		{
			// Dates are stored as dd.MM.yyyy; from and to are read back with Convert.ToDateTime and
			// the period with ParseExact, so the formats must stay compatible.
			SetConfigValue(SETK_PERIOD_FROM, fromDate.DateTime.ToString("dd.MM.yyyy"));
			SetConfigValue(SETK_PERIOD_TO, toDate.DateTime.ToString("dd.MM.yyyy"));
			SetConfigValue(SETK_PERIOD_PER, this.DT_Period.ToString("dd.MM.yyyy"));
			SetConfigValue(SETK_PERIOD_TYPE, this.perType.ToString());
			SetConfigValue(SETK_PERIOD_CHECK, this.ByPeriod.Checked.ToString());
			SaveConfig();
			// UpdateButtons sets this caption to "Імпорт заявок" while this tab is active; here it
			// is put back to the reports caption when the tab closes.
			Client.Globals.MainWindow.SetMenuItemCaption("importXMLPCKZVBZDI", "Імпорт звітів");
			return this.certReestrFrm.CloseQuery();
		}

		public void UpdateFilterConfig()
		{
			SaveConfig();
		}

		public void LoadFilterConfig()
		{
			LoadConfig();
		}

		/// <summary>
		/// Filter is switched on only when the stored flag parses as true; any other stored text,
		/// or none, leaves the filter-off state active.
		/// </summary>
		void LoadConfig()
		{
			bool filterEnabled;
			string value;

			if (GetConfigValue(SETK_FILTER_ENABLED, out value) && bool.TryParse(value, out filterEnabled) && filterEnabled)
				filter_on_Execute(null);
			else 
				GridController.SetActiveFilterOperation(true, false);

			// An empty stored config is skipped; otherwise the Base64 text is decoded back to the
			// UTF-8 XML that SaveConfig wrote.
			if (GetConfigValue(SETK_FILTER_CFG, out value) && value.Length > 0)
				_GridController.SetFilterAccordingToConfig(Encoding.UTF8.GetString(Convert.FromBase64String(value)), false);
		}

		/// <summary>
		/// Saves the grid view only while this control is the parent's PrevItem, then stores the
		/// filter flag and the encoded filter XML; a null filter row counts as no filter.
		/// </summary>
		void SaveConfig()
		{
			if (_GridController != null && this == certReestrFrm.PrevItem) _GridController.SaveView(false, true, false);
			bool filterApplied = this.ultraGridCert.Rows.FilterRow != null && !this.ultraGridCert.Rows.FilterRow.Hidden;
			this.SetConfigValue(SETK_FILTER_ENABLED, filterApplied.ToString());
			this.SetConfigValue(SETK_FILTER_CFG, Convert.ToBase64String(Encoding.UTF8.GetBytes(_GridController.GetXMLFilterConfig())));
		}

		#endregion

		#region ICustomToolCaption Members

		/// <summary>
		/// Caption is held by the parent registry control; this property reads and writes it there.
		/// </summary>
		public string Caption 
		{
			get
			{
				return this.certReestrFrm.Caption;
			}
			set
			{
				this.certReestrFrm.Caption = value;
			}
		}

		#endregion

		/// <summary>
		/// Reloads the request list from the parent, makes the first data row active, fills visible
		/// row periods and reselects _SelCardCode when one is set.
		/// </summary>
		public void RefreshView()
		{
			if (_GridController != null && !_GridParamsLoaded)
			{
				this._GridController.LoadView();
				_GridParamsLoaded = true;
				// CONTR_TEL is hidden after LoadView, so a saved layout that shows the column
				// cannot bring it back.
				this.ultraGridCert.DisplayLayout.Bands[0].Columns["CONTR_TEL"].Hidden = true;
			}
			certReestrFrm.RefreshCertReqData();
			// Clear before Merge so rows removed at the source disappear; Merge alone would keep
			// them. MissingSchemaAction.Ignore drops source columns that CERTREQ lacks.
			certDS.CERTREQ.Clear();
			certDS.CERTREQ.Merge(certReestrFrm.GetCertReqData, true, System.Data.MissingSchemaAction.Ignore);

			if (this.certDS.CERTREQ.Count > 0)
			{
				// Group-by rows are skipped; when the grid is grouped, every top-level row is a
				// group row and no row is made active.
				foreach (UltraGridRow row in this.ultraGridCert.Rows)
				{
					if (row.IsDataRow)
					{
						row.Activate();
						break;
					}
				}
			}
			UpdateButtons();
			// Called directly because replacing the data does not scroll, so the period cells for
			// rows now on screen would stay empty until the user scrolls.
			ultraGridCert_AfterRowRegionScroll(null, null);

			if (_SelCardCode > -1)
			{
				this.OnDocTabClosed(_SelCardCode);
			}		
		}

		#region Events

		/// <summary>
		/// Derives the display-only cells (SIGN, KVT, CHECKED, ACSKNAME, cleaned ADMREGNOTES and
		/// dates) from stored values each time the grid initializes a row; the designer binds SIGN,
		/// KVT, CHECKED and REQTYPE to value lists that give captions for the numbers.
		/// </summary>
		private void ultraGridCert_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Rows without cells and rows without CARDCODE are left untouched.
			if (e.Row.Cells.Count == 0)
				return;

			if (e.Row.Cells["CARDCODE"].Value == DBNull.Value)
				return;

			// A null SENDSTT becomes 32767 and a null STATUS becomes -1 before comparison;
			// Convert.ToInt16 throws for a value outside the short range.
			int SendStt = e.Row.Cells["SENDSTT"].Value == DBNull.Value ? 32767 : Convert.ToInt16(e.Row.Cells["SENDSTT"].Value);
			int status = e.Row.Cells["STATUS"].Value == DBNull.Value ? -1 : Convert.ToInt16(e.Row.Cells["STATUS"].Value);

			if (SendStt == (int)DocSendStt.Sign ||
				SendStt == (int)DocSendStt.Last ||

				SendStt == (int)DocSendStt.CertReqLastSign ||
				SendStt == (int)DocSendStt.Ok ||

				SendStt == (int)DocSendStt.Not ||
				SendStt == (int)DocSendStt.Press ||
				SendStt == (int)DocSendStt.InfoMess ||

				SendStt == (int)DocSendStt.Message ||
				SendStt == (int)DocSendStt.Kvit1 ||
				SendStt == (int)DocSendStt.Kvit2 ||
				SendStt == (int)DocSendStt.SentIE ||
				SendStt == (int)DocSendStt.Receipted ||
				SendStt == (int)DocSendStt.Deny)
			{
				// SIGN gets the send state number, shown as text through the Sign value list; a
				// generated but unsent request instead gets the text below, and anything else is
				// cleared.
				e.Row.Cells["SIGN"].Value = SendStt;
			}
			else if (e.Row.Cells["ISGEN"].Value != null && e.Row.Cells["ISGEN"].Value != DBNull.Value && Convert.ToInt32(e.Row.Cells["ISGEN"].Value) == 1)
			{
				e.Row.Cells["SIGN"].Value = "Згенеровано заявку";
			}
			else
			{
				e.Row.Cells["SIGN"].Value = DBNull.Value;
			}

			// When the notes contain the "[ADMREGFIO:" marker, the cell shows only what follows it
			// without the final character; for "x[ADMREGFIO:AB]" the start is 1 + 11 = 12 and the
			// length 15 - 12 - 1 = 2, giving "AB". The cell is overwritten, so a later
			// InitializeRow finds no marker and keeps the value.
			if (e.Row.Cells["ADMREGNOTES"].Value != DBNull.Value)
			{
				Infragistics.Win.UltraWinGrid.UltraGridCell uc = e.Row.Cells["ADMREGNOTES"];
                var admregNotes = e.Row.Cells["ADMREGNOTES"].Value.ToString();
                var idxPrfAdmRegFio = admregNotes.IndexOf("[ADMREGFIO:");
                
                if (idxPrfAdmRegFio >= 0)
                {
                    idxPrfAdmRegFio += "[ADMREGFIO:".Length;
                    var admReg = admregNotes.Substring(idxPrfAdmRegFio,
                        admregNotes.Length - idxPrfAdmRegFio - 1);

                    uc.Value = admReg;
                }
                else
                {
                    uc.Value = admregNotes;
                }
			}

			// KVT holds only the receipt-stage states, a subset of those that fill SIGN.
			if (SendStt == (int)DocSendStt.Message ||
				SendStt == (int)DocSendStt.Kvit1 ||
				SendStt == (int)DocSendStt.Kvit2 ||
				SendStt == (int)DocSendStt.SentIE ||
				SendStt == (int)DocSendStt.Receipted ||
				SendStt == (int)DocSendStt.Deny)
			{
				e.Row.Cells["KVT"].Value = SendStt;
			}
			else
			{
				e.Row.Cells["KVT"].Value = DBNull.Value;
			}

			// Only the four listed statuses change the row; other statuses leave CHECKED and the
			// row colour as they were.
			switch (status)
			{
				case (int)DocStatus.Checked:
					e.Row.Cells["CHECKED"].Value = (int)DocCheckedStatus.IsChecked;
					break;
				case (int)DocStatus.Errors:
					e.Row.Cells["CHECKED"].Value = (int)DocCheckedStatus.isError;
					e.Row.Appearance.ForeColor = ZvitColors.RecError;
					break;
				case (int)DocStatus.Copied:
					e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
					break;
				case (int)DocStatus.Imported:
					e.Row.Appearance.ForeColor = ZvitColors.RecImport;
					break;
			}

			// ACSKTYPE 0 and 1 set fixed certification-centre names; any other value leaves
			// ACSKNAME unchanged.
			object oACSKTYPE = e.Row.Cells["ACSKTYPE"].Value;
			if (oACSKTYPE != null)
			{
				long acsktype = Convert.ToInt64(oACSKTYPE);
				switch (acsktype)
				{
					case 0:
						e.Row.Cells["ACSKNAME"].Value = "ТОВ \"Український сертифікаційний центр\"";
						break;
					case 1:
						e.Row.Cells["ACSKNAME"].Value = "ТОВ \"Центр сертифікації ключів \"Україна\"";
						break;
				}
			}

			// A date whose year is 1, the DateTime.MinValue year, is shown as an empty cell rather
			// than as a real date.
			if (e.Row.Cells["DT_START"].Value != DBNull.Value)
			{
				if (((DateTime)e.Row.Cells["DT_START"].Value).Year == 1)
				{
					e.Row.Cells["DT_START"].Value = DBNull.Value;
				}
			}

			if (e.Row.Cells["DT_END"].Value != DBNull.Value)
			{
				if (((DateTime)e.Row.Cells["DT_END"].Value).Year == 1)
				{
					e.Row.Cells["DT_END"].Value = DBNull.Value;
				}
			}
		}

		/// <summary>
		/// Enter (char 13) opens the current row, the same action as a double-click.
		/// </summary>
		private void ultraGridCert_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13)
			{
				OpenDocView(CurCardCode, CurRow);
			}
		}

		/// <summary>
		/// Group-by and filter rows are ignored; the document opened comes from CurRow and
		/// CurCardCode, the binding source's current item, rather than from e.Row.
		/// </summary>
		private void ultraGridCert_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			if (ultraGridCert.ActiveRow.IsGroupByRow)
				return;

			if (e.Row.IsFilterRow)
				return;

			OpenDocView(this.CurCardCode, this.CurRow);			
		}

		/// <summary>
		/// UpdateButtons runs after the wizard so the tools reflect the new rows.
		/// </summary>
		private void add_rec_Execute(ToolBase tool)
		{
			CreateCertRequests();
			UpdateButtons();
		}

		/// <summary>
		/// Generates key requests for all selected rows; the third argument is false here and true
		/// in send_Execute.
		/// </summary>
		private void gen_cert_req_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			if (lstSelRows.Count == 0)
				return;

			List<CertDS.CERTREQRow> rowList = new List<CertDS.CERTREQRow>();
			foreach (UltraGridRow sel_row in lstSelRows)
			{
				rowList.Add(((sel_row.ListObject as DataRowView).Row as CertDS.CERTREQRow));
			}

            Dictionary<long, (int code, string msg)> resultMessages;
            DocManager.GenerateCertReq(ref rowList, SmartIdMoneyCheckResult.NotChecked, 
                false, out resultMessages);
		}

		/// <summary>
		/// Sends only rows whose stored send state, read from the repository instead of the grid,
		/// is below Kvit1, then shows which requests were sent and which were refused.
		/// </summary>
		private void send_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			if (lstSelRows.Count == 0)
				return;

			List<CertDS.CERTREQRow> rowList = new List<CertDS.CERTREQRow>();
			foreach (UltraGridRow sel_row in lstSelRows)
			{
				CertDS.CERTREQRow row = (sel_row.ListObject as DataRowView).Row as CertDS.CERTREQRow;
				if (ObjHelper.GetReps.GetDocSendStt(row.CARDCODE) < (long)DocSendStt.Kvit1)
				{
					rowList.Add(row);
				}
			}

			try
			{
				// Id, type, number and name are copied before the call because GenerateCertReq
				// takes the list by ref and may replace it.
				var reqReleaseInfo = new List<(long id, int ReqType, string reqNum, string orgName)>();
				foreach (var req in rowList)
				{
					reqReleaseInfo.Add((req.CARDCODE, 
						(int)req.REQTYPE, req.NUM, req.NAME));
				}

                Dictionary<long, (int code, string msg)> resultMessages;
                DocManager.GenerateCertReq(ref rowList, SmartIdMoneyCheckResult.NotChecked, true, out resultMessages);

                var releaseStringBuilder = new StringBuilder();
                var denyStringBuilder = new StringBuilder();
                if (resultMessages?.Count > 0)
                {
                    foreach (var req in reqReleaseInfo)
                    {
                        // Each line reads "•<type text>: <number> <name>"; a refused request also
                        // gets the returned message in quotes.
                        var reqString = "•" + Cert.CertReqDocEditParams.ReqTypeToStr((CertReqTypes)req.ReqType) +
                                        ": " + req.reqNum + " " + req.orgName;
                        // Results are matched by CARDCODE; a request missing from the dictionary
                        // appears in neither list, and code 0 means sent, any other code refused.
                        if (resultMessages.TryGetValue(Convert.ToInt64(req.id), out var msg))
	                    {
		                    if (msg.code == 0)
		                    {
			                    releaseStringBuilder.AppendLine(reqString);
		                    }
		                    else
		                    {
			                    denyStringBuilder.AppendLine(reqString + (!string.IsNullOrEmpty(msg.msg)
				                    ? $"\"{msg.msg}\""
				                    : ""));
		                    }
	                    }
                    }
                }
                
                var reqSentMessage = new StringBuilder();
                if (releaseStringBuilder.Length > 0)
                {
	                reqSentMessage.Append("Успішно відправлені заявки:\r\n" + releaseStringBuilder);
                }
                if (denyStringBuilder.Length > 0)
                {
	                reqSentMessage.Append("Заявки не були відправлені:\r\n" + denyStringBuilder);
                }

                // The dialog is shown only when at least one request was reported.
                if (reqSentMessage.Length > 0)
                {
	                FormTextPrm.CallFormTextPrm(0, 
		                reqSentMessage.ToString(), ZvitShared.Resource.NaklResource.CaptionRes);
                }
			}
			catch (Exception ex)
			{
				Logger.LogException("UCAsignCertReq.send_Execute", ex);
				MsgBox.Show("При відправці заявки сталася помилка", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Only the first selected row is used, even when several are selected.
		/// </summary>
		private void RequestCert_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			if (lstSelRows.Count == 0)
				return;

			long cardCode = Convert.ToInt64((lstSelRows[0].ListObject as DataRowView)["CARDCODE"]);
			Cert.CertReqDocEditParams.SendCrtRequest(cardCode);
		}

		/// <summary>
		/// Takes the first selected request, reads the certificate serial from field N8 and saves
		/// that certificate; when the form has a MEMC property, the serial in N9 is saved as well.
		/// </summary>
		private void SaveRequestCert_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			if (lstSelRows.Count == 0)
				return;

			long cardCode = Convert.ToInt64((lstSelRows[0].ListObject as DataRowView)["CARDCODE"]);

			string strID =string.Empty;
			// Disposing docData on leaving the using block releases the opened document on every
			// path, including the early return below.
			using (ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(cardCode, true))
			{
				try
				{
					MELVILIA.Document.VisualDocument vd = docData.GetDocumentInstance();
					strID = vd.GetValue("N8").ToString();
					// An empty N8 means no key was generated for the request, so there is no
					// certificate to look for.
					if (string.IsNullOrEmpty(strID))
					{
						MsgBox.Show("Заявка не була згенерована.", MessageBoxIcon.Warning);
						return;
					}

					SaveRequestCert(strID);

					if (vd.GetPropertyInfo("MEMC") != null)
					{
						strID = vd.GetValue("N9").ToString();
						SaveRequestCert(strID);
					}
				}
				catch (Exception ex)
				{
					// Exceptions, including a null field value whose ToString throws, end here and
					// the message is shown to the user.
					Logger.LogException("UCAsignCertReq.SaveRequestCert_Execute", ex);
					MsgBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Looks up the signing certificate by serial and writes its raw CERTDATA bytes to a file
		/// the user picks.
		/// </summary>
		private void SaveRequestCert(string strID)
		{
			var objCert = MELVILIAEnvironment.GetObject<ICert>();
			CertDS.CERTIFDataTable certDt = objCert.GetCertBySerial(strID, CertAppointment.Sign);
			if (certDt == null || certDt.Count == 0)
			{
				// When the exact serial finds nothing, the lookup is repeated without its last
				// character; for "ABC1" the second query uses "ABC".
				certDt = objCert.GetCertBySerial(strID.Substring(0, strID.Length - 1), CertAppointment.Sign);
			}

			if (certDt == null || certDt.Count == 0)
			{
				MsgBox.Show("Відповідний заявці сертифікат відсутній в базі.", MessageBoxIcon.Warning);
				return;
			}

			CertDS.CERTIFRow certRow = certDt.Rows[0] as CertDS.CERTIFRow;
			byte[] bt = certRow.CERTDATA;

			string ext = string.Empty;
			// CERTTYPE 1 saves as .cer; any other type as .crt.
			if (certRow.CERTTYPE == 1)
				ext = ".cer";
			else ext = ".crt";

			System.IO.Stream myStream;

			SaveFileDialog saveFileDialog1 = new SaveFileDialog();

			saveFileDialog1.Filter = String.Format("cert files (*{0})|*{0}", ext);
			saveFileDialog1.FilterIndex = 2;
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.InitialDirectory = DataFolders.AppData;
			// The default file name comes from UCAsignCert.GetCertFileName and is placed in the
			// AppData data folder.
			string strName = UCAsignCert.GetCertFileName(certRow);
			saveFileDialog1.FileName = System.IO.Path.Combine(DataFolders.AppData, strName);
			saveFileDialog1.DefaultExt = ext;
			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.AddExtension = true;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if ((myStream = saveFileDialog1.OpenFile()) != null)
				{
					myStream.Write(bt, 0, bt.Length);
					myStream.Flush();
					myStream.Close();
				}
			}
		}
		/// <summary>
		/// Exports the whole grid as shown to Excel, not only the selected rows.
		/// </summary>
		private void exportExcel_Execute(ToolBase tool)
		{
			new ExportUltraGridToExcel(this.ultraGridCert).Export();
		}

		/// <summary>
		/// Exports the selected requests' card rows through DocManager, after checks per row and,
		/// for extension-request forms outside office mode, after placing unsigned documents on the
		/// sign register.
		/// </summary>
		private void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			if (lstSelRows.Count == 0)
				return;

			List<DataRow> rowList = new List<DataRow>();
			this.Cursor = Cursors.WaitCursor;
			object hWait = null;
			try
			{
				try
				{
					bool msgShow = true;
					// hWait is kept so the finally block can hide the wait window on every path.
					hWait = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);
					(hWait as UserControl).Refresh();
					foreach (UltraGridRow sel_row in lstSelRows)
					{
						CertDS.CERTREQRow row = (sel_row.ListObject as DataRowView).Row as CertDS.CERTREQRow;
						// Rows skip silently when CARDCODE is null or card data is empty; a
						// missing permission skips too, after CheckUserPermForDoc has shown its
						// message.
						if (row == null || row.IsCARDCODENull()) continue;
						if (!CheckUserPermForDoc(row.CARDCODE, EAccessTypeMess.Export)) continue;
						ZvitData.RepDS.CARDDataTable cardTbl = ObjHelper.GetReps.GetCardData(row.CARDCODE, false);
						if (cardTbl.Count <= 0) continue;

						using (ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(row.CARDCODE, true))
						{
							// Requests with an empty memo value are skipped; the warning appears
							// once for the whole run because msgShow then stays false.
							if (Cert.CertReqDocEditParams.IsMemoValNull(docData.GetDocumentInstance()))
							{
								if (msgShow)
								{
									MsgBox.Show(EvreTix.Adm.Cert.CertReqRes.ExpWOP10, MessageBoxIcon.Warning);
									msgShow = false;
								}
								continue;
							}

							// Only extension-request forms outside office mode that have no sign
							// data yet are put on the sign register.
							if (CertReqFunction.IsCertExtensionReqForm((long)docData.FormCode) && !Client.Globals.IsVALRERELCertReqOffice && docData.FDocSignData == null)
							{
								if (DocManager.SetDocToSignReestr(new List<ZDocumentImplData> {docData}, SubSystems.CertReqs))
								{ // Ставим на подпись
									// After registering, the document is marked ToSignPck, its
									// sign file gets a PCK name, and both the sign row and the
									// send state are saved.
									docData.FDocSendStt = DocSendStt.ToSignPck;
									docData.FDocSignData.FILENAME = CertUtils.GetFileName(docData, "PCK");
									ObjHelper.GetReps.SaveDocSignRow(docData.FDocSignData.Table as ZvitData.RepDS.DOCSIGNDataTable);
									ObjHelper.GetReps.SaveDocSTT(docData.FCardCode, (int)docData.FDocSendStt);
								}
							}
						}
						// The card row is exported whether or not it was just put on the sign
						// register.
						rowList.Add(cardTbl[0]);
					}
					DocManager.ExportDocumentList(rowList, SubSystems.CertReqs, true);
				}
				catch (Exception ex)
				{
					// Unwraps only a two-level wrap: with a single level,
					// InnerException.InnerException is null and ex itself is rethrown. This lets a
					// doubly wrapped ExportZDocXMlException reach its own handler below.
					throw ex.InnerException?.InnerException ?? ex;
				}
			}
			catch (ExportZDocXMlException exportErr)
			{
				MsgBox.Show(exportErr.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message);
			}
			finally
			{
				if (hWait != null)
				{
					Client.Globals.MainWindow.HideWait(hWait);
				}
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Saves the selected requests as encrypted documents; rows without Save permission or
		/// without CARDCODE are skipped, and nothing is called when no row remains.
		/// </summary>
		private void save_crypt_doc_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			if (lstSelRows.Count > 0)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					try
					{
						List<long> rowList = new List<long>();
						foreach (UltraGridRow sel_row in lstSelRows)
						{
							if (!CheckUserPermForDoc(Convert.ToInt64((sel_row.ListObject as DataRowView).Row["CARDCODE"]), EAccessTypeMess.Save)) continue;
							if ((sel_row.ListObject as DataRowView).Row.IsNull("CARDCODE")) continue;

							long val = Convert.ToInt64((sel_row.ListObject as DataRowView).Row["CARDCODE"]);
							rowList.Add(val);
						}

						if (rowList.Count > 0)
						{
							DocManager.SaveCryptedDoc(rowList, SubSystems.CertReqs, null);
						}
					}
					catch (Exception ex)
					{
						// Same unwrapping as in export_Execute, so a doubly wrapped
						// ExportZDocXMlException gets its own message box.
						throw ex.InnerException?.InnerException ?? ex;
					}
				}
				catch (ExportZDocXMlException sigExp)
				{
					MsgBox.Show(sigExp.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				catch (Exception ex)
				{
					MsgBox.Show(ex.Message);
				}
				finally
				{
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Fetches registration-admin mail and then reloads the list to show the result.
		/// </summary>
		private void receive_all_Execute(ToolBase tb)
		{
			UCCertReest.ReceiveMailForAdmReg();
			RefreshView();
		}

		/// <summary>
		/// Imports receipts and then reloads so the KVT and SIGN columns update.
		/// </summary>
		private void import_kvt_Execute(ToolBase tb)
		{
			UCCertReest.ImportKvt();
			RefreshView();
		}
		#endregion

		/// <summary>
		/// UpdateButtons follows so the tools match the rows left.
		/// </summary>
		private void del_rec_Execute(ToolBase tool)
		{
			DeleteCertRequests();
			UpdateButtons();
		}

		/// <summary>
		/// Public so LoadConfig can call it with a null tool to switch the filter on from saved
		/// settings.
		/// </summary>
		public void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			SetGridFilter();
		}

		public void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			DeleteGridFilter();
		}

		public void find_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			SearchGrid();
		}

		public void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			Import(ImportKind.XmlPckZvbZdi);
		}

		/// <summary>
		/// The list is reloaded after every import, whatever the result.
		/// </summary>
		void Import(ImportKind kind)
		{
			DocManager.ImportDocumentList(kind);
			RefreshView();
		}

		#region Private functions

		/// <summary>
		/// Both the Enter key and double-click go through here.
		/// </summary>
		void OpenDocView(long cardCode, CertDS.CERTREQRow reqRow)
		{
			CertReqHelper.OpenDocView(cardCode, reqRow);
		}

		/// <summary>
		/// Fills a request document from the first shared customer record whose sign type matches
		/// the request type, sets fixed answers, validates the document and saves it with a Checked
		/// or Errors status.
		/// </summary>
		static void FillDataFromCertReqOffice(string edrpou, ZDocumentImplData docData, CertReqDocEditParams docEditParams)
		{
			MELVILIA.Document.VisualDocument vd = docData.GetDocumentInstance();

			// -1 marks no mapped sign type; a request type not listed below keeps it, and then
			// only a customer with SignType -1 would match.
			DocSignState signType = (DocSignState)(-1);
			CustInfo foundCustInfo = null;

			switch (docEditParams.CertReqType)
			{
				case CertReqTypes.Director_Pckaa:
				case CertReqTypes.Director_PckaaCrypt:
				case CertReqTypes.Director_Pckaa_Tax:
					signType = DocSignState.DirSign;
					break;
				case CertReqTypes.Accountant_Pckaa:
				case CertReqTypes.Accountant_PckaaCrypt: 
				case CertReqTypes.Tax_Accountant_Pckaa:
					signType = DocSignState.BuchSign;
					break;
				case CertReqTypes.Pechatka_Pckaa:
				case CertReqTypes.Pechatka_PckaaCrypt:
				case CertReqTypes.Pechatka_Pckaa_Tax:
					signType = DocSignState.Pechatka;
					break;
				case CertReqTypes.Employee_Pckaa:
				case CertReqTypes.Employee_PckaaCrypt:
				case CertReqTypes.Employee_Pckaa_Tax:
					signType = DocSignState.WorkerSign;
					break;
				case CertReqTypes.PhysPers_Pckaa:
					signType = DocSignState.PhysPersSign;
					break;
			}

			foreach (ZvitInterface.CustInfo ci in _CertReqCustInfoList)
			{
				if (ci.SignType == signType)
				{
					foundCustInfo = ci;
					break;
				}
			}
			if (foundCustInfo != null)
			{
				// Each field is written only if the form defines it, so one method serves forms
				// with different field sets.
				MELVILIA.Document.MetaInfo.PropertyInfo pi = vd.GetPropertyInfoByName("A2_1");
				if (pi != null)
				{
					vd.SetValue(pi, docEditParams.ToString());
				}

				pi = vd.GetPropertyInfoByName("ORG_NAME");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.OrgName);
				}
				pi = vd.GetPropertyInfoByName("FIRM_EDRPOU");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.EDRPOU);
				}
                // ORG_EDRPOU is filled only for a juridical current firm; FIRM_EDRPOU above is
                // filled in every case.
                if (Client.Globals.IsCurrFirmJur)
                {
                    pi = vd.GetPropertyInfoByName("ORG_EDRPOU");

                    if (pi != null)
                    {
                        vd.SetValue(pi, foundCustInfo.EDRPOU);
                    }
                }
				pi = vd.GetPropertyInfoByName("FIRM_OBL");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Obl);
				}
				pi = vd.GetPropertyInfoByName("ORG_OBL");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Obl);
				}

				pi = vd.GetPropertyInfoByName("FIRM_CITY");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.City);
				}
				pi = vd.GetPropertyInfoByName("ORG_CITY");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.City);
				}
				pi = vd.GetPropertyInfoByName("FIRM_ZIP");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Zip);
				}
				pi = vd.GetPropertyInfoByName("ORG_ZIP");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Zip);
				}
				pi = vd.GetPropertyInfoByName("FIRM_ADR");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Addr);
				}
				pi = vd.GetPropertyInfoByName("ORG_ADR");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Addr);
				}
				pi = vd.GetPropertyInfoByName("FIRM_EMAILORG");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.EMail);
				}
				pi = vd.GetPropertyInfoByName("ORG_EMAIL");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.EMail);
				}

				pi = vd.GetPropertyInfoByName("FIO_POS");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.FIO);
				}
				pi = vd.GetPropertyInfoByName("Pos");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Dol);
				}
                pi = vd.GetPropertyInfoByName("Num");
				if (pi != null)
				{
                    vd.SetValue(pi, foundCustInfo.INN);
                }

                pi = vd.GetPropertyInfoByName("P_PIB");
				if (pi != null)
				{
					vd.SetValue(pi, foundCustInfo.Name);
				}

				// A new fill date is generated only when a customer record was found and copied.
				docEditParams.GenAndSaveNewDTFILL(docData);
			}

			// These three answers are set whether or not a customer was found.
			if (vd.GetPropertyInfoByName("A3_1") != null)
			{
				vd.SetValue("A3_1", "Так");
			}
			if (vd.GetPropertyInfoByName("A3_2") != null)
			{
				vd.SetValue("A3_2", "1 рік");
			}
			if (vd.GetPropertyInfoByName("A3_11") != null)
			{
				vd.SetValue("A3_11", "X");
			}

			// The checksum is taken after all field writes above, so it covers the final values.
			docData.FCtrlSum = (decimal)ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(vd);
			vd.Check();
			docEditParams.CheckDocument(vd);

			// ErrorInfo is replaced, not appended to, so it holds only the errors of this check.
			docData.ErrorInfo = new DocErrorInfoList();
			foreach (MELVILIA.Report.Document.ErorrInfo ei in vd.ErrorInfoList)
			{
				docData.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Logical, ei.filedName, ei.errorMessage, ei.line));
			}

			// Any logical error marks the document Errors; none marks it Checked, and the status
			// is saved with the document.
			if (vd.ErrorInfoList.Count > 0)
			{
				docData.FStatus = DocStatus.Errors;
			}
			else
			{
				docData.FStatus = DocStatus.Checked;
			}

			docData.SaveDocument(ObjHelper.GetReps);
		}

		/// <summary>
		/// Runs the request-creation wizard. Office mode (IsVALRERELCertReqOffice) and the regular mode
		/// use different dialogs. Every cancel or error returns without creating anything.
		/// </summary>
		private void CreateCertRequests()
		{
			bool newCertReq = true;
			bool certReissue = false; // АРМ изменение сертификата - перевыпуск
			bool certProlongEnded23_24 = false;

			ZvitInterface.Cert.CertCounts certCounts = new ZvitInterface.Cert.CertCounts();
			List<long> cnvCryptedCardCodes = new List<long>();
			Dictionary<string, string> dicRegisteredDrfo = new Dictionary<string, string>();
			int isDir = 0;
			int iSmartIdDuration = 1;
			DataTable certEndedInfo = null;
			ICert iserivce = MELVILIAEnvironment.GetObject<ICert>();
			DateTime TODAY = DateTime.Today;
			// newCertReq is still true here, so the date is today plus 15 days in SmartId interop
			// mode and plus 45 days otherwise.
			DateTime iSmartIdEndCert = !newCertReq ? TODAY.AddYears(2) : TODAY.AddDays(
				Client.Globals.InteropMode == PrgInteropMode.SmartId ? 15 : 45);

			bool isOneYearTerm = true;
			int iTimesert = 1;
			int iTypesert = 1;
			CertReqParams reqParams = new CertReqParams(false);
			InvoceInfo invoceInfo = null;
			bool orgInfoExists = true;
			// Outside office mode the server is first asked for registered DRFO codes; a null
			// answer skips the first dialog and starts a new request.
			if (!Client.Globals.IsVALRERELCertReqOffice)
			{
				ICert objCert = MELVILIAEnvironment.GetObject<ICert>();
				object h = Client.Globals.MainWindow.ShowWait("Зачекайте, отримання відповіді від сервера...");
				try
				{
					dicRegisteredDrfo =
						objCert.ExtGetAdmRegId(Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU,
							Client.Globals.CurrentFirm, true, false, true);
				}
				finally
				{
					// The wait window is hidden in finally so it closes even when the server call
					// throws.
					if (h != null)
					{
						Client.Globals.MainWindow.HideWait(h);
					}
				}
				if (dicRegisteredDrfo != null)
				{
					// Run CertReq creation dialog for certificates extension
					using (var processTypeDlg = new FormProcessCrtCertReqKind())
					{
						// The dialog opens with the extension choice preset; its result decides
						// new request, reissue or renewal of ended certificates.
						processTypeDlg.NewCertReq = false;

						if (processTypeDlg.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
						{
							return;
						}
                    
						newCertReq = processTypeDlg.NewCertReq;
						certReissue = processTypeDlg.CertReissue;
						certProlongEnded23_24 = processTypeDlg.ProlongEndedAfter2402;
					}
				}
				else
				{
					newCertReq = true;
				}
			}
			else
			{
				using (var processTypeDlg = new FormArmProcessCrtCertReqKind())
				{
					processTypeDlg.NewCertReq = false;

					if (processTypeDlg.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
					{
						return;
					}

					newCertReq = processTypeDlg.NewCertReq;
					certReissue = processTypeDlg.CertReissue;
					reqParams = processTypeDlg.CreateReqParams(out orgInfoExists);

					// When the dialog's organization data differ from the current firm in legal
					// type or EDRPOU, the globals and the stored org record are updated and the
					// org cache is reset.
					if ((Client.Globals.IsCurrFirmJur != reqParams.orgInfo.Jur) || (Client.Globals.CurrentFirmEDRPOU != reqParams.orgInfo.Edrpou))
					{
						Client.Globals.CurrentFirmEDRPOU = reqParams.orgInfo.Edrpou;

						IOrg orgCore = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
						orgCore.SetColValueByOrgID("EDRPOU", ZvitClientInterface.Client.Globals.CurrentFirm,
							reqParams.orgInfo.Edrpou);
						orgCore.SetColValueByOrgID("JUR", ZvitClientInterface.Client.Globals.CurrentFirm,
							reqParams.orgInfo.Jur ? 1 : 0);
						orgCore.ResetOrgCache(ZvitClientInterface.Client.Globals.CurrentFirm);
					}
				}
			}

			if (!Client.Globals.IsVALRERELCertReqOffice)
			{
				// Gets ended-certificate info for the firm up to iSmartIdEndCert; the signer list
				// below narrows it to enabled signers.
				certEndedInfo = iserivce.GetDTEndCertInfo(Client.Globals.CurrentFirmEDRPOU, iSmartIdEndCert, false);
				ZvitData.SignSetDS.AllSettingsDataTable dtOrgSigners = MELVILIAEnvironment.GetObject<ISignSettings>()
					.GetAllSettings(Client.Globals.CurrentFirm);
				List<string> signersList = new List<string>();
				foreach (ZvitData.SignSetDS.AllSettingsRow row in dtOrgSigners.Rows)
				{
					if (!row.IsSIGNERDRFONull() && !String.IsNullOrEmpty(row.SIGNERDRFO) && (!row.IsENABLEDNull() && row.ENABLED == 1))
					{
						signersList.Add(row.SIGNERDRFO);
					}
				}

				// With no enabled signer that has a DRFO, no rows are removed.
				if (signersList.Count > 0)
				{
					// Iterates backwards so RemoveAt does not shift rows that are still to be
					// checked.
					for (int i = certEndedInfo.Rows.Count - 1; i >= 0; i--)
					{
						string signerDrfo = certEndedInfo.Rows[i]["DRFO"] as string;
						if (!signersList.Contains(signerDrfo))
						{
							certEndedInfo.Rows.RemoveAt(i);
						}
					}
				}

				if (certEndedInfo.Rows.Count > 0)
				{
					object d = certEndedInfo.Compute("MIN(DTEND)", String.Empty);
					if ((d != null) && (d != DBNull.Value))
					{
						// iSmartIdDuration becomes whole days from today to the earliest DTEND;
						// for example an earliest end 20 days ahead gives 20.
						DateTime dtEnd = Convert.ToDateTime(d);
						TimeSpan days = dtEnd - TODAY;
						iSmartIdDuration = days.Days;

						var allCertsInfo = ObjHelper.GetCert.GetCertReestr(String.Empty,
							Client.Globals.CurrentFirmEDRPOU, null, false, CertAppointment.Sign);
						foreach (DataRow allcertsInfoRow in allCertsInfo.Rows)
						{
							if (allcertsInfoRow["DTEND"] != DBNull.Value && 
							    Convert.ToDateTime(allcertsInfoRow["DTEND"]) >= dtEnd && 
							    allcertsInfoRow["CERTTYPE"] != DBNull.Value)
							{
								int certType = Convert.ToInt32(allcertsInfoRow["CERTTYPE"]);
								// isDir, once 1, stays 1; it becomes 1 when any certificate ending
								// no earlier than dtEnd with a CERTTYPE is SmartIdentity, so types
								// X, SmartIdentity, X give 0, 1, 1.
								if ((isDir != 1) && (certType != (int)CertEncryptionType.SmartIdentity))
								{
									isDir = 0;
								}
								else
								{
									isDir = 1;
								}
							}
						}
					}
				}

				// This runs whenever newCertReq is still true, including when dicRegisteredDrfo
				// was null and the first dialog was skipped.
				if (newCertReq)
				{
					using (FormProcessCrtCertReqKind processTypeDlg = new FormProcessCrtCertReqKind())
					{
						if (processTypeDlg.ShowDialog(Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
						{
							return;
						}

						newCertReq = processTypeDlg.NewCertReq;
						certReissue = processTypeDlg.CertReissue;
						certProlongEnded23_24 = processTypeDlg.ProlongEndedAfter2402;
					}
				}

				if (certReissue)
				{
					using (FormCrtCertExtReq crtCertReqDlg = new FormCrtCertExtReq(dicRegisteredDrfo, true))
					{
						// On OK, the dialog builds the request parameters; an exception from that
						// build shows its message and ends the wizard.
						if (crtCertReqDlg.ShowDialog() == DialogResult.OK)
						{
							try
							{
								reqParams = crtCertReqDlg.CreateReqParams(out orgInfoExists);
							}
							catch (Exception ex)
							{
								MsgBox.Show("Помилка: " + ex.Message,
									MessageBoxIcon.Error);
								return;
							}
						}
						else
						{
							// Cancel has three outcomes: no certificates to replace, a request to
							// open the organization card, or a plain cancel notice; all of them
							// end the wizard.
							if (crtCertReqDlg.EmptyGrid)
							{
								MsgBox.Show("В програмі відсутні сертифікати для заміни",
									MessageBoxButtons.OK);
							}
							else if (crtCertReqDlg.OpenOrgCard)
							{
								UCOrg.RunAsModified(Client.Globals.MainWindow);
							}
							else
							{
								MsgBox.Show(
									"Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром перевидачі сертифікатів",
									MessageBoxButtons.OK);
							}

							return;
						}
					}
				}
				else
				{
					// certProlongEnded23_24 is passed into the renewal dialog and also picks which
					// empty-grid message is shown below.
					using (FormCrtCertExtReq crtCertReqDlg = new FormCrtCertExtReq(dicRegisteredDrfo, false, true, null, false, null, certProlongEnded23_24))
					{
						if (crtCertReqDlg.ShowDialog() == DialogResult.OK)
						{
							try
							{
								reqParams = crtCertReqDlg.CreateReqParams(out orgInfoExists);
							}
							catch (Exception ex)
							{
								MsgBox.Show("Помилка: " + ex.Message,
									MessageBoxIcon.Error);
								return;
							}
						}
						else
						{
							if (crtCertReqDlg.EmptyGrid)
							{
								if (certProlongEnded23_24)
								{
									MsgBox.Show("В програмі відсутні сертифікати для відновлення", MessageBoxButtons.OK);
								}
								else
								{
									MsgBox.Show("В програмі відсутні сертифікати для продовження", MessageBoxButtons.OK);
								}
							}
							else if (crtCertReqDlg.OpenOrgCard)
							{
								UCOrg.RunAsModified(Client.Globals.MainWindow);
							}
							else
							{
								MsgBox.Show(
									"Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром оновлення сертифікатів",
									MessageBoxButtons.OK);
							}
							return;
						}
					}
				}
			}
			else
			{
				if (newCertReq)
				{
					// Office mode with a new request opens the ARM request form with the
					// parameters built by the kind dialog.
					using (FormArmCrtCertReq ice = new FormArmCrtCertReq(FormArmCrtCertReq.ReqWindowState.ReqsInfo,
						reqParams))
					{
						if (ice.ShowDialog() != DialogResult.OK)
						{
							return;
						}

						try
						{
							reqParams = ice.CreateReqParams(out orgInfoExists);
						}
						catch (Exception ex)
						{
							MsgBox.Show("Помилка: " + ex.Message, MessageBoxIcon.Error);
							return;
						}
					}
				}
				else
				{
					using (FormArmCrtCertExtReq crtCertReqDlg = new FormArmCrtCertExtReq(reqParams, certReissue))
					{
						if (crtCertReqDlg.ShowDialog() != DialogResult.OK)
						{
							MsgBox.Show(
								"Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром перевидачі сертифікатів",
								MessageBoxButtons.OK);
							return;
						}

						try
						{
							reqParams = crtCertReqDlg.CreateReqParams(out orgInfoExists);
							// After the ARM extension dialog, the flags are reset to a new request
							// without reissue, so the later steps take the new-request path.
							newCertReq = true;
							certReissue = false;
						}
						catch (Exception ex)
						{
							MsgBox.Show("Помилка: " + ex.Message, MessageBoxIcon.Error);
							return;
						}
					}
				}

				// In office mode the current firm's record is rewritten from the dialog data: name
				// and short name, and the address as "Address, City, Obl, Zip" when an address row
				// exists.
				Client.Globals.CurrentFirmEDRPOU = reqParams.orgInfo.Edrpou;

				IOrg orgCore = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
				var orgInfoDt = orgCore.GetOrgByCode(ZvitClientInterface.Client.Globals.CurrentFirm);

				orgInfoDt.ORG[0].NAME = reqParams.orgInfo.OrgName;
				orgInfoDt.ORG[0].SHORTNAME = reqParams.orgInfo.OrgName;
				if (orgInfoDt.ORGADR.Count > 0)
				{
					orgInfoDt.ORGADR[0].FULLORGADR = reqParams.orgInfo.Address + ", " +
					                                 reqParams.orgInfo.OrgCity + ", " +
					                                 reqParams.orgInfo.OrgObl + ", " + reqParams.orgInfo.OrgZip;
					orgInfoDt.ORGADR[0].LOCALITYNAME = reqParams.orgInfo.OrgCity;
				}

				// The leader fields come from the first selected request that is not a stamp type;
				// stamp requests carry no person.
				foreach (var selCertReq in reqParams.SelectedCertRequests)
				{
					if (selCertReq.ReqType != CertReqTypes.Pechatka_Pckaa_Tax &&
					    selCertReq.ReqType != CertReqTypes.Pechatka_Pckaa &&
					    selCertReq.ReqType != CertReqTypes.Pechatka_PckaaCrypt)
					{
						orgInfoDt.ORG[0].LEADINDTAX = selCertReq.newCertInfo.DRFO;
						orgInfoDt.ORG[0].LEADLASTNAME = selCertReq.newCertInfo.Name;
						orgInfoDt.ORG[0].LEADNAME = selCertReq.newCertInfo.GivenName;
						orgInfoDt.ORG[0].LEADFIO = selCertReq.newCertInfo.Name + " " + selCertReq.newCertInfo.GivenName;
						orgInfoDt.ORG[0].LEADPOS = selCertReq.newCertInfo.Title;
						if (orgInfoDt.ORGADR.Count > 0)
						{
							orgInfoDt.ORGADR[0].EMAIL = selCertReq.newCertInfo.EMail;
						}
						break;
					}
				}

				orgCore.UpdateOrg(orgInfoDt);
				orgCore.ResetOrgCache(Client.Globals.CurrentFirm);
			}

			// When CreateReqParams reports orgInfoExists as true, the wizard stops here, after the
			// dialogs and organization updates, and creates no request.
			if (orgInfoExists)
			{
				return;
			}


			iTimesert = reqParams.Timesert;
			iTypesert = reqParams.Typesert;
			// An invoice in the parameters defers creation to the invoice flow below; otherwise
			// requests are created now and the list is reloaded.
			if (reqParams.InvoiceInfo != null)
			{
				invoceInfo = reqParams.InvoiceInfo;
				newCertReq = true;
			}
			else
			{
				Cert.CertReqHelper.CreateRequest(reqParams, new ZvitData.CertDS(), newCertReq, ref certCounts,
					true, out cnvCryptedCardCodes);
				RefreshView();
			}

			if (invoceInfo != null)
			{
				// The invoice form is shown again while Acquiring is set; the certificate counts
				// and term are re-read after each pass, and a false return from the form ends the
				// wizard.
				do
				{
					bool loadCert = FormGenInvoceCert.CallFormGenInvoceCert(invoceInfo, certReissue, false);
					if (!loadCert) return;
					isOneYearTerm = invoceInfo.CertTermin == CertTerm.TwoYear;
					invoceInfo.GetCertCnt(out certCounts.certCnt, out certCounts.certCntDir, out certCounts.certCntBuh,
						out certCounts.certCntEmp, out certCounts.certCntCrypt);
				} while (invoceInfo.Acquiring);

				if (certReissue)
				{
					// Reissue passes the DRFO codes and serials from the parameters; the other
					// path passes "request" as its text argument and no serials.
					CertReqHelper.CrtInvoice(certCounts, isOneYearTerm, true, String.Empty, reqParams.drfos,
						reqParams.Cerials, iTimesert, iTypesert, false, false, (!newCertReq && !certReissue));
				}
				else
				{
					CertReqHelper.CrtInvoice(certCounts, isOneYearTerm, false,
						reqParams != null ? "request" : "banner", reqParams != null ? reqParams.drfos : null,
						null, iTimesert, iTypesert, false, false, (!newCertReq && !certReissue));
				}
			}
			else
			{
				// Without an invoice, a one-year request gives false and any other Year gives
				// true.
				isOneYearTerm = reqParams.Year == 1 ? false : true;
			}

			// For renewal of ended certificates, no money shows a banner with the counts, days
			// left and the isDir flag; money with no failed certificates shows the OK banner;
			// otherwise nothing is shown.
			if (certProlongEnded23_24)
			{
				if (!reqParams.HasMoney)
				{
					using (FormProlongNoMoneyBanner dlgCrtNoMoneyBack = new FormProlongNoMoneyBanner(certCounts,
						reqParams.drfos, iSmartIdDuration, isDir, false))
					{
						dlgCrtNoMoneyBack.ShowDialog(Client.Globals.MainForm);
					}
				}
				else if (!reqParams.HasFailedCertifs)
				{
					using (FormProlongOKMoneyBanner dlgCrtOKMoneyBack = new FormProlongOKMoneyBanner())
					{
						dlgCrtOKMoneyBack.ShowDialog(Client.Globals.MainForm);
					}
				}
			}
			else
			{
				// Extension or reissue with at least one certificate counted runs the follow-up
				// action and returns; with nothing counted, the cancel notice below is shown.
				if ((certCounts.certCnt > 0) || (certCounts.certCntCrypt > 0) || (certCounts.certCntEnciph > 0))
				{
					if (!newCertReq)
					{
						if (certReissue)
						{
                            CertReqHelper.DoActionReissue(certCounts, cnvCryptedCardCodes, true,
								reqParams.drfos, reqParams.Cerials,
								iTimesert, iTypesert, isOneYearTerm, reqParams.IsSmartId);
						}
						else
						{
							CertReqHelper.DoAction(certCounts, isOneYearTerm, cnvCryptedCardCodes, reqParams.drfos,
								iTimesert, iTypesert, false, reqParams.ReIssue, reqParams.IsSmartId, reqParams.Cerials);
						}
						return;
					}
				}
				if (!newCertReq)
				{
					MsgBox.Show(
						"Операцію скасовано. Для формування сертифікатів необхідно згенерувати секретні ключі,відправити заявки та здійснити оплату.",
						MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// Truncates below seconds; the DateTime constructor used here gives Kind Unspecified
		/// whatever dt had.
		/// </summary>
		DateTime RemoveMiliseconds(DateTime dt)
		{
			return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
		}

		/// <summary>
		/// Deletes the selected requests after one confirmation; rows in locked send states or
		/// without Delete permission are skipped, and the list is reloaded only if at least one row
		/// was deleted.
		/// </summary>
		private void DeleteCertRequests()
		{
			long curCardCode = CurCardCode;
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);

			if (curCardCode == -1 || lstSelRows.Count == 0)
				return;

			// The confirmation text is the plural form when more than one row is selected.
			if (MsgBox.Show(lstSelRows.Count > 1 ? ZvitInterface.Cert.CertReqDocEditAction.DelSomeQry : ZvitInterface.Cert.CertReqDocEditAction.DelQuery,
				Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			DocSigner.ClearTempSavedKeys();
			int cntDel = 0;
			bool showMessageInternal = false;

			if (lstSelRows.Count > 0)
			{
				foreach (UltraGridRow sel_row in lstSelRows)
				{
					object objCardCode = sel_row.Cells["CARDCODE"].Value;
					if (objCardCode != DBNull.Value)
					{
						curCardCode = Convert.ToInt64(objCardCode);
						// Card codes below 1 are skipped without a message.
						if (curCardCode >= 1)
						{
							if (ObjHelper.GetBlockedResource.DocResourceBlocked(curCardCode))
							{
								MsgBox.Show(string.Format(
									GalsaRix.DocBlockedLocMsg6,
									(ObjHelper.GetReps.GetCHARCODEByCardCode(curCardCode) + " " + ObjHelper.GetRTFs.GetDocNameOnly(curCardCode))).Replace(
										"\r\n", "\x000a"));
								// A blocked document stops the whole loop, so rows after it are
								// not deleted either.
								break;
							}
							// showMessageInternal is passed by ref so NotDeleteRow shows its
							// warning only once per run.
							if (NotDeleteRow(curCardCode, ref showMessageInternal)) continue;

							try
							{
								try
								{
									if (!CheckUserPermForDoc(Convert.ToInt64((sel_row.ListObject as DataRowView).Row["CARDCODE"]), EAccessTypeMess.Delete)) continue;
									ObjHelper.GetReps.DeleteDocument(curCardCode);
									cntDel++;
									LogDelDocEvent(curCardCode);
								}
								catch (Exception ex)
								{
									// GetBaseException unwraps any nesting, so a wrapped
									// DocOperationException reaches the handler below; other
									// exception types leave this method.
									throw ex.GetBaseException();
								}
							}
							catch (DocOperationException DocOperErr)
							{
								System.Windows.Forms.MessageBox.Show(DocOperErr.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}

			if (cntDel > 0)
			{
				RefreshView();
			}
		}

		/// <summary>
		/// Saves only changed CERTREQ rows; GetChanges returns null when nothing changed, and then
		/// nothing is sent.
		/// </summary>
		private void SaveRequestsRow()
		{
			DataTable changeTbl = certDS.CERTREQ.GetChanges();
			if (changeTbl != null)
			{
				ObjHelper.GetCert.SaveCertReqReestr(changeTbl as CertDS.CERTREQDataTable);
			}
		}

		/// <summary>
		/// Returns false and shows a message naming the form code when the user has no access to
		/// the request's form; the message text depends on the operation, and a type not listed
		/// gives an empty format string.
		/// </summary>
		private bool CheckUserPermForDoc(long cardCode, EAccessTypeMess typeMess)
		{
			long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(cardCode);
			if (!ObjHelper.GetAccessToForms.GetAccessToForm(formCode, Client.Globals.UserID, Client.Globals.CurrentFirm))
			{
				string strMessage = string.Empty;
				switch (typeMess)
				{
					case EAccessTypeMess.Delete:
						strMessage = GalsaRix.AccessDeniedDelMess;
						break;
					case EAccessTypeMess.Send:
						strMessage = GalsaRix.AccessDeniedSendMess;
						break;
					case EAccessTypeMess.Sign:
						strMessage = GalsaRix.AccessDeniedSignMess;
						break;
					case EAccessTypeMess.Export:
						strMessage = GalsaRix.AccessDeniedExpMess;
						break;
					case EAccessTypeMess.Print:
						strMessage = GalsaRix.AccessDeniedPrintMess;
						break;
					case EAccessTypeMess.Save:
						strMessage = GalsaRix.AccessDeniedSaveMess;
						break;
				}
				MsgBox.Show(string.Format(strMessage, formCode, ZvitInterface.Cert.CertReqDocEditAction.ReqTitleName),
					Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Decides whether a request's send state forbids deletion; the state is read from the
		/// repository and turned into the enum through its string form.
		/// </summary>
		private bool NotDeleteRow(long cardCode, ref bool showMessageInternal)
		{
			bool not_delete = false;
			// Enum.Parse also accepts a numeric string, so a stored number with no named state
			// still parses and simply matches none of the locked states.
			DocSendStt sendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), ObjHelper.GetReps.GetDocSendStt(cardCode).ToString());
			not_delete = (sendStt == DocSendStt.Press) ||
							(sendStt == DocSendStt.InfoMess) ||
							(sendStt == DocSendStt.Message) ||
							(sendStt == DocSendStt.Kvit1) ||
							(sendStt == DocSendStt.SentIE) ||
							(sendStt == DocSendStt.Kvit2) ||
							(sendStt == DocSendStt.Receipted) ||
							(sendStt == DocSendStt.Deny) ||
						   (sendStt == DocSendStt.ReceiptedIE);

			// Office mode allows deleting Receipted and Deny requests, which are locked otherwise.
			if (Client.Globals.IsVALRERELCertReqOffice)
			{
				if (sendStt == DocSendStt.Receipted || sendStt == DocSendStt.Deny)
					not_delete = false;
			}

			if (not_delete && !showMessageInternal)
			{
				MsgBox.Show(ZvitInterface.Cert.CertReqDocEditAction.DelDocCheckMess, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				showMessageInternal = true;
			}
			return not_delete;
		}

        /// <summary>
        /// Collects the rows an action should apply to: the active row, rows with a selected or
        /// active cell, rows inside group-by rows, and the grid's selected rows. For rows 2 and 3
        /// selected with row 3 active, the result is [3, 2]: the active row comes from the scan,
        /// then row 2 from Selected.Rows.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
		{
			List<UltraGridRow> lst = new List<UltraGridRow>();
			if (ug.Rows.Count > 0)
			{
				for (int i = 0; i < ug.Rows.Count; i++)
				{
					if (ug.Rows[i].IsGroupByRow)
					{
						AddSelectedRows(ug.Rows[i], ug, lst);
					}
					else
					{
						for (int j = 0; j < ug.Rows[i].Cells.Count; j++)
						{
							// A row is found through its cells, so a row with no cells is never
							// added by this scan even when it is active.
							if (ug.Rows[i].Cells[j].Selected || ug.Rows[i] == ug.ActiveRow || ug.Rows[i].Cells[j] == ug.ActiveCell)
							{
								if (lst.Contains(ug.Rows[i]))
								{
									break;
								}
								lst.Add(ug.Rows[i]);
								break;
							}
						}
					}
				}

				// Selected rows are added after the scan, skipping those already listed, so no row
				// appears twice from these two sources.
				if (ug.Selected != null && ug.Selected.Rows != null)
				{
				    for (int i = 0; i < ug.Selected.Rows.Count; i++)
				        if (!lst.Contains(ug.Selected.Rows[i]))
				            lst.Add(ug.Selected.Rows[i]);
				}
			}
			return lst;
		}

        /// <summary>
        /// Walks the first child band of a group-by row, recursing into nested group rows, and adds
        /// data rows by the same cell and active tests as GetSelectedRows.
        /// </summary>
        private void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
		{
			if (row.ChildBands != null && row.ChildBands[0].Rows.Count > 0)
			{
				for (int i = 0; i < row.ChildBands[0].Rows.Count; i++)
				{
					if (row.ChildBands[0].Rows[i].IsGroupByRow)
					{
						AddSelectedRows(row.ChildBands[0].Rows[i], ug, lst);
					}
					else
					{
						for (int j = 0; j < row.ChildBands[0].Rows[i].Cells.Count; j++)
						{
							if (row.ChildBands[0].Rows[i].Cells[j].Selected || row.ChildBands[0].Rows[i] == ug.ActiveRow || row.ChildBands[0].Rows[i].Cells[j] == ug.ActiveCell)
							{
								lst.Add(row.ChildBands[0].Rows[i]);
								break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes a REMOVE event with period, form code and form name; it runs after
		/// DeleteDocument, so nothing is logged unless the card data can still be read.
		/// </summary>
		private void LogDelDocEvent(long cardCode)
		{
			if (cardCode > 0)
			{
				ZvitData.RepDS.CARDDataTable cardTbl = ObjHelper.GetReps.GetCardData(cardCode, false);
				if (cardTbl != null && cardTbl.Count > 0)
				{
					Client.Globals.CurrentEvent(LogEnum.REMOVE, PeriodInfo.GetPeriodAnsiName(((ZvitData.RepDS.CARDRow)(cardTbl[0])).PERDATE, (EPeriodType)(((ZvitData.RepDS.CARDRow)(cardTbl[0])).PERTYPE), true) + "  " + cardTbl[0].CHARCODE + "  " + cardTbl[0].FORMNAME);
				}
			}
		}

		private void ultraGridCert_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			if (e == null)
				return;
			// Only cell and row selection changes update the tools; other selection types such as
			// columns are ignored.
			if (e.Type.FullName == typeof(UltraGridCell).FullName || e.Type.FullName == typeof(UltraGridRow).FullName)
			{
				ShowHideGenReqAction();
				UpdateButtons();
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Any change in the bound list updates gen_cert_req visibility.
		/// </summary>
		private void certReqBS_ListChanged(object sender, ListChangedEventArgs e)
		{
			ShowHideGenReqAction();
		}

		/// <summary>
		/// Shows gen_cert_req only when grid rows or cells are selected; UpdateButtons also writes
		/// the menu item's visibility and sets the button visible at its end, so whichever call
		/// runs last decides.
		/// </summary>
		private void ShowHideGenReqAction()
		{
			if (_MainWindow == null)
				return;

			Infragistics.Win.UltraWinToolbars.ButtonTool btGenCertReq = _MainWindow.GetButtonToolByName("gen_cert_req");
			Infragistics.Win.UltraWinToolbars.ToolBase miGenCertReq = _MainWindow.GetMenuItemByName("gen_cert_req");
			
			bool enabledGenerateCertReq = this.ultraGridCert.Selected.Rows.Count > 0 || this.ultraGridCert.Selected.Cells.Count > 0;
			btGenCertReq.SharedProps.Visible = enabledGenerateCertReq;
			miGenCertReq.SharedProps.Visible = enabledGenerateCertReq;
		}

        /// <summary>
        /// Handles both date editors: keeps the range ordered, stores both dates and reloads the
        /// list.
        /// </summary>
        private void fromDate_ValueChanged(object sender, EventArgs e)
        {
            var editor = sender as UltraDateTimeEditor;
            var isFrom = editor == fromDate;
            var isTo = editor == toDate;

            // While the user is typing, text that does not yet look like dd.dd.dddd is ignored, so
            // a half-typed date neither refreshes nor gets stored.
            const string dtMask = @"\d{2}\.\d{2}\.\d{4}";

            if (isFrom || isTo)
            {
                if (isFrom)
                {
                    if (fromDate.IsInEditMode && !Regex.IsMatch(fromDate.Editor.CurrentEditText.Trim(), dtMask))
                    {
                        return;
                    }

                    DT_FROM = fromDate.DateTime;

                    // A start date later than the end moves the end up to it, unless the end is
                    // still at its minimum; start 10.05 with end 01.05 gives end 10.05.
                    if (DT_FROM > DT_TO && DT_TO > toDate.MinDate)
                    {
                        toDate.DateTime = DT_TO = DT_FROM;
                        SetConfigValue(SETK_PERIOD_TO, DT_TO.ToString("dd.MM.yyyy"));
                    }

                    SetConfigValue(SETK_PERIOD_FROM, DT_FROM.ToString("dd.MM.yyyy"));
                }
                else
                {
                    if (toDate.Editor.IsInEditMode && !Regex.IsMatch(toDate.Editor.CurrentEditText.Trim(), dtMask))
                    {
                        return;
                    }

                    DT_TO = toDate.DateTime;

                    // An end date earlier than the start moves the start down to it, unless the
                    // start is still at its minimum.
                    if (DT_TO < DT_FROM && DT_FROM > fromDate.MinDate)
                    {
                        fromDate.DateTime = DT_FROM = DT_TO;
                        SetConfigValue(SETK_PERIOD_FROM, DT_FROM.ToString("dd.MM.yyyy"));
                    }

                    SetConfigValue(SETK_PERIOD_TO, DT_TO.ToString("dd.MM.yyyy"));
                }

                RefreshView();
            }
        }

		/// <summary>
		/// Sets the add and delete menu captions to the certificate-request texts.
		/// </summary>
		public void ChangeToolsCaption()
		{
			IMainWindow mw = Client.Globals.MainWindow;
			mw.SetMenuItemCaption("add_rec", global::EvreTix.Properties.Resources.AddCertifReq);
			mw.SetMenuItemCaption("del_rec", global::EvreTix.Properties.Resources.DelCertifReq);
		}
		#endregion
		#region Проверка периода

		private void Editor_CheckedChanged(object sender, System.EventArgs e)
		{
			// Returns at once while the guard is set, so the Checked assignments below do not
			// recurse.
			if (_LockCheckedChanged) return;
			try
			{
				_LockCheckedChanged = true;
				UltraCheckEditor chk = sender as UltraCheckEditor;

				bool isByPeriod = chk == ByPeriod,
					 isByDate = chk == ByDate;

				if (isByPeriod || isByDate)
				{
					if (isByPeriod)
					{
						// Exactly one mode stays selected: checking one box clears the other and
						// switches mode with a reload, and unchecking the selected box re-checks
						// it without a reload.
						if (ByPeriod.Checked)
						{
							ByDate.Checked = false;
							checkPeriod = true;
							SwitchToByPeriod();
						}
						else
						{
							ByPeriod.Checked = true; //Обязательно быть чем-то выбранным
							checkPeriod = true;
						}
					}
					else
					{
						if (ByDate.Checked)
						{
							ByPeriod.Checked = false;
							checkPeriod = false;
							SwitchToByDate();
						}
						else
						{
							ByDate.Checked = true; //Обязательно быть чем-то выбранным
							checkPeriod = false;
						}
					}

					UpdateButtons();
				}
			}
			finally
			{
				_LockCheckedChanged = false;
			}
		}

		/// <summary>
		/// Period mode enables month and year and disables the date editors, then reloads.
		/// </summary>
		void SwitchToByPeriod()
		{
			cbMon.Enabled = true;
			cbYear.Enabled = true;
			fromDate.Enabled = false;
			toDate.Enabled = false;
			RefreshView();
		}

		/// <summary>
		/// Date mode enables the date editors and disables month and year, then reloads.
		/// </summary>
		void SwitchToByDate()
		{
			cbMon.Enabled = false;
			cbYear.Enabled = false;
			fromDate.Enabled = true;
			toDate.Enabled = true;
			RefreshView();
		}

		/// <summary>
		/// Builds DT_Period from the year or month combo and reloads; the value is stored later by
		/// CloseQuery.
		/// </summary>
		private void Period_ValueChanged(object sender, System.EventArgs e)
		{
			UltraComboEditor cmb = sender as UltraComboEditor;

			bool isMonthTp = cmb == cbMon,
				 isYearTp = cmb == cbYear;

			if (isYearTp || isMonthTp)
			{
				DateTime dt;
				if (isYearTp)
				{
					int year;
					// Non-numeric year text falls back to the current year; with perType Day the
					// month of DT_Period is kept, so a March period stays in March of the chosen
					// year, day 1.
					if (int.TryParse(cmb.Text, out year))
					{
						if (perType == EPeriodType.None)
						{
							dt = new DateTime(int.Parse(cmb.Text), 1, 1);
						}
						else
						{
							dt = new DateTime(int.Parse(cmb.Text), DT_Period.Month, 1);
						}
					}
					else
					{
						if (perType == EPeriodType.None)
						{
							dt = new DateTime(DateTime.Today.Year, 1, 1);
						}
						else
						{
							dt = new DateTime(DateTime.Today.Year, DT_Period.Month, 1);
						}
					}
				}
				else
				{
					PeriodInfo pi = (PeriodInfo)cmb.SelectedItem.DataValue;
					// Choosing a month item also sets perType from it, which changes how later
					// year changes build the date.
					if ((perType = pi.PerType) == EPeriodType.None)
					{
						dt = new DateTime(DT_Period.Year, 1, 1);
					}
					else
					{
						dt = new DateTime(DT_Period.Year, (int)pi.PerMonth, 1);
					}
				}

				DT_Period = dt;
				RefreshView();
			}
		}

		#endregion

        #region GUI features

        /// <summary>
        /// True when the row's FORMCODE is an extension-request form; group rows and null form
        /// codes give false.
        /// </summary>
        private static bool IsRowCertExtReq(UltraGridRow row)
		{
			DataRowView drv = row.ListObject as DataRowView;
			if (drv != null && drv.Row != null)
			{
				object val = drv.Row["FORMCODE"];
				if (val != DBNull.Value && CertReqFunction.IsCertExtensionReqForm(Convert.ToInt64(val)))
				{
					return true;
				}
			}
			return false;
		}

		bool HasGridSelectedCertExtForm()
		{
			bool certExtForm = false;

			// The delegate returns false once a match is found, to end the scan early.
			GridController.ForEachSelectedRow(this.ultraGridCert, delegate(UltraGridRow row)
			{
				if (IsRowCertExtReq(row))
				{
					certExtForm = true;
					return false;
				}
				return true;
			});

			return certExtForm;
		}

		/// <summary>
		/// True when no selected row is in a listed send state and none has ISGEN 1; with nothing
		/// selected it stays true.
		/// </summary>
		bool CanGenerateReq()
		{
			bool canGenerate = true;
			GridController.ForEachSelectedRow(this.ultraGridCert, delegate(UltraGridRow row)
			{
				// A null SENDSTT becomes 32767 before the switch, the same substitution as in
				// InitializeRow.
				int SendStt = row.Cells["SENDSTT"].Value == DBNull.Value ? 32767
					: Convert.ToInt16(row.Cells["SENDSTT"].Value);

				switch (SendStt)
				{
					case (int)DocSendStt.Press:
					case (int)DocSendStt.Kvit1:
					case (int)DocSendStt.Kvit2:
					case (int)DocSendStt.Sign:
					case (int)DocSendStt.Last:

					case (int)DocSendStt.CertReqLastSign:
					case (int)DocSendStt.Ok:

					case (int)DocSendStt.Not:
					case (int)DocSendStt.InfoMess:

					case (int)DocSendStt.Message:
					case (int)DocSendStt.Receipted:
					case (int)DocSendStt.Deny:
					case (int)DocSendStt.SentIE:
						canGenerate = false;
						return false;
				}

				if (row.Cells["ISGEN"].Value != null 
				    && row.Cells["ISGEN"].Value != DBNull.Value 
				    && Convert.ToInt32(row.Cells["ISGEN"].Value) == 1)
				{
					canGenerate = false;
					return false;
				}

				return true;
			});
			return canGenerate;
		}

		/// <summary>
		/// A juridical current firm always gives false; otherwise ieStamp holds the result for the
		/// last row the delegate saw, as a stamp type sets true and continues while any other type
		/// sets false and returns false.
		/// </summary>
		bool HasSelectedIEStamp()
		{
			bool ieStamp = false;

			if (Client.Globals.IsCurrFirmJur)
			{
				return false;
			}

			GridController.ForEachSelectedRow(this.ultraGridCert, delegate(UltraGridRow row)
			{
				int reqType = row.Cells["REQTYPE"].Value == DBNull.Value ? 32767 : Convert.ToInt16(row.Cells["REQTYPE"].Value);
				switch (reqType)
				{
					case 0: //Заявка печатки
					case 6: //Заявка печатки(Шифрування)
					case 11: //Заявка печатки
						ieStamp = true;
						return true;
					default:
						ieStamp = false;
						return false;
				}
			});

			return ieStamp;
		}

		/// <summary>
		/// Recomputes the main-window tools for this tab from row count and selection; several
		/// tools are looked up by name and skipped when missing.
		/// </summary>
		public void UpdateButtons()
		{
			Infragistics.Win.UltraWinToolbars.ToolBase exportMenuTool = ZvitClientInterface.Client.Globals.MainWindow
				.GetMenuItemByName("exportRst");
		    if (exportMenuTool != null)
		    {
		        exportMenuTool.SharedProps.Enabled = exportMenuTool.SharedProps.Visible = true;
		    }
			exportMenuTool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("import_kvt");
			if (exportMenuTool != null)
				exportMenuTool.SharedProps.Enabled = exportMenuTool.SharedProps.Visible = true;

			Infragistics.Win.UltraWinToolbars.ButtonTool bt;

			// The branch depends on whether the grid has any rows at all, not on the selection.
			if (this.ultraGridCert.Rows.Count > 0)
			{
				bool hasGridSelectedCertExtReq = HasGridSelectedCertExtForm();
				bool canGenerateReq = CanGenerateReq();
				bool hasSelectedIEStamps = HasSelectedIEStamp();

				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("send");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("exportExcel");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("export");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = !hasGridSelectedCertExtReq && !hasSelectedIEStamps;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = !hasGridSelectedCertExtReq && !hasSelectedIEStamps;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("print");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = !hasGridSelectedCertExtReq && !hasSelectedIEStamps;

				Infragistics.Win.UltraWinToolbars.ButtonTool btGenCertReq = _MainWindow.GetButtonToolByName("gen_cert_req");
				Infragistics.Win.UltraWinToolbars.ToolBase miGenCertReq = _MainWindow.GetMenuItemByName("gen_cert_req");
				// The button is only enabled or disabled here, while the menu item also gets its
				// visibility from canGenerateReq.
				btGenCertReq.SharedProps.Enabled = canGenerateReq;
                miGenCertReq.SharedProps.Enabled = miGenCertReq.SharedProps.Visible = canGenerateReq;

			    bt = _MainWindow.GetButtonToolByName("SaveRequestCert");
			    if (bt != null)
			    {
			        // Saving and requesting the certificate are offered only once generation is no
			        // longer possible and no IE stamp is selected; a selected row in Sign state,
			        // for example, shows both tools.
			        bt.SharedProps.Visible = !canGenerateReq && !hasSelectedIEStamps;
			    }

			    bt = _MainWindow.GetButtonToolByName("RequestCert");
			    if (bt != null)
			    {
			        bt.SharedProps.Visible = !canGenerateReq && !hasSelectedIEStamps;
			    }

			}
			else
			{
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("send");
				if (bt != null)
					bt.SharedProps.Enabled = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("exportExcel");
				if (bt != null)
					bt.SharedProps.Enabled = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("export");
				if (bt != null)
					bt.SharedProps.Enabled = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc");
				if (bt != null)
					bt.SharedProps.Enabled = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
				if (bt != null)
					bt.SharedProps.Enabled = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
				if (bt != null)
					bt.SharedProps.Enabled = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit");
				if (bt != null)
					bt.SharedProps.Visible = false;
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("print");
				if (bt != null)
				{
					bt.SharedProps.Visible = true;
					bt.SharedProps.Enabled = false;
				}
				bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
				if (bt != null)
					bt.SharedProps.Enabled = bt.SharedProps.Visible = false;

				// The no-rows branch runs from the parameterless constructor, before _MainWindow
				// is set, hence this check.
				if (this._MainWindow != null)
				{
					Infragistics.Win.UltraWinToolbars.ButtonTool btGenCertReq = _MainWindow.GetButtonToolByName("gen_cert_req");
					Infragistics.Win.UltraWinToolbars.ToolBase miGenCertReq = _MainWindow.GetMenuItemByName("gen_cert_req");
					btGenCertReq.SharedProps.Enabled = false;
					miGenCertReq.SharedProps.Enabled = miGenCertReq.SharedProps.Visible = false;

				    bt = _MainWindow.GetButtonToolByName("SaveRequestCert");
				    if (bt != null)
				    {
				        bt.SharedProps.Visible = false;
				    }

				    bt = _MainWindow.GetButtonToolByName("RequestCert");
				    if (bt != null)
				    {
				        bt.SharedProps.Visible = false;
				    }
				}
			}

		    // The filter state is actualized only while this control is the parent's PrevItem, the
		    // same condition SaveConfig uses for saving the view.
		    if (this.certReestrFrm != null && this.certReestrFrm.PrevItem == this)
		    {
		        this._GridController.ActualizeFilterState();
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
		    if (bt != null)
		    {
		        bt.SharedProps.Enabled = bt.SharedProps.Visible = true;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("select");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("select_all");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("deselect");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("refresh");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = true;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("change_type_cert");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = false;
		    }

		    // The gen_cert_req button is forced visible at the end, whatever ShowHideGenReqAction
		    // set before.
		    bt = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("gen_cert_req");
		    if (bt != null)
		    {
		        bt.SharedProps.Visible = true;
		    }

		    // While this tab is active the import tool reads as a request import; CloseQuery
		    // restores the reports caption.
		    ZvitClientInterface.Client.Globals.MainWindow.SetMenuItemCaption("importXMLPCKZVBZDI", "Імпорт заявок");
		}
		#endregion

		/// <summary>
		/// Runs UpdateButtons again once the control is loaded.
		/// </summary>
		private void UCAsignCertReq_Load(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		/// <summary>
		/// Opens every selected row; group rows have no DataRowView and are skipped.
		/// </summary>
		private void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tb)
		{
			foreach (UltraGridRow sel_row in GetSelectedRows(this.ultraGridCert))
			{
				DataRowView drv = sel_row.ListObject as DataRowView;
				if (drv == null)
					continue;
				CertDS.CERTREQRow r = drv.Row as CertDS.CERTREQRow;
				if (r == null)
					continue;

				OpenDocView(r.CARDCODE, r);
			}
		}

		/// <summary>
		/// Copies each selected data row's document into the current Period with period type Day,
		/// opens each copy and reloads the list at the end.
		/// </summary>
		private void copy_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			List<long> rowList = new List<long>();
			foreach (UltraGridRow sel_row in lstSelRows)
			{
				if (sel_row.IsDataRow == true)
				{
					rowList.Add(Convert.ToInt64(sel_row.Cells["CARDCODE"].Value));
				}
			}

			if (rowList.Count == 0)
				return;

			foreach (long cardCode in rowList)
			{
				// Period is computed from the mode controls on each call, so every copy uses the
				// period shown now.
				ZDocumentImplData copiedDocImplData = ObjHelper.GetReps.CopyDocument(new ZDocumentImplData { FCardCode = cardCode }, null, Period, EPeriodType.Day, (int)Client.Globals.UserID);
				if (copiedDocImplData != null)
				{
					long newCardCode = copiedDocImplData.FCardCode;
					// The new document is closed, then its CERTREQ row is reloaded by card code,
					// so the editor opens from stored data.
					MELVILIAEnvironment.GetObject<IReps>().CloseDocument(newCardCode);
					copiedDocImplData = null;
					CertDS.CERTREQDataTable certTbl = ObjHelper.GetCert.GetCertReqReestrByCardCode(newCardCode);
					if (certTbl != null && certTbl.Count >0)
					{
						OpenDocView(newCardCode, certTbl[0]);
					}
				}
			}
			RefreshView();
		}

		/// <summary>
		/// Falls back to Day when the month combo holds no PeriodInfo.
		/// </summary>
		public EPeriodType PerType
		{
			get
			{
				return (cbMon.Value as PeriodInfo)?.PerType ?? EPeriodType.Day;
			}
		}

		/// <summary>
		/// In period mode, returns the first day of the chosen month when the year is above 0 and
		/// the type is Day. In date mode, it returns the first of the month when both dates fall in
		/// the same month: 05.03 to 20.03 gives 1 March, while 20.03 to 05.04 gives the first day
		/// of the current month.
		/// </summary>
		public DateTime Period
		{
			get
			{
				if (ByPeriod.Checked)
				{
					var perInfo = cbMon.Value as PeriodInfo;
					// Convert.ToInt32 of a null combo value gives 0, which fails the year test and
					// leads to the current-month fallback.
					var year = Convert.ToInt32(cbYear.Value);
					if (perInfo != null && year > 0 && this.PerType == EPeriodType.Day)
					{
						return new DateTime(year, (int)perInfo.PerMonth, 1);
					}
				}
				else
				{
					if (DT_FROM.Year == DT_TO.Year && DT_FROM.Month == DT_TO.Month)
						return new DateTime(DT_FROM.Year, DT_FROM.Month, 1);
				}
				return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			}
		}

		/// <summary>
		/// Prints only generated requests (ISGEN above 0); if any selected row is not generated,
		/// one warning is shown and the others still print.
		/// </summary>
		private void print_Execute(ToolBase tool)
		{
			List<UltraGridRow> lstSelRows = GetSelectedRows(this.ultraGridCert);
			List<long> rowList = new List<long>();

			bool notGeneratedPrint = false;
			foreach (UltraGridRow sel_row in lstSelRows)
			{
				if (sel_row.IsDataRow)
				{
					try
					{
						// A row whose list object is not a CERTREQ row leaves selRow null; the
						// exception on the next line is caught by the empty catch and the row is
						// skipped.
						CertDS.CERTREQRow selRow = sel_row.ListObject is DataRowView ? (sel_row.ListObject as DataRowView).Row as CertDS.CERTREQRow : null;
						long CARDCODE = selRow.CARDCODE;

						bool isGenerated = !selRow.IsISGENNull() && Convert.ToInt32(selRow.ISGEN) > 0;
						if (isGenerated)
						{
							rowList.Add(CARDCODE);
						}
						else
						{
							notGeneratedPrint = true;
						}

					}
					catch { }
				}
			}

			if (notGeneratedPrint)
			{
				MsgBox.Show(CertReqRes.PrintWarnGen, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			if (rowList.Count > 0)
			{
				DocManager.PrintDocumentList(rowList, SubSystems.CertReqs);
			}
		}

		/// <summary>
		/// Holds a card code in a document tab's Tag.
		/// </summary>
		class DocCodeTag
		{
			public DocCodeTag(Int64 cardCode)
			{
				CardCode = cardCode;
			}
			public Int64 CardCode { get; set; }
		}

		/// <summary>
		/// A null editor is ignored; otherwise the editor's Tag gets its document card code.
		/// </summary>
		private void SetDocTabTag(IUCDocEdit ucDoc)
		{
			if (ucDoc == null)
				return;

			DocCodeTag tag = new UCAsignCertReq.DocCodeTag(ucDoc.Doc.FCardCode);
			(ucDoc as UserControl).Tag = tag;
		}

		/// <summary>
		/// Searches only the top-level Rows collection; on a match it clears the selection and
		/// makes that row active, and with no match nothing changes.
		/// </summary>
		public void OnDocTabClosed(long cardCode)
		{
			foreach (UltraGridRow ur in this.ultraGridCert.Rows)
			{
				if (((ur.ListObject as DataRowView).Row as CertDS.CERTREQRow).CARDCODE == cardCode)
				{
					this.ultraGridCert.Selected.Rows.Clear();
					this.ultraGridCert.Selected.Cells.Clear();
					this.ultraGridCert.ActiveRow = ur;

					return;
				}
			}
		}

		/// <summary>
		/// проверка есть ли документ в списке
		/// </summary>
		/// <param name="cardCode"></param>
		/// <returns></returns>
		public bool IsDocInReestr(long cardCode)
		{
			// Scans top-level rows the same way as OnDocTabClosed.
			foreach (UltraGridRow ur in this.ultraGridCert.Rows)
			{
				if (((ur.ListObject as DataRowView).Row as CertDS.CERTREQRow).CARDCODE == cardCode)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Merges the parent's data without clearing and then accepts changes, so loaded rows count
		/// as unchanged and SaveRequestsRow does not send them back.
		/// </summary>
		public void RefreshDS()
		{
			this.certDS.CERTREQ.Merge(certReestrFrm.GetCertReqData);
			this.certDS.CERTREQ.AcceptChanges();
		}

		#region ICertRefreshCtrl Members

		/// <summary>
		/// Finds the first open tab that implements ICertRefreshCtrl, reloads its parent data and
		/// stops there: an instance of this class also updates its buttons, any other tab has its
		/// list view switched to the CERTREQ item. Any exception is swallowed.
		/// </summary>
		public static void RefreshCertReq()
		{
			if (Client.Globals.MainWindow == null)
				return;

			try
			{
				foreach (UserControl obj_uc in Client.Globals.MainWindow.TabUserControls)
				{
					if (obj_uc is ICertRefreshCtrl)
					{
						ICertRefreshCtrl tab_ctrl = obj_uc as ICertRefreshCtrl;
						tab_ctrl.CertReesrtCtrl.RefreshCertReqData();

						tab_ctrl.CertReesrtCtrl.RefreshCertReqDS();
						if (obj_uc is UCAsignCertReq)
						{
							(obj_uc as UCAsignCertReq).UpdateButtons();
							break;
						}

						tab_ctrl.CertReesrtCtrl.uLViewItems.SelectedItems.Clear();
						tab_ctrl.CertReesrtCtrl.uLViewItems.Items["CERTREQ"].Activate();
						break;
					}
					else
						continue;
				}
			}
			catch { }
		}

		#endregion

		/// <summary>
		/// Same reload as after data changes.
		/// </summary>
		private void refresh_Execute(ToolBase tool)
		{
            RefreshView();
		}

		/// <summary>
		/// perType is taken from the month combo through PerType, not from the perType field, so it
		/// reports Day when the combo holds no PeriodInfo.
		/// </summary>
		public void GatherFilterConditions(out DateTime dtFrom, out DateTime dtTo, out bool chkPeriod, 
			out EPeriodType perType, out DateTime dtPeriod)
		{
			dtFrom = this.DT_FROM;
			dtTo = this.DT_TO;
			chkPeriod = this.checkPeriod;
			perType = this.PerType;
			dtPeriod = this.DT_Period;
		}
    }
}
