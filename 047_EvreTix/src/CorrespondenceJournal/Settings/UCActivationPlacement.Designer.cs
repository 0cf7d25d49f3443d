namespace EvreTix.CorrespondenceJournal.Settings
{
  partial class UCActivationPlacement
  {
    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraPanel pnlActivation;
    private DevExpress.XtraEditors.SimpleButton ubCalendar;
    private UCActivationPlan activationPlan;
    private Infragistics.Win.Misc.UltraPopupControlContainer pc;
    private Infragistics.Win.Misc.UltraLabel ulWorkDays;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.pnlActivation = new Infragistics.Win.Misc.UltraPanel();
      this.ulWorkDays = new Infragistics.Win.Misc.UltraLabel();
      this.ubCalendar = new DevExpress.XtraEditors.SimpleButton();
      this.activationPlan = new UCActivationPlan();
      this.pc = new Infragistics.Win.Misc.UltraPopupControlContainer(this.components);
      this.pnlActivation.ClientArea.SuspendLayout();
      this.pnlActivation.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlActivation
      // 
      this.pnlActivation.ClientArea.Controls.Add(this.ulWorkDays);
      this.pnlActivation.ClientArea.Controls.Add(this.ubCalendar);
      this.pnlActivation.ClientArea.Controls.Add(this.activationPlan);
      this.pnlActivation.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlActivation.Location = new System.Drawing.Point(0, 0);
      this.pnlActivation.Name = "pnlActivation";
      this.pnlActivation.Size = new System.Drawing.Size(607, 30);
      this.pnlActivation.TabIndex = 59;
      // 
      // ulWorkDays
      // 
      this.ulWorkDays.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ulWorkDays.Location = new System.Drawing.Point(179, 8);
      this.ulWorkDays.Name = "ulWorkDays";
      this.ulWorkDays.Size = new System.Drawing.Size(425, 18);
      this.ulWorkDays.TabIndex = 38;
      this.ulWorkDays.Text = "----";
      // 
      // ubCalendar
      // 
      this.ubCalendar.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.ubCalendar.Appearance.Options.UseFont = true;
      this.ubCalendar.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
      this.ubCalendar.Location = new System.Drawing.Point(14, 3);
      this.ubCalendar.Name = "ubCalendar";
      this.ubCalendar.Size = new System.Drawing.Size(161, 24);
      this.ubCalendar.TabIndex = 36;
      this.ubCalendar.Text = "Календар запуску";
      this.ubCalendar.Click += new System.EventHandler(this.ubCalendar_Click);
      // 
      // activationPlan
      // 
      this.activationPlan.ActivationStartTime = null;
      this.activationPlan.AvtivationEndTime = null;
      this.activationPlan.BackColor = System.Drawing.Color.White;
      this.activationPlan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.activationPlan.IndependentHours = false;
      this.activationPlan.Location = new System.Drawing.Point(600, 23);
      this.activationPlan.Name = "activationPlan";
      this.activationPlan.Padding = new System.Windows.Forms.Padding(3);
      this.activationPlan.Size = new System.Drawing.Size(248, 315);
      this.activationPlan.TabIndex = 37;
      this.activationPlan.Visible = false;
      // 
      // pc
      // 
      this.pc.PopupControl = this.activationPlan;
      // 
      // UCActivationPlacement
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlActivation);
      this.Name = "UCActivationPlacement";
      this.Size = new System.Drawing.Size(607, 30);
      this.pnlActivation.ClientArea.ResumeLayout(false);
      this.pnlActivation.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
