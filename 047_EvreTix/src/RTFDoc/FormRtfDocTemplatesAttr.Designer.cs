namespace EvreTix.RTFDoc
{
    partial class FormRtfDocTemplatesAttr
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
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			this.uPanelTspOcsp = new Infragistics.Win.Misc.UltraPanel();
			this.ultraChkTspOcsp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uPanel = new Infragistics.Win.Misc.UltraPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.uchkEditBlocking = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel2 = new System.Windows.Forms.Panel();
			this.uchkAutoEdition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel3 = new System.Windows.Forms.Panel();
			this.uchkForbidEdition = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.panel4 = new System.Windows.Forms.Panel();
			this.uchkSendFieldsMapping = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.pnlUseCancelTemplate = new System.Windows.Forms.Panel();
			this.edCustomTemplateCancel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uCheckUseCustomTemplCancel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.pnl_UseDefaultCancelTmpl = new System.Windows.Forms.Panel();
			this.chkBox_UseDefaultCancelTmpl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ubOk = new DevExpress.XtraEditors.SimpleButton();
			this.ubClose = new DevExpress.XtraEditors.SimpleButton();
			this.uPanelTspOcsp.ClientArea.SuspendLayout();
			this.uPanelTspOcsp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraChkTspOcsp)).BeginInit();
			this.uPanel.ClientArea.SuspendLayout();
			this.uPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uchkEditBlocking)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uchkAutoEdition)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uchkForbidEdition)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uchkSendFieldsMapping)).BeginInit();
			this.pnlUseCancelTemplate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edCustomTemplateCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uCheckUseCustomTemplCancel)).BeginInit();
			this.pnl_UseDefaultCancelTmpl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkBox_UseDefaultCancelTmpl)).BeginInit();
			this.SuspendLayout();
			// 
			// uPanelTspOcsp
			// 
			// 
			// uPanelTspOcsp.ClientArea
			// 
			this.uPanelTspOcsp.ClientArea.Controls.Add(this.ultraChkTspOcsp);
			this.uPanelTspOcsp.Dock = System.Windows.Forms.DockStyle.Top;
			this.uPanelTspOcsp.Location = new System.Drawing.Point(0, 0);
			this.uPanelTspOcsp.Name = "uPanelTspOcsp";
			this.uPanelTspOcsp.Size = new System.Drawing.Size(476, 42);
			this.uPanelTspOcsp.TabIndex = 42;
			// 
			// ultraChkTspOcsp
			// 
			this.ultraChkTspOcsp.Location = new System.Drawing.Point(12, 7);
			this.ultraChkTspOcsp.Name = "ultraChkTspOcsp";
			this.ultraChkTspOcsp.Size = new System.Drawing.Size(448, 32);
			this.ultraChkTspOcsp.TabIndex = 0;
			this.ultraChkTspOcsp.Text = "Перевіряти сертифікат по OCSP-протоколу та встановлювати позначку часу при підписан" +
    "ні";
			// 
			// uPanel
			// 
			// 
			// uPanel.ClientArea
			// 
			this.uPanel.ClientArea.Controls.Add(this.ubOk);
			this.uPanel.ClientArea.Controls.Add(this.ubClose);
			this.uPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uPanel.Location = new System.Drawing.Point(0, 328);
			this.uPanel.Name = "uPanel";
			this.uPanel.Size = new System.Drawing.Size(476, 45);
			this.uPanel.TabIndex = 41;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.uchkEditBlocking);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 42);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(476, 42);
			this.panel1.TabIndex = 43;
			// 
			// uchkEditBlocking
			// 
			this.uchkEditBlocking.Location = new System.Drawing.Point(12, 7);
			this.uchkEditBlocking.Name = "uchkEditBlocking";
			this.uchkEditBlocking.Size = new System.Drawing.Size(403, 32);
			this.uchkEditBlocking.TabIndex = 0;
			this.uchkEditBlocking.Text = "Заборона копіювання опублікованого шаблону";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.uchkAutoEdition);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 84);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(476, 42);
			this.panel2.TabIndex = 44;
			// 
			// uchkAutoEdition
			// 
			this.uchkAutoEdition.Location = new System.Drawing.Point(12, 7);
			this.uchkAutoEdition.Name = "uchkAutoEdition";
			this.uchkAutoEdition.Size = new System.Drawing.Size(403, 32);
			this.uchkAutoEdition.TabIndex = 0;
			this.uchkAutoEdition.Text = "Потребує заповнення з боку отримувача";
			this.uchkAutoEdition.CheckedChanged += new System.EventHandler(this.uchkAutoEdition_CheckedChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.uchkForbidEdition);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 126);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(476, 42);
			this.panel3.TabIndex = 45;
			// 
			// uchkForbidEdition
			// 
			this.uchkForbidEdition.Location = new System.Drawing.Point(12, 7);
			this.uchkForbidEdition.Name = "uchkForbidEdition";
			this.uchkForbidEdition.Size = new System.Drawing.Size(448, 32);
			this.uchkForbidEdition.TabIndex = 0;
			this.uchkForbidEdition.Text = "Заборонити редагування документа з боку отримувача";
			this.uchkForbidEdition.CheckedChanged += new System.EventHandler(this.uchkForbidEdition_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.uchkSendFieldsMapping);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 168);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(476, 42);
			this.panel4.TabIndex = 46;
			// 
			// uchkSendFieldsMapping
			// 
			this.uchkSendFieldsMapping.Location = new System.Drawing.Point(12, 7);
			this.uchkSendFieldsMapping.Name = "uchkSendFieldsMapping";
			this.uchkSendFieldsMapping.Size = new System.Drawing.Size(448, 32);
			this.uchkSendFieldsMapping.TabIndex = 0;
			this.uchkSendFieldsMapping.Text = "Відправляти отримувачу перенос полів";
			// 
			// pnlUseCancelTemplate
			// 
			this.pnlUseCancelTemplate.Controls.Add(this.edCustomTemplateCancel);
			this.pnlUseCancelTemplate.Controls.Add(this.uCheckUseCustomTemplCancel);
			this.pnlUseCancelTemplate.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlUseCancelTemplate.Location = new System.Drawing.Point(0, 210);
			this.pnlUseCancelTemplate.Name = "pnlUseCancelTemplate";
			this.pnlUseCancelTemplate.Size = new System.Drawing.Size(476, 76);
			this.pnlUseCancelTemplate.TabIndex = 47;
			// 
			// edCustomTemplateCancel
			// 
			editorButton1.Text = "…";
			this.edCustomTemplateCancel.ButtonsRight.Add(editorButton1);
			this.edCustomTemplateCancel.Location = new System.Drawing.Point(12, 44);
			this.edCustomTemplateCancel.Name = "edCustomTemplateCancel";
			this.edCustomTemplateCancel.ReadOnly = true;
			this.edCustomTemplateCancel.Size = new System.Drawing.Size(375, 21);
			this.edCustomTemplateCancel.TabIndex = 1;
			this.edCustomTemplateCancel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edCustomTemplateCancel_EditorButtonClick);
			// 
			// uCheckUseCustomTemplCancel
			// 
			this.uCheckUseCustomTemplCancel.Location = new System.Drawing.Point(12, 7);
			this.uCheckUseCustomTemplCancel.Name = "uCheckUseCustomTemplCancel";
			this.uCheckUseCustomTemplCancel.Size = new System.Drawing.Size(448, 32);
			this.uCheckUseCustomTemplCancel.TabIndex = 0;
			this.uCheckUseCustomTemplCancel.Text = "Використовувати користувацький шаблон анулювання";
			this.uCheckUseCustomTemplCancel.CheckedChanged += new System.EventHandler(this.uCheckUseCustomTemplCancel_CheckedChanged);
			// 
			// pnl_UseDefaultCancelTmpl
			// 
			this.pnl_UseDefaultCancelTmpl.Controls.Add(this.chkBox_UseDefaultCancelTmpl);
			this.pnl_UseDefaultCancelTmpl.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_UseDefaultCancelTmpl.Location = new System.Drawing.Point(0, 286);
			this.pnl_UseDefaultCancelTmpl.Name = "pnl_UseDefaultCancelTmpl";
			this.pnl_UseDefaultCancelTmpl.Size = new System.Drawing.Size(476, 42);
			this.pnl_UseDefaultCancelTmpl.TabIndex = 48;
			// 
			// chkBox_UseDefaultCancelTmpl
			// 
			this.chkBox_UseDefaultCancelTmpl.Location = new System.Drawing.Point(12, 7);
			this.chkBox_UseDefaultCancelTmpl.Name = "chkBox_UseDefaultCancelTmpl";
			this.chkBox_UseDefaultCancelTmpl.Size = new System.Drawing.Size(448, 32);
			this.chkBox_UseDefaultCancelTmpl.TabIndex = 0;
			this.chkBox_UseDefaultCancelTmpl.Text = "Використовувати за замовчуванням";
			// 
			// ubOk
			// 
			this.ubOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubOk.Appearance.Options.UseFont = true;
			this.ubOk.AutoWidthInLayoutControl = true;
			this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubOk.Location = new System.Drawing.Point(313, 11);
			this.ubOk.Name = "ubOk";
			this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.ubOk.Size = new System.Drawing.Size(75, 23);
			this.ubOk.TabIndex = 0;
			this.ubOk.Text = "ОК";
			this.ubOk.Click += new System.EventHandler(this.ubOk_Click);
			// 
			// ubClose
			// 
			this.ubClose.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ubClose.Appearance.Options.UseFont = true;
			this.ubClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ubClose.Location = new System.Drawing.Point(393, 11);
			this.ubClose.Name = "ubClose";
			this.ubClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.ubClose.Size = new System.Drawing.Size(75, 23);
			this.ubClose.TabIndex = 1;
			this.ubClose.Text = "Скасувати";
			// 
			// FormRtfDocTemplatesAttr
			// 
			this.AcceptButton = this.ubOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubClose;
			this.ClientSize = new System.Drawing.Size(476, 373);
			this.Controls.Add(this.pnl_UseDefaultCancelTmpl);
			this.Controls.Add(this.pnlUseCancelTemplate);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.uPanelTspOcsp);
			this.Controls.Add(this.uPanel);
			this.Name = "FormRtfDocTemplatesAttr";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Атрибути";
			this.uPanelTspOcsp.ClientArea.ResumeLayout(false);
			this.uPanelTspOcsp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraChkTspOcsp)).EndInit();
			this.uPanel.ClientArea.ResumeLayout(false);
			this.uPanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uchkEditBlocking)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uchkAutoEdition)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uchkForbidEdition)).EndInit();
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uchkSendFieldsMapping)).EndInit();
			this.pnlUseCancelTemplate.ResumeLayout(false);
			this.pnlUseCancelTemplate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edCustomTemplateCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uCheckUseCustomTemplCancel)).EndInit();
			this.pnl_UseDefaultCancelTmpl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkBox_UseDefaultCancelTmpl)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

		private Infragistics.Win.Misc.UltraPanel uPanelTspOcsp;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraChkTspOcsp;
		private Infragistics.Win.Misc.UltraPanel uPanel;
		private DevExpress.XtraEditors.SimpleButton ubOk;
        private DevExpress.XtraEditors.SimpleButton ubClose;
        private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkEditBlocking;
		private System.Windows.Forms.Panel panel2;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAutoEdition;
		private System.Windows.Forms.Panel panel3;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkForbidEdition;
        private System.Windows.Forms.Panel panel4;
        private ZvitInterface.RTFDoc.ZRTFTemplateImplData _pRTFDocTmplData;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkSendFieldsMapping;
        private System.Windows.Forms.Panel pnlUseCancelTemplate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCheckUseCustomTemplCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCustomTemplateCancel;
        private System.Windows.Forms.Panel pnl_UseDefaultCancelTmpl;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBox_UseDefaultCancelTmpl;
    }
}
