/*
 * Shows a modal dialog that edits one user row through a BindingSource: Edit binds the row, Load
 * attaches the boxes and reads the user's roles, and ubtnOk_Click validates before closing with
 * OK. The certificate and work-group pickers do not write the row; they record column codes in
 * _code, which Edit copies into the row only after OK, before committing and encoding a changed
 * password. Any other outcome cancels the pending edit, and the edited role set goes back to the
 * caller through a ref parameter.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

using EvreTix.Adm.Cert;

namespace EvreTix.Adm
{
    public class FormEditUser : FormZBase
    {
        /// <summary>
        /// Login as bound when the form loaded; the duplicate-login check runs only when the box
        /// text differs from it.
        /// </summary>
        private string _strLogin;
        /// <summary>
        /// RCD of the edited row as text; it keeps the row itself out of the duplicate check and is
        /// parsed as an int for the role editor.
        /// </summary>
        private string _idUser;
        /// <summary>
        /// Filled in Load, replaced by the role editor, and copied to the caller's ref argument
        /// when the dialog ends with OK.
        /// </summary>
        private RoleOfTheUser _roleOfTheUser;

        /// <summary>
        /// Column name to value chosen by the picker buttons, CERTID or IDWG; nothing reaches the
        /// row until Edit applies these after OK.
        /// </summary>
        private readonly Dictionary<string, long> _code = new Dictionary<string, long>();

        private System.ComponentModel.IContainer components;

        private TextBox fIOTextBox;
        private TextBox nAMETextBox;
        private TextBox pASSWDTextBox;
        private TextBox txtConfirm;

        private BindingSource bs;
        private DevExpress.XtraEditors.SimpleButton ubtnOk;
        private DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private TextBox utxtJob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCert;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edGroup;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edRole;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;

        private FormEditUser()
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.InCommon)
            {
                Common.UI.CustomControls.SetButtonsStyle(ubtnCancel);
            }
            // With TELDANEXArm set, the certificate label and editor are hidden.
            ultraLabel5.Visible = !Client.Globals.TELDANEXArm;
            edCert.Visible = !Client.Globals.TELDANEXArm;
            Name = AdmResource.User;
        }

        /// <summary>
        /// Радактирование и діалог
        /// </summary>
        /// <param name="drv">Строка для редактирования</param>
        /// <param name="caption">Заголовок редактирования</param>
        public static bool Edit(DataRowView drv, string caption, ref RoleOfTheUser rotu)
        {
            using (FormEditUser user = new FormEditUser() { bs = { DataSource = drv } })
            {
                user.Text = caption;
                user.ShowDialog();
                // DialogResult is OK only when ubtnOk_Click passed every check; the Cancel button,
                // Esc or closing the window leave it otherwise.
                if (user.DialogResult == DialogResult.OK)
                {
                    // Assigned before the try, so the caller gets the edited role set even when
                    // saving the row below fails and false is returned.
                    rotu = user._roleOfTheUser;
                    try
                    {
                        // Codes go into the row before EndEdit so they are committed with the
                        // bound values; picking a certificate and then pressing del leaves CERTID
                        // = 0 here.
                        foreach (KeyValuePair<string, long> tp in user._code)
                        {
                            ((DataRowView)user.bs.Current)[tp.Key] = tp.Value;
                        }
                        user.bs.EndEdit();
                        // A password typed in the boxes is stored as FormChgPass stores it; the stored one stays as it is.
                        DataRow row = ((DataRowView)user.bs.Current).Row;
                        // A new row has no Original version, so any non-empty password is encoded;
                        // an existing row is encoded only when PASSWD differs from its Original
                        // value, and an empty password is left as it is.
                        if (!string.IsNullOrEmpty(row["PASSWD"] as string) && (!row.HasVersion(DataRowVersion.Original) || !Equals(row["PASSWD"], row["PASSWD", DataRowVersion.Original])))
                            row["PASSWD"] = FormChgPass.EncodePassword((string)row["PASSWD"]);
                    }
                    catch
                    {
                        // Any exception while applying codes, committing or encoding drops the
                        // pending edit of the row and reports failure.
                        user.bs.CancelEdit();
                        return false;
                    }
                    return true;
                }
                user.bs.CancelEdit();
            }
            return false;
        }

        /// <summary>
        /// The checks run in this order; the first that fails shows its message and returns with
        /// the dialog still open, and only when all pass does DialogResult become OK and close it.
        /// </summary>
        private void ubtnOk_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(fIOTextBox.Text.Trim()))
            {
                MsgBox.Show(AdmResource.EntrUserName, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                fIOTextBox.Focus();
                return;
            }
            if (string.IsNullOrEmpty(nAMETextBox.Text.Trim()))
            {
                MsgBox.Show(AdmResource.EntrLogin, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                nAMETextBox.Focus();
                return;
            }
            if (_strLogin != nAMETextBox.Text)
            {
                // Counts rows of the whole table holding the trimmed login, skipping the row whose
                // RCD equals _idUser; editing RCD 5 to "ivan" while RCD 7 holds "ivan" counts 1
                // and is refused.
                if (((DataRowView)bs.Current).Row.Table.AsEnumerable().
                        Where(user => user["NAME"]?.ToString() == nAMETextBox.Text?.Trim() && _idUser != user["RCD"]?.ToString()).
                        Select(user => 1).Count() > 0)
                {
                    MsgBox.Show(AdmResource.ExistsLogin, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    nAMETextBox.Focus();
                    return;
                }
            }
            // A user holding the admin role code must have a password; the length is checked
            // without trimming.
            if (_roleOfTheUser.Codes.Contains(AdmHelper.CodeRoleAdmin) && pASSWDTextBox.Text.Length == 0)
            {
                MsgBox.Show(AdmResource.PasswForAdminRole, Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_roleOfTheUser.Codes.Count < 1)
            {
                MsgBox.Show(AdmResource.SetRole, Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both boxes are bound to PASSWD, so an untouched pair matches; a case-sensitive
            // comparison of the trimmed texts refuses any difference.
            if (string.Compare(txtConfirm.Text.Trim(), pASSWDTextBox.Text.Trim()) != 0)
            {
                MsgBox.Show(AdmResource.PasswNotMatch, Client.Globals.PrgName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Replaces any earlier value for the key, so the last picker action for a column wins.
        /// </summary>
        private void DicCodeAdd(string key, long value)
        {
            if (_code.ContainsKey(key))
            {
                _code.Remove(key);
            }
            _code.Add(key, value);
        }

        private void edCert_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                using (FormSelectCert selectCert = new FormSelectCert(SelectMode.ForAll, string.Empty, true, string.Empty))
                {
                    if (selectCert.ShowDialog() == DialogResult.OK)
                    {
                        DicCodeAdd("CERTID", selectCert.CurRow.CODE);
                        edCert.Text = $"{selectCert.CurRow.DRFO} {selectCert.CurRow.ISNAME}";
                    }
                }
            }
            else if (e.Button.Key == "del")
            {
                // Records 0 for CERTID and clears the bound name; the row changes only if the
                // dialog then ends with OK.
                DicCodeAdd("CERTID", 0);
                edCert.Text = string.Empty;
            }
        }

        private void edGroup_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                using (FormSelWorkGroup selWorkGroup = new FormSelWorkGroup(((DataRowView)bs.Current).Row as UsersDS.UserRow))
                {
                    if (selWorkGroup.ShowDialog() == DialogResult.OK)
                    {
                        string selRow = selWorkGroup.Selected;
                        // An empty selection leaves IDWG as it was, while the shown name is still
                        // replaced by SelectedName.
                        if (!string.IsNullOrEmpty(selRow))
                        {
                            DicCodeAdd("IDWG", Convert.ToInt64(selRow));
                        }
                        edGroup.Text = selWorkGroup.SelectedName;
                    }
                }
            }
            else if (e.Button.Key == "del")
            {
                DicCodeAdd("IDWG", 0);
                edGroup.Text = string.Empty;
            }
        }

        /// <summary>
        /// Bindings are added here, once bs holds its row; _strLogin is read last so it holds the
        /// login bound from the row.
        /// </summary>
        private void FormEditUser_Load(object sender, System.EventArgs e)
        {
            this.fIOTextBox.DataBindings.Add("Text", this.bs, "FIO", true);
            this.nAMETextBox.DataBindings.Add("Text", this.bs, "NAME", true);
            this.pASSWDTextBox.DataBindings.Add("Text", this.bs, "PASSWD", true);
            this.txtConfirm.DataBindings.Add("Text", this.bs, "PASSWD", true);
            this.utxtJob.DataBindings.Add("Text", this.bs, "JOB", true);
            this.edGroup.DataBindings.Add("Text", this.bs, "WGNAME", true);
            this.edCert.DataBindings.Add("Text", this.bs, "CERTNAME", true);
            _idUser = ((DataRowView)bs.Current).Row["RCD"].ToString();
            _roleOfTheUser = ObjHelper.GetUser.GetRoleOfTheUser(_idUser);
            if (_roleOfTheUser.Names != null)
            {
                edRole.Text = string.Join("; ", _roleOfTheUser.Names.ToArray());
            }
            _strLogin = nAMETextBox.Text;
        }

        private void edRole_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (bs.Current != null)
            {
                // int.Parse throws when the RCD text is not an integer; the role editor updates
                // _roleOfTheUser by ref, and only a true result refreshes the shown names.
                if (FormEditRoleUser.Edit(((DataRowView)bs.Current).Row, int.Parse(_idUser), AdmResource.RoleEdit, ref _roleOfTheUser))
                {
                    edRole.Text = string.Join("; ", _roleOfTheUser.Names.ToArray());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; edCert and edGroup get "show" and "del" buttons whose Key the handlers
        /// test, the three picker editors are read-only, Enter runs ubtnOk and Esc the Cancel
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditUser));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            this.fIOTextBox = new TextBox();
            this.bs = new BindingSource(this.components);
            this.nAMETextBox = new TextBox();
            this.pASSWDTextBox = new TextBox();
            this.txtConfirm = new TextBox();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtJob = new TextBox();
            this.edCert = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.edGroup = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edRole = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRole)).BeginInit();
            this.SuspendLayout();
            // 
            // fIOTextBox
            // 
            this.fIOTextBox.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.fIOTextBox, "fIOTextBox");
            this.fIOTextBox.Name = "fIOTextBox";
            // 
            // nAMETextBox
            // 
            this.nAMETextBox.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.nAMETextBox, "nAMETextBox");
            this.nAMETextBox.Name = "nAMETextBox";
            // 
            // pASSWDTextBox
            // 
            resources.ApplyResources(this.pASSWDTextBox, "pASSWDTextBox");
            this.pASSWDTextBox.Name = "pASSWDTextBox";
            // 
            // txtConfirm
            // 
            resources.ApplyResources(this.txtConfirm, "txtConfirm");
            this.txtConfirm.Name = "txtConfirm";
            // 
            // ubtnOk
            // 
            resources.ApplyResources(this.ubtnOk, "ubtnOk");
            this.ubtnOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnOk.Appearance.Font")));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Click += new System.EventHandler(this.ubtnOk_Click);
            // 
            // ubtnCancel
            // 
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // utxtJob
            // 
            resources.ApplyResources(this.utxtJob, "utxtJob");
            this.utxtJob.Name = "utxtJob";
            // 
            // edCert
            // 
            editorButton1.Key = "show";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton2.Key = "del";
            resources.ApplyResources(editorButton2, "editorButton2");
            this.edCert.ButtonsRight.Add(editorButton1);
            this.edCert.ButtonsRight.Add(editorButton2);
            resources.ApplyResources(this.edCert, "edCert");
            this.edCert.Name = "edCert";
            this.edCert.ReadOnly = true;
            this.edCert.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edCert_EditorButtonClick);
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // edGroup
            // 
            editorButton3.Key = "show";
            resources.ApplyResources(editorButton3, "editorButton3");
            editorButton4.Key = "del";
            resources.ApplyResources(editorButton4, "editorButton4");
            this.edGroup.ButtonsRight.Add(editorButton3);
            this.edGroup.ButtonsRight.Add(editorButton4);
            resources.ApplyResources(this.edGroup, "edGroup");
            this.edGroup.Name = "edGroup";
            this.edGroup.ReadOnly = true;
            this.edGroup.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edGroup_EditorButtonClick);
            // 
            // edRole
            // 
            appearance1.BackColor = System.Drawing.Color.Cornsilk;
            this.edRole.Appearance = appearance1;
            this.edRole.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(editorButton5, "editorButton5");
            this.edRole.ButtonsRight.Add(editorButton5);
            resources.ApplyResources(this.edRole, "edRole");
            this.edRole.Name = "edRole";
            this.edRole.ReadOnly = true;
            this.edRole.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edRole_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // FormEditUser
            // 
            this.AcceptButton = this.ubtnOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.edRole);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.edGroup);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.edCert);
            this.Controls.Add(this.utxtJob);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOk);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.pASSWDTextBox);
            this.Controls.Add(this.nAMETextBox);
            this.Controls.Add(this.fIOTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormEditUser.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormEditUser";
            this.Load += new System.EventHandler(this.FormEditUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edCert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRole)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
