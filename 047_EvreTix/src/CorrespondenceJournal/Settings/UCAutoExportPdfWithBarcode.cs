/*
 * Edits the settings for exporting PDFs with barcodes: a date period and a target folder. DataBind
 * copies the settings into the editors, fills in any missing date from the editor's current value,
 * and loads an export configuration keyed by the current firm. After that, edits in the date and
 * path editors, and a folder chosen in the dialog, are written straight back to the settings
 * object obtained through GetSett.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Mechanics.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings
{
    /// <summary>
    /// Контрол для настройки экспорта в PDF со штрихкодами
    /// </summary>
    public class UCAutoExportPdfWithBarcode : UCAutoProcSettBase
    {
        private System.ComponentModel.IContainer components;
        private UltraDateTimeEditor udteDateBeg;
        private UltraDateTimeEditor udteDateEnd;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel3;
        private UltraTextEditor uteExpPath;
        private UltraLabel ultraLabel10;

        #region Конструктор

        /// <summary>
        /// The constructor only builds the controls; loading values from the settings happens in
        /// DataBind.
        /// </summary>
        public UCAutoExportPdfWithBarcode(AutoProcItemSettBase sett)
            : base(sett)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Реализация UCAutoProcSettBase

        /// <summary>
        /// Once this has run, neither DateStart nor DateEnd is null, because an unset date takes
        /// whatever the editor currently shows.
        /// </summary>
        public override void DataBind()
        {
            this.uteExpPath.Text = GetSett<AutoExportPdfWithBarcodeStt>().ExportDir;
            if (GetSett<AutoExportPdfWithBarcodeStt>().DateStart.HasValue)
            {
                this.udteDateBeg.DateTime = 
                    GetSett<AutoExportPdfWithBarcodeStt>().DateStart.Value;
            }
            else
            {
                GetSett<AutoExportPdfWithBarcodeStt>().DateStart = this.udteDateBeg.DateTime;
            }
            if (GetSett<AutoExportPdfWithBarcodeStt>().DateEnd.HasValue)
            {
                this.udteDateEnd.DateTime =
                    GetSett<AutoExportPdfWithBarcodeStt>().DateEnd.Value;
            }
            else
            {
                GetSett<AutoExportPdfWithBarcodeStt>().DateEnd = this.udteDateEnd.DateTime;
            }
            // The key is "FormPrintToPDFWithBarcode" followed by the current firm's ToString(),
            // and the loaded config replaces ExportConfig on every call.
            var config = UserConfig.GetConfig("FormPrintToPDFWithBarcode" + Client.Globals.CurrentFirm.ToString());
            GetSett<AutoExportPdfWithBarcodeStt>().ExportConfig = config;
            
        }
        #endregion

        #region Обработчики событий

        /// <summary>
        /// If the dialog is cancelled, neither the settings nor the text box change; on OK the
        /// chosen path goes to both.
        /// </summary>
        private void uteExpPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    GetSett<AutoExportPdfWithBarcodeStt>().ExportDir = dialog.SelectedPath;
                    this.uteExpPath.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The handler checks the sender's Name, so it depends on the Name set in
        /// InitializeComponent; a sender with any other name is ignored.
        /// </summary>
        private void ute_ValueChanged(object sender, EventArgs e)
        {
            if (((UltraTextEditor)sender).Name == "uteExpPath")
            {
                GetSett<AutoExportPdfWithBarcodeStt>().ExportDir = this.uteExpPath.Text;
            }
        }

        /// <summary>
        /// Both date editors share this handler and are told apart by Name; renaming either editor
        /// would stop its changes from reaching the settings.
        /// </summary>
        private void udte_ValueChanged(object sender, EventArgs e)
        {
            switch (((UltraDateTimeEditor)sender).Name)
            {
                case "udteDateBeg":
                    GetSett<AutoExportPdfWithBarcodeStt>().DateStart = this.udteDateBeg.DateTime;
                    break;
                case "udteDateEnd":
                    GetSett<AutoExportPdfWithBarcodeStt>().DateEnd = this.udteDateEnd.DateTime;
                    break;
            }
        }
        #endregion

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
            EditorButton editorButton1 = new EditorButton();
            this.udteDateBeg = new UltraDateTimeEditor();
            this.udteDateEnd = new UltraDateTimeEditor();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.uteExpPath = new UltraTextEditor();
            this.ultraLabel10 = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExpPath)).BeginInit();
            this.SuspendLayout();
            // 
            // udteDateBeg
            // 
            this.udteDateBeg.FormatString = "dd.MM.yyyy";
            this.udteDateBeg.Location = new System.Drawing.Point(84, 20);
            this.udteDateBeg.Name = "udteDateBeg";
            this.udteDateBeg.Size = new System.Drawing.Size(125, 21);
            this.udteDateBeg.TabIndex = 2;
            this.udteDateBeg.ValueChanged += new EventHandler(this.udte_ValueChanged);
            // 
            // udteDateEnd
            // 
            this.udteDateEnd.FormatString = "dd.MM.yyyy";
            this.udteDateEnd.Location = new System.Drawing.Point(238, 20);
            this.udteDateEnd.Name = "udteDateEnd";
            this.udteDateEnd.Size = new System.Drawing.Size(125, 21);
            this.udteDateEnd.TabIndex = 6;
            this.udteDateEnd.ValueChanged += new EventHandler(this.udte_ValueChanged);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(18, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(44, 14);
            this.ultraLabel1.TabIndex = 7;
            this.ultraLabel1.Text = "Період:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(68, 20);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(10, 14);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "з";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(215, 20);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel3.TabIndex = 9;
            this.ultraLabel3.Text = "по";
            // 
            // uteExpPath
            // 
            editorButton1.Text = "...";
            this.uteExpPath.ButtonsRight.Add(editorButton1);
            this.uteExpPath.Location = new System.Drawing.Point(84, 57);
            this.uteExpPath.Name = "uteExpPath";
            this.uteExpPath.Size = new System.Drawing.Size(279, 21);
            this.uteExpPath.TabIndex = 31;
            this.uteExpPath.ValueChanged += new EventHandler(this.ute_ValueChanged);
            this.uteExpPath.EditorButtonClick += new EditorButtonEventHandler(this.uteExpPath_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.ImeMode = ImeMode.NoControl;
            this.ultraLabel10.Location = new System.Drawing.Point(18, 62);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(35, 14);
            this.ultraLabel10.TabIndex = 32;
            this.ultraLabel10.Text = "Шлях:";
            // 
            // UCAutoExportPdfWithBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.uteExpPath);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.udteDateEnd);
            this.Controls.Add(this.udteDateBeg);
            this.Name = "UCAutoExportPdfWithBarcode";
            this.Size = new System.Drawing.Size(495, 270);
            ((System.ComponentModel.ISupportInitialize)(this.udteDateBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udteDateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExpPath)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
