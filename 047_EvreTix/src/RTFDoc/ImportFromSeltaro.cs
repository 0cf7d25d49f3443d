/*
 * Imports XML primary documents from a chosen folder and shows a text report, running one worker
 * thread per file. Run picks the folder, which is remembered under the config key
 * "ImportFromSeltaro", and ImportFiles calls ImportXmlFromSeltaro for each XML file. That method
 * uploads the file, runs the server import, interprets the returned status string, deletes the
 * server's temporary copy and moves each successfully imported file into a SuccessFiles subfolder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface;
using ZvitClientInterface;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using System.Threading;

namespace EvreTix.RTFDoc
{
    static class ImportFromSeltaro
    {
        public static void Run()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            Dictionary<string, string> _config = LoadSettings();
            if (_config != null && _config.ContainsKey("selectedPath"))
            {
                fbd.SelectedPath = _config["selectedPath"];
            }
            if (fbd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (string.IsNullOrEmpty(fbd.SelectedPath))
            {
                return;
            }
            // The folder is remembered even if it turns out to contain no XML files.
            SaveSettings(fbd.SelectedPath);
            string[] files = Directory.GetFiles(fbd.SelectedPath, "*.xml");
            if (files.Length < 1)
            {
                MsgBox.Show("В обраному каталозі не знайдено xml файли");
                return;
            }
            ImportFiles(files);
        }

        private static void ImportFiles(string[] files)
        {
            StringBuilder importProto = new StringBuilder();
            object loader = Client.Globals.MainWindow.ShowProgress("Зачекайте, будь ласка, триває імпорт", files.Length);
            Application.DoEvents();
            int countProgress = 0;
            foreach (var file in files)
            {
                // The UI thread pumps messages every 300 ms until the worker ends. Joining before
                // the next file means importProto and countProgress are touched by only one worker
                // at a time.
                Thread tread = new Thread(() =>
       {
           try
           {
               string message = string.Empty;
               bool success = ImportXmlFromSeltaro(Client.Globals.Ctx.IsLocal, file, out message);
               importProto.AppendLine(message);
               if (success)
               {
                   // Only successes are counted, so the progress bar advances only for files that
                   // were imported.
                   countProgress++;
               }
           }
           catch (Exception ex)
           {
               Logger.LogException(ex);
               importProto.AppendLine("Сталася помилка при імпорті файлу \"" + file + "\": " + ex.Message);
           }
       });
                tread.Start();
                while (!tread.Join(300))
                {
                    Application.DoEvents();
                }
                // This runs after the join, so it sees the count as updated by this file's worker.
                Client.Globals.MainWindow.UpdateProgress(loader, files.Length, countProgress);
            }
            if (loader != null)
            {
                Client.Globals.MainWindow.HideProgress(loader);
            }
            FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto.ToString(), "Імпорт первинних документів з xml для Seltaro");
        }

        private static bool ImportXmlFromSeltaro(bool isLocal, string fileName, out string message)
        {
            Guid serverStreamGuid = Guid.Empty;
            bool success = false;
            try
            {
                serverStreamGuid = HelperImport.GetServerStreamGuid(fileName);
            }
            catch (Exception ex)
            {
                message = "Помилка відкриття файлу \"" + fileName + "\": " + ex.Message;
                return success;
            }
            // An empty id means nothing usable was uploaded, so the server import is not
            // attempted.
            if (serverStreamGuid == Guid.Empty)
            {
                message = "Файл не знайдено або він заблокований";
                return success;
            }
            // Unlike the Norneno import, the request also sets the document part to RTFType.
            RTFDocCrtParam paramDoc = new RTFDocCrtParam()
            {
                IDOrg = Client.Globals.CurrentFirm,
                CrtUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                _RtfDocPart = RTFDocPart.RTFType
            };
            try
            {
                string resultMsg = GetRTFs.Import_Seltaro(serverStreamGuid, paramDoc);
                // An empty result means plain success. Otherwise the first character is a status
                // flag and the rest is text to show.
                if (string.IsNullOrEmpty(resultMsg))
                {
                    message = string.Format("Успішно імпортовано файл - {0}", fileName);
                    success = true;
                }
                else
                {
                    // For example, "0abc" gives success with text "abc", and "1abc" gives failure
                    // with text "abc". Any flag other than '0' counts as failure.
                    char _idmsg = resultMsg[0];
                    resultMsg = resultMsg.Substring(1);
                    if (_idmsg == '0')
                    {
                        message = string.Format("Успішно імпортовано файл {0}:\n{1}", fileName, resultMsg);
                        success = true;
                    }
                    else
                    {
                        message = string.Format("Сталася помилка при імпорті файлу {0}:\n{1}", fileName, resultMsg);
                    }
                }
            }
            finally
            {
                // The temporary server copy is removed whether the import returns or throws; an
                // exception still reaches the catch in ImportFiles.
                Progress.DeleteTempFile(serverStreamGuid);
            }
            // Because Directory.GetFiles searches only the top folder, a moved file is not picked
            // up again by a later run over the same folder.
            if (success && File.Exists(fileName))
            {
                string folder = Path.Combine(Path.GetDirectoryName(fileName), "SuccessFiles");
                try
                {
                    if (!Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    folder = Path.Combine(folder, Path.GetFileName(fileName));
                    // File.Move throws if a file of that name already exists in SuccessFiles. The
                    // catch then replaces the success message, but the method still returns true.
                    File.Move(fileName, folder);
                }
                catch (Exception ex)
                {
                    message = "Сталася помилка при копіюванні файла \"" + fileName + "\": " + ex.Message;
                }
            }
            return success;
        }

        private static Dictionary<string, string> LoadSettings()
        {
            return UserConfig.GetConfig("ImportFromSeltaro");
        }
        private static void SaveSettings(string path)
        {
            Dictionary<string, string> _config = new Dictionary<string, string>()
                {
                    {"selectedPath", path}
                };
            UserConfig.SaveConfig("ImportFromSeltaro", _config);
        }
    }
}
