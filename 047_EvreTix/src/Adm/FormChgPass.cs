/*
 * A modal dialog lets a named user change their password. ShowForm creates the form, stores the
 * user name in _User (which Load copies into the read-only user box), covers the main window with
 * a wait screen while the dialog runs when there is both a main window and an owner, and returns
 * the new password through an out parameter only on OK. All checks and the save happen in
 * FormClosing: the old password is verified through the IUser login check, the two new entries
 * must match, and when the secure parameters require it the new password must differ from the old
 * one, meet a minimum length and pass a complexity test. The password is then hashed with SHA1 and
 * Base64 encoded, written to the user row, and the change date is recorded; any failure cancels
 * the close so the user can try again. Mouse handlers show a password box in plain text while its
 * right-edge button is held down.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitData;
using ZvitClientInterface;

namespace EvreTix.Adm
{
	public class FormChgPass : ZvitClientInterface.FormZBase
	{
		#region Private Members
		/// <summary>
		/// User name set by ShowForm before the dialog is shown, so Load and FormClosing can read
		/// it.
		/// </summary>
		private string _User;
		#endregion



		#region Form Utils Methods
		/// <summary>
		/// Private, so the form is created only through ShowForm, which fills _User.
		/// </summary>
		private FormChgPass()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Native)
			{
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
			}
			// All password boxes start empty, so this hides every show-password button at start.
			VisibleShowPasswordBtn();
		}

		public static DialogResult ShowForm(string user, IWin32Window owner, out string newPass)
		{
			DialogResult dlgRes;
			// Handle returned by ShowWaitScreen that HideWait needs later; null means there is
			// nothing to hide.
			object waitScreenProgresbar = null;
		    
		    using (var dlg = new FormChgPass())
			{
			    dlg._User = user;

			    if (ZvitClientInterface.Client.Globals.MainWindow != null
			        && owner != null)
			    {
			        try
			        {
			            // Lets pending window messages run before the wait screen is shown.
			            Application.DoEvents();
			            waitScreenProgresbar = ZvitClientInterface.Client.Globals.MainWindow.ShowWaitScreen();
			            dlgRes = dlg.ShowDialog(owner);
			        }
			        finally
			        {
			            // The finally block removes the wait screen even if ShowDialog throws.
			            if (waitScreenProgresbar != null)
			                ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitScreenProgresbar);
			        }
			    }
			    else
			    {
			        dlgRes = dlg.ShowDialog(owner);
			    }

			    // The new password is read before the using block disposes the form; any result
			    // other than OK gives null.
			    if (dlgRes == DialogResult.OK)
					newPass = dlg.edNewPass.Text;
				else
					newPass = null;
			}

			return dlgRes;
		}
				#endregion


		#region Form event handlers
				private void FormChgPass_Load(object sender, EventArgs e)
		{
			edUser.Text = _User;
		}

		/// <summary>
		/// Runs on every close, but only an OK close is checked. Setting e.Cancel keeps the dialog
		/// open, so an OK close ends only after a successful save.
		/// </summary>
		private void FormChgPass_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;

			var usr = MELVILIAEnvironment.GetObject<IUser>();
			long userID;
			// CheckLogin also returns the user id that is later used to load and update the row.
			if (!usr.CheckLogin(_User, edOldPass.Text, out userID))
			{
				MsgBox.Show("Введіть, будь ласка, правильний попередній пароль.", MessageBoxIcon.Warning);
				edOldPass.Focus();
				e.Cancel = true;
				return;
			}

			if (edNewPass.Text != edNewPass2.Text)
			{
				MsgBox.Show("Не співпадає новий пароль!", MessageBoxIcon.Warning);
				edNewPass.Focus();
				e.Cancel = true;
				return;
			}
			
			string newPass = edNewPass.Text;
			var secureParams = usr.GetSecureParams();
			// The three checks below apply only when IsSecure is set; otherwise any matching pair
			// of entries is accepted, even an empty one.
			if (secureParams.IsSecure)
			{
				if (edOldPass.Text == edNewPass.Text)
				{
					MsgBox.Show("Новий пароль не може збігатися з попереднім паролем.", MessageBoxIcon.Warning);
					edNewPass.Focus();
					e.Cancel = true;
					return;
				}
				// For example, MinLength 8 rejects a 7-character password.
				if (secureParams.MinLength > newPass.Length)
				{
					MsgBox.Show(string.Format("Довжина нового пароля має бути не менша ніж {0} знаків.", secureParams.MinLength), MessageBoxIcon.Warning);
					edNewPass.Focus();
					e.Cancel = true;
					return;
				}
				if  (!secureParams.IsPassIsComplex(newPass))
				{
					MsgBox.Show("Новий пароль має містити знаки мінімум трьох із перерахованих категорій: великі букви, малі букви, цифри, символи.", MessageBoxIcon.Warning);
					edNewPass.Focus();
					e.Cancel = true;
					return;
				}
			}
			
			
			try
			{
				UsersDS.UserDataTable user = usr.GetUserData((int) userID);

				// A null or empty table counts as a save error and keeps the dialog open.
				if (user == null || user.Count == 0)
				{
					MsgBox.Show("Помилка збереження нового пароля", MessageBoxIcon.Warning);
					e.Cancel = true;
					return;
				}

				// An empty new password stores null in PASSWD instead of a hash.
				user[0].PASSWD = string.IsNullOrEmpty(newPass) ? null : EncodePassword(newPass);
				usr.UpdateUser(user);
				// The change date is recorded only after UpdateUser returns; an exception from
				// either call goes to the catch block.
				usr.SetPassDateChange(userID, DateTime.Now);

				MsgBox.Show("Пароль змінено успішно", MessageBoxButtons.OK);
			}
			catch (Exception ex)
			{
				MsgBox.Show("Помилка збереження нового пароля" +
					   Environment.NewLine + ex.Message, MessageBoxIcon.Warning);
				e.Cancel = true;
			}

		}


		/// <summary>
		/// Salt bytes come first, then password bytes, both as UTF-16 little-endian; the 20-byte
		/// SHA1 digest becomes a 28-character Base64 string.
		/// </summary>
		internal static string EncodePassword(string pass, string salt)
        {
            byte[] bIn = System.Text.Encoding.Unicode.GetBytes(pass);
            byte[] bSalt = System.Text.Encoding.Unicode.GetBytes(salt);
            byte[] bAll = new byte[bSalt.Length + bIn.Length];
            Buffer.BlockCopy(bSalt, 0, bAll, 0, bSalt.Length);
            Buffer.BlockCopy(bIn, 0, bAll, bSalt.Length, bIn.Length);
			HashAlgorithm hash = HashAlgorithm.Create("SHA1");
            byte[] bRes = hash.ComputeHash(bAll);
            return Convert.ToBase64String(bRes);
        }


        internal static string EncodePassword(string pass)
        {
            // With an empty salt, the hash covers only the password bytes.
            return EncodePassword(pass, string.Empty);
        }


		 #region echo button handlers
        /// <summary>
        /// Maps an editor-button name to its password box; any other name changes nothing.
        /// </summary>
        private void setPasswordChar(char passwordChar, string pBoxName)
        {
            switch(pBoxName)
            {
                case "pBoxOldPass": edOldPass.PasswordChar = passwordChar; break;
                case "pBoxNewPass": edNewPass.PasswordChar = passwordChar; break;
                case "pBoxNewPass2": edNewPass2.PasswordChar = passwordChar; break;
            }
        }
        private void edPass_TextChanged(object sender, EventArgs e)
        {
            VisibleShowPasswordBtn();
        }

        private void VisibleShowPasswordBtn()
        {
            // A show-password button is visible only while its box holds text.
            edOldPass.ButtonsRight[0].Visible = edOldPass.Text.Length > 0 ;
            edNewPass.ButtonsRight[0].Visible = edNewPass.Text.Length > 0 ;
            edNewPass2.ButtonsRight[0].Visible = edNewPass2.Text.Length > 0 ;
        }
        /// <summary>
        /// With a sender, masks only that box again; with null, as Activated passes, masks all
        /// three.
        /// </summary>
        private void edPass_MouseUp(object sender, MouseEventArgs e)
        {
            char passwordChar = '*';

            if (sender != null)
            {
                ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).PasswordChar = passwordChar;
                return;
            }
            edOldPass.PasswordChar = passwordChar;
            edNewPass.PasswordChar = passwordChar;
            edNewPass2.PasswordChar = passwordChar;
        }

        private void edPass_MouseDown(object sender, MouseEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor edPass = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

            // A press counts as on the button when it falls within the button's width from the
            // right edge; with a width of 172 and a 23-pixel button, that means X above 149.
            if (edPass.Width - e.X < edPass.ButtonsRight[0].WidthResolved)
            {
                // '\0' shows the text in plain form until MouseUp sets '*' again.
                edPass.PasswordChar = '\0';
            }

        }



        /// <summary>
        /// Masks all three boxes each time the form is activated.
        /// </summary>
        private void FormChgPass_Activated(object sender, EventArgs e)
        {
            edPass_MouseUp(null, null);
        }
        #endregion

    #endregion

        #region Windows Form Designer generated code
// ReSharper disable InconsistentNaming
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edUser;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edOldPass;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edNewPass;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edNewPass2;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btOk;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

        private System.ComponentModel.IContainer components;
        // ReSharper restore InconsistentNaming

        protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call, not from a
			// finalizer.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton pBoxOldPass = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.edUser = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.edOldPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edNewPass = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.edNewPass2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.edUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOldPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNewPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNewPass2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 8);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(69, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Користувач:";
            // 
            // edUser
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.edUser.Appearance = appearance1;
            this.edUser.BackColor = System.Drawing.SystemColors.Window;
            this.edUser.Location = new System.Drawing.Point(172, 8);
            this.edUser.Name = "edUser";
            this.edUser.ReadOnly = true;
            this.edUser.Size = new System.Drawing.Size(172, 21);
            this.edUser.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(8, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(109, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Попередній пароль:";
            // 
            // edOldPass
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            pBoxOldPass.Appearance = appearance2;
            pBoxOldPass.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            pBoxOldPass.Width = 23;
            this.edOldPass.ButtonsRight.Add(pBoxOldPass);
            this.edOldPass.Location = new System.Drawing.Point(172, 32);
            this.edOldPass.Name = "edOldPass";
            this.edOldPass.PasswordChar = '*';
            this.edOldPass.Size = new System.Drawing.Size(172, 21);
            this.edOldPass.TabIndex = 0;
            this.edOldPass.TextChanged += new System.EventHandler(this.edPass_TextChanged);
            this.edOldPass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPass_MouseDown);
            this.edOldPass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPass_MouseUp);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(8, 56);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Новий пароль:";
            // 
            // edNewPass
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.BorderColor = System.Drawing.Color.Transparent;
            appearance3.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton1.Appearance = appearance3;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton1.Width = 23;
            this.edNewPass.ButtonsRight.Add(editorButton1);
            this.edNewPass.Location = new System.Drawing.Point(172, 56);
            this.edNewPass.Name = "edNewPass";
            this.edNewPass.PasswordChar = '*';
            this.edNewPass.Size = new System.Drawing.Size(172, 21);
            this.edNewPass.TabIndex = 1;
            this.edNewPass.TextChanged += new System.EventHandler(this.edPass_TextChanged);
            this.edNewPass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPass_MouseDown);
            this.edNewPass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPass_MouseUp);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(8, 80);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(129, 14);
            this.ultraLabel4.TabIndex = 6;
            this.ultraLabel4.Text = "Підтвердження пароля:";
            // 
            // edNewPass2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            appearance4.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton2.Appearance = appearance4;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton2.Width = 23;
            this.edNewPass2.ButtonsRight.Add(editorButton2);
            this.edNewPass2.Location = new System.Drawing.Point(172, 80);
            this.edNewPass2.Name = "edNewPass2";
            this.edNewPass2.PasswordChar = '*';
            this.edNewPass2.Size = new System.Drawing.Size(172, 21);
            this.edNewPass2.TabIndex = 2;
            this.edNewPass2.TextChanged += new System.EventHandler(this.edPass_TextChanged);
            this.edNewPass2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPass_MouseDown);
            this.edNewPass2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPass_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 118);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(356, 35);
            this.panel1.TabIndex = 7;
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.AutoWidthInLayoutControl = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(182, 6);
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 7;
            this.btOk.Text = "ОК";
            // 
            // btnCancel
            // 
            this.btnCancel.AllowFocus = false;
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(269, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Скасувати";
            // 
            // FormChgPass
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(356, 153);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.edNewPass2);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.edNewPass);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.edOldPass);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.edUser);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChgPass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Зміна пароля";
            this.Activated += new System.EventHandler(this.FormChgPass_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChgPass_FormClosing);
            this.Load += new System.EventHandler(this.FormChgPass_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edOldPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNewPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edNewPass2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}

}
