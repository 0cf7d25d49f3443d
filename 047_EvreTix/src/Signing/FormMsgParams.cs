/*
 * Shows a modal dialog that asks for an email subject and body. Both fields are prefilled with a
 * shared default text. Run builds the form, hides the ZIP checkbox, and shows the dialog. It then
 * copies the entered values out, filling empty fields with the default. The constructor picks the
 * default according to the interop mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Signing
{
    /// <summary>
    /// Запрос текста сообщения.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormMsgParams : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Static, so when a Norton-mode constructor replaces it, the replacement persists for
        /// every later form and for Run's fallbacks.
        /// </summary>
        private static string defaultName = "Електронний документ MiveNo";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton ulBtCANCEL;
        private DevExpress.XtraEditors.SimpleButton ulBtOK;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSubj;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteText;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceZip;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public FormMsgParams()
        {
            InitializeComponent();

            // Outside Norton mode the default text is kept and only the cancel button gets
            // restyled.
            if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Norton)
                defaultName = "Електронний документ ZALSARIA";
            else
                Common.UI.CustomControls.SetButtonsStyle(ulBtCANCEL);

            // The default is both prefilled and used as NullText, so a cleared field still shows
            // it as a hint.
            uteSubj.Text = defaultName;
            uteText.Text = defaultName;
            uteSubj.NullText = defaultName;
            uteText.NullText = defaultName;
        }

        /// <summary>
        /// Запрашивает параметры сообщения и возвращает результат true-false.
        /// </summary>
        /// <param name="subj">Тема сообщения.</param>
        /// <param name="text">Тело сообщения.</param>
        /// <param name="zip">Признак отправки ZIP-архивом.</param>
        /// <returns>Результат работы формы.</returns>
        public static bool Run(out string subj, out string text, out bool zip)
        {
            // Out parameters must be assigned on every path, so cancelling yields null strings and
            // false.
            subj = text = null;
            zip = false;

            using (FormMsgParams frm = new FormMsgParams())
            {
                // The checkbox is hidden before display, so the user cannot tick it.
                frm.uceZip.Visible = false;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Values are read after ShowDialog returns but before the using block disposes
                    // the form.
                    if (String.IsNullOrEmpty(frm.uteSubj.Text))
                        subj = defaultName;
                    else
                        subj = frm.uteSubj.Text;

                    if (String.IsNullOrEmpty(frm.uteText.Text))
                        text = defaultName;
                    else
                        text = frm.uteText.Text;

                    zip = frm.uceZip.Checked;

                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ulBtCANCEL = new DevExpress.XtraEditors.SimpleButton();
            this.ulBtOK = new DevExpress.XtraEditors.SimpleButton();
            this.uteSubj = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uteText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceZip = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteSubj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceZip)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ulBtCANCEL);
            this.panel1.Controls.Add(this.ulBtOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 206);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 43);
            this.panel1.TabIndex = 7;
            // 
            // ulBtCANCEL
            // 
            this.ulBtCANCEL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ulBtCANCEL.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulBtCANCEL.Appearance.Options.UseFont = true;
            this.ulBtCANCEL.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ulBtCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ulBtCANCEL.Location = new System.Drawing.Point(278, 8);
            this.ulBtCANCEL.Name = "ulBtCANCEL";
            this.ulBtCANCEL.Size = new System.Drawing.Size(75, 23);
            this.ulBtCANCEL.TabIndex = 3;
            this.ulBtCANCEL.Text = "Скасувати";
            // 
            // ulBtOK
            // 
            this.ulBtOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ulBtOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulBtOK.Appearance.Options.UseFont = true;
            this.ulBtOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ulBtOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ulBtOK.Location = new System.Drawing.Point(197, 8);
            this.ulBtOK.Name = "ulBtOK";
            this.ulBtOK.Size = new System.Drawing.Size(75, 23);
            this.ulBtOK.TabIndex = 2;
            this.ulBtOK.Text = "OK";
            // 
            // uteSubj
            // 
            this.uteSubj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteSubj.Location = new System.Drawing.Point(12, 33);
            this.uteSubj.MaxLength = 100;
            this.uteSubj.Name = "uteSubj";
            this.uteSubj.Size = new System.Drawing.Size(339, 21);
            this.uteSubj.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(12, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(265, 14);
            this.ultraLabel1.TabIndex = 8;
            this.ultraLabel1.Text = "Тема листа";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(12, 67);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(265, 14);
            this.ultraLabel2.TabIndex = 10;
            this.ultraLabel2.Text = "Зміст листа";
            // 
            // uteText
            // 
            this.uteText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.uteText.Location = new System.Drawing.Point(12, 87);
            this.uteText.MaxLength = 100;
            this.uteText.Multiline = true;
            this.uteText.Name = "uteText";
            this.uteText.Size = new System.Drawing.Size(339, 87);
            this.uteText.TabIndex = 1;
            // 
            // uceZip
            // 
            this.uceZip.Location = new System.Drawing.Point(13, 181);
            this.uceZip.Name = "uceZip";
            this.uceZip.Size = new System.Drawing.Size(338, 20);
            this.uceZip.TabIndex = 2;
            this.uceZip.Text = "Відправити документи ZIP-архівом";
            // 
            // FormMsgParams
            // 
            this.AcceptButton = this.ulBtOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ulBtCANCEL;
            this.ClientSize = new System.Drawing.Size(365, 249);
            this.Controls.Add(this.uceZip);
            this.Controls.Add(this.uteText);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.uteSubj);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.panel1);
            this.Name = "FormMsgParams";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Дані листа";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteSubj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceZip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
