/*
 * Lets the user enter an amount to be paid out to one employee, then searches for charge amounts
 * at which the selected deductions add up to that amount, and applies the result. Init loads the
 * person's stored rows through IPayUni.GetCalcReturn into tabData. loadDeducate, loadCharge and
 * loadPayCurr then build the deduction, charge and current-payment tables, which SetGrid binds to
 * four grids on Load. Leaving the sum editor, or editing a charge cell, goes through SetSumCharge
 * to spread sums and percents over the charges. CalculateList then runs the calculation engine
 * repeatedly and keeps the accepted items in dcExec and the resulting deduction rows in
 * tabPayCalc. On OK, btOk_Click saves changed rows through SaveCalcReturn, and Execute removes
 * earlier calculated records and recalculates the person from dcExec.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Common.UI;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using PayInterface;
using PayInterface.Units;
using PayInterface.Envr;

using MELVILIA.Config;

using ZvitInterface;

using static PayData.LicSchet;

using PayPublishedObjects.Envr;

using PayGUI.PayTools.HandBook;
using PayGUI.PayTools.Params;
using PayGUI.PayEnv;

namespace PayGUI.PayCalcPaper
{
    /// <summary>
    /// Modal dialog: RunCalcReturn creates it, Init loads the data, and the Load handler binds the
    /// grids, so every table field stays null until Init has run.
    /// </summary>
    public class CalcReturn : FormZBase
    {
        /// <summary>
        /// Set to the target amount when CalculateList accepts a result, and reset to 0 wherever
        /// dcExec is cleared, so it pairs with the current contents of dcExec.
        /// </summary>
        private double dExecSum = 0;

        /// <summary>
        /// Becomes true once a charge row is edited, added, removed or redistributed; btOk_Click
        /// writes the charges table through SaveCalcReturn only when this is set.
        /// </summary>
        private bool isChangeChg = false;
        /// <summary>
        /// Becomes true once a CHECK cell in the deductions grid is clicked, and decides whether
        /// btOk_Click saves the deductions table.
        /// </summary>
        private bool isChangeDed = false;

        /// <summary>
        /// Set by Cancel and cleared by initProgress at the start of each calculation. The
        /// calculation loop checks it after each pass and drops its result when it is set, and the
        /// sum editor's exit handler returns at once while it is set.
        /// </summary>
        private bool breakProgress = false;

        /// <summary>
        /// Stored rows for the person as returned by GetCalcReturn, holding both charge and
        /// deduction codes; IsDataInDB inspects it to decide whether a stored split exists, and
        /// tsbDel_Click removes rows from it.
        /// </summary>
        private DataTable tabData = null;
        /// <summary>
        /// Deduction types with a CHECK flag; the checked codes are the ones whose calculated sums
        /// CalculateList compares with the target.
        /// </summary>
        private DataTable tabDeducate = null;
        /// <summary>
        /// Charge rows with RSUM and RPERCENT; CalculateList scales these amounts while it looks
        /// for the charges that yield the target.
        /// </summary>
        private DataTable tabCharge = null;
        /// <summary>
        /// Payments already calculated for the period, limited to deduction codes, plus forecast
        /// rows for the next month.
        /// </summary>
        private DataTable tabPayCurr = null;
        /// <summary>
        /// Result rows of the last accepted calculation; cleared whenever the charge split changes.
        /// </summary>
        private DataTable tabPayCalc = null;

        /// <summary>
        /// Each grid is bound through its own BindingSource, so a filter and Current are available;
        /// tsbAdd_Click, tsbDel_Click and the charge edit handler work through dtbindCharge.
        /// </summary>
        private BindingSource dtbindCharge = null;
        private BindingSource dtbindDeduc = null;
        private BindingSource dtbindPayCurr = null;
        private BindingSource dtbindPayCalc = null;
        /// <summary>
        /// Source of the person row and the time boards, and the argument for every calculation
        /// engine call.
        /// </summary>
        private CalcPaper _CalcPaper = null;
        /// <summary>
        /// Person row; CODE, CDVO, the CDVO text fields and DATEEND are read from it, each checked
        /// for DBNull first.
        /// </summary>
        private LICSCHETRow _RowLS = null;
        /// <summary>
        /// Person's CDVO, or 0 when null; loadCharge uses it as the default charge when no stored
        /// charge rows exist.
        /// </summary>
        private int _SysPayment = 0;
        /// <summary>
        /// Person's CODE, or 0 when null; the key for every load, save and calculation call.
        /// </summary>
        private long _IDPers = 0;

        /// <summary>
        /// CDVO codes already placed in tabCharge, used to keep one row per code; loadCharge clears
        /// it before refilling.
        /// </summary>
        private List<int> lstCharge = new List<int>();
        /// <summary>
        /// Deduction CDVO codes gathered from the three deduction groups; loadDeducate fills it and
        /// getDeducate reuses it, rebuilding it only when it is empty.
        /// </summary>
        private List<int> lstDeducate = new List<int>();

        /// <summary>
        /// Final charge items from the last accepted CalculateList, keyed by CDVO; Execute hands
        /// them to the calculation engine and recalculates first when the dictionary is empty.
        /// </summary>
        private Dictionary<int, LicVoItem> dcExec = new Dictionary<int, LicVoItem>();

        private System.ComponentModel.IContainer components;
        private Panel pMain;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private Infragistics.Win.Misc.UltraPanel upButton;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor nudSum;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegbCharge;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDeducate;
        private Infragistics.Win.Misc.UltraExpandableGroupBox uegbDeduc;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCharge;
        private ToolStrip tsCharge;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbDel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPayCalc;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPayCurr;
        private Panel pPayment;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcPayment;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Panel pSum;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Panel pCharge;
        private Panel pDeducate;
        private Panel pInfo;
        private Infragistics.Win.Misc.UltraLabel ulInfo;
        private ToolStripButton tsbSumPerc;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcInfo;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Panel pProgress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar uProgress;
        private Panel pInfoLb;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;

        /// <summary>
        /// Sets up controls and event wiring only; no data is loaded here, which is why callers go
        /// through Init before the form is shown.
        /// </summary>
        public CalcReturn()
        {
            InitializeComponent();

            // Outside desktop interop mode the cancel button gets the shared button style; the OK
            // button keeps its designer look.
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Desktop)
            {
                CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { btCancel });
            }

            // The BindingSources exist from construction, but they get their DataSource only in
            // SetGrid during Load.
            dtbindCharge = new BindingSource();
            dtbindDeduc = new BindingSource();
            dtbindPayCurr = new BindingSource();
            dtbindPayCalc = new BindingSource();

            this.Load += new EventHandler(CalcReturn_Load);

            nudSum.KeyDown += new KeyEventHandler(nudSum_KeyDown);
            nudSum.AfterEnterEditMode += new EventHandler(nudSum_AfterEnterEditMode);
            nudSum.AfterExitEditMode += new EventHandler(nudSum_AfterExitEditMode);
            nudSum.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(nudSum_EditorButtonClick);

            ugDeducate.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(ugDeducate_ClickCell);

            ugCharge.AfterEnterEditMode += new EventHandler(ugCharge_AfterEnterEditMode);
            ugCharge.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(ugCharge_BeforeExitEditMode);

            btOk.Click += new EventHandler(btOk_Click);
            btCancel.Click += new EventHandler(btCancel_Click);

            tsbAdd.Click += new EventHandler(tsbAdd_Click);
            tsbDel.Click += new EventHandler(tsbDel_Click);
            tsbSumPerc.Click += new EventHandler(tsbSumPerc_Click);

            tsbAdd.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "add", 36);
            tsbDel.Image = ImageHelper.GetBitmapFromSvg("ToolBar", "delete", 36);
            tsbSumPerc.Image = global::PayGUI.Properties.Resources.gnome_session_switch;

            // Active and selected rows in all four grids use the PayCalcPaper subsystem color.
            Color clr = Globals.MainWindow.GetSubSysSubColor(SubSystems.PayCalcPaper);
            ugPayCurr.DisplayLayout.Override.ActiveRowAppearance.BackColor = clr;
            ugPayCurr.DisplayLayout.Override.SelectedRowAppearance.BackColor = clr;

            ugPayCalc.DisplayLayout.Override.ActiveRowAppearance.BackColor = clr;
            ugPayCalc.DisplayLayout.Override.SelectedRowAppearance.BackColor = clr;

            ugCharge.DisplayLayout.Override.ActiveRowAppearance.BackColor = clr;
            ugCharge.DisplayLayout.Override.SelectedRowAppearance.BackColor = clr;

            ugDeducate.DisplayLayout.Override.ActiveRowAppearance.BackColor = clr;
            ugDeducate.DisplayLayout.Override.SelectedRowAppearance.BackColor = clr;
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, which happens at the end of btOk_Click
        /// after saving and Execute. Cancel or closing the window returns false and applies no
        /// result, although deletions made by tsbDel_Click are already stored by then.
        /// </summary>
        public static bool RunCalcReturn(CalcPaper calcpaper)
        {
            CalcReturn frm = new CalcReturn();

            frm.Init(calcpaper);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Must run before ShowDialog, because loadData creates the four tables that SetGrid binds
        /// in the Load handler.
        /// </summary>
        public void Init(CalcPaper calcpaper)
        {
            _CalcPaper = calcpaper;

            _RowLS = calcpaper.GetPerson();

            // A null CODE or CDVO falls back to 0; with CDVO 0, loadCharge seeds the charges with
            // the codes of the advance group instead of the person's own charge.
            _IDPers = _RowLS[Env.Instance().Unit.ZrpLicSchet.CODEColumn.ColumnName] == DBNull.Value ? 0 : _RowLS.CODE;
            _SysPayment = _RowLS[Env.Instance().Unit.ZrpLicSchet.CDVOColumn.ColumnName] == DBNull.Value ? 0 : _RowLS.CDVO;

            loadData(_IDPers);            
        }

        /// <summary>
        /// Runs after Init, when the tables exist: grid properties come first, then binding and
        /// column layout, then the filter and the initial sum view.
        /// </summary>
        void CalcReturn_Load(object sender, EventArgs e)
        {
            Env.Instance().EnvView.SetPropGrid(ugCharge, true, false, true);
            Env.Instance().EnvView.SetPropGrid(ugDeducate, true, false, true);
            Env.Instance().EnvView.SetPropGrid(ugPayCurr, true, false, true);
            Env.Instance().EnvView.SetPropGrid(ugPayCalc, true, false, true);

            SetGrid();

            // Rows with ISCHANGE 3 are hidden but stay in the table, so SaveCalcReturn still
            // reaches them and deletes their stored records.
            dtbindCharge.Filter = "ISCHANGE < 3";

            // Focus starts in the target sum editor.
            nudSum.Select();

            // Shows the sum column, hides the percent column and stores false in tsbSumPerc.Tag;
            // getViewPercent parses that Tag, so it has to be set before the first calculation.
            setViewPercent(false);
        }

        /// <summary>
        /// Binds each table to its BindingSource and grid, then lets SetViewGrid lay out the
        /// columns; setViewPercent, called after this, needs the bound band's RSUM and RPERCENT
        /// columns.
        /// </summary>
        private void SetGrid()
        {
            dtbindDeduc.DataSource = tabDeducate;
            ugDeducate.DataSource = dtbindDeduc;

            dtbindCharge.DataSource = tabCharge;
            ugCharge.DataSource = dtbindCharge;

            dtbindPayCurr.DataSource = tabPayCurr;
            ugPayCurr.DataSource = dtbindPayCurr;

            dtbindPayCalc.DataSource = tabPayCalc;
            ugPayCalc.DataSource = dtbindPayCalc;

            Env.Instance().EnvView.SetViewGrid(ugCharge, tabCharge, 0, 1, Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns);
            Env.Instance().EnvView.SetViewGrid(ugDeducate, tabDeducate, 0, 1, Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns);
            Env.Instance().EnvView.SetViewGrid(ugPayCurr, tabPayCurr, 0, 1, Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns);
            Env.Instance().EnvView.SetViewGrid(ugPayCalc, tabPayCalc, 0, 1, Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns);
        }

        #region Выполнить

        /// <summary>
        /// Enter moves focus to the OK button. Leaving the editor ends its edit mode and raises the
        /// BeforeExitEditMode handler, so the calculation runs before OK can be clicked.
        /// </summary>
        private void nudSum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btOk.Focus();
            }
        }

        /// <summary>
        /// The exit handler is attached to the editor only for the length of an edit session and
        /// removed again on exit, so the calculation is tied to leaving the editor.
        /// </summary>
        private void nudSum_AfterEnterEditMode(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor nud = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            if (nud.Editor != null)
            {
                nud.Editor.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(Editor_BeforeExitEditMode);
            }
        }

        /// <summary>
        /// Removing with a new delegate works because delegates compare by target and method.
        /// </summary>
        private void nudSum_AfterExitEditMode(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor nud = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            if (nud.Editor != null)
            {
                nud.Editor.BeforeExitEditMode -= new Infragistics.Win.BeforeExitEditModeEventHandler(Editor_BeforeExitEditMode);
            }
        }

        /// <summary>
        /// Handles the two editor buttons by key: "del" clears the target and the split, and "load"
        /// restores the stored split and recalculates.
        /// </summary>
        private void nudSum_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor nud = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;

            if (e.Button.Key == "del")
            {
                // Zeroes the target and every charge row's sum and percent, then drops the
                // previous result, so Execute has nothing stale to apply.
                nud.Value = 0;

                foreach (DataRow dr in tabCharge.Rows)
                {
                    dr["RSUM"] = 0;
                    dr["RPERCENT"] = 0;
                }

                // AcceptChanges makes the zeroed values the baseline, so a later RejectChanges in
                // SetSumCharge does not bring the old values back.
                tabCharge.AcceptChanges();

                dcExec.Clear();
                tabPayCalc.Rows.Clear();
                dExecSum = 0;
            }

            if (e.Button.Key == "load")
            {
                // With inbase true, each charge keeps its stored RSUM and RPERCENT instead of
                // zeros; the previous result is cleared after reloading.
                loadCharge(tabCharge, tabData, true);

                dcExec.Clear();
                tabPayCalc.Rows.Clear();
                dExecSum = 0;

                // loadCharge puts into Tag the sum of RSUM over every tabData row with a CDVO,
                // deduction rows included: stored rows of 800 and 200 make the target 1000. Tag
                // stays unchanged when no stored charges exist.
                if (nudSum.Tag != null)
                {
                    nudSum.Value = Convert.ToDouble(nudSum.Tag.ToString());
                }

                // The exit handler is detached while the editor is read-only and its buttons are
                // disabled, so nothing re-enters the calculation until it ends.
                // Editor_BeforeExitEditMode uses the same lock.
                if (nudSum.Editor != null)
                {
                    nudSum.Editor.BeforeExitEditMode -= new Infragistics.Win.BeforeExitEditModeEventHandler(Editor_BeforeExitEditMode);
                }

                btOk.Enabled = false;
                nudSum.ReadOnly = true;
                foreach (Infragistics.Win.UltraWinEditors.EditorButton btn in nudSum.ButtonsRight)
                {
                    btn.Enabled = false;
                }

                // The progress tab is shown while CalculateList runs; it calls
                // Application.DoEvents on each pass, so the bar repaints and Cancel can be
                // clicked.
                utcInfo.SelectedTab = utcInfo.Tabs[1];

                // Switches to the calculated-payment tab only when a result was accepted;
                // otherwise the current-payment tab stays in front.
                if (CalculateList())
                {
                    utcPayment.SelectedTab = utcPayment.Tabs[1];
                }

                // Returns to the info tab and unlocks the controls, whatever the outcome.
                utcInfo.SelectedTab = utcInfo.Tabs[0];

                btOk.Enabled = true;
                nudSum.ReadOnly = false;
                foreach (Infragistics.Win.UltraWinEditors.EditorButton btn in nudSum.ButtonsRight)
                {
                    btn.Enabled = true;
                }

                if (nudSum.Editor != null)
                {
                    nudSum.Editor.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(Editor_BeforeExitEditMode);
                }
            }
        }

        /// <summary>
        /// Runs when the target editor leaves edit mode. It spreads the typed target over the
        /// charges with SetSumCharge in whole-table mode, then runs CalculateList under the same
        /// lock that the load button uses.
        /// </summary>
        void Editor_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
        {
            // After Cancel the form is closing; returning here keeps that close from starting a
            // calculation.
            if (breakProgress)
            {
                return;
            }

            Infragistics.Win.EditorWithMask editor = sender as Infragistics.Win.EditorWithMask;

            // row_curr null selects whole-table mode; val and column matter only when a row is
            // given.
            SetSumCharge(tabCharge, tabData, null, Convert.ToDouble(editor.Value), 0, string.Empty);

            if (nudSum.Editor != null)
            {
                nudSum.Editor.BeforeExitEditMode -= new Infragistics.Win.BeforeExitEditModeEventHandler(Editor_BeforeExitEditMode);
            }

            btOk.Enabled = false;
            nudSum.ReadOnly = true;
            foreach (Infragistics.Win.UltraWinEditors.EditorButton btn in nudSum.ButtonsRight)
            {
                btn.Enabled = false;
            }

            utcInfo.SelectedTab = utcInfo.Tabs[1];

            if (CalculateList())
            {
                utcPayment.SelectedTab = utcPayment.Tabs[1];
            }

            utcInfo.SelectedTab = utcInfo.Tabs[0];

            btOk.Enabled = true;
            nudSum.ReadOnly = false;
            foreach (Infragistics.Win.UltraWinEditors.EditorButton btn in nudSum.ButtonsRight)
            {
                btn.Enabled = true;
            }

            if (nudSum.Editor != null)
            {
                nudSum.Editor.BeforeExitEditMode += new Infragistics.Win.BeforeExitEditModeEventHandler(Editor_BeforeExitEditMode);
            }
        }

        /// <summary>
        /// Only the CHECK column reacts. The flag value read here picks the save action: true gives
        /// 3 and false gives 1.
        /// </summary>
        void ugDeducate_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key != "CHECK")
                return;

            if (e.Cell.Value != null && e.Cell.Value != DBNull.Value)
            {
                int ischange;
                if (Convert.ToBoolean(e.Cell.Value))
                {
                    ischange = 3; // Удаление
                }
                else
                {
                    ischange = 1; // Не учитывать
                }

                // The ISCHANGE cell is written only when it holds a value, and rows made by addRow
                // always set it. SaveCalcReturn deletes the stored record for 3 and adds or
                // updates it for 1.
                if (e.Cell.Row.Cells["ISCHANGE"].Value != null && e.Cell.Row.Cells["ISCHANGE"].Value != DBNull.Value)
                {
                    e.Cell.Row.Cells["ISCHANGE"].Value = ischange;
                }

                // Marks the deductions table for saving on OK.
                isChangeDed = true;
            }
        }

        /// <summary>
        /// Attaches the key filter to the cell's resolved editor when no explicit Editor is set;
        /// removing it first keeps repeated edits from stacking the same handler.
        /// </summary>
        void ugCharge_AfterEnterEditMode(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid grid = sender as Infragistics.Win.UltraWinGrid.UltraGrid;

            if (grid.ActiveCell != null)
            {
                if (grid.ActiveCell.Editor == null)
                {
                    grid.ActiveCell.EditorResolved.KeyPress -= new KeyPressEventHandler(Editor_KeyPress);
                    grid.ActiveCell.EditorResolved.KeyPress += new KeyPressEventHandler(Editor_KeyPress);
                }
            }
        }

        /// <summary>
        /// Lets a key through only if it parses as one digit or is backspace (code 8). Every other
        /// character, including decimal separators and minus, is marked handled and dropped.
        /// </summary>
        void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            char key = char.ConvertFromUtf32(8)[0];

            int result;
            if (Int32.TryParse(e.KeyChar.ToString(), out result) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks edits of RSUM or RPERCENT before the charges grid leaves edit mode and, when the
        /// value changed, rebalances the other rows. val is the row's stored value and
        /// ActiveCellValue is the typed text; FrmSumStr brings both to two decimals so they can be
        /// compared as strings.
        /// </summary>
        void ugCharge_BeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            // There is nothing to check when no charge row is current.
            if (dtbindCharge.Current == null)
            {
                return;
            }

            DataRow row = (dtbindCharge.Current as DataRowView).Row;

            if (row == null)
            {
                return;
            }

            Infragistics.Win.UltraWinGrid.UltraGrid grid = sender as Infragistics.Win.UltraWinGrid.UltraGrid;

            string ActiveCellKey = grid.ActiveCell.Column.Key;
            string ActiveCellValue = grid.ActiveCell.Text;

            // Edits in other columns pass without checks.
            if (ActiveCellKey != "RSUM" && ActiveCellKey != "RPERCENT")
            {
                return;
            }

            string val;
            double dblmax = 0;

            // The limit is the target in nudSum for sums and 100 for percents. With a target of
            // 1000, typing 1200 into RSUM shows the message, and e.Cancel keeps the cell in edit
            // mode.
            if (ActiveCellKey == "RSUM")
            {
                dblmax = Convert.ToDouble(nudSum.Value);
            }
            else if (ActiveCellKey == "RPERCENT")
            {
                dblmax = 100;
            }

            // Stored value as text, or empty when it is null.
            val = row[ActiveCellKey] == DBNull.Value ? string.Empty : row[ActiveCellKey].ToString().Trim();

            if (!string.IsNullOrEmpty(val))
            {
                val = Env.Instance().Utils.FrmSumStr(val, 2);
            }

            if (!string.IsNullOrEmpty(ActiveCellValue))
            {
                ActiveCellValue = Env.Instance().Utils.FrmSumStr(ActiveCellValue, 2);
            }

            // On a forced or cancelled exit the typed text is ignored; the stored value is checked
            // against the limit and written back rounded.
            if (e.ForceExit || e.CancellingEditOperation)
            {
                double dval = Env.Instance().Utils.FrmSum(val, 2);

                if (dval > dblmax)
                {
                    MsgBox.Show("Введене значення перевищує загальну суму розрахунку", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                    return;
                }

                if (grid.ActiveCell.Value != null)
                {
                    grid.ActiveCell.Value = dval;
                }
            }
            else if (ActiveCellValue == val)
            {
                // Перевірка або введені дані в заборонений діапазон

                if (Env.Instance().Utils.FrmSum(ActiveCellValue, 2) > dblmax)
                {
                    MsgBox.Show("Введене значення перевищує загальну суму розрахунку", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // For a changed value the code parses it, stores it, checks the limit and then
                // rebalances. Any exception past the inner parsing block is caught and ignored, so
                // the exit goes ahead.
                try
                {
                    // Перевірка або введені дані в заборонений діапазон

                    double rval = 0;
                    string svalue = string.Empty;
                    try
                    {
                        svalue = ActiveCellValue;

                        // Empty input is taken as zero. double.Parse follows the current culture,
                        // and a parse failure shows the format message and cancels the exit.
                        if (string.IsNullOrEmpty(svalue))
                        {
                            svalue = string.Format("{0:0.00}", 0);
                        }
                        else
                        {
                            svalue = Env.Instance().Utils.FrmSumStr(svalue, 2);
                        }

                        rval = double.Parse(svalue);

                        grid.ActiveCell.Value = rval;
                    }
                    catch
                    {
                        MsgBox.Show(PayGUI.Properties.Resources.ErrorFormatNumber, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }

                    // The value is already in the cell when the limit check fails; e.Cancel keeps
                    // the editor open for correction.
                    if (rval > dblmax)
                    {
                        MsgBox.Show("Введене значення перевищує загальну суму розрахунку", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                        return;
                    }

                    // Rebalances the rest of the table around this row's new value, using the
                    // current target.
                    SetSumCharge(dtbindCharge.DataSource as DataTable, tabData, row, Convert.ToDouble(nudSum.Value), rval, ActiveCellKey);

                    // ISCHANGE 0 becomes 2 so the row is saved; a new row keeps 1, which
                    // SaveCalcReturn also inserts or updates.
                    if (int.Parse(row["ISCHANGE"].ToString()) == 0)
                    {
                        row["ISCHANGE"] = 2; // Значение введено или изменено
                    }

                    isChangeChg = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Saves only the tables that changed, then applies the calculation. The charges table is
        /// taken from dtbindCharge's DataSource, so rows hidden by the filter are saved as well.
        /// </summary>
        void btOk_Click(object sender, EventArgs e)
        {
            if (isChangeChg)
            {
                SaveCalcReturn(dtbindCharge.DataSource as DataTable);
            }

            if (isChangeDed)
            {
                SaveCalcReturn(dtbindDeduc.DataSource as DataTable);
            }

            // Execute recalculates first when no result has been accepted, and does nothing if
            // that still gives none; the dialog closes with OK either way.
            Execute();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Отмена

        /// <summary>
        /// Sets breakProgress before closing, so a calculation still looping through
        /// Application.DoEvents stops at its next check and drops its result.
        /// </summary>
        void btCancel_Click(object sender, EventArgs e)
        {
            breakProgress = true;

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region ToolStrip (загрузка таблицы)        

        /// <summary>
        /// Offers charge types from a fixed list of groups that are not yet in the charge table,
        /// lets the user pick one in the HandBookEdit lookup, and adds it as a new row with zero
        /// sum and percent.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (dtbindCharge.DataSource == null)
            {
                return;
            }

            DataTable tabVo = new DataTable();
            Env.Instance().Unit.AddColumn(tabVo, "CODE", typeof(int), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabVo, "NUM", typeof(string), "Код", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabVo, "NAME", typeof(string), "Найменування", string.Empty, true, false, false, false);

            int cdvo;

            List<int> lstSelectedVo = new List<int>();

            VoItem voitem;

            DataRow newrow;

            // Each of these groups is turned into codes through GetVoByMethod below.
            List<VO_NUM> lstVoNum = new List<VO_NUM>() { VO_NUM.AddHoliday
                                                         , VO_NUM.Premia
                                                         , VO_NUM.AddWork
                                                         , VO_NUM.AddNotWork
                                                         , VO_NUM.AddNotTable
                                                         , VO_NUM.Avans
                                                         , VO_NUM.AddNotEnoughTime
                                                         , VO_NUM.AddDayOff
                                                         , VO_NUM.AddRepeal
                                                         , VO_NUM.AddPutevaya
                                                         , VO_NUM.AddProfessorship
                                                         , VO_NUM.AddProzent
                                                         , VO_NUM.Sick
                                                       };

            // Collects the codes already in the table, including rows marked 3 and hidden by the
            // filter; only rows in the Deleted state are skipped.
            foreach (DataRow dr in (dtbindCharge.DataSource as DataTable).Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                if (!lstSelectedVo.Contains(cdvo))
                {
                    lstSelectedVo.Add(cdvo);
                }
            }

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

            foreach (VO_NUM num in lstVoNum)
            {
                List<int> lstNum = envr._Vo.GetVoByMethod(num, envr._Methods.GetVOMethods(num));

                foreach (int cd in lstNum)
                {
                    // Codes already present are left out, and a code without a VoItem is skipped.
                    if (!lstSelectedVo.Contains(cd))
                    {
                        voitem = envr._Vo.GetVo(cd);

                        if (voitem == null)
                        {
                            continue;
                        }

                        newrow = tabVo.NewRow();

                        newrow["CODE"] = cd;
                        newrow["NUM"] = voitem.Charcode;
                        newrow["NAME"] = voitem.Name;

                        newrow.Table.Rows.Add(newrow);
                        newrow.Table.AcceptChanges();
                    }
                }
            }

            Dictionary<string, object> dicFirstPriority = new Dictionary<string, object>();
            dicFirstPriority = HandBookEdit.GetRecord(tabVo, 0, "Довідник нарахувань", true, false);

            // A result with at most one entry counts as no selection; a result missing CODE, NUM
            // or NAME also returns without any change.
            if (dicFirstPriority.Count <= 1)
            {
                return;
            }

            object objval = new object();

            if (!dicFirstPriority.TryGetValue("CODE", out objval))
            {
                return;
            }

            cdvo = int.Parse(objval.ToString());

            if (!dicFirstPriority.TryGetValue("NUM", out objval))
            {
                return;
            }

            string num_node = objval.ToString();

            if (!dicFirstPriority.TryGetValue("NAME", out objval))
            {
                return;
            }

            string name = objval.ToString();

            // Added through dtbindCharge so the grid shows it at once. ISCHANGE 1 with CODE 0
            // makes SaveCalcReturn insert it, and tsbDel_Click removes such a row outright.
            AddRow(dtbindCharge, 0, true, cdvo, num_node, name, 0, 0, 1);

            isChangeChg = true;
        }

        /// <summary>
        /// Removes the current charge row. A row that is already stored also has its stored record
        /// deleted at once, before OK is pressed.
        /// </summary>
        void tsbDel_Click(object sender, EventArgs e)
        {
            if (dtbindCharge.DataSource == null)
            {
                return;
            }

            if (dtbindCharge.Current == null)
            {
                return;
            }

            DataRow row = (dtbindCharge.Current as DataRowView).Row;

            if (row == null)
            {
                return;
            }

            double rsum;
            double rpercent;

            // Null values count as 0.
            rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
            rpercent = row["RPERCENT"] == DBNull.Value ? 0 : double.Parse(row["RPERCENT"].ToString());

            // Before a row is removed, its sum and percent are added to the first other row so the total
            // split stays the same. This only happens when both values are non-zero.
            if (rsum != 0 && rpercent != 0 && (dtbindCharge.DataSource as DataTable).Rows.Count > 0)
            {
                double sum1;
                double perc1;

                DataTable tabfirst = dtbindCharge.DataSource as DataTable;
                // With rows A at 300 and 30% and B at 700 and 70%, deleting B sets A to 1000 and
                // 100%. Deleting the first row sends its values to the second row.
                DataRow rowfirst = (tabfirst.Rows[0] == row && tabfirst.Rows.Count > 1) ? tabfirst.Rows[1] : tabfirst.Rows[0];

                sum1 = rowfirst["RSUM"] == DBNull.Value ? 0 : double.Parse(rowfirst["RSUM"].ToString());
                perc1 = rowfirst["RPERCENT"] == DBNull.Value ? 0 : double.Parse(rowfirst["RPERCENT"].ToString());

                rowfirst["RSUM"] = sum1 + rsum;
                rowfirst["RPERCENT"] = perc1 + rpercent;

                rowfirst.Table.AcceptChanges();
            }

            // ISCHANGE 1 marks a row that is not stored yet, so it is only removed from the
            // binding.
            if (int.Parse(row["ISCHANGE"].ToString()) == 1)
            {
                dtbindCharge.RemoveCurrent();
            }
            else
            {
                // Otherwise the stored record is deleted right away through DelCalcReturn. Every
                // row with the same CODE is dropped from tabData and tabCharge, so later
                // IsDataInDB checks no longer see it.
                IPayUni puni = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

                long code = row["CODE"] == DBNull.Value ? 0 : long.Parse(row["CODE"].ToString());

                foreach (DataRow dr in tabData.Rows)
                {
                    if (dr["CODE"].ToString() == code.ToString())
                    {
                        dr.Delete();
                    }
                }

                tabData.AcceptChanges();

                foreach (DataRow dr in tabCharge.Rows)
                {
                    if (dr["CODE"].ToString() == code.ToString())
                    {
                        dr.Delete();
                    }
                }

                tabCharge.AcceptChanges();

                puni.DelCalcReturn(code);

                row["ISCHANGE"] = 3; // Удаление
            }

            // Marks the charge table as changed for OK.
            isChangeChg = true;
        }

        /// <summary>
        /// Switches between the sum view and the percent view.
        /// </summary>
        void tsbSumPerc_Click(object sender, EventArgs e)
        {
            setViewPercent(!getViewPercent());
        }

        /// <summary>
        /// true shows RPERCENT and hides RSUM, and false does the reverse. The flag is kept in
        /// tsbSumPerc.Tag, where CalculateList reads it to decide whether charge amounts follow the
        /// percents or the stored sums.
        /// </summary>
        private void setViewPercent(bool check)
        {
            ugCharge.DisplayLayout.Bands[0].Columns["RSUM"].Hidden = check;
            ugCharge.DisplayLayout.Bands[0].Columns["RPERCENT"].Hidden = !check;

            tsbSumPerc.Tag = check;
        }

        /// <summary>
        /// setViewPercent sets the Tag first in the Load handler; a null Tag would throw here.
        /// </summary>
        private bool getViewPercent()
        {
            return Boolean.Parse(tsbSumPerc.Tag.ToString());
        }

        #endregion

        #region Загрузка данных        

        /// <summary>
        /// Creates the four tables, loads the person's stored rows and fills the tables in order.
        /// Deductions come first, so lstDeducate is ready when loadPayCurr asks getDeducate for it.
        /// </summary>
        private void loadData(long idpers)
        {
            tabDeducate = new DataTable();

            Env.Instance().Unit.AddColumn(tabDeducate, "CODE", typeof(Int64), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabDeducate, "CHECK", typeof(Boolean), string.Empty, false, false, false, false, false);
            Env.Instance().Unit.AddColumn(tabDeducate, "CDVO", typeof(int), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabDeducate, "NUM", typeof(string), "Код", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabDeducate, "NAME", typeof(string), "Найменування", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabDeducate, "ISCHANGE", typeof(int), string.Empty, 0, false, true, false, false);

            tabCharge = new DataTable();

            Env.Instance().Unit.AddColumn(tabCharge, "CODE", typeof(Int64), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabCharge, "CDVO", typeof(int), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabCharge, "NUM", typeof(string), "Код", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabCharge, "NAME", typeof(string), "Найменування", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabCharge, "RSUM", typeof(Double), "Сума", 0, false, false, false, true, Infragistics.Win.HAlign.Right);
            Env.Instance().Unit.AddColumn(tabCharge, "RPERCENT", typeof(Double), "Відсоток", 0, false, false, false, true, Infragistics.Win.HAlign.Right);
            Env.Instance().Unit.AddColumn(tabCharge, "ISCHANGE", typeof(int), string.Empty, 0, false, true, false, false);

            tabPayCurr = new DataTable();

            Env.Instance().Unit.AddColumn(tabPayCurr, "PERIOD", typeof(string), "Період", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabPayCurr, "CDVO", typeof(int), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabPayCurr, "NUM", typeof(string), "Код", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabPayCurr, "NAME", typeof(string), "Найменування", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabPayCurr, "RSUM", typeof(Double), "Сума", 0, false, false, true, true, Infragistics.Win.HAlign.Right);

            tabPayCalc = new DataTable();

            Env.Instance().Unit.AddColumn(tabPayCalc, "PERIOD", typeof(string), "Період", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabPayCalc, "CDVO", typeof(int), "Код", 0, true, true, false, false);
            Env.Instance().Unit.AddColumn(tabPayCalc, "NUM", typeof(string), "Код", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabPayCalc, "NAME", typeof(string), "Найменування", string.Empty, true, false, false, false);
            Env.Instance().Unit.AddColumn(tabPayCalc, "RSUM", typeof(Double), "Сума", 0, false, false, true, true, Infragistics.Win.HAlign.Right);

            IPayUni puni = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            // A single table holds both charge and deduction codes; the loaders split it by VoItem
            // type.
            tabData = puni.GetCalcReturn(idpers);

            loadDeducate(tabDeducate, tabData);
            loadCharge(tabCharge, tabData, false);
            loadPayCurr(tabPayCurr);
        }

        /// <summary>
        /// Refills a charge table. When tabData has no charge-type rows it seeds default rows with
        /// ISCHANGE 1; otherwise it adds one row per distinct stored charge code, with its stored
        /// CODE and ISCHANGE 0.
        /// </summary>
        private void loadCharge(DataTable tab, DataTable tab_data, bool inbase)
        {
            lstCharge.Clear();

            tab.Rows.Clear();

            HAS_DATA dt = IsDataInDB(tab_data);

            string num_node;
            string name;

            if (!(dt == HAS_DATA.H_CHARGE || dt == HAS_DATA.H_ALL))
            {
                // The default is the person's own charge code with its text from the person row.
                // When that code is 0, loadVo adds every code of the advance group instead.
                if (_SysPayment != 0)
                {
                    num_node = _RowLS[Env.Instance().Unit.ZrpLicSchet.CDVOCHARColumn.ColumnName] == DBNull.Value ? string.Empty : _RowLS.CDVOCHAR;
                    name = _RowLS[Env.Instance().Unit.ZrpLicSchet.CDVONAMEColumn.ColumnName] == DBNull.Value ? string.Empty : _RowLS.CDVONAME;

                    AddRow(tab, 0, true, _SysPayment, num_node, name, 0, 0, 1);

                    lstCharge.Add(_SysPayment);
                }
                else
                {
                    loadVo(tab, lstCharge, VO_NUM.Avans, 0, 0, 1);
                }

                // This early return leaves nudSum.Tag unchanged.
                return;
            }

            int cdvo;
            long code;
            VoItem voitem;

            double dexec = 0;

            double rsum;
            double rpercent;

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

            // Rows without CDVO are skipped, and CODE must parse as a number.
            foreach (DataRow dr in tab_data.Rows)
            {
                if (dr["CDVO"] == DBNull.Value)
                {
                    continue;
                }

                code = long.Parse(dr["CODE"].ToString());
                cdvo = int.Parse(dr["CDVO"].ToString());

                rsum = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());
                rpercent = dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString());

                // Each stored RSUM is added to the total before the type check, so deduction rows
                // count too.
                dexec += rsum;

                voitem = envr._Vo.GetVo(cdvo);

                // Only charge types are shown, once per code. Sums and percents are copied only
                // when inbase is true; the first load uses zeros.
                if (voitem != null && voitem.Vo_type == VO_TYPE.Charge && !lstCharge.Contains(cdvo))
                {
                    AddRow(tab, code, true, cdvo, voitem.Charcode, voitem.Name, (inbase ? rsum : 0), (inbase ? rpercent : 0), 0);
                    lstCharge.Add(cdvo);
                }
            }

            // The load button reads this back as the stored target.
            nudSum.Tag = dexec;
        }

        /// <summary>
        /// Lists every deduction code of the three deduction groups and sets CHECK and CODE from
        /// the stored rows.
        /// </summary>
        private void loadDeducate(DataTable tab, DataTable tab_data)
        {
            VoItem voitem;
            bool check;

            // When stored deductions exist, rows start unchecked with ISCHANGE 0 and only the
            // stored codes become checked. Without them, every row starts checked with ISCHANGE 1,
            // so saving inserts them all.
            HAS_DATA dt = IsDataInDB(tab_data);
            if (dt == HAS_DATA.H_DEDUCATE || dt == HAS_DATA.H_ALL)
            {
                check = false;
            }
            else
            {
                check = true;
            }

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

            List<VO_NUM> vonums = new List<VO_NUM>();
            vonums.Add(VO_NUM.PeriodPayment);
            vonums.Add(VO_NUM.Uderjanie);
            vonums.Add(VO_NUM.KeepSopute);

            foreach (VO_NUM vonum in vonums)
            {
                foreach (int cdvo in envr._Vo.GetVoByMethod(vonum, envr._Methods.GetVOMethods(vonum)))
                {
                    // lstDeducate keeps each code once across the three groups; loadData calls
                    // this method once per form.
                    if (!lstDeducate.Contains(cdvo))
                    {
                        voitem = envr._Vo.GetVo(cdvo);

                        if (voitem == null)
                        {
                            continue;
                        }

                        AddRow(tab, 0, check, cdvo, voitem.Charcode, voitem.Name, 0, 0, (check == true ? 1 : 0));

                        lstDeducate.Add(cdvo);
                    }
                }
            }

            // Each listed row takes the CODE of the first stored row with the same CDVO and
            // becomes checked.
            if (dt == HAS_DATA.H_DEDUCATE || dt == HAS_DATA.H_ALL)
            {
                long code;

                int cdvo_tab;
                int cdvo_base;

                foreach (DataRow dr in tab.Rows)
                {
                    cdvo_tab = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                    foreach (DataRow dr_data in tab_data.Rows)
                    {
                        code = long.Parse(dr_data["CODE"].ToString());
                        cdvo_base = dr_data["CDVO"] == DBNull.Value ? 0 : int.Parse(dr_data["CDVO"].ToString());

                        if (cdvo_tab == cdvo_base)
                        {
                            dr["CODE"] = code;
                            dr["CHECK"] = true;

                            break;
                        }
                    }
                }

                // Accepting makes these values the baseline. ISCHANGE stays 0, so only a later
                // click marks these rows for saving.
                tab.AcceptChanges();
            }
        }

        /// <summary>
        /// Adds every code of a group not yet in lstVo, dividing the given sum and percent by the
        /// number of codes the group returns and passing the result through FrmSum with 2 decimals.
        /// That number includes codes that are skipped later.
        /// </summary>
        private void loadVo(DataTable tab, List<int> lstVo, VO_NUM num, double rsum, double rpercent, int ischange)
        {
            VoItem voitem;

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;
            List<int> lstvo = envr._Vo.GetVoByMethod(num, envr._Methods.GetVOMethods(num));

            if (lstvo.Count > 1)
            {
                rsum = Env.Instance().Utils.FrmSum(rsum / lstvo.Count, 2);
                rpercent = Env.Instance().Utils.FrmSum(rpercent / lstvo.Count, 2);
            }

            foreach (int cdvo in lstvo)
            {
                if (!lstVo.Contains(cdvo))
                {
                    voitem = envr._Vo.GetVo(cdvo);

                    if (voitem == null)
                    {
                        continue;
                    }

                    // Rows added here are unchecked and take the caller's ISCHANGE.
                    AddRow(tab, 0, false, cdvo, voitem.Charcode, voitem.Name, rsum, rpercent, ischange);

                    lstVo.Add(cdvo);
                }
            }
        }

        /// <summary>
        /// Creates a detached new row from the table; addRow fills it and adds it.
        /// </summary>
        private void AddRow(DataTable tab, long code, bool check, int cdvo, string charcode, string name, double rsum, double rpercent, int ischange)
        {
            addRow(tab.NewRow(), code, check, cdvo, charcode, name, rsum, rpercent, ischange);
        }

        /// <summary>
        /// Takes the row from the BindingSource's AddNew, so the bound grid sees the addition.
        /// </summary>
        private void AddRow(BindingSource bind, long code, bool check, int cdvo, string charcode, string name, double rsum, double rpercent, int ischange)
        {
            addRow((bind.AddNew() as DataRowView).Row, code, check, cdvo, charcode, name, rsum, rpercent, ischange);
        }

        /// <summary>
        /// Fills a charge or deduction row and adds it. CODE, CDVO, NUM, NAME and ISCHANGE must
        /// exist in the table; CHECK, RSUM and RPERCENT are written only where the column exists,
        /// so one method serves both tables.
        /// </summary>
        private void addRow(DataRow row_add, long code, bool check, int cdvo, string charcode, string name, double rsum, double rpercent, int ischange)
        {
            row_add["CODE"] = code;
            if (row_add.Table.Columns.Contains("CHECK"))
            {
                row_add["CHECK"] = check;
            }
            row_add["CDVO"] = cdvo;
            row_add["NUM"] = charcode;
            row_add["NAME"] = name;
            row_add["ISCHANGE"] = ischange;

            if (row_add.Table.Columns.Contains("RSUM")) { row_add["RSUM"] = rsum; }
            if (row_add.Table.Columns.Contains("RPERCENT")) { row_add["RPERCENT"] = rpercent; }
            // AcceptChanges after each add leaves every row Unchanged, so RowState cannot tell new
            // rows apart; ISCHANGE carries that information instead.
            row_add.Table.Rows.Add(row_add);
            row_add.Table.AcceptChanges();
        }

        /// <summary>
        /// Same pattern for the payment tables, whose rows hold a PERIOD text instead of CODE and
        /// ISCHANGE.
        /// </summary>
        private void AddRowPay(DataTable tab, DateTime period, int cdvo, string charcode, string name, double rsum)
        {
            addRowPay(tab.NewRow(), period, cdvo, charcode, name, rsum);
        }

        private void addRowPay(DataRow row_add, DateTime period, int cdvo, string charcode, string name, double rsum)
        {
            // The period is stored as text from PeriodByDate; a null DT_RP arrives here as
            // DateTime.MinValue.
            row_add["PERIOD"] = Env.Instance().Utils.PeriodByDate(period);
            row_add["CDVO"] = cdvo;
            row_add["NUM"] = charcode;
            row_add["NAME"] = name;
            row_add["RSUM"] = rsum;

            row_add.Table.Rows.Add(row_add);
            row_add.Table.AcceptChanges();
        }

        #endregion

        #region Видобразование списка нарахування

        /// <summary>
        /// Добавить сумму в один из статей нарахування
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="tab_data"></param>
        /// <param name="row_curr"></param>
        /// <param name="dCharge"></param>
        /// <param name="val"></param>
        /// <param name="column"></param>
        private void SetSumCharge(DataTable tab, DataTable tab_data, DataRow row_curr, double dCharge, double val, string column)
        {
            // Works in two modes. With row_curr null, the target dCharge is spread over the whole
            // table by percent. With a row given, that row takes val in the named column and the
            // other rows are fitted into the remainder. Both modes write RSUM and RPERCENT
            // together and mark the rows they change.
            int cdvo;
            int countrow = 0;

            double dPercent = 0;
            double dSum = 0;

            // The split is about to change, so the previous result is dropped; Execute then
            // recalculates if OK is pressed before a new pass succeeds.
            dcExec.Clear();
            tabPayCalc.Rows.Clear();
            dExecSum = 0;

            // Корректировка таблицы нарахування

            // Распределить сумму по позициям, относительно процентного соотношения в таблице для анализа
            // row_curr - null - то берем целую таблицу
            if (row_curr == null)
            {
                HAS_DATA dt = IsDataInDB(tab_data);

                foreach (DataRow dr in tab.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        countrow++;
                    }
                }

                if (countrow > 0)
                {
                    // Equal share per live row: with three rows this is 100 / 3 at two decimals,
                    // 33.33.
                    dPercent = Env.Instance().Utils.FrmSum((100.0 / countrow), 2);
                }

                // When stored charges exist, each row gets the stored percent of its code from
                // tabData, or the equal share when that percent is 0. If any row already has a
                // non-zero percent, the loop stops and RejectChanges undoes what it wrote, so
                // existing percents win.
                if (dt == HAS_DATA.H_CHARGE || dt == HAS_DATA.H_ALL)
                {                    
                    if (dCharge != 0)
                    {
                        // Эта проверка нужна, то такая запись если будет
                        // если возникнет случай, если сумма нарахування равняется 1-ой копейке:
                        // Сумма 0.01, и 2 записи по 50%, и обе по 0.01 коп будет уходить в утримання - это по идее не гуд
                        bool db_percent = false;

                        foreach (DataRow dr in tab.Rows)
                        {
                            if (dr.RowState == DataRowState.Deleted)
                            {
                                continue;
                            }

                            if ((dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString())) != 0)
                            {
                                db_percent = true;

                                break;
                            }

                            cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                            foreach (DataRow dr_data in tab_data.Rows)
                            {
                                if (cdvo == (dr_data["CDVO"] == DBNull.Value ? 0 : int.Parse(dr_data["CDVO"].ToString())))
                                {
                                    double data_percent = dr_data["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr_data["RPERCENT"].ToString());

                                    if (data_percent == 0)
                                    {
                                        data_percent = dPercent;
                                    }

                                    dr["RPERCENT"] = data_percent;

                                    break;
                                }
                            }
                        }

                        if (db_percent)
                        {
                            // RejectChanges returns the table's pending changes to the values of
                            // the last AcceptChanges.
                            tab.RejectChanges();
                        }
                        else
                        {
                            tab.AcceptChanges();
                        }
                    }
                }

                foreach (DataRow dr in tab.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    // With stored charges each row keeps its own percent; without them every row
                    // gets the equal share. The sum is the target times the percent over 100, so
                    // 1000 at 33.33 gives 333.30.
                    if (dt == HAS_DATA.H_CHARGE || dt == HAS_DATA.H_ALL)
                    {
                        dPercent = dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString());
                    }

                    if (dPercent == 0)
                    {
                        dSum = 0;
                    }
                    else
                    {
                        dSum = Env.Instance().Utils.FrmSum(dCharge * dPercent / 100, 2);
                    }

                    dr["RSUM"] = dSum;
                    dr["RPERCENT"] = dPercent;

                    // ISCHANGE 0 becomes 2; rows already at 1 or 3 keep their value.
                    if (int.Parse(dr["ISCHANGE"].ToString()) == 0)
                    {
                        dr["ISCHANGE"] = 2;    // Значение введено или изменено
                    }

                    isChangeChg = true;
                }

                tab.AcceptChanges();
            }
            else
            {
                // Single-row mode. For RSUM the percent is val*100/target and the remainder is
                // target minus val; for RPERCENT the sum is target*val/100 and the remainder is
                // 100 minus val. A target of 1000 with 400 typed gives 40 percent and a remainder
                // of 600.
                int cdvo_curr = row_curr["CDVO"] == DBNull.Value ? 0 : int.Parse(row_curr["CDVO"].ToString());

                double dsum;
                double dperc;

                double dOst;

                if (column == "RSUM")
                {
                    if (dCharge == 0)
                    {
                        dperc = 0;
                    }
                    else
                    {
                        dperc = Env.Instance().Utils.FrmSum((val * 100) / dCharge, 2);
                    }

                    dsum = val;

                    dOst = dCharge - dsum;
                }
                else
                {
                    if (dCharge == 0)
                    {
                        dsum = 0;
                    }
                    else
                    {
                        dsum = Env.Instance().Utils.FrmSum((dCharge * val / 100), 2);
                    }

                    dperc = val;

                    dOst = 100 - dperc;
                }

                row_curr["RSUM"] = dsum;
                row_curr["RPERCENT"] = dperc;

                if (int.Parse(row_curr["ISCHANGE"].ToString()) == 0)
                {
                    row_curr["ISCHANGE"] = 2;    // Значение введено или изменено
                }

                row_curr.Table.AcceptChanges();

                isChangeChg = true;

                // The other rows are walked in table order and matched by CDVO, so every row
                // sharing the edited code is skipped. A row keeps its value while it fits in the
                // remainder; the first row that reaches the remainder takes what is left, and
                // later rows get 0. With a remainder of 600, B at 300 and C at 500, B keeps 300, C
                // drops to 300, and any further row gets 0.
                foreach (DataRow dr in tab.Rows)
                {
                    cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                    if (cdvo == cdvo_curr)
                    {
                        continue;
                    }

                    // A zero target zeroes every other row.
                    if (dCharge == 0)
                    {
                        dr["RSUM"] = 0;
                        dr["RPERCENT"] = 0;

                        if (int.Parse(dr["ISCHANGE"].ToString()) == 0)
                        {
                            dr["ISCHANGE"] = 2;    // Значение введено или изменено
                        }

                        continue;
                    }

                    if (column == "RSUM")
                    {
                        // Rows that fit keep both their values; only the edited column is compared
                        // with the remainder.
                        dsum = double.Parse(dr[column].ToString());

                        if ((dOst - dsum) <= 0)
                        {
                            if (dOst == 0)
                            {
                                dsum = dperc = 0;
                            }
                            else
                            {
                                dsum = dOst;

                                if (dCharge == 0)
                                {
                                    dperc = 0;
                                }
                                else
                                {
                                    dperc = Env.Instance().Utils.FrmSum((dsum * 100) / dCharge, 2);
                                }

                                dOst = 0;
                            }

                            dr["RSUM"] = dsum;
                            dr["RPERCENT"] = dperc;

                            if (int.Parse(dr["ISCHANGE"].ToString()) == 0)
                            {
                                dr["ISCHANGE"] = 2;    // Значение введено или изменено
                            }

                            continue;
                        }
                        else
                        {
                            dOst = dOst - dsum;
                        }
                    }
                    else
                    {
                        dperc = double.Parse(dr[column].ToString());

                        if ((dOst - dperc) <= 0)
                        {
                            if (dOst == 0)
                            {
                                dsum = dperc = 0;
                            }
                            else
                            {
                                dperc = dOst;

                                if (dCharge == 0)
                                {
                                    dsum = 0;
                                }
                                else
                                {
                                    dsum = Env.Instance().Utils.FrmSum((dCharge * dperc / 100), 2);
                                }

                                dOst = 0;
                            }

                            dr["RSUM"] = dsum;
                            dr["RPERCENT"] = dperc;

                            if (int.Parse(dr["ISCHANGE"].ToString()) == 0)
                            {
                                dr["ISCHANGE"] = 2;    // Значение введено или изменено
                            }

                            continue;
                        }
                        else
                        {
                            dOst = dOst - dperc;
                        }
                    }
                }

                // If the other rows did not use up the remainder, the step below adds it to the
                // first other row.
                tab.AcceptChanges();

                // Если остаток не равен нулю - то добавляем его на первую позицию
                if (dOst > 0)
                {
                    // A remainder of 100 on a row at 300, with a target of 1000, gives 400 and 40
                    // percent; only one row receives the remainder.
                    foreach (DataRow dr in tab.Rows)
                    {
                        cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                        if (cdvo == cdvo_curr)
                        {
                            continue;
                        }

                        if (column == "RSUM")
                        {
                            dsum = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());
                            dsum = dsum + dOst;

                            if (dCharge == 0)
                            {
                                dperc = 0;
                            }
                            else
                            {
                                dperc = Env.Instance().Utils.FrmSum((dsum * 100) / dCharge, 2);
                            }
                        }
                        else
                        {
                            dperc = dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString());
                            dperc = dperc + dOst;
                            dsum = Env.Instance().Utils.FrmSum((dCharge * dperc / 100), 2);
                        }

                        dr["RSUM"] = dsum;
                        dr["RPERCENT"] = dperc;

                        if (int.Parse(dr["ISCHANGE"].ToString()) == 0)
                        {
                            dr["ISCHANGE"] = 2;    // Значение введено или изменено
                        }

                        dr.Table.AcceptChanges();

                        break;
                    }
                }
            }
        }
        #endregion

        #region Табличная часть Удержаний

        /// <summary>
        /// Действие по нажатия клавиши "Сохранить" (для табличных часов)
        /// </summary>
        /// <param name="tab"></param>
        private void SaveCalcReturn(DataTable tab)
        {
            // Writes each row according to ISCHANGE. Values 1 and 2 insert when CODE is 0 and
            // update otherwise, 3 deletes by CODE, and 0 or null leaves the row alone. Rows hidden
            // by the filter are included. Deduction rows have no RSUM or RPERCENT columns, so they
            // are saved with 0 for both.
            long code;

            int cdvo;
            int ischange;

            double rsum;
            double rpercent;

            IPayUni puni = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            foreach (DataRow dr in tab.Rows)
            {
                rsum = rpercent = 0;

                code = dr["CODE"] == DBNull.Value ? 0 : long.Parse(dr["CODE"].ToString());
                cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                if (dr.Table.Columns.Contains("RSUM"))
                {
                    rsum = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());
                }

                if (dr.Table.Columns.Contains("RPERCENT"))
                {
                    rpercent = dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString());
                }

                ischange = dr["ISCHANGE"] == DBNull.Value ? 0 : int.Parse(dr["ISCHANGE"].ToString());

                switch (ischange)
                {
                    case 1:     // Не учитывать
                    case 2:     // Значение введено или изменено
                        {
                            if (code == 0)
                            {
                                puni.AddCalcReturn(_IDPers, cdvo, rsum, rpercent);
                            }
                            else
                            {
                                puni.UpdCalcReturn(code, cdvo, rsum, rpercent);
                            }
                            break;
                        }
                    case 3:     // Удаление
                        {
                            puni.DelCalcReturn(code);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Which kinds of codes a table holds, as found by IsDataInDB: none, only charges, only
        /// deductions, or both.
        /// </summary>
        enum HAS_DATA
        {
            H_ABSENT,
            H_CHARGE,
            H_DEDUCATE,
            H_ALL
        }
        /// <summary>
        /// Проверяет, есть ли требуемые данные в базе
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        private HAS_DATA IsDataInDB(DataTable tab)
        {
            // Scans every row and looks up its VoItem. Unknown codes and rows without CDVO count
            // as neither kind, so an empty table gives H_ABSENT, and a table with one charge code
            // and one deduction code gives H_ALL.
            HAS_DATA dt = HAS_DATA.H_ABSENT;

            bool ischarge = false;
            bool isdeducate = false;

            int cdvo;

            VoItem voitem;

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

            foreach (DataRow dr in tab.Rows)
            {
                cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                voitem = envr._Vo.GetVo(cdvo);

                if (voitem != null)
                {
                    if (voitem.Vo_type == VO_TYPE.Charge)
                    {
                        ischarge = true;
                    }

                    if (voitem.Vo_type == VO_TYPE.Deducted)
                    {
                        isdeducate = true;
                    }
                }
            }

            if (ischarge && !isdeducate)
            {
                dt = HAS_DATA.H_CHARGE;
            }
            else if (!ischarge & isdeducate)
            {
                dt = HAS_DATA.H_DEDUCATE;
            }
            else if (ischarge & isdeducate)
            {
                dt = HAS_DATA.H_ALL;
            }

            return dt;
        }

        /// <summary>
        /// Returns the field itself, so callers share the same list; it is built from the three
        /// deduction groups only when it is empty.
        /// </summary>
        private List<int> getDeducate()
        {
            if (lstDeducate.Count == 0)
            {
                EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

                List<VO_NUM> vonums = new List<VO_NUM>();
                vonums.Add(VO_NUM.PeriodPayment);
                vonums.Add(VO_NUM.Uderjanie);
                vonums.Add(VO_NUM.KeepSopute);

                foreach (VO_NUM vonum in vonums)
                {
                    foreach (int cdvo in envr._Vo.GetVoByMethod(vonum, envr._Methods.GetVOMethods(vonum)))
                    {
                        if (!lstDeducate.Contains(cdvo))
                        {
                            lstDeducate.Add(cdvo);
                        }
                    }
                }
            }

            return lstDeducate;
        }

        /// <summary>
        /// Distinct CDVO codes of the checked deduction rows; these are the deductions that
        /// CalculateList totals.
        /// </summary>
        private List<int> getTabDeducate()
        {
            int cdvo;
            List<int> lstSelected = new List<int>();

            foreach (DataRow dr in tabDeducate.Rows)
            {
                if ((dr["CHECK"] == DBNull.Value ? false : Boolean.Parse(dr["CHECK"].ToString())))
                {
                    cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                    if (!lstSelected.Contains(cdvo))
                    {
                        lstSelected.Add(cdvo);
                    }
                }
            }

            return lstSelected;
        }

        #endregion

        #region Расчет "Поточная выплата" и "Расчетная выплата"

        /// <summary>
        /// Fills the current-payment table from the period's calculations, keeping only deduction
        /// codes. When PeriodPayment is non-zero, codes of that group that are missing from the
        /// period are forecast for the next month.
        /// </summary>
        private void loadPayCurr(DataTable tab)
        {
            int cdvo;

            VoItem voitem;

            double rsum;
            DateTime dt_rp;

            List<int> lstdeducate = getDeducate();

            tab.Rows.Clear();

            // Calculations for the person in the current calculation period; each row is read for
            // CDVO, DT_RP and RSUM.
            DataTable tabpay = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).GetCalculationsForPeriod(_IDPers, Params.Param.CalcPeriod);

            List<int> cdvoperiod;
            IPayEnvr ienvr = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
            EnvrObjItem envr = ienvr.GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

            // Codes of the PeriodPayment group; the loop below removes those seen in the period,
            // leaving only the missing ones.
            cdvoperiod = envr._Vo.GetVoByMethod(VO_NUM.PeriodPayment, envr._Methods.GetVOMethods(VO_NUM.PeriodPayment));

            foreach (DataRow dr in tabpay.Rows)
            {
                cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                if (!lstdeducate.Contains(cdvo))
                {
                    continue;
                }

                voitem = envr._Vo.GetVo(cdvo);

                if (voitem == null)
                {
                    continue;
                }

                dt_rp = dr["DT_RP"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(dr["DT_RP"].ToString());
                rsum = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());

                AddRowPay(tab, dt_rp, cdvo, voitem.Charcode, voitem.Name, rsum);
                
                if (Params.Param.PeriodPayment != 0 && cdvoperiod.Contains(cdvo))
                {
                    cdvoperiod.Remove(cdvo);
                }
            }

            // Проверка ВО, которые в текущем месяце не действуют, но на следующий срабатывают
            if (Params.Param.PeriodPayment != 0 && cdvoperiod.Count > 0)
            {
                // Only missing codes that have a deduction entry for the person are forecast.
                Dictionary<int, LicDeducateItem> dclics = new Dictionary<int, LicDeducateItem>();
                foreach (KeyValuePair<int, LicDeducateItem> kvp in ienvr.GetPersonDeducate(Globals.CurrentFirm, _IDPers))
                {
                    if (cdvoperiod.Contains(kvp.Key))
                    {
                        dclics.Add(kvp.Key, kvp.Value);
                    }
                }

                if (dclics.Count > 0)
                {
                    // Проверка на следующий период
                    dt_rp = Params.Param.CalcPeriod.AddMonths(1);
                    Dictionary<int, LicVoItem> dcItems;

                    foreach (KeyValuePair<int, LicDeducateItem> kvp in dclics)
                    {
                        cdvo = kvp.Key;

                        // Each code is calculated alone, in its own dictionary built from the
                        // person's stored entry, and CalculateExplan fills its Result by reference
                        // for the next month.
                        dcItems = new Dictionary<int, LicVoItem>();

                        LicVoItem licvoitem = new LicVoItem(0
                                                          , kvp.Value.CodeRec
                                                          , cdvo
                                                          , VO_TYPE.Deducted
                                                          , kvp.Value.Vo_const
                                                          , kvp.Value.Dt_beg
                                                          , kvp.Value.Dt_end
                                                          , kvp.Value.Class_vo
                                                          , kvp.Value.Days
                                                          , kvp.Value.Hours
                                                          , kvp.Value.Percent
                                                          , kvp.Value.Rsum
                                                          , kvp.Value.Account
                                                          , kvp.Value.Graphic
                                                          , 0
                                                          , 0
                                                          , kvp.Value.Tinrecipient
                                                          , kvp.Value.Namerecipient
                                                          , kvp.Value.Iscalcall
                                                          , kvp.Value.Dt_beg
                                                          , kvp.Value.Dt_end
                                                          , 0
                                                          );
                        dcItems.Add(cdvo, licvoitem);

                        Env.Instance().EnvCalc.CalculateExplan(_CalcPaper.GetPerson(), dt_rp, ref dcItems, CALC_ENTER.NEWREC);

                        voitem = envr._Vo.GetVo(cdvo);

                        // Forecast rows carry the next month as their period.
                        if (voitem != null)
                            AddRowPay(tab, dt_rp, cdvo, voitem.Charcode, voitem.Name, dcItems[cdvo].Result);
                    }
                }
            }
        }

        /// <summary>
        /// Total RSUM of a table, with null counting as 0.
        /// </summary>
        private double getSumPay(DataTable tab)
        {
            double rsum = 0;
            foreach (DataRow dr in tab.Rows)
            {
                rsum += dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());
            }

            return rsum;
        }

        #endregion

        #region вычисление 

        /// <summary>
        /// Searches for charge amounts at which the selected deductions add up to the target in
        /// nudSum. Charges are fed to the calculation engine and the result is compared with the
        /// target. The base is then moved by doubling, halving or bisection until the two match,
        /// the result stalls, or 100 passes have run. An accepted result fills dcExec and
        /// tabPayCalc and returns true.
        /// </summary>
        private bool CalculateList()
        {
            bool isExec = false;

            int cdvo;

            int count_step = 0;
            int pos_progress = 0;

            int count_recalc = 0;
            // The loop stops once the result has repeated the previous pass more than 7 times in a
            // row, that is, 8 equal results after the first pass.
            int max_count_recalc = 7;

            double dsum_curr = 0;
            double dsum = 0;
            double dsum_pay = 0;

            double dexec;

            // Bracket of bases: dMinBase is the lowest base whose result overshot the target, and
            // dMaxBase is the highest one that fell short. The extreme initial values mean that no
            // bound has been found yet.
            double dMaxBase = Double.MinValue;
            double dMinBase = Double.MaxValue;

            VoItem voitem;

            Dictionary<int, LicVoItem> dcitems_expl = new Dictionary<int, LicVoItem>();
            List<int> lstselected;
            List<int> lstexcluded;

            Dictionary<long, Dictionary<long, CalculateItem>> dclist = null;

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;

            dexec = Convert.ToDouble(nudSum.Value);

            // A zero target returns false at once, without any calculation.
            if (dexec == 0)
            {
                return isExec;
            }

            lstselected = getTabDeducate();
            lstexcluded = envr._Vo.GetVoByMethod(VO_NUM.PeriodPayment, envr._Methods.GetVOMethods(VO_NUM.PeriodPayment));

            // Already calculated payments of selected deductions outside the PeriodPayment group
            // are totalled; if they exceed the target, a message is shown and false is returned.
            // With 1200 already deducted and a target of 1000, nothing is calculated.
            foreach (DataRow dr in tabPayCurr.Rows)
            {
                cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                if (lstselected.Contains(cdvo) && !lstexcluded.Contains(cdvo))
                {
                    dsum_pay = dsum_pay + (dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString()));
                }
            }

            if (dsum_pay > dexec)
            {
                MsgBox.Show("Неможливо виконати  коригування,  тому  що задана сума для\nрозрахунку перевищує суму утримань, які вже виплачені і не\nможуть бути змінені,  і  сальдо  при  виплаті буде від'ємним", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return isExec;
            }

            dsum_pay = getSumPay(tabCharge);

            double mult;

            double rbase = 0;   // База, от которой расчитывается коэффициент корректировки

            // rbase is the sum of every charge row's RSUM, rows marked for deletion included, and
            // mult scales it to the target: rbase 500 with a target of 1000 gives mult 2. With
            // rbase 0, mult stays 1.
            foreach (DataRow dr in tabCharge.Rows)
            {
                if (dr["CDVO"] != DBNull.Value)
                {
                    cdvo = int.Parse(dr["CDVO"].ToString());

                    double rsum1 = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());

                    rbase = rbase + rsum1;
                }
            }

            mult = 1;
            if (dexec != 0 && rbase != 0)
            {
                mult = dexec / rbase;
            }

            // The starting base equals the target whenever rbase is non-zero, and is 0 otherwise.
            dsum_pay = rbase * mult;

            double dsum1;

            foreach (DataRow dr in tabCharge.Rows)
            {
                if (dr["CDVO"] != DBNull.Value)
                {
                    cdvo = int.Parse(dr["CDVO"].ToString());

                    dsum1 = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());

                    dsum1 = dsum1 * mult;

                    // Each charge with a known VoItem becomes a charge item carrying its scaled
                    // amount; codes must be unique in tabCharge, because Add rejects a duplicate
                    // key.
                    voitem = envr._Vo.GetVo(cdvo);
                    if (voitem != null)
                    {
                        LicVoItem volic = new LicVoItem(cdvo
                                                      , 0
                                                      , cdvo
                                                      , VO_TYPE.Charge
                                                      , false
                                                      , DateTime.MinValue
                                                      , DateTime.MinValue
                                                      , 0
                                                      , 0
                                                      , 0
                                                      , 0
                                                      , dsum1
                                                      , string.Empty
                                                      , 0
                                                      , 0
                                                      , 0
                                                      , string.Empty
                                                      , string.Empty
                                                      , true
                                                      , true
                                                      , DateTime.MinValue
                                                      , DateTime.MinValue
                                                      );

                        dcitems_expl.Add(cdvo, volic);
                    }
                }
            }

            // Получение данных по нарахувань (с необходимыми параметрами)
            Dictionary<int, LicVoItem> dcCharge = EnvrManager.Instance()._PersonService.GetCalculateVo(envr, _CalcPaper.GetPerson().CODE, _CalcPaper.GetPerson().CDVO, null);

            // Copies the stored Code and Vo_const of the person's matching charges onto the items.
            foreach (KeyValuePair<int, LicVoItem> kvp in dcitems_expl)
            {
                foreach (KeyValuePair<int, LicVoItem> kvp1 in dcCharge)
                {
                    if (kvp.Value.Cdvo == kvp1.Value.Cdvo)
                    {
                        kvp.Value.Code = kvp1.Value.Code;
                        kvp.Value.Vo_const = kvp1.Value.Vo_const;
                    }
                }
            }

            // initProgress clears breakProgress, so only a Cancel during this run can stop it.
            initProgress();

            // Страховка, на случай какого-то аварийного выхода из цикла?
            try
            {
                // dsum and dexec are compared as exact doubles. The loop ends on an exact match or
                // through one of the breaks below, and 100 passes is the limit.
                while (dsum != dexec && count_step < 100)
                {
                    (dclist, dcitems_expl) = Env.Instance().EnvCalc.CalculateList(_CalcPaper.GetPerson(), Params.Param.CalcPeriod, ref dcitems_expl, CALC_ENTER.NEWREC);

                    // Each pass replaces dclist and dcitems_expl with the engine's output and
                    // rebuilds dsum from it.
                    dsum = 0;

                    // With PeriodPayment 0, dsum is the total of the selected deduction items
                    // dated in the calculation period.
                    if (Params.Param.PeriodPayment == 0)
                    {
                        foreach (int cd in lstselected)
                        {
                            if (dclist.ContainsKey(cd))
                            {
                                foreach (KeyValuePair<long, CalculateItem> kvp in dclist[cd])
                                {
                                    if (kvp.Value.Dt_up == Params.Param.CalcPeriod)
                                    {
                                        dsum = dsum + kvp.Value.RSum;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Otherwise, selected deductions outside the PeriodPayment group count for
                        // the period. The flag records whether a PeriodPayment code already has an
                        // item for the next month; if so, dsum stays as summed.
                        bool is_next_period_calc = false;

                        DateTime dt_next = Params.Param.CalcPeriod.AddMonths(1);

                        foreach (int cd in lstselected)
                        {
                            if (dclist.ContainsKey(cd))
                            {
                                foreach (KeyValuePair<long, CalculateItem> kvp in dclist[cd])
                                {
                                    if (kvp.Value.Dt_up == Params.Param.CalcPeriod && !lstexcluded.Contains(cd))
                                    {
                                        dsum = dsum + kvp.Value.RSum;
                                    }

                                    if (kvp.Value.Dt_up == dt_next && lstexcluded.Contains(cd))
                                    {
                                        is_next_period_calc = true;
                                    }
                                }
                            }
                        }

                        // Without such an item, dsum also takes the saldo: charges minus
                        // deductions over every calculated item, with PeriodPayment items set
                        // apart in sum_period.
                        if (!is_next_period_calc)
                        {
                            double sum_charge = 0;
                            double sum_deducate = 0;
                            double saldo = 0;

                            double sum_period = 0;

                            int round_by;

                            foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> kvp in dclist)
                            {
                                voitem = envr._Vo.GetVo((int)kvp.Key);
                                if (voitem != null)
                                {
                                    foreach (KeyValuePair<long, CalculateItem> kvp1 in kvp.Value)
                                    {
                                        if (lstexcluded.Contains((int)kvp.Key))
                                        {
                                            sum_period = sum_period + kvp1.Value.RSum;
                                            continue;
                                        }

                                        if (voitem.Vo_type == VO_TYPE.Charge)
                                        {
                                            sum_charge = sum_charge + kvp1.Value.RSum;
                                            saldo = saldo + kvp1.Value.RSum;
                                        }
                                        else if (voitem.Vo_type == VO_TYPE.Deducted)
                                        {
                                            sum_deducate = sum_deducate + kvp1.Value.RSum;
                                            saldo = saldo - kvp1.Value.RSum;
                                        }
                                    }
                                }
                            }

                            // A hand-entered saldo replaces the computed one whenever getHandSaldo
                            // returns true.
                            if (getHandSaldo(Params.Param.CalcPeriod, out double rsaldo))
                            {
                                saldo = rsaldo;
                            }

                            round_by = 0;

                            // RoundDiscard applies when the person's DATEEND falls within the
                            // calculation month, and RoundWorker otherwise; a null DATEEND is
                            // treated as DateTime.MaxValue.
                            DateTime dateend = _RowLS[Env.Instance().Unit.ZrpLicSchet.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : _RowLS.DATEEND;
                            if (dateend >= Params.Param.CalcPeriod && dateend <= PayInterface.Period.GetLastDay(Params.Param.CalcPeriod))
                            {
                                round_by = Params.Param.RoundDiscard;
                            }
                            else
                            {
                                round_by = Params.Param.RoundWorker;
                            }

                            // With round_by 0 the int cast cuts off the fraction: a saldo of
                            // 1234.56 with sum_period 0 adds 1234.
                            if (round_by == 0)
                            {
                                dsum = dsum + ((int)(saldo - sum_period));
                            }
                            else
                            {
                                dsum = dsum + (saldo - sum_period);
                            }

                            // The total is then stored on the first PeriodPayment code's own item,
                            // the entry keyed by that code inside its own dictionary, which is
                            // created when missing.
                            if (lstexcluded.Count > 0)
                            {
                                long cd_first = lstexcluded[0];

                                DateTime dt;

                                if (Params.Param.PeriodPayment != 0)
                                {
                                    dt = Params.Param.CalcPeriod.AddMonths(1);
                                }
                                else
                                {
                                    dt = Params.Param.CalcPeriod;
                                }

                                if (dclist.ContainsKey(cd_first))
                                {
                                    if (dclist[cd_first].ContainsKey(cd_first))
                                    {
                                        dclist[cd_first][cd_first].RSum = dsum;
                                        dclist[cd_first][cd_first].Dt_up = dt;
                                    }
                                    else
                                    {
                                        dclist[cd_first].Add(cd_first, new CalculateItem(dt, dsum));
                                    }
                                }
                                else
                                {
                                    Dictionary<long, CalculateItem> newadd = new Dictionary<long, CalculateItem>();
                                    newadd.Add(cd_first, new CalculateItem(dt, dsum));

                                    dclist.Add(cd_first, newadd);
                                }
                            }
                        }
                    }

                    // Counts consecutive passes whose result did not change.
                    if (count_step > 0 && dsum == dsum_curr)
                    {
                        count_recalc++;

                        if (count_recalc > max_count_recalc)
                        {
                            setProgress(0, 100, 100);
                            break;
                        }
                    }
                    else
                    {
                        count_recalc = 0;
                    }

                    dsum_curr = dsum;

                    // An exact match fills the bar and stops the loop.
                    if (dsum == dexec)
                    {
                        setProgress(0, 100, 100);
                        break;
                    }

                    double mult1 = 0;

                    // The base of this pass is recorded as an overshoot bound or a shortfall
                    // bound.
                    if (dsum > dexec && dMinBase > dsum_pay)
                    {
                        dMinBase = dsum_pay;
                    }

                    if (dsum < dexec && dMaxBase < dsum_pay)
                    {
                        dMaxBase = dsum_pay;
                    }

                    // With both bounds known, the next base is the bound on the result's side
                    // moved by half the error: a target of 1000, a result of 1100 and dMinBase
                    // 1200 give 1150. A zero result leaves mult1 at 0.
                    if (dMinBase != Double.MaxValue && dMaxBase != Double.MinValue)
                    {
                        if (dsum != 0)
                        {
                            if (dsum > 0)
                            {
                                if (dsum > dexec)
                                {
                                    mult1 = dMinBase + (dexec - dsum) / 2;
                                }
                                else
                                {
                                    mult1 = dMaxBase + (dexec - dsum) / 2;
                                }
                            }
                            else
                            {
                                if (dsum > dexec)
                                {
                                    mult1 = dMinBase + (dexec - dsum) / 2;
                                }
                                else
                                {
                                    mult1 = dMaxBase + (dexec - dsum) / 2;
                                }
                            }
                        }

                        pos_progress = getPos(dexec, dsum, pos_progress);
                    }
                    else
                    {
                        // With only one bound, an overshoot halves the base and a shortfall
                        // doubles it, so a base of 1000 that fell short becomes 2000.
                        if (dMinBase != Double.MaxValue)
                        {
                            mult1 = dMinBase / 2;
                        }

                        if (dMaxBase != Double.MinValue)
                        {
                            mult1 = dMaxBase * 2;
                        }
                    }

                    // A zero base ends the search. This break and the stall break both keep
                    // dclist, so the last pass is taken as the result below when fewer than 100
                    // passes ran.
                    if (mult1 == 0)
                    {
                        break;
                    }

                    // Запись сумм второй раз в dcitems_explan

                    dsum_pay = 0;

                    // Percent view: each charge gets the new base times its percent over 100, so
                    // the amounts follow the grid percents.
                    if (getViewPercent())
                    {
                        foreach (DataRow dr in tabCharge.Rows)
                        {
                            cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                            if (dcitems_expl.ContainsKey(cdvo))
                            {
                                double rperc = dr["RPERCENT"] == DBNull.Value ? 0 : double.Parse(dr["RPERCENT"].ToString());

                                dcitems_expl[cdvo].Rsum = mult1 * rperc / 100;

                                dsum_pay = dsum_pay + dcitems_expl[cdvo].Rsum;
                            }
                        }
                    }
                    else
                    {
                        // Sum view: each charge keeps its share of the scaled stored split,
                        // computed as (RSUM times mult over the target) times the new base and
                        // rounded to cents. Stored 300 with mult 2, a target of 1000 and a base of
                        // 1150 gives 690. dsum_pay becomes the sum of the new amounts and serves
                        // as the base for the next bracket update.
                        foreach (DataRow dr in tabCharge.Rows)
                        {
                            cdvo = dr["CDVO"] == DBNull.Value ? 0 : int.Parse(dr["CDVO"].ToString());

                            if (dcitems_expl.ContainsKey(cdvo))
                            {
                                double rsum1 = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());
                                rsum1 = rsum1 * mult;

                                dcitems_expl[cdvo].Rsum = Math.Round((rsum1 / dexec) * mult1, 2);

                                dsum_pay = dsum_pay + dcitems_expl[cdvo].Rsum;
                            }
                        }
                    }

                    // DoEvents lets the bar repaint and a Cancel click run before breakProgress is
                    // checked.
                    setProgress(0, 100, pos_progress);
                    Application.DoEvents();

                    count_step++;

                    // Cancel drops the pass, so the method returns false.
                    if (breakProgress)
                    {
                        dclist = null;
                        break;
                    }
                }
            }
            catch { dclist = null; }

            // A result is accepted only when dclist is set and fewer than 100 passes ran; running
            // out of passes returns false.
            if (dclist != null && count_step < 100)
            {
                dcExec.Clear();
                tabPayCalc.Rows.Clear();
                dExecSum = dexec;

                // Each final item is marked as a hand sum and given days and hours from a time
                // board: the code's own board when GetParamAsBool for the code and parameter 300
                // is true, and the general board otherwise.
                foreach (KeyValuePair<int, LicVoItem> kvp in dcitems_expl)
                {
                    LicVoItem licvoitem = kvp.Value;
                    licvoitem.IsHandSum = true;

                    licvoitem.Vo_const = kvp.Value.Vo_const;

                    if (envr._Vo.GetParamAsBool(kvp.Key, 300))
                    {
                        BoardItem bitem = _CalcPaper.GetBoard(kvp.Key);
                        licvoitem.Days = (short)bitem.FactTime.Days;
                        licvoitem.Hours = bitem.FactTime.Hours;
                    }
                    else
                    {
                        BoardItem bitem = _CalcPaper.GetBoard();
                        licvoitem.Days = (short)bitem.FactTime.Days;
                        licvoitem.Hours = bitem.FactTime.Hours;
                    }

                    dcExec.Add(kvp.Key, licvoitem);
                }

                // Расчетная сумма по утриманням
                foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> kvp in dclist)
                {
                    // tabPayCalc lists every selected deduction item dated in or after the
                    // calculation period, so next-month items appear too.
                    if (lstselected.Contains((int)kvp.Key))
                    {
                        voitem = envr._Vo.GetVo((int)kvp.Key);

                        if (voitem != null)
                        {
                            foreach (KeyValuePair<long, CalculateItem> kvp1 in kvp.Value)
                            {
                                if (kvp1.Value.Dt_up >= Params.Param.CalcPeriod)
                                {
                                    AddRowPay(tabPayCalc, kvp1.Value.Dt_up, (int)kvp.Key, voitem.Charcode, voitem.Name, kvp1.Value.RSum);
                                }
                            }
                        }
                    }
                }

                isExec = true;
            }

            return isExec;
        }

        #endregion

        #region hand_saldo

        /// <summary>
        /// Sums RSUM over the hand-saldo rows for the HandSaldoParent group codes and returns true
        /// only when some row has a Quantity above 0. With no codes in that group it returns false
        /// without a query. The saldo is summed either way, and CalculateList uses it only when the
        /// method returns true.
        /// </summary>
        private bool getHandSaldo(DateTime dt_rp, out double saldo)
        {
            saldo = 0;
            bool isparent = false;

            EnvrObjItem envr = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(Globals.CurrentFirm) as EnvrObjItem;
            List<int> lstcdvo = envr._Vo.GetVoByMethod(VO_NUM.HandSaldoParent, envr._Methods.GetVOMethods(VO_NUM.HandSaldoParent));

            if (lstcdvo.Count == 0)
            {
                return isparent;
            }

            IPayCalculate ipay = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate;

            foreach (DataRow dr in ipay.GetHandSaldo(_IDPers, dt_rp, lstcdvo, 1).Rows)
            {
                saldo = saldo + (dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString()));

                if ((dr["Quantity"] == DBNull.Value ? 0 : int.Parse(dr["Quantity"].ToString())) > 0)
                {
                    isparent = true;
                }
            }

            return isparent;
        }

        #endregion

        #region Используем список

        /// <summary>
        /// Applies dcExec for the period. It runs CalculateList when no result exists yet, removes
        /// the person's existing calculated records for the affected codes, and then calculates
        /// those items and the person.
        /// </summary>
        private void Execute()
        {
            if (dcExec.Count == 0)
            {
                CalculateList();

                if (dcExec.Count == 0)
                {
                    return;
                }
            }

            IPayVBApplication pay = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            Dictionary<long, Dictionary<long, CalculateItem>> dcCalcVoDB = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetCalcPerson(_IDPers, Params.Param.CalcPeriod, true);

            foreach (KeyValuePair<int, LicVoItem> kvp in dcExec)
            {
                // For a code with existing records, the records whose Codepostvo equals the
                // negated code are deleted; if none match, every record of that code is deleted.
                // For code 120, records with Codepostvo -120 are removed, or all records of 120
                // when none carry -120.
                if (dcCalcVoDB.ContainsKey(kvp.Key))
                {
                    List<long> codepost_lst = new List<long>();

                    foreach (KeyValuePair<long, CalculateItem> kvp1 in dcCalcVoDB[kvp.Key])
                    {
                        if (kvp1.Value.Codepostvo == (-1 * kvp.Key))
                        {
                            if (!codepost_lst.Contains(kvp1.Key))
                            {
                                codepost_lst.Add(kvp1.Key);
                            }
                        }
                    }

                    if (codepost_lst.Count == 0)
                    {
                        foreach (var kvp1 in dcCalcVoDB[kvp.Key])
                        {
                            pay.DeleteVo(kvp1.Key);
                        }

                        continue;
                    }
                    else
                    {
                        foreach (long lvo in codepost_lst)
                        {
                            pay.DeleteVo(lvo);
                        }
                    }
                }
            }

            // dcExec is passed by reference and then replaced with the items the engine returns.
            var res = Env.Instance().EnvCalc.CalculateVo(_CalcPaper.GetPerson(), Params.Param.CalcPeriod, ref dcExec);

            dcExec = res.Item2;

            // CalculateUnit runs last, after the charge items are in place.
            Env.Instance().EnvCalc.CalculateUnit(_CalcPaper.GetPerson(), Params.Param.CalcPeriod);
        }

        #endregion

        #region Progress

        /// <summary>
        /// Each calculation starts not cancelled, with a bar from 0 to 100.
        /// </summary>
        private void initProgress()
        {
            breakProgress = false;

            uProgress.Minimum = 0;
            uProgress.Maximum = 100;

            uProgress.Show();
        }

        /// <summary>
        /// min is ignored, and Minimum is always 0.
        /// </summary>
        private void setProgress(int min, int max, int current)
        {
            uProgress.Minimum = 0;
            uProgress.Maximum = max;

            uProgress.Value = current;
        }

        /// <summary>
        /// Maps the relative error of curr against max to a position from 0 to 100. A target of
        /// 1000 with a result of 900 or 1100 gives 90; with 2500 the error is 150 percent, which is
        /// over 100, so the previous position is kept. A zero max gives 0.
        /// </summary>
        private int getPos(double max, double curr, int pos)
        {
            if (max == 0)
            {
                return 0;
            }

            int val = Convert.ToInt32((max - curr) * 100 / max);

            if (val < 0)
            {
                val = val * -1;
            }

            if (val > 100)
            {
                val = pos;
            }
            else
            {
                val = 100 - val;
            }

            return val;
        }

        #endregion

        #region components

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when managed resources are being released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, automatic generate

        /// <summary>
        /// Designer layout. The group box named uegbDeduc holds the charges grid and its toolbar,
        /// and uegbCharge holds the deductions grid. The handlers rely on the editor button keys
        /// "del" and "load" and on the tab order: utcInfo has info first and progress second, and
        /// utcPayment has the current payment first and the calculated payment second.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcReturn));
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("load");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pInfoLb = new System.Windows.Forms.Panel();
            this.ulInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pProgress = new System.Windows.Forms.Panel();
            this.uProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPayCurr = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPayCalc = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pMain = new System.Windows.Forms.Panel();
            this.pInfo = new System.Windows.Forms.Panel();
            this.utcInfo = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pDeducate = new System.Windows.Forms.Panel();
            this.uegbDeduc = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ugCharge = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tsCharge = new System.Windows.Forms.ToolStrip();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDel = new System.Windows.Forms.ToolStripButton();
            this.tsbSumPerc = new System.Windows.Forms.ToolStripButton();
            this.pCharge = new System.Windows.Forms.Panel();
            this.uegbCharge = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ugDeducate = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pSum = new System.Windows.Forms.Panel();
            this.nudSum = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.pPayment = new System.Windows.Forms.Panel();
            this.utcPayment = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.upButton = new Infragistics.Win.Misc.UltraPanel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabPageControl4.SuspendLayout();
            this.pInfoLb.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.pProgress.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPayCurr)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPayCalc)).BeginInit();
            this.pMain.SuspendLayout();
            this.pInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcInfo)).BeginInit();
            this.utcInfo.SuspendLayout();
            this.pDeducate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uegbDeduc)).BeginInit();
            this.uegbDeduc.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCharge)).BeginInit();
            this.tsCharge.SuspendLayout();
            this.pCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uegbCharge)).BeginInit();
            this.uegbCharge.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDeducate)).BeginInit();
            this.pSum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).BeginInit();
            this.pPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcPayment)).BeginInit();
            this.utcPayment.SuspendLayout();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.upButton.ClientArea.SuspendLayout();
            this.upButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.pInfoLb);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(514, 36);
            // 
            // pInfoLb
            // 
            this.pInfoLb.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pInfoLb.Controls.Add(this.ulInfo);
            this.pInfoLb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pInfoLb.Location = new System.Drawing.Point(0, 0);
            this.pInfoLb.Name = "pInfoLb";
            this.pInfoLb.Size = new System.Drawing.Size(514, 36);
            this.pInfoLb.TabIndex = 1;
            // 
            // ulInfo
            // 
            this.ulInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulInfo.Location = new System.Drawing.Point(0, 0);
            this.ulInfo.Name = "ulInfo";
            this.ulInfo.Size = new System.Drawing.Size(514, 36);
            this.ulInfo.TabIndex = 132;
            this.ulInfo.Text = "Даний режим призначений для перерахунку нарахувань і утримань працівника таким чи" +
    "ном, щоб \"на руки\" йому була виплачена задана сума";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pProgress);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(514, 36);
            // 
            // pProgress
            // 
            this.pProgress.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pProgress.Controls.Add(this.uProgress);
            this.pProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pProgress.Location = new System.Drawing.Point(0, 0);
            this.pProgress.Name = "pProgress";
            this.pProgress.Padding = new System.Windows.Forms.Padding(10, 12, 10, 12);
            this.pProgress.Size = new System.Drawing.Size(514, 36);
            this.pProgress.TabIndex = 0;
            // 
            // uProgress
            // 
            this.uProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uProgress.Location = new System.Drawing.Point(10, 12);
            this.uProgress.Name = "uProgress";
            this.uProgress.Size = new System.Drawing.Size(494, 12);
            this.uProgress.TabIndex = 0;
            this.uProgress.Text = "[Formatted]";
            this.uProgress.TextVisible = false;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ugPayCurr);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(510, 87);
            // 
            // ugPayCurr
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugPayCurr.DisplayLayout.Appearance = appearance1;
            this.ugPayCurr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPayCurr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPayCurr.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPayCurr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugPayCurr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPayCurr.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPayCurr.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugPayCurr.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPayCurr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPayCurr.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPayCurr.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugPayCurr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPayCurr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugPayCurr.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPayCurr.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugPayCurr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPayCurr.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPayCurr.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugPayCurr.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugPayCurr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPayCurr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugPayCurr.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugPayCurr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPayCurr.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugPayCurr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPayCurr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPayCurr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPayCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPayCurr.Location = new System.Drawing.Point(0, 0);
            this.ugPayCurr.Name = "ugPayCurr";
            this.ugPayCurr.Size = new System.Drawing.Size(510, 87);
            this.ugPayCurr.TabIndex = 3;
            this.ugPayCurr.Text = "ultraGrid2";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugPayCalc);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(510, 87);
            // 
            // ugPayCalc
            // 
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugPayCalc.DisplayLayout.Appearance = appearance13;
            this.ugPayCalc.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPayCalc.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPayCalc.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPayCalc.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ugPayCalc.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPayCalc.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPayCalc.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ugPayCalc.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPayCalc.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPayCalc.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPayCalc.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ugPayCalc.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPayCalc.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ugPayCalc.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPayCalc.DisplayLayout.Override.CellAppearance = appearance20;
            this.ugPayCalc.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPayCalc.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPayCalc.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ugPayCalc.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ugPayCalc.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPayCalc.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ugPayCalc.DisplayLayout.Override.RowAppearance = appearance23;
            this.ugPayCalc.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPayCalc.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugPayCalc.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPayCalc.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPayCalc.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPayCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPayCalc.Location = new System.Drawing.Point(0, 0);
            this.ugPayCalc.Name = "ugPayCalc";
            this.ugPayCalc.Size = new System.Drawing.Size(510, 87);
            this.ugPayCalc.TabIndex = 3;
            this.ugPayCalc.Text = "ultraGrid2";
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.pInfo);
            this.pMain.Controls.Add(this.pDeducate);
            this.pMain.Controls.Add(this.pCharge);
            this.pMain.Controls.Add(this.pSum);
            this.pMain.Controls.Add(this.pPayment);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(534, 436);
            this.pMain.TabIndex = 134;
            // 
            // pInfo
            // 
            this.pInfo.Controls.Add(this.utcInfo);
            this.pInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pInfo.Location = new System.Drawing.Point(0, 389);
            this.pInfo.Name = "pInfo";
            this.pInfo.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pInfo.Size = new System.Drawing.Size(534, 46);
            this.pInfo.TabIndex = 144;
            // 
            // utcInfo
            // 
            appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
            this.utcInfo.Appearance = appearance25;
            this.utcInfo.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utcInfo.Controls.Add(this.ultraTabPageControl4);
            this.utcInfo.Controls.Add(this.ultraTabPageControl3);
            this.utcInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcInfo.Location = new System.Drawing.Point(10, 10);
            this.utcInfo.Name = "utcInfo";
            this.utcInfo.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utcInfo.Size = new System.Drawing.Size(514, 36);
            this.utcInfo.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.utcInfo.TabIndex = 3;
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Інфо";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Прогрес";
            this.utcInfo.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(514, 36);
            // 
            // pDeducate
            // 
            this.pDeducate.Controls.Add(this.uegbDeduc);
            this.pDeducate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pDeducate.Location = new System.Drawing.Point(0, 279);
            this.pDeducate.Name = "pDeducate";
            this.pDeducate.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pDeducate.Size = new System.Drawing.Size(534, 110);
            this.pDeducate.TabIndex = 143;
            // 
            // uegbDeduc
            // 
            this.uegbDeduc.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.uegbDeduc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uegbDeduc.Expanded = false;
            this.uegbDeduc.ExpandedSize = new System.Drawing.Size(514, 100);
            this.uegbDeduc.Location = new System.Drawing.Point(10, 10);
            this.uegbDeduc.Name = "uegbDeduc";
            this.uegbDeduc.Size = new System.Drawing.Size(514, 21);
            this.uegbDeduc.TabIndex = 136;
            this.uegbDeduc.Text = "Нарахування, за рахунок яких буде виконано коригування";
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.ugCharge);
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.tsCharge);
            this.ultraExpandableGroupBoxPanel2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.ultraExpandableGroupBoxPanel2.Size = new System.Drawing.Size(508, 78);
            this.ultraExpandableGroupBoxPanel2.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel2.Visible = false;
            // 
            // ugCharge
            // 
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugCharge.DisplayLayout.Appearance = appearance26;
            this.ugCharge.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCharge.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCharge.DisplayLayout.GroupByBox.Appearance = appearance27;
            appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCharge.DisplayLayout.GroupByBox.BandLabelAppearance = appearance28;
            this.ugCharge.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCharge.DisplayLayout.GroupByBox.Hidden = true;
            appearance29.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance29.BackColor2 = System.Drawing.SystemColors.Control;
            appearance29.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCharge.DisplayLayout.GroupByBox.PromptAppearance = appearance29;
            this.ugCharge.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCharge.DisplayLayout.MaxRowScrollRegions = 1;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            appearance30.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCharge.DisplayLayout.Override.ActiveCellAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCharge.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.ugCharge.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCharge.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            this.ugCharge.DisplayLayout.Override.CardAreaAppearance = appearance32;
            appearance33.BorderColor = System.Drawing.Color.Silver;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCharge.DisplayLayout.Override.CellAppearance = appearance33;
            this.ugCharge.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCharge.DisplayLayout.Override.CellPadding = 0;
            appearance34.BackColor = System.Drawing.SystemColors.Control;
            appearance34.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance34.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance34.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCharge.DisplayLayout.Override.GroupByRowAppearance = appearance34;
            appearance35.TextHAlignAsString = "Left";
            this.ugCharge.DisplayLayout.Override.HeaderAppearance = appearance35;
            this.ugCharge.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugCharge.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            this.ugCharge.DisplayLayout.Override.RowAppearance = appearance36;
            this.ugCharge.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCharge.DisplayLayout.Override.TemplateAddRowAppearance = appearance37;
            this.ugCharge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCharge.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCharge.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugCharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCharge.Location = new System.Drawing.Point(0, 0);
            this.ugCharge.Name = "ugCharge";
            this.ugCharge.Size = new System.Drawing.Size(484, 78);
            this.ugCharge.TabIndex = 5;
            this.ugCharge.Text = "ultraGrid1";
            // 
            // tsCharge
            // 
            this.tsCharge.BackColor = System.Drawing.Color.White;
            this.tsCharge.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsCharge.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCharge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAdd,
            this.tsbDel,
            this.tsbSumPerc});
            this.tsCharge.Location = new System.Drawing.Point(484, 0);
            this.tsCharge.Name = "tsCharge";
            this.tsCharge.Size = new System.Drawing.Size(24, 78);
            this.tsCharge.TabIndex = 4;
            this.tsCharge.Text = "45";
            // 
            // tsbAdd
            // 
            this.tsbAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbAdd.Image")));
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(21, 20);
            this.tsbAdd.Text = "Додати вид оплати";
            // 
            // tsbDel
            // 
            this.tsbDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDel.Image = ((System.Drawing.Image)(resources.GetObject("tsbDel.Image")));
            this.tsbDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDel.Name = "tsbDel";
            this.tsbDel.Size = new System.Drawing.Size(21, 20);
            this.tsbDel.Text = "Видалити вид оплати";
            // 
            // tsbSumPerc
            // 
            this.tsbSumPerc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSumPerc.Image = ((System.Drawing.Image)(resources.GetObject("tsbSumPerc.Image")));
            this.tsbSumPerc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSumPerc.Name = "tsbSumPerc";
            this.tsbSumPerc.Size = new System.Drawing.Size(21, 20);
            this.tsbSumPerc.Text = "Сума/відсоток";
            // 
            // pCharge
            // 
            this.pCharge.Controls.Add(this.uegbCharge);
            this.pCharge.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCharge.Location = new System.Drawing.Point(0, 169);
            this.pCharge.Name = "pCharge";
            this.pCharge.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pCharge.Size = new System.Drawing.Size(534, 110);
            this.pCharge.TabIndex = 142;
            // 
            // uegbCharge
            // 
            this.uegbCharge.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.uegbCharge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uegbCharge.Expanded = false;
            this.uegbCharge.ExpandedSize = new System.Drawing.Size(514, 100);
            this.uegbCharge.Location = new System.Drawing.Point(10, 10);
            this.uegbCharge.Name = "uegbCharge";
            this.uegbCharge.Size = new System.Drawing.Size(514, 21);
            this.uegbCharge.TabIndex = 135;
            this.uegbCharge.Text = "Утримання, які включаються до виплати зазначеної суми";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ugDeducate);
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(200, 100);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            this.ultraExpandableGroupBoxPanel1.Visible = false;
            // 
            // ugDeducate
            // 
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugDeducate.DisplayLayout.Appearance = appearance38;
            this.ugDeducate.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDeducate.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance39.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDeducate.DisplayLayout.GroupByBox.Appearance = appearance39;
            appearance40.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDeducate.DisplayLayout.GroupByBox.BandLabelAppearance = appearance40;
            this.ugDeducate.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDeducate.DisplayLayout.GroupByBox.Hidden = true;
            appearance41.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance41.BackColor2 = System.Drawing.SystemColors.Control;
            appearance41.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance41.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDeducate.DisplayLayout.GroupByBox.PromptAppearance = appearance41;
            this.ugDeducate.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDeducate.DisplayLayout.MaxRowScrollRegions = 1;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDeducate.DisplayLayout.Override.ActiveCellAppearance = appearance42;
            appearance43.BackColor = System.Drawing.SystemColors.Highlight;
            appearance43.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDeducate.DisplayLayout.Override.ActiveRowAppearance = appearance43;
            this.ugDeducate.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugDeducate.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            this.ugDeducate.DisplayLayout.Override.CardAreaAppearance = appearance44;
            appearance45.BorderColor = System.Drawing.Color.Silver;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugDeducate.DisplayLayout.Override.CellAppearance = appearance45;
            this.ugDeducate.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugDeducate.DisplayLayout.Override.CellPadding = 0;
            appearance46.BackColor = System.Drawing.SystemColors.Control;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDeducate.DisplayLayout.Override.GroupByRowAppearance = appearance46;
            appearance47.TextHAlignAsString = "Left";
            this.ugDeducate.DisplayLayout.Override.HeaderAppearance = appearance47;
            this.ugDeducate.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDeducate.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            this.ugDeducate.DisplayLayout.Override.RowAppearance = appearance48;
            this.ugDeducate.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugDeducate.DisplayLayout.Override.TemplateAddRowAppearance = appearance49;
            this.ugDeducate.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDeducate.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDeducate.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDeducate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDeducate.Location = new System.Drawing.Point(0, 0);
            this.ugDeducate.Name = "ugDeducate";
            this.ugDeducate.Size = new System.Drawing.Size(200, 100);
            this.ugDeducate.TabIndex = 2;
            this.ugDeducate.Text = "ultraGrid2";
            // 
            // pSum
            // 
            this.pSum.Controls.Add(this.nudSum);
            this.pSum.Controls.Add(this.ulName);
            this.pSum.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSum.Location = new System.Drawing.Point(0, 123);
            this.pSum.Name = "pSum";
            this.pSum.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pSum.Size = new System.Drawing.Size(534, 46);
            this.pSum.TabIndex = 141;
            // 
            // nudSum
            // 
            editorButton1.Key = "del";
            editorButton1.Text = "X";
            appearance50.Image = resources.GetObject("appearance50.Image");
            editorButton2.Appearance = appearance50;
            editorButton2.Key = "load";
            this.nudSum.ButtonsRight.Add(editorButton1);
            this.nudSum.ButtonsRight.Add(editorButton2);
            this.nudSum.Location = new System.Drawing.Point(363, 13);
            this.nudSum.MinValue = 0;
            this.nudSum.Name = "nudSum";
            this.nudSum.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.nudSum.PromptChar = ' ';
            this.nudSum.Size = new System.Drawing.Size(140, 21);
            this.nudSum.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.nudSum.SpinIncrement = 1;
            this.nudSum.TabIndex = 0;
            // 
            // ulName
            // 
            this.ulName.Location = new System.Drawing.Point(40, 10);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(300, 29);
            this.ulName.TabIndex = 129;
            this.ulName.Text = "Сума, яку необхідно виплатити працівнику \"на руки\":";
            // 
            // pPayment
            // 
            this.pPayment.Controls.Add(this.utcPayment);
            this.pPayment.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPayment.Location = new System.Drawing.Point(0, 0);
            this.pPayment.Name = "pPayment";
            this.pPayment.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pPayment.Size = new System.Drawing.Size(534, 123);
            this.pPayment.TabIndex = 140;
            // 
            // utcPayment
            // 
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.utcPayment.Appearance = appearance51;
            this.utcPayment.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcPayment.Controls.Add(this.ultraTabPageControl1);
            this.utcPayment.Controls.Add(this.ultraTabPageControl2);
            this.utcPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcPayment.Location = new System.Drawing.Point(10, 10);
            this.utcPayment.Name = "utcPayment";
            this.utcPayment.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcPayment.Size = new System.Drawing.Size(514, 113);
            this.utcPayment.TabIndex = 2;
            ultraTab4.TabPage = this.ultraTabPageControl1;
            ultraTab4.Text = "Поточна виплата";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Розрахована виплата";
            this.utcPayment.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(510, 87);
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.upButton);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 436);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(534, 34);
            this.ultraPanelOper.TabIndex = 133;
            this.ultraPanelOper.TabStop = false;
            // 
            // upButton
            // 
            // 
            // upButton.ClientArea
            // 
            this.upButton.ClientArea.Controls.Add(this.btOk);
            this.upButton.ClientArea.Controls.Add(this.btCancel);
            this.upButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.upButton.Location = new System.Drawing.Point(189, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(343, 32);
            this.upButton.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(122, 5);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Виконати";
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(232, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Скасувати";
            // 
            // CalcReturn
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 470);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.ultraPanelOper);
            this.MinimumSize = new System.Drawing.Size(542, 504);
            this.Name = "CalcReturn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Розрахунок нарахувань і утримань від суми виплати";
            this.ultraTabPageControl4.ResumeLayout(false);
            this.pInfoLb.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.pProgress.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPayCurr)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPayCalc)).EndInit();
            this.pMain.ResumeLayout(false);
            this.pInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcInfo)).EndInit();
            this.utcInfo.ResumeLayout(false);
            this.pDeducate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uegbDeduc)).EndInit();
            this.uegbDeduc.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCharge)).EndInit();
            this.tsCharge.ResumeLayout(false);
            this.tsCharge.PerformLayout();
            this.pCharge.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uegbCharge)).EndInit();
            this.uegbCharge.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDeducate)).EndInit();
            this.pSum.ResumeLayout(false);
            this.pSum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).EndInit();
            this.pPayment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcPayment)).EndInit();
            this.utcPayment.ResumeLayout(false);
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.upButton.ClientArea.ResumeLayout(false);
            this.upButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
