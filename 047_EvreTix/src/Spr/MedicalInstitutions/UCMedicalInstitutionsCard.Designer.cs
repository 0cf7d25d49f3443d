namespace EvreTix.Spr.MedicalInstitutions
{
    partial class UCMedicalInstitutionsCard
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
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
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.gridPersons = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gridBed = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel10 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraLabel8 = new ZvitClientInterface.ZvitColorLabel();
            this.UCAdminRoles_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitClrPnlLeft = new ZvitClientInterface.ZvitColorPanel();
            this.gridSect = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel9 = new ZvitClientInterface.ZvitColorLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gridPersons)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBed)).BeginInit();
            this.UCAdminRoles_Fill_Panel.ClientArea.SuspendLayout();
            this.UCAdminRoles_Fill_Panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.zvitClrPnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSect)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPersons
            // 
            this.gridPersons.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridPersons.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridPersons.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSolid;
            this.gridPersons.DisplayLayout.GroupByBox.Hidden = true;
            this.gridPersons.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridPersons.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridPersons.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridPersons.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridPersons.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridPersons.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridPersons.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridPersons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPersons.Location = new System.Drawing.Point(0, 23);
            this.gridPersons.Margin = new System.Windows.Forms.Padding(1);
            this.gridPersons.Name = "gridPersons";
            this.gridPersons.Size = new System.Drawing.Size(833, 246);
            this.gridPersons.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(6, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gridBed);
            this.splitContainer1.Panel1.Controls.Add(this.ultraLabel10);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridPersons);
            this.splitContainer1.Panel2.Controls.Add(this.ultraLabel8);
            this.splitContainer1.Size = new System.Drawing.Size(833, 623);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.TabIndex = 16;
            // 
            // gridBed
            // 
            this.gridBed.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridBed.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridBed.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSolid;
            this.gridBed.DisplayLayout.GroupByBox.Hidden = true;
            this.gridBed.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridBed.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridBed.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridBed.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridBed.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridBed.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridBed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBed.Location = new System.Drawing.Point(0, 23);
            this.gridBed.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.gridBed.Name = "gridBed";
            this.gridBed.Size = new System.Drawing.Size(833, 327);
            this.gridBed.TabIndex = 3;
            // 
            // ultraLabel10
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel10.Appearance = appearance1;
            this.ultraLabel10.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.ultraLabel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel10.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(833, 23);
            this.ultraLabel10.TabIndex = 16;
            this.ultraLabel10.Text = "Профіль ліжок";
            // 
            // ultraLabel8
            // 
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            this.ultraLabel8.Appearance = appearance2;
            this.ultraLabel8.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.ultraLabel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel8.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(833, 23);
            this.ultraLabel8.TabIndex = 15;
            this.ultraLabel8.Text = "Співробітники";
            // 
            // UCAdminRoles_Fill_Panel
            // 
            // 
            // UCAdminRoles_Fill_Panel.ClientArea
            // 
            this.UCAdminRoles_Fill_Panel.ClientArea.Controls.Add(this.panel1);
            this.UCAdminRoles_Fill_Panel.ClientArea.Controls.Add(this.zvitClrPnlLeft);
            this.UCAdminRoles_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCAdminRoles_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCAdminRoles_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.UCAdminRoles_Fill_Panel.Name = "UCAdminRoles_Fill_Panel";
            this.UCAdminRoles_Fill_Panel.Size = new System.Drawing.Size(1001, 623);
            this.UCAdminRoles_Fill_Panel.TabIndex = 38;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(162, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(839, 623);
            this.panel1.TabIndex = 18;
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.Controls.Add(this.gridSect);
            this.zvitClrPnlLeft.Controls.Add(this.ultraLabel9);
            this.zvitClrPnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrPnlLeft.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnlLeft.Size = new System.Drawing.Size(162, 623);
            this.zvitClrPnlLeft.TabIndex = 28;
            // 
            // gridSect
            // 
            this.gridSect.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridSect.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.gridSect.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridSect.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.FixedSolid;
            this.gridSect.DisplayLayout.GroupByBox.Hidden = true;
            this.gridSect.DisplayLayout.MaxBandDepth = 1;
            this.gridSect.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridSect.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridSect.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridSect.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridSect.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridSect.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridSect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSect.Location = new System.Drawing.Point(6, 29);
            this.gridSect.Margin = new System.Windows.Forms.Padding(1);
            this.gridSect.Name = "gridSect";
            this.gridSect.Size = new System.Drawing.Size(150, 588);
            this.gridSect.TabIndex = 17;
            this.gridSect.Text = "ultraGrid2";
            // 
            // ultraLabel9
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance3;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FixedSingle;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(150, 23);
            this.ultraLabel9.TabIndex = 16;
            this.ultraLabel9.Text = "Відділення";
            // 
            // UCMedicalInstitutionsCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCAdminRoles_Fill_Panel);
            this.Name = "UCMedicalInstitutionsCard";
            this.Size = new System.Drawing.Size(1001, 623);
            ((System.ComponentModel.ISupportInitialize)(this.gridPersons)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBed)).EndInit();
            this.UCAdminRoles_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UCAdminRoles_Fill_Panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.zvitClrPnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSect)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.BindingSource masterBindingSource = new System.Windows.Forms.BindingSource();
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPersons;
        private System.Windows.Forms.BindingSource details1BindingSource = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.BindingSource details2BindingSource = new System.Windows.Forms.BindingSource();
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBed;
        private ZvitClientInterface.ZvitColorLabel ultraLabel10;
        private ZvitClientInterface.ZvitColorLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraPanel UCAdminRoles_Fill_Panel;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridSect;
        private ZvitClientInterface.ZvitColorLabel ultraLabel9;
    }
}
