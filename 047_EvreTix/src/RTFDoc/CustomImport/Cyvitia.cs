/*
 * Lets the user pick folders of XML files for a custom import and runs that import in the
 * background while a progress bar updates. ImportFilesParameters ties one path text editor on a
 * form (by control name) to its folder, search key and the files found there. ChooseFolderPath
 * fills editors and parameters from a folder dialog, and ScanDirectories then collects the
 * matching files into those parameters. Import hands the filled parameters, a protocol buffer and
 * a shared progress object to a caller-supplied import routine on a worker thread. When that
 * routine finishes, Import shows the accumulated protocol text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitInterface;

namespace EvreTix.RTFDoc.CustomImport
{
    /// <summary>
    /// Links one path editor to its import settings; ScanDirectories and ChooseFolderPath find the
    /// entry by comparing TextBoxName with the editor's Name.
    /// </summary>
    public class ImportFilesParameters
    {
        public string TextBoxName { get; set; }
        public string FolderPath { get; set; }
        public List<string> FileNames { get; set; }
        public string SearchKey { get; set; }
        /// <summary>
        /// FileNames starts empty so ScanDirectories can append to it, and FolderPath starts empty
        /// rather than null.
        /// </summary>
        public ImportFilesParameters()
        {
            this.FileNames = new List<string>();
            this.FolderPath = string.Empty;
        }
    }

    class CustomImportHelper
    {
        /// <summary>
        /// Progress always advances by incrementStep, but the imported count grows only on success,
        /// e.g. step 1 with result false moves ProgressCur from 4 to 5 and leaves
        /// importedFilesCount at 2.
        /// </summary>
        public static void ProcessProgressResult(bool result, int incrementStep, IProgressParam prgsParam, ref int importedFilesCount)
        {
            if (result) importedFilesCount += incrementStep;
            prgsParam.ProgressCur += incrementStep;
        }

        /// <summary>
        /// Returns false after showing a message if any filled-in path is missing or if no XML file
        /// is found at all; true means the FileNames lists are ready for import.
        /// </summary>
        public static bool ScanDirectories(Form form, List<ImportFilesParameters> parameters)
        {
            foreach (Control control in form.Controls)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor ute = control as Infragistics.Win.UltraWinEditors.UltraTextEditor;

                // Empty editors and uteVO, which holds a person rather than a path, are left out
                // of the scan.
                if (ute == null || string.IsNullOrEmpty(ute.Text) || ute.Name == "uteVO") continue;

                if (!Directory.Exists(ute.Text))
                {
                    MsgBox.Show("Шлях імпорту не існує!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Each scanned editor needs a parameter whose TextBoxName equals its Name,
                // otherwise First throws.
                var parameter = parameters.Where(p => p.TextBoxName == ute.Name).First();
                // The mask is "*" + key + "*.xml"; with an empty key it becomes "**.xml", which
                // matches every .xml file in the top folder only.
                parameter.FileNames.AddRange(Directory.GetFiles(ute.Text, "*" + parameter.SearchKey + "*.xml"));
            }

            if (parameters.All(p => p.FileNames.Count == 0))
            {
                MsgBox.Show("Не знайдено xml файли", MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        public static void ChooseFolderPath(object sender, Form form, List<ImportFilesParameters> parameters)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // The dialog opens at the first parameter's folder when that folder still exists
                // on disk.
                string selectedPath = parameters[0]?.FolderPath;

                if (!string.IsNullOrEmpty(selectedPath) && Directory.Exists(selectedPath.Trim()))
                {
                    folderBrowserDialog.SelectedPath = selectedPath.Trim();
                }

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    var currentEditor = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;
                    currentEditor.Text = folderBrowserDialog.SelectedPath;
                    parameters.Where(p => p.TextBoxName == currentEditor.Name).First()
                        .FolderPath = folderBrowserDialog.SelectedPath;

                    
                    // Every other path editor that is still empty gets the same folder, both in
                    // its Text and in its parameter, so one choice can serve all inputs.
                    foreach (Control control in form.Controls)
                    {
                        Infragistics.Win.UltraWinEditors.UltraTextEditor ute = control as Infragistics.Win.UltraWinEditors.UltraTextEditor;

                        if (ute == null || !string.IsNullOrEmpty(ute.Text) || ute.Name == "uteVO") continue;
                        ute.Text = parameters.Where(p => p.TextBoxName == ute.Name).First()
                        .FolderPath = folderBrowserDialog.SelectedPath;
                    }
                }
            }
        }

        public static void Import(CustomImportProcess importMethod, List<ImportFilesParameters> parameters, string companyName)
        {
            Import(importMethod, parameters, companyName, null);
        }

        /// <summary>
        /// The progress entry comes from the environment and is removed in finally, even if showing
        /// progress fails.
        /// </summary>
        public static void Import(CustomImportProcess importMethod, List<ImportFilesParameters> parameters, string companyName, List<KeyValuePair<string, string>> voPar)
        {
            var importProto = new StringBuilder();

            IProgress iProgress = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProgress>();
            object progressId = null;
            IProgressParam prgsParam = iProgress.GetProgressParam();
            prgsParam.TextCur = "Виконується імпорт файлів";

            try
            {
                progressId = Client.Globals.MainWindow.ShowProgress("", 100);

                importProto.AppendLine("Протокол імпорту:");
                // The import runs off the UI thread; the loop below waits for it in 300 ms steps,
                // copies the shared progress values to the main window and pumps messages so the
                // window stays responsive.
                Thread t = new Thread(() => importMethod(parameters, importProto, prgsParam, voPar));
                t.Start();
                while (!t.Join(300))
                {
                    Client.Globals.MainWindow.UpdateProgress(progressId, prgsParam.ProgressMax, prgsParam.ProgressCur, prgsParam.TextCur);
                    Application.DoEvents();
                }
            }
            finally
            {
                if (progressId != null) Client.Globals.MainWindow.HideProgress(progressId);

                iProgress.DelProgressParam(prgsParam.Id);
            }

            // The protocol is shown only after the worker thread has ended, so it contains
            // everything the import routine appended.
            ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto.ToString(), "Імпорт первинних документів з xml для " + companyName);
        }
    }
}
