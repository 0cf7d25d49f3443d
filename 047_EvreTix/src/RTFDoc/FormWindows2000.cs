/*
 * A modal notice that tells the user a feature is not supported on the current operating system
 * and asks them to upgrade it. A link opens the bundled help file at its setup topic. The OK
 * button closes the dialog. ShowForm creates the form, shows it modally and disposes it.
 */
namespace EvreTix.RTFDoc {
    using DevExpress.XtraEditors;
    using Infragistics.Win.Misc;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;
    using ZvitClientInterface;

    public class FormWindows2000 : FormZBase {
        private IContainer components;
        private UltraLabel ultraLabel1;
        private SimpleButton ultraButton1;
        private UltraPanel upUCDoc;
        private LinkLabel linkLabel1;

        public FormWindows2000() {
            this.InitializeComponent();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The help path is built from the application base directory, so it does not depend on
            // the current working directory.
            string hlpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"help\Help.chm");            
            System.Windows.Forms.Help.ShowHelp((Control)this, hlpFile, "setup_progr.htm");
        }

        public static void ShowForm() {
            // ShowDialog does not dispose the form when it closes, so the using block releases it.
            using (FormWindows2000 fm = new FormWindows2000()) {
                fm.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.ultraLabel1 = new UltraLabel();
            this.ultraButton1 = new SimpleButton();
            this.upUCDoc = new UltraPanel();
            this.linkLabel1 = new LinkLabel();
            this.upUCDoc.ClientArea.SuspendLayout();
            this.upUCDoc.SuspendLayout();
            base.SuspendLayout();
            this.ultraLabel1.Location = new System.Drawing.Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(292, 60);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Даний функціонал не підтримується в поточній операційній системі. Для використання всіх можливостей програми оновіть операційну систему. Детальніше ви может дізнатися в інструкції";
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xcc);
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.DialogResult = DialogResult.OK;
            this.ultraButton1.Location = new System.Drawing.Point(0xd9, 8);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(0x4b, 0x17);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "OK";
            this.upUCDoc.ClientArea.Controls.Add(this.ultraButton1);
            this.upUCDoc.Dock = DockStyle.Bottom;
            this.upUCDoc.Location = new System.Drawing.Point(0, 100);
            this.upUCDoc.Name = "upUCDoc";
            this.upUCDoc.Size = new System.Drawing.Size(0x130, 0x27);
            this.upUCDoc.TabIndex = 11;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 75);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(0x108, 13);
            this.linkLabel1.TabIndex = 13;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Апаратні та програмні вимоги для експлуатації ПК";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            base.AcceptButton = this.ultraButton1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x130, 0x8b);
            base.Controls.Add(this.linkLabel1);
            base.Controls.Add(this.upUCDoc);
            base.Controls.Add(this.ultraLabel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormWindows2000";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Увага";
            this.upUCDoc.ClientArea.ResumeLayout(false);
            this.upUCDoc.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
