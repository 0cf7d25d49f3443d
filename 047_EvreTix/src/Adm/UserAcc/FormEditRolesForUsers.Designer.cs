namespace EvreTix.Adm.UserAcc {
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;

    partial class FormEditRolesForUsers {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private global::Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private global::Infragistics.Win.Misc.UltraButton btnCancel;
        private global::Infragistics.Win.Misc.UltraButton btnAccept;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabControl tcMenu;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.Panel pnlBlanksTree;
        private global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private UCRolesTree ucRolesTree2;
        private UCAddRemoveGroupsUsersToRoleTree ucAddRemoveGroupsUsersToRoleTree1;
        private global::Infragistics.Win.Misc.UltraButton btnSave;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && (this.components != null) ) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            global::EvreTix.Adm.UserAcc.Library.Classes.GroupsUsersToRoleBuilder groupsUsersToRoleBuilder1 = new global::EvreTix.Adm.UserAcc.Library.Classes.GroupsUsersToRoleBuilder();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            global::Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new global::Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucRolesTree2 = new EvreTix.Adm.UserAcc.UCRolesTree();
            this.ultraTabPageControl5 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ucAddRemoveGroupsUsersToRoleTree1 = new EvreTix.Adm.UserAcc.UCAddRemoveGroupsUsersToRoleTree();
            this.ultraTabPageControl4 = new global::Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlBlanksTree = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new global::Infragistics.Win.Misc.UltraGroupBox();
            this.btnSave = new global::Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new global::Infragistics.Win.Misc.UltraButton();
            this.btnAccept = new global::Infragistics.Win.Misc.UltraButton();
            this.tcMenu = new global::Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new global::Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcMenu)).BeginInit();
            this.tcMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ucRolesTree2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 2);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(998, 405);
            // 
            // ucRolesTree2
            // 
            this.ucRolesTree2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucRolesTree2.IsCopy = false;
            this.ucRolesTree2.IsNewRole = false;
            this.ucRolesTree2.Location = new System.Drawing.Point(0, 0);
            this.ucRolesTree2.Name = "ucRolesTree2";
            this.ucRolesTree2.OldRoleIdForCopy = null;
            this.ucRolesTree2.RoleId = 0;
            this.ucRolesTree2.RoleName = "";
            this.ucRolesTree2.Size = new System.Drawing.Size(998, 405);
            this.ucRolesTree2.TabIndex = 0;
            this.ucRolesTree2.ModifiedData += new EvreTix.Adm.UserAcc.Library.Interfaces.ModifiedData(this.ModifiedDataMethod);
            this.ucRolesTree2.RoleNameLeave += new EvreTix.Adm.UserAcc.RoleNameLeave(this.UcRolesTree2RoleNameLeave);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ucAddRemoveGroupsUsersToRoleTree1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(998, 405);
            groupsUsersToRoleBuilder1.IsClearAction = false;
            this.ucAddRemoveGroupsUsersToRoleTree1.Builder = groupsUsersToRoleBuilder1;
            this.ucAddRemoveGroupsUsersToRoleTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucAddRemoveGroupsUsersToRoleTree1.IsCopy = false;
            this.ucAddRemoveGroupsUsersToRoleTree1.IsNewRole = false;
            this.ucAddRemoveGroupsUsersToRoleTree1.Location = new System.Drawing.Point(0, 0);
            this.ucAddRemoveGroupsUsersToRoleTree1.Name = "ucAddRemoveGroupsUsersToRoleTree1";
            this.ucAddRemoveGroupsUsersToRoleTree1.RoleId = 0;
            this.ucAddRemoveGroupsUsersToRoleTree1.RoleName = "";
            this.ucAddRemoveGroupsUsersToRoleTree1.Size = new System.Drawing.Size(998, 405);
            this.ucAddRemoveGroupsUsersToRoleTree1.TabIndex = 0;
            this.ucAddRemoveGroupsUsersToRoleTree1.ModifiedData += new EvreTix.Adm.UserAcc.Library.Interfaces.ModifiedData(this.ModifiedDataMethod);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.pnlBlanksTree);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(998, 405);
            // 
            // pnlBlanksTree
            // 
            this.pnlBlanksTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBlanksTree.Location = new System.Drawing.Point(0, 0);
            this.pnlBlanksTree.Name = "pnlBlanksTree";
            this.pnlBlanksTree.Size = new System.Drawing.Size(998, 405);
            this.pnlBlanksTree.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.btnSave);
            this.ultraGroupBox1.Controls.Add(this.btnCancel);
            this.ultraGroupBox1.Controls.Add(this.btnAccept);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 431);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1002, 37);
            this.ultraGroupBox1.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(753, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(915, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Відміна";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(834, 7);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "ОК";
            this.btnAccept.Click += new System.EventHandler(this.BtnAcceptClick);
            // 
            // tcMenu
            // 
            this.tcMenu.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcMenu.Controls.Add(this.ultraTabPageControl1);
            this.tcMenu.Controls.Add(this.ultraTabPageControl4);
            this.tcMenu.Controls.Add(this.ultraTabPageControl5);
            this.tcMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMenu.Location = new System.Drawing.Point(0, 0);
            this.tcMenu.Name = "tcMenu";
            this.tcMenu.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcMenu.Size = new System.Drawing.Size(1002, 431);
            this.tcMenu.TabIndex = 1;
            this.tcMenu.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "subsystem_access";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Доступ до підсистем";
            ultraTab2.Key = "groups_users_in_role";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "Групи та користувачі яким назначена роль";
            ultraTab4.Key = "blank_access";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Доступ до бланків";
            this.tcMenu.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab4});
            this.tcMenu.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TcMenuSelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(998, 405);
            // 
            // FormEditRolesForUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 468);
            this.Controls.Add(this.tcMenu);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "FormEditRolesForUsers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Редагування ролі";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcMenu)).EndInit();
            this.tcMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
