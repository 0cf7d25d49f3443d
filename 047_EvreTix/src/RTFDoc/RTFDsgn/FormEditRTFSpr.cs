/*
 * Shows a dialog that collects a reference code and an identifier, and exposes them through SprCd
 * and ID after it closes. The constructor stores the code it is given, and the second overload
 * also pre-fills the identifier. The code is replaced only when a choice is made through the
 * editor button of the read-only cbSpr box. The TextChanged handlers of both boxes keep OK enabled
 * only while both are non-empty. Validating checks the identifier's format, and FormClosing
 * refuses an OK close while the identifier is empty.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ZvitClientInterface;
using EvreTix.Spr;
using ZvitShared.Resource;

namespace EvreTix.RTFDoc.RTFDsgn
{
	/// <summary>
	/// Відкриття довідника довільним полям
	/// </summary>
	public class FormEditRTFSpr : FormZBase
	{
        /// <summary>
        /// Holds the code passed to the constructor until a directory is chosen through the editor
        /// button.
        /// </summary>
        private int _sprCd = 0;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbSpr;

        public FormEditRTFSpr(int sprCd)
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // SprCd returns this value unchanged unless a selection is made through cbSpr's
            // button.
            _sprCd = sprCd;

            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Server)
            {
                Common.UI.CustomControls.SetButtonsStyle(new[] { btCancel });
            }

            cbSpr.Appearance.BackColor = System.Drawing.Color.Cornsilk;
            edName.Appearance.BackColor = System.Drawing.Color.Cornsilk;
            // OK starts disabled, and only the TextChanged handlers enable it. cbSpr starts empty
            // even when a code is passed in, so OK stays off until a choice is made through the
            // button.
            this.btOk.Enabled = false;
        }

        public FormEditRTFSpr(int sprCd, string newName)
            : this(sprCd)
        {
            this.edName.Text = newName;
        }

        #region Свойства
        /// <summary>
        /// Код справочника
        /// </summary>
        public int SprCd
        {
            get { return _sprCd; }
        }

        /// <summary>
        /// Идентификатор реквизита
        /// </summary>
        public string ID
        {
            // Maps a null Text to an empty string, so callers never receive null.
            get { return string.IsNullOrEmpty(edName.Text) ? string.Empty : edName.Text; }
        }
        #endregion

        #region Обработчики событий

        private void FormEditRTFSpr_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btOk carries DialogResult.OK, so this check runs only for closes triggered by OK.
            if (this.DialogResult == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(edName.Text))
                {
                    MsgBox.Show(RTFDsg.NeedValue, Client.Globals.PrgName,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        private void cbSpr_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            FormSelectSpr fSpr = new FormSelectSpr(false);

            if (fSpr.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string key = fSpr.Selected;

            // An empty key leaves _sprCd unchanged, but the displayed name is still replaced
            // below. A non-numeric key makes Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(key))
            {
                _sprCd = Convert.ToInt32(key);
            }

            cbSpr.Text = fSpr.SelectedName;
        }

        private void edName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
			Regex reg = new Regex("^[A-Za-z][A-Za-z0-9_]*$");
            // The pattern needs a leading ASCII letter followed by letters, digits or underscores.
            // "a1_b" passes, while "1a" and an empty box fail. A failure cancels validation, so
            // focus stays in edName.
            e.Cancel = !reg.IsMatch(edName.Text);
            // OK is updated here only when both boxes have text, so a failed format check disables
            // it even though both fields are filled.
            if (cbSpr.Text != string.Empty && edName.Text != string.Empty)
            {
                btOk.Enabled = !e.Cancel;
            }

            if (e.Cancel)
            {
                MsgBox.Show(RTFDsg.IDError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        private void cbSpr_TextChanged(object sender, EventArgs e)
        {
            // cbSpr is read-only, so this runs when the button handler assigns its text.
            if (cbSpr.Text != string.Empty && edName.Text != string.Empty)
            {
                btOk.Enabled = true;
            }
            else
            {
                btOk.Enabled = false;
            }
        }

        private void edName_TextChanged(object sender, EventArgs e)
        {
            if (cbSpr.Text != string.Empty && edName.Text != string.Empty)
            {
                btOk.Enabled = true;
            }
            else
            {
                btOk.Enabled = false;
            }
        }

        #endregion 

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditRTFSpr));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.edName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbSpr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.edName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpr)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btOk.Appearance.Font")));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Name = "btOk";
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Appearance.Font")));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // edName
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.edName.Appearance = appearance1;
            this.edName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.edName, "edName");
            this.edName.Name = "edName";
            this.edName.TextChanged += new System.EventHandler(this.edName_TextChanged);
            this.edName.Validating += new System.ComponentModel.CancelEventHandler(this.edName_Validating);
            // 
            // cbSpr
            // 
            editorButton1.Key = "sel";
            resources.ApplyResources(editorButton1, "editorButton1");
            this.cbSpr.ButtonsRight.Add(editorButton1);
            resources.ApplyResources(this.cbSpr, "cbSpr");
            this.cbSpr.Name = "cbSpr";
            this.cbSpr.ReadOnly = true;
            this.cbSpr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.cbSpr_EditorButtonClick);
            this.cbSpr.TextChanged += new System.EventHandler(this.cbSpr_TextChanged);
            // 
            // FormEditRTFSpr
            // 
            this.AcceptButton = this.btOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.cbSpr);
            this.Controls.Add(this.edName);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormEditRTFSpr.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditRTFSpr";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditRTFSpr_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.edName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSpr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
