namespace EvreTix.Adm
{
    partial class FormSelWorkGroup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelWorkGroup));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cd");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("nm", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popUpView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popUpView");
            Infragistics.Win.UltraWinToolbars.UltraToolbar tbSpr = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbSpr");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsbtnAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsbtnEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsbtnDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool bntFind = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsbtnFilterOn = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool tsbtnFilterOff = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool8 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("popUpView");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            this.ugWorkGroup = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.FormSelectSpr_Fill_Panel = new System.Windows.Forms.Panel();
            this._FormSelectSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMeneger = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormSelectSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.bottomPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ugWorkGroup)).BeginInit();
            this.FormSelectSpr_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbMeneger)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugWorkGroup
            // 
            resources.ApplyResources(this.ugWorkGroup, "ugWorkGroup");
            this.ugWorkGroup.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridBand1.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            ultraGridBand1.Override.RowAppearance = appearance1;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.SortComparisonType = Infragistics.Win.UltraWinGrid.SortComparisonType.CaseSensitive;
            this.ugWorkGroup.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugWorkGroup.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugWorkGroup.Name = "ugWorkGroup";
            this.ugWorkGroup.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugWorkGroup_DoubleClickCell);
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // FormSelectSpr_Fill_Panel
            // 
            this.FormSelectSpr_Fill_Panel.Controls.Add(this.ugWorkGroup);
            this.FormSelectSpr_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.FormSelectSpr_Fill_Panel, "FormSelectSpr_Fill_Panel");
            this.FormSelectSpr_Fill_Panel.Name = "FormSelectSpr_Fill_Panel";
            // 
            // _FormSelectSpr_Toolbars_Dock_Area_Left
            // 
            this._FormSelectSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormSelectSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormSelectSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            resources.ApplyResources(this._FormSelectSpr_Toolbars_Dock_Area_Left, "_FormSelectSpr_Toolbars_Dock_Area_Left");
            this._FormSelectSpr_Toolbars_Dock_Area_Left.Name = "_FormSelectSpr_Toolbars_Dock_Area_Left";
            this._FormSelectSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMeneger;
            // 
            // tbMeneger
            // 
            this.tbMeneger.DesignerFlags = 1;
            this.tbMeneger.DockWithinContainer = this;
            this.tbMeneger.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.tbMeneger.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbMeneger.LockToolbars = true;
            this.tbMeneger.ShowFullMenusDelay = 500;
            this.tbMeneger.ShowQuickCustomizeButton = false;
            UltraToolbar2.DockedColumn = 0;
            UltraToolbar2.DockedRow = 0;
            UltraToolbar2.IsMainMenuBar = true;
            UltraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuTool1,
            popUpView});
            resources.ApplyResources(UltraToolbar2, "ultraToolbar1");
            tbSpr.DockedColumn = 0;
            tbSpr.DockedRow = 1;
            tbSpr.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            tsbtnAdd,
            tsbtnEdit,
            tsbtnDelete,
            bntFind,
            tsbtnFilterOn,
            tsbtnFilterOff});
            resources.ApplyResources(tbSpr, "ultraToolbar2");
            this.tbMeneger.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar2,
            tbSpr});
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Ins;
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool7.SharedPropsInternal, "popupMenuTool7.SharedPropsInternal");
            popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool21,
            buttonTool22,
            buttonTool23});
            popupMenuTool7.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool8.SharedPropsInternal, "popupMenuTool8.SharedPropsInternal");
            popupMenuTool8.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool24,
            buttonTool25});
            popupMenuTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool33.SharedPropsInternal, "buttonTool33.SharedPropsInternal");
            buttonTool33.ForceApplyResources = "SharedPropsInternal";
            this.tbMeneger.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10,
            popupMenuTool7,
            popupMenuTool8,
            buttonTool31,
            buttonTool32,
            buttonTool33});
            this.tbMeneger.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMeneger_ToolClick);
            // 
            // _FormSelectSpr_Toolbars_Dock_Area_Right
            // 
            this._FormSelectSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormSelectSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormSelectSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            resources.ApplyResources(this._FormSelectSpr_Toolbars_Dock_Area_Right, "_FormSelectSpr_Toolbars_Dock_Area_Right");
            this._FormSelectSpr_Toolbars_Dock_Area_Right.Name = "_FormSelectSpr_Toolbars_Dock_Area_Right";
            this._FormSelectSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMeneger;
            // 
            // _FormSelectSpr_Toolbars_Dock_Area_Top
            // 
            this._FormSelectSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormSelectSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormSelectSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            resources.ApplyResources(this._FormSelectSpr_Toolbars_Dock_Area_Top, "_FormSelectSpr_Toolbars_Dock_Area_Top");
            this._FormSelectSpr_Toolbars_Dock_Area_Top.Name = "_FormSelectSpr_Toolbars_Dock_Area_Top";
            this._FormSelectSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMeneger;
            // 
            // _FormSelectSpr_Toolbars_Dock_Area_Bottom
            // 
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(36)))), ((int)(((byte)(36)))));
            resources.ApplyResources(this._FormSelectSpr_Toolbars_Dock_Area_Bottom, "_FormSelectSpr_Toolbars_Dock_Area_Bottom");
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom.Name = "_FormSelectSpr_Toolbars_Dock_Area_Bottom";
            this._FormSelectSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMeneger;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.btCancel);
            this.bottomPanel.Controls.Add(this.btOk);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // FormSelWorkGroup
            // 
            this.AcceptButton = this.btOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.FormSelectSpr_Fill_Panel);
            this.Controls.Add(this._FormSelectSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormSelectSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormSelectSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormSelectSpr_Toolbars_Dock_Area_Top);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormSelWorkGroup.IconOptions.Icon")));
            this.Name = "FormSelWorkGroup";
            ((System.ComponentModel.ISupportInitialize)(this.ugWorkGroup)).EndInit();
            this.FormSelectSpr_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbMeneger)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ugWorkGroup;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private System.Windows.Forms.Panel FormSelectSpr_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMeneger;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectSpr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectSpr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectSpr_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelectSpr_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel bottomPanel;
    }
}
