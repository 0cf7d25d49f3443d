/*
 * A dialog that picks a month and year for the start of system operation, saves that date for the
 * current firm, and can clear stored data. On load it fills the month list and defaults month and
 * year to today. On OK, a changed period must first pass a warning that computed data will be
 * deleted. The date is then saved through IPayUni, and handbooks are cleared according to the
 * three check boxes. The chosen period goes back to the caller through public fields and
 * DialogResult.OK, while Cancel just closes without setting any of them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using PayData;
using PayGUI.PayEnv;
using PayInterface;
using Common.UI;
using ZvitClientInterface;
using ZvitInterface;
using MELVILIA.Config;

namespace PayGUI.PayTools.Params
{
    public class BeginExp : FormZBase
    {
        /// <summary>
        /// Until OK completes, OutStartExp stays DateTime.MinValue and StartExp stays empty, so
        /// callers should read these fields only after DialogResult.OK.
        /// </summary>
        public DateTime OutStartExp = DateTime.MinValue;
        /// <summary>
        /// Compared with the selection in ubtOK_Click. If it is left at its default (year 1), every
        /// selectable year (2000–3000) differs from it, so the deletion warning always appears.
        /// </summary>
        public DateTime OldStartExp;
        public int Month;
        public int Year;
        public string StartExp = string.Empty;
        public bool ClearLS = false;  //True - были удалены ФЛС
        /// <summary>
        /// ClearPart and ClearPost are set to true whenever their check box is ticked at OK.
        /// </summary>
        public bool ClearPart = false;
        public bool ClearPost = false;

        private System.ComponentModel.IContainer components = null;
        private UltraPanel ultraPanel1;
        private CheckBox cbLicSchet;
        private CheckBox cbPost;
        private CheckBox cbPart;
        private UltraPanel ultraPanel2;
        private ComboBox cbMonth;
        private UltraLabel ulBeginExp;
        private NumericUpDown nudYear;
        private UltraLabel ulYear;
        private UltraLabel ulMonth;
        private SimpleButton ubtCancel;
        private SimpleButton ubtOK;

        public BeginExp()
        {
            InitializeComponent();
            // The custom style goes only to the cancel button, and only outside ModalWindow
            // interop mode.
            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.ModalWindow)
                 CustomControls.SetButtonsStyle(ubtCancel);
        }

        /// <summary>
        /// Called from Load, so these captions replace the texts set in InitializeComponent.
        /// </summary>
        private void Translate()
        {
            this.ulBeginExp.Text = "Встановити період початку експлуатації системи :";
            this.ulMonth.Text = "Місяць";
            this.ulYear.Text = "Рік";
            this.cbLicSchet.Text = "Вилучити особові картки працівників";
            this.cbPart.Text = "Вилучити підрозділи з довідника"; 
            this.cbPost.Text = "Вилучити посади з довідника";

            this.ubtOK.Text = "Виконати";
            this.ubtCancel.Text = "Скасувати";
        }

        private void BeginExp_Load(object sender, EventArgs e)
        {
            Translate();
            cbMonth.Items.Clear();
            // Month names are added in array order, so index i means month i + 1, which
            // ubtOK_Click relies on. For example, in March DateTime.Now.Month - 1 gives 2, so the
            // list needs at least twelve entries or the assignment throws.
            for (int i = 0; i < PayInterface.Period.MON_PER_NM.Length; i++)
                cbMonth.Items.Add(PayInterface.Period.MON_PER_NM[i]);
            cbMonth.SelectedIndex = DateTime.Now.Month - 1;

            nudYear.Value = DateTime.Now.Year;
        }

        private void ubtCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ubtOK_Click(object sender, EventArgs e)
        {
            // With no month selected, nothing happens and the dialog stays open.
            if (cbMonth.SelectedIndex < 0)
                return;

            DateTime dtBegExp = new DateTime((int)nudYear.Value, cbMonth.SelectedIndex + 1, 1);
            IPayUni payUpg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;

            // Only month and year are compared, so confirming the same period again saves it
            // without a prompt.
            if (OldStartExp.Month != cbMonth.SelectedIndex + 1 || OldStartExp.Year != nudYear.Value)
            {
                DialogResult res = MsgBox.Show("Період початку експлуатації системи встановлено з " + dtBegExp.ToShortDateString() +
                    ".\nВсі розраховані дані поточного та минулих періодів будуть вилучені " +
                    "\nбез можливості відновлення. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes) return;

            }

            // The start date is stored only after the confirmation above, so answering No leaves
            // nothing recorded.
            payUpg.AddExpDate(Client.Globals.CurrentFirm, dtBegExp, DateTime.Now);

            if (cbLicSchet.Checked)
            {
                IPayLicSchets payLic = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                LicSchet.LICHISTORYDataTable table = payLic.GetLicHistory(Client.Globals.CurrentFirm);
                // An empty history table is treated the same as a CNT of zero.
                DataRow row = (table.Rows.Count > 0) ? table.Rows[0] : null;
                if (row != null && Convert.ToInt32(row["CNT"]) != 0)
                {
                    DialogResult res = MsgBox.Show("Працівники мають історію!" +
                        "\nВся історія разом з працівниками буде вилучена"+ 
                        "\nбез можливості відновлення. Продовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Answering No skips both the history deletion and the handbook clearing, but
                    // the rest of OK still runs.
                    if (res == DialogResult.Yes)
                    {
                        payLic.DelLicHistory(Client.Globals.CurrentFirm);
                        Env.Instance().Handbooks.ClearHB(250);
                    }
                }
                else
                {
                    Env.Instance().Handbooks.ClearHB(250);
                    ClearLS = true;
                }
            }
            else
                Env.Instance().Handbooks.ClearTabCalc();

            // Part and post clearing run independently of the employee branch and of each other.
            if (cbPart.Checked)
            {
                Env.Instance().Handbooks.ClearHB(219);
                ClearPart = true;
            }
            if (cbPost.Checked)
            {
                Env.Instance().Handbooks.ClearHB(418);
                ClearPost = true;
            }


            // The results are published last, so an exception earlier in this method leaves them
            // unset.
            OutStartExp = dtBegExp;
            StartExp = dtBegExp.ToShortDateString();
            Year = dtBegExp.Year;
            Month = dtBegExp.Month;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The nudYear bounds set here limit the chosen year to 2000–3000, and the Load and button
        /// handlers are wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraPanel1 = new UltraPanel();
            this.cbLicSchet = new CheckBox();
            this.cbPart = new CheckBox();
            this.cbPost = new CheckBox();
            this.ultraPanel2 = new UltraPanel();
            this.cbMonth = new ComboBox();
            this.nudYear = new NumericUpDown();
            this.ulBeginExp = new UltraLabel();
            this.ulMonth = new UltraLabel();
            this.ulYear = new UltraLabel();
            this.ubtOK = new SimpleButton();
            this.ubtCancel = new SimpleButton();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ulYear);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulMonth);
            this.ultraPanel1.ClientArea.Controls.Add(this.ulBeginExp);
            this.ultraPanel1.ClientArea.Controls.Add(this.nudYear);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbMonth);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbPost);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbPart);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbLicSchet);
            this.ultraPanel1.Dock = DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(348, 172);
            this.ultraPanel1.TabIndex = 0;
            // 
            // cbLicSchet
            // 
            this.cbLicSchet.AutoSize = true;
            this.cbLicSchet.Location = new System.Drawing.Point(29, 81);
            this.cbLicSchet.Name = "cbLicSchet";
            this.cbLicSchet.Size = new System.Drawing.Size(212, 17);
            this.cbLicSchet.TabIndex = 0;
            this.cbLicSchet.Text = "Вилучити особові картки працівників";
            this.cbLicSchet.UseVisualStyleBackColor = true;
            // 
            // cbPart
            // 
            this.cbPart.AutoSize = true;
            this.cbPart.Location = new System.Drawing.Point(29, 105);
            this.cbPart.Name = "cbPart";
            this.cbPart.Size = new System.Drawing.Size(189, 17);
            this.cbPart.TabIndex = 1;
            this.cbPart.Text = "Вилучити підрозділи з довідника";
            this.cbPart.UseVisualStyleBackColor = true;
            // 
            // cbPost
            // 
            this.cbPost.AutoSize = true;
            this.cbPost.Location = new System.Drawing.Point(29, 128);
            this.cbPost.Name = "cbPost";
            this.cbPost.Size = new System.Drawing.Size(173, 17);
            this.cbPost.TabIndex = 2;
            this.cbPost.Text = "Вилучити посади з довідника";
            this.cbPost.UseVisualStyleBackColor = true;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ubtCancel);
            this.ultraPanel2.ClientArea.Controls.Add(this.ubtOK);
            this.ultraPanel2.Dock = DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 172);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(348, 36);
            this.ultraPanel2.TabIndex = 1;
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Location = new System.Drawing.Point(80, 49);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(107, 21);
            this.cbMonth.TabIndex = 4;
            // 
            // nudYear
            // 
            this.nudYear.Location = new System.Drawing.Point(250, 49);
            this.nudYear.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.nudYear.Minimum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(79, 20);
            this.nudYear.TabIndex = 5;
            this.nudYear.Value = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // ulBeginExp
            // 
            this.ulBeginExp.Location = new System.Drawing.Point(12, 20);
            this.ulBeginExp.Name = "ulBeginExp";
            this.ulBeginExp.Size = new System.Drawing.Size(380, 23);
            this.ulBeginExp.TabIndex = 6;
            this.ulBeginExp.Text = "Встановити період початку експлуатації системи:";
            // 
            // ulMonth
            // 
            this.ulMonth.Location = new System.Drawing.Point(29, 52);
            this.ulMonth.Name = "ulMonth";
            this.ulMonth.Size = new System.Drawing.Size(45, 23);
            this.ulMonth.TabIndex = 7;
            this.ulMonth.Text = "Місяць";
            // 
            // ulYear
            // 
            this.ulYear.Location = new System.Drawing.Point(216, 51);
            this.ulYear.Name = "ulYear";
            this.ulYear.Size = new System.Drawing.Size(28, 23);
            this.ulYear.TabIndex = 8;
            this.ulYear.Text = "Рік";
            // 
            // ubtOK
            // 
            this.ubtOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtOK.Appearance.Options.UseFont = true;
            this.ubtOK.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtOK.Location = new System.Drawing.Point(181, 10);
            this.ubtOK.Name = "ubtOK";
            this.ubtOK.Size = new System.Drawing.Size(75, 23);
            this.ubtOK.TabIndex = 0;
            this.ubtOK.Text = "Виконати";
            this.ubtOK.Click += new EventHandler(this.ubtOK_Click);
            // 
            // ubtCancel
            // 
            this.ubtCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtCancel.Appearance.Options.UseFont = true;
            this.ubtCancel.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtCancel.Location = new System.Drawing.Point(262, 10);
            this.ubtCancel.Name = "ubtCancel";
            this.ubtCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtCancel.TabIndex = 1;
            this.ubtCancel.Text = "Скасувати";
            this.ubtCancel.Click += new EventHandler(this.ubtCancel_Click);
            // 
            // BeginExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 208);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "BeginExp";
            this.Text = "Початок експлуатації системи";
            this.Load += new EventHandler(this.BeginExp_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
