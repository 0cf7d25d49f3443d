/*
 * Shows a modal dialog where the user picks one report form from a grid of code, char-code and
 * name rows, and returns that form's code. Callers may add rows with AddTableRow before showing
 * the dialog. If the table is still empty when the form loads, three built-in rows are used
 * instead. Load fills the year and month combos from PerDate/PerType and only then hooks their
 * change events. After that, a period change updates PerDate/PerType and, when IsSmkorDocs is set,
 * refills the rows from GetMakePackFromPdfForms. GridController loads the grid view when the table
 * is bound and saves it on close.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Blnk
{
    /// <summary>
    /// Форма отбора отчета из списка
    /// </summary>
    [ToolboxItem(false)]    // чтобы класс не отображался на ToolBox - нужно для работы конструктора форм Visual Studio
    [DesignTimeVisible(false)]  // чтобы класс не отображался на форме - нужно для работы конструктора форм Visual Studio
    public class FormSelectReportEx : FormZBase
    {
        /// <summary>
        /// Built at the end of each constructor, once ugRep3 exists. RefreshUG uses it to load the
        /// grid view and FormClosed uses it to save it.
        /// </summary>
        private GridController gridController;

        /// <summary>
        /// When true, every period change reloads the rows through ReloadSmkorForms.
        /// </summary>
        public bool IsSmkorDocs = false;                //Признак того, что данная форма используется для формирования сценариев

        /// <summary>
        /// Returns the CODE cell of the active grid row, or 0 when no row is active. A caller
        /// therefore gets 0 if OK is pressed with nothing selected.
        /// </summary>
        public long FormCode 
        {
            get
            {
                long res = 0;

                if(ugRep3.ActiveRow != null)
                {
                    // вернуть идентификатор выбранного отчета
                    res = Convert.ToInt64(ugRep3.ActiveRow.Cells["CODE"].Value);
                }

                return res;
            }
        }	// отобранная форма
        public System.DateTime PerDate { get; set; }	// дата периода
        public EPeriodType PerType { get; set; } // тип периода

        // код продукта
        public string PIF { get; private set; }

        /// <summary>
        /// Stays null until the first AddTableRow creates it with CODE (Int64), CHARCODE and NAME
        /// columns. RefreshUG binds it to the grid.
        /// </summary>
        private System.Data.DataTable mTable;
        private Infragistics.Win.Misc.UltraPanel upUCDoc;
        private System.ComponentModel.IContainer components;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugRep3;
        private Panel panelPeriod;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private UltraComboEditor cmbPeriod;
        private UltraComboEditor cmbYear;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private DevExpress.XtraEditors.SimpleButton ubtnCreate;

        public FormSelectReportEx()
        {
            mTable = null;
            this.InitializeComponent();

            // 'Сохранить/закрыть' и 'Отменить/закрыть'
            if (Client.Globals.InteropMode != PrgInteropMode.Terminal)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubtnCancel });
            }

            gridController = new GridController(ugRep3);
        }

        /// <summary>
        /// Same setup as the default constructor, but IsSmkorDocs is set first so period changes
        /// reload rows.
        /// </summary>
        public FormSelectReportEx(bool isSmkorDocs)
        {
            IsSmkorDocs = isSmkorDocs;

            mTable = null;
            this.InitializeComponent();

            // 'Сохранить/закрыть' и 'Отменить/закрыть'
            if (Client.Globals.InteropMode != PrgInteropMode.Terminal)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { this.ubtnCancel });
            }

            gridController = new GridController(ugRep3);
        }

        public bool Run(out long formCode)
        {
            // Hides the period combos and resets PerDate to now and PerType to (EPeriodType)(-1)
            // before showing. Any result other than OK returns false with formCode left at 0.
            ShowPanelPeriod(false);

            formCode = 0;
            PerDate = DateTime.Now;
            PerType = (EPeriodType)(-1);
            if (ShowDialog(Globals.MainWindow.Win32Window) != System.Windows.Forms.DialogResult.OK)
                return false;
            formCode = FormCode;
            return true;
        }

      
        /// <summary>
        /// Uses the default constructor, so IsSmkorDocs is false and the period panel stays
        /// visible. perType and perDate seed the combos and are written back only when the result
        /// is OK; on cancel the caller's values are unchanged.
        /// </summary>
        public static bool Run(out long formCode, ref EPeriodType perType, ref System.DateTime perDate)
        {
            formCode = 0;
            object oWait = null;
            using (var form = new FormSelectReportEx())
            {
                form.PerDate = perDate;
                form.PerType = perType;

                try
                {
                    // Pending messages are processed before the wait screen appears; the wait
                    // screen is hidden once the dialog is shown, or in finally if the dialog
                    // throws before that.
                    Application.DoEvents();
                    oWait = Globals.MainWindow.ShowWaitScreen();
                    // Hides the wait screen as soon as the dialog is on screen. Setting oWait to
                    // null stops the finally block from hiding it a second time.
                    form.Shown += delegate
                    {
                        if (oWait != null)
                        {
                            Globals.MainWindow.HideWait(oWait);
                            oWait = null;
                        }
                    };
                    if (form.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
                        return false;
                }
                finally
                {
                    if (oWait != null)
                        Globals.MainWindow.HideWait(oWait);
                }
                formCode = form.FormCode;
                perDate = form.PerDate;
                perType = form.PerType;
            }
            return true;
        }

        /// <summary>
        /// Removes rows but keeps the columns; does nothing while the table has not been created.
        /// </summary>
        public void ClearTableRows()
        {
            if(mTable != null)
            {
                mTable.Clear();  
            }
        }

        public void ShowPanelPeriod(bool show)
        {
            panelPeriod.Visible = show;
        }

        /// <summary>
        /// The first call creates the table. For example, AddTableRow(18968, "J1620101", name) on a
        /// null table builds the three columns and adds one row.
        /// </summary>
        public void AddTableRow(long code, string charCode, string name)
        {
            if (mTable == null)
            {
                mTable = new System.Data.DataTable();
                mTable.Columns.Add("CODE", typeof(System.Int64));
                mTable.Columns.Add("CHARCODE", typeof(string));
                mTable.Columns.Add("NAME", typeof(string));
            }
       
            System.Data.DataRow row = mTable.NewRow();
            row["CODE"] = code;
            row["CHARCODE"] = charCode;
            row["NAME"] = name;
            mTable.Rows.Add(row);
        }

        private void RefreshUG()
        {
            // The built-in rows are used only when no rows were supplied. AddTableRow also
            // guarantees mTable is non-null before it is bound.
            if(mTable == null || (mTable != null && mTable.Rows.Count == 0))
            {
                //Заполнение статических элементов — если не требуется обращение к серверу               
                AddTableRow(18968, "J1620101", "Повідомлення з інформацією про стан виконання інкасового доручення(розпорядження)");
                AddTableRow(18969, "J1620201", "Повідомлення з інформацією про результат розгляду листа про відкликання інкасового доручення(розпорядження)");
                AddTableRow(18978, "J1620301", "Квитанція про отримання інкасового доручення(розпорядження)/ листа про відкликання інкасового доручення(розпорядження)");
            }

            ugRep3.DataSource = mTable;

            // Incremented after each use, so CHARCODE gets visible position 0 and NAME gets
            // position 1.
            int idx = 0;
            // Код
            ugRep3.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;

            // CHARCODE
            UltraGridColumn col = ugRep3.DisplayLayout.Bands[0].Columns["CHARCODE"];
            col.Header.Caption = "Код";
            col.Header.VisiblePosition = idx++;
            col.MinWidth = 80;

            // NAME
            col = ugRep3.DisplayLayout.Bands[0].Columns["NAME"];
            col.Header.Caption = "Найменування";
            col.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            col.Header.VisiblePosition = idx++;
            col.Width = 150;

            this.ugRep3.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            // Called after the column captions, widths and filter operator are set.
            this.gridController.LoadView(false, false);
        }

        private void FormSelectReportEx_Load(object sender, System.EventArgs e)
        {
            // Skips period and grid setup inside the forms designer.
            if (DesignMode)
                return;

            try
            {
                // обновить комбо периодов
                PerCombo.InitYearCombo(PerDate, cmbYear);
                PerCombo.InitMonthCombo(PerDate, PerType, cmbPeriod, new List<EPeriodType> { EPeriodType.Month });

                if (string.IsNullOrEmpty(cmbPeriod.Text))
                    cmbPeriod.SelectedIndex = 0;

                // The handlers are attached after the combos get their initial values. Setting
                // SelectedIndex above therefore does not fire Period_ValueChanged or trigger a
                // reload.
                cmbYear.ValueChanged += new EventHandler(Period_ValueChanged);
                cmbPeriod.ValueChanged += new EventHandler(Period_ValueChanged);

                // Any exception from combo setup or grid filling is caught and ignored, so the
                // form still opens.
                RefreshUG();
            }
            catch
            {
                // Игнорирование
            }


        }

        private void Period_ValueChanged(object sender, EventArgs e)
        {
            // Reads the period type and month from the selected PeriodInfo and the year from
            // cmbYear. PerDate is always the first day of that month; month 3 of year Y gives day
            // 1 of month 3 of Y.
            var perInfo = cmbPeriod.Value as PeriodInfo;
            int year = Convert.ToInt32(cmbYear.Value);
            this.PerType = perInfo.PerType;
            this.PerDate = new DateTime(year, perInfo.PerMonth, 1);

            if(IsSmkorDocs)
            {
                ReloadSmkorForms();
            }            
        }


        private void ReloadSmkorForms()
        {
            // The rows are cleared first, and refilling happens only when the table already
            // exists. The grid stays bound to the same DataTable, so it shows the new rows without
            // rebinding.
            ClearTableRows();
            if (this.mTable != null)
            {              
                // The list depends on Globals.IsCurrFirmJur and the newly chosen PerDate. Only its
                // CODE, CHARCODE and NAME columns are copied.
                var newMake = ZvitInterface.ObjHelper.GetReps.GetMakePackFromPdfForms(Globals.IsCurrFirmJur, this.PerDate);
                foreach(DataRow row in newMake.Rows)
                {                   
                    AddTableRow(Convert.ToInt64(row["CODE"]), row["CHARCODE"].ToString(), row["NAME"].ToString());
                }             
            }
        }

        private void ugRep3_DoubleClick(object sender, System.EventArgs e)
        {
            // Closes the dialog with OK; the caller then reads FormCode from the double-clicked
            // active row.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void FormSelectReportEx_FormClosed(object sender, FormClosedEventArgs e)
        {            
            // Saves the grid view on every close, whether the result is OK or cancel.
            this.gridController.SaveView(false, false, false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only for an explicit dispose; the base form always runs.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.upUCDoc = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.ugRep3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelPeriod = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbPeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.upUCDoc.ClientArea.SuspendLayout();
            this.upUCDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRep3)).BeginInit();
            this.panelPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
            this.SuspendLayout();
            // 
            // upUCDoc
            // 
            // 
            // upUCDoc.ClientArea
            // 
            this.upUCDoc.ClientArea.Controls.Add(this.ubtnCancel);
            this.upUCDoc.ClientArea.Controls.Add(this.ubtnCreate);
            this.upUCDoc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upUCDoc.Location = new System.Drawing.Point(0, 316);
            this.upUCDoc.Name = "upUCDoc";
            this.upUCDoc.Size = new System.Drawing.Size(641, 39);
            this.upUCDoc.TabIndex = 10;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.AllowFocus = false;
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCancel.Location = new System.Drawing.Point(544, 8);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(85, 23);
            this.ubtnCancel.TabIndex = 14;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnCreate
            // 
            this.ubtnCreate.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCreate.Appearance.Options.UseFont = true;
            this.ubtnCreate.AutoWidthInLayoutControl = true;
            this.ubtnCreate.Location = new System.Drawing.Point(453, 8);
            this.ubtnCreate.Name = "ubtnCreate";
            this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCreate.Size = new System.Drawing.Size(85, 23);
            this.ubtnCreate.TabIndex = 13;
            this.ubtnCreate.Text = "Створити";
            // 
            // ugRep3
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRep3.DisplayLayout.Appearance = appearance1;
            this.ugRep3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRep3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRep3.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRep3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRep3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRep3.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRep3.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRep3.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRep3.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRep3.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRep3.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRep3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRep3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugRep3.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRep3.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRep3.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugRep3.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRep3.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance12.TextHAlignAsString = "Left";
            this.ugRep3.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.ugRep3.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRep3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.ugRep3.DisplayLayout.Override.RowAppearance = appearance13;
            this.ugRep3.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRep3.DisplayLayout.Override.TemplateAddRowAppearance = appearance10;
            this.ugRep3.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRep3.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRep3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRep3.Location = new System.Drawing.Point(0, 47);
            this.ugRep3.Name = "ugRep3";
            this.ugRep3.Size = new System.Drawing.Size(641, 269);
            this.ugRep3.TabIndex = 42;
            this.ugRep3.DoubleClick += new System.EventHandler(this.ugRep3_DoubleClick);
            // 
            // panelPeriod
            // 
            this.panelPeriod.Controls.Add(this.ultraLabel1);
            this.panelPeriod.Controls.Add(this.cmbPeriod);
            this.panelPeriod.Controls.Add(this.cmbYear);
            this.panelPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPeriod.Location = new System.Drawing.Point(0, 0);
            this.panelPeriod.Name = "panelPeriod";
            this.panelPeriod.Size = new System.Drawing.Size(641, 47);
            this.panelPeriod.TabIndex = 43;
            // 
            // ultraLabel1
            // 
            appearance11.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance11;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(56, 23);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Період";
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbPeriod.Location = new System.Drawing.Point(74, 12);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(100, 21);
            this.cmbPeriod.TabIndex = 6;
            // 
            // cmbYear
            // 
            this.cmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cmbYear.Location = new System.Drawing.Point(180, 12);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(100, 21);
            this.cmbYear.TabIndex = 7;
            // 
            // FormSelectReportEx
            // 
            this.AcceptButton = this.ubtnCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(641, 355);
            this.Controls.Add(this.ugRep3);
            this.Controls.Add(this.panelPeriod);
            this.Controls.Add(this.upUCDoc);
            this.MinimumSize = new System.Drawing.Size(585, 330);
            this.Name = "FormSelectReportEx";

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Створення звіту";
            this.FormClosed += new FormClosedEventHandler(FormSelectReportEx_FormClosed);
            this.Load += new System.EventHandler(this.FormSelectReportEx_Load);
            this.upUCDoc.ClientArea.ResumeLayout(false);
            this.upUCDoc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugRep3)).EndInit();
            this.panelPeriod.ResumeLayout(false);
            this.panelPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }

}
