namespace EvreTix.Spr.Export
{
    partial class FormExportSpr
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportSpr));
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulvSpr = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvSpr)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.ulvSpr);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ulvSpr
            // 
            resources.ApplyResources(this.ulvSpr, "ulvSpr");
            this.ulvSpr.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulvSpr.ItemSettings.HideSelection = false;
            this.ulvSpr.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvSpr.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.ulvSpr.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ulvSpr.Name = "ulvSpr";
            this.ulvSpr.ShowGroups = false;
            this.ulvSpr.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvSpr.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvSpr.ViewSettingsList.MultiColumn = false;
            this.ulvSpr.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.ulvSpr_ItemDoubleClick);
            // 
            // ubtnOK
            // 
            resources.ApplyResources(this.ubtnOK, "ubtnOK");
            this.ubtnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.ubtnOK.Appearance.Options.UseFont = true;
            this.ubtnOK.AutoWidthInLayoutControl = true;
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormExportSpr
            // 
            this.AcceptButton = this.ubtnOK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ultraGroupBox1);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormExportSpr";
            this.Load += new System.EventHandler(this.ImportSpr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvSpr)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinListView.UltraListView ulvSpr;
        private DevExpress.XtraEditors.SimpleButton ubtnOK;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
    }
}
