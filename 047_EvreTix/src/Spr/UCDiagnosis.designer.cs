namespace EvreTix.Spr
{
    partial class UCDiagnosis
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
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.UCDiagnosis_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ulFilteredCount = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.uTE_Find = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bsTree = new System.Windows.Forms.BindingSource(this.components);
            this.dsTree = new ZvitData.DiagnosisDS();
            this.bsGrid = new System.Windows.Forms.BindingSource(this.components);
            this.dsGrid = new ZvitData.DiagnosisDS();
            this.dsFullTree = new ZvitData.DiagnosisDS();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            this.UCDiagnosis_Fill_Panel.ClientArea.SuspendLayout();
            this.UCDiagnosis_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTE_Find)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFullTree)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(this.UCDiagnosis_Fill_Panel, 0, 0);
            tableLayoutPanel1.Controls.Add(this.uTE_Find, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(20, 20);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(637, 247);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // UCDiagnosis_Fill_Panel
            // 
            // 
            // UCDiagnosis_Fill_Panel.ClientArea
            // 
            this.UCDiagnosis_Fill_Panel.ClientArea.Controls.Add(this.ulFilteredCount);
            this.UCDiagnosis_Fill_Panel.ClientArea.Controls.Add(this.ultraGrid1);
            this.UCDiagnosis_Fill_Panel.ClientArea.Controls.Add(this.ultraTree1);
            tableLayoutPanel1.SetColumnSpan(this.UCDiagnosis_Fill_Panel, 3);
            this.UCDiagnosis_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCDiagnosis_Fill_Panel.Location = new System.Drawing.Point(3, 3);
            this.UCDiagnosis_Fill_Panel.Name = "UCDiagnosis_Fill_Panel";
            this.UCDiagnosis_Fill_Panel.Size = new System.Drawing.Size(631, 219);
            this.UCDiagnosis_Fill_Panel.TabIndex = 5;
            // 
            // ulFilteredCount
            // 
            this.ulFilteredCount.BackColor = System.Drawing.Color.Transparent;
            this.ulFilteredCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulFilteredCount.Location = new System.Drawing.Point(0, 0);
            this.ulFilteredCount.Name = "ulFilteredCount";
            this.ulFilteredCount.Size = new System.Drawing.Size(631, 19);
            this.ulFilteredCount.TabIndex = 7;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.DataSource = this.bsGrid;
            this.ultraGrid1.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            this.ultraGrid1.DisplayLayout.Appearance.BorderColor = System.Drawing.SystemColors.Control;
            this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ultraGrid1.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGrid1.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGrid1.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            this.ultraGrid1.DisplayLayout.Override.AlphaBlendEnabled = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance2;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            this.ultraGrid1.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ultraGrid1.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
            this.ultraGrid1.DisplayLayout.Override.RowSelectorAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
            this.ultraGrid1.DisplayLayout.UseFixedHeaders = true;
            this.ultraGrid1.Location = new System.Drawing.Point(78, 112);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(464, 78);
            this.ultraGrid1.TabIndex = 4;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.Visible = false;
            this.ultraGrid1.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGrid1_AfterRowFilterChanged);
            // 
            // ultraTree1
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraTree1.Appearance = appearance4;
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.DataSource = this.bsTree;
            this.ultraTree1.HideSelection = false;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.MaintainChildState = true;
            this.ultraTree1.Name = "ultraTree1";
            this.ultraTree1.Size = new System.Drawing.Size(631, 219);
            this.ultraTree1.TabIndex = 3;
            this.ultraTree1.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterActivate);
            this.ultraTree1.DoubleClick += new System.EventHandler(this.ultraTree1_DoubleClick);
            this.ultraTree1.InitializeDataNode += new Infragistics.Win.UltraWinTree.InitializeDataNodeEventHandler(this.ultraTree1_InitializeDataNode);
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColorInternal = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(18, 287);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColorInternal = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(678, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(18, 287);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColorInternal = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 287);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(696, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grip;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColorInternal = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Cursor = System.Windows.Forms.Cursors.Arrow;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(696, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // uTE_Find
            // 
            this.uTE_Find.AutoSize = false;
            this.uTE_Find.ForeColor = System.Drawing.Color.Black;
            this.uTE_Find.Location = new System.Drawing.Point(3, 228);
            this.uTE_Find.Name = "uTE_Find";
            this.uTE_Find.Size = new System.Drawing.Size(571, 16);
            this.uTE_Find.TabIndex = 6;
            this.uTE_Find.Leave += new System.EventHandler(this.uTE_Find_Leave);
            this.uTE_Find.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uTE_Find_KeyUp);
            // 
            // bsTree
            // 
            this.bsTree.DataMember = "LEVEL00";
            this.bsTree.DataSource = this.dsTree;
            // 
            // dsTree
            // 
            this.dsTree.DataSetName = "DiagnosisDS";
            this.dsTree.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsGrid
            // 
            this.bsGrid.DataMember = "LEVEL00";
            this.bsGrid.DataSource = this.dsGrid;
            // 
            // dsGrid
            // 
            this.dsGrid.DataSetName = "DiagnosisDS";
            this.dsGrid.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsFullTree
            // 
            this.dsFullTree.DataSetName = "DiagnosisDS";
            this.dsFullTree.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UCDiagnosis
            // 
            this.Controls.Add(tableLayoutPanel1);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Size = new System.Drawing.Size(677, 287);
            this.Load += new System.EventHandler(this.UCDiagnosis_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.UCDiagnosis_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UCDiagnosis_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTE_Find)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFullTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
        private Infragistics.Win.Misc.UltraPanel UCDiagnosis_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTE_Find;
        private System.Windows.Forms.BindingSource bsGrid;
        private ZvitData.DiagnosisDS dsTree;
        private ZvitData.DiagnosisDS dsGrid;
        private ZvitData.DiagnosisDS dsFullTree;
        private System.Windows.Forms.BindingSource bsTree;
        private Infragistics.Win.Misc.UltraLabel ulFilteredCount;
    }
}
