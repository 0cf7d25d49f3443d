/*
 * Collects up to four import sources and runs the import on the server: an act file, a
 * call-details file, an appendix file and a folder of XML invoice-acts. Run shows the dialog
 * modally, and the FormClosing handler refuses OK unless at least one chosen path exists. Run then
 * calls GetGuids on a worker thread, which copies each existing source into a server temp file and
 * returns the Guids in a ZVegaImportGuid. Those Guids, the current firm and user, and a progress
 * parameter id go to ImportVega on a second worker thread while the UI thread polls progress. A
 * finally block then deletes the uploaded temp files and the progress parameter whatever the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using ZvitInterface;
using System.IO;
using Common.UI;
using MELVILIA.Config;
using ZvitInterface.RTFDoc;
using ZvitClientInterface.Client;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Форма импорта первичных документов из xml для VEGA
    /// </summary>
    public class FormImportVega : FormZBase
    {
        private IContainer components;
        private UltraLabel ultraLabel1;
        private UltraTextEditor uteAct;
        private UltraLabel ultraLabel2;
        private UltraTextEditor uteDetail;
        private UltraLabel ultraLabel3;
        private UltraTextEditor uteBillAdd;
        private UltraLabel ultraLabel5;
        private UltraTextEditor uteActInvoice;
        private DevExpress.XtraEditors.SimpleButton ubCancel;
        private DevExpress.XtraEditors.SimpleButton ubOK;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FormImportVega()
        {
            InitializeComponent();

            // Outside FREDO interop mode the Cancel button gets the shared custom style; in FREDO
            // mode the designer appearance is kept.
            if (Globals.InteropMode != PrgInteropMode.FREDO)
            {
                CustomControls.SetButtonsStyle(ubCancel);
            }

            CenterToParent();

            // The closing handler is where the selection is validated, because the OK button
            // closes the form through its DialogResult and has no click handler of its own.
            FormClosing += FormImportVega_FormClosing;
        }

        #region Св-ва

        /// <summary>
        /// Наименование файла с актом
        /// </summary>
        string ActFileName
        {
            // Trimmed so that spaces around a typed path do not make File.Exists fail; an empty
            // editor yields an empty string, which File.Exists reports as missing.
            get
            {
                return
                    uteAct.Text.Trim();
            }
        }

        /// <summary>
        /// Наименование файла с деталями
        /// </summary>
        string DetailsFileName
        {
            get
            {
                return
                    uteDetail.Text.Trim();
            }
        }

        /// <summary>
        /// Папка с рахунками
        /// </summary>
        string InvoiceDirectory
        {
            // GetGuids scans only the top level of this folder, and only for *.xml files.
            get
            {
                return
                    uteActInvoice.Text.Trim();
            }
        }

        /// <summary>
        /// Наименование файла с додатком
        /// </summary>
        string BillAddFileName
        {
            get
            {
                return
                    uteBillAdd.Text.Trim();
            }
        }

        #endregion

        /// <summary>
        /// Runs on every close attempt but checks only when the result is OK; Cancel and the window
        /// close button pass straight through.
        /// </summary>
        private void FormImportVega_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // The check passes if any one of the four paths exists, so choosing only an
                // invoice folder is enough; when all four are empty or missing, the dialog stays
                // open.
                if (!File.Exists(ActFileName) && !File.Exists(DetailsFileName) && !Directory.Exists(InvoiceDirectory) && !File.Exists(BillAddFileName))
                {
                    MsgBox.Show(this, "Оберіть файли", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Cancelling the close keeps the modal dialog open, so ShowDialog in Run does
                    // not return yet and the user can correct the paths.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Uploads each existing source to a fresh server temp file and records its Guid; a missing
        /// path is skipped, and its Guid field keeps whatever the new object holds. It is called
        /// from a worker thread in Run, and on any failure it deletes what it created and rethrows.
        /// </summary>
        private ZVegaImportGuid GetGuids()
        {
            ZVegaImportGuid retVal = new ZVegaImportGuid();
            Guid TmpFileGuid = Guid.Empty;
            int readByte = 0;
            // One 1 MiB buffer is reused for every upload; a 2.5 MiB file goes up as writes of 1
            // MiB, 1 MiB and 0.5 MiB, because only readByte bytes of each read are written.
            byte[] buf = new byte[1048576];

            try
            {
                MELVILIAEnvironment.GetObject<IProgress>();

                if (File.Exists(ActFileName))
                {
                    using (FileStream FileTmp = File.OpenRead(ActFileName))
                    {
                        // TmpFileGuid is assigned before any data is written, so that if a write
                        // throws, the catch block can still find and delete this partly filled
                        // temp file.
                        TmpFileGuid = ObjHelper.Progress.CreateEmptyServerFileStream();
                        readByte = 0;
                        while ((readByte = FileTmp.Read(buf, 0, buf.Length)) > 0)
                        {
                            ObjHelper.Progress.WriteBufferToTempFile(TmpFileGuid, buf, readByte);
                        }
                        // The server stream is rewound after writing so that it is read from the
                        // start later.
                        ObjHelper.Progress.SeekToBegin(TmpFileGuid);
                        retVal.ActGuid = TmpFileGuid;
                    }
                }

                if (File.Exists(DetailsFileName))
                {
                    using (FileStream FileTmp = File.OpenRead(DetailsFileName))
                    {
                        TmpFileGuid = ObjHelper.Progress.CreateEmptyServerFileStream();
                        readByte = 0;
                        while ((readByte = FileTmp.Read(buf, 0, buf.Length)) > 0)
                        {
                            ObjHelper.Progress.WriteBufferToTempFile(TmpFileGuid, buf, readByte);
                        }
                        ObjHelper.Progress.SeekToBegin(TmpFileGuid);
                        retVal.DetailsGuid = TmpFileGuid;
                    }
                }

                if (File.Exists(BillAddFileName))
                {
                    using (FileStream FileTmp = File.OpenRead(BillAddFileName))
                    {
                        TmpFileGuid = ObjHelper.Progress.CreateEmptyServerFileStream();
                        readByte = 0;
                        while ((readByte = FileTmp.Read(buf, 0, buf.Length)) > 0)
                        {
                            ObjHelper.Progress.WriteBufferToTempFile(TmpFileGuid, buf, readByte);
                        }
                        ObjHelper.Progress.SeekToBegin(TmpFileGuid);
                        retVal.BillGuid = TmpFileGuid;
                    }
                }

                if (Directory.Exists(InvoiceDirectory))
                {
                    retVal.TmpFileNames = new List<string>();

                    if (retVal.InvoiceGuids == null)
                    {
                        retVal.InvoiceGuids = new List<Guid>();
                    }

                    // An empty folder leaves InvoiceGuids as an empty list rather than null.
                    var tmpFileNames = Directory.GetFiles(InvoiceDirectory, "*.xml");

                    foreach (var tmpFileName in tmpFileNames)
                    {
                        using (FileStream FileTmp = File.OpenRead(tmpFileName))
                        {
                            TmpFileGuid = ObjHelper.Progress.CreateEmptyServerFileStream();
                            readByte = 0;
                            while ((readByte = FileTmp.Read(buf, 0, buf.Length)) > 0)
                            {
                                ObjHelper.Progress.WriteBufferToTempFile(TmpFileGuid, buf, readByte);
                            }
                            ObjHelper.Progress.SeekToBegin(TmpFileGuid);
                            // Each invoice Guid is added right after its upload, so the catch
                            // block can also delete invoice files that were already completed.
                            retVal.InvoiceGuids.Add(TmpFileGuid);
                        }
                    }
                }

                return retVal;
            }
            catch
            {
                // Server temp files created before the failure are removed.
                var created = new HashSet<Guid> { retVal.ActGuid, retVal.DetailsGuid, retVal.BillGuid, TmpFileGuid };
                if (retVal.InvoiceGuids != null)
                {
                    created.UnionWith(retVal.InvoiceGuids);
                }
                // The set merges the Guids recorded so far with the last one created, which may
                // not be recorded yet; duplicates collapse, and Guid.Empty is dropped so that
                // unset fields never reach DeleteTempFile.
                created.Remove(Guid.Empty);
                foreach (var tmpGuid in created)
                {
                    ObjHelper.Progress.DeleteTempFile(tmpGuid);
                }
                // The bare rethrow keeps the original stack trace; Run catches and logs the
                // exception, leaving its guids null.
                throw;
            }
        }

        /// <summary>
        /// Shared by the act, details and appendix editors: the sender tells which editor gets the
        /// chosen path, and cancelling the dialog leaves its text unchanged.
        /// </summary>
        private void EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor ED = (UltraTextEditor)sender;

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "(XML files)|*xml";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    ED.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// Выполняет вызов панели
        /// </summary>
        public static void Run()
        {
            using (FormImportVega objDialog = new FormImportVega())
            {
                // Nothing is uploaded or imported unless the dialog closed with OK, which the
                // closing handler allows only when at least one path exists.
                if (objDialog.ShowDialog() != DialogResult.OK) return;

                //предварительно перекачаем все в сервер
                var objWait = Globals.MainWindow.ShowWait("Зачекайте...");
                ZVegaImportGuid guids = null;
                // The upload runs on its own thread while this thread joins it in 300 ms slices
                // and pumps messages, so the wait window stays responsive; a 1-second upload makes
                // about three passes through DoEvents.
                System.Threading.Thread thrTmpFileIO =
                    new System.Threading.Thread(() =>
                    {
                        try
                        {
                            guids = objDialog.GetGuids();
                        }
                        catch (Exception ex)
                        {
                            // Any exception from GetGuids is only logged; guids stays null, and
                            // the check below reports the failure to the user.
                            Logger.LogException(ex);
                        }
                    });
                thrTmpFileIO.Start();
                while (!thrTmpFileIO.Join(300))
                {
                    Application.DoEvents();
                }
                Globals.MainWindow.HideWait(objWait);
                if (guids == null)
                {
                    MsgBox.Show("Не вдалося передати файли на сервер", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                var objProgressTempFileDataset = MELVILIAEnvironment.GetObject<IProgress>();

                object objProgress = null;
                // The progress parameter is obtained before the try so that the finally block can
                // always remove it by its Id.
                IProgressParam pp = objProgressTempFileDataset.GetProgressParam();
                try
                {
                    objProgress = Globals.MainWindow.ShowProgress($"Триває імпорт", 100);

                    var importProto = $"Протокол імпорту:{Environment.NewLine}";
                    //run long proc
                    System.Threading.Thread thr =
                        new System.Threading.Thread(() =>
                        {
                            try
                            {
                                RTFDocCrtParam inParam = new RTFDocCrtParam();
                                inParam.IDOrg = Globals.CurrentFirm;
                                inParam.CrtUserId = Globals.UserID;
                                inParam.OrgEDRPOU = Globals.CurrentFirmEDRPOU;

                                // The import receives pp.Id along with the Guids and the
                                // organisation data; its returned text is appended to the protocol
                                // shown afterwards.
                                importProto += $"{Environment.NewLine}{ObjHelper.GetRTFs.ImportVega(guids, inParam, pp.Id, Globals.Ctx.IsLocal)}";
                            }
                            catch (Exception ex)
                            {
                                // Errors are written into the protocol instead of propagating, so
                                // the protocol window below appears after both success and
                                // failure.
                                importProto += "Сталася помилка: " + ex.ToString();
                            }
                        });

                    thr.Start();
                    while (!thr.Join(300))
                    {
                        // Each 300 ms poll copies pp's current maximum and position into the
                        // progress window.
                        Globals.MainWindow.UpdateProgress(objProgress, pp.ProgressMax, pp.ProgressCur);
                        Application.DoEvents();
                    }
                    // Shown only after the import thread has finished, so importProto is no longer
                    // being changed by it.
                    FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto, "Імпорт первинних документів з xml для VEGA");
                }
                finally
                {
                    // Temp files are deleted whether the import succeeded or failed; fields equal
                    // to Guid.Empty were never uploaded and are skipped.
                    if (guids != null)
                    {
                        if (guids.ActGuid != Guid.Empty)
                        {
                            objProgressTempFileDataset.DeleteTempFile(guids.ActGuid);
                        }

                        if (guids.DetailsGuid != Guid.Empty)
                        {
                            objProgressTempFileDataset.DeleteTempFile(guids.DetailsGuid);
                        }

                        if (guids.BillGuid != Guid.Empty)
                        {
                            objProgressTempFileDataset.DeleteTempFile(guids.BillGuid);
                        }


                        if (guids.InvoiceGuids != null)
                        {
                            foreach (var invoiceGuid in guids.InvoiceGuids)
                            {
                                objProgressTempFileDataset.DeleteTempFile(invoiceGuid);
                            }
                        }
                    }

                    if (objProgress != null)
                    {
                        Globals.MainWindow.HideProgress(objProgress);
                    }
                    // The progress parameter is removed last, after the progress window has been
                    // hidden.
                    objProgressTempFileDataset.DelProgressParam(pp.Id);
                }
            }
        }

        /// <summary>
        /// Fills the invoice folder editor; cancelling the folder browser leaves the existing path
        /// unchanged.
        /// </summary>
        private void uteActInvoice_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                uteActInvoice.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The three file editors share EditorButtonClick, and the folder editor uses its own
        /// handler. The buttons' DialogResult values, together with AcceptButton and CancelButton,
        /// let Enter and Esc close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            EditorButton editorButton1 = new EditorButton();
            EditorButton editorButton2 = new EditorButton();
            EditorButton editorButton3 = new EditorButton();
            EditorButton editorButton4 = new EditorButton();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.uteAct = new UltraTextEditor();
            this.uteDetail = new UltraTextEditor();
            this.uteBillAdd = new UltraTextEditor();
            this.uteActInvoice = new UltraTextEditor();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.uteAct)).BeginInit();
            ((ISupportInitialize)(this.uteDetail)).BeginInit();
            ((ISupportInitialize)(this.uteBillAdd)).BeginInit();
            ((ISupportInitialize)(this.uteActInvoice)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(12, 12);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(214, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Виберіть файл з Актом наданих послуг:";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(12, 47);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(280, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Виберіть файл з Деталізацією телефонних дзвінків:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new Point(12, 83);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new Size(211, 14);
            this.ultraLabel3.TabIndex = 2;
            this.ultraLabel3.Text = "Виберіть файл з Додатком до рахунку:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new Point(12, 118);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new Size(200, 14);
            this.ultraLabel5.TabIndex = 3;
            this.ultraLabel5.Text = "Виберіть папку з Рахунками-Актами:";
            // 
            // uteAct
            // 
            this.uteAct.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editorButton1.Text = "...";
            this.uteAct.ButtonsRight.Add(editorButton1);
            this.uteAct.Location = new Point(386, 8);
            this.uteAct.Name = "uteAct";
            this.uteAct.Size = new Size(326, 21);
            this.uteAct.TabIndex = 4;
            this.uteAct.EditorButtonClick += new EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteDetail
            // 
            this.uteDetail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editorButton2.Text = "...";
            this.uteDetail.ButtonsRight.Add(editorButton2);
            this.uteDetail.Location = new Point(386, 43);
            this.uteDetail.Name = "uteDetail";
            this.uteDetail.Size = new Size(326, 21);
            this.uteDetail.TabIndex = 5;
            this.uteDetail.EditorButtonClick += new EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteBillAdd
            // 
            this.uteBillAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editorButton3.Text = "...";
            this.uteBillAdd.ButtonsRight.Add(editorButton3);
            this.uteBillAdd.Location = new Point(386, 79);
            this.uteBillAdd.Name = "uteBillAdd";
            this.uteBillAdd.Size = new Size(326, 21);
            this.uteBillAdd.TabIndex = 6;
            this.uteBillAdd.EditorButtonClick += new EditorButtonEventHandler(this.EditorButtonClick);
            // 
            // uteActInvoice
            // 
            this.uteActInvoice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            editorButton4.Text = "...";
            this.uteActInvoice.ButtonsRight.Add(editorButton4);
            this.uteActInvoice.Location = new Point(386, 114);
            this.uteActInvoice.Name = "uteActInvoice";
            this.uteActInvoice.Size = new Size(326, 21);
            this.uteActInvoice.TabIndex = 7;
            this.uteActInvoice.EditorButtonClick += new EditorButtonEventHandler(this.uteActInvoice_EditorButtonClick);
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubCancel.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = DialogResult.Cancel;
            this.ubCancel.Location = new Point(637, 160);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new Size(75, 23);
            this.ubCancel.TabIndex = 8;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubOK
            // 
            this.ubOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubOK.Appearance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.DialogResult = DialogResult.OK;
            this.ubOK.Location = new Point(484, 160);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new Size(75, 23);
            this.ubOK.TabIndex = 9;
            this.ubOK.Text = "OK";
            // 
            // FormImportVega
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new Size(724, 195);
            this.Controls.Add(this.ubOK);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.uteActInvoice);
            this.Controls.Add(this.uteBillAdd);
            this.Controls.Add(this.uteDetail);
            this.Controls.Add(this.uteAct);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportVega";
            this.Text = "Імпорт первинних документів з xml для VEGA";
            ((ISupportInitialize)(this.uteAct)).EndInit();
            ((ISupportInitialize)(this.uteDetail)).EndInit();
            ((ISupportInitialize)(this.uteBillAdd)).EndInit();
            ((ISupportInitialize)(this.uteActInvoice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
