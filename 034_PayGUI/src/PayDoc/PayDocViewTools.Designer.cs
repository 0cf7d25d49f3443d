namespace PayGUI.PayDoc
{
    partial class PayDocViewTools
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd_");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbManeger");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd_");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAdd2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCopy2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            this.utcViewTools = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PayDocViewTools_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayDocViewTools_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayDocViewTools_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.utcViewTools)).BeginInit();
            this.utcViewTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // utcViewTools
            // 
            appearance1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcViewTools.Appearance = appearance1;
            // 
            // utcViewTools.DrawFilter
            // 
            this.utcViewTools.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.utcViewTools.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcViewTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcViewTools.Location = new System.Drawing.Point(0, 27);
            this.utcViewTools.Name = "utcViewTools";
            this.utcViewTools.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcViewTools.Size = new System.Drawing.Size(990, 358);
            this.utcViewTools.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.TransparentTabs;
            appearance3.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcViewTools.TabHeaderAreaAppearance = appearance3;
            this.utcViewTools.TabIndex = 2;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(895, 358);
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbManager.LockToolbars = true;
            this.tbManager.MiniToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            this.tbManager.MiniToolbar.ToolRowCount = 1;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolAdd,
            buttonToolCopy,
            buttonToolDelete});
            ultraToolbar2.Text = "tbManeger";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            buttonToolAdd2.SharedPropsInternal.Caption = "Створити";
            buttonToolCopy2.SharedPropsInternal.Caption = "Скопіювати";
            buttonToolDelete2.SharedPropsInternal.Caption = "Видалити";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonToolAdd2,
            buttonToolCopy2,
            buttonToolDelete2});
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            this.tbManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            // 
            // _PayDocViewTools_Toolbars_Dock_Area_Left
            // 
            this._PayDocViewTools_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayDocViewTools_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PayDocViewTools_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayDocViewTools_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayDocViewTools_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._PayDocViewTools_Toolbars_Dock_Area_Left.Name = "_PayDocViewTools_Toolbars_Dock_Area_Left";
            this._PayDocViewTools_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 358);
            this._PayDocViewTools_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _PayDocViewTools_Toolbars_Dock_Area_Right
            // 
            this._PayDocViewTools_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayDocViewTools_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PayDocViewTools_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayDocViewTools_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayDocViewTools_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(895, 27);
            this._PayDocViewTools_Toolbars_Dock_Area_Right.Name = "_PayDocViewTools_Toolbars_Dock_Area_Right";
            this._PayDocViewTools_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 358);
            this._PayDocViewTools_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // _PayDocViewTools_Toolbars_Dock_Area_Top
            // 
            this._PayDocViewTools_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayDocViewTools_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PayDocViewTools_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayDocViewTools_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayDocViewTools_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PayDocViewTools_Toolbars_Dock_Area_Top.Name = "_PayDocViewTools_Toolbars_Dock_Area_Top";
            this._PayDocViewTools_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(895, 27);
            this._PayDocViewTools_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // _PayDocViewTools_Toolbars_Dock_Area_Bottom
            // 
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 385);
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.Name = "_PayDocViewTools_Toolbars_Dock_Area_Bottom";
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(895, 0);
            this._PayDocViewTools_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // PayDocViewTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 385);
            this.Controls.Add(this.utcViewTools);
            this.Controls.Add(this._PayDocViewTools_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayDocViewTools_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayDocViewTools_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayDocViewTools_Toolbars_Dock_Area_Top);
            this.Name = "PayDocViewTools";
            this.Text = "PayDocViewTools";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PayDocViewTools_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.utcViewTools)).EndInit();
            this.utcViewTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcViewTools;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayDocViewTools_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayDocViewTools_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayDocViewTools_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayDocViewTools_Toolbars_Dock_Area_Top;

    }
}
