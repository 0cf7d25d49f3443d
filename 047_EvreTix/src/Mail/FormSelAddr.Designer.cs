namespace EvreTix.Mail
{
    partial class FormSelAddr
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelAddr));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_on");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_off");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("edit_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_on");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filter_off");
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this._FormSelAddr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelAddr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelAddr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormSelAddr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ucAddrBook1 = new UCAddrBook();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraButton2
            // 
            resources.ApplyResources(this.ultraButton2, "ultraButton2");
            this.ultraButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton2.Name = "ultraButton2";
            // 
            // ultraButton1
            // 
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButton1.Name = "ultraButton1";
            // 
            // _FormSelAddr_Toolbars_Dock_Area_Left
            // 
            this._FormSelAddr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelAddr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormSelAddr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormSelAddr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._FormSelAddr_Toolbars_Dock_Area_Left, "_FormSelAddr_Toolbars_Dock_Area_Left");
            this._FormSelAddr_Toolbars_Dock_Area_Left.Name = "_FormSelAddr_Toolbars_Dock_Area_Left";
            this._FormSelAddr_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormSelAddr_Toolbars_Dock_Area_Right
            // 
            this._FormSelAddr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelAddr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormSelAddr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormSelAddr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._FormSelAddr_Toolbars_Dock_Area_Right, "_FormSelAddr_Toolbars_Dock_Area_Right");
            this._FormSelAddr_Toolbars_Dock_Area_Right.Name = "_FormSelAddr_Toolbars_Dock_Area_Right";
            this._FormSelAddr_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormSelAddr_Toolbars_Dock_Area_Top
            // 
            this._FormSelAddr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelAddr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormSelAddr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormSelAddr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._FormSelAddr_Toolbars_Dock_Area_Top, "_FormSelAddr_Toolbars_Dock_Area_Top");
            this._FormSelAddr_Toolbars_Dock_Area_Top.Name = "_FormSelAddr_Toolbars_Dock_Area_Top";
            this._FormSelAddr_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormSelAddr_Toolbars_Dock_Area_Bottom
            // 
            this._FormSelAddr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormSelAddr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormSelAddr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormSelAddr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.Color.FromArgb(36, 36, 36);
            resources.ApplyResources(this._FormSelAddr_Toolbars_Dock_Area_Bottom, "_FormSelAddr_Toolbars_Dock_Area_Bottom");
            this._FormSelAddr_Toolbars_Dock_Area_Bottom.Name = "_FormSelAddr_Toolbars_Dock_Area_Bottom";
            this._FormSelAddr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ucAddrBook1
            // 
            this.ucAddrBook1.Caption = "Адресна книга";
            resources.ApplyResources(this.ucAddrBook1, "ucAddrBook1");
            this.ucAddrBook1.Name = "ucAddrBook1";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool4,
            buttonTool7,
            buttonTool9});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool5,
            buttonTool6,
            buttonTool8,
            buttonTool10});
            this.ultraToolbarsManager1.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // FormSelAddr
            // 
            this.AcceptButton = this.ultraButton1;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ultraButton2;
            this.Controls.Add(this.ucAddrBook1);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._FormSelAddr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormSelAddr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormSelAddr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormSelAddr_Toolbars_Dock_Area_Top);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormSelAddr.IconOptions.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormSelAddr";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelAddr_FormClosing);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        private UCAddrBook ucAddrBook1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton ultraButton2;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelAddr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelAddr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelAddr_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormSelAddr_Toolbars_Dock_Area_Bottom;
    }
}
