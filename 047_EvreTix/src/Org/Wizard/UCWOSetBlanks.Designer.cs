namespace EvreTix.Org.Wizard
{
    partial class UCWOSetBlanks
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOSetBlanks));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraListViewQu = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewQu)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AccessibleDescription = null;
            this.ultraPanel1.AccessibleName = null;
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            appearance2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.ultraPanel1.Appearance = appearance2;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.AccessibleDescription = null;
            this.ultraPanel1.ClientArea.AccessibleName = null;
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Font = null;
            this.ultraPanel1.Font = null;
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AccessibleDescription = null;
            this.ultraLabel1.AccessibleName = null;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BackgroundImage = null;
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AccessibleDescription = null;
            this.ultraLabel3.AccessibleName = null;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.BackgroundImage = null;
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraListViewQu
            // 
            this.ultraListViewQu.AccessibleDescription = null;
            this.ultraListViewQu.AccessibleName = null;
            resources.ApplyResources(this.ultraListViewQu, "ultraListViewQu");
            this.ultraListViewQu.BackgroundImage = null;
            this.ultraListViewQu.Font = null;
            this.ultraListViewQu.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ultraListViewQu.Name = "ultraListViewQu";
            this.ultraListViewQu.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewQu.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ultraListViewQu.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewQu.ViewSettingsList.MultiColumn = false;
            this.ultraListViewQu.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ultraListViewQu_ItemCheckStateChanged);
            // 
            // UCWOSetBlanks
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.ultraListViewQu);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraPanel1);
            this.Font = null;
            this.Name = "UCWOSetBlanks";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewQu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewQu;
    }
}
