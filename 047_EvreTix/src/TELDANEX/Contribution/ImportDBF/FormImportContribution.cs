/*
 * Lets the user pick a code page, an import folder and up to five DBF files for tables 5 to 9,
 * then returns the resolved file paths and the code page. On load the saved code page and folder
 * are read from the per-form user config. Each change of the folder text clears the five file
 * boxes and refills them from files in that folder that match fixed name masks. The browse buttons
 * can then override single boxes. OK closes the form only when at least one box is filled and
 * every filled box points to an existing file; the code page and folder are then saved and
 * CallFormImportContribution turns the box texts into full paths.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.TELDANEX.Contribution.ImportDBF
{
    public partial class FormImportContribution : FormZBase
    {
        DateTime PerDate;

        /// <summary>
        /// Keys in the dictionary that UserConfig stores under this form's type name: the code page
        /// index and the import folder.
        /// </summary>
        readonly string SETK_COD = "Coding";
        readonly string SETK_PATH = "Path";
        /// <summary>
        /// Current import folder, shared by auto-detection and by the folder and file dialogs as
        /// their start location; it is set from config, from the folder dialog and on every folder
        /// text change.
        /// </summary>
        string teldanexPath = string.Empty;
        /// <summary>
        /// Each TblNPath holds the full name last picked in that box's file dialog, so reopening
        /// the dialog preselects it; typing or auto-detection in the box does not update it.
        /// </summary>
        string Tbl5Path = string.Empty;
        string Tbl6Path = string.Empty;
        string Tbl7Path = string.Empty;
        string Tbl8Path = string.Empty;
        string Tbl9Path = string.Empty;
        string Tbl10Path = string.Empty;

        public FormImportContribution()
        {
            InitializeComponent();
            if (Globals.InteropMode != PrgInteropMode.Mixed)
            {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubtnCancel });
            }
        }

        /// <summary>
        /// Returns true only on OK. dbfPath always has five slots: index 0 to 4 hold tables 5 to 9,
        /// with an empty string for an empty box. On cancel the five slots stay null. The code page
        /// is the combo index (0 WIN 1251, 1 DOS 866, 2 DOS 866 UKR) cast directly to CodePage, so
        /// the item order must match that enum.
        /// </summary>
        public static bool CallFormImportContribution(DateTime PerDate, out string[] dbfPath, out CodePage codePage)
        {
            dbfPath = new string[5];
            using (var fImp = new FormImportContribution())
            {
                fImp.PerDate = PerDate;
                if (fImp.ShowDialog() == DialogResult.OK)
                {
                    // Paths are resolved against the folder text as it stands when the dialog
                    // closes.
                    dbfPath[0] = fImp.GetPath(fImp.utxtTbl5.Text, fImp.utxtImportDir.Text);
                    dbfPath[1] = fImp.GetPath(fImp.utxtTbl6.Text, fImp.utxtImportDir.Text);
                    dbfPath[2] = fImp.GetPath(fImp.utxtTbl7.Text, fImp.utxtImportDir.Text);
                    dbfPath[3] = fImp.GetPath(fImp.utxtTbl8.Text, fImp.utxtImportDir.Text);
                    dbfPath[4] = fImp.GetPath(fImp.utxtTbl9.Text, fImp.utxtImportDir.Text);
                    codePage = (CodePage)fImp.uceCodePage.SelectedIndex;
                    return true;
                }
                codePage = (CodePage)fImp.uceCodePage.SelectedIndex;
                return false;
            }
        }

        /// <summary>
        /// Empty input gives an empty string. Text without a backslash is joined to the folder:
        /// "J3040501.DBF" with "C:\Imp" gives "C:\Imp\J3040501.DBF". Text with any backslash, such
        /// as "sub\a.DBF", is returned unchanged and is not joined.
        /// </summary>
        string GetPath(string path, string importDir)
        {
            int findSlash = path.IndexOf(@"\");
            string str_Filepath = string.Empty;
            if (!string.IsNullOrEmpty(path))
            {
                if (findSlash == -1)
                {
                    str_Filepath = Path.Combine(importDir, path);
                }
                else
                {
                    str_Filepath = path;
                }                
            }
            return str_Filepath;
        }

        /// <summary>
        /// ubtnOk has no DialogResult of its own, so each early return keeps the form open; it
        /// closes only when DialogResult is set at the end.
        /// </summary>
        private void ubtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(utxtTbl5.Text) && string.IsNullOrEmpty(utxtTbl6.Text) &&
                string.IsNullOrEmpty(utxtTbl7.Text) && string.IsNullOrEmpty(utxtTbl8.Text) &&
                string.IsNullOrEmpty(utxtTbl9.Text))
            {
                MsgBox.Show(Properties.MonthPers.NoFilesForImport, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the text editors in this group box are checked, which are the five table boxes;
            // the labels are skipped.
            foreach (Control _cl in ultraGroupBox2.Controls)
            {
                if (_cl is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                {
                    Infragistics.Win.UltraWinEditors.UltraTextEditor utxt = _cl as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                    // A non-empty box passes if the file exists at the path that GetPath produces
                    // for it.
                    if (!string.IsNullOrEmpty(utxt.Text) && !File.Exists(GetPath(utxt.Text, utxtImportDir.Text)))
                    {
                        MsgBox.Show(Properties.MonthPers.FileNotFind, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        utxt.Focus();
                        return;
                    }
                }
            }
            // Settings are saved only after validation passes. Cancel saves nothing.
            SaveConfig();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The ref arguments keep the caller's values when a key is missing or the stored code page
        /// is not an integer.
        /// </summary>
        void LoadConfig(ref int coding, ref string path)
        {
            var cfg = UserConfig.GetConfig(this.GetType().Name);
            int cd = 0;
            if (cfg.ContainsKey(SETK_COD) && Int32.TryParse(cfg[SETK_COD], out cd))
            {
                coding = cd;
            }            
            if (cfg.ContainsKey(SETK_PATH))
            {
                path = cfg[SETK_PATH];
            }
        }

        /// <summary>
        /// Both keys are written, added or overwritten, and then saved together. An empty folder
        /// text is saved as well.
        /// </summary>
        void SaveConfig()
        {
            var cfg = UserConfig.GetConfig(this.GetType().Name);
            if (!cfg.ContainsKey(SETK_COD))
            {
                cfg.Add(SETK_COD, uceCodePage.SelectedIndex.ToString());
            }
            else
            {
                cfg[SETK_COD] = uceCodePage.SelectedIndex.ToString();
            }
            if (!cfg.ContainsKey(SETK_PATH))
            {
                cfg.Add(SETK_PATH, utxtImportDir.Text);
            }
            else
            {
                cfg[SETK_PATH] = utxtImportDir.Text;
            }
            UserConfig.SaveConfig(this.GetType().Name, cfg);
        }

        private void utxtImportDir_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The buttons are told apart by the keys set in the designer. Assigning the folder
            // text fires ValueChanged, which reruns detection.
            if (e.Button.Key.Equals("btnShow"))
            {
                var openFd = new System.Windows.Forms.FolderBrowserDialog();
                if (!string.IsNullOrEmpty(teldanexPath))
                {
                    openFd.SelectedPath = teldanexPath;
                }
                if (openFd.ShowDialog(this) == DialogResult.OK)
                {
                    utxtImportDir.Text = teldanexPath = openFd.SelectedPath;
                }
            }
            else if (e.Button.Key.Equals("btnDel"))
            {
                // Clearing the folder also clears the five file boxes through ValueChanged, and
                // detection then stops because the folder is empty.
                utxtImportDir.Text = string.Empty;
            }
        }

        /// <summary>
        /// Searches only the top level of the folder and takes the first element GetFiles returns
        /// when several files match the mask.
        /// </summary>
        bool GetDBFFile(DirectoryInfo directoryInfo, string fileNameMask, out FileInfo fileInfo)
        {
            var dbfFilesExpStr = directoryInfo.GetFiles(fileNameMask);
            if (dbfFilesExpStr.Length > 0)
            {
                fileInfo = dbfFilesExpStr[0];
                return true;
            }
            else
            {
                fileInfo = null;
                return false;
            }
        }

        /// <summary>
        /// Tries three mask sets in order. Within a set, the mask at position i fills box i, for
        /// tables 5 to 9. The search stops after the first set with any match, so a partly matched
        /// set leaves its other boxes empty and later sets are not tried.
        /// </summary>
        void GetDBFFiles()
        {
            var isContributionFromStr = false;
            string[][] FileNameStr = new string[][]
            {
                new string[]{"?30405??.DBF", "?30406??.DBF", "?30407??.DBF", "?30408??.DBF", "?30409??.DBF"},
                new string[]{"?30T405.DBF", "?30T406.DBF", "?30T407.DBF", "?30T408.DBF", "?30T409.DBF"},
                new string[]{"E04T05?.DBF", "E04T06?.DBF", "E04T07?.DBF", "E04T08?.DBF", "E04T09?.DBF"},
            };

            var controls = new Infragistics.Win.UltraWinEditors.UltraTextEditor[]
            {   utxtTbl5, utxtTbl6, utxtTbl7, utxtTbl8, utxtTbl9 };

            // With no folder, or a folder that does not exist, the boxes stay empty as the caller
            // left them.
            if (string.IsNullOrEmpty(teldanexPath))
            {
                return;
            }

            DirectoryInfo directoryInfo = new DirectoryInfo(teldanexPath);
            if (!directoryInfo.Exists)
            {
                return;
            }

            foreach (var fileNameArr in FileNameStr)
            {
                for (var i = 0; i < fileNameArr.Length; i++)
                {
                    var fileName = fileNameArr[i];
                    // A leading '?' becomes "J" when Globals.IsCurrFirmJur is true and "F"
                    // otherwise; "?30T405.DBF" becomes "J30T405.DBF". The remaining '?' stay as
                    // one-character wildcards. Masks in the third set begin with 'E' and are not
                    // changed.
                    if (fileName[0] == '?')
                    {
                        fileName = (Globals.IsCurrFirmJur ? "J" : "F") +
                            fileName.Substring(1);
                    }
                    FileInfo fileInfo;
                    if (GetDBFFile(directoryInfo,
                                   fileName,
                                   out fileInfo))
                    {
                        // Only the bare file name is stored, so GetPath later joins it to the
                        // folder.
                        controls[i].Text = fileInfo.Name;
                        isContributionFromStr = true;
                    }
                }
                if (isContributionFromStr)
                {
                    break;
                }
            }            
        }

        /// <summary>
        /// The dialog opens in the import folder and preselects the last pick. Its result is a full
        /// path, so GetPath returns it unchanged and the file may lie outside the folder.
        /// </summary>
        private void utxtTbl5_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var openFd = new OpenFileDialog();
            openFd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFd.InitialDirectory = teldanexPath;
            }
            if (!string.IsNullOrEmpty(Tbl5Path))
            {
                openFd.FileName = Tbl5Path;
            }
            if (openFd.ShowDialog(this) == DialogResult.OK)
            {
                utxtTbl5.Text = Tbl5Path = openFd.FileName;
            }
        }

        /// <summary>
        /// Works like the table 5 handler, with the table 6 box and Tbl6Path.
        /// </summary>
        private void utxtTbl6_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var openFd = new OpenFileDialog();
            openFd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFd.InitialDirectory = teldanexPath;
            }
            if (!string.IsNullOrEmpty(Tbl6Path))
            {
                openFd.FileName = Tbl6Path;
            }
            if (openFd.ShowDialog(this) == DialogResult.OK)
            {
                utxtTbl6.Text = Tbl6Path = openFd.FileName;
            }
        }

        /// <summary>
        /// Works like the table 5 handler, with the table 7 box and Tbl7Path.
        /// </summary>
        private void utxtTbl7_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var openFd = new OpenFileDialog();
            openFd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFd.InitialDirectory = teldanexPath;
            }
            if (!string.IsNullOrEmpty(Tbl7Path))
            {
                openFd.FileName = Tbl7Path;
            }
            if (openFd.ShowDialog(this) == DialogResult.OK)
            {
                utxtTbl7.Text = Tbl7Path = openFd.FileName;
            }
        }

        /// <summary>
        /// Works like the table 5 handler, with the table 8 box and Tbl8Path.
        /// </summary>
        private void utxtTbl8_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var openFd = new OpenFileDialog();
            openFd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFd.InitialDirectory = teldanexPath;
            }
            if (!string.IsNullOrEmpty(Tbl8Path))
            {
                openFd.FileName = Tbl8Path;
            }
            if (openFd.ShowDialog(this) == DialogResult.OK)
            {
                utxtTbl8.Text = Tbl8Path = openFd.FileName;
            }
        }

        /// <summary>
        /// Works like the table 5 handler, with the table 9 box and Tbl9Path.
        /// </summary>
        private void utxtTbl9_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var openFd = new OpenFileDialog();
            openFd.Filter = Properties.MonthPers.MonthPersDBFImportFiles;
            if (!string.IsNullOrEmpty(teldanexPath))
            {
                openFd.InitialDirectory = teldanexPath;
            }
            if (!string.IsNullOrEmpty(Tbl9Path))
            {
                openFd.FileName = Tbl9Path;
            }
            if (openFd.ShowDialog(this) == DialogResult.OK)
            {
                utxtTbl9.Text = Tbl9Path = openFd.FileName;
            }
        }

        private void FormImportContribution_Load(object sender, EventArgs e)
        {
            int coding = 0;
            // teldanexPath is overwritten only when a saved path exists. Otherwise it keeps its empty
            // initial value.
            LoadConfig(ref coding, ref teldanexPath);
            // Without a saved value the index stays 0, the first item, WIN 1251.
            uceCodePage.SelectedIndex = coding;
            // When this changes the text, ValueChanged runs and the boxes are filled from the
            // saved folder.
            utxtImportDir.Text = teldanexPath;
        }

        /// <summary>
        /// Runs on every change of the folder text, including each typed character, so files picked
        /// by hand are discarded whenever the folder changes.
        /// </summary>
        private void utxtImportDir_ValueChanged(object sender, EventArgs e)
        {
            utxtTbl5.Text = string.Empty;
            utxtTbl6.Text = string.Empty;
            utxtTbl7.Text = string.Empty;
            utxtTbl8.Text = string.Empty;
            utxtTbl9.Text = string.Empty;
            // teldanexPath must be updated before GetDBFFiles runs, because the detection reads the
            // folder from this field.
            teldanexPath = utxtImportDir.Text;
            GetDBFFiles();
        }

    }
}
