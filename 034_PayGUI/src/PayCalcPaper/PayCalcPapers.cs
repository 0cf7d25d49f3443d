/*
 * Shows a tab listing pay calculation sheets for one period, in a grid bound to the shared unit's
 * BindSrcCP source, with a toolbar combo for picking the period. Run reuses an open instance or,
 * once EnvIni.Init succeeds, creates and links a new one, and CloseQuery releases that environment
 * again. On load the combo is filled and SetPeriod loads the chosen period's sheets through the
 * unit, labels the period as current or archive, and refreshes the main window's buttons when the
 * grid gains or loses rows. Double-clicking a row passes the source and period to CalcPaperMng,
 * which can call SetCalcPapers to reload everything or one department/person row.
 */
using System;
using System.Windows.Forms;

using ZvitClientInterface;
using PayData;
using PayGUI.PayReestr;
using PayGUI.PayTools;
using PayGUI.PayEnv;
using PayGUI.PayTools.Params;
using EvreTix;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

namespace PayGUI.PayCalcPaper
{
    public partial class PayCalcPapers : UserControl, ITabUserControl2
    {
        private IMainWindow _MainWindow;
        private bool isVsTool;
        /// <summary>
        /// Starts true so that a first load with no rows counts as a change in needUpdateMenu and
        /// triggers UpdateMenu, disabling edit.
        /// </summary>
        private bool isVsToolEdit = true;
        private bool isVsToolAdd;
        private bool isVsToolDel;
        private bool isVsToolCopy;
        /// <summary>
        /// Period most recently loaded into the grid by SetPeriod; set first in Load from the
        /// calculation period.
        /// </summary>
        private DateTime _ShowPeriod;

        #region Конструктор классу

        public PayCalcPapers(IMainWindow w)
        {
            _MainWindow = w;
            InitializeComponent();
            // Hides the message panel, and replaces the paddings set in InitializeComponent, so
            // these steps must run after it.
            upSys.Visible = false;
            pBackGround.Padding = new System.Windows.Forms.Padding(20, 10, 20, 5);
            pPaper.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
        }

        #endregion

        #region ITabUserControl2

        public static void Run(IMainWindow w)
        {
            UserControl c = null;
            // Searches the open tabs so that at most one instance of this control is created per
            // main window.
            foreach (UserControl u in w.TabUserControls)
            {
                if (u is PayCalcPapers)
                {
                    c = u;
                    break;
                }
            }

            if (c == null)
            {
                bool Flag = false;
                // The environment must initialise before the control is built; on failure nothing
                // is created or activated.
                Flag = EnvIni.Init(w);
                if (Flag == false)
                {
                    return;
                }
                else
                {
                    c = new PayCalcPapers(w);
                    w.LinkControl(c);
                }

            }

            w.ActivateControl(c);
        }

        public bool CloseQuery()
        {
            // Releases the environment set up in Run; closing is never refused.
            Env.Instance().EnvIni.DeInit(_MainWindow, this);
            return true;
        }

        public string Caption
        {
            get
            {
                return "Розрахункові листи";
            }
            // The caption is fixed, so assigned values are ignored.
            set
            {
            }
        }

        public void RefreshView()
        {
        }

        public void UpdateMenu()
        {

            // Each shared main-window button is looked up by name and skipped if absent, then
            // enabled from this control's flags; edit follows whether the grid has rows.
            ButtonTool BT;
            //add
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsToolAdd;
            }

            //edit
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsToolEdit;
            }

