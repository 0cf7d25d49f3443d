namespace EvreTix.RTFDoc.RTFView
{
  partial class UCMOrientedBase
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager tpMgr;
    private System.Windows.Forms.ToolTip tpField;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.tpMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.tpField = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // tpMgr
      // 
      appearance1.FontData.Name = "Lucida Console";
      this.tpMgr.Appearance = appearance1;
      this.tpMgr.ContainingControl = this;
      this.tpMgr.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
      this.tpMgr.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Raw;
      appearance2.FontData.BoldAsString = "False";
      appearance2.FontData.SizeInPoints = 10F;
      this.tpMgr.ToolTipTitleAppearance = appearance2;
      // 
      // tpField
      // 
      this.tpField.ShowAlways = true;
      // 
      // UCMOrientedBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.DoubleBuffered = true;
      this.Name = "UCMOrientedBase";
      this.Size = new System.Drawing.Size(500, 358);
      this.Load += new System.EventHandler(this.UCMOrientedBase_Load);
      this.ResumeLayout(false);

    }
    #endregion Component Designer generated code
  }
}
