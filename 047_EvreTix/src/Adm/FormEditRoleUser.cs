/*
 * Modal dialog for editing which roles a user holds. The assigned-role panel sits on the left and
 * the available-role panel on the right, and four buttons move rows between them through
 * MoveRowBet2GridUC. Edit binds a DataRow so its FIO and NAME fields show read-only, then shows
 * the dialog, and on OK copies the result into the caller's RoleOfTheUser. Load records the
 * starting role codes, and FormClosing compares them with the final ones to set Modify, so Load
 * must have run before the form closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using ZvitInterface;
using ZvitInterface.Adm;
using Common.UI;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.Adm
{
    public class FormEditRoleUser : FormZBase
    {
        private readonly int _code;
        private UCAdmUserRole _ucInRole;
        private UCAdmUserRole _ucOutRole;

        public FormEditRoleUser(int code)
        {
            InitializeComponent();
            // Button styling is skipped in COM interop mode.
            if (Globals.InteropMode != PrgInteropMode.COM)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { ubtnCancel });
            }

            _code = code;
        }

        private void FormEditRoleUser_Load(object sender, EventArgs e)
        {
            _ucInRole = new UCAdmUserRole(_code, false) {Dock = DockStyle.Fill };
            upInRole.ClientArea.Controls.Add(_ucInRole);

            _ucOutRole = new UCAdmUserRole(_code, true){Dock = DockStyle.Fill };
            upOutRole.ClientArea.Controls.Add(_ucOutRole);

            // Snapshot of the initial codes, which FormClosing compares against. It must come
            // after _ucInRole is created.
            _roleOfTheUser.Codes = _ucInRole.GetCodes();

            txtFIO.DataBindings.Add(new Binding("Text", bs, "FIO", true));
            txtLogin.DataBindings.Add(new Binding("Text", bs, "NAME", true));
        }

        public static bool Edit(DataRow dr, int code, string caption, ref RoleOfTheUser rotu)
        {
            // The row is assigned before ShowDialog, so the bindings added in Load already have
            // data.
            FormEditRoleUser frm = new FormEditRoleUser(code) { bs = { DataSource = dr }, Text = caption };
            frm.ShowDialog();

            // Cancel and closing the window both end here, leave rotu untouched and return false.
            if (frm.DialogResult != DialogResult.OK)
            {
                frm.Dispose();
                return false;
            }

            // The three values are copied into the caller's object before the form is disposed.
            rotu.Codes = frm._roleOfTheUser.Codes;
            rotu.Names = frm._roleOfTheUser.Names;
            rotu.Modify = frm._roleOfTheUser.Modify;
            frm.Dispose();

            return true;
        }

        private readonly RoleOfTheUser _roleOfTheUser = new RoleOfTheUser();

        private void FormEditRoleUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, Cancel included. Edit reads the result only after OK.
            var IdRoleUser = _ucInRole.GetCodes();
            // The order of codes is ignored. For example, initial [3,5] and final [5,3] give
            // Modify false, while [3,5] to [3] gives true.
            var equal = AdmHelper.UnorderedEqual(_roleOfTheUser.Codes, IdRoleUser);
            _roleOfTheUser.Modify = !equal;
            _roleOfTheUser.Codes = IdRoleUser;
            _roleOfTheUser.Names = _ucInRole.GetNames();
        }

        private void ubtnOk_Click(object sender, EventArgs e)
        {
            // OK is refused while no role is assigned. DialogResult stays unset, so the dialog
            // remains open.
            if (_ucInRole.GetCodes().Count < 1)
            {
                MsgBox.Show(AdmResource.SetRole, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Setting DialogResult closes the modal dialog, which raises FormClosing.
            DialogResult = DialogResult.OK;
        }

        private void ubtnDelete_Click(object sender, EventArgs e)
        {
            // Moves rows from the assigned panel to the available one; ubtnAdd does the reverse.
            MoveRowBet2GridUC.RowFromLeftToRight(_ucInRole, _ucOutRole);
        }

        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.RowFromRightToLeft(_ucInRole, _ucOutRole);
        }

        private void ubtnAddAll_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.AllFromRightToLeft(_ucInRole, _ucOutRole);
        }

        private void ubtnDeleteAll_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.AllFromLeftToRight(_ucInRole, _ucOutRole);
        }

        private IContainer components;
        private Panel bottomPanel;
        private UltraGroupBox ultraGroupBox2;
        private UltraPanel upInRole;
        private SimpleButton ubtnCancel;
        private SimpleButton ubtnOk;
        private UltraButton ubtnDelete;
        private UltraButton ubtnAddAll;
        private UltraButton ubtnDeleteAll;
        private UltraButton ubtnAdd;
        private UltraGroupBox ultraGroupBox1;
        private UltraPanel upOutRole;
        private TextBox txtFIO;
        private TextBox txtLogin;
        private BindingSource bs;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FlowLayoutPanel flowLayoutPanel2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;

        /// <summary>
        /// The designer container, including bs, is released only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-column table layout: 50% for the assigned roles, 40 px for the move
        /// buttons and 50% for the available roles. The top row holds the FIO and login boxes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditRoleUser));
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            ultraGroupBox2 = new UltraGroupBox();
            upInRole = new UltraPanel();
            ubtnCancel = new SimpleButton();
            ubtnOk = new SimpleButton();
            ubtnDelete = new UltraButton();
            ubtnAddAll = new UltraButton();
            ubtnDeleteAll = new UltraButton();
            ubtnAdd = new UltraButton();
            ultraGroupBox1 = new UltraGroupBox();
            upOutRole = new UltraPanel();
            txtFIO = new TextBox();
            txtLogin = new TextBox();
            bs = new BindingSource(components);
            bottomPanel = new Panel();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            flowLayoutPanel2 = new FlowLayoutPanel();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)ultraGroupBox2).BeginInit();
            ultraGroupBox2.SuspendLayout();
            upInRole.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox1).BeginInit();
            ultraGroupBox1.SuspendLayout();
            upOutRole.SuspendLayout();
            ((ISupportInitialize)bs).BeginInit();
            bottomPanel.SuspendLayout();
            ((ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Controls.Add(upInRole);
            resources.ApplyResources(ultraGroupBox2, "ultraGroupBox2");
            ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // upInRole
            // 
            resources.ApplyResources(upInRole, "upInRole");
            upInRole.Name = "upInRole";
            // 
            // ubtnCancel
            // 
            resources.ApplyResources(ubtnCancel, "ubtnCancel");
            ubtnCancel.DialogResult = DialogResult.Cancel;
            ubtnCancel.Name = "ubtnCancel";
            ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ubtnOk
            // 
            resources.ApplyResources(ubtnOk, "ubtnOk");
            ubtnOk.Name = "ubtnOk";
            ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnOk.Click += new EventHandler(ubtnOk_Click);
            // 
            // ubtnDelete
            // 
            resources.ApplyResources(ubtnDelete, "ubtnDelete");
            ubtnDelete.Name = "ubtnDelete";
            ubtnDelete.Click += new EventHandler(ubtnDelete_Click);
            // 
            // ubtnAddAll
            // 
            resources.ApplyResources(ubtnAddAll, "ubtnAddAll");
            ubtnAddAll.Name = "ubtnAddAll";
            ubtnAddAll.Click += new EventHandler(ubtnAddAll_Click);
            // 
            // ubtnDeleteAll
            // 
            resources.ApplyResources(ubtnDeleteAll, "ubtnDeleteAll");
            ubtnDeleteAll.Name = "ubtnDeleteAll";
            ubtnDeleteAll.Click += new EventHandler(ubtnDeleteAll_Click);
            // 
            // ubtnAdd
            // 
            resources.ApplyResources(ubtnAdd, "ubtnAdd");
            ubtnAdd.Name = "ubtnAdd";
            ubtnAdd.Click += new EventHandler(ubtnAdd_Click);
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(ultraGroupBox1, "ultraGroupBox1");
            ultraGroupBox1.Controls.Add(upOutRole);
            ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // upOutRole
            // 
            resources.ApplyResources(upOutRole, "upOutRole");
            upOutRole.Name = "upOutRole";
            // 
            // txtFIO
            // 
            txtFIO.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(txtFIO, "txtFIO");
            txtFIO.Name = "txtFIO";
            txtFIO.ReadOnly = true;
            // 
            // txtLogin
            // 
            resources.ApplyResources(txtLogin, "txtLogin");
            txtLogin.BackColor = System.Drawing.Color.WhiteSmoke;
            txtLogin.Name = "txtLogin";
            txtLogin.ReadOnly = true;
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(ubtnOk);
            bottomPanel.Controls.Add(ubtnCancel);
            resources.ApplyResources(bottomPanel, "bottomPanel");
            bottomPanel.Name = "bottomPanel";
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(flowLayoutPanel2);
            layoutControl.Controls.Add(txtLogin);
            layoutControl.Controls.Add(ultraGroupBox2);
            layoutControl.Controls.Add(ultraGroupBox1);
            layoutControl.Controls.Add(txtFIO);
            resources.ApplyResources(layoutControl, "layoutControl");
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-650, 359, 650, 400);
            layoutControl.Root = Root;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.Controls.Add(ubtnAddAll);
            flowLayoutPanel2.Controls.Add(ubtnAdd);
            flowLayoutPanel2.Controls.Add(ubtnDelete);
            flowLayoutPanel2.Controls.Add(ubtnDeleteAll);
            resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5});
            Root.LayoutMode = LayoutMode.Table;
            Root.Name = "Root";
            columnDefinition1.SizeType = SizeType.Percent;
            columnDefinition1.Width = 50D;
            columnDefinition2.SizeType = SizeType.Absolute;
            columnDefinition2.Width = 40D;
            columnDefinition3.SizeType = SizeType.Percent;
            columnDefinition3.Width = 50D;
            Root.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
                columnDefinition1,
                columnDefinition2,
                columnDefinition3});
            rowDefinition1.Height = 26D;
            rowDefinition1.SizeType = SizeType.AutoSize;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = SizeType.Percent;
            Root.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
                rowDefinition1,
                rowDefinition2});
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(594, 347);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = txtFIO;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(272, 26);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = ultraGroupBox2;
            layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem2.Size = new System.Drawing.Size(272, 311);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = ultraGroupBox1;
            layoutControlItem3.Location = new System.Drawing.Point(312, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem3.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem3.Size = new System.Drawing.Size(272, 311);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = txtLogin;
            layoutControlItem4.Location = new System.Drawing.Point(312, 0);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.OptionsTableLayoutItem.ColumnIndex = 2;
            layoutControlItem4.Size = new System.Drawing.Size(272, 26);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
            layoutControlItem4.TextSize = new System.Drawing.Size(33, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlItem5.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            layoutControlItem5.Control = flowLayoutPanel2;
            layoutControlItem5.Location = new System.Drawing.Point(272, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.OptionsTableLayoutItem.ColumnIndex = 1;
            layoutControlItem5.OptionsTableLayoutItem.RowIndex = 1;
            layoutControlItem5.Size = new System.Drawing.Size(40, 311);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // FormEditRoleUser
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(layoutControl);
            Controls.Add(bottomPanel);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("FormEditRoleUser.IconOptions.Icon");
            Name = "FormEditRoleUser";
            FormClosing += new FormClosingEventHandler(FormEditRoleUser_FormClosing);
            Load += new EventHandler(FormEditRoleUser_Load);
            ((ISupportInitialize)ultraGroupBox2).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            upInRole.ResumeLayout(false);
            ((ISupportInitialize)ultraGroupBox1).EndInit();
            ultraGroupBox1.ResumeLayout(false);
            upOutRole.ResumeLayout(false);
            ((ISupportInitialize)bs).EndInit();
            bottomPanel.ResumeLayout(false);
            ((ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            flowLayoutPanel2.ResumeLayout(false);
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }
    }
}
