/*
 * Hosts a tab that shows one period's per-person, per-day work-time board in ugBoardMain, bound to
 * the shared Env unit's BindSrcBoard and ZrpBoard, with an optional department tree that filters
 * it by DEPID and a legend grid of day codes. The period comes from the cbPeriod toolbar combo;
 * SetPeriod loads that board into the shared unit, records it in _ShowPeriod and recolours the day
 * symbols. Each editing path (toggling a day into downtime, setting hours, recalculating, or
 * typing into FACTDAYS or FACTHOURS) builds BoardItem objects, saves them through
 * BoardEdit.SaveBoards and then recalculates and refreshes the affected person. Most edits are
 * refused unless _ShowPeriod is the calculation period, a rule that the EditMode toggle
 * (Ctrl+Alt+D) lifts for SetHours and RecalcBoard only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using EvreTix;
using Common;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Common.UI;
using PayInterface;
using PayPublishedObjects;
using PayData;
using PayGUI.PayEnv;
using Infragistics.Win.UltraWinDataSource;
using ZvitInterface;
using PayGUI.PayTools.View;
using PayInterface.Envr;
using MELVILIA.Document;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using ZvitData;
using PayGUI.Wizards;
using MELVILIA.Config;
using DAY_TYPE = PayInterface.Period.DAY_TYPE;

namespace PayGUI.PayBoard
{
    public partial class PayBoards : UserControl, ITabUserControl2
    {
        #region Fields

        /// <summary>
        /// Host window from the constructor. It is handed to Board.Run, to the refresh calls on
        /// Env.Unit and to the calc-paper tool, and it is used to release the environment in
        /// CloseQuery.
        /// </summary>
        private ZvitClientInterface.IMainWindow _MainWindow;

        /// <summary>
        /// Drives the Enabled state of the add, delete, copy and save main-window buttons in
        /// UpdateMenu; starts false.
        /// </summary>
        private bool isVsTool = false;
        /// <summary>
        /// Enables the main-window edit button. SetMainMenuBtn sets it to true exactly when
        /// BindSrcBoard has at least one row.
        /// </summary>
        private bool isVsToolEdit = false;

        /// <summary>
        /// Shared environment, taken once from Env.Instance(). Several methods below call
        /// Env.Instance() directly instead of using this field.
        /// </summary>
        private Env _ReestrEnv;
        /// <summary>
        /// Period whose board is currently loaded. Load seeds it with the calculation period and
        /// SetPeriod replaces it after each load. Comparing it with Params.CalcPeriod decides
        /// whether edits are allowed and whether persons are recalculated.
        /// </summary>
        private DateTime _ShowPeriod;

        /// <summary>
        /// Used only by getChildNode, to read department rows one level at a time.
        /// </summary>
        private PayGUI.PayReestr.ReestrStatementEdit _ReestrEdit;

        /// <summary>
        /// List read for the current firm in the constructor and passed to every cell hint.
        /// </summary>
        private VoList _Vo;

        /// <summary>
        /// Toggled by Ctrl+Alt+D in ugBoardMain_KeyDown. When true, SetHours and RecalcBoard also
        /// run for periods other than the calculation period; the inline FACTDAYS and FACTHOURS
        /// edits ignore it.
        /// </summary>
        private bool EditMode = false;

        /// <summary>
        /// Visibility of the department panel. ViewDepart inverts it before use, so with this
        /// initial true the first call from Load hides the panel and restores the empty _Filter.
        /// </summary>
        private bool isDepart = true;
        /// <summary>
        /// BindSrcBoard filter saved when the department panel is shown and put back when it is
        /// hidden, so the DEPID filter set by setFilter does not outlive the panel.
        /// </summary>
        private string _Filter = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run before anything here touches the grids, tree or panels,
        /// because it creates them. The IPayEnvr service is resolved once to read the firm's _Vo
        /// list. The grid then gets its context menu and its handlers for double-click, keys and
        /// hover hints, and the department tree gets its activation handler. No data is bound here;
        /// that waits for the Load event.
        /// </summary>
        public PayBoards(ZvitClientInterface.IMainWindow w)
        {
            _MainWindow = w;
            InitializeComponent();

            _ReestrEnv = Env.Instance();

            _ReestrEdit = new PayReestr.ReestrStatementEdit();

            IPayEnvr obj = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            _Vo = obj.GetEnvr(Globals.CurrentFirm)._Vo;

            ugBoardMain.ContextMenuStrip = GetContextMenu();
            
            ugBoardMain.DoubleClickRow += new DoubleClickRowEventHandler(ugBoardMain_DoubleClickRow);
            ugBoardMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugBoardMain_KeyDown);

            ugBoardMain.MouseEnterElement += new UIElementEventHandler(grid_MouseEnterElement);
            ugBoardMain.MouseLeaveElement += new UIElementEventHandler(grid_MouseLeaveElement);

            utDepart.AfterActivate += new AfterNodeChangedEventHandler(utDepart_AfterActivate);

            upMessage.Visible = false;

            // Replaces the designer's nested paddings so the grid sits flush under the toolbar,
            // keeping only a 5-pixel top gap on a white background.
            pBorder.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            pBackGround.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            pBackGround.BackColor = Color.White;
            pPaper.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
        }

        /// <summary>
        /// Keeps at most one board tab per main window. An existing PayBoards in TabUserControls is
        /// reused; otherwise the environment is initialised and a new control is linked. If
        /// EnvIni.Init fails, nothing is created or activated. In every other case the found or new
        /// control is brought to the front.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl ctrl = null;
            foreach (UserControl item in w.TabUserControls)
            {
                if (item is PayBoards)
                {
                    ctrl = item as UserControl;
                    break;
                }
            }

            if (ctrl == null)
            {
                if (!EnvIni.Init(w, true)) return;

                ctrl = new PayBoards(w);
                w.LinkControl(ctrl);
            }
            w.ActivateControl(ctrl);
        }

        /// <summary>
        /// Stores the current person through SaveActivePerson before releasing the environment for
        /// this control. It always returns true, so closing is never refused.
        /// </summary>
        public bool CloseQuery()
        {
            Board_CloseQuery();
            Env.Instance().EnvIni.DeInit(_MainWindow, this);
            return true;
        }

        /// <summary>
        /// Fixed tab title; assignments are ignored.
        /// </summary>
        public string Caption
        {
            get { return "Табель обліку робочого часу"; }
            set { ;  }
        }

        public void RefreshView()
        {
        }

        /// <summary>
        /// Pushes this tab's state into the main window's shared toolbar. Each button is looked up
        /// by key and skipped when the main window has none. Selection, find, export and the
        /// department toggle are always enabled; add, delete, copy and save follow isVsTool, and
        /// edit follows isVsToolEdit.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool bt = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (bt != null) bt.SharedProps.Enabled = isVsTool;

            bt = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (bt != null) bt.SharedProps.Enabled = isVsToolEdit;

            bt = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (bt != null) bt.SharedProps.Enabled = isVsTool;

            bt = Globals.MainWindow.GetButtonToolByName("copy");
            if (bt != null) bt.SharedProps.Enabled = isVsTool;

            bt = Globals.MainWindow.GetButtonToolByName("save");
            if (bt != null) bt.SharedProps.Enabled = isVsTool;

            bt = Globals.MainWindow.GetButtonToolByName("select");
            if (bt != null) bt.SharedProps.Enabled = true;

            bt = Globals.MainWindow.GetButtonToolByName("select_all");
            if (bt != null) bt.SharedProps.Enabled = true;

            bt = Globals.MainWindow.GetButtonToolByName("deselect");
            if (bt != null) bt.SharedProps.Enabled = true;

            bt = Globals.MainWindow.GetButtonToolByName("find");
            if (bt != null) bt.SharedProps.Enabled = true;

            bt = Globals.MainWindow.GetButtonToolByName("export");
            if (bt != null) bt.SharedProps.Enabled = true;

            bt = Globals.MainWindow.GetButtonToolByName("zrp_viewbydepart");
            if (bt != null) bt.SharedProps.Enabled = true;

            // Exactly one of filter_on and filter_off is visible and enabled at a time, chosen by
            // whether a person filter is active for PersonCode. filter_on_Execute and
            // filter_off_Execute call back here to swap them.
            bool isitems = Env.Instance().EnvIni.IsActiveFilter(SchemeGroups.PersonCode);

            bt = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (bt != null)
            {
                bt.SharedProps.Enabled = isitems;
                bt.SharedProps.Visible = isitems;
            }
            bt = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (bt != null)
            {
                bt.SharedProps.Enabled = !isitems;
                bt.SharedProps.Visible = !isitems;
            }
        }

        private void Translate()
        {
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Runs once the control is shown, under a wait indicator that the finally block removes
        /// even if loading throws. The grid is bound first, then the legend is built, the grid
        /// styled and the period list filled. Only after that are the toolbar handlers attached.
        /// SetPeriod(true) then loads the board, SetMainMenuBtn sees the loaded row count,
        /// ViewDepart sets up the department panel, and the saved current person is restored last,
        /// once rows exist.
        /// </summary>
        private void PayBoards_Load(object sender, EventArgs e)
        {
            object o = Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                Translate();

                ugBoardMain.DataSource = _ReestrEnv.Unit.BindSrcBoard;

                // Because _ShowPeriod starts as the calculation period, SetPeriod would skip the
                // load when the combo also selects that period; this is why SetPeriod is called
                // below with load = true.
                _ShowPeriod = PayTools.Params.Params.Param.CalcPeriod;

                // The legend is optional: any failure while building the scheme tools or in
                // SetLegendColor hides the legend instead of aborting Load.
                try
                {
                    ViewEdit vEdit = new ViewEdit();
                    vEdit.InitView();

                    ScViewItem vi = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.BoardCode);
                    vEdit.InitGridBoardTools(ugLegend);
                    vEdit.BuildBoardTools((ugLegend.DataSource as UltraDataSource), vi.scheme);
                    SetLegendColor(ugLegend);
                    ulLegend.Expanded = false;
                }
                catch
                {
                    ulLegend.Visible = false;
                }

                _ReestrEnv.EnvView.SetPropGrid(ugBoardMain, true, true, true);

                (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = _ReestrEnv.Unit.FillListPeriod((utbmMain.Tools["cbPeriod"] as ComboBoxTool).ValueList);

                // These handlers are attached only after the combo's SelectedIndex has been set
                // above. Because of that, the programmatic selection does not reach
                // ultraToolbarsManager1_ToolValueChanged, and the board is not loaded a second
                // time.
                utbmMain.ToolValueChanged += new ToolEventHandler(ultraToolbarsManager1_ToolValueChanged);
                utbmMain.ToolClick += new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
                utbmMain.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(ultraToolbarsManager1_BeforeToolbarListDropdown);

                // load = true forces the board to load even though the chosen period already
                // equals _ShowPeriod.
                SetPeriod(true);

                SetMainMenuBtn();

                ViewDepart();

                // Restores the person saved by Board_CloseQuery, matched on IDPERS.
                _ReestrEnv.Unit.LoadActivePerson(SchemeGroups.PersonCode, _ReestrEnv.Unit.BindSrcBoard, "IDPERS");

            }
            finally
            {
                if (o != null)
                    Globals.MainWindow.HideWait(o);
            }

        }

        /// <summary>
        /// Cancels every toolbar-list dropdown, so the list of toolbars cannot be opened on this
        /// tab.
        /// </summary>
        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Only the period combo is handled. The edit button is refreshed before SetPeriod, so it
        /// reflects the row count of the board shown before the reload. SetPeriod(false) skips the
        /// reload when the selected period equals _ShowPeriod.
        /// </summary>
        private void ultraToolbarsManager1_ToolValueChanged(object sender, ToolEventArgs e)
        {
            if (e.Tool.Key == "cbPeriod")
            {
                SetMainMenuBtn();
                SetPeriod(false);
            }
        }

        /// <summary>
        /// The settings button opens HotTools; all other tools are ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "btHotTools")
            {
                PayTools.HotTools.Run();
            }
        }

        /// <summary>
        /// Double-clicking an empty row does nothing; any other row opens the editor for the
        /// current and checked rows, as F4 does.
        /// </summary>
        private void ugBoardMain_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (e.Row.IsEmptyRow) return;
            Execute();
        }

        /// <summary>
        /// When the pointer enters an element inside a grid cell, a hint for that cell is built
        /// from the firm's _Vo list and the shown period.
        /// </summary>
        private void grid_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
            if (cell != null)
            {
                Env.Instance().EnvView.InitHint(cell, _Vo, _ShowPeriod);
            }

        }

        /// <summary>
        /// Counterpart of grid_MouseEnterElement: removes the hint of the cell being left.
        /// </summary>
        private void grid_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            UltraGridCell cell = e.Element.GetContext(typeof(UltraGridCell), true) as UltraGridCell;
            if (cell != null)
            {
                Env.Instance().EnvView.DestroyHint(cell);
            }

        }

        #endregion

        #region Internal routines

        /// <summary>
        /// Public refresh of the period list that tries to keep the user's choice. The old index is
        /// kept only when it is smaller than the index FillListPeriod now proposes. For example,
        /// old 1 and new 3 keeps 1, while old 5 and new 3 takes 3. SetPeriod(false) then reloads
        /// only if the selected period changed.
        /// </summary>
        public void FillPeriodCombo()
        {
            int period_selected = (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex;

            (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = _ReestrEnv.Unit.FillListPeriod((utbmMain.Tools["cbPeriod"] as ComboBoxTool).ValueList);
            if (period_selected < (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex )
                (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = period_selected;

            SetPeriod(false);
        }

        /// <summary>
        /// Central reload. It reads the period from the combo and returns early when that period is
        /// already shown, unless load is true. Otherwise it has the shared unit load that board,
        /// records it in _ShowPeriod and rebinds the grid view. It then updates the period-type
        /// label and the day-symbol colours, both of which need the new rows.
        /// </summary>
        private void SetPeriod(bool load)
        {
            DateTime period = _ReestrEnv.Unit.GetPeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool));
            if ((period == _ShowPeriod) && (!load)) return;

            _ReestrEnv.Unit.LoadBoard(period, false);
            _ShowPeriod = period;

            _ReestrEnv.EnvView.SetViewGrid(ugBoardMain, _ReestrEnv.Unit.ZrpBoard, 0, 2, AutoFitStyle.None);

            SetPeriodType(period);
            SetGridCycleColor(period);
        }

        /// <summary>
        /// The label gets the calculation-period caption only when the period equals
        /// Params.CalcPeriod; any other period gets the archive caption.
        /// </summary>
        private void SetPeriodType(DateTime period)
        {
            if (period == PayTools.Params.Params.Param.CalcPeriod)
            {
                (utbmMain.Tools["lbPeriodType"] as LabelTool).SharedProps.Caption = PayReestr.ResourceReestr.PeriodCalc;
            }
            else
            {
                (utbmMain.Tools["lbPeriodType"] as LabelTool).SharedProps.Caption = PayReestr.ResourceReestr.PeriodArh;
            }
        }


        /// <summary>
        /// Opens the board editor for rows copied into a table with ZrpBoard's schema: the current
        /// row first, then every checked row whose CODE differs from it, so the current row is not
        /// added twice. For example, current CODE 12 with checked rows 12 and 15 gives [12, 15].
        /// With no current row the local stays 0, and every checked row with a non-zero CODE is
        /// taken. Nothing opens when the board is empty or no row was collected.
        /// </summary>
        private void Execute()
        {
            int FACTDAYS=0;
            int s_code;
            DataRow row = null;
            DataTable vtb = _ReestrEnv.Unit.ZrpBoard.Clone();

            if (_ReestrEnv.Unit.ZrpBoard == null || _ReestrEnv.Unit.ZrpBoard.Rows.Count == 0) return;

            row = (_ReestrEnv.Unit.BindSrcBoard.Current is DataRowView) ? (_ReestrEnv.Unit.BindSrcBoard.Current as DataRowView).Row : null;
            if (row != null)
            {
                // Despite its name, FACTDAYS holds the current row's CODE here. It is used only to
                // skip that row in the loop below.
                FACTDAYS = int.Parse(row["CODE"].ToString());
                _ReestrEnv.Utils.AddRow(vtb, row);

            }

            foreach (DataRow r in _ReestrEnv.Unit.ZrpBoard.Rows)
            {
                bool sel = bool.Parse(r["CHECK"].ToString());
                s_code = int.Parse(r["CODE"].ToString());
                if ((sel) && (s_code != FACTDAYS))
                {
                    _ReestrEnv.Utils.AddRow(vtb, r);
                }
            }
            if (vtb.Rows.Count == 0) return;

            // The editor gets the period type and period from the combo, plus the day under the
            // active cell (0 when there is none).
            Board.Run(_MainWindow, vtb, _ReestrEnv.Unit.GetTypePeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)), _ReestrEnv.Unit.GetPeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)), GetCurrDay(), SchemeGroups.PersonCode);
        }

        /// <summary>
        /// Derives the day of the month from the active cell's column. The column index is looked
        /// up in ZrpBoard, which assumes the grid and the table share column order, and the two
        /// characters after the first are parsed. A column named "D05" gives 5. A name like "CODE"
        /// yields "OD", which fails to parse; that case, and a name shorter than three characters,
        /// fall back to 0 through the empty catch.
        /// </summary>
        private int GetCurrDay()
        {
            int day = 0;
            if (ugBoardMain.ActiveCell == null) return day;

            int index = ugBoardMain.ActiveCell.Column.Index;
            try
            {
                if (_ReestrEnv.Unit.ZrpBoard != null && _ReestrEnv.Unit.ZrpBoard.Columns.Count > index && index >= 0)
                {
                    string field = _ReestrEnv.Unit.ZrpBoard.Columns[index].ColumnName.Substring("D".Length, 2);
                    if (!string.IsNullOrEmpty(field)) day = int.Parse(field);
                }
            }
            catch { }

            return day;
        }

        /// <summary>
        /// Toggles the active cell's day between worked and downtime hours for the current person,
        /// then saves it. It does nothing for a period whose type is VIEW, without an active cell,
        /// for a row with CODE 0, or for a column that does not map to a day. CODE identifies the
        /// board fetched from the service, while IDPERS is used to find the account to recalculate.
        /// </summary>
        private void SetAbsent()
        {
            if (_ReestrEnv.Unit.GetTypePeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)) == DOC_STATUS.VIEW) return;


            if (ugBoardMain.ActiveCell == null) return;
            DataRow row = (_ReestrEnv.Unit.BindSrcBoard.Current as DataRowView).Row;
            if (row == null) return;

            try
            {

                long IdPerson = (row["CODE"] == DBNull.Value) ? 0 : long.Parse(row["CODE"].ToString());

                if (IdPerson == 0) return;

                int Day = _ReestrEnv.Unit.GetDayByName(ugBoardMain.ActiveCell.Column.Key);
                if (Day == 0) return;

                long IdPers = (row["IDPERS"] == DBNull.Value) ? 0 : long.Parse(row["IDPERS"].ToString());

                PayData.Boards.BOARDBYDAYDataTable b = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards).GetBoardByDays(_ShowPeriod, IdPerson);
                BoardItem bi = new PayInterface.Envr.BoardItem(_ShowPeriod, row, b);

                double hour = 0;

                // Existing downtime sends the day back to worked hours; no downtime moves the
                // row's worked hours into downtime. For example, 8 worked and 0 downtime becomes 0
                // worked and 8 downtime, and a second press gives 8 worked and 0 downtime again.
                double hr = bi.GetNormHour((short)Day, NORM_HOUR.DOWNTIME);
                if (hr == 0)
                {
                    hour = (row[_ReestrEnv.Unit.GetNameByDay(Day, PayGUI.PayEnv.BOARD_FLD.HOUR)] == DBNull.Value) ? 0 : double.Parse(row[_ReestrEnv.Unit.GetNameByDay(Day, PayGUI.PayEnv.BOARD_FLD.HOUR)].ToString());
                }
                else
                {
                    hour = 0;
                }

                // Worked hours become the old downtime value: 0 when moving into downtime, the
                // restored hours when moving back.
                bi.set_hour(Day, hr);
                
                // The day's norm hours are cleared only when hours move into downtime, so the new
                // DOWNTIME entry replaces them.
                if (hour != 0) bi.ClearNormHour((short)Day);
                bi.SetNormHour((short)Day, 0, NORM_HOUR.DOWNTIME, hour, (hour != 0));

                // Marks the item as edited so that SaveBoards writes it.
                bi.Ischange = (short)CHECKSTATE.EDIT;


                List<BoardItem> items = new List<BoardItem>();
                items.Add(bi);
                BoardEdit be = new BoardEdit();
                be.SaveBoards(items);


                // CalculateUnit, RefreshCP and RefreshReestr run only when the account is found;
                // the saved board stays either way.
                PayData.LicSchet.LICSCHETRow person = PayGUI.PayEnv.Env.Instance().Unit.FindLicSchet(IdPers);
                if (person != null)
                {
                    PayGUI.PayEnv.Env.Instance().EnvCalc.CalculateUnit(person, _ShowPeriod);
                    PayGUI.PayEnv.Env.Instance().Unit.RefreshCP(_MainWindow, person, _ShowPeriod);
                    PayGUI.PayEnv.Env.Instance().Unit.RefreshReestr(_MainWindow, _ShowPeriod);
                }

            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box. Steps that finished before the failure,
                // such as the save, are not undone here.
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets a typed number of hours on the active cell's day, for one or several persons. It
        /// needs the calculation period or EditMode, an active cell and a day column. The dialog
        /// value must lie in 0..24; ShowDialog returns -1 on cancel, which is rejected here. Each
        /// affected person's board is rebuilt from the service and adjusted according to that day's
        /// type in the person's schedule. All boards are collected and saved in one SaveBoards call
        /// before any recalculation.
        /// </summary>
        private void SetHours()
        {
            if (PayTools.Params.Params.Param.CalcPeriod != _ShowPeriod && !EditMode) return;


            if (ugBoardMain.ActiveCell == null) return;
            DataRow row = (_ReestrEnv.Unit.BindSrcBoard.Current as DataRowView).Row;
            if (row == null) return;

            try
            {
                long IdPerson = 0;
                long IdPers = 0;

                short day = (short)_ReestrEnv.Unit.GetDayByName(ugBoardMain.ActiveCell.Column.Key);
                if (day == 0) return;
                // The date uses the shown period's year and month, so a day number past the
                // month's end throws and ends in the error message below.
                DateTime date = new DateTime(_ShowPeriod.Year, _ShowPeriod.Month, day);
                bool isall = false;

                // isall becomes true as soon as any row is checked; it selects which rows the loop
                // below targets.
                foreach (DataRow r in _ReestrEnv.Unit.ZrpBoard.Rows)
                {
                    if (bool.Parse(r["CHECK"].ToString()))
                    {
                        isall = true;
                    }
                }

                double hour = ShowDialog(0, 0);
                if (hour > 24 || hour < 0) return;


                bool checked_ = false;
                NORM_HOUR normHour = NORM_HOUR.VALUE_1;


                List<BoardItem> items = new List<BoardItem>();
                IPayBoards serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;


                List<long> listID = new List<long>();
                foreach (DataRow r in _ReestrEnv.Unit.ZrpBoard.Rows)
                {
                    checked_ = bool.Parse(r["CHECK"].ToString());
                    // With nothing checked, the targets are every row whose CODE string equals the
                    // current row's. Otherwise the targets are all checked rows, and the current
                    // row only if it is itself checked.
                    if ((!isall && (row["CODE"].ToString() == r["CODE"].ToString())) || (isall & checked_))
                    {
                        IdPerson = (r["CODE"] == DBNull.Value) ? 0 : long.Parse(r["CODE"].ToString());
                        if (IdPerson != 0)
                        {
                            IdPers = (r["IDPERS"] == DBNull.Value) ? 0 : long.Parse(r["IDPERS"].ToString());

                            PayData.Boards.BOARDBYDAYDataTable b = serv.GetBoardByDays(_ShowPeriod, IdPerson);
                            BoardItem bi = new PayInterface.Envr.BoardItem(_ShowPeriod, r, b);
                            IPayEnvr p = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                            // The person's schedule is evaluated for this single date. The board
                            // is changed only when exactly one day comes back; otherwise the item
                            // is still added and saved unchanged.
                            CalendarItem _Vir = p.GetVirtualBoard(Globals.CurrentFirm, IdPers, bi.Graphic, date, date, true, string.Empty, 0, bi.CdVo, false);
                            DAY_TYPE type = DAY_TYPE.WORK;
                            int cdvo = 0;
                            double hourgr = 0;
                            if (_Vir != null && _Vir.ArrDays.Count == 1)
                            {
                                type = _Vir.ArrDays[date].Type;
                                cdvo = _Vir.ArrDays[date].CdVo;
                                hourgr = _Vir.ArrDays[date].Hour;
                                normHour = NORM_HOUR.VALUE_1;
                                // The day type chooses the norm bucket: night and holiday days
                                // have their own, weekends map to WEEKEND, and all other days keep
                                // VALUE_1.
                                if (type == DAY_TYPE.PNIGHT)
                                {
                                    normHour = NORM_HOUR.VALUE_1NIGHT;
                                }
                                else if (type == DAY_TYPE.HOLYDAY)
                                {
                                    normHour = NORM_HOUR.HOLIDAY;
                                }
                                else if (type == DAY_TYPE.WEEKEND)
                                {
                                    normHour = NORM_HOUR.WEEKEND;
                                }

                                // With zero hours, holiday and night days keep only the day type
                                // as their code. Any other day gets a fixed code, and the
                                // schedule's hours are recorded as downtime.
                                if (hour == 0)
                                {
                                    bi.ClearNormHour(day);
                                    if (normHour == NORM_HOUR.HOLIDAY || normHour == NORM_HOUR.VALUE_1NIGHT)
                                    {
                                        bi.set_vo(day, (int)type);
                                    }
                                    else
                                    {
                                        bi.set_vo(day, 4);
                                        bi.SetNormHour(day, 0, NORM_HOUR.DOWNTIME, hourgr);

                                    }
                                    bi.set_hour(day, hour);
                                }
                                else
                                {
                                    bi.ClearNormHour(day);
                                    // Non-zero hours on a holiday or night day are booked both in
                                    // that day's bucket and as SUPERNORMAL, and the day gets the
                                    // schedule's code.
                                    if (normHour == NORM_HOUR.HOLIDAY || normHour == NORM_HOUR.VALUE_1NIGHT)
                                    {
                                        bi.SetNormHour(day, 0, normHour, hour);
                                        bi.SetNormHour(day, 0, NORM_HOUR.SUPERNORMAL, hour);
                                        bi.set_vo(day, cdvo);
                                    }
                                    else
                                    {
                                        // For other days, when the schedule's USEDOP is 1 (also
                                        // the default when it is null), hours above the schedule
                                        // go to VALUE_1. For example, schedule 8 with 10 entered
                                        // gives VALUE_1 = 2 and SUPERNORMAL = 10, while 6 entered
                                        // gives no VALUE_1 entry. Weekend days also take this
                                        // path.
                                        PayData.Graphic.GRAPHICRow g = p.GetEnvr(Globals.CurrentFirm)._Graphics.GetGraphic(bi.Graphic);
                                        int _workh;

                                        if (!g.IsUSEDOPNull())
                                        {
                                            _workh = g.USEDOP;
                                        }
                                        else
                                        {
                                            _workh = 1;
                                        }


                                        if (_workh == 1)
                                        {
                                            double rm = hour - hourgr;
                                            if (rm > 0)
                                                bi.SetNormHour(day, 0, NORM_HOUR.VALUE_1, rm);
                                        }
                                        bi.SetNormHour(day, 0, NORM_HOUR.SUPERNORMAL, hour);

                                        bi.set_vo(day, cdvo);
                                    }
                                    bi.set_hour(day, hour);

                                }
                            }
                            // Each account is collected once, because several rows may share an
                            // IDPERS and one recalculation per account is enough.
                            if (!listID.Contains(IdPers))
                                listID.Add(IdPers);

                            bi.Ischange = (short)CHECKSTATE.EDIT;
                            items.Add(bi);
                        }
                    }
                }


                // All boards are saved together before any recalculation starts.
                new BoardEdit().SaveBoards(items);

                Progress2 pf = new Progress2();
                pf.ShowProgress(2);
                try
                {

                int cnt = 0;

                // Recalculation runs only in the calculation period; in EditMode for another
                // period the boards are saved but nothing is recalculated. DoEvents keeps the
                // progress window painting between accounts, and the register is refreshed once
                // after the loop.
                if (PayTools.Params.Params.Param.CalcPeriod == _ShowPeriod) 
                {
                    foreach (long item in listID)
                    {
                        Application.DoEvents();

                        pf.SetProgress(listID.Count, cnt++, "перерахунок...");

                        PayData.LicSchet.LICSCHETRow person = PayGUI.PayEnv.Env.Instance().Unit.FindLicSchet(item);
                        if (person != null)
                        {
                            PayGUI.PayEnv.Env.Instance().EnvCalc.CalculateUnit(person, _ShowPeriod);
                            PayGUI.PayEnv.Env.Instance().Unit.RefreshCP(_MainWindow, person, _ShowPeriod);
                        }
                    }

                    PayGUI.PayEnv.Env.Instance().Unit.RefreshReestr(_MainWindow, _ShowPeriod);
                }
                }
                finally
                {
                    // The progress window closes even if a recalculation throws; the outer catch
                    // then shows the message.
                    pf.CloseProgress();
                }

            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for a number of hours through the shared HandBookModif form, bound to a one-row
        /// table with a non-null double column HOURS. With code &gt; 0 the row is prefilled with
        /// hours and the form opens in its non-full mode. The result is -1 for a cancelled dialog,
        /// for an empty or negative value (after a message), or for an unchanged non-zero value;
        /// otherwise it is the entered value. For example, ShowDialog(0, 0) returns 7.5 when 7.5 is
        /// typed, and 0 when 0 is typed, because the unchanged check skips zero.
        /// </summary>
        private double ShowDialog(int code, double hours)
        {

            bool full = true;
            double hour = -1;


            BindingSource bs = new BindingSource();

            string stab = "HOURS";

            DataTable vtb_new = new DataTable();
            DataColumn famcol = vtb_new.Columns.Add(stab, typeof(double));
            famcol.Caption = "Кількість годин:";
            famcol.AllowDBNull = false;
            bs.DataSource = vtb_new;


            // AddNew puts the row into vtb_new through the BindingSource, so the row can still be
            // read after the form is disposed.
            DataRow row = (bs.AddNew() as DataRowView).Row;
            if (code > 0)
            {
                full = false;
                row[stab] = hours;
            }
            PayGUI.PayTools.HandBook.HandBookModif hbm = new PayGUI.PayTools.HandBook.HandBookModif(full);
            System.Windows.Forms.DialogResult res;
            try
            {
                hbm.LoadForm(row);
                hbm.ShowDialog();
                res = hbm.DialogResult;
            }
            finally
            {
                // The form is disposed even if LoadForm or ShowDialog throws; its DialogResult has
                // already been copied by then.
                hbm.Dispose();
            }
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                double hh = row[stab] == DBNull.Value ? -1 : Convert.ToDouble(row[stab].ToString());
                if (hh < 0)
                {
                    MsgBox.Show(Properties.Resources.ErrorEmptyField, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (hh == hours && hh != 0) return hour;

                    hour = hh;
                }
            }

            return hour;
        }

        /// <summary>
        /// Rebuilds boards from the schedule in the given mode (FULL or BYDAY, from the two
        /// recalculation menu items) and saves them. It has the same period, active-cell and
        /// current-row guards as SetHours. If any row is checked, only checked rows are processed
        /// and the current row is ignored unless it is checked; otherwise only the current row is
        /// processed. Every exception is swallowed without a message.
        /// </summary>
        private void RecalcBoard(RB_TYPE typerecalc)
        {
            if (PayTools.Params.Params.Param.CalcPeriod != _ShowPeriod && !EditMode) return;


            if (ugBoardMain.ActiveCell == null) return;
            DataRow row = (_ReestrEnv.Unit.BindSrcBoard.Current as DataRowView).Row;
            if (row == null) return;

            try
            {
                long IdPers;
                int cdVO;

                bool isall = false;

                foreach (DataRow r in _ReestrEnv.Unit.ZrpBoard.Rows)
                {
                    if (bool.Parse(r["CHECK"].ToString()))
                    {
                        isall = true;
                    }
                }
                int gr;
                BoardItem _bi = null;

                // Checked rows are handled one at a time, and each is saved and refreshed
                // immediately. A checked row with CODE 0, or with a missing IDPERS, CDVO or
                // GRAPHIC, stops the whole loop; rows already processed stay saved. A row without
                // an account is skipped.
                if (isall)
                {
                    foreach (DataRow r in _ReestrEnv.Unit.ZrpBoard.Rows)
                    {
                        if (bool.Parse(r["CHECK"].ToString()))
                        {
                            if ((r["CODE"] == DBNull.Value ? 0 : long.Parse(r["CODE"].ToString())) == 0)
                            {
                                return;
                            }
                            else
                            {
                                IdPers = (r["IDPERS"] == DBNull.Value) ? 0 : long.Parse(r["IDPERS"].ToString());

                                cdVO = (r["CDVO"] == DBNull.Value) ? 0 : int.Parse(r["CDVO"].ToString());
                                gr = (r["GRAPHIC"] == DBNull.Value) ? 0 : int.Parse(r["GRAPHIC"].ToString());
                                if (IdPers == 0 || cdVO == 0 || gr == 0)
                                {
                                    return;
                                }
                                else
                                {
                                    _bi = new BoardItem();
                                    PayData.LicSchet.LICSCHETRow person = null;
                                    // If GetLicSchets returns several rows, the last one is used; a row with
                                    // none is skipped.
                                    foreach (DataRow rw in PayGUI.PayEnv.Env.Instance().Unit.GetLicSchets(0, IdPers, _ShowPeriod).Rows)
                                    {
                                        person = rw as PayData.LicSchet.LICSCHETRow;
                                    }
                                    if (person == null) continue;
                                    // When the rebuilt board keeps the account's code but carries
                                    // a different schedule, the account's schedule is written onto
                                    // it.
                                    _bi = PayGUI.PayEnv.Env.Instance().Unit.GetBoard(person, _ShowPeriod, cdVO, gr, typerecalc);
                                    if (person.CDVO == _bi.CdVo && person.GRAPHIC != _bi.Graphic)
                                    {
                                        _bi.Graphic = person.GRAPHIC;
                                    }

                                    _bi.Ischange = (short)CHECKSTATE.EDIT;

                                    List<BoardItem> items = new List<BoardItem>();
                                    items.Add(_bi);
                                    BoardEdit be = new BoardEdit();
                                    be.SaveBoards(items);

                                    // Refreshing happens only in the calculation period.
                                    // CalculateUnit, RefreshCP and RefreshReestr run unless the
                                    // period type is VIEW, while RefreshBrd runs in either case.
                                    if (PayTools.Params.Params.Param.CalcPeriod == _ShowPeriod && person != null)
                                    {
                                        if (_ReestrEnv.Unit.GetTypePeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)) != DOC_STATUS.VIEW)
                                        {
                                            PayGUI.PayEnv.Env.Instance().EnvCalc.CalculateUnit(person, _ShowPeriod);
                                            PayGUI.PayEnv.Env.Instance().Unit.RefreshCP(_MainWindow, person, _ShowPeriod);
                                            PayGUI.PayEnv.Env.Instance().Unit.RefreshReestr(_MainWindow, _ShowPeriod);
                                        }
                                        PayGUI.PayEnv.Env.Instance().Unit.RefreshBrd(_MainWindow, person, _bi, _ShowPeriod);
                                    }
                                }
                            }
                        }
                    }
                    // The method ends after the checked-row pass; the single-row path below runs
                    // only when nothing is checked.
                    return;
                }

                // The single-row path repeats the steps above for the current row, except that a
                // missing account returns instead of skipping.
                if ((row["CODE"] == DBNull.Value ? 0 : long.Parse(row["CODE"].ToString())) == 0)
                {
                    return;
                }
                else
                {
                    IdPers = (row["IDPERS"] == DBNull.Value) ? 0 : long.Parse(row["IDPERS"].ToString());

                    cdVO = (row["CDVO"] == DBNull.Value) ? 0 : int.Parse(row["CDVO"].ToString());
                    gr = (row["GRAPHIC"] == DBNull.Value) ? 0 : int.Parse(row["GRAPHIC"].ToString());
                    if (IdPers == 0 || cdVO == 0 || gr == 0)
                    {
                        return;
                    }
                    else
                    {
                        _bi = new BoardItem();
                        PayData.LicSchet.LICSCHETRow person = null;
                        foreach (DataRow r in PayGUI.PayEnv.Env.Instance().Unit.GetLicSchets(0, IdPers, _ShowPeriod).Rows)
                        {
                            person = r as PayData.LicSchet.LICSCHETRow;
                        }
                        if (person == null) return;

                        _bi = PayGUI.PayEnv.Env.Instance().Unit.GetBoard(person, _ShowPeriod, cdVO, gr, typerecalc);
                        if (person.CDVO == _bi.CdVo && person.GRAPHIC != _bi.Graphic)
                        {
                            _bi.Graphic = person.GRAPHIC;
                        }
                        _bi.Ischange = (short)CHECKSTATE.EDIT;

                        List<BoardItem> items = new List<BoardItem>();
                        items.Add(_bi);
                        BoardEdit be = new BoardEdit();
                        be.SaveBoards(items);

                        if (PayTools.Params.Params.Param.CalcPeriod == _ShowPeriod && person != null)
                        {
                            if (_ReestrEnv.Unit.GetTypePeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)) != DOC_STATUS.VIEW)
                            {
                                PayGUI.PayEnv.Env.Instance().EnvCalc.CalculateUnit(person, _ShowPeriod);
                                PayGUI.PayEnv.Env.Instance().Unit.RefreshCP(_MainWindow, person, _ShowPeriod);
                                PayGUI.PayEnv.Env.Instance().Unit.RefreshReestr(_MainWindow, _ShowPeriod);
                            }
                            PayGUI.PayEnv.Env.Instance().Unit.RefreshBrd(_MainWindow, person, _bi, _ShowPeriod);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prepares the legend grid: two header lines, only SYMBOL and CDVONAME visible and in that
        /// order, a read-only symbol column, and each row's text coloured from its COLOR cell. A
        /// COLOR value that is not a Color throws, which Load handles by hiding the legend.
        /// </summary>
        private void SetLegendColor(UltraGrid grid)
        {
            grid.DisplayLayout.Bands[0].ColHeaderLines = 2;
            foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
            {
                switch (col.ToString())
                {
                    case ("SYMBOL"):
                        break;

                    case ("CDVONAME"):
                        break;

                    default:
                        col.Hidden = true;
                        break;
                }
            }

            grid.DisplayLayout.Bands[0].Columns["SYMBOL"].Header.VisiblePosition = 1;
            grid.DisplayLayout.Bands[0].Columns["SYMBOL"].Width = 45;
            grid.DisplayLayout.Bands[0].Columns["SYMBOL"].Header.Caption = "Умов. \nпознач.";
            grid.DisplayLayout.Bands[0].Columns["SYMBOL"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            grid.DisplayLayout.Bands[0].Columns["CDVONAME"].Header.VisiblePosition = 2;
            grid.DisplayLayout.Bands[0].Columns["CDVONAME"].Width = 150;

            foreach (UltraGridRow row in grid.Rows)
            {
                row.Appearance.ForeColor = (Color)row.Cells["COLOR"].Value;
            }

        }

        /// <summary>
        /// Colours each day's SYMBOL cell with the active board scheme's colour for that day's VO
        /// code. Days run from period up to one month later, so a period on the first of a 30-day
        /// month visits 30 days. Cells are addressed by ZrpBoard column ordinals, which assumes the
        /// grid keeps the table's column order. A failing cast, such as a null VO, skips the
        /// remaining days of that row only; the next row still runs.
        /// </summary>
        private void SetGridCycleColor(DateTime period)
        {
            string hours;
            string vo;
            string symbol;

            DateTime start_p;
            DateTime end_p;

            ScViewItem vi = Env.Instance().EnvIni.GetActiveScheme(SchemeGroups.BoardCode);

            foreach (UltraGridRow row in ugBoardMain.Rows)
            {
                try
                {
                    for (start_p = period, end_p = period.AddMonths(1); start_p < end_p; start_p = start_p.AddDays(1))
                    {
                        int day = start_p.Day;
                        hours = _ReestrEnv.Unit.GetNameByDay(day, BOARD_FLD.HOUR);
                        vo = _ReestrEnv.Unit.GetNameByDay(day, BOARD_FLD.VO);
                        symbol = _ReestrEnv.Unit.GetNameByDay(day, BOARD_FLD.SYMBOL);


                        int cdvo = (int)row.Cells[_ReestrEnv.Unit.ZrpBoard.Columns[vo].Ordinal].Value;
                        row.Cells[_ReestrEnv.Unit.ZrpBoard.Columns[symbol].Ordinal].Appearance.ForeColor = vi.GetColor(cdvo);
                    }
                }
                catch { }
            }
        }
        #endregion

        #region Меню
        /// <summary>
        /// Saves the current person by IDPERS, so that Load can restore it through LoadActivePerson
        /// next time.
        /// </summary>
        private void Board_CloseQuery()
        {
            _ReestrEnv.Unit.SaveActivePerson(SchemeGroups.PersonCode, _ReestrEnv.Unit.BindSrcBoard, "IDPERS");
        }

        /// <summary>
        /// Shows or hides the department panel. Showing saves the current BindSrcBoard filter and
        /// rebuilds the tree, which then filters by department. Hiding puts the saved filter back,
        /// so the board again shows every department.
        /// </summary>
        private void ViewDepart()
        {
            isDepart = !isDepart;
            pDepart.Visible = isDepart;

            if (isDepart)
            {
                _Filter = _ReestrEnv.Unit.BindSrcBoard.Filter;
                loadDepart();
            }
            else
            {
                _ReestrEnv.Unit.BindSrcBoard.Filter = _Filter;
            }
        }

        /// <summary>
        /// Rebuilds the department tree with NUM and NAME columns, keeping the previously active
        /// node when its key still exists. When that node is restored, the board is filtered by it.
        /// When no node matches, the first root node is activated and the method returns without
        /// calling setFilter itself. An empty tree leaves the filter unchanged.
        /// </summary>
        private void loadDepart()
        {
            string nodeKey = string.Empty;

            if (utDepart.ActiveNode != null)
                nodeKey = utDepart.ActiveNode.Key;

            utDepart.Nodes.Clear();
            utDepart.ColumnSettings.RootColumnSet.Columns.Clear();

            utDepart.ColumnSettings.RootColumnSet.Columns.Add("NUM");
            utDepart.ColumnSettings.RootColumnSet.Columns.Add("NAME");

            utDepart.ColumnSettings.RootColumnSet.Columns["NUM"].Text = "Код";
            utDepart.ColumnSettings.RootColumnSet.Columns["NAME"].Text = "Найменування";

            utDepart.ColumnSettings.RootColumnSet.Columns["NUM"].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            utDepart.ColumnSettings.RootColumnSet.Columns["NUM"].CanShowExpansionIndicator = DefaultableBoolean.True;

            utDepart.ColumnSettings.RootColumnSet.Columns["NAME"].ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            utDepart.ColumnSettings.RootColumnSet.Columns["NAME"].CanShowExpansionIndicator = DefaultableBoolean.Default;
            getChildNode(null, nodeKey);

            if (utDepart.ActiveNode == null)
            {
                if (utDepart.Nodes.Count > 0)
                {
                    utDepart.ActiveNode = utDepart.Nodes[0];
                    return;
                }
            }
            else
                setFilter(utDepart.ActiveNode.Key);
        }

        /// <summary>
        /// Depth-first builder. Roots come from LoadDepart(null) and children from LoadDepart with
        /// the parent's numeric key, so every node, leaves included, costs one LoadDepart call; 3
        /// roots with 2 children each give 1 + 3 + 6 = 10 calls. Node keys are the department CODE
        /// as text (0 when null), Tag holds DEPCODE, and the node whose key equals key becomes
        /// active.
        /// </summary>
        private void getChildNode(UltraTreeNode node, string key)
        {
            long code;
            long dep;
            string num;
            string name;

            UltraTreeNode NewNode;

            DepartmentDS.HBDEPARTDataTable dr = null;
            if (node == null)
                dr = _ReestrEdit.LoadDepart(null);
            else
                dr = _ReestrEdit.LoadDepart(Convert.ToInt64(node.Key));

            foreach (DepartmentDS.HBDEPARTRow row in dr.Rows)
            {
                code = row[dr.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE;
                dep = row[dr.DEPCODEColumn.ColumnName] == DBNull.Value ? 0 : row.DEPCODE;
                num = row[dr.NUMColumn.ColumnName] == DBNull.Value ? string.Empty : row.NUM;
                name = row[dr.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : row.NAME;

                if (node == null)
                {
                    NewNode = utDepart.Nodes.Add(code.ToString(), name);
                }
                else
                {
                    NewNode = node.Nodes.Add(code.ToString(), name);

                }
                NewNode.Cells["NUM"].Value = num;
                NewNode.Cells["NAME"].Value = name;
                NewNode.Tag = dep;
                if (code.ToString() == key)
                    utDepart.ActiveNode = NewNode;
                getChildNode(NewNode, key);
            }
        }

        /// <summary>
        /// Equality filter on DEPID. Only rows whose DEPID equals the node key stay visible, so
        /// rows of nested departments are not included.
        /// </summary>
        private void setFilter(string key)
        {
            _ReestrEnv.Unit.BindSrcBoard.Filter = "DEPID = " + key;
        }

        /// <summary>
        /// Applies stored panel settings. The saved width is used only if more than 50 pixels of
        /// pPaper would remain: with pPaper 774 wide, 300 is applied and 750 is not. The saved
        /// visibility is stored inverted because ViewDepart flips isDepart before using it. A
        /// non-numeric or non-boolean value throws.
        /// </summary>
        private void setPanelDep()
        {
            string val;

            if (_ReestrEnv.EnvIni.GetParam("PanelDepWith", out val))
            {
                if (pPaper.Width - 50 > int.Parse(val))
                    pDepart.Width = int.Parse(val);
            }

            if (_ReestrEnv.EnvIni.GetParam("PanelDepVisible", out val))
            {
                isDepart = !bool.Parse(val);
            }
        }

        /// <summary>
        /// Filters the board by the activated department only while the panel is shown.
        /// </summary>
        private void utDepart_AfterActivate(object sender, NodeEventArgs e)
        {
            if (isDepart)
                setFilter(e.TreeNode.Key);
        }

        /// <summary>
        /// Create ContextMenu
        /// </summary>
        /// <returns></returns>
        private ContextMenuStrip GetContextMenu()
        {
            // Builds the grid's context menu through the shared view helper. Its items call the
            // same routines as the keyboard handlers and toolbar methods below. The hint item uses
            // the environment's own caption and click handler.
            ContextMenuStrip cms = Env.Instance().EnvView.CreateContextMenu();

            cms.Items.AddRange(new ToolStripItem[]{
                 Env.Instance().EnvView.InitContextMenuItem("Редагувати табель", Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar","edit_item",36), new EventHandler(tsbBoardEdit_Click), Keys.F4),
                 Env.Instance().EnvView.InitContextMenuItem("Змінити", null, new EventHandler(tsbBoardDayTruancy_Click), Keys.Space | Keys.Alt, "Space"),
                 Env.Instance().EnvView.InitContextMenuItem("Змінити години", null, new EventHandler(tsbBoardChangedHours_Click), Keys.E | Keys.Alt),
                 Env.Instance().EnvView.InitContextMenuItem("Перерахувати табель", null, new EventHandler(tsbRecalcBoardFull_Click), Keys.C | Keys.Alt),
                 Env.Instance().EnvView.InitContextMenuItem("Перерахувати табель (крім записів внесених вручну)", null, new EventHandler(tsbRecalcBoardFullByDay_Click)),
                 Env.Instance().EnvView.InitContextMenuItem(Env.Instance().EnvIni.GetHintCaption(), null, Env.Instance().EnvIni.tsbHint_Click),
                 Env.Instance().EnvView.InitContextMenuItem("Розрахунковий лист", Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar","zrp_calcpaper",36), new EventHandler(tsbCalcPaper_Click), Keys.R | Keys.Alt),
                 Env.Instance().EnvView.InitContextMenuItem("Експорт в Excel", null, new EventHandler(tsbExportExcel_Click), Keys.E | Keys.Alt)
            });

            return cms;
        }

        /// <summary>
        /// Set Main Menu Button
        /// </summary>
        private void SetMainMenuBtn()
        {
            // Edit stays enabled only while the bound board has rows.
            if (_ReestrEnv.Unit.BindSrcBoard.Count == 0) isVsToolEdit = false;
            else isVsToolEdit = true;

            UpdateMenu();
        }

        /// <summary>
        /// Returns when the EventArgs is null; otherwise it opens the board editor, as F4 does.
        /// </summary>
        private void tsbBoardEdit_Click(object sender, EventArgs e)
        {
            if (e == null) return;
            Execute();
        }

        private void tsbBoardDayTruancy_Click(object sender, EventArgs e)
        {
            SetAbsent();
        }

        private void tsbBoardChangedHours_Click(object sender, EventArgs e)
        {
            SetHours();
        }

        private void tsbRecalcBoardFull_Click(object sender, EventArgs e)
        {
            RecalcBoard(RB_TYPE.FULL);
        }

        private void tsbRecalcBoardFullByDay_Click(object sender, EventArgs e)
        {
            RecalcBoard(RB_TYPE.BYDAY);
        }

        private void tsbCalcPaper_Click(object sender, EventArgs e)
        {
            if (Env.Instance().Unit.BindSrcBoard.Current != null)
                PayCalcPaper.CalcPaperMng.Run(_MainWindow, Env.Instance().Unit.BindSrcBoard, _ShowPeriod, PayCalcPaper.CalcPaperMng.ToolsControlKey.CALCPAPER);
        }

        #endregion меню

        /// <summary>
        /// F4 opens the editor and Space toggles downtime, matching the context menu. Ctrl+Alt+D
        /// toggles EditMode, which has no menu entry; the period label turns orange while EditMode
        /// is on.
        /// </summary>
        private void ugBoardMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F4:
                    Execute();
                    break;
                case Keys.Space:
                    SetAbsent();
                    break;
            }

            if (e.Alt && e.Control && e.KeyCode == Keys.D)
            {
                EditMode = !EditMode;
                SetEditMode();
            }
        }

        private void SetEditMode()
        {
            if (EditMode)
                (utbmMain.Tools["lbPeriod"] as LabelTool).SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Orange;
            else
                (utbmMain.Tools["lbPeriod"] as LabelTool).SharedProps.AppearancesSmall.Appearance.ForeColor = Color.Black;

        }


        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {

        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Application.Exit closes the whole application, not just this tab.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Goes through the same export path as the main-window button, including its access check.
        /// </summary>
        private void tsbExportExcel_Click(object sender, EventArgs e)
        {
            export_Execute(null);
        }

        #region Пункты меню работающие с toolbar
        /// <summary>
        /// The public methods below are named after main-window tool keys that UpdateMenu manages;
        /// each forwards to a local routine.
        /// </summary>
        public void edit_rec_Execute(ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }

        public void save_Execute(ToolBase tool)
        {
            tsbSave_Click(null, null);
        }

        public void zrp_viewbydepart_Execute(ToolBase tool)
        {
            // The shared department-view button toggles the panel.
            ViewDepart();
        }

        public void find_Execute(ToolBase tool)
        {
            // Searches the bound board for a person by IDPERS.
            PayTools.Finder.Find.FindPerson(_ReestrEnv.Unit.BindSrcBoard, "IDPERS");
        }

        /// <summary>
        /// The three selection commands differ only in the two flags passed to SelectAll. Grid
        /// repainting is suspended around the change and resumed even if it throws.
        /// </summary>
        public void select_Execute(ToolBase tool)
        {
            ugBoardMain.BeginUpdate();
            try
            {
                _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcBoard, true, false);
            }
            finally
            {
                ugBoardMain.EndUpdate();
            }

        }

        public void select_all_Execute(ToolBase tool)
        {
            ugBoardMain.BeginUpdate();
            try
            {
                _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcBoard, false, true);
            }
            finally
            {
                ugBoardMain.EndUpdate();
            }
        }

        public void deselect_Execute(ToolBase tool)
        {
            ugBoardMain.BeginUpdate();
            try
            {

                _ReestrEnv.Unit.SelectAll(_ReestrEnv.Unit.BindSrcBoard, false, false);
            }
            finally
            {
                ugBoardMain.EndUpdate();
            }
        }

        public void filter_on_Execute(ToolBase tool)
        {
            PayTools.Filter.Filter.FilterOn(_MainWindow, _ShowPeriod, SchemeGroups.PersonCode);
            // UpdateMenu runs afterwards to swap filter_on and filter_off.
            UpdateMenu();
        }

        public void filter_off_Execute(ToolBase tool)
        {
            PayTools.Filter.Filter.FilterOff(_MainWindow, _ShowPeriod, SchemeGroups.PersonCode);
            UpdateMenu();
        }

        /// <summary>
        /// Exports the grid to Excel as it is displayed, but only if the user has file
        /// upload/download access to the PAY subsystem; otherwise it returns.
        /// </summary>
        public void export_Execute(ToolBase tool)
        {

            if (!SubSystemAccess.IsAccess(ZvitInterface.SubSystems.PAY, ZvitInterface.Adm.SettingsType.FileUploadDownload, true)) return;

            ExportUltraGridToExcel pe = new ExportUltraGridToExcel(ugBoardMain);
            pe.Export();
        }

        #endregion

        /// <summary>
        /// Called from outside when a period's board has changed. If the combo's period differs
        /// from period and lies outside StartExp..CalcPeriod, the board is reloaded. If it differs
        /// but lies inside that range, only the period list is refilled around it. If it equals
        /// period, the board is reloaded.
        /// </summary>
        public void RefreshBoard(DateTime period)
        {
            DateTime current_period = _ReestrEnv.Unit.GetPeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool));
            if (current_period != period)
            {
                if (current_period > PayTools.Params.Params.Param.CalcPeriod || current_period < PayTools.Params.Params.Param.StartExp)
                {
                    SetPeriod(true);
                    return;
                }
                else
                {
                    (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = _ReestrEnv.Unit.FillListPeriod((utbmMain.Tools["cbPeriod"] as ComboBoxTool).ValueList, current_period);
                }
            }
            else
                SetPeriod(true);

        }

        /// <summary>
        /// Single-person variant. Period handling matches the overload above, but when the combo
        /// shows period the grid is patched instead of reloaded. A deleted item closes and removes
        /// that person's board; an inserted or edited item is written into its row. A null person
        /// or item does nothing.
        /// </summary>
        public void RefreshBoard(PayData.LicSchet.LICSCHETRow person, BoardItem item, DateTime period)
        {
            if (person == null || item == null) return;

            DateTime current_period = _ReestrEnv.Unit.GetPeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool));
            if (current_period != period)
            {
                if (current_period > PayTools.Params.Params.Param.CalcPeriod || current_period < PayTools.Params.Params.Param.StartExp)
                {
                    SetPeriod(true);
                    return;
                }
                else
                {
                    (utbmMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex = _ReestrEnv.Unit.FillListPeriod((utbmMain.Tools["cbPeriod"] as ComboBoxTool).ValueList, current_period);
                }
            }
            else
            {
                if (period == _ReestrEnv.Unit.GetPeriod((utbmMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)))
                {
                    if (item.Ischange == (short)CHECKSTATE.DELETE)
                    {
                        _ReestrEnv.Unit.CloseBoard(_MainWindow, item.IdPers);
                        _ReestrEnv.Unit.RemoveBoard(item.IdPers, item.Graphic);
                    }
                    else if (item.Ischange == (short)CHECKSTATE.INSERT || item.Ischange == (short)CHECKSTATE.EDIT)
                    {
                        _ReestrEnv.Unit.BoardToRow(person, item);
                    }
                }
            }
        }

        /// <summary>
        /// Handles inline edits of FACTDAYS and FACTHOURS. Outside the calculation period, whatever
        /// EditMode is, only the CHECK column may be edited, and any other cell's edit is
        /// cancelled.
        /// </summary>
        private void ugBoardMain_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            if (PayGUI.PayTools.Params.Params.Param.CalcPeriod != _ShowPeriod)
            {
                if ((ugBoardMain.ActiveCell.Column.Key == "CHECK")) return;
                else ugBoardMain.ActiveCell.CancelUpdate();
                    
                return;
            }


            if (ugBoardMain.ActiveCell.Column.Key == "FACTDAYS")
            {
                int factNewDays = 0;
                int FACTDAYS = 0;
                int diffDays = 0;
                int currDays = 0;

                int plan_day = 0;

                int[] vos;
                double[] hours;

                long IdPers;
                int cdVO;
                int gr;

                bool issave = true;

                BoardItem _bi = null;
                BoardEdit be = new BoardEdit();
                List<BoardItem> items = new List<BoardItem>();

                try
                {
                    // The typed value is read from Text and used below as the requested number of
                    // days; Value is only compared with it. An empty Text counts as no change, and
                    // equal values end the handler here.
                    factNewDays = System.Convert.ToInt32(ugBoardMain.ActiveCell.Value);
                    if (ugBoardMain.ActiveCell.Text != "")
                        FACTDAYS = System.Convert.ToInt32(ugBoardMain.ActiveCell.Text);
                    else
                        FACTDAYS = factNewDays;

                    if (FACTDAYS == factNewDays) return;

                    DataRow row = (_ReestrEnv.Unit.BindSrcBoard.Current as DataRowView).Row;
                    if (row == null) return;
                    if ((row["CODE"] == DBNull.Value ? 0 : long.Parse(row["CODE"].ToString())) == 0)
                    {
                        return;
                    }
                    else
                    {
                        IdPers = (row["IDPERS"] == DBNull.Value) ? 0 : long.Parse(row["IDPERS"].ToString());

                        cdVO = (row["CDVO"] == DBNull.Value) ? 0 : int.Parse(row["CDVO"].ToString());
                        gr = (row["GRAPHIC"] == DBNull.Value) ? 0 : int.Parse(row["GRAPHIC"].ToString());
                        if (IdPers == 0 || cdVO == 0 || gr == 0)
                        {
                            return;
                        }
                        else
                        {
                            PayData.LicSchet.LICSCHETRow person = _ReestrEnv.Unit.FindLicSchet(IdPers);
                            // The board is rebuilt in FULL mode. plan_day is the number of days in
                            // the shown month: from the first of a 30-day month, one month ahead
                            // minus one day gives 30.
                            _bi = _ReestrEnv.Unit.GetBoard(person, _ShowPeriod, cdVO, gr, RB_TYPE.FULL);

                            DateTime period = _ShowPeriod.AddMonths(1);
                            period = period.AddDays(-1);

                            plan_day = period.Day;

                            // First, each day with the person's code and some downtime gets the
                            // downtime back as worked hours, and the board is saved. currDays then
                            // counts the days with that code and non-zero hours. The arrays from
                            // get_vos and get_hours are read for 31 days.
                            if (factNewDays != FACTDAYS)
                            {
                                issave = true;
                                vos = _bi.get_vos();
                                for (int i = 0; i < 31; i++)
                                {
                                    double hh = 0;
                                    if ((vos[i] == cdVO) && (_bi.GetNormHour((short)(i + 1), NORM_HOUR.DOWNTIME) != 0))
                                    {
                                        hh = _bi.GetNormHour((short)(i + 1), NORM_HOUR.DOWNTIME);
                                        _bi.set_hour((short)(i + 1), hh);
                                        _bi.SetNormHour((short)(i + 1), 0, NORM_HOUR.DOWNTIME, 0);
                                        _bi.Ischange = (short)CHECKSTATE.EDIT;

                                    }
                                }
                                items.Add(_bi);
                                be.SaveBoards(items);
                                items.Clear();

                                vos = _bi.get_vos();
                                hours = _bi.get_hours();
                                for (int i = 0; i < 31; i++)
                                {
                                    if (vos[i] == cdVO && hours[i] != 0) currDays++;
                                }
                            }
                            else
                                issave = false;

                            // When fewer days are requested, the first diffDays qualifying days
                            // from the start of the month move their hours into downtime and keep
                            // 0 worked hours. For example, currDays 22 with 20 requested turns the
                            // first 2 worked days into downtime.
                            if (issave && FACTDAYS <= currDays)
                            {
                                diffDays = currDays - FACTDAYS;
                                vos = _bi.get_vos();
                                hours = _bi.get_hours();
                                for (int i = 0; i < 31; i++)
                                {
                                    double hh = 0;
                                    double hhgr = 0;
                                    if ((vos[i] == cdVO) && (diffDays > 0) && _bi.GetNormHour((short)(i + 1), NORM_HOUR.DOWNTIME) == 0 && hours[i] != 0)
                                    {
                                        hhgr = hours[i];
                                        hh = _bi.GetNormHour((short)(i + 1), NORM_HOUR.DOWNTIME);
                                        _bi.set_hour((short)(i + 1), hh);
                                        _bi.SetNormHour((short)(i + 1), 0, NORM_HOUR.DOWNTIME, hhgr, true);
                                        diffDays--;
                                    }
                                }
                                _bi.Ischange = (short)CHECKSTATE.EDIT;

                                items.Add(_bi);
                                be.SaveBoards(items);

                                _ReestrEnv.EnvCalc.CalculateUnit(person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshReestr(_MainWindow, person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshBrd(_MainWindow, person, _bi, _ShowPeriod);
                            }
                            else if (issave && FACTDAYS > currDays && FACTDAYS <= plan_day)
                            {
                                // More days requested, up to the month length. The schedule's
                                // cycle hours are used in turn (positive values only, or 8 when
                                // there are none). Every day's norm hours are cleared, but only
                                // night and holiday days without the person's code are filled,
                                // each with the next cycle value in its bucket and as SUPERNORMAL,
                                // and they take the person's code. For example, cycle [8, 12] with
                                // 2 missing days fills the first such day with 8 and the next with
                                // 12.
                                diffDays = FACTDAYS - currDays;
                                vos = _bi.get_vos();
                                hours = _bi.get_hours();
                                List<double> pattern = new List<double>();
                                foreach (PayData.Graphic.CYCLERow r in ((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm)._Graphics.GetGraphicCycle(gr) as DataTable).Rows)
                                {
                                    if (r.CNT_HOURS > 0) pattern.Add(r.CNT_HOURS);
                                }

                                if (pattern.Count == 0) pattern.Add(8);
                                short cnt = 0;
                                for (short i = 0; i < plan_day; i++)
                                {
                                    double hh = 0;
                                    short k = 0;

                                    hh = pattern[cnt];
                                    NORM_HOUR n = NORM_HOUR.DOWNTIME;
                                    k = (short)(i + 1);
                                    switch ((DAY_TYPE)_bi.get_vo(k))
                                    {
                                        case DAY_TYPE.PNIGHT: n = NORM_HOUR.VALUE_1NIGHT; break;
                                        case DAY_TYPE.HOLYDAY: n = NORM_HOUR.HOLIDAY; break;
                                    }
                                    _bi.ClearNormHour(k);

                                    if ((vos[i] != cdVO) && (diffDays > 0))
                                    {
                                        if (n == NORM_HOUR.HOLIDAY || n == NORM_HOUR.VALUE_1NIGHT)
                                        {
                                            _bi.SetNormHour(k, 0, n, hh);
                                            _bi.SetNormHour(k, 0, NORM_HOUR.SUPERNORMAL, hh);
                                            _bi.set_vo(k, cdVO);
                                            _bi.set_hour(k, hh);
                                            diffDays--;

                                            cnt = (short)(cnt + 1);
                                            if (cnt >= pattern.Count) cnt = 0;
                                        }
                                    }
                                }
                                _bi.Ischange = (short)CHECKSTATE.EDIT;

                                items.Add(_bi);
                                be.SaveBoards(items);
                                items.Clear();

                                // The board is rebuilt in STD mode so the cell can show the
                                // resulting FactTime day count, which may stay below the request
                                // when too few days qualified.
                                _bi = _ReestrEnv.Unit.GetBoard(person, _ShowPeriod, cdVO, gr, RB_TYPE.STD);
                                ugBoardMain.ActiveCell.Value = _bi.FactTime.Days.ToString();
                                _bi.Ischange = (short)CHECKSTATE.EDIT;
                                items.Add(_bi);
                                be.SaveBoards(items);


                                _ReestrEnv.EnvCalc.CalculateUnit(person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshReestr(_MainWindow, person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshBrd(_MainWindow, person, _bi, _ShowPeriod);
                            }
                            else if (issave)
                            {
                                // A request beyond the month length saves only the restored board
                                // and resets the cell to currDays, for example when 35 is typed in
                                // a 30-day month.
                                _bi.Ischange = (short)CHECKSTATE.EDIT;

                                items.Add(_bi);
                                be.SaveBoards(items);
                                ugBoardMain.ActiveCell.Value = currDays.ToString();

                                _ReestrEnv.EnvCalc.CalculateUnit(person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshReestr(_MainWindow, person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshBrd(_MainWindow, person, _bi, _ShowPeriod);
                            }
                            else ugBoardMain.ActiveCell.CancelUpdate();

                        }
                    }
                }
                catch { ugBoardMain.ActiveCell.CancelUpdate(); }
            }
            else if (ugBoardMain.ActiveCell.Column.Key == "FACTHOURS")
            {
                int factNewDays = 0;
                double factNewHours = 0;
                double factHours = 0;
                bool issave = true;

                int[] vos;
                double[] hours;

                long IdPers;
                int cdVO;
                int gr;

                BoardItem _bi = null;
                BoardEdit be = new BoardEdit();
                List<BoardItem> items = new List<BoardItem>();

                try
                {
                    // Read the same way as for FACTDAYS: Text is the requested total, and Value is
                    // the one it is compared with.
                    factNewHours = System.Convert.ToDouble(ugBoardMain.ActiveCell.Value);
                    if (ugBoardMain.ActiveCell.Text != "")
                        factHours = System.Convert.ToDouble(ugBoardMain.ActiveCell.Text);
                    else
                        factHours = factNewHours;

                    if (factHours == factNewHours) return;

                    DataRow row = (_ReestrEnv.Unit.BindSrcBoard.Current as DataRowView).Row;
                    if (row == null) return;
                    if ((row["CODE"] == DBNull.Value ? 0 : long.Parse(row["CODE"].ToString())) == 0)
                    {
                        return;
                    }
                    else
                    {
                        IdPers = (row["IDPERS"] == DBNull.Value) ? 0 : long.Parse(row["IDPERS"].ToString());

                        cdVO = (row["CDVO"] == DBNull.Value) ? 0 : int.Parse(row["CDVO"].ToString());
                        gr = (row["GRAPHIC"] == DBNull.Value) ? 0 : int.Parse(row["GRAPHIC"].ToString());
                        if (IdPers == 0 || cdVO == 0 || gr == 0)
                        {
                            return;
                        }
                        else
                        {
                            PayData.LicSchet.LICSCHETRow person = _ReestrEnv.Unit.FindLicSchet(IdPers);
                            // After rebuilding in STD mode, both values are read again. With an
                            // empty Text both fall back to the board's FactTime hours, which turns
                            // the edit into no change.
                            _bi = _ReestrEnv.Unit.GetBoard(person, _ShowPeriod, cdVO, gr, RB_TYPE.STD);

                            factNewHours = System.Convert.ToDouble(ugBoardMain.ActiveCell.Value);
                            if (ugBoardMain.ActiveCell.Text != "")
                                factHours = System.Convert.ToDouble(ugBoardMain.ActiveCell.Text);
                            else
                                factHours = factNewHours = _bi.FactTime.Hours;

                            factNewDays = _bi.FactTime.Days;

                            // Hours are spread only when the board has worked days and the value
                            // changed, and only when the even share is at most 24 hours a day. For
                            // example, 170 hours over 20 days gives 8.5 each, while 500 over 20
                            // gives 25 and is refused by resetting the cell to Value.
                            if ((factNewDays > 0) && (factNewHours != factHours))
                            {
                                issave = true;
                            }
                            else
                            {
                                issave = false;
                            }

                            if (issave && factHours / factNewDays <= 24)
                            {
                                vos = _bi.get_vos();
                                hours = _bi.get_hours();
                                double dayHours = factHours / factNewDays;

                                IPayEnvr p = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                                PayData.Graphic.GRAPHICRow g = p.GetEnvr(Globals.CurrentFirm)._Graphics.GetGraphic(_bi.Graphic);
                                CalendarItem _Vir = p.GetVirtualBoard(Globals.CurrentFirm, IdPers, _bi.Graphic, _ShowPeriod, PayInterface.Period.GetLastDay(_ShowPeriod), true, string.Empty, 0, _bi.CdVo, false);

                                // Each worked day with the person's code and no downtime gets
                                // dayHours. With USEDOP 1 (the default when null), the part above
                                // that date's scheduled hours goes to VALUE_1, so 8.5 against 8
                                // gives 0.5; otherwise VALUE_1 is set to 0. SUPERNORMAL always
                                // gets dayHours.
                                for (short i = 0; i < 31; i++)
                                {
                                    short j = (short)(i + 1);
                                    if ((vos[i] == cdVO) && _bi.GetNormHour(j, NORM_HOUR.DOWNTIME) == 0 && hours[i] != 0)
                                    {
                                        _bi.set_hour(j, dayHours);

                                        int _workh;
                                        if (!g.IsUSEDOPNull())
                                            _workh = g.USEDOP;
                                        else
                                            _workh = 1;

                                        if (_workh == 1)
                                        {
                                            // Dates are taken as _ShowPeriod plus the day index,
                                            // so the virtual board must cover the whole shown
                                            // month.
                                            double hourgr = _Vir.ArrDays[_ShowPeriod.AddDays(i)].Hour;
                                            double rm = dayHours - hourgr;
                                            if (rm > 0)
                                                _bi.SetNormHour(j, 0, NORM_HOUR.VALUE_1, rm, true);
                                            else
                                                _bi.SetNormHour(j, 0, NORM_HOUR.VALUE_1, 0);
                                        }
                                        else
                                            _bi.SetNormHour(j, 0, NORM_HOUR.VALUE_1, 0);

                                        _bi.SetNormHour(j, 0, NORM_HOUR.SUPERNORMAL, dayHours, true);
                                        _bi.Ischange = (short)CHECKSTATE.EDIT;
                                    }
                                }

                                items.Add(_bi);
                                be.SaveBoards(items);
                                _ReestrEnv.EnvCalc.CalculateUnit(person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshReestr(_MainWindow, person, _ShowPeriod);
                                _ReestrEnv.Unit.RefreshBrd(_MainWindow, person, _bi, _ShowPeriod);
                            }
                            else
                                ugBoardMain.ActiveCell.Value = factNewHours.ToString();
                        }
                    }
                }
                catch { ugBoardMain.ActiveCell.Value = factNewHours.ToString(); }

            }
        }
    }
}
