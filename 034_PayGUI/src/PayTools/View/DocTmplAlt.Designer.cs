namespace PayGUI.PayTools.View
{
    partial class DocTmplAlt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.pMain = new System.Windows.Forms.Panel();
            this.uteVoStr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteVoName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mtbPeriod = new System.Windows.Forms.MaskedTextBox();
            this.nudSum = new System.Windows.Forms.NumericUpDown();
            this.nudPerc = new System.Windows.Forms.NumericUpDown();
            this.mtbDateEnd = new System.Windows.Forms.MaskedTextBox();
            this.mtbDateBeg = new System.Windows.Forms.MaskedTextBox();
            this.ulSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulPercent = new Infragistics.Win.Misc.UltraLabel();
            this.ulPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.ulDtEnd = new Infragistics.Win.Misc.UltraLabel();
            this.ulDtBeg = new Infragistics.Win.Misc.UltraLabel();
            this.ulVo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoStr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btOk);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 132);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(432, 34);
            this.ultraPanelOper.TabIndex = 8;
            this.ultraPanelOper.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(315, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(209, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Зберегти";
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.uteVoStr);
            this.pMain.Controls.Add(this.uteVoName);
            this.pMain.Controls.Add(this.mtbPeriod);
            this.pMain.Controls.Add(this.nudSum);
            this.pMain.Controls.Add(this.nudPerc);
            this.pMain.Controls.Add(this.mtbDateEnd);
            this.pMain.Controls.Add(this.mtbDateBeg);
            this.pMain.Controls.Add(this.ulSum);
            this.pMain.Controls.Add(this.ulPercent);
            this.pMain.Controls.Add(this.ulPeriod);
            this.pMain.Controls.Add(this.ulDtEnd);
            this.pMain.Controls.Add(this.ulDtBeg);
            this.pMain.Controls.Add(this.ulVo);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(432, 166);
            this.pMain.TabIndex = 9;
            // 
            // uteVoStr
            // 
            this.uteVoStr.Location = new System.Drawing.Point(122, 8);
            this.uteVoStr.MaxLength = 100;
            this.uteVoStr.Name = "uteVoStr";
            this.uteVoStr.ReadOnly = true;
            this.uteVoStr.Size = new System.Drawing.Size(50, 21);
            this.uteVoStr.TabIndex = 180;
            // 
            // uteVoName
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.uteVoName.ButtonsRight.Add(editorButton1);
            this.uteVoName.ButtonsRight.Add(editorButton2);
            this.uteVoName.Location = new System.Drawing.Point(173, 8);
            this.uteVoName.Name = "uteVoName";
            this.uteVoName.ReadOnly = true;
            this.uteVoName.Size = new System.Drawing.Size(243, 21);
            this.uteVoName.TabIndex = 179;
            // 
            // mtbPeriod
            // 
            this.mtbPeriod.Location = new System.Drawing.Point(131, 100);
            this.mtbPeriod.Mask = "00/0000";
            this.mtbPeriod.Name = "mtbPeriod";
            this.mtbPeriod.Size = new System.Drawing.Size(82, 20);
            this.mtbPeriod.TabIndex = 178;
            // 
            // nudSum
            // 
            this.nudSum.DecimalPlaces = 2;
            this.nudSum.Location = new System.Drawing.Point(336, 70);
            this.nudSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudSum.Name = "nudSum";
            this.nudSum.Size = new System.Drawing.Size(80, 20);
            this.nudSum.TabIndex = 177;
            // 
            // nudPerc
            // 
            this.nudPerc.DecimalPlaces = 2;
            this.nudPerc.Location = new System.Drawing.Point(336, 40);
            this.nudPerc.Name = "nudPerc";
            this.nudPerc.Size = new System.Drawing.Size(80, 20);
            this.nudPerc.TabIndex = 176;
            // 
            // mtbDateEnd
            // 
            this.mtbDateEnd.Location = new System.Drawing.Point(131, 70);
            this.mtbDateEnd.Mask = "00/00/0000";
            this.mtbDateEnd.Name = "mtbDateEnd";
            this.mtbDateEnd.Size = new System.Drawing.Size(82, 20);
            this.mtbDateEnd.TabIndex = 164;
            this.mtbDateEnd.ValidatingType = typeof(System.DateTime);
            // 
            // mtbDateBeg
            // 
            this.mtbDateBeg.Location = new System.Drawing.Point(131, 40);
            this.mtbDateBeg.Mask = "00/00/0000";
            this.mtbDateBeg.Name = "mtbDateBeg";
            this.mtbDateBeg.Size = new System.Drawing.Size(82, 20);
            this.mtbDateBeg.TabIndex = 163;
            this.mtbDateBeg.ValidatingType = typeof(System.DateTime);
            // 
            // ulSum
            // 
            this.ulSum.Location = new System.Drawing.Point(254, 72);
            this.ulSum.Name = "ulSum";
            this.ulSum.Size = new System.Drawing.Size(72, 23);
            this.ulSum.TabIndex = 5;
            this.ulSum.Text = "Сума:";
            // 
            // ulPercent
            // 
            this.ulPercent.Location = new System.Drawing.Point(254, 42);
            this.ulPercent.Name = "ulPercent";
            this.ulPercent.Size = new System.Drawing.Size(72, 23);
            this.ulPercent.TabIndex = 4;
            this.ulPercent.Text = "Відсоток:";
            // 
            // ulPeriod
            // 
            this.ulPeriod.Location = new System.Drawing.Point(13, 103);
            this.ulPeriod.Name = "ulPeriod";
            this.ulPeriod.Size = new System.Drawing.Size(120, 23);
            this.ulPeriod.TabIndex = 3;
            this.ulPeriod.Text = "Період:";
            // 
            // ulDtEnd
            // 
            this.ulDtEnd.Location = new System.Drawing.Point(13, 73);
            this.ulDtEnd.Name = "ulDtEnd";
            this.ulDtEnd.Size = new System.Drawing.Size(125, 23);
            this.ulDtEnd.TabIndex = 2;
            this.ulDtEnd.Text = "Дата закінчення:";
            // 
            // ulDtBeg
            // 
            this.ulDtBeg.Location = new System.Drawing.Point(13, 43);
            this.ulDtBeg.Name = "ulDtBeg";
            this.ulDtBeg.Size = new System.Drawing.Size(120, 23);
            this.ulDtBeg.TabIndex = 1;
            this.ulDtBeg.Text = "Дата початку:";
            // 
            // ulVo
            // 
            this.ulVo.Location = new System.Drawing.Point(13, 13);
            this.ulVo.Name = "ulVo";
            this.ulVo.Size = new System.Drawing.Size(103, 23);
            this.ulVo.TabIndex = 0;
            this.ulVo.Text = "Вид оплати:";
            // 
            // DocTmplAlt
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 166);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.ultraPanelOper);
            this.MinimumSize = new System.Drawing.Size(440, 200);
            this.Name = "DocTmplAlt";
            this.Text = "Значення за замовчанням";
            this.Load += new System.EventHandler(this.DocTmplAlt_Load);
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoStr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteVoName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private System.Windows.Forms.Panel pMain;
        private Infragistics.Win.Misc.UltraLabel ulSum;
        private Infragistics.Win.Misc.UltraLabel ulPercent;
        private Infragistics.Win.Misc.UltraLabel ulPeriod;
        private Infragistics.Win.Misc.UltraLabel ulDtEnd;
        private Infragistics.Win.Misc.UltraLabel ulDtBeg;
        private Infragistics.Win.Misc.UltraLabel ulVo;
        private System.Windows.Forms.MaskedTextBox mtbDateEnd;
        private System.Windows.Forms.MaskedTextBox mtbDateBeg;
        private System.Windows.Forms.MaskedTextBox mtbPeriod;
        private System.Windows.Forms.NumericUpDown nudSum;
        private System.Windows.Forms.NumericUpDown nudPerc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVoStr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteVoName;
    }
}
