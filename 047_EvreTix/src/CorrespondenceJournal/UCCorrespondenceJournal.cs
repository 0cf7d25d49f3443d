/*
 * Shows a journal of document cards and their correspondence entries in a two-band grid, filtered
 * by date range, address type, unread state and either an organisation/folder tree or, in 1C
 * interop mode, a list of parts with server-side paging. RunPrm finds or creates the single
 * instance, seeds the dates and restores the saved interval. Every reload goes through the Filter
 * property, which rebuilds a CorrespJrnlFilter from the current state of the controls. Date, tree
 * and part changes first post a deferred row count that rebuilds the page combo, then reload the
 * grid (1C) or the tree (other modes). _LockChanged keeps the change handlers quiet until the Load
 * event.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.Misc;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitData;
using ZvitShared.AutomaticProcessing;
using ZvitClientInterface;
using ZvitShared.Client;
using ZvitShared;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;

namespace EvreTix.CorrespondenceJournal
{
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	public partial class UCCorrespondenceJournal : UserControl, ITabUserControl2, IUCAutoRefreshView
	{
		/// <summary>
		/// Key in the per-class user config dictionary under which the selected interval is stored,
		/// in minutes; LoadSettings multiplies it by MINUTE_IN_MILISECOND.
		/// </summary>
		private const string SETK_INTREVAL = "interval";

        /// <summary>
        /// Converts the minutes held by the interval items to the presenter's milliseconds, e.g.
        /// item 5 gives 300000.
        /// </summary>
        public const int MINUTE_IN_MILISECOND = 60 * 1000;

        /// <summary>
        /// Page size the Filter sets for Correspondence mode; outside 1C mode it is combined with
        /// Page 0.
        /// </summary>
        public const int FETCHED_ROWS_COUNT = 50;
		/// <summary>
		/// Page size in 1C mode, used both in the Filter and in InitPageCombo, e.g. 2301 rows give
		/// 3 pages.
		/// </summary>
		public const int FETCHED_ROWS_COUNT1C = 1000;
		/// <summary>
		/// Page size for non-1C Incoming mode in the Filter, and the divisor InitPageCombo uses in
		/// every non-1C mode.
		/// </summary>
		public const int FETCHED_ROWS_CNT = 500;

		/// <summary>
		/// Keys of band 0 columns left visible; any other column is hidden, and the index in this
		/// array becomes the column's VisiblePosition in ConfigureRcvMailGrid.
		/// </summary>
		private static readonly string[] VISI_COLS = { /* Band.0*/
								"CHARCODE",
								"DOCNAME",
								"SENDSTTNAME",
								"OPERDATE",
								"RCVNAME",
								"RCVEMAIL",
								"FILENAME",
								};
		/// <summary>
		/// Keys of band 1 columns left visible; this list only hides columns and does not reorder
		/// them.
		/// </summary>
		private static readonly string[] VISI_COLS_BAND2 = { 
								/*Band.1*/
								"FILENAME",
								"OPERDATE",
								"RCVNAME",
								"RCVEMAIL",
								"SENDSTTNAME" 
								};


		/// <summary>
		/// Variant used in 1C mode outside InZvit, without the recipient name and address columns.
		/// </summary>
		private static readonly string[] VISI_COLS_1C = { /* Band.0*/
								"CHARCODE",
								"DOCNAME",
								"SENDSTTNAME",
								"OPERDATE",
								"FILENAME",
								};
		private static readonly string[] VISI_COLS_BAND2_1C = { 
								/*Band.1*/
								"FILENAME",
								"OPERDATE",
								"SENDSTTNAME" 
								};


		/// <summary>
		/// In non-1C mode RefreshView loads the page count and the org tree only while this is
		/// still true, on its first call.
		/// </summary>
		private bool firstRefresh = true;

		/// <summary>
		/// Fixed by the public constructor; decides which DataSet table the grid is bound to and
		/// which column identifies a card (CODE in Incoming, CARDCODE in Correspondence).
		/// </summary>
		private CorrespJournalMode _CorrespJournalMode;
        /// <summary>
        /// Created in RunPrm after InitInstance; drives receiving and holds the receive interval in
        /// milliseconds.
        /// </summary>
        private IRcvMailProcessorPresenter _RcvMailProcessorPresenter;
        /// <summary>
        /// Last accepted from-date; FromDateUpdate restores it when a new from-date would pass the
        /// to-date.
        /// </summary>
        private DateTime _CurrFromDate;
        /// <summary>
        /// Last accepted to-date; the to-date handler restores it when a new to-date would fall
        /// before the from-date.
        /// </summary>
        private DateTime _CurrToDate;
        /// <summary>
        /// True from construction until the Load event, so date and address type changes made
        /// during setup trigger no reloads.
        /// </summary>
        private bool _LockChanged;
        /// <summary>
        /// Unread filter passed into every Filter and into the org tree query; set by RunPrm and
        /// toggled by the unread_filter_state tool.
        /// </summary>
        private EUnreadedFilterState _UnreadedFilterState;
        /// <summary>
        /// Wraps uGJournal for the filter and search tool commands.
        /// </summary>
        private GridController _GridController;

		#region Конструктори
        /// <summary>
        /// Lays out the header per interop mode: 1C mode hides interval and address controls, puts
        /// the page combo where the from-label was, shifts the date controls right and shows the
        /// parts list; other modes show the org tree and the record count label.
        /// </summary>
        private UCCorrespondenceJournal()
        {
			// Set before InitializeComponent so ValueChanged events raised while designer code and
			// InitInstance assign values are ignored until Load clears it.
			_LockChanged = true;

			InitializeComponent();

			// Needs uGJournal, so it must follow InitializeComponent.
			_GridController = new GridController(uGJournal);
			
			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
			{
				if (!Client.Globals.InZvit)
				{
					// Band 1 is the child band of the grid; ConfigureRcvMailGrid later recomputes
					// Hidden for every band 1 column from its own list.
					uGJournal.DisplayLayout.Bands[1].Columns["RCVNAME"].Hidden = true;
					uGJournal.DisplayLayout.Bands[1].Columns["RCVEMAIL"].Hidden = true;
				}
				
				// Only 1C mode attaches a PagerComboDataFilter; the PageCount setter pushes its
				// value into this filter only when one is present.
				uCEditorPages.DataFilter = new PagerComboDataFilter();

				ultraLabel4.Visible = false;
				uCEditorInterval.Visible = false;
				ultraLabel5.Visible = false;
				lblHR.Visible = false;

				uCEditorAdrType.Visible = false;
				ultraLabel3.Visible = false;

				this.ultraLabel1.Top = 8;
				this.uDTEditorFromDate.Top = 8;
				this.ultraLabel2.Top = 8;
				this.uDTEditorToDate.Top = 8;

				ultraLabel3.Top = 8;
				uCEditorAdrType.Top = 8;

				// All remaining header controls sit on one row at Top 8, so the panel shrinks to a
				// single line.
				uPHeader.Height = 37;

				// The page combo takes over ultraLabel1's X position and the four date controls
				// move right by this offset; e.g. with ultraLabel1 at X=10, the combo starts at 10
				// and the label moves to 185, leaving room for the 160-wide combo.
				int _pos1 = 175;

				uCEditorPages.Location = new System.Drawing.Point(ultraLabel1.Location.X, uCEditorPages.Location.Y);
				uCEditorPages.Top = 8;

				ultraLabel1.Location = new System.Drawing.Point(ultraLabel1.Location.X + _pos1, ultraLabel1.Location.Y);
				uDTEditorFromDate.Location = new System.Drawing.Point(uDTEditorFromDate.Location.X + _pos1, uDTEditorFromDate.Location.Y);
				ultraLabel2.Location = new System.Drawing.Point(ultraLabel2.Location.X + _pos1, ultraLabel2.Location.Y);
				uDTEditorToDate.Location = new System.Drawing.Point(uDTEditorToDate.Location.X + _pos1, uDTEditorToDate.Location.Y);

				// Fills the parts list using the Filter built from the controls as they are at
				// this point.
				LoadPartPanel();

				uPnlParts.Visible = splitter1.Visible = true;

				// uPnlOder hosts the parts list, which fills the whole parts panel in this mode.
				uPnlOrg.Visible = false;

				uPnlOder.Dock = DockStyle.Fill;

				uCEditorPages.Size = new Size(160, uCEditorPages.Size.Height);

				ultraLabel8.Visible = false;
			}
			else
			{
				// Non-1C mode keeps the address type combo and shows the org tree panel instead of
				// the parts list.
				ultraLabel4.Visible = false;
				uCEditorInterval.Visible = false;
				ultraLabel5.Visible = false;

				uPnlParts.Visible = splitter1.Visible = true;

				uPnlOder.Visible = false;

				uCEditorPages.Top = 8;
				uCEditorPages.Location = new System.Drawing.Point(ultraLabel1.Location.X, uCEditorPages.Location.Y);
				uCEditorPages.Size = new Size(160, uCEditorPages.Size.Height);

				uPnlOrg.Dock = DockStyle.Fill;
				ultraLabel8.Visible = true;
			}

			// Runs after the mode-specific hiding above and sets captions, order and visibility of
			// both bands again.
			ConfigureRcvMailGrid();
        }
		
		/// <summary>
		/// Public entry point; the private constructor has already laid out the controls, and this
		/// one only applies the journal mode.
		/// </summary>
		public UCCorrespondenceJournal(CorrespJournalMode correspJournalMode) : this()
		{
			_CorrespJournalMode = correspJournalMode;
            if (_CorrespJournalMode == CorrespJournalMode.Correspondence)
            {
                ultraLabel3.Visible = false;
                uCEditorAdrType.Visible = false;
                // Rebinds the grid to the correspondence table, so UpdateGrid and the double-click
                // handler read CARDCODE rather than CODE from the current row in this mode.
                bSJournal.DataSource = docJournalDS.CORRESPONDECEJOURNAL;
            }
            else
            {
                uCEditorInterval.Visible = false;
                ultraLabel4.Visible = false;
            }
		}
		#endregion

		#region Грид : конфигурация, свойства
		/// <summary>
		/// Sets captions, formats and autocomplete on band 0 columns that exist, then hides every
		/// column missing from the visible list and orders the listed ones by their array index;
		/// band 1 columns are only shown or hidden.
		/// </summary>
		private void ConfigureRcvMailGrid()
		{
			// конфигурация столбцов
			UltraGridBand band = uGJournal.DisplayLayout.Bands[0];

			// список отображаемых столбцов
			string[] _vis_cols = VISI_COLS;
			// 1C mode outside InZvit swaps both lists for the variants without recipient columns.
			string[] _vis_cols_band2 = VISI_COLS_BAND2;

			// для 1с режим
			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C && !Client.Globals.InZvit)
			{
				_vis_cols = VISI_COLS_1C;
				_vis_cols_band2 = VISI_COLS_BAND2_1C;
			}


			// Each block first checks IndexOf so a key absent from the current band is skipped
			// instead of throwing on the indexer.
			if (band.Columns.IndexOf("OPERDATE") >= 0)
			{
				band.Columns["OPERDATE"].Header.Caption = "Дата операції";
				band.Columns["OPERDATE"].Format = "dd.MM.yyyy HH:mm:ss";
				band.Columns["OPERDATE"].SortIndicator = SortIndicator.Descending;
				band.Columns["OPERDATE"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}			

			if (band.Columns.IndexOf("RCVNAME") >= 0)
			{
				band.Columns["RCVNAME"].Header.Caption = "Адресат";
				band.Columns["RCVNAME"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}

			if (band.Columns.IndexOf("RCVEMAIL") >= 0)
			{
				band.Columns["RCVEMAIL"].Header.Caption = "Адреса";
				band.Columns["RCVEMAIL"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}

			if (band.Columns.IndexOf("SENDSTTNAME") >= 0)
			{
				band.Columns["SENDSTTNAME"].Hidden = false;
				band.Columns["SENDSTTNAME"].Header.Caption = "Операція";
				band.Columns["SENDSTTNAME"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}

			if (band.Columns.IndexOf("DOCNAME") >= 0)
			{
				band.Columns["DOCNAME"].Header.Caption = "Найменування";
				band.Columns["DOCNAME"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}

			if (band.Columns.IndexOf("FILENAME") >= 0)
			{
				band.Columns["FILENAME"].Header.Caption = "Найменування файла";
				band.Columns["FILENAME"].AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			}


			// скрываем столбцы
			foreach (UltraGridColumn column in band.Columns)
				column.Hidden = (Array.IndexOf(_vis_cols, column.Key) < 0);

			// Listed keys get VisiblePosition equal to their index, e.g. CHARCODE 0 and DOCNAME 1;
			// keys missing from the band leave a gap in the numbering.
			for (int i = 0; i < _vis_cols.Length; i++)
			{
				if (band.Columns.IndexOf(_vis_cols[i]) >= 0)
					band.Columns[_vis_cols[i]].Header.VisiblePosition = i;
			}



			// Band 1 exists only when the bound data has a child relation.
			if (uGJournal.DisplayLayout.Bands.Count > 1)
			{
				band = uGJournal.DisplayLayout.Bands[1];
				foreach (UltraGridColumn column in band.Columns)
					column.Hidden = (Array.IndexOf<string>(_vis_cols_band2, column.Key) < 0);
			}
		}

		#endregion


		#region Свойства
		/// <summary>
		/// Resolves the journal service from the environment provider on every access; the as-cast
		/// yields null when the provider returns no such object.
		/// </summary>
		private ICorrespodenceJournal CorrespondenceJournalManager
		{
			get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICorrespodenceJournal)) as ICorrespodenceJournal; }
		}

        /// <summary>
        /// Resolves the reports service the same way, on every access.
        /// </summary>
        private ZvitInterface.IReps RepsManager
		{
			get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps; }
		}
		#endregion
        
		#region Инициализация формы
		/// <summary>
		/// Opens the journal in Incoming mode with today as both the from-date and the to-date.
		/// </summary>
		public static void RunPrm(IMainWindow _MainWindow, EUnreadedFilterState unreadedFilterState)
		{			
            RunPrm(_MainWindow, DateTime.Today, DateTime.Today, unreadedFilterState, CorrespJournalMode.Incoming);
		}

        /// <summary>
        /// Same as the overload above but with the mode chosen by the caller.
        /// </summary>
        public static void RunPrm(IMainWindow _MainWindow, EUnreadedFilterState unreadedFilterState, CorrespJournalMode correspJournalMode)
		{
            RunPrm(_MainWindow, DateTime.Today, DateTime.Today, unreadedFilterState, correspJournalMode);
		}

        /// <summary>
        /// Opens the journal with today's range and no unread filter.
        /// </summary>
        public static void RunMode(IMainWindow _MainWindow, CorrespJournalMode correspJournalMode)
        {
            RunPrm(_MainWindow, DateTime.Today, DateTime.Today, EUnreadedFilterState.none, correspJournalMode);
        }

		/// <summary>
		/// Default entry: Incoming mode, today's range, no unread filter.
		/// </summary>
		public static void Run(IMainWindow _MainWindow)
		{			
            RunPrm(_MainWindow, DateTime.Today, DateTime.Today, EUnreadedFilterState.none, CorrespJournalMode.Incoming);
		}
		/// <summary>
		/// Reuses an open journal if one exists, otherwise builds one; a reused instance keeps its
		/// own dates, mode and unread state. A new one is initialised in the order constructor,
		/// InitInstance, unread state, presenter, LoadSettings, because LoadSettings writes the
		/// interval into the presenter only when it exists.
		/// </summary>
		public static void RunPrm(IMainWindow _MainWindow, DateTime fromDate, DateTime toDate, EUnreadedFilterState unreadedFilterState, CorrespJournalMode сorrespJournalMode)
		{
			UCCorrespondenceJournal uc = null;
			IMainWindow MainWindow = Client.Globals.MainWindow;

            // Stops before any control is built when the license check fails.
            if (!CanProcess())
                return;

			foreach (UserControl control in MainWindow.TabUserControls)
			{
				// Walks from each tab control up through its parents, so a journal hosted inside
				// another container on the tab is also found.
				for (Control p = control; p != null; p = p.Parent)
				{
					if (p is UCCorrespondenceJournal)
					{
						uc = p as UCCorrespondenceJournal;
						break;
					}
				}
				if (uc != null)
					break;
			}

			if (uc == null)
			{
				uc = new UCCorrespondenceJournal(сorrespJournalMode);
				uc.InitInstance(fromDate, toDate);

                uc._UnreadedFilterState = unreadedFilterState;
				uc._RcvMailProcessorPresenter = RcvMailProcessor.CreateInstance(Client.Globals.Ctx, uc);
				uc.LoadSettings(); // загружаем настройки, что были сохранены до этого
				MainWindow.LinkControl(uc);
			}
			MainWindow.ActivateControl(uc);

			// Checks the unread toolbar button to match; other filter states leave the button as
			// it was.
			if (unreadedFilterState == EUnreadedFilterState.Unreadeds)
			{
				StateButtonTool tool = MainWindow.GetStateButtonToolByName("unread_filter_state");
				if (tool != null)
					tool.Checked = true;
			}
		}

        /// <summary>
        /// Total row count from the last deferred count query; InitPageCombo turns it into the page
        /// count.
        /// </summary>
        private int RowCount = 0;


		// Реализация интерфейса
		public bool CloseQuery()
		{
			// Saves the selected interval and releases the presenter's hold on this control, then
			// detaches the change handlers; closing is never refused.
			this.SaveSettings();
			if (_RcvMailProcessorPresenter != null)
				_RcvMailProcessorPresenter.DisposeUC();


            uDTEditorFromDate.ValueChanged -= new EventHandler(uDTEditorFromDate_ValueChanged);
            uDTEditorToDate.ValueChanged -= new EventHandler(uDTEditorToDate_ValueChanged);
            uCEditorAdrType.ValueChanged -= new EventHandler(uCEditorAdrType_ValueChanged);
			
            return true;
		}

		/// <summary>
		/// Caption depends only on the interop mode; assignments are ignored.
		/// </summary>
		public string Caption
		{
			get
			{
				if(Client.Globals.InteropMode != PrgInteropMode.IOS1C)
					return Properties.Resources.CorrespJournalCaption;
				else
					return Properties.Resources.CorrespondenceJournal1C; 
			}
			set { ;/* ignore */}
		}
		#endregion

		/// <summary>
		/// Does nothing while the presenter is processing. 1C mode recounts pages and reloads the
		/// grid every time; other modes load the count and the org tree only on the first call, and
		/// the grid is then loaded through tree activation.
		/// </summary>
		public void RefreshView()
		{
			if (_RcvMailProcessorPresenter.CurrentlyInProcessing)
				return;

			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
			{
				RefreshStatusPageCount();
				UpdateGrid();
				return;
			}

			if (firstRefresh)
			{
				RefreshStatusPageCount();
				RefreshOrgs();
			}
			firstRefresh = false;
		}

		/// <summary>
		/// Acts only when this control's type is the main window's current tab type; 1C mode
		/// refreshes fully, other modes rebuild the org tree.
		/// </summary>
		public void AutoRefreshView()
		{
			Type _currType = Client.Globals.MainWindow.CurrentTabControlType();
			if (_currType != null && _currType == this.GetType())
			{
				if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
					RefreshView();
				else
					RefreshOrgs();
			}
		}



		/// <summary>
		/// Sets the starting dates with the change handlers detached; DateTime.MinValue unchecks a
		/// picker so the filter leaves that bound open. The picker values are then recorded as the
		/// baseline the range checks revert to.
		/// </summary>
		private void InitInstance(DateTime fromDate, DateTime toDate)
		{
			// чтобы значения не изменялись - снимаем обработку
			uDTEditorFromDate.ValueChanged -= new EventHandler(uDTEditorFromDate_ValueChanged);
			uDTEditorToDate.ValueChanged -= new EventHandler(uDTEditorToDate_ValueChanged);
			uCEditorAdrType.ValueChanged -= new EventHandler(uCEditorAdrType_ValueChanged);


			// инициализируем значения
			if (fromDate == DateTime.MinValue)
				uDTEditorFromDate.Checked = false;
			else
				uDTEditorFromDate.Value = fromDate;

			if (toDate == DateTime.MinValue)
				uDTEditorToDate.Checked = false;
			else
				uDTEditorToDate.Value = toDate;

			// The first address type item has DataValue -1, which the Filter and RefreshOrgs treat
			// as no address type restriction.
			uCEditorAdrType.SelectedIndex = 0;


			// включаем обработку
			uDTEditorFromDate.ValueChanged += new EventHandler(uDTEditorFromDate_ValueChanged);
			uDTEditorToDate.ValueChanged += new EventHandler(uDTEditorToDate_ValueChanged);
			uCEditorAdrType.ValueChanged += new EventHandler(uCEditorAdrType_ValueChanged);


            _CurrFromDate = uDTEditorFromDate.Value;
            _CurrToDate = uDTEditorToDate.Value;
		}

		#region UpdateGrid()
		/// <summary>
		/// Reloads the grid for the current Filter and tries to keep the user's place: it records
		/// the current card, the active child row and the expansion state, replaces both tables
		/// with freshly fetched data, reapplies column visibility, reselects the matching row or
		/// the first data row and updates the export tool and record count.
		/// </summary>
		private void UpdateGrid()
		{
			// Card code of the current binding row: CARD.CODE in Incoming mode,
			// CORRESPONDECEJOURNAL.CARDCODE in Correspondence mode.
			long _curr_code = 0;
			// CODE of the active grid row when it is a correspondence row; stays 0 when the active
			// row belongs to the CARD table.
			long _folder_code_child = 0;

			// Expansion state restored on the reselected row after the reload.
			bool _is_exp = false;

			string[] _vis_cols = VISI_COLS;
			string[] _vis_cols_band2 = VISI_COLS_BAND2;

			this.Cursor = Cursors.WaitCursor;
			object _object = null;
			try
			{
				// The wait indicator returned here is refreshed at once so it paints before the
				// fetch and is hidden again in the finally block.
				_object = Client.Globals.MainWindow.ShowWait("Зачекайте...");
				(_object as UserControl).Refresh();

				if (Client.Globals.InteropMode == PrgInteropMode.IOS1C && !Client.Globals.InZvit)
				{
					_vis_cols = VISI_COLS_1C;
					_vis_cols_band2 = VISI_COLS_BAND2_1C;
				}

				if (uGJournal.ActiveRow != null)
				{
					// For a child row the parent's expansion state is remembered, since the parent
					// is the top-level row searched for after the reload.
					if(uGJournal.ActiveRow.ParentRow != null)
						_is_exp = uGJournal.ActiveRow.ParentRow.Expanded;
					else
						_is_exp = uGJournal.ActiveRow.Expanded;
				}

				if (bSJournal.Current != null)
				{
					// The row type depends on the table bSJournal was bound to by the constructor.
					if (_CorrespJournalMode == CorrespJournalMode.Incoming)
						_curr_code = ((((DataRowView)bSJournal.Current).Row as DocJournalDS.CARDRow)).CODE;
					else
						_curr_code = ((((DataRowView)bSJournal.Current).Row as DocJournalDS.CORRESPONDECEJOURNALRow)).CARDCODE;
				}

				// The as-casts leave _row null for CARD rows, so only correspondence rows set
				// _folder_code_child.
				if (uGJournal.ActiveRow != null && uGJournal.ActiveRow.ListObject != null)
				{
					DocJournalDS.CORRESPONDECEJOURNALRow _row = ((uGJournal.ActiveRow.ListObject as DataRowView).Row as DocJournalDS.CORRESPONDECEJOURNALRow);
					if (_row != null)
						_folder_code_child = _row.CODE;
				}


				// Constraints are off while both tables are cleared and merged, so keys and
				// relations are not checked until the two tables are complete again.
				docJournalDS.EnforceConstraints = false;
				docJournalDS.CORRESPONDECEJOURNAL.Clear();
				docJournalDS.CARD.Clear();



				ZvitInterface.CorrespJrnlFilter _filter = this.Filter;

				DocJournalDS _data = CorrespondenceJournalManager.GetCorrespodenceJournal(_filter);

				// CARD is merged with MissingSchemaAction.Add and the correspondence table with
				// AddWithKey, which also brings over its primary key.
				docJournalDS.CARD.Merge(_data.CARD, true, MissingSchemaAction.Add);
				docJournalDS.CORRESPONDECEJOURNAL.Merge(_data.CORRESPONDECEJOURNAL, true, MissingSchemaAction.AddWithKey);


				// Any exception from re-enabling constraints is swallowed so the merged data is
				// still shown.
				try
				{
				docJournalDS.EnforceConstraints = true;
				}
				catch { }

				// список столбцов - видимых
				foreach (UltraGridColumn column in uGJournal.DisplayLayout.Bands[0].Columns)
					column.Hidden = (Array.IndexOf<string>(_vis_cols, column.Key) < 0);

				if (uGJournal.DisplayLayout.Bands.Count > 1)
				{
					foreach (UltraGridColumn column in uGJournal.DisplayLayout.Bands[1].Columns)
						column.Hidden = (Array.IndexOf<string>(_vis_cols_band2, column.Key) < 0);
				}

				// Index of the reselected top-level row, used for expansion; stays 0 when no row
				// matches, so an expanded state then expands the first row.
				int i = 0;
				UltraGridRow row_activ = null;
				foreach (UltraGridRow row in uGJournal.Rows)
				{
					if (row.ParentRow == null)
					{
						// Incoming mode matches the remembered card code; Correspondence mode
						// matches the remembered active row code against top-level rows.
						if ((_CorrespJournalMode == CorrespJournalMode.Incoming && Convert.ToInt64(row.Cells["CODE"].Value) == _curr_code) ||
							(_CorrespJournalMode == CorrespJournalMode.Correspondence && Convert.ToInt64(row.Cells["CODE"].Value) == _folder_code_child))
						{
							i = row.Index;
							row_activ = row;
							break;
						}
					}
				}

				// When a child row was active, its parent's first child band is searched for the
				// row with the same CODE so the selection returns to the child.
				if (row_activ != null && row_activ.ChildBands != null && _folder_code_child > 0 && row_activ.ChildBands.Count > 0)
				{
					foreach (UltraGridRow row in row_activ.ChildBands[0].Rows)
					{
						if (Convert.ToInt64(row.Cells["CODE"].Value) == _folder_code_child)
						{
							row_activ = row;
							break;
						}
					}
				}



				// проверка на ActiveRow равный null
				if (row_activ == null)
				{
					// просто первую строку берем
					foreach (UltraGridRow row in uGJournal.Rows)
					{
						if (row.IsDataRow)
						{
							row_activ = row;
							break;
						}
					}
				}


				// посто ранее могло получиться, что не нашли строку, а таблица вообще заполнена
				if (row_activ != null)
				{
					uGJournal.Selected.Rows.Add(row_activ);
					uGJournal.ActiveRow = row_activ;
				}

				// Expands the row at the remembered index only if the previously active row or its
				// parent was expanded.
				if (_is_exp && i < uGJournal.Rows.Count && i != -1)
				{
					uGJournal.Rows[i].ExpandAll();
				}
				


				// Экспорт
				ToolBase _tool = Client.Globals.MainWindow.GetMenuItemByName("export");
				// Export is disabled on an empty result; in 1C mode row activation enables it
				// again for child rows.
				if (uGJournal.Rows.Count == 0)
				{
					_tool.SharedProps.Enabled = false;
				}
			}
			finally
			{
				if (_object != null)
					Client.Globals.MainWindow.HideWait(_object);

				this.Cursor = Cursors.Default;


                // Runs in finally so the label reflects the grid even when the reload throws; an
                // empty grid clears it.
                if (uGJournal.Rows.Count > 0)
                {
                    ultraLabel8.Text = "Кількість записів: " + Convert.ToString(uGJournal.Rows.Count);
                }
                else
                {
                    ultraLabel8.Text = "";
                }
			}
		}

        #endregion

		#region UpdateMenu()
		/// <summary>
		/// Sets toolbar state for this journal: start and stop receive follow the presenter's
		/// IsWorking, receive and export tools are hidden or disabled outside 1C mode, and the
		/// interval combo selects the item matching the presenter's interval.
		/// </summary>
		public void UpdateMenu()
		{
			ToolBase _tool;

			_tool = Client.Globals.MainWindow.GetMenuItemByName("start_rcv_action");
			if (_tool != null)
				_tool.SharedProps.Enabled = false;

			_tool = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
			if (_tool != null)
				_tool.SharedProps.Visible = _tool.SharedProps.Enabled = true;

			// _tool still holds the exportRst item here, which is hidden outside 1C mode.
			if (Client.Globals.InteropMode != PrgInteropMode.IOS1C)
				_tool.SharedProps.Visible = false;

			_tool = Client.Globals.MainWindow.GetMenuItemByName("stop_rcv_action");
			if (_tool != null)
				_tool.SharedProps.Enabled = false;

			// _tool now holds stop_rcv_action, hidden outside 1C mode.
			if (Client.Globals.InteropMode != PrgInteropMode.IOS1C)
				_tool.SharedProps.Visible = false;



			if (_RcvMailProcessorPresenter != null)
			{
				// если в процессе загрузки
				if (_RcvMailProcessorPresenter.IsWorking)
				{
					_tool = Client.Globals.MainWindow.GetMenuItemByName("stop_rcv_action");
					if (_tool != null)
						_tool.SharedProps.Enabled = true;

					// While receiving, the interval combo is locked; stop_rcv_action_Execute
					// enables it again.
					if (uCEditorInterval.Visible) uCEditorInterval.Enabled = false;
				}
				else
				{
					_tool = Client.Globals.MainWindow.GetMenuItemByName("start_rcv_action");
					if (_tool != null)
						_tool.SharedProps.Enabled = true;
				}
			}

			// The unread filter tool does not apply to Correspondence mode and is hidden.
			if (_CorrespJournalMode == CorrespJournalMode.Correspondence)
			{
				_tool = Client.Globals.MainWindow.GetMenuItemByName("unread_filter_state");
				if (_tool != null)
					_tool.SharedProps.Visible = false;
			}

            if (uCEditorInterval.Visible)
            {
					// Selects the item whose minutes times 60000 equal the presenter's interval,
					// e.g. 600000 selects item 10; with no match the first item is selected.
					int _interval = _RcvMailProcessorPresenter.Interval;
					foreach (Infragistics.Win.ValueListItem li in uCEditorInterval.Items)
						if(((int)li.DataValue) * MINUTE_IN_MILISECOND == _interval)
						{
							uCEditorInterval.SelectedItem = li;
							break;
						}

					if(uCEditorInterval.SelectedItem == null)
						uCEditorInterval.SelectedIndex = 0;
            }

			// установка пометки прочтения
			if (Client.Globals.ModernView)
			{
				_tool = Client.Globals.MainWindow.GetMenuItemByName("set_read_flag");
				if (_tool != null)
					_tool.SharedProps.Visible = false;
			}



			if (Client.Globals.InteropMode != PrgInteropMode.IOS1C)
			{
				// экспорт
				_tool = Client.Globals.MainWindow.GetMenuItemByName("export");
				if (_tool != null)
					_tool.SharedProps.Enabled = false;

				_tool = Client.Globals.MainWindow.GetButtonToolByName("exportExcel");
				if (_tool != null)
					_tool.SharedProps.Enabled = false;
			}



			// When both filter tools are enabled at once, the grid filter is cleared and
			// GridController resets the filter tool state.
			if (Client.Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled &&
				Client.Globals.MainWindow.GetMenuItemByName("filter_on").SharedProps.Enabled)
			{
				_GridController.FilterOff();
				GridController.SetActiveFilterOperation(true, false);
			}
		}
		#endregion

		#region LoadSettings()
		/// <summary>
		/// Reads the per-class settings; a stored minute count is turned into milliseconds for the
		/// presenter. A missing key, non-numeric text or null presenter leaves the interval
		/// untouched, and any exception is ignored.
		/// </summary>
		private void LoadSettings()
		{
			System.Collections.Generic.Dictionary<string, string> _settings =
				UserConfig.GetConfig(GetType().Name);

			try
			{
				int _interval;

                // интервал
				if (_settings.ContainsKey(SETK_INTREVAL) &&
					int.TryParse(_settings[SETK_INTREVAL], out _interval) &&
					_RcvMailProcessorPresenter != null)
				{
					_RcvMailProcessorPresenter.Interval = _interval * MINUTE_IN_MILISECOND;
				}
			}
			catch { ;/* ignore */}
		}
		#endregion

		#region SaveSettings()
		/// <summary>
		/// Writes the selected interval's minute value under SETK_INTREVAL only when the selected
		/// item holds an int; failures while saving are ignored.
		/// </summary>
		private void SaveSettings()
		{
			System.Collections.Generic.Dictionary<string, string> _settings =
				UserConfig.GetConfig(GetType().Name);

			if (uCEditorInterval.SelectedItem != null && uCEditorInterval.SelectedItem.DataValue is int)
			{
				try
				{
                        // интервал
					if (!_settings.ContainsKey(SETK_INTREVAL))
						_settings.Add(SETK_INTREVAL, uCEditorInterval.SelectedItem.DataValue.ToString());
					else
						_settings[SETK_INTREVAL] = uCEditorInterval.SelectedItem.DataValue.ToString();

					UserConfig.SaveConfig(GetType().Name, _settings);
				}
				catch { ;/* ignore */}
			}
		}
		#endregion


		/// <summary>
		/// Applies a new from-date: ignored while locked or unchanged. A from-date past a checked
		/// to-date is reverted to the last accepted value, clamped to the to-date. The page count
		/// is then recounted (1C mode reloads the parts list first), the baseline updated and the
		/// grid or tree reloaded.
		/// </summary>
		private void FromDateUpdate()
		{
			if (_LockChanged) return;


			#region Установка значений "с даты", "по дату"
			if (uDTEditorFromDate.Value == _CurrFromDate)
				return;

			// Example: to-date 10.03, last accepted from-date 05.03, user picks 12.03; the picker
			// returns to 05.03. The handler is detached meanwhile so the revert does not reenter
			// this method.
			if (uDTEditorFromDate.Value > uDTEditorToDate.Value && uDTEditorToDate.Checked)
			{
				uDTEditorFromDate.ValueChanged -= new EventHandler(uDTEditorFromDate_ValueChanged);

				if (_CurrFromDate > uDTEditorToDate.Value)
					_CurrFromDate = uDTEditorToDate.Value;

				uDTEditorFromDate.Value = _CurrFromDate;

				uDTEditorFromDate.ValueChanged += new EventHandler(uDTEditorFromDate_ValueChanged);
			}

			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
			{
				LoadPartPanel();
				RefreshStatusPageCount();
			}
			else
				RefreshStatusPageCount();
			// The baseline is updated only after the range check, so it always holds a value that
			// passed it.
			_CurrFromDate = uDTEditorFromDate.Value;
			#endregion


			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				UpdateGrid();
			else
				RefreshOrgs();
		}

		/// <summary>
		/// While the calendar is open every change is ignored; datePicker_CloseUp calls this
		/// handler once after the drop-down closes.
		/// </summary>
		private void uDTEditorFromDate_ValueChanged(object sender, EventArgs e)
		{
			if (_calendarDroppedDown) return;
			FromDateUpdate();
		}


		/// <summary>
		/// Mirror of FromDateUpdate for the to-date: a to-date before a checked from-date is
		/// reverted to the last accepted to-date, raised to the from-date if needed, then counts
		/// and data are reloaded.
		/// </summary>
		private void uDTEditorToDate_ValueChanged(object sender, EventArgs e)
		{
			if (_calendarDroppedDown | _LockChanged) return;


			#region Установка значений "с даты", "по дату"
			if (uDTEditorFromDate.Value > uDTEditorToDate.Value && uDTEditorFromDate.Checked)
			{
				uDTEditorToDate.ValueChanged -= new EventHandler(uDTEditorToDate_ValueChanged);

				if (_CurrToDate < uDTEditorFromDate.Value)
					_CurrToDate = uDTEditorFromDate.Value;

				uDTEditorToDate.Value = _CurrToDate;

				uDTEditorToDate.ValueChanged += new EventHandler(uDTEditorToDate_ValueChanged);
			}

			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
			{
				LoadPartPanel();
				RefreshStatusPageCount();
			}
			else
				RefreshStatusPageCount();
			_CurrToDate = uDTEditorToDate.Value;
			#endregion

			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				UpdateGrid();
			else
				RefreshOrgs();
		}


		/// <summary>
		/// A new address type changes both the tree query and the Filter, so the tree and the grid
		/// are reloaded.
		/// </summary>
		private void uCEditorAdrType_ValueChanged(object sender, EventArgs e)
		{
			if (_LockChanged) return;
			RefreshOrgs();
			UpdateGrid();
		}



		private void uGJournal_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
		}



		/// <summary>
		/// Opens the card behind the current row: the card code comes from CODE or CARDCODE by
		/// mode. Codes of 0 or less and unknown cards do nothing; forms the user cannot access show
		/// a message. Form-based cards open through DocManager with the operation code of the
		/// active row, others through PDRstUtils.
		/// </summary>
		private void uGJournal_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			if (bSJournal.Current != null)
			{
				int _cardcode = 0;
				if (_CorrespJournalMode == CorrespJournalMode.Incoming)
					_cardcode = Convert.ToInt32((bSJournal.Current as DataRowView).Row["CODE"]);
				else
					_cardcode = Convert.ToInt32((bSJournal.Current as DataRowView).Row["CARDCODE"]);

				if (_cardcode > 0)
				{
                    ZvitInterface.IReps _iRep = RepsManager;
                    try
                    {
                        try
                        {
                            RepDS.CARDFULLDataTable _cardDataTable = _iRep.GetCardByCardId((long)_cardcode, false);
                            RepDS.CARDFULLRow _card = _cardDataTable.Count > 0 ? _cardDataTable[0] : null;
                            if (_card == null)
                                return;

                            Cursor = Cursors.WaitCursor;


                            #region определение работника-вкладчика (если отправлено оператором)

                            // Set only when the active row belongs to the operations child band or
                            // the correspondence band, whose CODE identifies the operation rather
                            // than the card.
                            long? _opercode = null;
                            if (uGJournal.ActiveRow != null)
                            {
                                if (uGJournal.ActiveRow.Band.Key == "CARDNAME_CARDJOURNALOPER1" ||
                                    uGJournal.ActiveRow.Band.Key == "CORRESPONDECEJOURNAL")
                                {
                                    object _code_obj = uGJournal.ActiveRow.Cells["CODE"].Value;
                                    if (_code_obj != null && _code_obj != DBNull.Value)
                                        _opercode = Convert.ToInt64(_code_obj);
                                }
                            }
                            #endregion


                            if (_card.FORM > 0.0 && !ObjHelper.GetAccessToForms.GetAccessToForm((long)_card.FORM, Client.Globals.UserID, Client.Globals.CurrentFirm))
                            {
                                MsgBox.Show(ZvitInterface.GalsaRix.AccessDeniedMess, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }

                            if ((long)_card.FORM > 0L)
                            {
                                EvreTix.Doc.DocManager.OpenDocViewOper(_iRep.OpenDocument(_cardcode, false), _opercode, SubSystems.RcvMailProcessor);
                            }
                            else
                            {
                                EvreTix.RTFDoc.PDRstUtils.OpenDocView(_cardcode, false, false, Client.Globals.CurrentFirmResolved, false,
                                                               true, SubSystems.ReceiveMail);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rethrows the innermost exception so a DocOperationException wrapped
                            // by another exception reaches the handler below; other exception
                            // types propagate to the caller.
                            throw (ex.GetBaseException());
                        }

                        return;
                    }
                    catch (DocOperationException docEx)
                    {
                        MsgBox.Show(docEx.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    finally
                    {
						// Also runs on the early returns, so the wait cursor is always reset.
						Cursor = Cursors.Default;
					}
				}
			}
		}



		private void uGJournal_InitializeRow(object sender, InitializeRowEventArgs e)
		{

		}



		/// <summary>
		/// The first address type is selected while changes are still locked so it causes no
		/// reload; from here on the change handlers react.
		/// </summary>
		private void UCCorrespondenceJournal_Load(object sender, EventArgs e)
		{
			uCEditorAdrType.SelectedIndex = 0;
			_LockChanged = false;
		}



		/// <summary>
		/// Exports the grid as displayed to Excel.
		/// </summary>
		private void exportExcel_Execute(ToolBase tool)
		{
			ExportUltraGridToExcel _export = new ExportUltraGridToExcel(uGJournal);
			_export.Export();
		}

		/// <summary>
		/// Saves the stored file of the active journal entry: its code fetches the journal row,
		/// FILENAME is suggested as the file name and the DATAFILE bytes are written.
		/// FileMode.Create overwrites an existing file; a null DATAFILE leaves an empty file.
		/// </summary>
		private void export_Execute(ToolBase tool)
		{

			if (uGJournal.ActiveRow == null || !uGJournal.ActiveRow.IsDataRow || !uGJournal.ActiveRow.Cells.Exists("CODE"))
				return;

			long _code = Convert.ToInt64(uGJournal.ActiveRow.Cells["CODE"].Value);
			DocJournalDS.CARDJOURNALOPERDataTable _tableCard = RepsManager.GetCardJournalByCode(_code);
			if (_tableCard.Rows.Count > 0)
			{
				using (SaveFileDialog _saveFileDialog = new SaveFileDialog())
				{
					object _file_name = _tableCard.Rows[0]["FILENAME"];


					if (_file_name != DBNull.Value)
						_saveFileDialog.FileName = (string)_file_name;

					
					if (_saveFileDialog.ShowDialog(this) == DialogResult.OK)
					{
						using (FileStream _fsout = new FileStream(_saveFileDialog.FileName, FileMode.Create))
						{
							_file_name = _tableCard.Rows[0]["DATAFILE"];
							if (_file_name != DBNull.Value)
								_fsout.Write((byte[])_file_name, 0, ((byte[])_file_name).Length);
						}
					}
				}
			}
		}

		/// <summary>
		/// Switches the unread filter from the tool's checked state; 1C mode refreshes the view,
		/// other modes rebuild the org tree with the new flag and then reload the grid.
		/// </summary>
		private void unread_filter_state_Execute(ToolBase tool)
		{
			if ((tool as StateButtonTool).Checked)
				_UnreadedFilterState = EUnreadedFilterState.Unreadeds;
			else
				_UnreadedFilterState = EUnreadedFilterState.none;


			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				this.RefreshView();
			else
			{
				// обновляем дерево
				twOrg.AfterActivate -= new AfterNodeChangedEventHandler(twOrg_AfterActivate);

				RefreshOrgs();

				twOrg.AfterActivate += new AfterNodeChangedEventHandler(twOrg_AfterActivate);


				// обновляем список документов
				UpdateGrid();
			}
		}




		/// <summary>
		/// Clears the unread marker for every correspondence row currently loaded, one service call
		/// per row, then refreshes the view or the tree.
		/// </summary>
		private void set_read_flag_Execute(ToolBase tool)
		{
            foreach (DocJournalDS.CORRESPONDECEJOURNALRow _row in docJournalDS.CORRESPONDECEJOURNAL)
            {
                RepsManager.RemoveUnreadedMsgs(Client.Globals.CurrentFirm, Client.Globals.UserID, (short)SubSystems.CorrespJournal, _row.CODE);
            }


			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				this.RefreshView();
			else
				RefreshOrgs();
		}

		/// <summary>
		/// Starts receiving; the interval in milliseconds comes from the combo when it is visible,
		/// e.g. 15 gives 900000, otherwise null is passed. UpdateMenu then swaps the enabled start
		/// and stop tools.
		/// </summary>
		private void start_rcv_action_Execute(ToolBase tool)
		{
			if (_RcvMailProcessorPresenter != null)
			{
				int? _interval = null;
				if (uCEditorInterval.Visible && uCEditorInterval.SelectedItem != null)
				{
					int _inter = (int)uCEditorInterval.SelectedItem.DataValue;
					_interval = _inter * MINUTE_IN_MILISECOND;
				}

				_RcvMailProcessorPresenter.StartReceive(_interval, true, SubSystems.None);
				UpdateMenu();
			}
		}

		/// <summary>
		/// Stops receiving and unlocks the interval combo that UpdateMenu locked while receiving.
		/// </summary>
		private void stop_rcv_action_Execute(ToolBase tool)
		{
			if (_RcvMailProcessorPresenter != null)
			{
				_RcvMailProcessorPresenter.StopReceive();
				if (uCEditorInterval.Visible)
				{
					uCEditorInterval.Enabled = true;
				}
				UpdateMenu();
			}
		}

		/// <summary>
		/// Shows or hides the group-by box; when hidden, band 0 sort indicators are cleared one by
		/// one.
		/// </summary>
		public void groupby_action_Execute(ToolBase tool)
		{
			bool chk = (tool as StateButtonTool).Checked;
			uGJournal.DisplayLayout.GroupByBox.Hidden = !chk;
			if (!chk)
			{
				UltraGridBand _band = uGJournal.DisplayLayout.Bands[0];
				// The loop relies on each cleared indicator removing its column from
				// SortedColumns.
				while (_band.SortedColumns.Count > 0)
					_band.SortedColumns[0].SortIndicator = SortIndicator.None;
			}
		}

		/// <summary>
		/// 1C mode reloads the grid directly; other modes rebuild the tree.
		/// </summary>
		public void refresh_Execute(ToolBase tool)
		{
			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				UpdateGrid();
			else
				RefreshOrgs();
		}

		public void filter_on_Execute(ToolBase tool)
		{
			_GridController.FilterOn();
		}

		public void filter_off_Execute(ToolBase tool)
		{
			_GridController.FilterOff();
		}

		public void find_Execute(ToolBase tool)
		{
			_GridController.Search();
		}

        /// <summary>
        /// In 1C mode export is enabled only for child band rows, whose CODE identifies a journal
        /// entry with a stored file; top-level or no active row disables it.
        /// </summary>
        private void uGJournal_AfterRowActivate(object sender, EventArgs e)
        {
			if (Client.Globals.InteropMode != PrgInteropMode.IOS1C)
				return;

			ToolBase _tool = Client.Globals.MainWindow.GetMenuItemByName("export");

			if (uGJournal.ActiveRow == null || uGJournal.ActiveRow.Band.Index == 0)
			{
				_tool.SharedProps.Enabled = false;
				return;
			}

			_tool.SharedProps.Enabled = true;
        }



        /// <summary>
        /// Deferred part of the count: asks the service for the row count matching the Filter (1C
        /// mode also shows it in the status bar) and rebuilds the page combo. The EventHandler
        /// signature lets it be posted through BeginInvoke.
        /// </summary>
        private void RefreshStatusPageCount(object sender, EventArgs e)
		{
			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
			{
				RowCount = CorrespondenceJournalManager.GetRowsCountCardJournal1С(Filter);
				Client.Globals.MainWindow.SetStatusText(string.Format("Всього записів: {0}", RowCount));
			}
			else
				RowCount = CorrespondenceJournalManager.GetRowsCountCardJournal(Filter);


			InitPageCombo();
		}
		/// <summary>
		/// Clears the count and status text now and posts the count query to the message loop, so
		/// it runs after the current handler finishes; BeginInvoke requires the control's handle to
		/// exist.
		/// </summary>
		private void RefreshStatusPageCount()
		{
			RowCount = 0;
			Client.Globals.MainWindow.SetStatusText(string.Empty);
			BeginInvoke(new EventHandler(RefreshStatusPageCount), null, null);
		}








		#region Паджинатор
		/// <summary>
		/// Page numbers are 1-based; CurrPart -1 means all parts and matches the key of the All
		/// item in the parts list.
		/// </summary>
		private int CurrPage = 1;
		private int CurrPart = -1;
		private int _PageCount = 1;
		/// <summary>
		/// The setter also pushes the value into the page combo's data filter when there is one.
		/// </summary>
		private int PageCount
		{
			get { return _PageCount; }
			set
			{
				PagerComboDataFilter _filter = uCEditorPages.DataFilter as PagerComboDataFilter;

				_PageCount = value;
				if (_filter != null)
					_filter.PageCount = _PageCount;
			}
		}

		/// <summary>
		/// PageCount is ceil(RowCount / page size), with 1000 rows in 1C mode and 500 otherwise,
		/// e.g. 1001 rows in 1C give 2 pages; zero rows give 1 page. The combo is refilled
		/// 1..PageCount with its handler detached.
		/// </summary>
		private void InitPageCombo()
		{
			if (RowCount > 0)
			{
				if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
					PageCount = (int)Math.Ceiling((double)RowCount / (double)FETCHED_ROWS_COUNT1C);
				else
					PageCount = (int)Math.Ceiling((double)RowCount / (double)FETCHED_ROWS_CNT);
			}
			else
				PageCount = 1;

			uCEditorPages.ValueChanged -= new EventHandler(uCEditorPages_ValueChanged);
			uCEditorPages.Items.Clear();

			#region Добавление значений в компонент
			bool _foundCurrPage = false;
			for (int i = 1; i <= PageCount; i++)
			{
				if (CurrPage == i) _foundCurrPage = true;
				uCEditorPages.Items.Add(i);
			}
			#endregion

			// When the current page no longer exists, e.g. page 5 with only 3 pages, it moves to
			// the last page and the handler is attached before the assignment so the grid reloads
			// for it; otherwise the value is restored without a reload.
			if (!_foundCurrPage)
			{
				CurrPage = Convert.ToInt32(uCEditorPages.Items[uCEditorPages.Items.Count - 1].DataValue);
				uCEditorPages.ValueChanged += new EventHandler(uCEditorPages_ValueChanged);
				uCEditorPages.Value = CurrPage;
			}
			else
			{
				uCEditorPages.Value = CurrPage;
				uCEditorPages.ValueChanged += new EventHandler(uCEditorPages_ValueChanged);
			}
		}

		/// <summary>
		/// Spin buttons step the selected page by one within 1..PageCount. The button is disabled
		/// until uCEditorPages_ValueChanged finishes the reload and enables it again.
		/// </summary>
		private void uCEditorPages_EditorSpinButtonClick(object sender, Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs e)
		{
			if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.Decrement)
			{
				if (CurrPage > 1)
				{
					(uCEditorPages.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.SpinEditorButton).Enabled = false;
					uCEditorPages.SelectedIndex = uCEditorPages.SelectedIndex - 1;
				}
			}
			else if (e.ButtonType == Infragistics.Win.UltraWinEditors.SpinButtonItem.Increment)
			{
				if (CurrPage < PageCount)
				{
					(uCEditorPages.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.SpinEditorButton).Enabled = false;
					uCEditorPages.SelectedIndex = uCEditorPages.SelectedIndex + 1;
				}
			}
		}

		/// <summary>
		/// The chosen page becomes CurrPage, the grid reloads, and the spin button is enabled
		/// again.
		/// </summary>
		private void uCEditorPages_ValueChanged(object sender, EventArgs e)
		{
			CurrPage = (int)uCEditorPages.Value;
			UpdateGrid();

			(uCEditorPages.ButtonsRight[0] as Infragistics.Win.UltraWinEditors.SpinEditorButton).Enabled = true;
		}
		#endregion

		#region Сервис тэгов ОСР

		/// <summary>
		/// Rebuilds the parts list: a bold All item with key -1, then the firm's parts used by
		/// journal entries matching the Filter, in the order the journal service returns them.
		/// Codes without a matching firm part are skipped. The item for CurrPart is activated
		/// again; an empty journal list returns right after the All item.
		/// </summary>
		private void LoadPartPanel()
		{
			lvParts.Items.Clear();

			List<PrtUsrPartsItem> _prtUsrPartsItems = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps).GetPrtUsrParts(Client.Globals.CurrentFirm);
			UltraListViewItem _ulvi = lvParts.Items.Add("-1", ZvitInterface.GalsaRix.AllParts);
			_ulvi.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;

			// получим все ТЭГі, что используються в журнале
			List<Int32> _prtList = CorrespondenceJournalManager.GetPartListCardJournal(Filter);

			if (_prtList.Count == 0) return;

			foreach (Int32 _part_code in _prtList)
			{
				foreach (PrtUsrPartsItem prtUsrPartsItem in _prtUsrPartsItems)
				{
					if (_part_code == prtUsrPartsItem.Code)
					{
						lvParts.Items.Add(prtUsrPartsItem.Code.ToString(), prtUsrPartsItem.Name);
						break;
					}
				}
			}

			foreach (UltraListViewItem ulvi in lvParts.Items)
			{
				if (ulvi.Key == CurrPart.ToString())
				{
					ulvi.Activate();
					return;
				}
			}
		}

		/// <summary>
		/// Activating the item for the current part does nothing, which also absorbs the activation
		/// made by LoadPartPanel. Otherwise the key becomes CurrPart ("-1" for all), then the grid
		/// reloads and the page count is recounted.
		/// </summary>
		private void lvParts_ItemActivated(object sender, ItemActivatedEventArgs e)
		{
			if (lvParts.ActiveItem == null || lvParts.ActiveItem.Key == CurrPart.ToString())
				return;

			if (lvParts.ActiveItem != null)
				Int32.TryParse((lvParts.ActiveItem).Key, out CurrPart);
			else
				CurrPart = -1;

			UpdateGrid();
			RefreshStatusPageCount();
		}
		#endregion
		
		#region Загрузка папок
		/// <summary>
		/// Builds one tree level from the rows starting at index, which is shared by ref across the
		/// recursion. A row of the current folder adds an org (rows without CODE are skipped); a
		/// row of another folder whose parent is the current one adds a folder node and recurses
		/// without advancing; any other row ends this level.
		/// </summary>
		private void R_LoadOrgNodes(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, DataTable table, ref int index, int? folderId, int? folderParent, UltraTreeNodeColumn colName, UltraTreeNodeColumn colEdrpou, UltraTreeNodeColumn colDept)
		{
			while (index < table.Rows.Count)
			{
				DataRow row = table.Rows[index];
				int? rowFolderId = row.IsNull("FOLDERCODE") ? (int?)null : Convert.ToInt32(row["FOLDERCODE"]);
				int? rowFolderParent = row.IsNull("FOLDERIDPARENT") ? (int?)null : Convert.ToInt32(row["FOLDERIDPARENT"]);

				// Example: rows (folder null, org A), (folder 7, parent null, org B): A is added
				// at the top, then row 2 creates folder 7, and the recursive call sees the same
				// row again as org B inside it.
				if (rowFolderId != folderId)
				{
					if (rowFolderParent != folderId)
						break;
					UltraTreeNode node = AddOrgNode(nodes, row, colName, colEdrpou, colDept, true);
					R_LoadOrgNodes(node.Nodes, table, ref index, rowFolderId, rowFolderParent, colName, colEdrpou, colDept);
				}
				else
				{
					if (row.IsNull("CODE"))
					{
						index++;
						continue;
					}

					AddOrgNode(nodes, row, colName, colEdrpou, colDept, false);
					index++;
				}
			}
		}

		/// <summary>
		/// Adds a folder node (FOLDERNAME, FOLDERCODE) or an org node (NAME, EDRPOU, DEPT, CODE,
		/// CHILDCOUNT) and stores an OrgNodeData in DataKey; a missing code becomes -1 and a null
		/// name an empty string.
		/// </summary>
		private UltraTreeNode AddOrgNode(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes, DataRow row, UltraTreeNodeColumn colName, UltraTreeNodeColumn colEdrpou, UltraTreeNodeColumn colDept, bool isFolder)
		{
			UltraTreeNode node = nodes.Add();

			object name;
			long? code;
			int childCount = 0;
			OrgNodeData data;

			if (isFolder)
			{
				name = row["FOLDERNAME"];
				code = row.IsNull("FOLDERCODE") ? (long?)null : Convert.ToInt64(row["FOLDERCODE"]);
				data = new OrgNodeData(OrgNodeKind.Folder, code ?? (long)-1);
			}
			else
			{
				name = row["NAME"];
				node.Cells[colEdrpou].Value = row["EDRPOU"];
				node.Cells[colDept].Value = row["DEPT"];
				if (!row.IsNull("CODE"))
				{
					code = Convert.ToInt64(row["CODE"]);
					childCount = Convert.ToInt32(row["CHILDCOUNT"]);
				}
				else
					code = (long?)null;
				data = new OrgNodeData(OrgNodeKind.Org, code ?? (long)-1, childCount);
			}
			if (name == null || name == DBNull.Value)
				name = string.Empty;
			node.Text = name.ToString();
			node.Cells[colName].Value = name;
			node.DataKey = data;

			// Only org nodes carry a child count, so only orgs with CHILDCOUNT above 0 get bold
			// cells.
			if (data.ChildCount > 0)
			{
				node.Cells[0].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Cells[1].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				node.Cells[2].Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			}


			return node;
		}

		/// <summary>
		/// Removes folder nodes left without children, depth first, so a folder holding only empty
		/// subfolders goes too. After each removal the scan restarts because the collection
		/// changed, until a full pass removes nothing.
		/// </summary>
		private void R_RemoveEmptyFolders(Infragistics.Win.UltraWinTree.TreeNodesCollection nodes)
		{
			bool removed;
			do
			{
				removed = false;
				for (int i = 0; i < nodes.Count; i++)
				{
					UltraTreeNode node = nodes[i];
					OrgNodeData data = node.DataKey as OrgNodeData;
					R_RemoveEmptyFolders(node.Nodes);
					if (data != null && data.Kind == OrgNodeKind.Folder && node.Nodes.Count == 0)
					{
						nodes.Remove(node);
						removed = true;
						break;
					}
				}
			}
			while (removed);
		}

		/// <summary>
		/// Depth-first search for the node whose OrgNodeData compares equal; since ChildCount is
		/// part of the comparison, an org whose CHILDCOUNT changed since the last load is not
		/// found.
		/// </summary>
		private UltraTreeNode SeekNode(OrgNodeData orgData, TreeNodesCollection nodes)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if ((node.DataKey as OrgNodeData).CompareTo(orgData) == 0)
					return node;
				if (node.Nodes.Count > 0)
				{
					UltraTreeNode inner = SeekNode(orgData, node.Nodes);
					if (inner != null)
						return inner;
				}
			}
			return null;
		}

		/// <summary>
		/// Its integer values are used by the Filter to tell folder selections from org selections.
		/// </summary>
		private enum OrgNodeKind
		{
			All,
			Folder,
			Org
		}

		/// <summary>
		/// Identity of a tree node, kept in DataKey, used to restore the selection after a rebuild
		/// and to build the org or folder part of the Filter.
		/// </summary>
		private class OrgNodeData : IComparable, IComparable<OrgNodeData>
		{
			public OrgNodeKind Kind;
			public long Code;
			public int ChildCount;

			public OrgNodeData(OrgNodeKind kind, long code)
			{
				this.Kind = kind;
				this.Code = code;
				this.ChildCount = 0;
			}

			public OrgNodeData(OrgNodeKind kind, long code, int childCount)
			{
				this.Kind = kind;
				this.Code = code;
				this.ChildCount = childCount;
			}

			public int CompareTo(object obj)
			{
				return this.CompareTo(obj as OrgNodeData);
			}

			/// <summary>
			/// Orders by Kind, then ChildCount, then Code; equality needs all three to match.
			/// </summary>
			public int CompareTo(OrgNodeData o)
			{
				int res = Kind.CompareTo(o.Kind);
				if (res == 0)
					res = ChildCount.CompareTo(o.ChildCount);
				if (res == 0)
					res = Code.CompareTo(o.Code);
				return res;
			}
		}
		#endregion

		#region Перезагрузка дерева
		/// <summary>
		/// Rebuilds the org tree for the current dates, address type and unread filter under
		/// BeginUpdate, then restores the previously active node; with no earlier node it picks the
		/// All node if it has no children, otherwise its first child. 1C mode has no tree.
		/// </summary>
		private void RefreshOrgs()
		{
			// для 1с ничего не надо
			if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				return;


			twOrg.BeginUpdate();
			try
			{
				DataTable table;
				UltraTreeNodeColumn colName, colEdrpou, colDept;

				UltraTreeNode activeNode = twOrg.GetTreeActiveNode();
				OrgNodeData orgData = activeNode == null ? null : activeNode.DataKey as OrgNodeData;
				twOrg.Nodes.Clear();

				// No selection counts as type 1; a negative type leaves the address type at 0.
				int addr_type = (uCEditorAdrType.SelectedItem == null) ? 1 : (int)uCEditorAdrType.SelectedItem.DataValue;
				MailAddrType _mail_addr_type = 0;
				if (addr_type >= 0)
					_mail_addr_type = (MailAddrType)Enum.Parse(typeof(MailAddrType), addr_type.ToString());

				CorrespJrnlFilter _filter = Filter;
				table = CorrespondenceJournalManager.GetOrgsWithFolders(Client.Globals.UserID,
                        EPeriodType.All, _filter.FromDate, _filter.ToDate,
					_mail_addr_type ,
					_UnreadedFilterState == EUnreadedFilterState.Unreadeds);

				colName = twOrg.ColumnSettings.RootColumnSet.Columns["NAME"];
				colEdrpou = twOrg.ColumnSettings.RootColumnSet.Columns["EDRPOU"];
				colDept = twOrg.ColumnSettings.RootColumnSet.Columns["DEPT"];

				// Root All node with Kind All and code 0, so the Filter adds no org or folder
				// restriction while it is active.
				activeNode = twOrg.Nodes.Add("-1", "Всі");
				activeNode.Cells[colName].Value = ZvitInterface.CorpRes.All;
				activeNode.DataKey = new OrgNodeData(OrgNodeKind.All, 0);
				int index = 0;

				// The activation handler is reattached before the selection is restored, so a
				// selection that activates a node reloads the counts and the grid.
				twOrg.AfterActivate -= new AfterNodeChangedEventHandler(twOrg_AfterActivate);
				R_LoadOrgNodes(activeNode.Nodes, table, ref index, null, null, colName, colEdrpou, colDept);
				twOrg.AfterActivate += new AfterNodeChangedEventHandler(twOrg_AfterActivate);
				R_RemoveEmptyFolders(activeNode.Nodes);

				twOrg.ExpandAll();
				// A previous node that no longer exists leaves no node selected.
				if (orgData != null)
					activeNode = SeekNode(orgData, twOrg.Nodes);
				else if (twOrg.Nodes.Count == 0)
					activeNode = null;
				else if (twOrg.Nodes[0].Nodes.Count == 0)
					activeNode = twOrg.Nodes[0];
				else
					activeNode = twOrg.Nodes[0].Nodes[0];
				if (activeNode != null)
				{
					try
					{
						twOrg.SetTreeSelection(activeNode);
					}
					catch
					{
						//добавил чтоб не лазились ошибки в лог. В некоторых случаях происходит ошибка Two nodes map to the same span
					}
				}
			}
			finally
			{
				twOrg.EndUpdate();
			}
		}
		#endregion

		#region Фильтра грида
		/// <summary>
		/// Builds a new filter from the controls on every read. Unchecked pickers leave their bound
		/// unset; the to-date is moved to 23:59:59 of its day, e.g. 10.03 00:00 becomes 10.03
		/// 23:59:59. Paging: 1C mode uses 1000 rows and CurrPage, non-1C Incoming 500 rows and
		/// CurrPage, non-1C Correspondence 50 rows and page 0.
		/// </summary>
		private CorrespJrnlFilter Filter
		{
			get
			{
				CorrespJrnlFilter _filter = new CorrespJrnlFilter();

				if (uDTEditorFromDate.Checked)
					_filter.FromDate = uDTEditorFromDate.Value;
				if (uDTEditorToDate.Checked)
				{
					_filter.ToDate = uDTEditorToDate.Value;
					_filter.ToDate = _filter.ToDate.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
				}

				int addr_type = (uCEditorAdrType.SelectedItem == null) ? 1 : (int)uCEditorAdrType.SelectedItem.DataValue;
				if (addr_type >= 0)
				{
					_filter.AdrType = (MailAddrType)Enum.Parse(typeof(MailAddrType), addr_type.ToString());
				}

				_filter.UnreadedFilterState = _UnreadedFilterState;



				OrgNodeData orgFilter = OrgFilter;
				long orgId = orgFilter == null ? 0 : orgFilter.Code;
				// Holds the enum's integer value, compared below with OrgNodeKind.Folder.
				long orgKind = orgFilter == null ? 0 : (int)orgFilter.Kind;


				// 1C mode always filters by the current firm and no folder; other modes use the
				// active tree node, with OrgID only for an org node with a positive code.
				if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
					_filter.OrgID = Client.Globals.CurrentFirm;
				else
					_filter.OrgID = orgId > 0 && orgFilter.Kind == OrgNodeKind.Org ? orgId : 0;

				if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
					_filter.FolderID = 0;
				else
					_filter.FolderID = orgKind == (int)OrgNodeKind.Folder ? orgFilter.Code : 0;

				_filter.UserID = Client.Globals.UserID;




				if (_CorrespJournalMode == CorrespJournalMode.Correspondence)
					_filter.FetchedRows = FETCHED_ROWS_COUNT;

				_filter.JournalMode = _CorrespJournalMode;


				if (Client.Globals.InteropMode == PrgInteropMode.IOS1C)
				{
					_filter.FetchedRows = FETCHED_ROWS_COUNT1C;
					_filter.Page = CurrPage;
				}
				else if (Client.Globals.InteropMode != PrgInteropMode.IOS1C && _CorrespJournalMode != CorrespJournalMode.Correspondence)
				{
					_filter.FetchedRows = FETCHED_ROWS_CNT;
					_filter.Page = CurrPage;
				}
				else
					_filter.Page = 0;


				_filter.Part = CurrPart;

				_filter.Is1C = (Client.Globals.InteropMode == PrgInteropMode.IOS1C) ? true : false;


				return _filter;
			}
		}




		/// <summary>
		/// OrgNodeData of the active tree node, or null when no node is active or the node carries
		/// no such data.
		/// </summary>
		private OrgNodeData OrgFilter
		{
			get
			{
				UltraTreeNode node = twOrg.GetTreeActiveNode();
				if (node == null)
					return null;
				OrgNodeData data = node.DataKey as OrgNodeData;
				if (data != null)
					return data;
				return null;
			}
		}

        /// <summary>
        /// True between the picker's DropDown and CloseUp events; the date change handlers return
        /// early while it is set.
        /// </summary>
        private bool _calendarDroppedDown;

		#endregion

		/// <summary>
		/// Ignores activations of nodes without OrgNodeData; otherwise recounts pages and reloads
		/// the grid for the newly selected org or folder.
		/// </summary>
		private void twOrg_AfterActivate(object sender, NodeEventArgs e)
		{
			if (OrgFilter == null)
				return;

			RefreshStatusPageCount();
			UpdateGrid();
		}

        /// <summary>
        /// Asks the protection service whether the current firm may be processed; any result other
        /// than Ok shows the license warning and returns false.
        /// </summary>
        private static bool CanProcess()
        {
            if( MELVILIAEnvironment.GetObject<IProtect>().CanProcess(
			      Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization ) != KeyChkResult.Ok )
            {
              MsgBox.Show( LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand );
              return false;
            }
            
            return true;
        }

        /// <summary>
        /// Clears the drop-down flag first, then runs the change handler of the picker that closed
        /// so the date chosen in the calendar is applied once.
        /// </summary>
        private void datePicker_CloseUp(object sender, EventArgs e)
        {
            _calendarDroppedDown = false;

            if (sender == uDTEditorFromDate)
                uDTEditorFromDate_ValueChanged(null, null);
            else
                uDTEditorToDate_ValueChanged(null, null);
        }

        /// <summary>
        /// Set while the calendar is open, so intermediate changes in it are ignored.
        /// </summary>
        private void datePicker_DropDown(object sender, EventArgs e)
        {
            _calendarDroppedDown = true;
        }
    }

}
