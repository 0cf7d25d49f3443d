namespace PayGUI.PayTools.ReportSet
{
    partial class RepEdit
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.pMain = new System.Windows.Forms.Panel();
            this.ubtEditTmpl = new DevExpress.XtraEditors.SimpleButton();
            this.cbNeedPostings = new System.Windows.Forms.CheckBox();
            this.cbNeedFunds = new System.Windows.Forms.CheckBox();
            this.cbNeedZRP = new System.Windows.Forms.CheckBox();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.ulGroup = new Infragistics.Win.Misc.UltraLabel();
            this.uteCharcode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.ButtonLoad = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraPanelOper.ClientArea.Controls.Add(this.btCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.btOk);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 237);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(506, 34);
            this.ultraPanelOper.TabIndex = 5;
            this.ultraPanelOper.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(393, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Скасувати";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(287, 6);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Зберегти";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // pMain
            // 
            this.pMain.Controls.Add(this.ButtonLoad);
            this.pMain.Controls.Add(this.ubtEditTmpl);
            this.pMain.Controls.Add(this.cbNeedPostings);
            this.pMain.Controls.Add(this.cbNeedFunds);
            this.pMain.Controls.Add(this.cbNeedZRP);
            this.pMain.Controls.Add(this.cbGroup);
            this.pMain.Controls.Add(this.ulGroup);
            this.pMain.Controls.Add(this.uteCharcode);
            this.pMain.Controls.Add(this.uteName);
            this.pMain.Controls.Add(this.ulName);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(506, 237);
            this.pMain.TabIndex = 6;
            // 
            // ubtEditTmpl
            // 
            this.ubtEditTmpl.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtEditTmpl.Appearance.Options.UseFont = true;
            this.ubtEditTmpl.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtEditTmpl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtEditTmpl.Location = new System.Drawing.Point(109, 166);
            this.ubtEditTmpl.Name = "ubtEditTmpl";
            this.ubtEditTmpl.Size = new System.Drawing.Size(229, 23);
            this.ubtEditTmpl.TabIndex = 131;
            this.ubtEditTmpl.Text = "Коригування шаблону";
            this.ubtEditTmpl.Click += new System.EventHandler(this.ubtEditTmpl_Click);
            // 
            // cbNeedPostings
            // 
            this.cbNeedPostings.AutoSize = true;
            this.cbNeedPostings.Location = new System.Drawing.Point(109, 131);
            this.cbNeedPostings.Name = "cbNeedPostings";
            this.cbNeedPostings.Size = new System.Drawing.Size(200, 17);
            this.cbNeedPostings.TabIndex = 130;
            this.cbNeedPostings.Text = "Необхідні розраховані проведення";
            this.cbNeedPostings.UseVisualStyleBackColor = true;
            // 
            // cbNeedFunds
            // 
            this.cbNeedFunds.AutoSize = true;
            this.cbNeedFunds.Location = new System.Drawing.Point(109, 108);
            this.cbNeedFunds.Name = "cbNeedFunds";
            this.cbNeedFunds.Size = new System.Drawing.Size(172, 17);
            this.cbNeedFunds.TabIndex = 129;
            this.cbNeedFunds.Text = "Необхідні розраховані фонди";
            this.cbNeedFunds.UseVisualStyleBackColor = true;
            // 
            // cbNeedZRP
            // 
            this.cbNeedZRP.AutoSize = true;
            this.cbNeedZRP.Location = new System.Drawing.Point(109, 85);
            this.cbNeedZRP.Name = "cbNeedZRP";
            this.cbNeedZRP.Size = new System.Drawing.Size(229, 17);
            this.cbNeedZRP.TabIndex = 128;
            this.cbNeedZRP.Text = "Необхідна розрахована заробітна плата";
            this.cbNeedZRP.UseVisualStyleBackColor = true;
            // 
            // cbGroup
            // 
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Location = new System.Drawing.Point(109, 49);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(385, 21);
            this.cbGroup.TabIndex = 127;
            // 
            // ulGroup
            // 
            this.ulGroup.Location = new System.Drawing.Point(12, 52);
            this.ulGroup.Name = "ulGroup";
            this.ulGroup.Size = new System.Drawing.Size(91, 23);
            this.ulGroup.TabIndex = 126;
            this.ulGroup.Text = "Група :";
            // 
            // uteCharcode
            // 
            this.uteCharcode.Location = new System.Drawing.Point(109, 19);
            this.uteCharcode.MaxLength = 100;
            this.uteCharcode.Name = "uteCharcode";
            this.uteCharcode.ReadOnly = true;
            this.uteCharcode.Size = new System.Drawing.Size(70, 21);
            this.uteCharcode.TabIndex = 125;
            // 
            // uteName
            // 
            this.uteName.Location = new System.Drawing.Point(185, 19);
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(309, 21);
            this.uteName.TabIndex = 124;
            // 
            // ulName
            // 
            this.ulName.Location = new System.Drawing.Point(12, 23);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(91, 23);
            this.ulName.TabIndex = 123;
            this.ulName.Text = "Найменування :";
            // 
            // ButtonLoad
            // 
            this.ButtonLoad.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ButtonLoad.Appearance.Options.UseFont = true;
            this.ButtonLoad.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ButtonLoad.Location = new System.Drawing.Point(109, 197);
            this.ButtonLoad.Name = "ButtonLoad";
            this.ButtonLoad.Size = new System.Drawing.Size(229, 23);
            this.ButtonLoad.TabIndex = 132;
            this.ButtonLoad.Text = "Завантажити за замовчуванням";
            this.ButtonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
            // 
            // RepEdit
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 271);
            this.Controls.Add(this.pMain);
            this.Controls.Add(this.ultraPanelOper);
            this.MinimumSize = new System.Drawing.Size(510, 270);
            this.Name = "RepEdit";
            this.Text = "Коригування звіту";
            this.Load += new System.EventHandler(this.RepEdit_Load);
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.pMain.ResumeLayout(false);
            this.pMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteCharcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private System.Windows.Forms.Panel pMain;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteCharcode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private Infragistics.Win.Misc.UltraLabel ulGroup;
        private System.Windows.Forms.ComboBox cbGroup;
        private System.Windows.Forms.CheckBox cbNeedPostings;
        private System.Windows.Forms.CheckBox cbNeedFunds;
        private System.Windows.Forms.CheckBox cbNeedZRP;
        private DevExpress.XtraEditors.SimpleButton ubtEditTmpl;
        private DevExpress.XtraEditors.SimpleButton ButtonLoad;
    }
}
