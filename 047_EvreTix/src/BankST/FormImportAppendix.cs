/*
 * Shows a modal dialog that edits the settings for group import of bank-statement appendices
 * through a UCAutoImpBankSt control bound to the caller's settings object. GetSettForImport shows
 * the dialog and returns true only when it closes with OK. The OK handler validates the control's
 * input and then saves the settings; if validation fails, the dialog stays open.
 */
using MELVILIA.Config;
using DevExpress.XtraEditors;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.CorrespondenceJournal.Settings;
using ZvitShared.AutomaticProcessing.Settings;
using System;
using System.Windows.Forms;

namespace EvreTix.BankST
{
    /// <summary>
    /// Форма группового импорта приложений к банвыпискам
    /// </summary>
    public class FormImportAppendix : FormZBase
    {
        #region constructors
        #endregion

        #region fields

        private UCAutoImpBankSt _ucbankst;
        private AutoProcItemSettBase _sett;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private SimpleButton uBtnOK;
        private SimpleButton uBtnCancel;

        #endregion
        public FormImportAppendix(AutoProcItemSettBase sett)
        {
            InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.External)
                Common.UI.CustomControls.SetButtonsStyle(
                    new SimpleButton[] { uBtnCancel});
            _sett = sett;

            // The editor is built with the import option on and the calendar hidden, and it fills
            // panel1; DataBind loads its fields from _sett.
            _ucbankst = new UCAutoImpBankSt(_sett)
            { EnableOptionImport = true, Dock = DockStyle.Fill, HideCalendar = true };
            _ucbankst.DataBind();

            panel1.Controls.Add(_ucbankst);
        }
        /// <summary>
        /// Получить настройки для импорта приложений к банвыпискам
        /// </summary>
        public static bool GetSettForImport(AutoProcItemSettBase sett)
        {
            using (FormImportAppendix frm = new FormImportAppendix(sett))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;
            }
            // True means the settings were validated and saved by the OK handler.
            return true;
        }

        private void uBtnOK_Click(object sender, EventArgs e)
        {
            if (!_ucbankst.ValidateControls(true))
            {
                // uBtnOK carries DialogResult OK, so the result is reset to None to keep the
                // dialog open when validation fails.
                DialogResult = DialogResult.None;
                return;
            }
            _sett.SaveSettings();
            DialogResult = DialogResult.OK;
        }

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uBtnOK = new SimpleButton();
            this.uBtnCancel = new SimpleButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 220);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uBtnOK);
            this.panel2.Controls.Add(this.uBtnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 220);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 42);
            this.panel2.TabIndex = 1;
            // 
            // uBtnOK
            // 
            this.uBtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.uBtnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtnOK.Appearance.Options.UseFont = true;
            this.uBtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.uBtnOK.Location = new System.Drawing.Point(424, 7);
            this.uBtnOK.Name = "uBtnOK";
            this.uBtnOK.Size = new System.Drawing.Size(100, 25);
            this.uBtnOK.TabIndex = 3;
            this.uBtnOK.Text = "OK";
            this.uBtnOK.Click += new System.EventHandler(this.uBtnOK_Click);
            // 
            // uBtnCancel
            // 
            this.uBtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.uBtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uBtnCancel.Appearance.Options.UseFont = true;
            this.uBtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uBtnCancel.Location = new System.Drawing.Point(530, 7);
            this.uBtnCancel.Name = "uBtnCancel";
            this.uBtnCancel.Size = new System.Drawing.Size(100, 25);
            this.uBtnCancel.TabIndex = 2;
            this.uBtnCancel.Text = "Скасувати";
            // 
            // FormImportAppendix
            // 
            this.AcceptButton = this.uBtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(642, 262);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.MaximumSize = new System.Drawing.Size(658, 300);
            this.Name = "FormImportAppendix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Імпорт банківської виписки";
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
