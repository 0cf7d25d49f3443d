namespace EvreTix.Adm.UserAcc
{
    partial class UCEditRoles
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem UCAdminRoles_Element = new Infragistics.Win.UltraWinListView.UltraListViewItem("Доступ до підсистем", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Доступ до бланків", null, null);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlBlanksTree = new System.Windows.Forms.Panel();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.UCAdminRoles_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uceAutoBlockNewForm = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbRoleComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblRoleName = new Infragistics.Win.Misc.UltraLabel();
            this.tbRoleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.zvitClrPnl = new ZvitClientInterface.ZvitColorPanel();
            this.ulvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel9 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.UCAdminRoles_Fill_Panel.ClientArea.SuspendLayout();
            this.UCAdminRoles_Fill_Panel.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoBlockNewForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoleComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoleName)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.zvitClrPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(732, 356);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pnlBlanksTree);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(732, 356);
            // 
            // pnlBlanksTree
            // 
            this.pnlBlanksTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBlanksTree.Location = new System.Drawing.Point(0, 0);
            this.pnlBlanksTree.Name = "pnlBlanksTree";
            this.pnlBlanksTree.Size = new System.Drawing.Size(732, 356);
            this.pnlBlanksTree.TabIndex = 0;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(732, 356);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AllowTabClosing = false;
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackColorDisabled = System.Drawing.SystemColors.Control;
            appearance1.BackColorDisabled2 = System.Drawing.SystemColors.Control;
            this.ultraTabControl1.Appearance = appearance1;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraTabControl1.Location = new System.Drawing.Point(6, 62);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(732, 356);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            this.ultraTabControl1.TabIndex = 28;
            this.ultraTabControl1.TabPadding = new System.Drawing.Size(0, 0);
            ultraTab1.Key = "subsystem_access";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.Key = "blank_access";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "tab3";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl1.TabSize = new System.Drawing.Size(1, 1);
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TcMenuSelectedTabChanged);
            // 
            // UCAdminRoles_Fill_Panel
            // 
            this.UCAdminRoles_Fill_Panel.ClientArea.Controls.Add(this.panelRight);
            this.UCAdminRoles_Fill_Panel.ClientArea.Controls.Add(this.zvitClrPnl);
            this.UCAdminRoles_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCAdminRoles_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCAdminRoles_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.UCAdminRoles_Fill_Panel.Name = "UCAdminRoles_Fill_Panel";
            this.UCAdminRoles_Fill_Panel.Size = new System.Drawing.Size(877, 418);
            this.UCAdminRoles_Fill_Panel.TabIndex = 37;
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.ultraTabControl1);
            this.panelRight.Controls.Add(this.panel2);
            this.panelRight.Controls.Add(this.zvitColorLabel1);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(139, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panelRight.Size = new System.Drawing.Size(738, 418);
            this.panelRight.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.uceAutoBlockNewForm);
            this.panel2.Controls.Add(this.ultraLabel3);
            this.panel2.Controls.Add(this.tbRoleComment);
            this.panel2.Controls.Add(this.lblRoleName);
            this.panel2.Controls.Add(this.tbRoleName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(6, 6);
            this.panel2.MinimumSize = new System.Drawing.Size(0, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 56);
            this.panel2.TabIndex = 7;
            // 
            // uceAutoBlockNewForm
            // 
            this.uceAutoBlockNewForm.Location = new System.Drawing.Point(350, 7);
            this.uceAutoBlockNewForm.Name = "uceAutoBlockNewForm";
            this.uceAutoBlockNewForm.Size = new System.Drawing.Size(355, 20);
            this.uceAutoBlockNewForm.TabIndex = 4;
            this.uceAutoBlockNewForm.Text = "Автоматична заборона нових бланків";
            this.uceAutoBlockNewForm.CheckedChanged += new System.EventHandler(this.uceAutoBlockNewForm_CheckedChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(3, 31);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(34, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Опис:";
            // 
            // tbRoleComment
            // 
            this.tbRoleComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRoleComment.Location = new System.Drawing.Point(87, 30);
            this.tbRoleComment.MaxLength = 250;
            this.tbRoleComment.Name = "tbRoleComment";
            this.tbRoleComment.Size = new System.Drawing.Size(642, 21);
            this.tbRoleComment.TabIndex = 2;
            this.tbRoleComment.TextChanged += new System.EventHandler(this.tbComment_TextChanged);
            // 
            // lblRoleName
            // 
            this.lblRoleName.AutoSize = true;
            this.lblRoleName.Location = new System.Drawing.Point(3, 11);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(64, 14);
            this.lblRoleName.TabIndex = 1;
            this.lblRoleName.Text = "Назва ролі:";
            // 
            // tbRoleName
            // 
            appearance2.BackColor = System.Drawing.Color.Cornsilk;
            this.tbRoleName.Appearance = appearance2;
            this.tbRoleName.BackColor = System.Drawing.Color.Cornsilk;
            this.tbRoleName.Location = new System.Drawing.Point(87, 7);
            this.tbRoleName.MaximumSize = new System.Drawing.Size(300, 0);
            this.tbRoleName.MaxLength = 50;
            this.tbRoleName.MinimumSize = new System.Drawing.Size(100, 0);
            this.tbRoleName.Name = "tbRoleName";
            this.tbRoleName.Size = new System.Drawing.Size(186, 21);
            this.tbRoleName.TabIndex = 0;
            this.tbRoleName.TextChanged += new System.EventHandler(this.tbRoleName_TextChanged);
            // 
            // zvitColorLabel1
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance3;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(732, 6);
            this.zvitColorLabel1.TabIndex = 1;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(729, 412);
            this.ultraPanel1.TabIndex = 10;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(729, 412);
            this.ultraPanel2.TabIndex = 11;
            // 
            // zvitClrPnl
            // 
            this.zvitClrPnl.Controls.Add(this.ulvNav);
            this.zvitClrPnl.Controls.Add(this.ultraLabel9);
            this.zvitClrPnl.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrPnl.Location = new System.Drawing.Point(0, 0);
            this.zvitClrPnl.Margin = new System.Windows.Forms.Padding(2);
            this.zvitClrPnl.Name = "zvitClrPnl";
            this.zvitClrPnl.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrPnl.Size = new System.Drawing.Size(139, 418);
            this.zvitClrPnl.TabIndex = 28;
            // 
            // ulvNav
            // 
            this.ulvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulvNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulvNav.ImageTransparentColor = System.Drawing.Color.White;
            UCAdminRoles_Element.Key = "0";
            ultraListViewItem1.Key = "1";
            this.ulvNav.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            UCAdminRoles_Element,
            ultraListViewItem1});
            this.ulvNav.ItemSettings.DefaultImage = global::EvreTix.Properties.Resources.empty16x16;
            this.ulvNav.ItemSettings.HideSelection = false;
            this.ulvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvNav.Location = new System.Drawing.Point(6, 34);
            this.ulvNav.Margin = new System.Windows.Forms.Padding(1);
            this.ulvNav.Name = "ulvNav";
            this.ulvNav.Size = new System.Drawing.Size(127, 378);
            this.ulvNav.TabIndex = 12;
            this.ulvNav.Text = "ultraListView1";
            this.ulvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvNav.ViewSettingsList.MultiColumn = false;
            this.ulvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvNav_ItemActivated);
            // 
            // ultraLabel9
            // 
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.TextHAlignAsString = "Left";
            appearance4.TextVAlignAsString = "Middle";
            this.ultraLabel9.Appearance = appearance4;
            this.ultraLabel9.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(127, 28);
            this.ultraLabel9.TabIndex = 16;
            this.ultraLabel9.Text = "Налаштування";
            this.ultraLabel9.UseAppStyling = false;
            // 
            // UCEditRoles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.UCAdminRoles_Fill_Panel);
            this.Name = "UCEditRoles";
            this.Size = new System.Drawing.Size(877, 418);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.UCAdminRoles_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UCAdminRoles_Fill_Panel.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceAutoBlockNewForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoleComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRoleName)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.zvitClrPnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvNav)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinListView.UltraListView ulvNav;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.Misc.UltraPanel UCAdminRoles_Fill_Panel;
        private ZvitClientInterface.ZvitColorLabel ultraLabel9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private System.Windows.Forms.Panel pnlBlanksTree;
        private ZvitClientInterface.ZvitColorPanel zvitClrPnl;
        private System.Windows.Forms.Panel panelRight;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbRoleComment;
        private Infragistics.Win.Misc.UltraLabel lblRoleName;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbRoleName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAutoBlockNewForm;
    }
}
