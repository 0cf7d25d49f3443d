namespace EvreTix.Spr
{
  partial class UCSprMozTreeBase
  {
    #region Component Designer generated code

    /// <summary>
    /// The classifier's view: the toolbar with the filter buttons, the search box, the filter row of
    /// the classifier's records (hidden until the filter is on), the tree of its levels and the count
    /// of the records found.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
      Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOn");
      Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOff");
      Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOn");
      Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOff");
      this.dsFullTree = new ZvitData.SprMozTreeDS();
      this.dsTree = new ZvitData.SprMozTreeDS();
      this.dsGrid = new ZvitData.SprMozTreeDS();
      this.bsTree = new System.Windows.Forms.BindingSource(this.components);
      this.bsGrid = new System.Windows.Forms.BindingSource(this.components);
      this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this.UCProcedures_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
      this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.uTE_Find = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
      this.ulFilteredCount = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.bsTree)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uTE_Find)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
      this.UCProcedures_Fill_Panel.ClientArea.SuspendLayout();
      this.UCProcedures_Fill_Panel.SuspendLayout();
      this.SuspendLayout();
      //
      // bsTree, bsGrid: the tree shows the levels of dsTree, the filter row the records of dsGrid
      //
      this.bsTree.DataSource = this.dsTree;
      this.bsTree.DataMember = "LEVEL00";
      this.bsGrid.DataSource = this.dsGrid;
      this.bsGrid.DataMember = "LEVEL01";
      //
      // tbManager
      //
      this.tbManager.DockWithinContainer = this;
      this.tbManager.LockToolbars = true;
      this.tbManager.ShowQuickCustomizeButton = false;
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool1,
            ButtonTool2});
      ultraToolbar1.Text = "UltraToolbar1";
      this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
      ButtonTool3.SharedPropsInternal.Caption = "Увімкнути фільтр";
      ButtonTool4.SharedPropsInternal.Caption = "Вимкнути фільтр";
      this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool3,
            ButtonTool4});
      this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
      //
      // the dock areas of tbManager
      //
      this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
      this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
      this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
      this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
      //
      // uTE_Find
      //
      this.uTE_Find.Dock = System.Windows.Forms.DockStyle.Top;
      this.uTE_Find.NullText = "Пошук";
      this.uTE_Find.TabIndex = 0;
      this.uTE_Find.KeyUp += new System.Windows.Forms.KeyEventHandler(this.uTE_Find_KeyUp);
      this.uTE_Find.Leave += new System.EventHandler(this.uTE_Find_Leave);
      //
      // ultraGrid1
      //
      this.ultraGrid1.DataSource = this.bsGrid;
      this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Top;
      this.ultraGrid1.TabIndex = 1;
      this.ultraGrid1.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ultraGrid1_AfterRowFilterChanged);
      //
      // ultraTree1
      //
      this.ultraTree1.DataSource = this.bsTree;
      this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraTree1.TabIndex = 2;
      this.ultraTree1.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterActivate);
      this.ultraTree1.DoubleClick += new System.EventHandler(this.ultraTree1_DoubleClick);
      this.ultraTree1.InitializeDataNode += new Infragistics.Win.UltraWinTree.InitializeDataNodeEventHandler(this.ultraTree1_InitializeDataNode);
      //
      // ulFilteredCount
      //
      this.ulFilteredCount.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ulFilteredCount.Size = new System.Drawing.Size(640, 20);
      //
      // UCProcedures_Fill_Panel
      //
      this.UCProcedures_Fill_Panel.ClientArea.Controls.Add(this.ultraTree1);
      this.UCProcedures_Fill_Panel.ClientArea.Controls.Add(this.ultraGrid1);
      this.UCProcedures_Fill_Panel.ClientArea.Controls.Add(this.uTE_Find);
      this.UCProcedures_Fill_Panel.ClientArea.Controls.Add(this.ulFilteredCount);
      this.UCProcedures_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      //
      // UCSprMozTreeBase
      //
      this.Controls.Add(this.UCProcedures_Fill_Panel);
      this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
      this.Name = "UCSprMozTreeBase";
      this.Size = new System.Drawing.Size(640, 480);
      this.Load += new System.EventHandler(this.UCSprMozTreeBase_Load);
      ((System.ComponentModel.ISupportInitialize)(this.bsTree)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uTE_Find)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
      this.UCProcedures_Fill_Panel.ClientArea.ResumeLayout(false);
      this.UCProcedures_Fill_Panel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
