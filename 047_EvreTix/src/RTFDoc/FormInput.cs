/*
 * A modal dialog that collects free text and copies the editor's contents when the form closes, so
 * GetText can return them afterwards. The static Run overloads set the label and caption, show the
 * dialog and return the form, so the caller can read DialogResult and GetText. RunArm and
 * RunArmComment set a mode flag and return the form without showing it, so the caller must show
 * it. The mode flags decide which handbook record the options button loads into the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using EvreTix;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.RTFDoc
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class FormInput : FormZBase
    {
        /// <summary>
        /// Stays null until the form closes, so GetText returns an empty string before then.
        /// </summary>
        private string _Text;
        //Виділення дій
        private bool _Arm;
        private bool _ArmComment;

        /// <summary>
        /// Handbook ids passed to FormZvitSpr.GetRecord; ubOptions_Click picks one of them by the
        /// mode flags.
        /// </summary>
        private const int HBREASON_ID = 2047;
        private const int HBREASONARM_ID = 2050;
        private const int HBCOMMENTARM_ID = 2066;

        private IContainer components;
        private UltraPanel uPanelBot;
        private UltraTextEditor ultraTextEditor;
        private UltraLabel uLbDocName;
        private UltraPopupControlContainer uAnswPopup;
        private SimpleButton ubOptions;
        private SimpleButton uBtnOK;
        private SimpleButton uBtnCancel;

        public string GetText
        {
            get { return _Text ?? string.Empty; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The editor text is copied on any close, whether OK or Cancel, so callers must check
            // DialogResult before trusting GetText.
            _Text = ultraTextEditor.Text;
            base.OnClosing(e);
        }

        public FormInput()
        {
            InitializeComponent();
            
            if (Globals.InteropMode != PrgInteropMode.InteropRobo)
            {
                Common.UI.CustomControls.SetButtonsStyle(new SimpleButton[] { uBtnCancel, ubOptions });
            }
        }

        public static FormInput Run(string docName)
        {
            return Run(docName, null, null);
        }

        public static FormInput Run(string docName, string formCaption, bool showPossibleAnswers, string partnerEdrpou, bool showOptions = true)
        {
            FormInput ret = new FormInput();
            // The options button shows only when both flags are true; for example,
            // showPossibleAnswers true with showOptions false hides it.
            ret.ubOptions.Visible = showOptions && showPossibleAnswers;
            Run(docName, formCaption, ret);
            return ret;
        }

        public static FormInput Run(string docName, string formCaption, FormInput form = null)
        {
            // Reusing a passed form keeps settings the caller made before showing it, such as the
            // options button visibility.
            var f = form == null ? new FormInput() : form;
            f.uLbDocName.Text = docName;
            if (!string.IsNullOrEmpty(formCaption))
                f.Text = formCaption;
            // This blocks until the dialog closes, and the form is returned without being
            // disposed.
            f.ShowDialog();
            return f;
        }

        /// <summary>
        /// Виділення дій - >Внесення змін в АРМ
        /// </summary>
        public static FormInput RunArm(string caption)
        {
            FormInput ret = new FormInput();
            ret.Text = caption;
            ret._Arm = true;
            return ret;
        }

        public static FormInput RunArmComment(string caption)
        {
            FormInput ret = new FormInput();
            ret.Text = caption;
            ret.uLbDocName.Text = "Максимум 255 символів";
            ret._ArmComment = true;
            return ret;
        }

        private void ultra_KeyDown(object sender, KeyEventArgs e)
        {
            // Plain Enter stays in the multiline editor. Shift+Enter sets DialogResult to OK,
            // which closes the modal dialog.
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Shift)
                DialogResult = DialogResult.OK;
            else if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                ultraTextEditor.Focus();
                ultraTextEditor.SelectAll();
            }            
        }

        private void ubOptions_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> dict;
            // _ArmComment is tested before _Arm, so the comment handbook wins if both flags are
            // set.
            if (_ArmComment)
                dict = FormZvitSpr.GetRecord(HBCOMMENTARM_ID);
            else if (_Arm)
                dict = FormZvitSpr.GetRecord(HBREASONARM_ID);
            else
                dict = FormZvitSpr.GetRecord(HBREASON_ID);
            // The editor is left unchanged unless the record has a non-null NAME. Otherwise the
            // NAME value replaces the whole editor text.
            if (dict == null || dict.Count == 0 || !dict.ContainsKey("NAME") || dict["NAME"] == null)
                return;
            ultraTextEditor.Text = dict["NAME"].ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.uPanelBot = new UltraPanel();
            this.ultraTextEditor = new UltraTextEditor();
            this.uLbDocName = new UltraLabel();
            this.uAnswPopup = new UltraPopupControlContainer(this.components);
            this.uBtnOK = new SimpleButton();
            this.uBtnCancel = new SimpleButton();
            this.ubOptions = new SimpleButton();
            this.uPanelBot.ClientArea.SuspendLayout();
            this.uPanelBot.SuspendLayout();
            ((ISupportInitialize)this.ultraTextEditor).BeginInit();
            this.SuspendLayout();
            // 
            // uPanelBot
            // 
            this.uPanelBot.ClientArea.Controls.Add(this.ubOptions);
            this.uPanelBot.ClientArea.Controls.Add(this.uBtnOK);
            this.uPanelBot.ClientArea.Controls.Add(this.uBtnCancel);
            this.uPanelBot.Dock = DockStyle.Bottom;
            this.uPanelBot.Location = new Point(3, 205);
            this.uPanelBot.Name = "uPanelBot";
            this.uPanelBot.Size = new Size(453, 39);
            this.uPanelBot.TabIndex = 2;
            this.uPanelBot.TabStop = false;
            // 
            // ultraTextEditor
            // 
            this.ultraTextEditor.Dock = DockStyle.Fill;
            this.ultraTextEditor.Location = new Point(3, 3);
            this.ultraTextEditor.Multiline = true;
            this.ultraTextEditor.Name = "ultraTextEditor";
            this.ultraTextEditor.Scrollbars = ScrollBars.Vertical;
            this.ultraTextEditor.Size = new Size(453, 202);
            this.ultraTextEditor.TabIndex = 1;
            // 
            // uLbDocName
            // 
            this.uLbDocName.AutoSize = true;
            this.uLbDocName.Dock = DockStyle.Top;
            this.uLbDocName.Location = new Point(3, 3);
            this.uLbDocName.Name = "uLbDocName";
            this.uLbDocName.Size = new Size(453, 0);
            this.uLbDocName.TabIndex = 0;
            // 
            // uBtnOK
            // 
            this.uBtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uBtnOK.Appearance.Font = new Font("Segoe UI", 9F);
            this.uBtnOK.Appearance.Options.UseFont = true;
            this.uBtnOK.AutoWidthInLayoutControl = true;
            this.uBtnOK.DialogResult = DialogResult.OK;
            this.uBtnOK.Location = new Point(286, 11);
            this.uBtnOK.Name = "uBtnOK";
            this.uBtnOK.ShowFocusRectangle = DefaultBoolean.False;
            this.uBtnOK.Size = new Size(75, 25);
            this.uBtnOK.TabIndex = 13;
            this.uBtnOK.Text = "ОК";
            // 
            // uBtnCancel
            // 
            this.uBtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.uBtnCancel.Appearance.Font = new Font("Segoe UI", 9F);
            this.uBtnCancel.Appearance.Options.UseFont = true;
            this.uBtnCancel.DialogResult = DialogResult.Cancel;
            this.uBtnCancel.Location = new Point(367, 11);
            this.uBtnCancel.Name = "uBtnCancel";
            this.uBtnCancel.ShowFocusRectangle = DefaultBoolean.False;
            this.uBtnCancel.Size = new Size(83, 25);
            this.uBtnCancel.TabIndex = 12;
            this.uBtnCancel.Text = "Скасувати";
            // 
            // ubOptions
            // 
            this.ubOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubOptions.Appearance.Font = new Font("Segoe UI", 9F);
            this.ubOptions.Appearance.Options.UseFont = true;
            this.ubOptions.Location = new Point(3, 11);
            this.ubOptions.Name = "ubOptions";
            this.ubOptions.ShowFocusRectangle = DefaultBoolean.False;
            this.ubOptions.Size = new Size(218, 25);
            this.ubOptions.TabIndex = 0;
            this.ubOptions.Text = "Можливі відповіді";
            this.ubOptions.Click += new EventHandler(this.ubOptions_Click);
            // 
            // FormInput
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(459, 247);
            this.Controls.Add(this.ultraTextEditor);
            this.Controls.Add(this.uLbDocName);
            this.Controls.Add(this.uPanelBot);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormInput";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Коментар до створення нової версії";
            this.KeyDown += new KeyEventHandler(this.ultra_KeyDown);
            this.uPanelBot.ClientArea.ResumeLayout(false);
            this.uPanelBot.ResumeLayout(false);
            ((ISupportInitialize)this.ultraTextEditor).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Asks a text (a reason) under the caption; the possible answers show as asked.</summary>
        public static FormInput Run(string docName, string formCaption, bool showPossibleAnswers)
        {
            // Passes a null partner code and leaves showOptions at true, so the button's
            // visibility follows showPossibleAnswers alone.
            return Run(docName, formCaption, showPossibleAnswers, null);
        }
    }
}
