namespace EvreTix.Doc
{
	partial class FormModalDoc
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormModalDoc));
			this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._UCSelectReport_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCSelectReport_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCSelectReport_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCSelectReport_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.FormModalDoc_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
			((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
			this.FormModalDoc_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbManager
			// 
			this.tbManager.DesignerFlags = 1;
			this.tbManager.DockWithinContainer = this;
			this.tbManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
			this.tbManager.LockToolbars = true;
			this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.tbManager.ShowFullMenusDelay = 500;
			this.tbManager.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.KeyTip = null;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2});
			resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 1;
			ultraToolbar2.KeyTip = null;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
			resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
			this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
			resources.ApplyResources(appearance11, "appearance11");
			resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
			appearance11.ForceApplyResources = "FontData|";
			buttonTool4.SharedProps.AppearancesSmall.Appearance = appearance11;
			resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
			buttonTool4.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(appearance12, "appearance12");
			resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
			appearance12.ForceApplyResources = "FontData|";
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance12;
			resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
			buttonTool5.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
			buttonTool6.ForceApplyResources = "SharedPropsInternal";
			resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
			buttonTool9.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9});
			popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
			this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            popupMenuTool1});
			this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Top
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleDescription = null;
			this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleName = null;
			this._UCSelectReport_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Top, "_UCSelectReport_Toolbars_Dock_Area_Top");
			this._UCSelectReport_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Top.BackgroundImage = null;
			this._UCSelectReport_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._UCSelectReport_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCSelectReport_Toolbars_Dock_Area_Top.Name = "_UCSelectReport_Toolbars_Dock_Area_Top";
			this._UCSelectReport_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Bottom
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleDescription = null;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleName = null;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Bottom, "_UCSelectReport_Toolbars_Dock_Area_Bottom");
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.BackgroundImage = null;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.Name = "_UCSelectReport_Toolbars_Dock_Area_Bottom";
			this._UCSelectReport_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Left
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleDescription = null;
			this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleName = null;
			this._UCSelectReport_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Left, "_UCSelectReport_Toolbars_Dock_Area_Left");
			this._UCSelectReport_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Left.BackgroundImage = null;
			this._UCSelectReport_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._UCSelectReport_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCSelectReport_Toolbars_Dock_Area_Left.Name = "_UCSelectReport_Toolbars_Dock_Area_Left";
			this._UCSelectReport_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
			// 
			// _UCSelectReport_Toolbars_Dock_Area_Right
			// 
			this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleDescription = null;
			this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleName = null;
			this._UCSelectReport_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			resources.ApplyResources(this._UCSelectReport_Toolbars_Dock_Area_Right, "_UCSelectReport_Toolbars_Dock_Area_Right");
			this._UCSelectReport_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._UCSelectReport_Toolbars_Dock_Area_Right.BackgroundImage = null;
			this._UCSelectReport_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._UCSelectReport_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._UCSelectReport_Toolbars_Dock_Area_Right.Name = "_UCSelectReport_Toolbars_Dock_Area_Right";
			this._UCSelectReport_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
			// 
			// FormModalDoc_Fill_Panel
			// 
			this.FormModalDoc_Fill_Panel.AccessibleDescription = null;
			this.FormModalDoc_Fill_Panel.AccessibleName = null;
			resources.ApplyResources(this.FormModalDoc_Fill_Panel, "FormModalDoc_Fill_Panel");
			// 
			// FormModalDoc_Fill_Panel.ClientArea
			// 
			this.FormModalDoc_Fill_Panel.ClientArea.AccessibleDescription = null;
			this.FormModalDoc_Fill_Panel.ClientArea.AccessibleName = null;
			this.FormModalDoc_Fill_Panel.ClientArea.Font = null;
			this.FormModalDoc_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormModalDoc_Fill_Panel.Font = null;
			this.FormModalDoc_Fill_Panel.Name = "FormModalDoc_Fill_Panel";
			// 
			// FormModalDoc
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.FormModalDoc_Fill_Panel);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._UCSelectReport_Toolbars_Dock_Area_Bottom);
			this.Font = null;
			this.Icon = null;
			this.Name = "FormModalDoc";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FormModalDoc_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormModalDoc_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
			this.FormModalDoc_Fill_Panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
		private Infragistics.Win.Misc.UltraPanel FormModalDoc_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCSelectReport_Toolbars_Dock_Area_Bottom;
	}
}
