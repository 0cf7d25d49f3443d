namespace EvreTix.Adm.Cert {
    partial class UCReqAttachmentsAdm {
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbProps = new System.Windows.Forms.ToolStripButton();
            this.lwFiles = new Infragistics.Win.UltraWinListView.UltraListView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.toolStripSeparator1,
            this.tsbProps});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(699, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(28, 28);
            this.tsbOpen.Text = "Переглянути";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbProps
            // 
            this.tsbProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbProps.Name = "tsbProps";
            this.tsbProps.Size = new System.Drawing.Size(28, 28);
            this.tsbProps.Text = "Властивості";
            this.tsbProps.Click += new System.EventHandler(this.tsbProps_Click);
            // 
            // lwFiles
            // 
            this.lwFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwFiles.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lwFiles.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.lwFiles.Location = new System.Drawing.Point(0, 31);
            this.lwFiles.Name = "lwFiles";
            this.lwFiles.ShowGroups = false;
            this.lwFiles.Size = new System.Drawing.Size(699, 231);
            this.lwFiles.TabIndex = 3;
            this.lwFiles.Text = "ultraListView1";
            this.lwFiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lwFiles.ViewSettingsDetails.AllowColumnMoving = false;
            this.lwFiles.ViewSettingsDetails.AllowColumnSizing = false;
            this.lwFiles.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lwFiles.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Fill;
            this.lwFiles.ViewSettingsDetails.FullRowSelect = true;
            this.lwFiles.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, -1);
            this.lwFiles.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lwFiles_ItemDoubleClick);
            this.lwFiles.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lwFiles_ItemSelectionChanged);
            // 
            // UCReqAttachmentsAdm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lwFiles);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UCReqAttachmentsAdm";
            this.Size = new System.Drawing.Size(699, 262);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lwFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbProps;
        private Infragistics.Win.UltraWinListView.UltraListView lwFiles;
    }
}
