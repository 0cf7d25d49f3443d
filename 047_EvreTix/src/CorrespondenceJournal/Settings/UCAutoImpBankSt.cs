/*
 * Edits an AutoImportFromDiskSettBS settings object: three folder paths (statements to import,
 * failed statements, imported statements), a document template, and a choice between manual and
 * folder-based import. DataBind fills the controls from the settings while writes back are
 * blocked. After that, any change in an editor or the mode selector copies every control value
 * back into the settings through UpdateAutoprocSett. ValidateControls checks the paths and the
 * template and stops at the first failure. EnableOptionImport and EnableChangeImpPath are read in
 * the Load handler, so they must be set before the control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitShared.AutomaticProcessing.Settings;

namespace EvreTix.CorrespondenceJournal.Settings {
    public partial class UCAutoImpBankSt : UCAutoProcSettBase {
        /// <summary>
        /// Blocks UpdateAutoprocSett while DataBind fills the editors. Without it, setting the
        /// first editor's text would copy the other editors' old text into the settings before
        /// DataBind reads those values.
        /// </summary>
        private bool _UpdateSettingsLock;

        public UCAutoImpBankSt(AutoProcItemSettBase sett)
            : base(sett) {
            // The handlers are attached after InitializeComponent, so the designer's initial
            // values never reach the settings.
            InitializeComponent();
            edImportDirNameState.TextChanged += TxtCtrl_TextChanged;
            edImportDirErrorState.TextChanged += TxtCtrl_TextChanged;
            edImportDirOkState.TextChanged += TxtCtrl_TextChanged;
            edTemplate.TextChanged += TxtCtrl_TextChanged;
            // This runs before TxtCtrl_TextChanged is subscribed, so the default mode is not
            // written to the settings. The designer-wired ultraOptionSet1_ValueChanged does fire,
            // but it does nothing while EnableOptionImport is still false.
            ultraOptionSet1.CheckedIndex = 1;
            ultraOptionSet1.ValueChanged += TxtCtrl_TextChanged;
        }

        private void TxtCtrl_TextChanged(object sender, EventArgs e) {
            UpdateAutoprocSett();
        }

        /// <summary>
        /// Writes every field on each call, not only the one that changed, so the settings always
        /// match the whole panel.
        /// </summary>
        private void UpdateAutoprocSett() {
            if (_UpdateSettingsLock) return;
            GetSett<AutoImportFromDiskSettBS>().ImpDirNameStates = edImportDirNameState.Text;
            GetSett<AutoImportFromDiskSettBS>().ImpDirErrorStates = edImportDirErrorState.Text;
            GetSett<AutoImportFromDiskSettBS>().ImpDirOkStates = edImportDirOkState.Text;
            // The template's charcode is kept in the editor's Tag, while its Text shows only the
            // template name.
            GetSett<AutoImportFromDiskSettBS>().TemplateCharcode = edTemplate.Tag.ToString();
            GetSett<AutoImportFromDiskSettBS>().TemplateGUID = GUID;
            GetSett<AutoImportFromDiskSettBS>().TemplateOwnerEDRPOU = OwnerEDRPOU;
            // Index 1 of the option set, the "bydir" item, means import from a folder.
            GetSett<AutoImportFromDiskSettBS>().ImportFromDir = _importFormDir;
        }

        bool _importFormDir { get { return this.ultraOptionSet1.CheckedIndex == 1; } }

        public override void DataBind() {
            _UpdateSettingsLock = true;
            edImportDirNameState.Text = GetSett<AutoImportFromDiskSettBS>().ImpDirNameStates ?? string.Empty;
            edImportDirErrorState.Text = GetSett<AutoImportFromDiskSettBS>().ImpDirErrorStates ?? string.Empty;
            edImportDirOkState.Text = GetSett<AutoImportFromDiskSettBS>().ImpDirOkStates ?? string.Empty;
            string charcode = GetSett<AutoImportFromDiskSettBS>().TemplateCharcode ?? string.Empty;
            string guid = GetSett<AutoImportFromDiskSettBS>().TemplateGUID ?? string.Empty;
            string edrpou = GetSett<AutoImportFromDiskSettBS>().TemplateOwnerEDRPOU ?? string.Empty;
            // The template fields are restored only when the charcode resolves to a template row
            // with a non-empty name. Otherwise the editor, GUID and OwnerEDRPOU keep their
            // previous values.
            if (!string.IsNullOrEmpty(charcode)) {
                RTFTmplDS.RDTEMPLATEDataTable tmpl = ZvitInterface.ObjHelper.GetRTFs.GetRTFTemplate(charcode, Client.Globals.CurrentFirm, guid);
                if (tmpl.Rows.Count > 0) {
                    string name = !tmpl[0].IsNAMENull() ? tmpl[0].NAME : string.Empty;
                    if (!string.IsNullOrEmpty(name)) {
                        GUID = guid;
                        edTemplate.Text = name;
                        edTemplate.Tag = charcode;
                        OwnerEDRPOU = edrpou;

                    }
                }
            }
            bool importFromDir = 	GetSett<AutoImportFromDiskSettBS>().ImportFromDir;
            
            // This raises ValueChanged. The lock makes TxtCtrl_TextChanged a no-op, but
            // ultraOptionSet1_ValueChanged still updates EnableChangeImpPath when
            // EnableOptionImport is set.
            ultraOptionSet1.CheckedIndex = importFromDir ? 1 : 0; 

            // Restored before the lock is released, so restoring the activation plan cannot
            // trigger a write of half-loaded values.
            RestoreActivationPlan(ucActivationPlacement);
            _UpdateSettingsLock = false;
        }
        /// <summary>
        /// Shows and enables the mode selector in the Load handler, and lets the mode decide
        /// whether the source folder can be edited.
        /// </summary>
        public bool EnableOptionImport;
        /// <summary>
        /// GUID and OwnerEDRPOU identify the chosen template together with the charcode in
        /// edTemplate.Tag. They are set by DataBind or the template picker and copied into the
        /// settings on each update.
        /// </summary>
        public string GUID;
        public string OwnerEDRPOU;

        private void SelectPath(Infragistics.Win.UltraWinEditors.UltraTextEditor editor) {
            using (FolderBrowserDialog newFolder = new FolderBrowserDialog()) {
                newFolder.Description = "Вибір каталогу";
                newFolder.SelectedPath = editor.Text;
                // If the dialog is cancelled, the editor and the settings stay unchanged.
                if (newFolder.ShowDialog(this) == DialogResult.OK) {
                    // Setting Text already raises TextChanged, which writes every field unless the
                    // lock is set. The switch then writes the one field that matches the editor's
                    // Tag.
                    editor.Text = newFolder.SelectedPath;
                    switch (editor.Tag.ToString()) {
                        case "import": {
                                GetSett<AutoImportFromDiskSettBS>().ImpDirNameStates = editor.Text;
                            }
                            break;
                        case "badimport":
                            {
                                GetSett<AutoImportFromDiskSettBS>().ImpDirErrorStates = editor.Text;
                            } break;
                        case "okimport":
                            {
                                GetSett<AutoImportFromDiskSettBS>().ImpDirOkStates = editor.Text;
                            } break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the three folder editors. The sender identifies the editor, and its Tag
        /// identifies the setting it holds.
        /// </summary>
        private void utxtImpPath_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            if (e.Button.Key.Equals("clean")) {
                (sender as Infragistics.Win.UltraWinEditors.UltraTextEditor).Text = string.Empty;
                return;
            }
            SelectPath(sender as Infragistics.Win.UltraWinEditors.UltraTextEditor);
            return;
        }

        private void ultraTextEditor1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            if (e.Button.Key.Equals("clean")) {
                // Tag is cleared before Text because the TextChanged caused by Text reads Tag. The
                // reverse order would write the old charcode.
                edTemplate.Tag = string.Empty;
                edTemplate.Text = string.Empty;
                return;
            }
            List<ZvitInterface.RTFDoc.RTFDocPart> lstPart = new List<ZvitInterface.RTFDoc.RTFDocPart>();
            lstPart.Add(ZvitInterface.RTFDoc.RTFDocPart.ChangeStorage);
            EvreTix.RTFDoc.FormRtfDocTemplate form = EvreTix.RTFDoc.FormRtfDocTemplate.GetRtfDocTmplForm(new List<ZvitInterface.SDoc> { ZvitInterface.SDoc.JournalReceivedMessage });
            // A null form means the selection was cancelled, and nothing changes.
            if (form == null) return;
            string charcode = form.CharCodeRtfDocTmpl;
            string name = form.NameRtfDocTmpl;
            GUID = form.GuidRtfDocTmpl;
            OwnerEDRPOU = form.OwnerEDRPOURtfDocTmpl;
            edTemplate.Tag = charcode;
            // Text is assigned last, so the update it triggers sees the new GUID, owner and
            // charcode.
            edTemplate.Text = name;
        }

        /// <summary>
        /// The source folder is checked only while it may be changed. The other two folders and the
        /// template are always checked. An empty path fails. The first failure shows a message when
        /// showMessage is set, focuses its editor and returns false.
        /// </summary>
        public override bool ValidateControls(bool showMessage) {
            if (EnableChangeImpPath)
                if (!CheckPathIsCorrect(edImportDirNameState.Text, false)) {
                    if (showMessage) MsgBox.Show(string.Format(EvreTix.Properties.Resources.ErrPathIsInvalid, "імпорту виписок"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    edImportDirNameState.Focus();
                    return false;
                }
            if (!CheckPathIsCorrect(edImportDirErrorState.Text, false)) {
                if (showMessage) MsgBox.Show(string.Format(EvreTix.Properties.Resources.ErrPathIsInvalid, " збереження помилкових виписок"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                edImportDirErrorState.Focus();
                return false;
            }
            if (!CheckPathIsCorrect(edImportDirOkState.Text, false)) {
                if (showMessage) MsgBox.Show(string.Format(EvreTix.Properties.Resources.ErrPathIsInvalid, " збереження успішно імпортованих виписок"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                edImportDirOkState.Focus();
                return false;
            }
            // A template counts as chosen only if both the shown name and the charcode in Tag are
            // non-empty.
            if ((string.IsNullOrEmpty(edTemplate.Text)) || (string.IsNullOrEmpty(edTemplate.Tag.ToString()))) {
                if (showMessage) MsgBox.Show("Неправильно вказано шаблон первинного документа для створення", MessageBoxButtons.OK, MessageBoxIcon.Error);
                edTemplate.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only checks that DirectoryInfo can be constructed from the text. A well-formed path to a
        /// folder that does not exist passes, and one that makes the constructor throw fails.
        /// </summary>
        private bool CheckPathIsCorrect(string path, bool emptyPathAllowed) {
            if (string.IsNullOrEmpty(path))
                return emptyPathAllowed;

            DirectoryInfo directoryInfo = null;
            try {
                directoryInfo = new DirectoryInfo(path);
            } catch {
            }

            return directoryInfo != null;
        }
        bool _HideCalendar;
        public bool HideCalendar {
            get { return _HideCalendar; }
            // Hiding clears the activation fields of the settings. Setting the property back to
            // false only stores the flag: it neither shows the placement again nor restores the
            // cleared values.
            set {
                _HideCalendar = value;
                if (value) {
                    ucActivationPlacement.Visible = false;
                    _Sett.ActivationDays = null;
                    _Sett.ActivationStart = null;
                    _Sett.ActivationEnd = null;
                }
            }
        }

        private void UCAutoImpBankSt_Load(object sender, EventArgs e) {
            // When EnableChangeImpPath is false the source folder editor is disabled, and
            // ValidateControls also skips that folder.
            if (!EnableChangeImpPath) edImportDirNameState.Enabled = false;
            panelOpt.Visible = EnableOptionImport;
            panelOpt.Enabled = EnableOptionImport;
        }

        public bool EnableChangeImpPath = true;
        /// <summary>
        /// With the mode selector enabled, choosing index 1 (folder import) enables the source
        /// folder editor and its validation. Index 0 (manual import) disables both.
        /// </summary>
        private void ultraOptionSet1_ValueChanged(object sender, EventArgs e) {
            if (EnableOptionImport) {
                EnableChangeImpPath = edImportDirNameState.Enabled = _importFormDir;
            }
        }
    }
}