            //del
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsToolDel;
            }

            //copy
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsToolCopy;
            }

            //save
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("save");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsTool;
            }

            //filter_on
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsTool;
            }

            //filter_off
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsTool;
            }

            //find
            BT = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("find");
            if (BT != null)
            {
                BT.SharedProps.Enabled = this.isVsTool;
            }
        }

        #endregion

        #region Tranlate

        private void Translate()
        {
        }

        #endregion

        #region ловушки on..

        private void PayCalcPapers_Load(object sender, EventArgs e)
        {
            ugCalcPapMain.DataSource = Env.Instance().Unit.BindSrcCP;
            ugCalcPapMain.DoubleClickRow += new DoubleClickRowEventHandler(this.ugCalcPapMain_DoubleClickRow);
            _ShowPeriod = PayGUI.PayTools.Params.Params.Param.CalcPeriod; // установку нужно производить до загрузки начислений

            Env.Instance().EnvView.SetPropGrid(ugCalcPapMain, true, true, true);

            ComboBoxTool cbPeriod = utbmCalcPapMain.Tools["cbPeriod"] as ComboBoxTool;
            // FillListPeriod fills the combo's value list and returns the index to select.
            cbPeriod.SelectedIndex = Env.Instance().Unit.FillListPeriod(cbPeriod.ValueList);
            // The handler is attached only after the index is set, so filling the combo does not
            // start a reload through it; SetPeriod(true) below then forces the first load.
            utbmCalcPapMain.ToolValueChanged += new ToolEventHandler(this.utbmCalcPapMain_ToolValueChanged);
            SetPeriod(true);
        }

        private void utbmCalcPapMain_ToolValueChanged(object sender, ToolEventArgs e)
        {
            // Only the period combo triggers a reload; with load false, reselecting the period
            // already shown does nothing.
            if (e.Tool.Key == "cbPeriod")
            {
                SetPeriod(false);
            }
        }

        private void ugCalcPapMain_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            Execute();
        }

        #endregion

        #region вычислить

        private void Execute()
        {
            // Reads the currently selected period so the sheet manager opens on the same period as
            // the grid.
            ComboBoxTool cbPeriod = utbmCalcPapMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool;
            DateTime DT = Env.Instance().Unit.GetPeriod(cbPeriod);
            CalcPaperMng.Run(this._MainWindow, Env.Instance().Unit.BindSrcCP, DT, CalcPaperMng.ToolsControlKey.CALCPAPER);
        }

        #endregion

        #region Установка периода

        private void SetPeriod(bool load)
        {
            ComboBoxTool cbPeriod = utbmCalcPapMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool;
            // The combo's SelectedIndex picks the item; an item or value that is null ends the
            // call with no change.
            ValueListItem value = cbPeriod.ValueList.ValueListItems[(utbmCalcPapMain.Tools["cbPeriod"] as ComboBoxTool).SelectedIndex];
            if (value == null) return;
            if (value.DataValue == null) return;
            DateTime ob = (DateTime)value.DataValue;

            SetPeriodType(ob);

            // Skips reloading when the chosen period matches the unit's ShowPeriod, unless this is
            // the initial load.
            if (ob == Env.Instance().Unit.ShowPeriod && !load) return;

            Env.Instance().Unit.LoadCalcPaper(ob);
            _ShowPeriod = ob;

            // Rebuilds the grid view from the freshly loaded ZrpCalcPaper table.
            Env.Instance().EnvView.SetViewGrid(ugCalcPapMain, Env.Instance().Unit.ZrpCalcPaper, 0, 2, AutoFitStyle.None);
            if (needUpdateMenu()) { UpdateMenu(); }
        }

        #endregion

        #region Вспомогательные функции

        private bool needUpdateMenu()
        {
            bool result;

            // Row presence decides whether edit should be enabled.
            if (Env.Instance().Unit.ZrpCalcPaper.Rows.Count == 0)
            {
                result = false;
            }
            else { result = true; }

            // Reports true only when that state flips, storing it in isVsToolEdit. Example:
            // starting true, a load with 0 rows stores false and returns true; a second empty load
            // returns false, so UpdateMenu is not called again.
            if (result != isVsToolEdit)
            {
                isVsToolEdit = result;
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        // на случай когда есть начисления в другом периоде
        private void SetPeriodType(DateTime period)
        {
            // Compares the period with the calculation period: equal shows the current-period
            // caption, anything else the archive caption.
            if (period == PayGUI.PayTools.Params.Params.Param.CalcPeriod) { (this.utbmCalcPapMain.Tools["lbPeriodType"] as LabelTool).SharedProps.Caption = ResourceReestr.PeriodCalc; }
            else { (this.utbmCalcPapMain.Tools["lbPeriodType"] as LabelTool).SharedProps.Caption = ResourceReestr.PeriodArh; }
        }

        #endregion

        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {

        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {

        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {

        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {


        }

        private void tsbSave_Click(object sender, EventArgs e)
        {

        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this tab.
            Application.Exit();
        }

        private void dlmailToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        // for ToolsControl
        #region

        public void add_rec_Execute(ToolBase tool)
        {
            // ToolsControl calls these by tool name; each forwards to the matching click handler
            // with null sender and arguments.
            tsbAdd_Click(null, null);
        }

        public void edit_rec_Execute(ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }

        public void del_rec_Execute(ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }

        public void copy_Execute(ToolBase tool)
        {
            tsbCopy_Click(null, null);
        }

        public void save_Execute(ToolBase tool)
        {
            tsbSave_Click(null, null);
        }

        public void find_Execute(ToolBase tool)
        {

        }

        public void find_next_Execute(ToolBase tool)
        {
        }

        public void filter_on_Execute(ToolBase tool)
        {
        }

        public void filter_off_Execute(ToolBase tool)
        {
        }

        public void import_Execute(ToolBase tool)
        {
        }

        public void export_Execute(ToolBase tool)
        {
        }

        #endregion

        // CalcPaperMng
        public void SetCalcPapers(int iddep, long idpers, DateTime dt_rp)
        {
            // DateTime.MinValue means no period given, so the combo's selected period is used
            // instead.
            DateTime mySelectPeriod = (dt_rp == DateTime.MinValue
                                                ? Env.Instance().Unit.GetPeriod(utbmCalcPapMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool)
                                                : dt_rp);
            // Requests for a period other than the one selected in the combo are ignored, since
            // the grid shows only that period.
            if (Env.Instance().Unit.GetPeriod(utbmCalcPapMain.Toolbars[0].Tools["cbPeriod"] as ComboBoxTool) != mySelectPeriod)
            {
                return;
            }

            // Zero department and person ids together force a full reload of the selected period.
            if (iddep == 0 && idpers == 0)
            {
                SetPeriod(true);
                return;
            }

            // Otherwise only the sheet row for the given department and person is refreshed.
            Env.Instance().Unit.CalcPapersToRow(iddep, idpers, mySelectPeriod);

        }
    }
}
