namespace EvreTix.Org.Wizard
{
    partial class UCWOTypeLawBlanks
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWOTypeLawBlanks));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.hpLawBlanks = new System.Windows.Forms.HelpProvider();
            this.uListViewFormPackage = new Infragistics.Win.UltraWinListView.UltraListView();
            this.bSFORMPARTS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uListViewFormPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSFORMPARTS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.hpLawBlanks.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpLawBlanks.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.ultraLabel1.Appearance = appearance2;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.hpLawBlanks.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.hpLawBlanks.SetShowHelp(this.ultraLabel2, ((bool)(resources.GetObject("ultraLabel2.ShowHelp"))));
            // 
            // hpLawBlanks
            // 
            resources.ApplyResources(this.hpLawBlanks, "hpLawBlanks");
            // 
            // uListViewFormPackage
            // 
            resources.ApplyResources(this.uListViewFormPackage, "uListViewFormPackage");
            this.uListViewFormPackage.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.uListViewFormPackage.ItemSettings.HideSelection = false;
            this.uListViewFormPackage.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.uListViewFormPackage.Name = "uListViewFormPackage";
            this.hpLawBlanks.SetShowHelp(this.uListViewFormPackage, ((bool)(resources.GetObject("uListViewFormPackage.ShowHelp"))));
            this.uListViewFormPackage.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uListViewFormPackage.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uListViewFormPackage.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.uListViewFormPackage.ViewSettingsList.MultiColumn = false;
            this.uListViewFormPackage.ItemCheckStateChanging += new Infragistics.Win.UltraWinListView.ItemCheckStateChangingEventHandler(this.uListViewFormPackage_ItemCheckStateChanging);
            // 
            // UCWOTypeLawBlanks
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uListViewFormPackage);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCWOTypeLawBlanks";
            this.hpLawBlanks.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uListViewFormPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSFORMPARTS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.HelpProvider hpLawBlanks;
        private System.Windows.Forms.BindingSource bSFORMPARTS;
        private Infragistics.Win.UltraWinListView.UltraListView uListViewFormPackage;
    }
}
