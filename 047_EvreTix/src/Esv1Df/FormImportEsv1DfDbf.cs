/*
 * A modal dialog that collects a code page and up to sixteen DBF appendix file paths, and writes
 * them into a params object supplied by the caller. On load it restores the last encoding index
 * and folder from per-user config. Setting the folder text raises ValueChanged, which scans the
 * folder and fills the month-1 editors with the first file matching a mask that starts with J or
 * F. On OK, the editor texts are resolved to existing full paths. The dialog stays open if none
 * exist; otherwise it saves the encoding and folder and closes. teldanexPath holds the folder that
 * is shared by the scan and both pickers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Common.UI;

namespace EvreTix.Esv1Df {
   /// <summary>
   /// This class is used to import report appendices from DBF files.
   /// </summary>
   public partial class FormImportEsv1DfDbf : FormZBase {

      /// <summary>
      /// The caller's object, filled in place by ToImportParams; the caller reads the paths from it
      /// after CallFormImportContribution returns true.
      /// </summary>
      ImportEsv1DfDbfParams _ImportParams;

      /// <summary>
      /// Keys in the dictionary stored under this form's type name; LoadConfig and SaveConfig must
      /// use the same strings.
      /// </summary>
      readonly string SETK_COD = "Coding";
      readonly string SETK_PATH = "Path";

      /// <summary>
      /// The current import folder. It is set from config on load, from the folder dialog, and from
      /// every edit of utxtImportDir through ValueChanged.
      /// </summary>
      string teldanexPath = string.Empty;

      /// <summary>
      /// Constructs form for import of report appendices from files.
      /// </summary>
      public FormImportEsv1DfDbf(ImportEsv1DfDbfParams importParams) {

         _ImportParams = importParams;

         InitializeComponent();

         if (Globals.InteropMode != ZvitInterface.PrgInteropMode.Desktop) {
            CustomControls.SetButtonsStyle(ubtnCancel);
         }

         // When IsCurrFirmJur is false, the appendix 2 and 3 editors are disabled; GetDBFFiles
         // also skips auto-filling them in that case.
         if (!Globals.IsCurrFirmJur) {
            edDod2M1.Enabled = false;
            edDod2M2.Enabled = false;
            edDod2M3.Enabled = false;
            edDod3M1.Enabled = false;
            edDod3M2.Enabled = false;
            edDod3M3.Enabled = false;
         }
      }

      /// <summary>
      /// Calls form for import records and receives confirmation over import.
      /// </summary>
      public static bool CallFormImportContribution(ImportEsv1DfDbfParams importParams) {

         // Returns true only for OK, which only ubtnOk_Click sets, after at least one existing
         // file was found; Cancel and closing the window give false.
         using (FormImportEsv1DfDbf frm = new FormImportEsv1DfDbf(importParams)) {
            if (frm.ShowDialog() == DialogResult.OK)
               return true;
            else
               return false;
         }
      }

      void ToImportParams() {
         // The combo index is cast directly, so the item order (0, 1, 2) in the designer must line
         // up with the CodePage values.
         _ImportParams.Encoding = (ZvitInterface.CodePage)uceCodePage.SelectedIndex;
         _ImportParams.Dod1M1Path = GetPath(edDod1M1);
         _ImportParams.Dod1M2Path = GetPath(edDod1M2);
         _ImportParams.Dod1M3Path = GetPath(edDod1M3);
         _ImportParams.Dod2M1Path = GetPath(edDod2M1);
         _ImportParams.Dod2M2Path = GetPath(edDod2M2);
         _ImportParams.Dod2M3Path = GetPath(edDod2M3);
         _ImportParams.Dod3M1Path = GetPath(edDod3M1);
         _ImportParams.Dod3M2Path = GetPath(edDod3M2);
         _ImportParams.Dod3M3Path = GetPath(edDod3M3);
         _ImportParams.Dod4M1Path = GetPath(edDod4M1);
         _ImportParams.Dod4M2Path = GetPath(edDod4M2);
         _ImportParams.Dod4M3Path = GetPath(edDod4M3);
         // Appendix 5 has a single editor, so its path goes to Dod5Path with no month suffix.
         _ImportParams.Dod5Path = GetPath(edDod5M1);
         _ImportParams.Dod6M1Path = GetPath(edDod6M1);
         _ImportParams.Dod6M2Path = GetPath(edDod6M2);
         _ImportParams.Dod6M3Path = GetPath(edDod6M3);
      }

      /// <summary>
      /// GetPath yields null for any file that does not exist, so names of missing files count as
      /// empty here too.
      /// </summary>
      bool IsAllPathEmpty(){
         return string.IsNullOrEmpty(_ImportParams.Dod1M1Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod1M2Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod1M3Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod2M1Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod2M2Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod2M3Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod3M1Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod3M2Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod3M3Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod4M1Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod4M2Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod4M3Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod5Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod6M1Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod6M2Path) &&
                string.IsNullOrEmpty(_ImportParams.Dod6M3Path);
      }

      /// <summary>
      /// Text with no backslash is treated as a bare name and joined to the folder, for example
      /// "F05101A.DBF" with folder C:\In gives C:\In\F05101A.DBF; any text containing a backslash
      /// is used as given.
      /// </summary>
      string GetPath(UltraTextEditor editor) {

         string fileName = editor.Text;

         int pathDelimiter = fileName.IndexOf("\\");

         string fullPath = string.Empty;

         if (!string.IsNullOrEmpty(fileName)) {
            if (pathDelimiter == -1) {
               fullPath = System.IO.Path.Combine(utxtImportDir.Text, fileName);
            }
            else {
               fullPath = fileName;
            }
         }

         // File.Exists is false for an empty string, so an empty editor also returns null.
         if (System.IO.File.Exists(fullPath)) {
            return fullPath;
         }

         return null;
      }

      private void ubtnOk_Click(object sender, EventArgs e) {

         ToImportParams();

         // The params object has already been overwritten at this point, so a rejected OK still
         // leaves it holding nulls.
         if (IsAllPathEmpty()) {
            MsgBox.Show(MonthPers.NoFilesForImport, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return;
         }

         // Config is written only on a successful OK, so Cancel keeps the previously saved folder
         // and encoding.
         SaveConfig();
         this.DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// An argument is left unchanged if its key is missing or the stored code is not an integer,
      /// so the caller's defaults stand.
      /// </summary>
      void LoadConfig(ref int coding, ref string path) {

         Dictionary<string, string> d = UserConfig.GetConfig(this.GetType().Name);

         int e;
         if (d.ContainsKey(SETK_COD) && int.TryParse(d[SETK_COD], out e)) {
            coding = e;
         }

         if (d.ContainsKey(SETK_PATH)) {
            path = d[SETK_PATH];
         }
      }

      /// <summary>
      /// Only the two keys are updated inside the existing dictionary, so other entries saved under
      /// this form's name are kept.
      /// </summary>
      void SaveConfig() {

         Dictionary<string, string> d = UserConfig.GetConfig(this.GetType().Name);

         if (!d.ContainsKey(SETK_COD)) {
            d.Add(SETK_COD, uceCodePage.SelectedIndex.ToString());
         }
         else {
            d[SETK_COD] = uceCodePage.SelectedIndex.ToString();
         }

         if (!d.ContainsKey(SETK_PATH)) {
            d.Add(SETK_PATH, utxtImportDir.Text);
         }
         else {
            d[SETK_PATH] = utxtImportDir.Text;
         }

         UserConfig.SaveConfig(this.GetType().Name, d);
      }

      private void utxtImportDir_EditorButtonClick(object sender, EditorButtonEventArgs e) {

         // These keys must match the EditorButton keys set in InitializeComponent.
         if (e.Button.Key.Equals("btnShow")) {
            using (var fbd = new FolderBrowserDialog()) {
               if (!string.IsNullOrEmpty(teldanexPath)) {
                  fbd.SelectedPath = teldanexPath;
               }
               if (fbd.ShowDialog(this) == DialogResult.OK) {
                  // The folder is also written to teldanexPath here. The ValueChanged handler sets the
                  // same value again and rescans the folder.
                  this.utxtImportDir.Text = teldanexPath = fbd.SelectedPath;
               }
            }
         }
         else if (e.Button.Key.Equals("btnDel")) {
            // Clearing raises ValueChanged, which empties teldanexPath; GetDBFFiles then returns
            // early and leaves the file editors unchanged.
            utxtImportDir.Text = string.Empty;
         }
      }

      /// <summary>
      /// Takes the first match. Directory.GetFiles does not guarantee an order, so with several
      /// matching files which one is picked is not fixed.
      /// </summary>
      bool GetDBFFile(DirectoryInfo directoryInfo, string fileNameMask, out FileInfo fileInfo) {
         var files = directoryInfo.GetFiles(fileNameMask);

         if (files.Length > 0) {
            fileInfo = files[0];
            return true;
         }

         fileInfo = null;
         return false;

      }

      /// <summary>
      /// Only the month-1 editors are filled, and the month-2 and month-3 editors are never
      /// touched. A missing folder returns without clearing anything.
      /// </summary>
      void GetDBFFiles() {
         if (string.IsNullOrEmpty(teldanexPath)) {
            return;
         }

         DirectoryInfo directoryInfo = new DirectoryInfo(teldanexPath);

         if (!directoryInfo.Exists) {
            return;
         }

         AutoFillFileEdit(edDod1M1, "05101*.DBF", directoryInfo);

         if (Globals.IsCurrFirmJur) {
            AutoFillFileEdit(edDod2M1, "05102*.DBF", directoryInfo);
            AutoFillFileEdit(edDod3M1, "05103*.DBF", directoryInfo);
         }
         AutoFillFileEdit(edDod4M1, "05104*.DBF", directoryInfo);
         AutoFillFileEdit(edDod5M1, "05105*.DBF", directoryInfo);
         AutoFillFileEdit(edDod6M1, "05106*.DBF", directoryInfo);
      }

      void AutoFillFileEdit(UltraTextEditor editor, string mask, DirectoryInfo directoryInfo) {

         // For example, "05104*.DBF" becomes "J05104*.DBF" when IsCurrFirmJur is true and
         // "F05104*.DBF" otherwise.
         mask = (Globals.IsCurrFirmJur ? "J" : "F") + mask;
         FileInfo dbfFile;
         if (GetDBFFile(directoryInfo, mask, out dbfFile)) {
            editor.Text = dbfFile.Name;
         }
         else {
            // Clearing on no match stops a file name from the previous folder from lingering.
            editor.Clear();
         }
      }

      /// <summary>
      /// All sixteen appendix editors share this handler, and sender identifies which one. The
      /// picked full path contains a backslash, so GetPath uses it as is.
      /// </summary>
      private void edDodFile_EditorButtonClick(object sender, EditorButtonEventArgs e) {

         var utxtFile = sender as UltraTextEditor;

         using (var ofd = new OpenFileDialog()) {
            ofd.Filter = MonthPers.MonthPersDBFImportFiles;

            if (!string.IsNullOrEmpty(teldanexPath)) {
               ofd.InitialDirectory = teldanexPath;
            }
            if (!string.IsNullOrEmpty(utxtFile.Text)) {
               ofd.FileName = utxtFile.Text;
            }
            if (ofd.ShowDialog(this) == DialogResult.OK) {
               ((UltraTextEditor)sender).Text = ofd.FileName;
            }
         }
      }

      private void FormImportContribution_Load(object sender, EventArgs e) {

         int coding = 0;

         // LoadConfig fills teldanexPath first, and setting the folder text below then raises
         // ValueChanged, which auto-fills the appendix editors from that folder. Setting the text
         // before loading would scan a stale folder.
         LoadConfig(ref coding, ref teldanexPath);

         uceCodePage.SelectedIndex = coding;

         utxtImportDir.Text = teldanexPath;
      }

      /// <summary>
      /// This fires on every text change, including each typed character, so the month-1 editors
      /// may be refilled or cleared while a folder name is being typed.
      /// </summary>
      private void utxtImportDir_ValueChanged(object sender, EventArgs e) {
         teldanexPath = utxtImportDir.Text;
         GetDBFFiles();
      }
   }
}
