namespace EvreTix.Nakl
{
    partial class FormFADocEditCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocEditCode_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocEditCode_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocEditCode_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormFADocEditCode_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                _DocEdit.Dispose();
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
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("exit");
            this._FormFADocEditCode_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormFADocEditCode_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormFADocEditCode_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // _FormFADocEditCode_Toolbars_Dock_Area_Left
            // 
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 21);
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.Name = "_FormFADocEditCode_Toolbars_Dock_Area_Left";
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 526);
            this._FormFADocEditCode_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormFADocEditCode_Toolbars_Dock_Area_Right
            // 
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(667, 21);
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.Name = "_FormFADocEditCode_Toolbars_Dock_Area_Right";
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 526);
            this._FormFADocEditCode_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormFADocEditCode_Toolbars_Dock_Area_Top
            // 
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.Name = "_FormFADocEditCode_Toolbars_Dock_Area_Top";
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(667, 21);
            this._FormFADocEditCode_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormFADocEditCode_Toolbars_Dock_Area_Bottom
            // 
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 547);
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.Name = "_FormFADocEditCode_Toolbars_Dock_Area_Bottom";
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(667, 0);
            this._FormFADocEditCode_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(8, 8);
            this.ultraLabel1.Size = new System.Drawing.Size(667, 33);
            this.ultraLabel1.TabIndex = 0x5;
            this.ultraLabel1.Text = "Вкажіть код податкового кредиту/зобов\'язання";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.IsMainMenuBar = true;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool5});
            ultraToolbar3.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            popupMenuTool4.SharedPropsInternal.Caption = "Файл";
            popupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4});
            buttonTool3.SharedPropsInternal.Caption = "Вихід";
            buttonTool3.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool4,
            buttonTool3});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // FormFADocEditCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 547);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this._FormFADocEditCode_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormFADocEditCode_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormFADocEditCode_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._FormFADocEditCode_Toolbars_Dock_Area_Bottom);
            this.Name = "FormFADocEditCode";
            this.Text = "Документ податкового обліку";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormFADocEditCode_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFADocEditCode_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
