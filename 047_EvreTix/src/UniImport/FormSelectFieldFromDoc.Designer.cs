namespace EvreTix.UniImport
{
    partial class FormSelectFieldFromDoc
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarPersons = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbarPersons");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolOpenPerson = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsertPerson = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFindNext");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFindNext");
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this._UCPersonSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPersonSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPersonSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FormSelectFieldFromDoc_Fill_Panel = new System.Windows.Forms.Panel();
            this.uTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.FormSelectFieldFromDoc_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTree)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1 - інша панель !!!
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 286);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 41);
            this.panel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnOK.Location = new System.Drawing.Point(396, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "ОК";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(477, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Скасувати";
            // 
            // _UCPersonSpr_Toolbars_Dock_Area_Top
            // 
            this._UCPersonSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPersonSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCPersonSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCPersonSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPersonSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCPersonSpr_Toolbars_Dock_Area_Top.Name = "_UCPersonSpr_Toolbars_Dock_Area_Top";
            this._UCPersonSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(564, 35);
            this._UCPersonSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            toolbarPersons.DockedColumn = 0;
            toolbarPersons.DockedRow = 0;
            toolbarPersons.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolOpenPerson,
            buttonToolInsertPerson});
            toolbarPersons.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            toolbarPersons.Text = "toolbarPersons";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbarPersons});
            buttonTool1.SharedProps.Caption = "Знайти";
            buttonTool2.SharedProps.Caption = "Знайти далі";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.tbManager.Visible = false;
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);
            // 
            // _UCPersonSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 362);
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.Name = "_UCPersonSpr_Toolbars_Dock_Area_Bottom";
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(564, 0);
            this._UCPersonSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCPersonSpr_Toolbars_Dock_Area_Left
            // 
            this._UCPersonSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPersonSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCPersonSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCPersonSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPersonSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._UCPersonSpr_Toolbars_Dock_Area_Left.Name = "_UCPersonSpr_Toolbars_Dock_Area_Left";
            this._UCPersonSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 327);
            this._UCPersonSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCPersonSpr_Toolbars_Dock_Area_Right
            // 
            this._UCPersonSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPersonSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCPersonSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCPersonSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPersonSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(564, 35);
            this._UCPersonSpr_Toolbars_Dock_Area_Right.Name = "_UCPersonSpr_Toolbars_Dock_Area_Right";
            this._UCPersonSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 327);
            this._UCPersonSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // FormSelectFieldFromDoc_Fill_Panel - тут тримаєтся деревце !!!
            // 
            this.FormSelectFieldFromDoc_Fill_Panel.Controls.Add(this.uTree);
            this.FormSelectFieldFromDoc_Fill_Panel.Controls.Add(this.panel1);
            this.FormSelectFieldFromDoc_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormSelectFieldFromDoc_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormSelectFieldFromDoc_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.FormSelectFieldFromDoc_Fill_Panel.Name = "FormSelectFieldFromDoc_Fill_Panel";
            this.FormSelectFieldFromDoc_Fill_Panel.Size = new System.Drawing.Size(564, 327);
            this.FormSelectFieldFromDoc_Fill_Panel.TabIndex = 9;
            // 
            // uTree
            // 
            this.uTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uTree.Location = new System.Drawing.Point(0, 0);
            this.uTree.Name = "uTree";
            this.uTree.Size = new System.Drawing.Size(564, 286);
            this.uTree.TabIndex = 1;
            // 
            // FormSelectFieldFromDoc
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(564, 362);
            this.Controls.Add(this.FormSelectFieldFromDoc_Fill_Panel);
            this.Controls.Add(this._UCPersonSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCPersonSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCPersonSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCPersonSpr_Toolbars_Dock_Area_Top);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "FormSelectFieldFromDoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Поля документа";
            this.Load += new System.EventHandler(this.FormSelectFieldFromDoc_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.FormSelectFieldFromDoc_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private System.Windows.Forms.Panel FormSelectFieldFromDoc_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPersonSpr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPersonSpr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPersonSpr_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCPersonSpr_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTree.UltraTree uTree;
    }
}
