namespace EvreTix.Org.Wizard
{
    partial class UCBackupShowFirms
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
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn21 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn22 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lwFirms = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lwFirms)).BeginInit();
            this.SuspendLayout();
            // 
            // lwFirms
            // 
            this.lwFirms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwFirms.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lwFirms.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.lwFirms.Location = new System.Drawing.Point(0, 30);
            this.lwFirms.MainColumn.Text = "ЄДРПОУ";
            this.lwFirms.Name = "lwFirms";
            this.lwFirms.Size = new System.Drawing.Size(523, 301);
            ultraListViewSubItemColumn21.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn21.Text = "Підрозділ";
            ultraListViewSubItemColumn22.Key = "SubItemColumn 1";
            ultraListViewSubItemColumn22.Text = "Найменування";
            this.lwFirms.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn21,
            ultraListViewSubItemColumn22});
            this.lwFirms.TabIndex = 5;
            this.lwFirms.Text = "ultraListView1";
            this.lwFirms.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lwFirms.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItemsAndHeader;
            this.lwFirms.ViewSettingsDetails.FullRowSelect = true;
            this.lwFirms.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
            this.lwFirms.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lwFirms.ViewSettingsList.MultiColumn = false;
            // 
            // ultraLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(0, 8);
            this.ultraLabel1.Size = new System.Drawing.Size(523, 30);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = " Перелік підприємств які буде відновлено з резервної копії";
            // 
            // UCBackupShowFirms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lwFirms);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "UCBackupShowFirms";
            this.Size = new System.Drawing.Size(523, 331);
            ((System.ComponentModel.ISupportInitialize)(this.lwFirms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinListView.UltraListView lwFirms;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
