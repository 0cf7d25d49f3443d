namespace EvreTix.Adm
{
    partial class UCAdmAccessToForms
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
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            this.utreeAccessToForms = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.utreeAccessToForms)).BeginInit();
            this.SuspendLayout();
            // 
            // utreeAccessToForms
            // 
            ultraNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraNodeColumn1.Key = "Column 1";
            ultraNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(60, 23);
            ultraNodeColumn1.LayoutInfo.SpanX = 2;
            ultraNodeColumn1.LayoutInfo.SpanY = 2;
            ultraNodeColumn1.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraNodeColumn2.DataType = typeof(bool);
            ultraNodeColumn2.Key = "Column 2";
            ultraNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(0, 19);
            ultraNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(60, 23);
            ultraNodeColumn2.LayoutInfo.SpanX = 2;
            ultraNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add(ultraNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraNodeColumn2);
            this.utreeAccessToForms.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
            this.utreeAccessToForms.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.OnNodeConnectors;
            this.utreeAccessToForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utreeAccessToForms.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.utreeAccessToForms.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utreeAccessToForms.Location = new System.Drawing.Point(0, 0);
            this.utreeAccessToForms.Name = "utreeAccessToForms";
            this.utreeAccessToForms.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            override1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.OneColumn;
            override1.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.True;
            this.utreeAccessToForms.Override = override1;
            this.utreeAccessToForms.Size = new System.Drawing.Size(833, 415);
            this.utreeAccessToForms.TabIndex = 1;
            this.utreeAccessToForms.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            // 
            // UCAdmAccessToForms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utreeAccessToForms);
            this.Name = "UCAdmAccessToForms";
            this.Size = new System.Drawing.Size(833, 415);
            this.Load += new System.EventHandler(this.UCAdmAccessToForms_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utreeAccessToForms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree utreeAccessToForms;
    }
}
