/*
 * Imports every XML file in a user-chosen folder through HelperImport.ImportXmlFromWinner and
 * shows the collected messages in a text report. Run asks for the folder each time without
 * remembering it. Import handles the files one at a time on worker threads while the UI thread
 * keeps pumping messages, and it advances the progress bar once per file whether or not that file
 * succeeded.
 */
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitShared.Helpers;
using System.Text;
using System.Threading;

namespace EvreTix.RTFDoc
{
    class ImportFromWinner
    {
        public static void Run()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (string.IsNullOrEmpty(fbd.SelectedPath))
            {
                return;
            }
            // Only the selected folder itself is searched, not its subfolders.
            string[] files = System.IO.Directory.GetFiles(fbd.SelectedPath, "*.xml");
            if (files.Length < 1)
            {
                MsgBox.Show("В обраному каталозі не знайдено xml файли");
                return;
            }
            Import(files);
        }

        /// <summary>
        /// Any list of paths can be passed in; an empty array produces an empty report.
        /// </summary>
        public static void Import(string[] files)
        {
            StringBuilder importProto = new StringBuilder();
            object loader = null;
            try
            {
                loader = Client.Globals.MainWindow.ShowProgress("Зачекайте, будь ласка, триває імпорт", files.Length);
                Application.DoEvents();
                try
                {
                    int countProgress = 0;
                    foreach (var file in files)
                    {
                        try
                        {
                            Thread tread = new Thread(() =>
                    {
                        // ImportXmlFromWinner fills this through the ref parameter, and it is
                        // appended even when left empty, which adds a blank line to the report.
                        string message = string.Empty;
                        // Exceptions thrown here are caught on the worker thread and recorded
                        // for this file; the surrounding catch covers starting and joining it.
                        try
                        {
                            HelperImport.ImportXmlFromWinner(Client.Globals.Ctx, file, ref message);
                            importProto.AppendLine(message);
                        }
                        catch (Exception ex)
                        {
                            importProto.AppendLine("Сталася глобальна помилка імпорту файлу: " + file + " Error: " + ex.Message);
                        }
                    });
                            tread.Start();
                            // Each file's thread is joined before the next starts, so only one
                            // worker writes to importProto at a time.
                            while (!tread.Join(300))
                            {
                                Application.DoEvents();
                            }
                        }
                        catch (Exception ex)
                        {
                            importProto.AppendLine("Сталася глобальна помилка імпорту файлу: " + file + " Error: " + ex.Message);
                        }
                        finally
                        {
                            // The counter is incremented here once per processed file.
                            Client.Globals.MainWindow.UpdateProgress(loader, files.Length, ++countProgress);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This catches failures of the loop itself rather than of one file, such as a
                    // progress update throwing, and records the full exception text. Files after
                    // that point are not processed.
                    importProto.AppendLine("Сталася глобальна помилка імпорту: " + ex);
                }
            }
            finally
            {
                // The progress window is hidden whatever happened inside, before the report is
                // shown.
                if (loader != null)
                {
                    Client.Globals.MainWindow.HideProgress(loader);
                }
            }
            FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto.ToString(), "Імпорт первинних документів з xml для Winner Imports");
        }
    }
}
