/*
 * Shows a modal dialog where the user picks a reporting period, either one day or a month and
 * year, and a set of warehouses, then returns those choices through the static Run method.
 * Warehouse names come from ObjHelper.GetSIUR for Globals.CurrentFirm and the chosen date. They
 * are loaded into an in-memory DataTable that the grid is bound to, with each loaded row checked
 * at first. Changing the period type, the day, the month or the year reloads the list, except
 * where manual fill suppresses it. The OK button is enabled only while manual fill is on or some
 * row is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface.Client;
using Infragistics.Win;
using ZvitShared;

#pragma warning disable 612
namespace EvreTix.Spr.HBSIURSpr
{
    public class FormSIURChooseWarehouse : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Backs the grid with a bool CHECKED column and a string WarehouseName column. It is
        /// cleared and refilled rather than replaced, so the grid binding and Warehouses always
        /// read the same rows.
        /// </summary>
        private DataTable DatatableWarehouses;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDateEditor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private DevExpress.XtraEditors.SimpleButton utbOK;
        private DevExpress.XtraEditors.SimpleButton utbCancel;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridWarehouses;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.RadioButton rbZvDay;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.RadioButton rbZvMth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbYears;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbMonth;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkManualFill;

        public FormSIURChooseWarehouse()
        {
            InitializeComponent();

            if (Globals.InteropMode != PrgInteropMode.WebControl)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.utbCancel });
            }
            DatatableWarehouses = new DataTable();
            DatatableWarehouses.Columns.Add("CHECKED", typeof(bool));
            DatatableWarehouses.Columns.Add("WarehouseName", typeof(string));
            // The columns above must exist before this point, because the date editor, the combos
            // and the radio buttons are wired to handlers that fill this table. The default is
            // yesterday.
            uDateEditor.Value = DateTime.Today.Date.AddDays(-1);
            FillMonthYearCombos();
            // Checking the day button raises CheckedChanged, which enables the date editor,
            // disables the combos and loads the grid.
            rbZvDay.Checked = true;
        }       
        private void FillMonthYearCombos()
        {
            // Anchors both combos on the first of the current month, so the 17th becomes the 1st.
            DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            PerCombo.InitMonthCombo(startDate, EPeriodType.Month, uCmbMonth, new List<EPeriodType> { EPeriodType.Month });
            PerCombo.InitYearCombo(startDate, uCmbYears);            
        }

        /// <summary>
        /// Returns the names of checked rows in table order. It is empty when nothing is checked.
        /// </summary>
        public List<string> Warehouses
        {
            get
            {
                List<string> resultWarehouses = new List<string>();
                foreach (DataRow row in DatatableWarehouses.Rows)
                {
                    if (bool.Parse(row["CHECKED"].ToString()))
                    {
                        resultWarehouses.Add(row["WarehouseName"].ToString());
                    }
                }
                return resultWarehouses;
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                if (rbZvMth.Checked)
                {
                    // Builds day 1 of the chosen month. For example, year Y and PerMonth 3 give
                    // the 1st of month 3 of Y.
                    return new DateTime((int)uCmbYears.SelectedItem.DataValue, (int)((PeriodInfo)uCmbMonth.SelectedItem.DataValue).PerMonth, 1);
                }
                // In day mode the editor's time part is dropped.
                return uDateEditor.DateTime.Date;
            }
        }

        /// <summary>
        /// Reads the grid cells' text rather than the DataTable and stops at the first checked row.
        /// An empty grid yields false.
        /// </summary>
        private bool AtLeastOneWarehouseChosen
        {
            get
            {
                foreach (UltraGridRow row in gridWarehouses.Rows)
                {
                    if (bool.Parse(row.Cells["CHECKED"].Text))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public EPeriodType SelectedPerType
        {
            get
            {
                if (rbZvDay.Checked)
                {
                    return EPeriodType.Day;
                }
                else
                {
                    return EPeriodType.Month;
                }
            }
        }
        public bool IsManual
        {
            get { return uChkManualFill.Checked; }
        }

        /// <summary>
        /// If neither radio button is checked, the list stays empty and the grid is emptied.
        /// </summary>
        private void PopulateGrid()
        {
            List<string> warehouses = new List<string>();
            if (rbZvDay.Checked)
            {
                warehouses = ObjHelper.GetSIUR.GetWarehouses(Globals.CurrentFirm, SelectedDate);
            }
            else if (rbZvMth.Checked)
            {
                warehouses = ObjHelper.GetSIUR.GetWarehousesFromMonth(Globals.CurrentFirm, SelectedDate);
            }
            DatatableWarehouses.Clear();
            foreach (string warehouse in warehouses)
            {
                // Each loaded warehouse starts checked.
                DatatableWarehouses.Rows.Add(new object[] { true, warehouse });
            }
            gridWarehouses.DataSource = DatatableWarehouses;
            gridWarehouses.Focus();
        }
        /// <summary>
        /// When the dialog is cancelled, the out values keep these defaults, including perType cast
        /// from -1. Callers should test the return value first.
        /// </summary>
        public static bool Run(out List<string> warehouses, out DateTime date, out bool isManual, out EPeriodType perType)
        {
            warehouses = new List<string>();
            date = DateTime.MinValue;
            isManual = false;
            perType = (EPeriodType)(-1);
            bool result = false;
            using (FormSIURChooseWarehouse form = new FormSIURChooseWarehouse())
            {
                result = form.ShowDialog() == DialogResult.OK;
                if (result)
                {
                    // The values are read inside the using block because the form is disposed when
                    // it ends.
                    warehouses = form.Warehouses;
                    date = form.SelectedDate;
                    isManual = form.IsManual;
                    perType = form.SelectedPerType;
                }
            }
            return result;
        }

        /// <summary>
        /// Shared by the manual-fill check box and both radio buttons. With manual fill on, every
        /// row is unchecked and no reload happens.
        /// </summary>
        private void uchkAllWarehouses_CheckedChanged(object sender, EventArgs e)
        {
            if (uChkManualFill.Checked)
            {
                foreach (DataRow row in DatatableWarehouses.Rows)
                {
                    row["CHECKED"] = false;
                }
            }
            if (rbZvDay.Checked)
            {
                uCmbMonth.Enabled = uCmbYears.Enabled = rbZvMth.Checked;
                uDateEditor.Enabled = rbZvDay.Checked;
                if (!this.IsManual)
                {
                    PopulateGrid();
                }
            }
            else if (rbZvMth.Checked)
            {
                uCmbMonth.Enabled = uCmbYears.Enabled = rbZvMth.Checked;
                uDateEditor.Enabled = rbZvDay.Checked;
                if (!this.IsManual)
                {
                    PopulateGrid();
                }
            }
            
            
            // The grid is locked in manual mode, and EnableOK still allows OK there with no rows
            // checked.
            gridWarehouses.Enabled = (!uChkManualFill.Checked);
            this.EnableOK();
        }

        /// <summary>
        /// Reloads even in manual mode, then sets every row to the opposite of IsManual. A
        /// manual-mode reload therefore leaves all rows unchecked.
        /// </summary>
        private void selectedDate_ValueChanged(object sender, EventArgs e)
        {
            PopulateGrid();
            foreach (DataRow row in DatatableWarehouses.Rows)
            {
                row["CHECKED"] = !IsManual;
            }
            EnableOK();
        }

        private void utbOK_Click(object sender, EventArgs e)
        {
            // Run only reads the selections when DialogResult is OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void gridWarehouses_CellChange(object sender, CellEventArgs e)
        {
            // Single-cell edits and the header check box both route through AfterGridUpdate.
            AfterGridUpdate(e.Cell.Column.Key);
        }

        private void gridWarehouses_AfterHeaderCheckStateChanged(object sender, AfterHeaderCheckStateChangedEventArgs e)
        {
            AfterGridUpdate(e.Column.Key);
        }

        private void AfterGridUpdate(string columName)
        {
            // Only edits to the check column can change whether OK is allowed.
            if (columName != "CHECKED")
            {
                return;
            }
            EnableOK();
        }

        private void EnableOK()
        {
            // For example, with manual fill off and three rows all unchecked, OK is disabled.
            utbOK.Enabled = uChkManualFill.Checked || AtLeastOneWarehouseChosen;
        }

        private void rbPerType_CheckedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires both radio buttons and the manual-fill box to uchkAllWarehouses_CheckedChanged,
        /// and the date editor and both combos to selectedDate_ValueChanged. Cancel closes through
        /// its DialogResult, and OK is the AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WarehouseName", 0, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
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
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uChkManualFill = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCmbYears = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uCmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.rbZvMth = new System.Windows.Forms.RadioButton();
            this.rbZvDay = new System.Windows.Forms.RadioButton();
            this.uDateEditor = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.utbOK = new DevExpress.XtraEditors.SimpleButton();
            this.utbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridWarehouses = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChkManualFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYears)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateEditor)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWarehouses)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.uChkManualFill);
            this.ultraPanel1.ClientArea.Controls.Add(this.uCmbYears);
            this.ultraPanel1.ClientArea.Controls.Add(this.uCmbMonth);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.rbZvMth);
            this.ultraPanel1.ClientArea.Controls.Add(this.rbZvDay);
            this.ultraPanel1.ClientArea.Controls.Add(this.uDateEditor);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(622, 79);
            this.ultraPanel1.TabIndex = 0;
            // 
            // uChkManualFill
            // 
            this.uChkManualFill.Location = new System.Drawing.Point(403, 12);
            this.uChkManualFill.Name = "uChkManualFill";
            this.uChkManualFill.Size = new System.Drawing.Size(250, 20);
            this.uChkManualFill.TabIndex = 29;
            this.uChkManualFill.Text = "З самостійним заповненням";
            this.uChkManualFill.CheckedChanged += new System.EventHandler(this.uchkAllWarehouses_CheckedChanged);
            // 
            // uCmbYears
            // 
            this.uCmbYears.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCmbYears.Location = new System.Drawing.Point(283, 44);
            this.uCmbYears.Name = "uCmbYears";
            this.uCmbYears.Size = new System.Drawing.Size(95, 21);
            this.uCmbYears.TabIndex = 26;
            this.uCmbYears.ValueChanged += new System.EventHandler(this.selectedDate_ValueChanged);
            // 
            // uCmbMonth
            // 
            this.uCmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCmbMonth.Location = new System.Drawing.Point(133, 44);
            this.uCmbMonth.Name = "uCmbMonth";
            this.uCmbMonth.Size = new System.Drawing.Size(144, 21);
            this.uCmbMonth.TabIndex = 25;
            this.uCmbMonth.ValueChanged += new System.EventHandler(this.selectedDate_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(28, 46);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(130, 23);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Звітний місяць:";
            // 
            // rbZvMth
            // 
            this.rbZvMth.AutoSize = true;
            this.rbZvMth.Location = new System.Drawing.Point(9, 46);
            this.rbZvMth.Name = "rbZvMth";
            this.rbZvMth.Size = new System.Drawing.Size(14, 13);
            this.rbZvMth.TabIndex = 4;
            this.rbZvMth.UseVisualStyleBackColor = true;
            this.rbZvMth.CheckedChanged += new System.EventHandler(this.uchkAllWarehouses_CheckedChanged);
            // 
            // rbZvDay
            // 
            this.rbZvDay.AutoSize = true;
            this.rbZvDay.Location = new System.Drawing.Point(9, 14);
            this.rbZvDay.Name = "rbZvDay";
            this.rbZvDay.Size = new System.Drawing.Size(14, 13);
            this.rbZvDay.TabIndex = 3;
            this.rbZvDay.UseVisualStyleBackColor = true;
            this.rbZvDay.CheckedChanged += new System.EventHandler(this.uchkAllWarehouses_CheckedChanged);
            // 
            // uDateEditor
            // 
            this.uDateEditor.Location = new System.Drawing.Point(133, 11);
            this.uDateEditor.Name = "uDateEditor";
            this.uDateEditor.Size = new System.Drawing.Size(144, 21);
            this.uDateEditor.TabIndex = 1;
            this.uDateEditor.ValueChanged += new System.EventHandler(this.selectedDate_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(27, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(100, 23);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Звітна доба:";
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.utbOK);
            this.ultraPanel2.ClientArea.Controls.Add(this.utbCancel);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 325);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(622, 50);
            this.ultraPanel2.TabIndex = 1;
            // 
            // utbOK
            // 
            this.utbOK.Location = new System.Drawing.Point(434, 15);
            this.utbOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.utbOK.Name = "utbOK";
            this.utbOK.Size = new System.Drawing.Size(75, 23);
            this.utbOK.TabIndex = 0;
            this.utbOK.Text = "ОК";
            this.utbOK.Click += new System.EventHandler(this.utbOK_Click);
            // 
            // utbCancel
            // 
            this.utbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.utbCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.utbCancel.Location = new System.Drawing.Point(526, 15);
            this.utbCancel.Name = "utbCancel";
            this.utbCancel.Size = new System.Drawing.Size(75, 23);
            this.utbCancel.TabIndex = 0;
            this.utbCancel.Text = "Скасувати";
            // 
            // gridWarehouses
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridWarehouses.DisplayLayout.Appearance = appearance1;
            this.gridWarehouses.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 67;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "Склад";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 242;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.gridWarehouses.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridWarehouses.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridWarehouses.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridWarehouses.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridWarehouses.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridWarehouses.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridWarehouses.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridWarehouses.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridWarehouses.DisplayLayout.MaxColScrollRegions = 1;
            this.gridWarehouses.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridWarehouses.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridWarehouses.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gridWarehouses.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridWarehouses.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridWarehouses.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridWarehouses.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gridWarehouses.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridWarehouses.DisplayLayout.Override.CellAppearance = appearance8;
            this.gridWarehouses.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridWarehouses.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gridWarehouses.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.gridWarehouses.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gridWarehouses.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridWarehouses.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gridWarehouses.DisplayLayout.Override.RowAppearance = appearance11;
            this.gridWarehouses.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridWarehouses.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gridWarehouses.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridWarehouses.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridWarehouses.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridWarehouses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWarehouses.Location = new System.Drawing.Point(0, 0);
            this.gridWarehouses.Name = "gridWarehouses";
            this.gridWarehouses.Size = new System.Drawing.Size(622, 246);
            this.gridWarehouses.TabIndex = 2;
            this.gridWarehouses.Text = "ultraGrid1";
            this.gridWarehouses.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridWarehouses_CellChange);
            this.gridWarehouses.AfterHeaderCheckStateChanged += new Infragistics.Win.UltraWinGrid.AfterHeaderCheckStateChangedEventHandler(this.gridWarehouses_AfterHeaderCheckStateChanged);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridWarehouses);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 79);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(622, 246);
            this.ultraPanel3.TabIndex = 2;
            // 
            // FormSIURChooseWarehouse
            // 
            this.AcceptButton = this.utbOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.utbCancel;
            this.ClientSize = new System.Drawing.Size(622, 375);
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSIURChooseWarehouse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Автозаповнення даних";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uChkManualFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYears)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateEditor)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWarehouses)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
#pragma warning restore 612
