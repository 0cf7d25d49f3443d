/*
 * Two modal dialogs for choosing a reporting period, each opened through a static Call… method
 * that shows it, copies the chosen value into ref arguments and disposes it. The first takes a
 * from/to date range. It restores the last saved range from the per-user config when it loads, and
 * on OK checks the range before saving it back. The second offers only the current month and the
 * previous one. Its year and month combos are linked so that each year lists just the month that
 * belongs to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using DevExpress.XtraEditors;


using Common;
using Common.UI;

using ZvitClientInterface;

using ZvitShared.Resource;

namespace EvreTix.Nakl
{
    public class FormCheckNaklByAllPeriod : FormZBase
    {
        private Button btnOK;
        private Button btnCancel;
        private IContainer components;
        /// <summary>
        /// Config keys for the two dates, kept in the dictionary that UserConfig stores under this
        /// form's type name.
        /// </summary>
        private readonly String SETK_FROM = "DateFrom";
        private readonly String SETK_TO = "DateTo";

        public FormCheckNaklByAllPeriod()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. An editor holding null or DBNull
        /// leaves the caller's ref value as it was, so callers should pre-fill both arguments with
        /// defaults.
        /// </summary>
        public static Boolean CallFormCheckNaklByAllPeriod(ref DateTime DateFrom, ref DateTime DateTo)
        {
            FormCheckNaklByAllPeriod result = new FormCheckNaklByAllPeriod();
            bool ret = false;

            if (result.ShowDialog() == DialogResult.OK)
            {
                if (result.udteToDate.Value != null && result.udteToDate.Value != DBNull.Value)
                {
                    DateTo = Convert.ToDateTime(result.udteToDate.Value);
                }
                if (result.udteFromDate.Value != null && result.udteFromDate.Value != DBNull.Value)
                {
                    DateFrom = Convert.ToDateTime(result.udteFromDate.Value);
                }

                ret = true;
            }

            result.Dispose();
            result = null;

            return ret;
        }
        #region Config


        /// <summary>
        /// Runs from the Load handler, so saved dates replace the designer defaults before the form
        /// is shown. Values are parsed with Convert.ToDateTime under the current culture, matching
        /// how SaveConfig wrote them with ToString.
        /// </summary>
        private void LoadConfig()
        {
            Dictionary<String, String> Config = GetCfg();

            if (Config.ContainsKey(SETK_FROM))
            {
                String s = Config[SETK_FROM];
                if (!String.IsNullOrEmpty(s))
                {
                    udteFromDate.Value = Convert.ToDateTime(s);
                }
            }

            if (Config.ContainsKey(SETK_TO))
            {
                String s = Config[SETK_TO];
                if (!String.IsNullOrEmpty(s))
                {
                    udteToDate.Value = Convert.ToDateTime(s);
                }
            }
        }

        /// <summary>
        /// Reads the existing dictionary first so that other keys under this form's name survive.
        /// Only non-empty editors overwrite their key, so an empty date keeps the previously saved
        /// one.
        /// </summary>
        private void SaveConfig()
        {
            Dictionary<String, String> Config = GetCfg();

            if (udteFromDate.Value != null && udteFromDate.Value != DBNull.Value)
            {
                if (!Config.ContainsKey(SETK_FROM))
                {
                    Config.Add(SETK_FROM, udteFromDate.Value.ToString());
                }
                else
                {
                    Config[SETK_FROM] = udteFromDate.Value.ToString();
                }
            }

            if (udteToDate.Value != null && udteToDate.Value != DBNull.Value)
            {
                if (!Config.ContainsKey(SETK_TO))
                {
                    Config.Add(SETK_TO, udteToDate.Value.ToString());
                }
                else
                {
                    Config[SETK_TO] = udteToDate.Value.ToString();
                }
            }
            UserConfig.SaveConfig(GetType().Name, Config);
        }

        private Dictionary<String, String> GetCfg()
        {
            return UserConfig.GetConfig(GetType().Name);
        }

        #endregion

        #region event

        private void FormCheckNaklByAllPeriod_Load(object sender, EventArgs e)
        {
            LoadConfig();
        }


        #endregion

        /// <summary>
        /// Checks the range only when both editors hold a value and are enabled; otherwise the
        /// dialog accepts whatever is there. A failed check shows a warning and keeps the dialog
        /// open, because DialogResult is never set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (udteFromDate.Value != null && udteFromDate.Value != DBNull.Value &&
                udteToDate.Value != null && udteToDate.Value != DBNull.Value && udteFromDate.Enabled && udteToDate.Enabled)
            {
                DateTime dtFrom = Convert.ToDateTime(udteFromDate.Value);
                DateTime dtTo = Convert.ToDateTime(udteToDate.Value);

                if (dtFrom > dtTo)
                {
                    MsgBox.Show(NaklResource.WrongSelectedPeriod, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    udteFromDate.Focus();
                    return;
                }

                // TimeSpan.Days counts whole days, so in a non-leap year January 1 to April 10
                // gives 99 and passes, while April 11 gives 100 and is rejected.
                if ((dtTo - dtFrom).Days > 99)
                {
                    MsgBox.Show(NaklResource.ThreeMonthLimit, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    udteFromDate.Focus();
                    return;
                }
            }

            // Saving happens before DialogResult is set, so a cancelled dialog leaves the stored
            // range unchanged.
            SaveConfig();
            this.DialogResult = DialogResult.OK;
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnOK = new Button();
            btnCancel = new Button();
            this.udteToDate = new UltraDateTimeEditor();
            this.udteFromDate = new UltraDateTimeEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraGroupBox1 = new UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.udteToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));

            btnOK.Location = new Point(139, 110);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "ОК";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(220, 110);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Скасувати";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // udteToDate
            // 
            this.udteToDate.Location = new Point(35, 59);
            this.udteToDate.Name = "udteToDate";
            this.udteToDate.Nullable = false;
            this.udteToDate.Size = new Size(91, 21);
            this.udteToDate.TabIndex = 1;
            // 
            // udteFromDate
            // 
            this.udteFromDate.Location = new Point(35, 32);
            this.udteFromDate.Name = "udteFromDate";
            this.udteFromDate.Nullable = false;
            this.udteFromDate.Size = new Size(91, 21);
            this.udteFromDate.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(12, 36);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(10, 14);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "з";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(12, 63);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(17, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "по";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.udteFromDate);
            this.ultraGroupBox1.Controls.Add(this.udteToDate);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(283, 91);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Відправити запит щодо отримання відомостей з Єдиного реєстру податкових накладних ";
            // 
            // FormCheckNaklByAllPeriod
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(307, 145);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCheckNaklByAllPeriod";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Запит стану реєстрації";
            this.Load += new EventHandler(FormCheckNaklByAllPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udteToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }


        private UltraDateTimeEditor udteToDate;
        private UltraDateTimeEditor udteFromDate;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraGroupBox ultraGroupBox1;

        #endregion


    }

    public class FormSelecPeriodForDod2 : FormZBase
    {
        private IContainer components;

        /// <summary>
        /// PerDate is always the first day of the chosen month. It is set only on OK with both
        /// combos selected; otherwise it is left unchanged and false is returned.
        /// </summary>
        public static Boolean CallFormSelecPeriodForDod2(ref DateTime PerDate)
        {
            Boolean ret = false;
            FormSelecPeriodForDod2 f = new FormSelecPeriodForDod2();

            if (f.ShowDialog() == DialogResult.OK && f.ucbYear.SelectedItem != null && f.ucbMonth.SelectedItem != null)
            {
                PerDate = new DateTime(Convert.ToInt32(f.ucbYear.SelectedItem.DataValue), Convert.ToInt32(f.ucbMonth.SelectedItem.DataValue), 1);
                ret = true;
            }

            f.Dispose();
            f = null;

            return ret;
        }

        public FormSelecPeriodForDod2()
        {
            InitializeComponent();

            // The shared button style is applied outside Excel interop mode, and only to the
            // Cancel button.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.ImExcel)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { uBtnCancel });
            }

            // Periods are normalised to day 1, so AddMonths(-1) yields a valid first-of-month. In
            // January it lands in December of the previous year.
            DateTime now = DateTime.Now;
            curPeriod = new DateTime(now.Year, now.Month, 1);
            lastPeriod = curPeriod.AddMonths(-1);

            // When the previous month falls in the previous year, the year combo gets both years
            // and the month combo starts with only the current month. Otherwise the month combo
            // gets both months and the year combo has only the current year.
            if (curPeriod.Year != lastPeriod.Year)
                ucbYear.Items.Add(lastPeriod.Year, lastPeriod.Year.ToString());
            else
            {
                ucbMonth.Items.Add(lastPeriod.Month, ZvitInterface.PeriodInfo.GetPeriodAnsiName(lastPeriod, ZvitInterface.EPeriodType.Month, false));
            }

            string s = ZvitInterface.PeriodInfo.GetPeriodAnsiName(curPeriod, ZvitInterface.EPeriodType.Month, false);
            ucbMonth.Items.Add(curPeriod.Month, s);
            ucbYear.Items.Add(curPeriod.Year, curPeriod.Year.ToString());

            // The handler is detached while the year text is set. Otherwise ucbYear_ValueChanged
            // would clear the month list and leave only the current month, dropping the second
            // month added above.
            ucbYear.ValueChanged -= ucbYear_ValueChanged;

            ucbYear.Text = curPeriod.Year.ToString();
            ucbYear.ValueChanged += ucbYear_ValueChanged;

            ucbMonth.Text = s;
        }

        /// <summary>
        /// Rebuilds the month list with the single month that belongs to the selected year and
        /// selects it. This only matters in January, when two years are offered.
        /// </summary>
        private void ucbYear_ValueChanged(object sender, EventArgs e)
        {
            if (ucbYear.SelectedItem == null)
                return;
            int year = Convert.ToInt32(ucbYear.SelectedItem.DataValue);
            ucbMonth.Items.Clear();
            if (year == curPeriod.Year)
            {
                ucbMonth.Items.Add(curPeriod.Month, ZvitInterface.PeriodInfo.GetPeriodAnsiName(curPeriod, ZvitInterface.EPeriodType.Month, false));
            }
            else
            {
                ucbMonth.Items.Add(lastPeriod.Month, ZvitInterface.PeriodInfo.GetPeriodAnsiName(lastPeriod, ZvitInterface.EPeriodType.Month, false));
            }
            ucbMonth.SelectedIndex = 0;
        }

        /// <summary>
        /// Set once in the constructor and read by the year handler to decide which month goes with
        /// which year.
        /// </summary>
        DateTime curPeriod;
        DateTime lastPeriod;

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            uBtnCancel = new DevExpress.XtraEditors.SimpleButton();
            uBtnOK = new DevExpress.XtraEditors.SimpleButton();
            ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ucbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ucbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)ucbMonth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ucbYear).BeginInit();
            SuspendLayout();
            // 
            // uBtnCancel
            // 
            uBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            uBtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            uBtnCancel.Appearance.Options.UseFont = true;
            uBtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            uBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            uBtnCancel.Location = new System.Drawing.Point(219, 91);
            uBtnCancel.Name = "uBtnCancel";
            uBtnCancel.Size = new System.Drawing.Size(75, 23);
            uBtnCancel.TabIndex = 3;
            uBtnCancel.Text = "Скасувати";
            // 
            // uBtnOK
            // 
            uBtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            uBtnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            uBtnOK.Appearance.Options.UseFont = true;
            uBtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            uBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            uBtnOK.Location = new System.Drawing.Point(120, 91);
            uBtnOK.Name = "uBtnOK";
            uBtnOK.Size = new System.Drawing.Size(75, 23);
            uBtnOK.TabIndex = 2;
            uBtnOK.Text = "OK";
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new System.Drawing.Point(13, 13);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(146, 14);
            ultraLabel1.TabIndex = 2;
            ultraLabel1.Text = "Уточніть період реєстрації:";
            // 
            // ucbMonth
            // 
            ucbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));

            ucbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ucbMonth.Location = new System.Drawing.Point(13, 42);
            ucbMonth.Name = "ucbMonth";
            ucbMonth.Size = new System.Drawing.Size(144, 21);
            ucbMonth.TabIndex = 0;
            // 
            // ucbYear
            // 
            ucbYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));

            ucbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            ucbYear.Location = new System.Drawing.Point(184, 42);
            ucbYear.Name = "ucbYear";
            ucbYear.Size = new System.Drawing.Size(110, 21);
            ucbYear.TabIndex = 1;
            ucbYear.ValueChanged += new System.EventHandler(ucbYear_ValueChanged);
            // 
            // FormSelecPeriodForDod2
            // 
            AcceptButton = uBtnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = uBtnCancel;
            ClientSize = new System.Drawing.Size(306, 126);
            Controls.Add(ucbYear);
            Controls.Add(ucbMonth);
            Controls.Add(ultraLabel1);
            Controls.Add(uBtnOK);
            Controls.Add(uBtnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FormSelecPeriodForDod2";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Оберіть період";
            ((System.ComponentModel.ISupportInitialize)ucbMonth).EndInit();
            ((System.ComponentModel.ISupportInitialize)ucbYear).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }



        private DevExpress.XtraEditors.SimpleButton uBtnCancel;
        private DevExpress.XtraEditors.SimpleButton uBtnOK;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbMonth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbYear;


        #endregion




    }
}
