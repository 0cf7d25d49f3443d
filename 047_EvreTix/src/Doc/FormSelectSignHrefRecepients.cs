/*
 * Collects who sends and who receives a signing link in a modal dialog and exposes the entered
 * values through read-only properties. The full constructor pre-fills the recipient fields from
 * its arguments and the sender fields from the current user's data. The "…" buttons on the text
 * boxes refill the fields from lookup dialogs. When the dialog is closed with OK, the closing
 * handler checks the e-mail fields and keeps the form open until they are valid.
 */
using MELVILIA;
using MELVILIA.Config;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Doc
{
    public class FormSelectSignHrefRecepients : FormZBase
    {
        /// <summary>
        /// Holds designer components released in Dispose; the designer code never assigns it, so it
        /// stays null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFIO;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edMail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPhone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbApprove;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btOk;

        /// <summary>
        /// The checks match the whole field with this pattern and ignore case.
        /// </summary>
        private static string email_regexp = @"[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?";
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPhoneSender;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edMailSender;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edFIOSender;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edPositionSender;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edComment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        /// <summary>
        /// Each property reads the editor's current text on every call, so callers should read them
        /// after ShowDialog returns OK, while the form is not yet disposed.
        /// </summary>
        public string FIO { get { return edFIO.Text; } }
        public string Mail { get { return edMail.Text; } }
        public string Phone { get { return edPhone.Text; } }

        public string SenderName { get { return edFIOSender.Text; } }
        public string SenderEmail { get { return edMailSender.Text; } }
        public string SenderPhone { get { return edPhoneSender.Text; } }
        public string SenderRole { get { return edPositionSender.Text; } }
        public string Comment {  get { return edComment.Text;} }
        /// <summary>
        /// cbApprove starts hidden in InitializeComponent, so this stays false even when checked
        /// until the box is made visible.
        /// </summary>
        public bool OnlyApprove { get { return cbApprove.Visible && cbApprove.Checked; } }
        public FormSelectSignHrefRecepients()
        {
            InitializeComponent();

            // Custom button styling is applied only outside web interop mode; in web mode the
            // designer look is kept.
            if (Globals.InteropMode != PrgInteropMode.WEB_MODE)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }
        }

        /// <summary>
        /// Null arguments become empty strings, so the recipient editors never hold null text.
        /// </summary>
        public FormSelectSignHrefRecepients(string defaultName, string defaultEmail, string defaultPhone) : this()
        {
            edFIO.Text = defaultName ?? string.Empty;
            edMail.Text = defaultEmail ?? string.Empty;
            edPhone.Text = defaultPhone ?? string.Empty;

            // Looks up the record of the logged-in user by Globals.UserID to fill the sender
            // block.
            var usersData = MELVILIAEnvironment.GetObject<IUser>().GetUserData((int)Globals.UserID);

            // With no user rows the dialog still opens after the message, but the sender fields
            // stay empty for the user to fill in.
            if (usersData == null || usersData.Count == 0)
            {
                MsgBox.Show("Відсутня інформація про користувачя");
                return;
            }

            // Only the first returned row is used if several come back.
            var user = usersData[0];

            edFIOSender.Text = user.FIO;
            edMailSender.Text = user.EMAIL;
            edPhoneSender.Text = user.PHONES;
            edPositionSender.Text = user.JOB;

        }

        /// <summary>
        /// Shared by the "…" buttons of the three recipient editors, so any of them refills name,
        /// e-mail and phone together.
        /// </summary>
        private void EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var rec = FormZvitSpr.GetRecord("PHYSPERSONS", null);
            // A record with one entry or fewer is treated as no selection, and the current
            // recipient values are left unchanged.
            if (rec.Count <= 1)
                return;

            edFIO.Text = rec["NAME"]?.ToString();
            edMail.Text = rec["EMAIL"]?.ToString();
            // The mobile number is preferred. For example, an empty MOBTEL with NUMTEL "123" puts
            // "123" in edPhone.
            var phone = rec["MOBTEL"]?.ToString();
            if (string.IsNullOrEmpty(phone))
                phone = rec["NUMTEL"]?.ToString();
            edPhone.Text = phone;
        }

        /// <summary>
        /// Shared by the four sender editors. Cancelling the user picker leaves every sender field
        /// as it was.
        /// </summary>
        private void EditorButtonSenderClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var frm = new FormSelectUser();
            if (frm.ShowDialog() != DialogResult.OK)
                return;

            edFIOSender.Text = frm.FIO;
            edMailSender.Text = frm.Email;
            edPhoneSender.Text = frm.Phone;
            edPositionSender.Text = frm.Job;

            // The check only shows a warning. The dialog can still be confirmed without a sender
            // phone or e-mail.
            checkMainInfoSender();
        }

        /// <summary>
        /// Builds a code from the two blank checks: 1 means only the e-mail is blank, 2 only the
        /// phone, and 3 both. For example, a blank e-mail sets result to 1, and a blank phone then
        /// turns it into 3.
        /// </summary>
        private void checkMainInfoSender()
        {
            int result = 0; // помилки немає
            if (string.IsNullOrWhiteSpace(edMailSender.Text))
                result = 1;
            if (string.IsNullOrWhiteSpace(edPhoneSender.Text))
                result = (result == 0) ? 2 : 3;

            switch (result)
            {
                case 0:
                    return;
                case 1:
                    MsgBox.Show("Електронна пошта відправника не зазначена");
                    return;
                case 2:
                    MsgBox.Show("Телефон відправника не зазначений");
                    return;
                case 3:
                    MsgBox.Show("Вкажіть адресу електронної пошти та номер телефону відправника");
                    return;

            }
        }

        /// <summary>
        /// Cancel or the close box skips every check. Any failed check sets e.Cancel so the dialog
        /// stays open for correction.
        /// </summary>
        private void FormSelectSignHrefRecepients_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                return;

            if (string.IsNullOrEmpty(Mail))
            {
                MsgBox.Show("Вкажіть адресу електронної пошти отримувача");
                e.Cancel = true;
                return;
            }

            if (!Regex.IsMatch(Mail, @"\A(?:" + email_regexp + @")\z", RegexOptions.IgnoreCase))
            {
                MsgBox.Show("Неправильний формат електронної пошти отримувача");
                e.Cancel = true;
                return;
            }

            // The sender e-mail is optional. It is checked only when something was entered.
            if (!string.IsNullOrEmpty(SenderEmail) && !Regex.IsMatch(SenderEmail, @"\A(?:" + email_regexp + @")\z", RegexOptions.IgnoreCase))
            {
                MsgBox.Show("Неправильний формат електронної пошти відправника");
                e.Cancel = true;
                return;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btOk returns DialogResult.OK and is the AcceptButton, so pressing Enter also triggers
        /// the validation in FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("sel");
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.edFIO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbApprove = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.edPhoneSender = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edMailSender = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.edFIOSender = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.edPositionSender = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.edComment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edFIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbApprove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPhoneSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMailSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFIOSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPositionSender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComment)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(605, 44);
            this.panel1.TabIndex = 15;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(474, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 27);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(356, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(112, 27);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "ОК";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 198);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "П.І.Б.";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(13, 225);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "E-Mail";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 252);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Телефон";
            // 
            // edFIO
            // 
            this.edFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton1.Key = "sel";
            editorButton1.Text = "…";
            this.edFIO.ButtonsRight.Add(editorButton1);
            this.edFIO.Location = new System.Drawing.Point(122, 193);
            this.edFIO.Name = "edFIO";
            this.edFIO.Size = new System.Drawing.Size(464, 21);
            this.edFIO.TabIndex = 5;
            this.edFIO.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // edMail
            // 
            this.edMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.Key = "sel";
            editorButton2.Text = "…";
            this.edMail.ButtonsRight.Add(editorButton2);
            this.edMail.Location = new System.Drawing.Point(122, 220);
            this.edMail.Name = "edMail";
            this.edMail.Size = new System.Drawing.Size(464, 21);
            this.edMail.TabIndex = 6;
            this.edMail.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // edPhone
            // 
            this.edPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.Key = "sel";
            editorButton3.Text = "…";
            this.edPhone.ButtonsRight.Add(editorButton3);
            this.edPhone.Location = new System.Drawing.Point(122, 247);
            this.edPhone.Name = "edPhone";
            this.edPhone.Size = new System.Drawing.Size(464, 21);
            this.edPhone.TabIndex = 7;
            this.edPhone.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // cbApprove
            // 
            this.cbApprove.Location = new System.Drawing.Point(13, 387);
            this.cbApprove.Name = "cbApprove";
            this.cbApprove.Size = new System.Drawing.Size(586, 31);
            this.cbApprove.TabIndex = 8;
            this.cbApprove.Text = "Погодження без підпису";
            this.cbApprove.Visible = false;
            // 
            // edPhoneSender
            // 
            this.edPhoneSender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Key = "sel";
            editorButton4.Text = "…";
            this.edPhoneSender.ButtonsRight.Add(editorButton4);
            this.edPhoneSender.Location = new System.Drawing.Point(122, 97);
            this.edPhoneSender.Name = "edPhoneSender";
            this.edPhoneSender.Size = new System.Drawing.Size(464, 21);
            this.edPhoneSender.TabIndex = 3;
            this.edPhoneSender.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonSenderClick);
            // 
            // edMailSender
            // 
            this.edMailSender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Key = "sel";
            editorButton5.Text = "…";
            this.edMailSender.ButtonsRight.Add(editorButton5);
            this.edMailSender.Location = new System.Drawing.Point(122, 70);
            this.edMailSender.Name = "edMailSender";
            this.edMailSender.Size = new System.Drawing.Size(464, 21);
            this.edMailSender.TabIndex = 2;
            this.edMailSender.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonSenderClick);
            // 
            // edFIOSender
            // 
            this.edFIOSender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton6.Key = "sel";
            editorButton6.Text = "…";
            this.edFIOSender.ButtonsRight.Add(editorButton6);
            this.edFIOSender.Location = new System.Drawing.Point(122, 43);
            this.edFIOSender.Name = "edFIOSender";
            this.edFIOSender.Size = new System.Drawing.Size(464, 21);
            this.edFIOSender.TabIndex = 1;
            this.edFIOSender.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonSenderClick);
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(13, 102);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel4.TabIndex = 9;
            this.ultraLabel4.Text = "Телефон";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(13, 75);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel5.TabIndex = 8;
            this.ultraLabel5.Text = "E-Mail";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(13, 48);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(32, 14);
            this.ultraLabel6.TabIndex = 6;
            this.ultraLabel6.Text = "П.І.Б.";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(44, 12);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(442, 23);
            this.ultraLabel7.TabIndex = 12;
            this.ultraLabel7.Text = "Відправник посилання";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(44, 164);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(442, 23);
            this.ultraLabel8.TabIndex = 13;
            this.ultraLabel8.Text = "Отримувач посилання";
            // 
            // edPositionSender
            // 
            this.edPositionSender.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            editorButton7.Key = "sel";
            editorButton7.Text = "…";
            this.edPositionSender.ButtonsRight.Add(editorButton7);
            this.edPositionSender.Location = new System.Drawing.Point(122, 124);
            this.edPositionSender.Name = "edPositionSender";
            this.edPositionSender.Size = new System.Drawing.Size(464, 21);
            this.edPositionSender.TabIndex = 4;
            this.edPositionSender.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.EditorButtonSenderClick);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(13, 129);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel9.TabIndex = 15;
            this.ultraLabel9.Text = "Посада";
            // 
            // edComment
            // 
            this.edComment.AcceptsReturn = true;
            this.edComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edComment.Location = new System.Drawing.Point(13, 314);
            this.edComment.MaxLength = 250;
            this.edComment.Multiline = true;
            this.edComment.Name = "edComment";
            this.edComment.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.edComment.Size = new System.Drawing.Size(573, 76);
            this.edComment.TabIndex = 16;
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.Location = new System.Drawing.Point(13, 285);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(442, 23);
            this.ultraLabel10.TabIndex = 17;
            this.ultraLabel10.Text = "Коментар";
            // 
            // FormSelectSignHrefRecepients
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(605, 468);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.edComment);
            this.Controls.Add(this.edPositionSender);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.edPhoneSender);
            this.Controls.Add(this.edMailSender);
            this.Controls.Add(this.edFIOSender);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.cbApprove);
            this.Controls.Add(this.edPhone);
            this.Controls.Add(this.edMail);
            this.Controls.Add(this.edFIO);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectSignHrefRecepients";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Персоніфікація допідписання";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectSignHrefRecepients_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edFIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbApprove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPhoneSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMailSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFIOSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edPositionSender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edComment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
