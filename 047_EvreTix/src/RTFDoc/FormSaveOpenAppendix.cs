/*
 * Shows a modal dialog asking whether to save, open or delete one document attachment, then
 * carries out the chosen action. The static entry method rejects attachments whose extension fails
 * the helper check, fills the form's private fields, and reads back the SaveApp, DelApp and
 * SavePath values that the click handlers set. Save, Open and Delete all carry DialogResult.OK, so
 * a handler can only record a choice and never keep the form open. The caller then decides what
 * actually happens.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using ZvitClientInterface;
using ZvitShared.Helpers;
using Common.UI;

namespace EvreTix.RTFDoc {
    /// <summary>
    /// Summary description for FormSaveOpenAppendix.
    /// </summary>
    public class FormSaveOpenAppendix : FormZBase {
        /// <summary>
        /// Card whose document route decides the demo-mode restriction in the Save and Open
        /// handlers.
        /// </summary>
        long _CardCode;
        #region Поля 1_6
        /// <summary>
        /// Set by CallFormSaveOpenAppendix before ShowDialog, which must come first because the
        /// Load handler reads _Data.Batch and would throw on null.
        /// </summary>
        ZvitInterface.RtfAppendixe _Data;
        ZvitInterface.DocSendStt _DocSendStt;
        #endregion
        private System.ComponentModel.IContainer components;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panel1;
        private SimpleButton ubSave;
        private SimpleButton ubExit;
        private SimpleButton ubOpen;
        private SimpleButton ubDelete;

        public bool SaveApp { get; set; }
        public string SavePath { get; set; }
        public bool DelApp { get; set; }
       /// <summary>
       /// Выводит на экран окно действий с вложением
       /// </summary>
        public static void CallFormSaveOpenAppendix(bool readonlyDoc, bool isArchivedDoc, IEnumerable<ZvitInterface.RtfAppendixe> archivedAppendixes, ZvitInterface.DocSendStt sendStt, long cardCode, ZvitInterface.RtfAppendixe data, out bool delApp) {
            // delApp becomes true only when Delete was chosen and DeleteAppendix reported success;
            // every early return leaves it false.
            delApp = false;

            // проверяем, если файл можно только сохранять, то выходим из процедуры
            if (!PDAppendixHelper.isCorrectFileExtension(new System.IO.FileInfo(data.FileName).Extension)) {
                MsgBox.Show("Заборонено відкриття файлів з розширенням, що мають виконуватись");
                return;
            }

            var appForm = new FormSaveOpenAppendix(readonlyDoc);
            appForm._CardCode = cardCode;
            try {
                appForm._Data = data;
                appForm._DocSendStt = sendStt;
                if (appForm.ShowDialog() == DialogResult.OK) {
                    // The demo check is repeated because Save and Open close the dialog with OK
                    // even after their handlers show the license warning and return, so the flags
                    // alone cannot stop the action; Delete is exempt.
                    if (Client.Globals.DemoMode && !appForm.DelApp) {
                        if (ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(cardCode) == ZvitInterface.RTFDoc.RTFDocRoute.web_doc) {
                            return;
                        }
                    }
                    // SaveApp is tested first; after a Delete or Open click it stays false,
                    // because any click closes the dialog.
                    if (appForm.SaveApp) {
                        // Same condition as in ubSave_Click: for CAdES attachments with a known,
                        // non-failed send status the handler skips the folder dialog, so export
                        // runs without SavePath.
                        if (data.CadesUsed && (sendStt != ZvitInterface.DocSendStt.Unknown) && (sendStt != ZvitInterface.DocSendStt.UploadError)) {
                            PDRstUtils.ExportAppendix(isArchivedDoc, data, archivedAppendixes, true, false, false, null);
                        } else {
                            // SavePath stays empty when the folder dialog was cancelled; then
                            // nothing is saved and no message appears.
                            if (!string.IsNullOrEmpty(appForm.SavePath)) {
                                if (PDAppendixHelper.SaveAppendix(appForm.SavePath, data)) {
                                    MsgBox.Show("Вкладення збережено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    } else if (appForm.DelApp) {
                        if (PDAppendixHelper.DeleteAppendix(data)) {
                            MsgBox.Show("Вкладення видалено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            delApp = true;
                        }
                    } else if (appForm.SaveApp == false) {
                        PDAppendixHelper.OpenAppendix(data, isArchivedDoc, archivedAppendixes);
                    }
                }
            } finally {
                // Disposal runs even if an action throws.
                appForm.Dispose();
                appForm = null;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="readonlyDoc">Доступ к Окну только для чтения</param>
        public FormSaveOpenAppendix(bool readonlyDoc) {
            InitializeComponent();

            if (Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.MultiTab) {
                CustomControls.SetButtonsStyle(new SimpleButton[] { ubExit, ubSave, ubDelete });
            }

            this.CenterToParent();

            // Read-only documents hide Delete and move Cancel into its slot.
            if (readonlyDoc) {
                ubDelete.Visible = false;
                ubExit.Left = ubDelete.Left;
            }
        }

        private void ubSave_Click(object sender, EventArgs e) {
            if (Client.Globals.DemoMode && ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(_CardCode) == ZvitInterface.RTFDoc.RTFDocRoute.web_doc) {
                MsgBox.Show(this, LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Set before the CAdES check so the caller takes its export branch.
            SaveApp = true;
            if (_Data.CadesUsed && (_DocSendStt != ZvitInterface.DocSendStt.Unknown) && (_DocSendStt != ZvitInterface.DocSendStt.UploadError)) {
                return;
            }
            // сохраняем вложение в папку Мои документы по умолчанию
            using (FolderBrowserDialog bse = new FolderBrowserDialog()) {
                bse.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                if (bse.ShowDialog() != DialogResult.OK) {
                    return;
                }
                // Only a confirmed folder sets SavePath; on cancel the form still closes with OK
                // and SaveApp true.
                SavePath = bse.SelectedPath;
            }
        }

        private void ubOpen_Click(object sender, EventArgs e) {
            if (Client.Globals.DemoMode && ZvitInterface.ObjHelper.GetRTFs.GetDocRoute(_CardCode) == ZvitInterface.RTFDoc.RTFDocRoute.web_doc) {
                MsgBox.Show(this, LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            SaveApp = false;
        }

        private void ubDelete_Click(object sender, EventArgs e) {
            // SaveApp is left alone; it stays false because this click closes the dialog at once.
            DelApp = true;
        }

        private void FormSaveOpenAppendix_Load(object sender, EventArgs e) {
            // Attachments with a positive Batch cannot be deleted either; this needs _Data, which
            // is only assigned after construction, hence Load.
            if (_Data.Batch > 0) {
                ubDelete.Visible = false;
            }

            base.ChangeButtonLocation(panel1, 10, false, true);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ubOpen = new DevExpress.XtraEditors.SimpleButton();
            this.ubDelete = new DevExpress.XtraEditors.SimpleButton();
            this.ubExit = new DevExpress.XtraEditors.SimpleButton();
            this.ubSave = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // ultraLabel1
            //
            this.ultraLabel1.Location = new System.Drawing.Point(11, 11);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(396, 42);
            this.ultraLabel1.TabIndex = 4;
            this.ultraLabel1.Text = "Увага! Якщо Ви бажаєте внести зміни у файл вкладення, то для цього необхідно редагувати весь документ. Ви можете виконати наступні дії із вкладенням:";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.ubSave);
            this.panel1.Controls.Add(this.ubExit);
            this.panel1.Controls.Add(this.ubOpen);
            this.panel1.Controls.Add(this.ubDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 42);
            this.panel1.TabIndex = 9;
            //
            // ubOpen
            //
            this.ubOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOpen.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubOpen.Appearance.Options.UseFont = true;
            this.ubOpen.AutoWidthInLayoutControl = true;
            this.ubOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOpen.Location = new System.Drawing.Point(115, 10);
            this.ubOpen.Margin = new System.Windows.Forms.Padding(2);
            this.ubOpen.Name = "ubOpen";
            this.ubOpen.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOpen.Size = new System.Drawing.Size(90, 23);
            this.ubOpen.TabIndex = 6;
            this.ubOpen.Text = "Відкрити";
            this.ubOpen.Click += new System.EventHandler(this.ubOpen_Click);
            //
            // ubDelete
            //
            this.ubDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubDelete.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubDelete.Appearance.Options.UseFont = true;
            this.ubDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubDelete.Location = new System.Drawing.Point(216, 10);
            this.ubDelete.Margin = new System.Windows.Forms.Padding(2);
            this.ubDelete.Name = "ubDelete";
            this.ubDelete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubDelete.Size = new System.Drawing.Size(90, 23);
            this.ubDelete.TabIndex = 8;
            this.ubDelete.Text = "Видалити";
            this.ubDelete.Click += new System.EventHandler(this.ubDelete_Click);
            //
            // ubExit
            //
            this.ubExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubExit.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubExit.Appearance.Options.UseFont = true;
            this.ubExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubExit.Location = new System.Drawing.Point(317, 10);
            this.ubExit.Margin = new System.Windows.Forms.Padding(2);
            this.ubExit.Name = "ubExit";
            this.ubExit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubExit.Size = new System.Drawing.Size(90, 23);
            this.ubExit.TabIndex = 7;
            this.ubExit.Text = "Скасувати";
            //
            // ubSave
            //
            this.ubSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubSave.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubSave.Appearance.Options.UseFont = true;
            this.ubSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubSave.Location = new System.Drawing.Point(11, 10);
            this.ubSave.Margin = new System.Windows.Forms.Padding(2);
            this.ubSave.Name = "ubSave";
            this.ubSave.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubSave.Size = new System.Drawing.Size(90, 23);
            this.ubSave.TabIndex = 5;
            this.ubSave.Text = "Зберегти";
            this.ubSave.Click += new System.EventHandler(this.ubSave_Click);
            //
            // FormSaveOpenAppendix
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 100);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(428, 139);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(428, 139);
            this.Name = "FormSaveOpenAppendix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вкладення";
            this.Load += new System.EventHandler(this.FormSaveOpenAppendix_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
