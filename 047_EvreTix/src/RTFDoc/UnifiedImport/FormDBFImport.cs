/*
 * Runs a modal dialog where the user picks DBF files, then copies and imports them on a worker
 * thread while the calling thread shows progress. Choosing files with any browse button sorts them
 * into groups keyed by export date and group id. RefreshFileList then gathers every matching DBF,
 * DBT and FPT file from that folder into _ImportParams, and the form shows one group's file names.
 * After the dialog closes with OK, ShowImport starts ThImportFromFiles and polls it every 300 ms.
 * The two threads share the progress counter and the started and cancelled flags; ImpThParam
 * carries the code page in and the error and protocol text back out.
 */
using Common.UI;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvreTix.Properties;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using Application = System.Windows.Forms.Application;

namespace EvreTix.RTFDoc.UnifiedImport
{
    public partial class FormDBFImport : FormZBase
    {
        /// <summary>
        /// Rebuilt by RefreshFileList on every selection. FormClosing and ShowImport read it, and
        /// the worker thread gives each entry a temp stream ID and hands the whole list to the
        /// importer.
        /// </summary>
        private List<ImportParameter> _ImportParams;
        /// <summary>
        /// The worker thread increments this with Interlocked after each file copy, and the polling
        /// loop in ShowImport reads it.
        /// </summary>
        private int _UploadProgress;
        private int _UploadTaskSize;
        /// <summary>
        /// The worker sets this once every file is copied; it switches the polling loop from copy
        /// progress to the importer's own progress values.
        /// </summary>
        private bool _ImportStarted;
        private bool _ProgressCaptionSwitched;
        /// <summary>
        /// Picks which panel is shown and which file types RefreshFileList keeps.
        /// </summary>
        private bool _ForExtraction;
        /// <summary>
        /// Set from the progress window's cancel callback. The worker checks it between files, and
        /// the polling loop also passes it on to StopProcess.
        /// </summary>
        private bool _ProcessCancelled;

        /// <summary>
        /// Inputs flow from ShowImport to the worker (CodePage, ProgressParams), and results flow
        /// back (ImportException, Protocol). ShowImport reads the results only after Join has
        /// returned true.
        /// </summary>
        private class ImpThParam
        {
            public IProgressParam ProgressParams;
            public Exception ImportException;
            public CodePage CodePage;
            public string Protocol = string.Empty;
        }

        /// <summary>
        /// Import stays disabled until a selection yields at least one file. Index 0 selects the
        /// item whose DataValue is 0.
        /// </summary>
        public FormDBFImport(Boolean forExtraction)
        {
            InitializeComponent();

            if (ZvitClientInterface.Client.Globals.InteropMode != PrgInteropMode.Web)
            {
                CustomControls.SetButtonsStyle(new SimpleButton[] { ubCancel });
            }
            
            cbEncoding.SelectedIndex = 0;
            ubImport.Enabled = false;
            _ImportParams = new List<ImportParameter>();
            _ForExtraction = forExtraction;
            
            CenterToScreen();
            FormClosing += FormDBFImport_FormClosing;
        }

