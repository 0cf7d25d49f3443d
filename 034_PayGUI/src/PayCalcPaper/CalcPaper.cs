/*
 * Shows one worker's calculation sheet for one period as a tab: a header of worker, period,
 * schedule, time and salary fields above two grids. `ugCharge` and `ugDeducate` sit side by side,
 * each bound to its own BindingSource. The owning `CalcPaperMng` holds the current row and period,
 * and every header value is read from `rowCalc`, which is re-fetched from that manager after each
 * navigation. Worker and period buttons call the manager's choose/prev/next methods and then
 * `SetUnit`, which refills the header and grids and refreshes the menu. Grid focus and row
 * activation feed `setMainMenu` and `UpdateMenu`, which set the state of the main window's shared
 * toolbar buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using EvreTix;
using MELVILIA;
using MELVILIA.Config;
using Common.UI;

using PayInterface;
using PayData;
using PayPublishedObjects;
using PayGUI.PayEnv;

namespace PayGUI.PayCalcPaper
{
    public partial class CalcPaper : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Fixed tab caption. The setter discards its value, so callers cannot rename the tab.
        /// </summary>
        private string _Caption = "Нарахування/утримання";
        public string Caption
        {
            get { return _Caption; }
            set { }
        }

        /// <summary>
        /// Always allows the tab to close; nothing here asks to save or blocks closing.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// Current sheet row taken from the manager's `_RowCalc`. It is reassigned after every
        /// worker or period change because the manager switches to another row, and `GetValue` and
        /// `SetUnit` read every header value from it.
        /// </summary>
        private DataRow rowCalc;
        private ValueList lstPeriod;
        public EnvrObjItem _Envr;
        private UserControl _CalcPaperMng;
        
        /// <summary>
        /// Resolved from the environment provider when the control is constructed; the `as` cast
        /// leaves it null if the provider returns an object of another type.
        /// </summary>
        private IPayCalculate data_calc = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;
        
        private BindingSource dtbindCharge;
        private BindingSource dtbindDeduc;
        /// <summary>
        /// Flags read by `UpdateMenu`: adding starts enabled, while edit, delete and the general
        /// tools (copy, save, filter, find) start disabled.
        /// </summary>
        private bool isVisibleTool = false;
        private bool isVisibleAdd = true;
        private bool isVisibleDel = false;
        private bool isVisibleEdit = false;

        /// <summary>
        /// While true, `grid_Leave`, `grid_Enter`, `grid_AfterRowActivate` and `SetViewItem` return
        /// at once, so grid events do not touch the menu.
        /// </summary>
        private bool refreshed = false;

        private int _ActiveCdVo;

        private System.ComponentModel.IContainer components;
        private UltraPanel upMsg;
        private Splitter splitter1;
        private Panel pBackGround;
        private Panel pPaper;
        private Splitter splitter2;
        private UltraPanel upInfo;
        private UltraTextEditor uteSalary;
        private UltraLabel ulSalary;
        private UltraTextEditor utePeriod;
        private UltraTextEditor uteDateEnd;
        private UltraTextEditor uteDateAdd;
        private UltraLabel ulDateEnd;
        private UltraLabel ulDateAdd;
        private UltraTextEditor uteFactHours;
        private UltraTextEditor uteFactDays;
        private UltraLabel ulFactHours;
        private UltraLabel ulFactDays;
        private UltraLabel ulFactTime;
        private UltraTextEditor uteGraphic;
        private UltraTextEditor uteGraphicName;
        private UltraLabel ulGraphic;
        private UltraTextEditor utePlanHours;
        private UltraTextEditor utePlanDays;
        private UltraLabel ulPlanHours;
        private UltraLabel ulPlanDays;
        private UltraLabel ulPlanTime;
        private UltraTextEditor uteWorker;
        private UltraTextEditor uteWorkerName;
        private UltraLabel ulPeriod;
        private UltraLabel ulWorker;
        private Panel pGrid;
        private Panel pDeducate;
        private Splitter splitter3;
        private Panel pCharge;
        private UltraPanel upChargeDebt;
        private UltraPanel upDeducDebt;
        private UltraPanel upChargeRest;
        private UltraGrid ugDeducate;
        private UltraPanel upDeducRest;
        private UltraGrid ugCharge;
        private UltraLabel ulRestPersonIn;
        private UltraLabel ulRestFirmIn;
        private UltraLabel ulRestPersonInSum;
        private UltraLabel ulRestFirmInSum;
        private UltraPanel upRestFirm;
        private UltraLabel ulRestFirmOutSum;
        private UltraLabel ulRestFirmOut;
        private UltraPanel upChargeAll;
        private UltraLabel ulChargeAllSum;
        private UltraLabel ulChargeAll;
        private UltraPanel upRestPerson;
        private UltraLabel ulRestPersonOutSum;
        private UltraLabel ulRestPersonOut;
        private UltraPanel upDeducAll;
        private UltraLabel ulDeducAllSum;
        private UltraLabel ulDeducAll;
        private UltraLabel ulPeriodType;
        private UltraTextEditor utePilga;
        private UltraLabel ultraLabel1;
        private UltraLabel ulRestFirmIn_NotPay;
        private UltraLabel ulRestFirmInSum_NotPay;
        private UltraLabel ulRestFirmOutSum_NotPay;
        private UltraLabel ulRestFirmOut_NotPay;

        /// <summary>
        /// The argument must be a `CalcPaperMng`; it is cast to that type here and in every
        /// handler, and any other UserControl throws InvalidCastException. The binding sources are
        /// created here but only attached to the grids in `CalcPaper_Load`.
        /// </summary>
        public CalcPaper(UserControl CalcPaperMng)
        {
            InitializeComponent();
            
            dtbindCharge = new BindingSource();
            dtbindDeduc = new BindingSource();

            _CalcPaperMng = CalcPaperMng;

            // Takes the manager's row at construction, so `rowCalc` already holds a value when
            // `Load` runs `SetUnit`.
            rowCalc = ((CalcPaperMng)_CalcPaperMng)._RowCalc;

            lstPeriod = new ValueList();

            // Each grid gets the result of its own `GetContextMenu` call.
            ugCharge.ContextMenuStrip = GetContextMenu();
            ugDeducate.ContextMenuStrip = GetContextMenu();

            // The message panel and its splitter start hidden; the info panel scrolls when the
            // header does not fit.
            upMsg.Visible = false;
            splitter1.Visible = false;
            upInfo.AutoScroll = true;

            pBackGround.Padding = new Padding(0, 0, 0, 0);
            pPaper.Padding = new Padding(5, 5, 5, 5);

            // Plain and filled arrow bitmaps at size 36. The filled pair is the hover image for
            // the prev/next buttons, and the same four images serve both the period and the worker
            // editors.
            Image up = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left", 36);
            Image down = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right", 36);

            Image up1 = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_left_Fill", 36);
            Image down1 = ImageHelper.GetBitmapFromSvg("ToolBar", "arrow_right_Fill", 36);

            PayUi.InitEditorButtonHover(utePeriod, "prev", up, up1);
            PayUi.InitEditorButtonHover(utePeriod, "next", down, down1);
         
            PayUi.InitEditorButtonHover(uteWorkerName, "prev", up, up1);
            PayUi.InitEditorButtonHover(uteWorkerName, "next", down, down1);

        }

        /// <summary>
        /// Intentionally empty; the view is refreshed through `SetUnit` instead.
        /// </summary>
        public void RefreshView()
        {
            
        }

        /// <summary>
        /// Looks up each shared toolbar button by key and skips any key the main window does not
        /// have. Add, edit and delete follow their own flags, while copy, save, both filters and
        /// find all follow `isVisibleTool`. The explanation button is always shown and enabled, the
        /// return and deduction recalculation buttons are shown and enabled only with
        /// `isVisibleAdd`, and the fund recalculation button is always hidden. Because these tools
        /// are shared by the main window, each call overwrites whatever state another tab left.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleAdd;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleEdit;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleDel;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleTool;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleTool;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleTool;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleTool;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
            if (buttonTool != null)
                buttonTool.SharedProps.Enabled = this.isVisibleTool;

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("zrp_viewexplan");
            if (buttonTool != null)
            {
                buttonTool.SharedProps.Visible = true;
                buttonTool.SharedProps.Enabled = true;
            }

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("zrp_calcreturn");
            if (buttonTool != null)
            {
                buttonTool.SharedProps.Visible = this.isVisibleAdd;
                buttonTool.SharedProps.Enabled = this.isVisibleAdd;
            }

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("zrp_recalcded");
            if (buttonTool != null)
            {
                buttonTool.SharedProps.Visible = this.isVisibleAdd;
                buttonTool.SharedProps.Enabled = this.isVisibleAdd;
            }

            buttonTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("zrp_recalcfund");
            if (buttonTool != null)
            {
                buttonTool.SharedProps.Visible = false;
                buttonTool.SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the header label texts; it is called once from `Load`.
        /// </summary>
        private void Translate()
        {
            ulWorker.Text = "Працівник";
            ulPeriod.Text = "Період";
            ulPlanTime.Text = "Плановий робочий час :";
            ulPlanDays.Text = "днів";
            ulPlanHours.Text = "годин";
            ulGraphic.Text = "Графік роботи";
            ulFactTime.Text = "Фактично відпрацьовано :";
            ulFactDays.Text = "днів";
            ulFactHours.Text = "годин";
            ulDateAdd.Text = "Прийнято";
            ulDateEnd.Text = "Звільнено";
            ulSalary.Text = "Оклад/тариф :";
        }

        /// <summary>
        /// Order matters here: handlers and data sources are attached first, then the grid
        /// properties are set, and only then does `SetUnit` fill the data, followed by
        /// `SetViewItem` and `UpdateMenu`. Both grids share the same handlers, so each handler
        /// works from `sender`.
        /// </summary>
        private void CalcPaper_Load(object sender, EventArgs e)
        {
            Translate();

            pGrid.ClientSizeChanged += new System.EventHandler(pGrid_ClientSizeChanged);

            uteWorkerName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(uteWorkerName_EditorButtonClick);
            utePeriod.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utePeriod_EditorButtonClick);

            ugCharge.DataSource = dtbindCharge;
            
            ugCharge.Leave += new System.EventHandler(grid_Leave);
            ugCharge.Enter += new System.EventHandler(grid_Enter);
            ugCharge.AfterRowActivate += new System.EventHandler(grid_AfterRowActivate);
            ugCharge.DoubleClickRow += new DoubleClickRowEventHandler(uGrid_DoubleClickRow);

            ugDeducate.DataSource = dtbindDeduc;
            
            ugDeducate.Leave += new System.EventHandler(grid_Leave);
            ugDeducate.Enter += new System.EventHandler(grid_Enter);
            ugDeducate.AfterRowActivate += new System.EventHandler(grid_AfterRowActivate);
            ugDeducate.DoubleClickRow += new DoubleClickRowEventHandler(uGrid_DoubleClickRow);

            Env.Instance().EnvView.SetPropGrid(ugCharge, true, false, true);
            Env.Instance().EnvView.SetPropGrid(ugDeducate, true, false, true);

            SetUnit();
            SetViewItem();
            UpdateMenu();
        }

        /// <summary>
        /// Builds a caption from a fixed prefix plus the worker's TN and name, each added only if
        /// its column exists and is not DBNull. For example, TN 15 with name "A" gives prefix + "
        /// Тн 15 A", and a null TN gives prefix + " A".
        /// </summary>
        private string GetCaption()
        {
            string caption = "Фонди";

            string colname = Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName;
            if (rowCalc.Table.Columns.Contains(colname))
            {
                caption += (rowCalc[colname] == DBNull.Value) ? string.Empty : " Тн " + rowCalc[colname].ToString();
            }

            colname = Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName;
            if (rowCalc.Table.Columns.Contains(colname))
            {
                caption += (rowCalc[colname] == DBNull.Value) ? string.Empty : " " + rowCalc[colname].ToString();
            }

            return caption;
        }

        /// <summary>
        /// Splits the grid panel evenly between charges and deductions using integer division; a
        /// client width of 801 gives `pCharge` a width of 400. `CalcIndentSize` receives the full
        /// width before the split.
        /// </summary>
        private void pGrid_ClientSizeChanged(object sender, EventArgs e)
        {
            Panel panel = ((Panel)sender);

            Env.Instance().Utils.CalcIndentSize(panel.ClientSize.Width);

            pCharge.Width = (panel.ClientSize.Width / 2);
        }

        /// <summary>
        /// "show" refreshes only when `PersonChoice` returns true, so a cancelled choice leaves the
        /// sheet as it was. "prev" and "next" always refresh, and any other button key does
        /// nothing.
        /// </summary>
        private void uteWorkerName_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            bool isAction = false;
            switch (e.Button.Key)
            {
                case "show":
                    if (((CalcPaperMng)_CalcPaperMng).PersonChoice(CalcPaperMng.ToolsControlKey.CALCPAPER))
                        isAction = true;
                    break;
                case "prev":
                    ((CalcPaperMng)_CalcPaperMng).PersonPrev(CalcPaperMng.ToolsControlKey.CALCPAPER);
                    isAction = true;
                    break;
                case "next":
                    ((CalcPaperMng)_CalcPaperMng).PersonNext(CalcPaperMng.ToolsControlKey.CALCPAPER);
                    isAction = true;
                    break;
            }

            // The manager has moved to another row, so the row is re-read before `SetUnit` redraws
            // the sheet with no row preselected.
            if (isAction)
            {
                rowCalc = ((CalcPaperMng)_CalcPaperMng)._RowCalc;
                SetUnit();
            }
        }

        /// <summary>
        /// Same pattern as the worker buttons, but for the period: a refresh follows only a
        /// confirmed `PeriodChoice` or any prev/next step.
        /// </summary>
        private void utePeriod_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            bool isAction = false;
            switch (e.Button.Key)
            {
                case "show":
                    if (((CalcPaperMng)_CalcPaperMng).PeriodChoice(CalcPaperMng.ToolsControlKey.CALCPAPER))
                        isAction = true;
                    break;
                case "prev":
                    ((CalcPaperMng)_CalcPaperMng).PeriodPrev(CalcPaperMng.ToolsControlKey.CALCPAPER);
                    isAction = true;
                    break;
                case "next":
                    ((CalcPaperMng)_CalcPaperMng).PeriodNext(CalcPaperMng.ToolsControlKey.CALCPAPER);
                    isAction = true;
                    break;
            }
            
            
            if (isAction)
            {
                rowCalc = ((CalcPaperMng)_CalcPaperMng)._RowCalc;
                SetUnit();
            }
        }

        /// <summary>
        /// Fact days and hours are editable only when the manager's document status equals
        /// `DocStates.Предварительный`, compared as int. `SetUnit` also sets their `Enabled` from
        /// the calculation-period check, so editing needs both conditions.
        /// </summary>
        private void SetDetailView()
        {
            if ((int)((CalcPaperMng)_CalcPaperMng).DocStatus() == (int)DocStates.Предварительный)
            {
                uteFactDays.ReadOnly = false;
                uteFactHours.ReadOnly = false;
            }
            else
            {
                uteFactDays.ReadOnly = true;
                uteFactHours.ReadOnly = true;
            }

        }

        /// <summary>
        /// When focus leaves a grid that has an active cell, the cell is deactivated and the menu
        /// is switched off. If there is no active cell, the menu stays as it was.
        /// </summary>
        void grid_Leave(object sender, EventArgs e)
        {
            if (refreshed)
                return;

            UltraGrid grid = (sender as UltraGrid);
            if (grid != null)
            {
                if (grid.ActiveCell != null)
                {
                    grid.ActiveCell.Activated = false;
                    
                    setMainMenu(false);
                    UpdateMenu();
                }    
            }
        }

        /// <summary>
        /// Re-entering a grid that still has an active row, or an active cell, replays the
        /// row-activation logic with null event args. The menu then matches the row again; with
        /// neither, the menu is left unchanged.
        /// </summary>
        void grid_Enter(object sender, EventArgs e)
        {
            if (refreshed)
                return;

            UltraGrid grid = (sender as UltraGrid);
            if (grid != null)
            {
                UltraGridRow row = null;
                if (grid.ActiveRow != null)
                {
                    row = grid.ActiveRow;
                }
                else if (grid.ActiveCell != null)
                {
                    row = grid.ActiveCell.Row;
                }

                if (row != null)
                {
                    grid_AfterRowActivate(grid, null);
                }
            }
        }

        /// <summary>
        /// Picks the active row, or the row of the active cell if no row is active, and returns if
        /// there is neither. The row's code then decides `ret`: 0 turns the menu off. If
        /// `IsStornoRecExistsD` is true, the result of `IsStornoRecExists` decides. Otherwise the
        /// menu is turned on.
        /// </summary>
        void grid_AfterRowActivate(object sender, EventArgs e)
        {
            if (refreshed)
                return;

            UltraGridRow row = null;
            UltraGrid grid = (sender as UltraGrid);
            if (grid == null)
                return;

            if (grid.ActiveRow == null)
            {
                if (grid.ActiveCell != null)
                {
                    row = grid.ActiveCell.Row;
                }
            }
            else
            {
                row = grid.ActiveRow;
            }
            
            if (row == null)
                return;

            bool ret;
            long cdvo;

            // The code is always taken from the first cell, so both bands must keep that column at
            // index 0.
            cdvo = getCodeFromCell(row.Cells[0]);

            if (cdvo == 0)
            {
                ret = false;
            }
            else if (IsStornoRecExistsD(cdvo))
            {
                ret = IsStornoRecExists(0, cdvo, cdvo, 0, DateTime.MinValue);
            }
            else
            {
                ret = true;
            }

            setMainMenu(ret);
            UpdateMenu();        
        }

        /// <summary>
        /// Editing by double click works only in a calculation period and only on band-1 detail
        /// rows; band-0 group rows and other periods are ignored.
        /// </summary>
        void uGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (!Env.Instance().Unit.IsCalcPeriod(((CalcPaperMng)_CalcPaperMng)._Period))
            {
                return;
            }

            if (e.Row == null)
                return;

            if (e.Row.Band.Index == 1)
            {
                EditRow(e.Row);
            }
        }

        /// <summary>
        /// Walks the top-level rows. Band-0 rows are expanded and made bold, and their child rows
        /// are coloured. Band-1 rows that appear at top level get the same colouring.
        /// </summary>
        private void SetGrid(UltraGrid grid, long cdvo, int column)
        {
            bool childNS = false;
            bool childNWD = false;
            foreach (UltraGridRow row in grid.Rows)
            {
                if (row.Band.Index == 0)
                {
                    row.Expanded = true;
                    row.Appearance.FontData.Bold = DefaultableBoolean.True;

                    if (row.ChildBands.HasChildRows)
                    {
                        foreach (UltraGridRow row1 in row.ChildBands[0].Rows)
                        {
                            // Colour rules: a true HAND marks a non-system row. A negative RSUM,
                            // or a non-negative RSUM with STORNOREC equal to 1, marks the other
                            // colour. For example, RSUM -50 is coloured; RSUM 100 with STORNOREC 1
                            // is coloured; a null RSUM skips the STORNOREC check, so the row is
                            // not coloured.
                            childNS = false;
                            childNWD = false;
                            // The cast assumes HAND holds a bool; any other non-null type throws
                            // InvalidCastException.
                            if ((row1.Cells["HAND"].Value != null) && (row1.Cells["HAND"].Value != DBNull.Value))
                                childNS = (bool)row1.Cells["HAND"].Value;
                            if ((row1.Cells["RSUM"].Value != null) && (row1.Cells["RSUM"].Value != DBNull.Value))
                            {
                                childNWD = (Convert.ToDouble(row1.Cells["RSUM"].Value) < 0);
                                if (!childNWD)
                                {
                                    if ((row1.Cells["STORNOREC"].Value != null) && (row1.Cells["STORNOREC"].Value != DBNull.Value))
                                    {
                                        childNWD = (Convert.ToInt32(row1.Cells["STORNOREC"].Value) == 1);
                                    }
                                }
                            }
                            if (childNS)
                                Env.Instance().Unit.SetColorNonSystemNode(row1);
                            if (childNWD)
                                Env.Instance().Unit.SetColorNotWorkDay(row1);

                            // Reselects the row whose CDVO equals `cdvo`, but only while no row is
                            // active or the active row is a band-0 group. Once a child row is
                            // activated, later matches fail the check, so the first match wins.
                            // The cell at `column` is activated only if no cell is active yet.
                            if (cdvo != 0)
                            {
                                if ((row1.Cells["CDVO"].Value != null) && (row1.Cells["CDVO"].Value != DBNull.Value))
                                {
                                    if (((grid.ActiveRow == null) ||
                                        ((grid.ActiveRow != null) && (grid.ActiveRow.Band.Index == 0))) &&
                                        long.Parse(row1.Cells["CDVO"].Value.ToString()) == cdvo)
                                    {
                                        grid.ActiveRow = row1;
                                        if (grid.ActiveCell == null)
                                        {
                                            grid.ActiveCell = row1.Cells[column];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (row.Band.Index == 1)
                {
                    // Same colour rules as for child rows, applied to a band-1 row listed at top
                    // level.
                    childNS = false;
                    childNWD = false;
                    if ((row.Cells["HAND"].Value != null) && (row.Cells["HAND"].Value != DBNull.Value))
                        childNS = (bool)row.Cells["HAND"].Value;
                    if ((row.Cells["RSUM"].Value != null) && (row.Cells["RSUM"].Value != DBNull.Value))
                    {
                        childNWD = (Convert.ToDouble(row.Cells["RSUM"].Value) < 0);
                        if (!childNWD)
                        {
                            if ((row.Cells["STORNOREC"].Value != null) && (row.Cells["STORNOREC"].Value != DBNull.Value))
                            {
                                childNWD = (Convert.ToInt32(row.Cells["STORNOREC"].Value) == 1);
                            }
                        }
                    }
                    
                    if (childNS)
                        Env.Instance().Unit.SetColorNonSystemNode(row);
                    if (childNWD)
                        Env.Instance().Unit.SetColorNotWorkDay(row);
                }

            }
        }

        /// <summary>
        /// Turns the menu on only when one of the grids has focus and its active cell yields a
        /// nonzero code; the active cell may be null when passed to `getCodeFromCell`.
        /// </summary>
        private void SetViewItem()
        {
            if (refreshed)
                return;

            bool ret = false;

            if ((ugCharge.Focused && (getCodeFromCell(ugCharge.ActiveCell) != 0)) ||
                (ugDeducate.Focused && (getCodeFromCell(ugDeducate.ActiveCell) != 0)))
            {
                ret = true;
            }
            
            setMainMenu(ret);
        }

        /// <summary>
        /// Only the period editor's prev/next buttons follow the manager's position; the worker
        /// buttons are not touched. A state not listed here leaves both buttons unchanged.
        /// </summary>
        public void SetViewBtn(CalcPaperMng.BtnState state)
        {
            switch (state)
            {
                case CalcPaperMng.BtnState.DisableBeg:
                    utePeriod.ButtonsRight["prev"].Enabled = false;
                    utePeriod.ButtonsRight["next"].Enabled = true;
                    break;
                case CalcPaperMng.BtnState.DisableEnd:
                    utePeriod.ButtonsRight["prev"].Enabled = true;
                    utePeriod.ButtonsRight["next"].Enabled = false;
                    break;
                case CalcPaperMng.BtnState.DisableAll:
                    utePeriod.ButtonsRight["prev"].Enabled = false;
                    utePeriod.ButtonsRight["next"].Enabled = false;
                    break;
                case CalcPaperMng.BtnState.EnableAll:
                    utePeriod.ButtonsRight["prev"].Enabled = true;
                    utePeriod.ButtonsRight["next"].Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Refills the whole sheet for the manager's current period and row. `cdvo` and `column`
        /// are passed on to `GetCalcPaper` to pick the row and cell to activate.
        /// </summary>
        public void SetUnit(int cdvo, int column)
        {
            bool isCalcPeriod;
            // Fact time is enabled only for the calculation period; the same check gates
            // double-click editing.
            if (Env.Instance().Unit.IsCalcPeriod(((CalcPaperMng)_CalcPaperMng)._Period))
                isCalcPeriod = true;
            else
                isCalcPeriod = false;
            // Re-read before anything else because every `GetValue` call below reads from
            // `rowCalc`.
            rowCalc = ((CalcPaperMng)_CalcPaperMng)._RowCalc;
                        
            SetDetailView();

            utePeriod.Value = Env.Instance().Utils.GetPeriodName(((CalcPaperMng)_CalcPaperMng)._Period);
            
            uteWorker.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.TNColumn.ColumnName);
            uteWorkerName.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.NAMEColumn.ColumnName);

            utePlanDays.Value = GetValue("PLANDAYS");
            utePlanHours.Value = GetValue("PLANHOURS");

            uteFactDays.Value = GetValue("FACTDAYS");
            uteFactHours.Value = GetValue("FACTHOURS");

            uteDateAdd.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.DATEADDColumn.ColumnName);
            uteDateEnd.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.DATEENDColumn.ColumnName);

            uteSalary.Value = GetValue(Env.Instance().Unit.ZrpLicSchet.SALARYColumn.ColumnName);

            ulPeriodType.Text = ((CalcPaperMng)_CalcPaperMng)._PeriodType;

            uteFactDays.Enabled = isCalcPeriod;
            uteFactHours.Enabled = isCalcPeriod;

            IPayEnvr data = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            string column_Name = Env.Instance().Unit.ZrpLicSchet.GRAPHICColumn.ColumnName;
            if (rowCalc.Table.Columns.Contains(column_Name))
            {
                // A null GRAPHIC becomes id 0; any non-null value must parse as an int, or
                // `int.Parse` throws. The schedule editors are written only when `GetGraphic`
                // returns a row, otherwise they keep their current text.
                int idgraphic = (rowCalc[column_Name] == DBNull.Value) ? 0 : int.Parse(rowCalc[column_Name].ToString());
                Graphic.GRAPHICRow graphic_row =
                    data.GetEnvr(ZvitClientInterface.Client.Globals.CurrentFirm)._Graphics.GetGraphic(idgraphic, false);
                if (graphic_row != null)
                {
                    uteGraphicName.Value = (graphic_row["NAME"] == DBNull.Value) ? string.Empty : graphic_row.NAME;
                    uteGraphic.Value = (graphic_row["NUM"] == DBNull.Value) ? 0 : graphic_row.NUM;
                }
            }

            long idper;
            // Reads IDPERS by name, which assumes the column is present. When it is 0 or null,
            // `utePilga` is not updated and keeps its current value.
            idper = (rowCalc["IDPERS"] == DBNull.Value) ? 0 : long.Parse(rowCalc["IDPERS"].ToString());
            if (idper != 0)
            {
                utePilga.Value = GetLsPrivilage(idper, ((CalcPaperMng)_CalcPaperMng)._Period);
            }
            
            // Grids are reloaded last, so `SetViewItem` and `UpdateMenu` judge the menu against
            // the new data.
            GetCalcPaper(cdvo, column);
                
            SetViewItem();
            UpdateMenu();
        }

        /// <summary>
        /// Refresh with no code to reselect: both `cdvo` and `column` are 0.
        /// </summary>
        public void SetUnit()
        {
            SetUnit(0,0);
        }

        /// <summary>
        /// Returns display text for a column of `rowCalc`, or an empty string when the column is
        /// missing or DBNull. DateTime values become a short date in the current culture. Double
        /// values get two decimals, so 1234.5 becomes "1234.50". Other types, decimal included, use
        /// plain `ToString`.
        /// </summary>
        public string GetValue(string colname)
        {
            string value = string.Empty;

            if (rowCalc.Table.Columns.Contains(colname) && (rowCalc[colname] != DBNull.Value))
            {
                if (rowCalc.Table.Columns[colname].DataType == typeof(DateTime))
                {
                    value = DateTime.Parse(rowCalc[colname].ToString()).ToShortDateString();
                }
                else if (rowCalc.Table.Columns[colname].DataType == typeof(double))
                {
                    // The value is parsed back from its `ToString` text, which relies on the
                    // current culture formatting and parsing doubles the same way.
                    value = string.Format("{0:0.00}", double.Parse(rowCalc[colname].ToString()));
                }
                else
                {
                    value = rowCalc[colname].ToString();
                }
            }

            return value;
        }
    }
}
