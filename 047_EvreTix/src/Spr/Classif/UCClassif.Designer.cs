namespace EvreTix.Spr.Classif
{
    partial class UCClassif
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.ulClassif = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel55 = new ZvitClientInterface.ZvitColorLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.zvitColorPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulClassif)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zvitColorPanel1
            // 
            this.zvitColorPanel1.Controls.Add(this.ulClassif);
            this.zvitColorPanel1.Controls.Add(this.ultraLabel55);
            this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel1.Size = new System.Drawing.Size(200, 445);
            this.zvitColorPanel1.TabIndex = 2;
            // 
            // ulClassif
            // 
            this.ulClassif.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulClassif.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulClassif.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulClassif.ItemSettings.HideSelection = false;
            this.ulClassif.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulClassif.Location = new System.Drawing.Point(6, 34);
            this.ulClassif.Name = "ulClassif";
            this.ulClassif.Size = new System.Drawing.Size(188, 405);
            this.ulClassif.TabIndex = 5;
            this.ulClassif.Text = "ultraListView1";
            this.ulClassif.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulClassif.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulClassif.ViewSettingsList.MultiColumn = false;
            this.ulClassif.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulClassif_ItemActivated);
            // 
            // ultraLabel55
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel55.Appearance = appearance1;
            this.ultraLabel55.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel55.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(188, 23);
            this.ultraLabel55.TabIndex = 4;
            this.ultraLabel55.Text = "Класифікація";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(423, 445);
            this.panel1.TabIndex = 3;
            // 
            // zvitColorLabel1
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance2;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(417, 6);
            this.zvitColorLabel1.TabIndex = 5;
            // 
            // UCClassif
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorPanel1);
            this.Name = "UCClassif";
            this.Size = new System.Drawing.Size(623, 445);
            this.zvitColorPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulClassif)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
        private Infragistics.Win.UltraWinListView.UltraListView ulClassif;
        private ZvitClientInterface.ZvitColorLabel ultraLabel55;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
    }
}
