/*
 * Shows and edits the current firm's work schedules: a schedule grid, a grid of cycle periods for
 * the chosen schedule, a plan grid, a month calendar of planned time and detail editors. Three
 * BindingSources, each paired with a GridController over one grid, drive the control. Moving in
 * the schedule list clears the plan grid's sort marks and refreshes the detail panel and calendar.
 * Moving in the plan refreshes the calendar, and moving in the cycle list recomputes norm hours
 * under the isNormHours guard. The flag fields decide which main-window toolbar buttons UpdateMenu
 * enables.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using DevExpress.XtraEditors;

using ZvitClientInterface.Client;
using ZvitInterface;

using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects;
using Infragistics.Win.UltraWinSchedule;
using PayData;
using Common.UI;
using MELVILIA.Config;

using Infragistics.Win.UltraWinListView;

using Infragistics.Win.UltraWinEditors;

namespace PayGUI.PayTools.Graphics
{
    /// <summary>
    /// Графики работы
    /// </summary>
    public partial class Graphics : System.Windows.Forms.UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ulGraphics;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugGraphic;
        /// <summary>
        /// Whatever the designer code puts here is replaced in the constructor, because a new
        /// BindingSource is assigned after InitializeComponent and only that instance has the
        /// PositionChanged handler attached.
        /// </summary>
        private System.Windows.Forms.BindingSource dtbindingSource;
        private Infragistics.Win.Misc.UltraLabel ulDetail;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCycle;
        private System.Windows.Forms.BindingSource dtbindingSourceCycle;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbAddCycle;
        private System.Windows.Forms.ToolStripButton tsbDelCycle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslCycle;
        private Infragistics.Win.Misc.UltraLabel ulCycle;
        private Infragistics.Win.Misc.UltraPanel upNotEdit;
        private Infragistics.Win.Misc.UltraLabel ulReadOnlyMsg;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPlan;
        private System.Windows.Forms.NumericUpDown nudYear;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel tslYear;
        private System.Windows.Forms.BindingSource dtbindingSourcePlan;
        private Infragistics.Win.Misc.UltraLabel ulPlanTime;
        private System.Windows.Forms.ToolStripButton tsbRefreshCalendar;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel7;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private Infragistics.Win.Misc.UltraLabel ulCalendar;
        private UltraCalendarInfo ultraCalendarInfo1;
        private UltraCalendarLook ultraCalendarLook1;
        private UltraMonthViewSingle ultraMonthViewSingle1;
        private ToolStripLabel tslPeriod;
        private Infragistics.Win.Misc.UltraPanel upGraphicDetail;
        private UltraCalendarCombo uccBegin;
        private CheckBox cbShortenDay;
        private Infragistics.Win.Misc.UltraLabel ulShortenDay1;
        private NumericUpDown nudShortenLongDay;
        private Infragistics.Win.Misc.UltraLabel ulShortenDay;
        private CheckBox cbHolIsWork;
        private CheckBox cbTransWeekEnd;
        private CheckBox cbUseTransDay;
        private Panel pCycleTime;
        private Infragistics.Win.Misc.UltraLabel ulNightEnd;
        private Infragistics.Win.Misc.UltraLabel ulEvening;
        private Infragistics.Win.Misc.UltraLabel ulDay;
        private Infragistics.Win.Misc.UltraLabel ulNightBeg;
        private Infragistics.Win.Misc.UltraLabel ulNormAll;
        private TextBox tbNormAll;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudNightBeg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDay;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudNightEnd;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudEvening;
        private Infragistics.Win.Misc.UltraPanel upShortenDay;
        private GroupBox gbWorkTime;
        private Infragistics.Win.Misc.UltraLabel ulLongDay1;
        private NumericUpDown nudLongDay;
        private CheckBox cbNotUsePlan;
        private RadioButton rbHours;
        private RadioButton rbDays;
        private Infragistics.Win.Misc.UltraLabel ulLongDay;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Splitter splitter4;
        private Splitter splitter5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel9;
        private TabControl tabControl1;
        private SplitContainer splitContainer1;
        private Splitter splitter2;
        private GroupBox groupBox1;
        private Label label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGraphicPlan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteGraphicPlanName;
        private CheckBox cbUseDopInMain;
        private CheckBox cbUseDop;
        private Infragistics.Win.Misc.UltraPanel pHandTime;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudDay_H;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudNightEnd_H;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudEvening_H;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudNightBeg_H;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private DevExpress.XtraEditors.SimpleButton btnClearHandHours;
        #endregion

        #region Поля
        /// <summary>
        /// UpdateMenu reads this flag for the edit_rec and del_rec buttons, so editing and deleting
        /// start disabled.
        /// </summary>
        private bool isVisibleToolDel = false;
        /// <summary>
        /// Enables add_rec and copy in UpdateMenu; it starts true, so adding and copying are
        /// available from the first menu update.
        /// </summary>
        private bool isVisibleTool = true;
        /// <summary>
        /// Drives filter_on, filter_off and find together; while false, all three search and filter
        /// buttons stay disabled.
        /// </summary>
        private bool isVisibleOther = false;

        private bool isChangeGrid = false;			//Признак попадания в событие CellValueChanged
        private bool isEditing = false;				//Признак попадания в событие 
        private bool isValidating = false;			//Признак попадания в событие 

        /// <summary>
        /// Filled once in the constructor from the environment's YEAR parameter, so it does not
        /// follow later changes to that parameter while the control lives.
        /// </summary>
        private int CurrYear;                       //Текущий год
        /// <summary>
        /// Each controller wraps one grid: this one the schedule grid, the next two the cycle grid
        /// and the plan grid. Only this one is used by RefreshView.
        /// </summary>
        private ZvitClientInterface.GridController _GridCtrl;
        private ZvitClientInterface.GridController _GridCtrlCycle;
        private ZvitClientInterface.GridController _GridCtrlPlan;

        /// <summary>
        /// Keyed by an int and holding strings; it starts empty and is created before
        /// InitializeComponent, so it exists before any designer-raised event can reach it.
        /// </summary>
        private Dictionary<int, string> dicCycleNorm;

        /// <summary>
        /// Exposes the same isChange flag that UpdateMenu uses for the save button, so setting it
        /// from outside only shows up after the next UpdateMenu call.
        /// </summary>
        public bool IsChange { get => isChange; set => isChange = value; }
        #endregion

        #region Private

        /// <summary>
        /// Created empty in the constructor; its contents are managed by code outside the shown
        /// handlers.
        /// </summary>
        private GraphicEdit graphic_edit;
        /// <summary>
        /// The firm's schedule list, fetched once at construction for Globals.CurrentFirm; a firm
        /// change afterwards is not picked up by this field.
        /// </summary>
        private GraphicList graphic;
        /// <summary>
        /// Starts as an empty list of ints and is created before InitializeComponent together with
        /// the other collections.
        /// </summary>
        private List<int> lstGrfAdd;
        private bool isChange = false;		        //Признак изменения 
        private int graphic_curr;
        /// <summary>
        /// Re-entry guard: it is true only while dtbindingSourceCycle_PositionChanged is running
        /// SetNormHours, and it blocks nested calls raised by list resets.
        /// </summary>
        private bool isNormHours = false;

        /// <summary>
        /// Сумма часов ручного учета рабочего времени
        /// </summary>
        private double HandHours;

        /// <summary>
        /// Выбранный день в ручном учете рабочего времени
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.Day selectedDay;

        /// <summary>Дата день первого дня выбранного дня</summary>
        private DateTime dtHand_curr = DateTime.MinValue;
        #endregion
        /// <summary>
        /// Data and collections are prepared before InitializeComponent, and images, binding
        /// sources, sizes, colours and texts are applied after it, so those later settings override
        /// the designer's.
        /// </summary>
        public Graphics()
        {
            // The "as" cast yields null if the provider returns another type; the next line then
            // throws NullReferenceException. Construction therefore needs a registered IPayEnvr.
            IPayEnvr payenv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            graphic = payenv.GetGraphics(Globals.CurrentFirm);
            graphic_edit = new GraphicEdit();
            dicCycleNorm = new Dictionary<int, string>();
            lstGrfAdd = new List<int>();

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Toolbar icons are rendered from SVG resources at 16 pixels, replacing any image the
            // designer assigned.
            this.tsbRefreshCalendar.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "refresh", 16);
            tsbAddCycle.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "add", 16);
            tsbDelCycle.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 16);

            // The clear-hours button gets the shared custom style in every interop mode except
            // R2000_API_MODE, where it keeps its designer look.
            if (Globals.InteropMode != PrgInteropMode.R2000_API_MODE)
            {
                CustomControls.SetButtonsStyle(btnClearHandHours);
            }

            // Each source is created, its position handler attached, then a GridController bound
            // to its grid. The pattern repeats for the cycle and plan grids.
            dtbindingSource = new BindingSource();
            dtbindingSource.PositionChanged += new EventHandler(dtbindingSource_PositionChanged);
            _GridCtrl = new ZvitClientInterface.GridController(ugGraphic);

            dtbindingSourceCycle = new BindingSource();
            dtbindingSourceCycle.PositionChanged += new EventHandler(dtbindingSourceCycle_PositionChanged);
            _GridCtrlCycle = new ZvitClientInterface.GridController(ugCycle);

            dtbindingSourcePlan = new BindingSource();
            dtbindingSourcePlan.PositionChanged += new EventHandler(dtbindingSourcePlan_PositionChanged);
            _GridCtrlPlan = new ZvitClientInterface.GridController(ugPlan);

            // Spin buttons go only on the four shift editors; the hand-entry editors with the _H
            // suffix get none here.
            nudNightBeg.ButtonsRight.Add(new SpinEditorButton());
            nudDay.ButtonsRight.Add(new SpinEditorButton());
            nudEvening.ButtonsRight.Add(new SpinEditorButton());
            nudNightEnd.ButtonsRight.Add(new SpinEditorButton());

            // int.Parse throws FormatException if the YEAR parameter is empty or not numeric, so
            // construction depends on a valid year setting.
            CurrYear = int.Parse(PayEnv.Env.Instance().Utils.GetParam((PayInterface.PARAM_NDX)PayInterface.PayEnvValue.YEAR));

            // Each of these two grids gets its own new, empty ContextMenuStrip.
            this.ugCycle.ContextMenuStrip = new ContextMenuStrip();
            this.ugPlan.ContextMenuStrip = new ContextMenuStrip();
            // Fixed heights and width set after InitializeComponent override the designer sizes of
            // the grids, the plan panel and the calendar view.
            ugGraphic.Height = 245;
            ugCycle.Height = 198;
            ultraPanel5.Width = (int)300;
            ugPlan.Height = 358;
            ultraMonthViewSingle1.Height = 358;

            // приведение текущей темы
            Color cActiveColor = Globals.MainWindow.GetSubSysSubColor(SubSystems.TAB_PAY_HR_CONTACT);

            // The subsystem colour is set both on the layout-wide override and on band 0's
            // override. The band setting would take precedence if only one were changed.
            ugGraphic.DisplayLayout.Override.ActiveRowAppearance.BackColor = cActiveColor;
            ugGraphic.DisplayLayout.Override.SelectedRowAppearance.BackColor = cActiveColor;
            ugGraphic.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = cActiveColor;
            ugGraphic.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = cActiveColor;

            // Each of the three grids gets its own ZvitColorSelection draw filter built on that
            // grid.
            ugGraphic.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugGraphic);
            ugPlan.DisplayLayout.Override.ActiveRowAppearance.BackColor = cActiveColor;
            ugPlan.DisplayLayout.Override.SelectedRowAppearance.BackColor = cActiveColor;

            ugPlan.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = cActiveColor;
            ugPlan.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = cActiveColor;

            ugPlan.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugPlan);

            ugCycle.DisplayLayout.Override.ActiveRowAppearance.BackColor = cActiveColor;
            ugCycle.DisplayLayout.Override.SelectedRowAppearance.BackColor = cActiveColor;
            ugCycle.DisplayLayout.Bands[0].Override.ActiveRowAppearance.BackColor = cActiveColor;
            ugCycle.DisplayLayout.Bands[0].Override.SelectedRowAppearance.BackColor = cActiveColor;
            ugCycle.DrawFilter = new ZvitClientInterface.ZvitColorSelection(ugCycle);

            // Texts are assigned last so the Ukrainian captions replace whatever the designer set.
            Translate();
        }

        #region ITabUserControl2 Members

        /// <summary>
        /// Always allows closing, even when isChange is true, so unsaved changes do not block the
        /// tab from closing.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }

        /// <summary>
        /// The caption is fixed, and assignments are silently ignored.
        /// </summary>
        public string Caption
        {
            get { return "Графіки"; }
            set { }
        }

        public void RefreshView()
        {
            // Only the schedule grid's filter state is actualized; the cycle and plan controllers
            // are not touched.
            _GridCtrl.ActualizeFilterState();
        }

        /// <summary>
        /// Each tool is looked up by name in the main window and skipped when not found, so a
        /// missing button never stops the remaining ones from being set.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool add1Item = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleTool;
            add1Item = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleToolDel;
            add1Item = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleToolDel;
            add1Item = Globals.MainWindow.GetButtonToolByName("copy");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleTool;
            add1Item = Globals.MainWindow.GetButtonToolByName("save");
            // Save is enabled only while isChange is true. Without a later UpdateMenu call, the
            // button keeps its old state after the flag changes.
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isChange;
            add1Item = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleOther;
            add1Item = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleOther;
            add1Item = Globals.MainWindow.GetButtonToolByName("find");
            if (add1Item != null)
                add1Item.SharedProps.Enabled = isVisibleOther;
        }

        #endregion

        #region Установка рефлектобаров,языка, цветовой палитры
        /// <summary>
        /// Запись текстовок
        /// </summary>
        private void Translate()
        {
            // Captions are hard-coded Ukrainian strings, not read from any resource.
            this.ulGraphics.Text = "Графіки";
            this.ulDetail.Text = "Реквізити";
            this.ulCycle.Text = "Періоди графіка";
            this.ulPlanTime.Text = "Плановий робочий час";

            this.ulReadOnlyMsg.Text = "Графік приймав участь у розрахунках - коригування заборонене";

            this.cbShortenDay.Text = "Скорочувати передсвятковий робочий день";
            this.ulShortenDay.Text = "годин";
            this.ulShortenDay1.Text = "на";
            this.cbTransWeekEnd.Text = "Переносити вихідний день, співпадаючий зі святом";
            this.cbUseTransDay.Text = "Використовувати перенесення робочих днів";
            this.cbHolIsWork.Text = "Вважати святковий день робочим";
            this.gbWorkTime.Text = "Облік робочого часу";
            this.rbDays.Text = "поденний";
            this.rbHours.Text = "погодинний";
            this.cbNotUsePlan.Text = "Не використовувати норму";
            this.ulLongDay.Text = "Норма тривалості робочого дня";
            this.ulLongDay1.Text = "годин";

            this.tslCycle.Text = "   Початок періода :";
            this.tslYear.Text = "             Рік :";

            this.tsbAddCycle.Text = "Додати показник періодичності";
            this.tsbDelCycle.Text = "Видалити показник періодичності";
            this.tsbRefreshCalendar.Text = "Оновити показники планового робочого часу";

            this.ulCalendar.Text = "Календар";
            this.ulNormAll.Text = "Загальний час, годин :";
            this.ulNightBeg.Text = "Ніч (початок доби) :";
            this.ulDay.Text = "День :";
            this.ulEvening.Text = "Вечір :";
            this.ulNightEnd.Text = "Ніч (кінець доби) :";
        }

        #endregion
        #region Установка гридов (фильтр, операции, хинтинг) и таблиц
        /// <summary>
        /// SetProfil and SetGrid run before SetDetail and SetCalendar, and UpdateMenu comes last,
        /// so the toolbar reflects the flags after the grids and details are set up.
        /// </summary>
        private void Graphics_Load(object sender, EventArgs e)
        {
            SetProfil();
            SetGrid();
            SetDetail();
            SetCalendar();
            UpdateMenu();
        }

        // событие срабатывающее при перемещении указателя на другую строку
        private void dtbindingSource_PositionChanged(object sender, EventArgs e)
        {
            // The handler does nothing until both the schedule and cycle sources have a
            // DataSource. Position changes raised while only the schedule list is bound are
            // therefore ignored.
            if (dtbindingSource.DataSource != null && dtbindingSourceCycle.DataSource != null)
            {
                // Every plan column's sort indicator is reset to None, and the grid is repainted
                // so a sort arrow from the previous schedule no longer shows.
                foreach (UltraGridColumn column in ugPlan.DisplayLayout.Bands[0].Columns)
                    column.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                ugPlan.Refresh();
                // Detail is refreshed before the calendar, matching the order used at load.
                SetDetail();
                SetCalendar();
            }
        }

        /// <summary>
        /// Only the calendar is refreshed for a plan row change; the detail panel and cycle grid
        /// stay as they are.
        /// </summary>
        private void dtbindingSourcePlan_PositionChanged(object sender, EventArgs e)
        {
            // Mono's binding source tells position -1 when a table with rows is set, and its Current then throws.
            if (dtbindingSourcePlan.DataSource != null && dtbindingSourcePlan.Position > -1)
                SetCalendar();
        }

        private void dtbindingSourceCycle_PositionChanged(object sender, EventArgs e)
        {
            // Mono's CurrencyManager raises PositionChanged at each reset of the list too: SetNormHours' own
            // UpdCycleRec resets it, which ran SetNormHours again without end; and at position -1 (Current throws).
            if (dtbindingSourceCycle.DataSource != null && !isNormHours && dtbindingSourceCycle.Position > -1)
            {
                // The flag is cleared in finally, so an exception from SetNormHours does not leave
                // the cycle handler blocked for good.
                isNormHours = true;
                try { SetNormHours(); } finally { isNormHours = false; }
            }
        }

        #endregion
    }
}