        /// <summary>
        /// Only acts on an OK close. The question is asked at most once, at the first Sign or Kvt
        /// entry, and any answer but Yes cancels the close so the dialog stays open. DBT and FPT
        /// entries have no NameStruct and are skipped.
        /// </summary>
        void FormDBFImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                foreach (var param in _ImportParams)
                {
                    if (param.NameStruct != null && (param.NameStruct.Type == ContentType.Sign ||
                                                     param.NameStruct.Type == ContentType.Kvt))
                    {
                        if (MsgBox.Show(this, Resources.ImpDocReplace, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            e.Cancel = true;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Empties every UltraTextEditor in the control tree, recursing into other children such as
        /// panel client areas, so both panels are cleared whichever one is visible.
        /// </summary>
        public void ClearControls(Control cPar)
        {
            foreach (Control c in cPar.Controls)
            {
                UltraTextEditor te = c as UltraTextEditor;
                if (te != null)
                {
                    te.Text = string.Empty;
                    continue;
                }

                ClearControls(c);
            }
        }

        /// <summary>
        /// Builds the distinct "ExpDate@Grpid" keys of the chosen files; for example, three files
        /// sharing date and group give one key. Names that fail to parse are skipped without
        /// notice.
        /// </summary>
        private List<string> GetSelectedGroups(string[] fileNames)
        {
            List<string> groups = new List<string>();
            foreach (string fileName in fileNames)
            {
                try
                {
                    ImportFileNameStruct importFile = ImportFileNameStruct.Parse(Path.GetFileName(fileName));
                    string grp = $"{importFile.ExpDate}@{importFile.Grpid}";

                    if (!groups.Contains(grp))
                    {
                        groups.Add(grp);
                    }
                }
                catch { }
            }

            return groups;
        }

        /// <summary>
        /// Every browse button shares this handler, and any of them reloads the whole form. The
        /// chosen files only decide the groups; RefreshFileList then takes every matching file from
        /// the folder of dlg.FileName.
        /// </summary>
        private void EditorButtonClick(Object sender, EditorButtonEventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = @"Файли (*.DBF)|*.dbf";
            dlg.Multiselect = true;

            if (dlg.ShowDialog() != DialogResult.OK || !dlg.CheckFileExists)
            {
                return;
            }

            var selectedGroups = GetSelectedGroups(dlg.FileNames);
            
            string path = Path.GetDirectoryName(dlg.FileName);
            RefreshFileList(path, selectedGroups);

            if (_ImportParams.Count == 0)
            {
                MsgBox.Show(this, "Обрано невідповідні файли", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                ubImport.Enabled = false;
                return;
            }
            // Stays -1 until the first entry with a NameStruct. Only that entry's Grpid is shown
            // in the fields, while entries of other selected groups stay in _ImportParams.
            long group = -1;

            ClearControls(this);

            foreach (var impFile in _ImportParams)
            {
                if (impFile.NameStruct != null && group == -1)
                {
                    group = impFile.NameStruct.Grpid;
                }

                // DBT and FPT entries have no NameStruct, so they are imported but never shown in
                // a field.
                if (impFile.NameStruct == null || (group != impFile.NameStruct.Grpid))
                {
                    continue;
                }

                switch (impFile.CType)
                {
                    case ContentType.Control:
                        uteControlFile.Text = impFile.FileName;
                        break;
                    case ContentType.MainData:
                        uteMainNN.Text = impFile.FileName;
                        break;
                    case ContentType.Tab1Data:
                        uteTab1NN.Text = impFile.FileName;
                        break;
                    case ContentType.MainKindData:
                        uteMainAdd2.Text = impFile.FileName;
                        break;
                    case ContentType.Tab1KindData:
                        uteTab1Add2.Text = impFile.FileName;
                        break;
                    case ContentType.Kvt:
                        uteKvt.Text = impFile.FileName;
                        break;
                    case ContentType.MainEpzn:
                        uteMainExtr.Text = impFile.FileName;
                        break;
                    case ContentType.Tab1Epzn:
                        uteTab1Extr.Text = impFile.FileName;
                        break;
                    case ContentType.Tab2Epzn:
                        uteTab2Extr.Text = impFile.FileName;
                        break;
                    case ContentType.Sign:
                        uteDocSign.Text = impFile.FileName;
                        break;
                }
            }


            ubImport.Enabled = true;
        }

        /// <summary>
        /// Works in two passes. DBF files are kept when their group was selected and their type
        /// fits the mode: the three Epzn types only when _ForExtraction is set, and all other types
        /// only when it is not. DBT and FPT files are kept on the group test alone, with no type
        /// filter and no NameStruct stored.
        /// </summary>
        private void RefreshFileList(string path, List<string> selectedGroups)
        {
            _ImportParams.Clear();

            var dbfFiles = Directory.GetFiles(path, "*.DBF");
            foreach (var filePath in dbfFiles)
            {
                ImportFileNameStruct impStruct = null;
                try
                {
                    impStruct = ImportFileNameStruct.Parse(filePath);
                    var grp = $"{impStruct.ExpDate}@{impStruct.Grpid}";

                    if (!selectedGroups.Contains(grp))
                    {
                        continue;
                    }

                    if (impStruct.Type == ContentType.MainEpzn ||
                        impStruct.Type == ContentType.Tab1Epzn || impStruct.Type == ContentType.Tab2Epzn)
                    {
                        if (!_ForExtraction)
                        {
                            continue;
                        }
                    }
                    else if (_ForExtraction)
                    {
                        continue;
                    }

                    ImportParameter ip = new ImportParameter()
                    {
                        NameStruct = impStruct,
                        FilePath = filePath,
                        FileName = Path.GetFileName(filePath)
                    };

                    _ImportParams.Add(ip);
                }
                catch { }
            }
            
            var dbtFiles = Directory.GetFiles(path, "*.DBT");
            var fptFiles = Directory.GetFiles(path, "*.FPT");
            // Joins the DBT and FPT paths into one array so a single loop can handle both.
            var dbtAndFpt = new string[dbtFiles.Length + fptFiles.Length];
            Array.Copy(dbtFiles, dbtAndFpt, dbtFiles.Length);
            Array.Copy(fptFiles, 0, dbtAndFpt, dbtFiles.Length, fptFiles.Length);
            
            foreach (var filePath in dbtAndFpt)
            {
                ImportParameter ip = new ImportParameter()
                {
                    FilePath = filePath,
                    FileName = Path.GetFileName(filePath)
                };
                
                try
                {
                    ImportFileNameStruct impStruct = ImportFileNameStruct.Parse(ip.FileName);

                    var grp = $"{impStruct.ExpDate}@{impStruct.Grpid}";

                    if (!selectedGroups.Contains(grp))
                    {
                        continue;
                    }
                }
                catch
                {
                    continue;
                }

                _ImportParams.Add(ip);
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, unless FormClosing cancels the close.
        /// </summary>
        private void ubImport_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        
        private void CancelImport(object sender, EventArgs eventArgs)
        {
            _ProcessCancelled = true;
        }
        
        /// <summary>
        /// Returns false only when the dialog is not closed with OK. Once the import has run it
        /// returns true, and failures show up only in the protocol text.
        /// </summary>
        public static bool ShowImport(Boolean forExtraction)
        {
            FormDBFImport fi = new FormDBFImport(forExtraction);

            if (fi.ShowDialog() != DialogResult.OK)
            {
                fi.Dispose();
                return false;
            }

            // Runs an instance method of the dialog, so the worker and this method share the
            // form's fields.
            Thread t = new Thread(fi.ThImportFromFiles);
            fi._UploadProgress = 0;
            fi._UploadTaskSize = fi._ImportParams.Count;

            ImpThParam param = new ImpThParam();
            // Converts the item's short DataValue (0 or 1) to an int and casts it to CodePage.
            param.CodePage = (CodePage) Convert.ToInt32(fi.cbEncoding.SelectedItem.DataValue);

            object progressWin =
                ZvitClientInterface.Client.Globals.MainWindow.ShowProgressCanceled("Зачекайте, завантаження файлів DBF...",
                    fi._UploadTaskSize, fi.CancelImport);

            // The importer receives p1's Id as ProgressId and reports through p1's ProgressMax and
            // ProgressCur, which the loop below shows. The param is deleted in finally.
            var progressObj = MELVILIAEnvironment.GetObject<IProgress>();
            IProgressParam p1 = progressObj.GetProgressParam();
            var pGuid = p1.Id;

            try
            {
                param.ProgressParams = p1;
                t.Start(param);

                // Join(300) waits up to 300 ms per turn, and DoEvents keeps this UI thread pumping
                // messages while it waits.
                while (!t.Join(300))
                {
                    if (fi._ProcessCancelled)
                    {
                        p1.StopProcess = true;
                    }

                    if (!fi._ImportStarted)
                    {
                        ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(progressWin, fi._UploadTaskSize,
                            fi._UploadProgress);
                    }
                    else
                    {
                        if (!fi._ProgressCaptionSwitched)
                        {
                            ZvitClientInterface.Client.Globals.MainWindow.UpdateWaitCaption(progressWin, "Зачекайте, триває імпорт...");
                            fi._ProgressCaptionSwitched = true;
                        }
                        // Import progress
                        ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(progressWin, p1.ProgressMax, p1.ProgressCur);
                    }
                    Application.DoEvents();
                }
            }
            finally
            {
                // Runs even if the loop throws: it hides the wait window, disposes the form and
                // removes the progress param. After this only param is read.
                if (progressWin != null) ZvitClientInterface.Client.Globals.MainWindow.HideWait(progressWin);
                fi.Dispose();
                progressObj.DelProgressParam(pGuid);
            }

            if (param.ImportException != null && param.ImportException is IOException)
            {
                // If the IOException message quotes the file path, Split('"')[1] takes the
                // text between the first pair of quotes; otherwise the whole message is used.
                string[] msgParts = param.ImportException.Message.Split('"');
                param.Protocol += $"Помилка! Файл\r\n{(msgParts.Length > 1 ? msgParts[1] : param.ImportException.Message)}\r\nзайнятий іншим процесом.";
            }
            
            // If the user cancels during copying, the worker returns before anything is appended
            // to Protocol, so no protocol window appears unless an exception was recorded.
            if (!string.IsNullOrEmpty(param.Protocol))
            {
                FormTextPrm.CallFormTextPrm(DateTime.Today.Year, param.Protocol, "Імпорт документів з DBF");
            }

            return true;
        }


        /// <summary>
        /// Works in two phases: it first copies each file into an IProgress temp file, then passes
        /// the list to IPortableNaklImport.ImportDBF and gathers its protocol text. Exceptions are
        /// stored in ImpThParam instead of escaping the thread.
        /// </summary>
        private void ThImportFromFiles(object param)
        {
            var progressObj = MELVILIAEnvironment.GetObject<IProgress>();

            ImpThParam ip = (ImpThParam) param;
            IProgressParam progressParam = ip.ProgressParams;
            // One buffer of 0x00100000 bytes is reused for every read of every file.
            byte[] buffer = new byte[0x00100000];

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Оброблено файли:");

                foreach (var impFile in _ImportParams)
                {
                    // The new ID stays on the parameter, which then goes into
                    // ImportTaskDescription.Params.
                    impFile.FileStreamID = Guid.NewGuid();
                    progressObj.CreateTempFile(impFile.FileStreamID);
                    using (FileStream fs = new FileStream(impFile.FilePath, FileMode.Open, FileAccess.Read))
                    {
                        long read;
                        // Reads until Read returns 0 and writes only the bytes actually read. The
                        // int cast cannot overflow because read never exceeds buffer.Length.
                        while ((read = fs.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            progressObj.WriteBufferToTempFile(impFile.FileStreamID, buffer, (int)read);
                        }
                    }
                    
                    Interlocked.Increment(ref _UploadProgress);

                    // Checked only after the current file is fully copied and counted. Returning
                    // here skips the import, and finally still removes the temp files.
                    if (_ProcessCancelled)
                    {
                        return;
                    }

                    sb.AppendLine(impFile.FileName);
                }

                // From here on the polling loop shows p1's progress under the import caption.
                _ImportStarted = true;

                var portableImp = MELVILIAEnvironment.GetObject<IPortableNaklImport>();

                var importDescription = new ImportTaskDescription
                {
                    IdOrg = ZvitClientInterface.Client.Globals.CurrentFirm,
                    OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                    IdUser = ZvitClientInterface.Client.Globals.UserID,
                    Params = _ImportParams,
                    ProgressId = progressParam.Id,
                    ReplaceDuplicates = true,
                    CodePage = ip.CodePage
                };

                ip.Protocol += sb.ToString();
                ip.Protocol += "Результати обробки:\r\n";

                // Appends each non-empty result protocol followed by a blank line, and skips empty
                // ones.
                foreach (var item in portableImp.ImportDBF(importDescription))
                {
                    if (!String.IsNullOrEmpty(item.pImpProtocol))
                    {
                        ip.Protocol = ip.Protocol + item.pImpProtocol + "\r\n\r\n";
                    }
                }
            }
            catch (Exception exception)
            {
                // ShowImport turns an IOException into a "file busy" message and leaves other
                // exceptions unreported in the protocol.
                ip.ImportException = exception;
            }
            finally
            {
                foreach (var impFile in _ImportParams)
                {
                    // Tries each delete up to 10 times with 200 ms between failures, so about 2 s
                    // per file at most. After the tenth failure it moves on without reporting.
                    for (int i = 10; i > 0; i--)
                    {
                        try
                        {
                            if (impFile.FileStreamID != Guid.Empty)
                            {
                                progressObj.DeleteTempFile(impFile.FileStreamID);
                            }

                            break;
                        }
                        catch (Exception)
                        {
                            Thread.Sleep(200);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the unused panel and shrinks the form by that panel's height. For extraction it
        /// hides upMain and removes 370 pixels, taking the client height from 594 to 224; otherwise
        /// it hides upExtraction and removes 164, giving 430.
        /// </summary>
        private void FormDBFImport_Load(object sender, EventArgs e)
        {
            if (_ForExtraction)
            {
                upMain.Visible = false;
                upExtraction.BringToFront();
                Size -= new Size(0, upMain.Height);
            }
            else 
            {
                upExtraction.Visible = false;
                upMain.BringToFront();
                Size -= new Size(0, upExtraction.Height);
            }
        }
    }
}
