namespace EvreTix.RTFDoc
{
  partial class FormRtfDocChoiceGrp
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
      this.uPanel = new Infragistics.Win.Misc.UltraPanel();
      this.ubClose = new DevExpress.XtraEditors.SimpleButton();
      this.ubOk = new DevExpress.XtraEditors.SimpleButton();
      this.uPanelTop = new Infragistics.Win.Misc.UltraPanel();
      this.uTree = new Infragistics.Win.UltraWinTree.UltraTree();
      this.ulCharCode = new Infragistics.Win.Misc.UltraLabel();
      this.ulDocName = new Infragistics.Win.Misc.UltraLabel();
      this.uPanel.ClientArea.SuspendLayout();
      this.uPanel.SuspendLayout();
      this.uPanelTop.ClientArea.SuspendLayout();
      this.uPanelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uTree)).BeginInit();
      this.SuspendLayout();
      // 
      // uPanel
      // 
      this.uPanel.ClientArea.Controls.Add(this.ubClose);
      this.uPanel.ClientArea.Controls.Add(this.ubOk);
      this.uPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.uPanel.Location = new System.Drawing.Point(0, 249);
      this.uPanel.Name = "uPanel";
      this.uPanel.Size = new System.Drawing.Size(363, 45);
      this.uPanel.TabIndex = 32;
      // 
      // ubClose
      // 
      this.ubClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubClose.Appearance.Options.UseFont = true;
      this.ubClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ubClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ubClose.Location = new System.Drawing.Point(280, 12);
      this.ubClose.Name = "ubClose";
      this.ubClose.Size = new System.Drawing.Size(74, 23);
      this.ubClose.TabIndex = 16;
      this.ubClose.Text = "Скасувати";
      // 
      // ubOk
      // 
      this.ubOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.ubOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.ubOk.Appearance.Options.UseFont = true;
      this.ubOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.ubOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.ubOk.Location = new System.Drawing.Point(200, 12);
      this.ubOk.Name = "ubOk";
      this.ubOk.Size = new System.Drawing.Size(74, 23);
      this.ubOk.TabIndex = 15;
      this.ubOk.Text = "ОК";
      // 
      // uPanelTop
      // 
      this.uPanelTop.ClientArea.Controls.Add(this.ulDocName);
      this.uPanelTop.ClientArea.Controls.Add(this.ulCharCode);
      this.uPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.uPanelTop.Location = new System.Drawing.Point(0, 0);
      this.uPanelTop.Name = "uPanelTop";
      this.uPanelTop.Size = new System.Drawing.Size(363, 38);
      this.uPanelTop.TabIndex = 33;
      // 
      // uTree
      // 
      this.uTree.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uTree.Location = new System.Drawing.Point(0, 38);
      this.uTree.Name = "uTree";
      this.uTree.Size = new System.Drawing.Size(363, 211);
      this.uTree.TabIndex = 34;
      // 
      // ulCharCode
      // 
      this.ulCharCode.Location = new System.Drawing.Point(12, 12);
      this.ulCharCode.Name = "ulCharCode";
      this.ulCharCode.Size = new System.Drawing.Size(89, 23);
      this.ulCharCode.TabIndex = 0;
      this.ulCharCode.Text = "CharCode";
      // 
      // ulDocName
      // 
      this.ulDocName.Location = new System.Drawing.Point(118, 12);
      this.ulDocName.Name = "ulDocName";
      this.ulDocName.Size = new System.Drawing.Size(227, 23);
      this.ulDocName.TabIndex = 1;
      this.ulDocName.Text = "DocName";
      // 
      // FormRtfDocChoiceGrp
      // 
      this.AcceptButton = this.ubOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(363, 294);
      this.Controls.Add(this.uTree);
      this.Controls.Add(this.uPanelTop);
      this.Controls.Add(this.uPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "FormRtfDocChoiceGrp";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Tag = "";
      this.Text = "Вкажіть групу";
      this.Load += new System.EventHandler(this.FormRtfDocChoiceGrp_Load);
      this.uPanel.ClientArea.ResumeLayout(false);
      this.uPanel.ResumeLayout(false);
      this.uPanelTop.ClientArea.ResumeLayout(false);
      this.uPanelTop.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uTree)).EndInit();
      this.ResumeLayout(false);
    }

    private Infragistics.Win.Misc.UltraPanel uPanel;
    private DevExpress.XtraEditors.SimpleButton ubClose;
    private DevExpress.XtraEditors.SimpleButton ubOk;
    private Infragistics.Win.Misc.UltraPanel uPanelTop;
    private Infragistics.Win.UltraWinTree.UltraTree uTree;
    private Infragistics.Win.Misc.UltraLabel ulDocName;
    private Infragistics.Win.Misc.UltraLabel ulCharCode;
  }
}
