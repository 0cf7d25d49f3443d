/*
 * A modal dialog for editing one role: its name and comment, which users belong to it, its module
 * access and its form access. The static Edit method binds the dialog to a DataRow through bs,
 * shows it, and on OK saves the row and then each access set that reports a change. Load builds
 * the four child controls for the role code and records the starting member codes, name and
 * comment. FormClosing compares against those records, sets _modifyRoleUser, and on a cancelled
 * close with changes offers to save through the same validation as the save button. Edit reads
 * _codeUsers and _modifyRoleUser only after ShowDialog returns, so it depends on FormClosing
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Common;
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Adm
{
    /// <summary>
    /// Редактирование роли пользователя
    /// </summary>  
    public class FormEditUserRole : FormZBase
    {
        /// <summary>
        /// Role code given by Edit; each child control is built for this code.
        /// </summary>
        private readonly int _codeRole;
        /// <summary>
        /// Member codes taken in Load as the baseline. FormClosing replaces them with the codes
        /// present at close, and Edit passes this list to UpdateUserRole.
        /// </summary>
        private List<int> _codeUsers;
        /// <summary>
        /// Becomes true once membership differs from the baseline. Because it is set with |=, it
        /// never resets to false.
        /// </summary>
        private bool _modifyRoleUser;
        /// <summary>
        /// Trimmed name and comment as shown at Load. They are used to detect edits and to restore
        /// the boxes when the user declines to save.
        /// </summary>
        private string _roleName, _roleCom;
        /// <summary>
        /// Member list and non-member list; the non-member list is built with the extra true
        /// argument. The arrow buttons move rows between them.
        /// </summary>
        private UCAdmUser _ucInRoleUser, _ucOutRoleUser;
        private UCAdmRoleAccess _ucRoleAccess;
        private UCAdmAccessToForms _ucAdmAccessToForms;

        private IContainer components;
        private BindingSource bs;
        private UltraTabControl utcRole;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl utpcRole;
        private TextBox txtComment;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel1;
        private TextBox txtName;
        private SimpleButton ubtnCancel;
        private SimpleButton ubtnOk;
        private UltraButton ubtnDelete;
        private UltraButton ubtnAddAll;
        private UltraButton ubtnDeleteAll;
        private UltraButton ubtnAdd;
        private UltraGroupBox ultraGroupBox3;
        private UltraPanel upOutRoleUser;
        private UltraGroupBox ultraGroupBox2;
        private UltraPanel upRoleUser;
        private UltraTabPageControl utpcAccess;
        private UltraTabPageControl utpcAccessForms;

        /// <summary>
        /// Private, so the form is only created through Edit, which sets bs.DataSource before Load
        /// runs.
        /// </summary>
        private FormEditUserRole(int codeRole)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.Native)
            {
                CustomControls.SetButtonsStyle(ubtnCancel);
            }
            if (Client.Globals.TELDANEXArm)
            {
                // In TELDANEXArm mode the form access tab is never shown.
                utcRole.Tabs["AccessForms"].Visible = false;
            }
            _codeRole = codeRole;
            Text = "Роль";
        }

        private void FormEditUserRole_Load(object sender, EventArgs e)
        {
            // The member codes read at the end of Load become the baseline for the membership
            // check in FormClosing.
            _ucInRoleUser = new EvreTix.Adm.UCAdmUser(_codeRole) { Dock = DockStyle.Fill };
            upRoleUser.ClientArea.Controls.Add(_ucInRoleUser);
            _ucOutRoleUser = new EvreTix.Adm.UCAdmUser(_codeRole, true) { Dock = DockStyle.Fill };
            upOutRoleUser.ClientArea.Controls.Add(_ucOutRoleUser);
            _ucRoleAccess = new EvreTix.Adm.UCAdmRoleAccess(_codeRole) { Dock = DockStyle.Fill, UltraTabControl = utcRole };
            utpcAccess.Controls.Add(_ucRoleAccess);
            _ucAdmAccessToForms = new EvreTix.Adm.UCAdmAccessToForms(_codeRole) { Dock = DockStyle.Fill };
            utpcAccessForms.Controls.Add(_ucAdmAccessToForms);
            _codeUsers = _ucInRoleUser.GetCodes();

            txtName.DataBindings.Add("Text", bs, "NAME", true);
            txtComment.DataBindings.Add("Text", bs, "COMMENT", true);

            // Without module access for this role, the form access tab stays visible but is
            // disabled.
            if (!ObjHelper.GetUser.ExistAccessToModuleForRole(_codeRole))
            {
                utcRole.Tabs["AccessForms"].Enabled = false;
            }
            // For the admin role, the tab keyed "Role" is hidden; that key belongs to the module
            // access page (utpcAccess), not the first tab. Only the first tab stays visible.
            if (_codeRole == AdmHelper.CodeRoleAdmin)
            {
                txtName.Enabled = false;
                txtComment.Enabled = false;
                utcRole.Tabs["Role"].Visible = false;
                utcRole.Tabs["AccessForms"].Visible = false;
            }
            // Редактирую имя и коментарий
            _roleName = txtName.Text = txtName.Text.Trim();
            _roleCom = txtComment.Text = txtComment.Text.Trim();
        }

        /// <summary>
        /// Редактирование роли пользователя
        /// </summary>  
        public static bool Edit(DataRow dr, string caption, string oper)
        {
            // CODE is parsed from its string form; a value that is not an integer throws before
            // any form is created.
            var code = int.Parse(dr["CODE"].ToString());
            // The nested initializer sets bs.DataSource before the form loads, so the bindings
            // added in Load find the row.
            FormEditUserRole f = new FormEditUserRole(code) { bs = { DataSource = dr } };
            f.Text = caption;
            f.ShowDialog();
            // DialogResult is OK only after ubtnOk_Click passed validation, whether it was reached
            // directly or through the close prompt.
            if (f.DialogResult == DialogResult.OK)
            {
                var _wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
                // DoEvents lets the wait window paint before the save calls run.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // EndEdit commits the bound name and comment into dr before the row is sent.
                    f.bs.EndEdit();
                    string codeRole;
                    // For "add", the row is added to its table, and GetChanges then sends the
                    // table's pending changes. The string that UpdateUserRole returns is used as
                    // the role code for the access saves that follow.
                    if (oper == "add")
                    {
                        dr.Table.Rows.Add(dr);
                        codeRole = ObjHelper.GetUser.UpdateUserRole(dr.Table.GetChanges(), f._codeUsers, f._modifyRoleUser);
                    }
                    else
                    {
                        // Clone copies only the schema and ImportRow copies dr, so exactly one row
                        // is sent.
                        var tmpl = dr.Table.Clone();
                        tmpl.ImportRow(dr);
                        ObjHelper.GetUser.UpdateUserRole(tmpl, f._codeUsers, f._modifyRoleUser);
                        codeRole = code.ToString();
                    }
                    // Each access set is sent only when its control reports a change.
                    if (f._ucRoleAccess.GetAccess.IsModified)
                        ObjHelper.GetUser.SetRoleAccess(codeRole, f._ucRoleAccess.GetAccess);
                    if (f._ucRoleAccess.IsModifiedDogAccessToTmpl)
                        ObjHelper.GetUser.SetAccessToTmplDog(codeRole, f._ucRoleAccess.DogAccessToTmplCurrent);
                    if (f._ucAdmAccessToForms.GetAccess.IsModified)
                        ObjHelper.GetAccessToForms.SetAccessToForms(codeRole, f._ucAdmAccessToForms.GetAccess);
                }
                catch
                {
                }
                finally
                {
                    if (_wait != null) Client.Globals.MainWindow.HideWait(_wait);
                    Cursor.Current = Cursors.Default;
                }
                f.Dispose();
                return true;
            }
            // CancelEdit discards the edits that are still pending on the bound row.
            f.bs.CancelEdit();
            f.Dispose();
            return false;
        }

        #region обработчики событий

        /// <summary>
        /// The member list sits on the left and the non-member list on the right, so "&gt;" takes
        /// the row out of the role.
        /// </summary>
        private void ubtnDelete_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.RowFromLeftToRight(_ucInRoleUser, _ucOutRoleUser);
        }

        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.RowFromRightToLeft(_ucInRoleUser, _ucOutRoleUser);
        }

        private void ubtnAddAll_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.AllFromRightToLeft(_ucInRoleUser, _ucOutRoleUser);
        }

        private void ubtnDeleteAll_Click(object sender, EventArgs e)
        {
            MoveRowBet2GridUC.AllFromLeftToRight(_ucInRoleUser, _ucOutRoleUser);
        }

        /// <summary>
        /// Runs on every close, including OK. The check ignores order: a baseline of [3,5] against
        /// [5,3] is equal, but against [3] it marks membership as modified.
        /// </summary>
        private void FormEditRole_FormClosing(object sender, FormClosingEventArgs e)
        {
            var _codeUsers = _ucInRoleUser.GetCodes();
            var b = AdmHelper.UnorderedEqual(this._codeUsers, _codeUsers);
            _modifyRoleUser |= !b;
            // The final list replaces the baseline so that Edit saves it.
            this._codeUsers = _codeUsers;
            if (DialogResult != DialogResult.OK)
            {
                if (_modifyRoleUser || _ucRoleAccess.GetAccess.IsModified || _ucAdmAccessToForms.GetAccess.IsModified || _ucRoleAccess.IsModifiedDogAccessToTmpl
                    || _roleName != txtName.Text || _roleCom != txtComment.Text)
                {
                    // Yes runs the save button's checks. An empty or duplicate name leaves
                    // DialogResult not OK, and cancelling the close lets the user correct it.
                    if (MsgBox.Show(AdmResource.QuClose, AdmResource.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        ubtnOk_Click(sender, EventArgs.Empty);
                        if (DialogResult != DialogResult.OK)
                            e.Cancel = true;
                    }
                    else
                    {
                        // No restores the original name and comment and commits them to the row;
                        // Edit's CancelEdit follows.
                        if (txtName.Text != _roleName || txtComment.Text != _roleCom)
                        {
                            txtName.Text = _roleName;
                            txtComment.Text = _roleCom;
                            bs.EndEdit();
                        }
                    }
                }
            }
        }

        private void ubtnOk_Click(object sender, EventArgs e)
        {
            // A name made only of spaces is rejected.
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                MsgBox.Show(AdmResource.EntrRoleName, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtName.Focus();
                return;
            }
            // The duplicate check runs only when the name differs from the snapshot. It searches
            // unchanged rows, with quotes doubled for the filter: O'Neil becomes 'O''Neil'.
            if ((_roleName != txtName.Text) && ((DataRow)bs.Current).Table
                .Select(string.Format("NAME = '{0}'", txtName.Text.Trim().Replace("'", "''")), string.Empty, DataViewRowState.Unchanged).Length > 0)
            {
                MsgBox.Show(AdmResource.ExistsRole, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtName.Focus();
                return;
            }
            // Setting DialogResult closes the modal form, which raises FormClosing with OK, so no
            // prompt appears.
            DialogResult = DialogResult.OK;
        }

        #endregion обработчики событий

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The first tab has no key; "Role" keys the module access page and
        /// "AccessForms" keys the form access page, and the code looks both up by these keys.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            UltraTab ultraTab3 = new UltraTab();
            upOutRoleUser = new UltraPanel();
            upRoleUser = new UltraPanel();
            utpcRole = new UltraTabPageControl();
            ubtnDelete = new UltraButton();
            ubtnAddAll = new UltraButton();
            ubtnDeleteAll = new UltraButton();
            ubtnAdd = new UltraButton();
            ultraGroupBox3 = new UltraGroupBox();
            ultraGroupBox2 = new UltraGroupBox();
            txtComment = new TextBox();
            ultraLabel3 = new UltraLabel();
            ultraLabel1 = new UltraLabel();
            txtName = new TextBox();
            utpcAccess = new UltraTabPageControl();
            utpcAccessForms = new UltraTabPageControl();
            bs = new BindingSource(components);
            utcRole = new UltraTabControl();
            ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            ubtnCancel = new SimpleButton();
            ubtnOk = new SimpleButton();
            upOutRoleUser.SuspendLayout();
            upRoleUser.SuspendLayout();
            utpcRole.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox3).BeginInit();
            ultraGroupBox3.SuspendLayout();
            ((ISupportInitialize)ultraGroupBox2).BeginInit();
            ultraGroupBox2.SuspendLayout();
            ((ISupportInitialize)bs).BeginInit();
            ((ISupportInitialize)utcRole).BeginInit();
            utcRole.SuspendLayout();
            SuspendLayout();
            // 
            // upOutRoleUser
            // 
            upOutRoleUser.Location = new Point(6, 19);
            upOutRoleUser.Name = "upOutRoleUser";
            upOutRoleUser.Size = new Size(382, 343);
            upOutRoleUser.TabIndex = 6;
            // 
            // upRoleUser
            // 
            upRoleUser.Location = new Point(6, 19);
            upRoleUser.Name = "upRoleUser";
            upRoleUser.Size = new Size(382, 343);
            upRoleUser.TabIndex = 1;
            // 
            // utpcRole
            // 
            utpcRole.Controls.Add(ubtnDelete);
            utpcRole.Controls.Add(ubtnAddAll);
            utpcRole.Controls.Add(ubtnDeleteAll);
            utpcRole.Controls.Add(ubtnAdd);
            utpcRole.Controls.Add(ultraGroupBox3);
            utpcRole.Controls.Add(ultraGroupBox2);
            utpcRole.Controls.Add(txtComment);
            utpcRole.Controls.Add(ultraLabel3);
            utpcRole.Controls.Add(ultraLabel1);
            utpcRole.Controls.Add(txtName);
            utpcRole.Location = new Point(1, 23);
            utpcRole.Name = "utpcRole";
            utpcRole.Size = new Size(828, 414);
            // 
            // ubtnDelete
            // 
            ubtnDelete.Location = new Point(398, 222);
            ubtnDelete.Name = "ubtnDelete";
            ubtnDelete.Size = new Size(30, 23);
            ubtnDelete.TabIndex = 34;
            ubtnDelete.Text = ">";
            ubtnDelete.Click += new EventHandler(ubtnDelete_Click);
            // 
            // ubtnAddAll
            // 
            ubtnAddAll.Location = new Point(398, 164);
            ubtnAddAll.Name = "ubtnAddAll";
            ubtnAddAll.Size = new Size(30, 23);
            ubtnAddAll.TabIndex = 32;
            ubtnAddAll.Text = "<<";
            ubtnAddAll.Click += new EventHandler(ubtnAddAll_Click);
            // 
            // ubtnDeleteAll
            // 
            ubtnDeleteAll.Location = new Point(398, 251);
            ubtnDeleteAll.Name = "ubtnDeleteAll";
            ubtnDeleteAll.Size = new Size(30, 23);
            ubtnDeleteAll.TabIndex = 35;
            ubtnDeleteAll.Text = ">>";
            ubtnDeleteAll.Click += new EventHandler(ubtnDeleteAll_Click);
            // 
            // ubtnAdd
            // 
            ubtnAdd.Location = new Point(398, 193);
            ubtnAdd.Name = "ubtnAdd";
            ubtnAdd.Size = new Size(30, 23);
            ubtnAdd.TabIndex = 33;
            ubtnAdd.Text = "<";
            ubtnAdd.Click += new EventHandler(ubtnAdd_Click);
            // 
            // ultraGroupBox3
            // 
            ultraGroupBox3.Controls.Add(upOutRoleUser);
            ultraGroupBox3.Location = new Point(426, 38);
            ultraGroupBox3.Name = "ultraGroupBox3";
            ultraGroupBox3.Size = new Size(393, 369);
            ultraGroupBox3.TabIndex = 31;
            ultraGroupBox3.Text = "Користувачі поза цієї ролі";
            // 
            // ultraGroupBox2
            // 
            ultraGroupBox2.Controls.Add(upRoleUser);
            ultraGroupBox2.Location = new Point(6, 38);
            ultraGroupBox2.Name = "ultraGroupBox2";
            ultraGroupBox2.Size = new Size(393, 369);
            ultraGroupBox2.TabIndex = 30;
            ultraGroupBox2.Text = "Користувачі у ролі";
            // 
            // txtComment
            // 
            txtComment.Location = new Point(452, 9);
            txtComment.MaxLength = 250;
            txtComment.Name = "txtComment";
            txtComment.Size = new Size(360, 20);
            txtComment.TabIndex = 28;
            // 
            // ultraLabel3
            // 
            ultraLabel3.AutoSize = true;
            ultraLabel3.Location = new Point(369, 12);
            ultraLabel3.Name = "ultraLabel3";
            ultraLabel3.Size = new Size(63, 14);
            ultraLabel3.TabIndex = 29;
            ultraLabel3.Text = "Коментар :";
            // 
            // ultraLabel1
            // 
            ultraLabel1.AutoSize = true;
            ultraLabel1.Location = new Point(23, 12);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new Size(43, 14);
            ultraLabel1.TabIndex = 26;
            ultraLabel1.Text = "Назва :";
            // 
            // txtName
            // 
            txtName.BackColor = Color.Cornsilk;
            txtName.Location = new Point(84, 9);
            txtName.MaxLength = 100;
            txtName.Name = "txtName";
            txtName.Size = new Size(252, 20);
            txtName.TabIndex = 27;
            // 
            // utpcAccess
            // 
            utpcAccess.Location = new Point(-10000, -10000);
            utpcAccess.Name = "utpcAccess";
            utpcAccess.Size = new Size(828, 414);
            // 
            // utpcAccessForms
            // 
            utpcAccessForms.Location = new Point(-10000, -10000);
            utpcAccessForms.Name = "utpcAccessForms";
            utpcAccessForms.Size = new Size(828, 414);
            // 
            // utcRole
            // 
            utcRole.Controls.Add(ultraTabSharedControlsPage1);
            utcRole.Controls.Add(utpcRole);
            utcRole.Controls.Add(utpcAccess);
            utcRole.Controls.Add(utpcAccessForms);
            utcRole.Location = new Point(1, 2);
            utcRole.Name = "utcRole";
            utcRole.SharedControlsPage = ultraTabSharedControlsPage1;
            utcRole.Size = new Size(832, 440);
            utcRole.TabIndex = 0;
            ultraTab1.TabPage = utpcRole;
            ultraTab1.Text = "Роль";
            ultraTab2.Key = "Role";
            ultraTab2.TabPage = utpcAccess;
            ultraTab2.Text = "Доступ до модулів";
            ultraTab3.Key = "AccessForms";
            ultraTab3.TabPage = utpcAccessForms;
            ultraTab3.Text = "Доступ до бланків";
            utcRole.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2, ultraTab3 });
            // 
            // ultraTabSharedControlsPage1
            // 
            ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            ultraTabSharedControlsPage1.Size = new Size(828, 414);
            // 
            // ubtnCancel
            // 
            ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ubtnCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ubtnCancel.Appearance.Options.UseFont = true;
            ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnCancel.DialogResult = DialogResult.Cancel;
            ubtnCancel.Location = new Point(749, 448);
            ubtnCancel.Name = "ubtnCancel";
            ubtnCancel.Size = new Size(75, 23);
            ubtnCancel.TabIndex = 12;
            ubtnCancel.Text = "Скасувати";
            // 
            // ubtnOk
            // 
            ubtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ubtnOk.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ubtnOk.Appearance.Options.UseFont = true;
            ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            ubtnOk.Location = new Point(668, 448);
            ubtnOk.Name = "ubtnOk";
            ubtnOk.Size = new Size(75, 23);
            ubtnOk.TabIndex = 11;
            ubtnOk.Text = "Зберегти";
            ubtnOk.Click += new EventHandler(ubtnOk_Click);
            // 
            // FormEditUserRole
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(835, 483);
            Controls.Add(ubtnCancel);
            Controls.Add(ubtnOk);
            Controls.Add(utcRole);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FormEditUserRole";
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += new FormClosingEventHandler(FormEditRole_FormClosing);
            Load += new EventHandler(FormEditUserRole_Load);
            upOutRoleUser.ResumeLayout(false);
            upRoleUser.ResumeLayout(false);
            utpcRole.ResumeLayout(false);
            utpcRole.PerformLayout();
            ((ISupportInitialize)ultraGroupBox3).EndInit();
            ultraGroupBox3.ResumeLayout(false);
            ((ISupportInitialize)ultraGroupBox2).EndInit();
            ultraGroupBox2.ResumeLayout(false);
            ((ISupportInitialize)bs).EndInit();
            ((ISupportInitialize)utcRole).EndInit();
            utcRole.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
