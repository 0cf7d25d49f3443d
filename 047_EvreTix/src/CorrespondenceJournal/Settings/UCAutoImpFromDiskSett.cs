/*
 * Edits the settings for automatic import of documents and attachments from disk. DataBind fills
 * the controls from the settings object while _UpdateSettingsLock is set. After that, every path
 * editor's TextChanged runs UpdateAutoprocSett, which copies all path texts and the three template
 * fields back into the settings; each checkbox handler writes its own flag directly. The folder
 * buttons open a folder browser and, unless the context is unified and not local, check read or
 * write access before storing the choice and suggesting ErrorFiles/SuccessFiles subfolders.
 * ValidateControls checks the paths and the template choice, and the two template checkboxes keep
 * exactly one of them checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface;
using EvreTix.Properties;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitClientInterface;
using System.IO;
using ZvitInterface.Adm;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface.RTFDoc;
using System.Collections.Generic;

using ZvitData;

namespace EvreTix.CorrespondenceJournal.Settings
{
    public partial class UCAutoImpFromDiskSett: UCAutoProcSettBase
    {
        /// <summary>
        /// True only while DataBind fills the controls. Each Text assignment there raises
        /// TextChanged, which would otherwise run UpdateAutoprocSett and write editors that are not
        /// filled yet into the settings. For example, setting utxtImpPath would store an empty
        /// ImpErrorDirName and a null TemplateCharcode before those values are read.
        /// </summary>
        bool _UpdateSettingsLock;
        /// <summary>
        /// Identity of the chosen template, kept apart from the name shown in utxtTemplate. It is
        /// set by DataBind, the template picker and the multidoc checkbox, and copied into the
        /// settings only by UpdateAutoprocSett.
        /// </summary>
        string tmplGUID;
        string tmplOwnerEDRPOU;
        string tmplCharCode;
        /// <summary>
        /// Hooks every path editor and the template editor to one handler after
        /// InitializeComponent, so that any text change is pushed into the settings object.
        /// </summary>
        public UCAutoImpFromDiskSett(AutoProcItemSettBase sett):base(sett)
        {
            InitializeComponent();
            utxtImpPath.TextChanged += TxtCtrl_TextChanged;
            utxtImpErrorPath.TextChanged += TxtCtrl_TextChanged;
            utxtImportedDocsPath.TextChanged += TxtCtrl_TextChanged;
            utxtImpAttPath.TextChanged += TxtCtrl_TextChanged;
            utxtImpAttErrorPath.TextChanged += TxtCtrl_TextChanged;
            utxtImportedAttDocsPath.TextChanged += TxtCtrl_TextChanged;
            utxtTemplate.TextChanged += TxtCtrl_TextChanged;
        }

        private void TxtCtrl_TextChanged(object sender, EventArgs e)
        {
            UpdateAutoprocSett();
        }


        /// <summary>
        /// Loads the settings into the controls. Some handlers are called by hand with null
        /// arguments because setting Checked to its current value raises no CheckedChanged, so the
        /// dependent enabled states would not be applied.
        /// </summary>
        public override void DataBind()
        {
            _UpdateSettingsLock = true;
            // With paths taken from the app config, the settings are reloaded from it and the
            // error and success editors are locked, because those paths come from the config
            // rather than from the user.
            if (Client.Globals.UseAutoProcPathsDefinedInAppConfig)
            {
                _Sett.LoadAppSettings(false);
                utxtImpErrorPath.Enabled = false;
                utxtImportedDocsPath.Enabled = false;
            }

            
            var settMT = GetSett<AutoImportFromDiskSettMT>();
            utxtImpPath.Text = settMT.ImpDirName ?? string.Empty;
            utxtImpErrorPath.Text = settMT.ImpErrorDirName ?? string.Empty;
            uChEdCalcNakl.Checked = settMT.RecalcNakl;
            utxtImportedDocsPath.Text = settMT.ImportedDocsDirName;
            uChdSaveImportedDocs.Checked = settMT.SaveImportedDocs;
            uChEdCheckNakl.Checked = settMT.CheckDuplNakl;
            // Applies the enabled state of the success-path editor. It may also fill that editor
            // with a suggested path, written straight into the settings, when saving is on, that
            // path is empty and the import path is set.
            uChdSaveImported_CheckedChanged(null, null);
            uceImpAtt.Checked = settMT.ImpAtt;
            // Enables or disables the whole attachments group to match the loaded flag.
            uceImpAtt_CheckedChanged(null, null);
            utxtImpAttPath.Text = settMT.ImpAttDirName ?? string.Empty;
            utxtImpAttErrorPath.Text = settMT.ImpAttErrorDirName ?? string.Empty;
            utxtImportedAttDocsPath.Text = settMT.ImportedAttDocsDirName ?? string.Empty;
            uceSaveImportedAttDocs.Checked = settMT.SaveImportedAttDocs;
            // Runs after the attachment import path is filled, so that the handler can suggest
            // "<import path>\SuccessFiles" for an empty success path.
            uceSaveImportedAttDocs_CheckedChanged(null, null);
            uceConvertSpecSymbols.Checked = settMT.ConvertSpecSymbols;
            uceConvertSpecSymbols_CheckedChanged(null, null);

            // A stored char code of MULTIDOC (compared case-insensitively) selects the universal
            // document. Any other non-empty code is looked up for the current firm with its GUID.
            // The template fields and name are set only if a row with a non-null name is found.
            var tmplId = settMT.TemplateCharcode ?? string.Empty;
            var tmplGuid = settMT.TemplateGUID ?? string.Empty;
            var tmplOwnerEdrpou = settMT.TemplateOwnerEDRPOU ?? string.Empty;
            if (!String.IsNullOrEmpty(tmplId))
            {
                if (String.Compare(tmplId, "MULTIDOC", true) == 0)
                {
                    utxtTemplate.Text = "Універсальний документ";
                    // Checking this runs cbImpMultidoc_CheckedChanged, which unchecks the template
                    // option, clears the template editor and sets the template fields to the
                    // MULTIDOC values. Its UpdateAutoprocSett call returns early because the lock
                    // is still set.
                    cbImpMultidoc.Checked = true;
                }
                else
                {
                    var rtfinfo = ObjHelper.GetRTFs.GetRTFTemplate(tmplId, Client.Globals.CurrentFirm, tmplGuid);

                    if (rtfinfo.Rows.Count > 0)
                    {
                        var tmplName = !rtfinfo[0].IsNAMENull() ? rtfinfo[0].NAME : String.Empty;
                        if (!string.IsNullOrEmpty(tmplName))
                        {

                            utxtTemplate.Text = tmplName;
                            this.tmplCharCode = tmplId;
                            this.tmplGUID = tmplGuid;
                            this.tmplOwnerEDRPOU = tmplOwnerEdrpou;
                        }
                    }
                }
            }
            // The lock is released only after everything is filled, so edits from here on reach
            // the settings.
            RestoreActivationPlan(ucActivationPlacement);
            _UpdateSettingsLock = false;

            // Moves the label up 15 px and makes it 15 px taller to fit the server import folder
            // after the resource text. An import path equal to that server folder plus the firm's
            // code is cleared, since the folder button refuses that same folder. The lock is off,
            // so Clear also empties ImpDirName in the settings.
            if (Client.Globals.UseAutoProcPathsDefinedInAppConfig)
            {
                ulblImportFolder.Location = new Point(ulblImportFolder.Location.X, ulblImportFolder.Location.Y - 15);
                ulblImportFolder.Height += 15;
                ulblImportFolder.Text = Resources.LocalAPImportPath + settMT.ImportDirServer;
                if (utxtImpPath.Text.Equals(System.IO.Path.Combine(settMT.ImportDirServer, Client.Globals.Ctx.FirmEDRPOU)))
                {
                    utxtImpPath.Clear();
                }
            }
        }


        /// <summary>
        /// Lets the user pick the document import folder, which needs read access.
        /// </summary>
        private void utxtImpPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The access check is skipped only in a unified, non-local context.
                if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                {
                    if (!CheckReadAccess(folderBrowserDialog.SelectedPath))
                    {
                        MsgBox.Show(String.Format("Відмовлено в доступі до каталогу: {0}", folderBrowserDialog.SelectedPath));
                        return;
                    }
                }

                if (Client.Globals.UseAutoProcPathsDefinedInAppConfig && folderBrowserDialog.SelectedPath.Equals(System.IO.Path.Combine(GetSett<AutoImportFromDiskSettMT>().ImportDirServer, Client.Globals.Ctx.FirmEDRPOU)))
                {
                    MsgBox.Show("Імпорт з обраного каталогу неможливий. Оберіть, будь ласка, інший каталог");
                    return;
                }

                GetSett<AutoImportFromDiskSettMT>().ImpDirName = utxtImpPath.Text = folderBrowserDialog.SelectedPath;
                // Suggestions apply only when paths do not come from the app config. Picking C:\In
                // fills an empty error path with C:\In\ErrorFiles. It fills an empty success path
                // with C:\In\SuccessFiles only if saving successful files is checked. Both paths
                // are written to the editor and to the settings.
                if (!Client.Globals.UseAutoProcPathsDefinedInAppConfig)
                {
                    var doSuggestErrorPath = utxtImpErrorPath.TextLength == 0;
                    var doSuggestImportedPath = utxtImportedDocsPath.TextLength == 0 && uChdSaveImportedDocs.Checked;

                    if (doSuggestErrorPath)
                    {
                        GetSett<AutoImportFromDiskSettMT>().ImpErrorDirName = utxtImpErrorPath.Text = Path.Combine(folderBrowserDialog.SelectedPath, "ErrorFiles");
                    }
                    if (doSuggestImportedPath)
                    {
                        GetSett<AutoImportFromDiskSettMT>().ImportedDocsDirName = utxtImportedDocsPath.Text = Path.Combine(folderBrowserDialog.SelectedPath, "SuccessFiles");
                    }
                }
                
            }
        }

        /// <summary>
        /// Copies all six path texts and the three template fields into the settings. Checkbox
        /// flags are not copied here; their own handlers write them. Does nothing while DataBind
        /// holds the lock.
        /// </summary>
        private void UpdateAutoprocSett()
        {
            if (_UpdateSettingsLock)
            {
                return;
            }
            GetSett<AutoImportFromDiskSettMT>().ImpDirName = utxtImpPath.Text;
            GetSett<AutoImportFromDiskSettMT>().ImpErrorDirName = utxtImpErrorPath.Text;
            GetSett<AutoImportFromDiskSettMT>().ImportedDocsDirName = utxtImportedDocsPath.Text;
            GetSett<AutoImportFromDiskSettMT>().ImpAttDirName = utxtImpAttPath.Text;
            GetSett<AutoImportFromDiskSettMT>().ImpAttErrorDirName = utxtImpAttErrorPath.Text;
            GetSett<AutoImportFromDiskSettMT>().ImportedAttDocsDirName = utxtImportedAttDocsPath.Text;
            GetSett<AutoImportFromDiskSettMT>().TemplateCharcode = tmplCharCode;
            GetSett<AutoImportFromDiskSettMT>().TemplateGUID = tmplGUID;
            GetSett<AutoImportFromDiskSettMT>().TemplateOwnerEDRPOU = tmplOwnerEDRPOU;
        }

        /// <summary>
        /// Picks the folder for failed document files, which needs write access.
        /// </summary>
        private void utxtImpErrorPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                {
                    if (!CheckWriteAccess(folderBrowserDialog.SelectedPath))
                    {
                        MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", folderBrowserDialog.SelectedPath));
                        return;
                    }
                }

                GetSett<AutoImportFromDiskSettMT>().ImpErrorDirName = utxtImpErrorPath.Text = folderBrowserDialog.SelectedPath; 
            }
        }

        public void SetMultithreadingEnabled()
        {
        }

        private void uChEdCalcNakl_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<AutoImportFromDiskSettMT>().RecalcNakl = uChEdCalcNakl.Checked;
        }
        /// <summary>
        /// Stores the flag and enables the success-path editor only when saving is checked and
        /// paths are not config-defined. When saving is turned on with an empty success path and a
        /// non-empty import path, a path is suggested. Without config paths it is "&lt;import
        /// path&gt;\SuccessFiles". With config paths it is SuccessfulFilesPath from APControl, used
        /// only if that key is returned.
        /// </summary>
        private void uChdSaveImported_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<AutoImportFromDiskSettMT>().SaveImportedDocs = uChdSaveImportedDocs.Checked;
            utxtImportedDocsPath.Enabled = uChdSaveImportedDocs.Checked && !Client.Globals.UseAutoProcPathsDefinedInAppConfig;
            if (uChdSaveImportedDocs.Checked)
            {
                if (utxtImportedDocsPath.TextLength == 0 && utxtImpPath.TextLength > 0)
                {
                    if (!Client.Globals.UseAutoProcPathsDefinedInAppConfig)
                    {
                        string impDokPath;
                        GetSett<AutoImportFromDiskSettMT>().ImportedDocsDirName = impDokPath = utxtImportedDocsPath.Text = Path.Combine(utxtImpPath.Text, "SuccessFiles");
                    }
                    else
                    {
                        var localPaths = ObjHelper.APControl.GetPaths(new List<LocalPathType>() { LocalPathType.SuccessfulFilesPath });
                        if (localPaths != null && localPaths.ContainsKey(LocalPathType.SuccessfulFilesPath))
                        {
                            string impDokPath;
                            GetSett<AutoImportFromDiskSettMT>().ImportedDocsDirName = impDokPath = utxtImportedDocsPath.Text = localPaths[LocalPathType.SuccessfulFilesPath];
                        }
                    } 
                }
            }
        }

        /// <summary>
        /// Picks the folder for successfully imported documents, which needs write access.
        /// </summary>
        private void utxtImportedPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                {
                    if (!CheckWriteAccess(folderBrowserDialog.SelectedPath))
                    {
                        MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", folderBrowserDialog.SelectedPath));
                        return;
                    }
                }

                GetSett<AutoImportFromDiskSettMT>().ImportedDocsDirName = utxtImportedDocsPath.Text = folderBrowserDialog.SelectedPath; 
            }
        }

        /// <summary>
        /// The whole control is enabled only if the access settings allow editing auto-import
        /// settings.
        /// </summary>
        private void UCAutoImpFromDiskSett_AccessSettChanged(object sender, EventArgs e)
        {
            Enabled = RTFDocMain.IsAccessible(AccessSettings, SettingsType.AP_ImpDok);
        }

        private void uChEdCheckNakl_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<AutoImportFromDiskSettMT>().CheckDuplNakl = uChEdCheckNakl.Checked;
        }

        /// <summary>
        /// Returns false at the first invalid entry. With showMessage it also reports the error and
        /// focuses the editor at fault.
        /// </summary>
        public override bool ValidateControls(bool showMessage)
        {
            // In a unified context the paths are not validated here at all.
            if (Client.Globals.Ctx.IsUnifiedAutoProc)
                return true;

            // Налаштування імпорту документів
            bool isImpAttSelected = uceImpAtt.Checked;
            // The document section is skipped only when its import path is empty and attachment
            // import is on, so an attachment-only setup passes. With attachments off, an empty
            // import path fails because the import path must not be empty.
            if (!(String.IsNullOrEmpty(utxtImpPath.Text) && isImpAttSelected))
            {
                if (!CheckPathIsCorrect(utxtImpPath.Text, false))
                {
                    if (showMessage)
                    {
                        MsgBox.Show(String.Format(Resources.ErrPathIsInvalid, "імпорту документів"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtImpPath.Focus();
                    }
                    return false;
                }
                // The success and error paths may be empty; only a non-empty malformed path fails.
                if (!CheckPathIsCorrect(utxtImportedDocsPath.Text, true))
                {
                    if (showMessage)
                    {
                        MsgBox.Show(String.Format(Resources.ErrPathIsInvalid, "збереження імпортованих документів"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtImportedDocsPath.Focus();
                    }
                    return false;
                }
                if (!CheckPathIsCorrect(utxtImpErrorPath.Text, true))
                {
                    if (showMessage)
                    {
                        MsgBox.Show(String.Format(Resources.ErrPathIsInvalid, "збереження помилкових документів"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtImpErrorPath.Focus();
                    }
                    return false;
                }
            }

            // Налаштування імпорту вкладень
            if (uceImpAtt.Checked)
            {
                // For attachments the source and error paths are both required. The success path
                // is required only when saving is checked.
                if (!CheckPathIsCorrect(utxtImpAttPath.Text, false))
                {
                    if (showMessage)
                    {
                        MsgBox.Show(String.Format(Resources.ErrPathIsInvalid, "імпорту вкладень"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtImpAttPath.Focus();
                    }
                    return false;
                }
                if (!CheckPathIsCorrect(utxtImpAttErrorPath.Text, false))
                {
                    if (showMessage)
                    {
                        MsgBox.Show(String.Format(Resources.ErrPathIsInvalid, "збереження помилкових вкладень"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtImpAttErrorPath.Focus();
                    }
                    return false;
                }
                if (uceSaveImportedAttDocs.Checked)
                {
                    if (!CheckPathIsCorrect(utxtImportedAttDocsPath.Text, false))
                    {
                        if (showMessage)
                        {
                            MsgBox.Show(String.Format(Resources.ErrPathIsInvalid, "збереження імпортованих вкладень"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            utxtImportedAttDocsPath.Focus();
                        }
                        return false;
                    }
                }

                // A template name is required unless the universal document option is chosen.
                if (String.IsNullOrEmpty(utxtTemplate.Text) && cbImpMultidoc.Checked==false)
                {
                    if (showMessage)
                    {
                        MsgBox.Show("Неправильно вказано шаблон первинного документа для створення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxtTemplate.Focus();
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Accepts a non-empty path if a DirectoryInfo can be built from it, so malformed paths
        /// fail. The folder is not required to exist. An empty path passes only when
        /// emptyPathAllowed is true.
        /// </summary>
        private bool CheckPathIsCorrect(string path, bool emptyPathAllowed)
        {
            if (String.IsNullOrEmpty(path))
                return emptyPathAllowed;
            
            DirectoryInfo di = null;
            try
            {
                di = new DirectoryInfo(path);
            }
            catch { }
            return di != null;
        }

        /// <summary>
        /// Read access is judged by listing the folder's files. Any exception, including a missing
        /// folder, counts as no access.
        /// </summary>
        private bool CheckReadAccess(string path)
        {
            try
            {
                Directory.GetFiles(path);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Write access is judged by creating a randomly named file with a 1-byte buffer.
        /// DeleteOnClose removes it again when the using block disposes it, and any exception
        /// counts as no access.
        /// </summary>
        private bool CheckWriteAccess(string path)
        {
            try
            {
                using (File.Create(Path.Combine(path, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                { }
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Same flow as the document import folder, with two differences. Suggestions are made
        /// whatever the config setting. The suggested error and success paths are written only to
        /// the editors and reach the settings through TextChanged and UpdateAutoprocSett.
        /// </summary>
        private void utxtImpAttPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                {
                    if (!CheckReadAccess(folderBrowserDialog.SelectedPath))
                    {
                        MsgBox.Show(String.Format("Відмовлено в доступі до каталогу: {0}", folderBrowserDialog.SelectedPath));
                        return;
                    }
                }

                GetSett<AutoImportFromDiskSettMT>().ImpAttDirName = utxtImpAttPath.Text = folderBrowserDialog.SelectedPath;

                var doSuggestErrorPath = utxtImpAttErrorPath.TextLength == 0;
                var doSuggestImportedPath = utxtImportedAttDocsPath.TextLength == 0 && uceSaveImportedAttDocs.Checked;

                if (doSuggestErrorPath)
                {
                    utxtImpAttErrorPath.Text = Path.Combine(folderBrowserDialog.SelectedPath, "ErrorFiles");
                }
                if (doSuggestImportedPath)
                {
                    utxtImportedAttDocsPath.Text = Path.Combine(folderBrowserDialog.SelectedPath, "SuccessFiles");
                }
            }
        }

        /// <summary>
        /// Needs write access. The settings are updated through the editor's TextChanged.
        /// </summary>
        private void utxtImpAttErrorPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                {
                    if (!CheckWriteAccess(folderBrowserDialog.SelectedPath))
                    {
                        MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", folderBrowserDialog.SelectedPath));
                        return;
                    }
                }

                utxtImpAttErrorPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// The suggestion is made only when attachment import is on, the success path is empty and
        /// the attachment source path is set.
        /// </summary>
        private void uceSaveImportedAttDocs_CheckedChanged(object sender, EventArgs e)
        {
            GetSett<AutoImportFromDiskSettMT>().SaveImportedAttDocs = uceSaveImportedAttDocs.Checked;
            utxtImportedAttDocsPath.Enabled = uceSaveImportedAttDocs.Checked;
            if (uceImpAtt.Checked && uceSaveImportedAttDocs.Checked)
            {
                if (utxtImportedAttDocsPath.TextLength == 0 && utxtImpAttPath.TextLength > 0)
                {
                    utxtImportedAttDocsPath.Text = Path.Combine(utxtImpAttPath.Text, "SuccessFiles");
                }
            }
        }

        /// <summary>
        /// Needs write access. The settings are updated through the editor's TextChanged.
        /// </summary>
        private void utxtImportedAttDocsPath_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (!Client.Globals.Ctx.IsUnifiedAutoProc || Client.Globals.Ctx.IsLocal)
                {
                    if (!CheckWriteAccess(folderBrowserDialog.SelectedPath))
                    {
                        MsgBox.Show(String.Format("Недостатньо прав для запису в каталог: {0}", folderBrowserDialog.SelectedPath));
                        return;
                    }
                }

                utxtImportedAttDocsPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Opens the template chooser for primary-document templates. A null form leaves the
        /// current choice untouched.
        /// </summary>
        private void utxtTemplate_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            
            var allowedParts = new List<RTFDocPart>
            {
                RTFDocPart.All
            };

            FormRtfDocTemplate rtfTemplateForm = FormRtfDocTemplate.GetRtfDocTmplForm(new List<SDoc> { SDoc.RTFTmplPervDoc });
            if (rtfTemplateForm == null)
                return;

            // The fields are set before the text so that the TextChanged raised on the next line
            // saves the new template identity through UpdateAutoprocSett.
            tmplCharCode = rtfTemplateForm.CharCodeRtfDocTmpl;
            tmplGUID = rtfTemplateForm.GuidRtfDocTmpl;
            tmplOwnerEDRPOU = rtfTemplateForm.OwnerEDRPOURtfDocTmpl;
            utxtTemplate.Text = rtfTemplateForm.NameRtfDocTmpl;
        }

        /// <summary>
        /// Stores the flag and enables or disables every attachment control at once.
        /// </summary>
        private void uceImpAtt_CheckedChanged(Object sender, System.EventArgs e)
        {
            GetSett<AutoImportFromDiskSettMT>().ImpAtt = uceImpAtt.Checked;
            ugbImpAtt.Enabled = uceImpAtt.Checked;
        }

        private void uceConvertSpecSymbols_CheckedChanged(Object sender, System.EventArgs e)
        {
            GetSett<AutoImportFromDiskSettMT>().ConvertSpecSymbols = uceConvertSpecSymbols.Checked;
        }

        /// <summary>
        /// The two options work like radio buttons: unchecking one while the other is off checks it
        /// again, so exactly one stays checked. Clear raises TextChanged before the MULTIDOC fields
        /// are set. The explicit UpdateAutoprocSett call after them is what saves the new values.
        /// </summary>
        private void cbImpMultidoc_CheckedChanged(object sender, EventArgs e)
        {
            if (cbImpMultidoc.Checked == true)
            {
                cbImpTemplate.Checked = false;
                utxtTemplate.Enabled = false;
                utxtTemplate.Clear();
                tmplCharCode = "MULTIDOC";
                tmplGUID = null;
                tmplOwnerEDRPOU = "311131113";
                UpdateAutoprocSett();
            }
            else
            {
                if (cbImpTemplate.Checked == false)
                    cbImpMultidoc.Checked = true;
            }
        }

        /// <summary>
        /// Checking the template option unchecks multidoc and re-enables the editor. The template
        /// fields keep the MULTIDOC values until a template is picked with the editor button.
        /// </summary>
        private void cbImpTemplate_CheckedChanged(object sender, EventArgs e)
        {
            if (cbImpTemplate.Checked == true)
            {
                cbImpMultidoc.Checked = false;
                utxtTemplate.Enabled = true;
            }
            else
            {
                if (cbImpMultidoc.Checked == false)
                    cbImpTemplate.Checked = true;
            }

        }
    }
}
