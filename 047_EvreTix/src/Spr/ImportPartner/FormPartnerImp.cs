/*
 * Collects the locations of up to nine DBF partner files and a code page from the user, and hands
 * them back to the caller. CallFormPartnerImp shows the form modally. The user either picks a
 * folder, which clears every file field and refills each one whose standard file name exists
 * there, or picks single files through each field's own file dialog. The OK button requires the
 * partner field and checks that every filled field names an existing file before closing with OK.
 * CallFormPartnerImp then turns each field into a full path with GetPath and maps the combo index
 * to a code page number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

using Common;
using Common.UI;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitClientInterface;
using ZvitInterface;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraEditors;

namespace EvreTix.Spr.ImportPartner {
    /// <summary>
    /// Форма з вбір файлів для імпорту.
    /// </summary>
    public class FormPartnerImp : FormZBase {
        /// <summary>
        /// Container for designer components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UltraGroupBox ultraGroupBox2;

        /// <summary>
        /// Folder field, read-only, so only its btnShow and btnDel buttons change it; its text is
        /// the base that bare file names are resolved against.
        /// </summary>
        private UltraTextEditor utxtImportDir;

        private UltraGroupBox ultraGroupBox1;

        private UltraTextEditor utxtAdr;

        private UltraTextEditor utxtPartner;

        private UltraLabel ultraLabel2;

        private UltraLabel ultraLabel1;

        private UltraTextEditor utxtHistory;

        private UltraLabel ultraLabel5;

        private UltraTextEditor utxtBnk;

        private UltraTextEditor utxtTel;

        private UltraLabel ultraLabel3;

        private UltraLabel ultraLabel4;

        private UltraLabel ultraLabel6;

        /// <summary>
        /// Code page choice; CallFormPartnerImp reads its three items by index, so their order in
        /// InitializeComponent fixes which number each one yields.
        /// </summary>
        private UltraComboEditor uceCP;
        private UltraTextEditor uteExtData;

        private UltraLabel ultraLabel7;

        /// <summary>
        /// Scroll panel holding the nine file editors and their labels; the OK check walks the text
        /// editors in its client area, so an editor placed outside it is not checked.
        /// </summary>
        private UltraPanel ultraPanel1;
        private UltraTextEditor uteContactsEmail;
        private UltraLabel ultraLabel8;
        private UltraTextEditor uteContactsTel;
        private UltraLabel ultraLabel9;
        private UltraTextEditor uteContacts;
        private UltraLabel ultraLabel10;
        private SimpleButton ubtnOK;
        private SimpleButton ubtnCancel;

        /// <summary>
        /// Folder last confirmed in the folder dialog. It seeds the initial directory of every file
        /// dialog. Only the folder dialog sets it.
        /// </summary>
        private string expPath = string.Empty;

        /// <summary>
        /// Last full path chosen in each field's own file dialog, used to preselect the file name
        /// when that dialog opens again. The folder dialog clears only the texts, not these fields,
        /// so a file dialog can still preselect a file from the earlier folder.
        /// </summary>
        private string PartnerPath = string.Empty;
        private string AdrPath = string.Empty;
        private string TelPath = string.Empty;
        private string BnkPath = string.Empty;
        private string HistoryPath = string.Empty;
        private string ExtDataFilePath = string.Empty;

        private string ContactsPath = string.Empty;
        private string ContactsTelPath = string.Empty;
        private string ContactsEmailPath = string.Empty;

        /// <summary>
        /// Builds the controls and sets the default code page item.
        /// </summary>
        public FormPartnerImp() {
            this.InitializeComponent();

            // Restyles the cancel button except when the program runs in WebViewForm interop mode.
            if (Globals.InteropMode != PrgInteropMode.WebViewForm)
                CustomControls.SetButtonsStyle(new SimpleButton[] { ubtnCancel });

            // Index 1 maps to code page 1251 in CallFormPartnerImp, so that is the result when the
            // user leaves the combo alone.
            uceCP.SelectedIndex = 1;
        }

        /// <summary>
        /// Shows the form modally and returns true only when it closes with OK. On true, dbfPath
        /// holds nine entries in this order: utxtPartner, utxtAdr, utxtTel, utxtBnk, utxtHistory,
        /// uteExtData, uteContacts, uteContactsTel, uteContactsEmail. A blank field gives an empty
        /// string. On false, dbfPath holds nine nulls and codepage is -1.
        /// </summary>
        static public bool CallFormPartnerImp(out string[] dbfPath,out int codepage)
        {
            // Allocated before the dialog so the out parameter is assigned on both paths.
            dbfPath = new string[9];

            // All values are read inside the using block while the controls still exist; the form
            // is disposed on return.
            using (FormPartnerImp uform = new FormPartnerImp()) {

                DialogResult dlgResult = uform.ShowDialog();

                if (dlgResult == DialogResult.OK) {
                    // Each field is resolved against the folder text. For example, with folder
                    // C:\Imp the bare name PARTNER.DBF becomes C:\Imp\PARTNER.DBF, while a full
                    // path picked in a file dialog stays as it is.
                    dbfPath[0] = uform.GetPath(uform.utxtPartner.Text, uform.utxtImportDir.Text);
                    dbfPath[1] = uform.GetPath(uform.utxtAdr.Text, uform.utxtImportDir.Text);
                    dbfPath[2] = uform.GetPath(uform.utxtTel.Text, uform.utxtImportDir.Text);
                    dbfPath[3] = uform.GetPath(uform.utxtBnk.Text, uform.utxtImportDir.Text);
                    dbfPath[4] = uform.GetPath(uform.utxtHistory.Text, uform.utxtImportDir.Text);
                    dbfPath[5] = uform.GetPath(uform.uteExtData.Text, uform.utxtImportDir.Text);
                    dbfPath[6] = uform.GetPath(uform.uteContacts.Text, uform.utxtImportDir.Text);
                    dbfPath[7] = uform.GetPath(uform.uteContactsTel.Text, uform.utxtImportDir.Text);
                    dbfPath[8] = uform.GetPath(uform.uteContactsEmail.Text, uform.utxtImportDir.Text);
                    // Item 0 gives 866, item 1 gives 1251, item 2 gives -1, and any other index,
                    // including -1 when nothing is selected, falls back to 1251.
                    switch(Convert.ToInt32(uform.uceCP.SelectedIndex)) {
                        case 0: codepage = 866; break;
                        case 1: codepage = 1251; break;
                        case 2: codepage = -1; break;
                        default:codepage = 1251; break;
                    }

                    return true;
                }
                else {
                    // Cancel reports -1 as the code page, the same value as item 2, so callers
                    // must check the return value first.
                    codepage = -1;
                    return false;
                }
            }
        }/* CallFormPartnerImp() */

        /// <summary>
        /// Returns an empty string for an empty path. A text without a backslash is treated as a
        /// bare name inside importDir and joined to it with Path.Combine; with an empty importDir,
        /// Path.Combine returns the bare name alone. Any text containing a backslash is returned
        /// unchanged, so a relative path such as sub\A.DBF is not joined to the folder.
        /// </summary>
        private string GetPath(string path, string importDir) {
            int idx = path.IndexOf("\\");
            string value = string.Empty;

            if (!string.IsNullOrEmpty(path)) {
                if (idx == -1)
                    value = System.IO.Path.Combine(importDir, path);
                else
                    value = path;
            };

            return value;
        }

        #region EditorButtonClick

        /// <summary>
        /// Handles the partner field's buttons. On show, it opens a file dialog with the import
        /// file filter, starting in the last confirmed folder and preselecting the last file chosen
        /// here; on OK the full file name goes into both the field and PartnerPath. On del, both
        /// are cleared. The keys show and del must match the editor button keys set in
        /// InitializeComponent.
        /// </summary>
        private void utxtPartner_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.PartnerPath))
                        ofd.FileName = this.PartnerPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        // The chained assignment keeps the text and the stored path equal after a
                        // pick.
                        this.PartnerPath = this.utxtPartner.Text = ofd.FileName;
                    }
                    break;
                case "del":
                    this.PartnerPath = this.utxtPartner.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }/* utxtPartner_EditorButtonClick() */

        /// <summary>
        /// Same show and del handling as the partner field, for utxtAdr and AdrPath.
        /// </summary>
        private void utxtAdr_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.AdrPath))
                        ofd.FileName = this.AdrPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.AdrPath= this.utxtAdr.Text = ofd.FileName;
                    }
                    break;
                case "del":
                    this.AdrPath = this.utxtAdr.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }/* utxtAdr_EditorButtonClick() */

        /// <summary>
        /// Same show and del handling, for utxtTel and TelPath.
        /// </summary>
        private void utxtTel_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.TelPath))
                        ofd.FileName = this.TelPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.TelPath= this.utxtTel.Text = ofd.FileName;
                    }
                    break;
                case "del":
                    this.TelPath = this.utxtTel.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }/* utxtTel_EditorButtonClick() */

        /// <summary>
        /// Same show and del handling, for utxtBnk and BnkPath.
        /// </summary>
        private void utxtBnk_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.BnkPath))
                        ofd.FileName = this.BnkPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.BnkPath= this.utxtBnk.Text = ofd.FileName;
                    }
                    break;
                case "del":
                    this.BnkPath = this.utxtBnk.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }/* utxtBnk_EditorButtonClick() */

        /// <summary>
        /// Validates before closing. The partner file is required, and every non-empty editor in
        /// the panel must name an existing file. The first failure shows a message, focuses that
        /// editor and leaves the dialog open.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e) {

            #region Перевірка 

            // Only the partner field is required; the other eight may stay empty.
            if (string.IsNullOrEmpty(this.utxtPartner.Text)) {
                MsgBox.Show(this, Properties.MonthPers.NoFilesForImport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            };

            foreach (Control ctrl in this.ultraPanel1.ClientArea.Controls) {
                if ((ctrl) is UltraTextEditor) {
                    UltraTextEditor ute = (ctrl) as UltraTextEditor;

                    // An entry passes if either its resolved path or its raw text exists as a
                    // file. Example: folder C:\Imp with text PARTNER.DBF checks C:\Imp\PARTNER.DBF
                    // and also PARTNER.DBF relative to the current directory.
                    if (!string.IsNullOrEmpty(ute.Text) && (!(System.IO.File.Exists(this.GetPath(ute.Text, this.utxtImportDir.Text)) || System.IO.File.Exists(ute.Text)))) {

                        MsgBox.Show(this, Properties.MonthPers.FileNotFind, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ute.Focus();
                        return;
                    }
                }
            }


            #endregion

            // Setting DialogResult on a modal form closes it, and ShowDialog in CallFormPartnerImp
            // then returns OK.
            this.DialogResult = DialogResult.OK;
        }/* ubtnOK_Click() */

        #endregion

        /// <summary>
        /// Handles the folder field's buttons, whose keys are btnShow and btnDel rather than show
        /// and del.
        /// </summary>
        private void utxtImportDir_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "btnShow":
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    if (!string.IsNullOrEmpty(this.expPath))
                        fbd.SelectedPath = this.expPath;

                    // Cancelling the folder dialog leaves every field as it was.
                    if (fbd.ShowDialog(this) == DialogResult.OK) {
                        // The fields are cleared before the new folder is stored, so no name from
                        // the earlier folder survives next to the new one.
                        this.utxtPartner.Text = string.Empty;
                        this.utxtAdr.Text = string.Empty;
                        this.utxtTel.Text = string.Empty;
                        this.utxtBnk.Text = string.Empty;
                        this.utxtHistory.Text = string.Empty;
                        this.uteExtData.Text = string.Empty;
                        this.uteContacts.Text = string.Empty;
                        this.uteContactsTel.Text = string.Empty;
                        this.uteContactsEmail.Text = string.Empty;

                        // expPath changes only here, so later file dialogs open in this folder.
                        this.utxtImportDir.Text = this.expPath = fbd.SelectedPath;
                    }
                    else
                        break;

                    // Bare names are filled in, not full paths; GetPath and the OK check resolve
                    // them against the folder field. The position of each name must match the
                    // dbfPath index of the same file.
                    string[] files = new string[] { "PARTNER.DBF", "PARTNADR.DBF", "PARTNTEL.DBF", "PARTNBNK.DBF", "PHISTORY.DBF", "PEXT.DBF","PARTNCONTACT.DBF","PARTNCONTACTTEL.DBF","PARTNCONTACTEMAIL.DBF" };

                    // This lookup runs only after a new folder is confirmed, on the fields
                    // cleared above.
                    string file = System.IO.Path.Combine(this.expPath, files[0]);
                    // File.Exists decides each field on its own; a missing file leaves that field
                    // empty.
                    if (System.IO.File.Exists(file))
                        this.utxtPartner.Text = files[0];

                    file = System.IO.Path.Combine(this.expPath, files[1]);
                    if (System.IO.File.Exists(file))
                        this.utxtAdr.Text = files[1];

                    file = System.IO.Path.Combine(this.expPath, files[2]);
                    if (System.IO.File.Exists(file))
                        this.utxtTel.Text = files[2];

                    file = System.IO.Path.Combine(this.expPath, files[3]);
                    if (System.IO.File.Exists(file))
                        this.utxtBnk.Text = files[3];

                    file = System.IO.Path.Combine(this.expPath, files[4]);
                    if (System.IO.File.Exists(file))
                        this.utxtHistory.Text = files[4];

                    file = System.IO.Path.Combine(this.expPath, files[5]);
                    if (System.IO.File.Exists(file))
                        this.uteExtData.Text = files[5];

                    file = System.IO.Path.Combine(this.expPath, files[6]);
                    if (System.IO.File.Exists(file))
                        this.uteContacts.Text = files[6];

                    file = System.IO.Path.Combine(this.expPath, files[7]);
                    if (System.IO.File.Exists(file))
                        this.uteContactsTel.Text = files[7];

                    file = System.IO.Path.Combine(this.expPath, files[8]);
                    if (System.IO.File.Exists(file))
                        this.uteContactsEmail.Text = files[8];

                    break;
                // Clears the texts but not expPath, so file dialogs still open in the old folder.
                case "btnDel":
                    this.utxtImportDir.Text = string.Empty;
                    this.utxtPartner.Text = string.Empty;
                    this.utxtAdr.Text = string.Empty;
                    this.utxtTel.Text = string.Empty;
                    this.utxtBnk.Text = string.Empty;
                    this.utxtHistory.Text = string.Empty;
                    this.uteExtData.Text = string.Empty;
                    this.uteContacts.Text = string.Empty;
                    this.uteContactsTel.Text = string.Empty;
                    this.uteContactsEmail.Text = string.Empty;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same show and del handling, for utxtHistory and HistoryPath. The chained assignment runs
        /// from path to text here, with the same result.
        /// </summary>
        private void utxtHistory_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.HistoryPath))
                        ofd.FileName = this.HistoryPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.utxtHistory.Text = this.HistoryPath = ofd.FileName;
                    }
                    break;
                case "del":
                    this.utxtHistory.Text = this.HistoryPath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serves uteExtData only, as wired in InitializeComponent, and stores the pick in
        /// ExtDataFilePath.
        /// </summary>
        private void editor_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.ExtDataFilePath))
                        ofd.FileName = this.ExtDataFilePath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.uteExtData.Text = this.ExtDataFilePath = ofd.FileName;
                    }
                    break;
                case "del":
                    this.uteExtData.Text = this.ExtDataFilePath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same show and del handling, for uteContacts and ContactsPath.
        /// </summary>
        private void uteContacts_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.ContactsPath))
                        ofd.FileName = this.ContactsPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.uteContacts.Text = this.ContactsPath = ofd.FileName;
                    }
                    break;
                case "del":
                    this.uteContacts.Text = this.ContactsPath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same show and del handling, for uteContactsTel and ContactsTelPath.
        /// </summary>
        private void uteContactsTel_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.ContactsTelPath))
                        ofd.FileName = this.ContactsTelPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.uteContactsTel.Text = this.ContactsTelPath = ofd.FileName;
                    }
                    break;
                case "del":
                    this.uteContactsTel.Text = this.ContactsTelPath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same show and del handling, for uteContactsEmail and ContactsEmailPath.
        /// </summary>
        private void uteContactsEmail_EditorButtonClick(object sender, EditorButtonEventArgs e) {
            switch (e.Button.Key) {
                case "show":
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
                    if (!string.IsNullOrEmpty(this.expPath))
                        ofd.InitialDirectory = this.expPath;
                    if (!string.IsNullOrEmpty(this.ContactsEmailPath))
                        ofd.FileName = this.ContactsEmailPath;

                    if (ofd.ShowDialog(this) == DialogResult.OK) {
                        this.uteContactsEmail.Text = this.ContactsEmailPath = ofd.FileName;
                    }
                    break;
                case "del":
                    this.uteContactsEmail.Text = this.ContactsEmailPath = string.Empty;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }/* Dispose() */

        /// <summary>
        /// Creates and lays out the controls from the form's resources and wires each editor's
        /// button event to its handler. Each file editor gets buttons keyed show and del, and the
        /// folder editor gets btnShow and btnDel; these keys must match the strings the handlers
        /// switch on. ubtnOK is the accept button, so Enter runs the validation. ubtnCancel is the
        /// cancel button with DialogResult Cancel, so Esc or a click closes the form without
        /// validation.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent() {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("btnShow");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPartnerImp));
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("btnDel");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtImportDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.uteContactsEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.uteContactsTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.uteContacts = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uteExtData = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPartner = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtHistory = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtAdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtBnk = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.uceCP = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ubtnOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteContactsEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteContactsTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteContacts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExtData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPartner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBnk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCP)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.utxtImportDir);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // utxtImportDir
            // 
            editorButton1.Key = "btnShow";
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton2.Key = "btnDel";
            resources.ApplyResources(editorButton2, "editorButton2");
            this.utxtImportDir.ButtonsRight.Add(editorButton1);
            this.utxtImportDir.ButtonsRight.Add(editorButton2);
            resources.ApplyResources(this.utxtImportDir, "utxtImportDir");
            this.utxtImportDir.Name = "utxtImportDir";
            this.utxtImportDir.ReadOnly = true;
            this.utxtImportDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtImportDir_EditorButtonClick);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraPanel1);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.AutoScroll = true;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.uteContactsEmail);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel8);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteContactsTel);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel9);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteContacts);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel10);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.uteExtData);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel7);
            this.ultraPanel1.ClientArea.Controls.Add(this.utxtPartner);
            this.ultraPanel1.ClientArea.Controls.Add(this.utxtHistory);
            this.ultraPanel1.ClientArea.Controls.Add(this.utxtAdr);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanel1.ClientArea.Controls.Add(this.utxtBnk);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel1.ClientArea.Controls.Add(this.utxtTel);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // uteContactsEmail
            // 
            editorButton3.Key = "show";
            resources.ApplyResources(editorButton3, "editorButton3");
            editorButton4.Key = "del";
            resources.ApplyResources(editorButton4, "editorButton4");
            this.uteContactsEmail.ButtonsRight.Add(editorButton3);
            this.uteContactsEmail.ButtonsRight.Add(editorButton4);
            resources.ApplyResources(this.uteContactsEmail, "uteContactsEmail");
            this.uteContactsEmail.Name = "uteContactsEmail";
            this.uteContactsEmail.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteContactsEmail_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // uteContactsTel
            // 
            editorButton5.Key = "show";
            resources.ApplyResources(editorButton5, "editorButton5");
            editorButton6.Key = "del";
            resources.ApplyResources(editorButton6, "editorButton6");
            this.uteContactsTel.ButtonsRight.Add(editorButton5);
            this.uteContactsTel.ButtonsRight.Add(editorButton6);
            resources.ApplyResources(this.uteContactsTel, "uteContactsTel");
            this.uteContactsTel.Name = "uteContactsTel";
            this.uteContactsTel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteContactsTel_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // uteContacts
            // 
            editorButton7.Key = "show";
            resources.ApplyResources(editorButton7, "editorButton7");
            editorButton8.Key = "del";
            resources.ApplyResources(editorButton8, "editorButton8");
            this.uteContacts.ButtonsRight.Add(editorButton7);
            this.uteContacts.ButtonsRight.Add(editorButton8);
            resources.ApplyResources(this.uteContacts, "uteContacts");
            this.uteContacts.Name = "uteContacts";
            this.uteContacts.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uteContacts_EditorButtonClick);
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // uteExtData
            // 
            editorButton9.Key = "show";
            resources.ApplyResources(editorButton9, "editorButton9");
            editorButton10.Key = "del";
            resources.ApplyResources(editorButton10, "editorButton10");
            this.uteExtData.ButtonsRight.Add(editorButton9);
            this.uteExtData.ButtonsRight.Add(editorButton10);
            resources.ApplyResources(this.uteExtData, "uteExtData");
            this.uteExtData.Name = "uteExtData";
            this.uteExtData.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.editor_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // utxtPartner
            // 
            editorButton11.Key = "show";
            resources.ApplyResources(editorButton11, "editorButton11");
            editorButton12.Key = "del";
            resources.ApplyResources(editorButton12, "editorButton12");
            this.utxtPartner.ButtonsRight.Add(editorButton11);
            this.utxtPartner.ButtonsRight.Add(editorButton12);
            resources.ApplyResources(this.utxtPartner, "utxtPartner");
            this.utxtPartner.Name = "utxtPartner";
            this.utxtPartner.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtPartner_EditorButtonClick);
            // 
            // utxtHistory
            // 
            editorButton13.Key = "show";
            resources.ApplyResources(editorButton13, "editorButton13");
            editorButton14.Key = "del";
            resources.ApplyResources(editorButton14, "editorButton14");
            this.utxtHistory.ButtonsRight.Add(editorButton13);
            this.utxtHistory.ButtonsRight.Add(editorButton14);
            resources.ApplyResources(this.utxtHistory, "utxtHistory");
            this.utxtHistory.Name = "utxtHistory";
            this.utxtHistory.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtHistory_EditorButtonClick);
            // 
            // utxtAdr
            // 
            editorButton15.Key = "show";
            resources.ApplyResources(editorButton15, "editorButton15");
            editorButton16.Key = "del";
            resources.ApplyResources(editorButton16, "editorButton16");
            this.utxtAdr.ButtonsRight.Add(editorButton15);
            this.utxtAdr.ButtonsRight.Add(editorButton16);
            resources.ApplyResources(this.utxtAdr, "utxtAdr");
            this.utxtAdr.Name = "utxtAdr";
            this.utxtAdr.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtAdr_EditorButtonClick);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // utxtBnk
            // 
            editorButton17.Key = "show";
            resources.ApplyResources(editorButton17, "editorButton17");
            editorButton18.Key = "del";
            resources.ApplyResources(editorButton18, "editorButton18");
            this.utxtBnk.ButtonsRight.Add(editorButton17);
            this.utxtBnk.ButtonsRight.Add(editorButton18);
            resources.ApplyResources(this.utxtBnk, "utxtBnk");
            this.utxtBnk.Name = "utxtBnk";
            this.utxtBnk.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtBnk_EditorButtonClick);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // utxtTel
            // 
            editorButton19.Key = "show";
            resources.ApplyResources(editorButton19, "editorButton19");
            editorButton20.Key = "del";
            resources.ApplyResources(editorButton20, "editorButton20");
            this.utxtTel.ButtonsRight.Add(editorButton19);
            this.utxtTel.ButtonsRight.Add(editorButton20);
            resources.ApplyResources(this.utxtTel, "utxtTel");
            this.utxtTel.Name = "utxtTel";
            this.utxtTel.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtTel_EditorButtonClick);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // uceCP
            // 
            this.uceCP.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.uceCP.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            resources.ApplyResources(this.uceCP, "uceCP");
            this.uceCP.Name = "uceCP";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOk.Appearance.Font")));
            this.ubtnOK.Appearance.Options.UseFont = true;
            this.ubtnOK.AutoWidthInLayoutControl = true;
            resources.ApplyResources(this.ubtnOK, "ubtnOK");
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // FormPartnerImp
            // 
            this.AcceptButton = this.ubtnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.uceCP);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraLabel6);
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FormPartnerImp";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImportDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uteContactsEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteContactsTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteContacts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteExtData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPartner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBnk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceCP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        }/* InitializeComponent() */
    }/* FormPartnerImp */
}
