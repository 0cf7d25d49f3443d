/*
 * Imports XML primary documents from a chosen folder one file at a time and shows a combined text
 * report at the end. localRun asks for the folder, remembering the last choice in user config. It
 * pre-checks each file with CheckFile, which reads the href of its xml-stylesheet processing
 * instruction through GetTmplNameFromClientFile and accepts only the listed templates. Accepted
 * files go to ImportFile on a worker thread; it uploads the file, runs the server import for the
 * current firm and user, and removes the server's temporary copy. User messages go into the report
 * and details into the error log.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface.Extension;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RTFDoc;
using ZvitClientInterface;
using System.Threading;
using ZvitShared.Helpers;

namespace EvreTix.RTFDoc
{

    public class ImportFromNorneno
    {

        private readonly string _typeName;
        /// <summary>
        /// These are the templates CheckFile accepts, compared case-insensitively, so
        /// "formnoz_2.XSL" also passes.
        /// </summary>
        private readonly string[] _validCodes = new string[] { "FormNOZ_1.xsl", "FormNOZ_2.xsl", "FormNOZ_3.xsl", "FormNOZ_6.xsl" };
        private readonly string NL = Environment.NewLine;

        public ImportFromNorneno()
        {
            // The class name serves both as the user config key for the remembered folder and as
            // the prefix of log entries.
            _typeName = GetType().Name;
        }

        public static void Run()
        {
            ImportFromNorneno importer = new ImportFromNorneno();
            importer.localRun();
        }

        private void localRun()
        {
            string userMsg, logMsg;
            StringBuilder proto = new StringBuilder();
            Dictionary<string, string> dictSettings = LoadSettings();
            // The array stays empty when the dialog is cancelled, so cancelling ends with the same
            // "no xml files found" message as an empty folder.
            string[] files = new string[0];
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.ShowNewFolderButton = false;
                if (dictSettings != null && dictSettings.ContainsKey("selectedPath"))
                {
                    fbd.SelectedPath = dictSettings["selectedPath"];
                }
                if (fbd.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(fbd.SelectedPath))
                {
                    SaveSettings(fbd.SelectedPath);
                    // Only the selected folder itself is searched, not its subfolders.
                    files = Directory.GetFiles(fbd.SelectedPath, "*.xml");
                }
            }
            if (files.Length < 1)
            {
                MsgBox.Show("В обраному каталозі не знайдено xml файли");
                return;
            }
            object loader = Client.Globals.MainWindow.ShowProgress("Зачекайте, будь ласка, триває імпорт", files.Length);
            // This lets the progress window paint before the loop starts.
            Application.DoEvents();
            for (int numFile = 0; numFile < files.Length; numFile++)
            {
                var file = files[numFile];
                // A blank line separates the report sections of consecutive files.
                if (numFile > 0)
                {
                    proto.AppendLine();
                }
                proto.AppendLine("Імпорт файлу \"" + file + "\":");
                Client.Globals.MainWindow.UpdateProgress(loader, files.Length, numFile, "Зачекайте, будь ласка, триває імпорт: " + Path.GetFileName(file));
                // A rejected file gets only its header and an optional reason in the report and is
                // never sent to the server. A zero-length file is rejected with both messages
                // empty, so only its header appears.
                if (!CheckFile(file, out userMsg, out logMsg))
                {
                    if (!userMsg.IsEmpty())
                    {
                        proto.AppendLine(userMsg);
                    }
                    if (!logMsg.IsEmpty())
                    {
                        Logger.LogError(_typeName + ".CheckFile()", logMsg);
                    }
                    continue;
                }
                // The import runs off the UI thread while this loop pumps messages every 300 ms
                // until the thread finishes, which keeps the window responsive. Each thread is
                // joined before the next file starts, so only one worker writes to proto and the
                // captured userMsg/logMsg at a time.
                Thread tread = new Thread(() =>
                {
                    try
                    {
                        ImportFile(file, out userMsg, out logMsg);
                        if (!userMsg.IsEmpty())
                        {
                            proto.AppendLine("\t- " + userMsg);
                        }
                        if (!logMsg.IsEmpty())
                        {
                            Logger.LogError(_typeName + ".ImportFile()", "Помилка імпорту файлу \"" + file + "\": " + logMsg);
                        }
                    }
                    catch (Exception ex)
                    {
                        proto.AppendLine("\t- помилка імпорту: " + ex.Message);
                        Logger.LogError(_typeName + ".ImportFile()", string.Format("Помилка імпорту файлу \"{0}\": {1}", file, ex));
                    }
                });
                tread.Start();
                while (!tread.Join(300))
                {
                    Application.DoEvents();
                }
            }
            if (loader != null)
            {
                Client.Globals.MainWindow.HideProgress(loader);
            }
            // The report is shown even when every file was rejected or failed.
            FormTextPrm.CallFormTextPrm(DateTime.Today.Year, proto.ToString(), "Імпорт первиних документів з xml для Norneno");
        }

        private void ImportFile(string fileName, out string userMsg, out string logMsg)
        {
            userMsg = string.Empty;
            logMsg = string.Empty;
            Guid serverStreamGuid = Guid.Empty;
            try
            {
                // Uploads the local file and returns the id under which the server holds its copy;
                // the import call refers to the file only by this id.
                serverStreamGuid = HelperImport.GetServerStreamGuid(fileName);
            }
            catch (Exception ex)
            {
                userMsg = "Помилка відкриття файлу \"" + fileName + "\": " + ex.Message;
                logMsg = string.Format("Помилка відкриття файлу \"{0}\": {1}", fileName, ex);
                return;
            }
            // The document is created for the current firm and user held in the client globals.
            RTFDocCrtParam paramDoc = new RTFDocCrtParam()
            {
                IDOrg = Client.Globals.CurrentFirm,
                CrtUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU
            };
            try
            {
                SendMessageProtoItem imp = GetRTFs.Import_Norneno(serverStreamGuid, paramDoc);
                userMsg = imp.Message;
                // On failure the same server message goes into both the report and the log.
                if (imp.Failed)
                {
                    logMsg = imp.Message;
                }
            }
            finally
            {
                // Not reached when the upload throws, since the method returns early there; an
                // exception from the import call still reaches it.
                Progress.DeleteTempFile(serverStreamGuid);
            }
        }

        private bool CheckFile(string fileName, out string userMsg, out string logMsg)
        {
            userMsg = string.Empty;
            logMsg = string.Empty;
            // This stays false on every early return and on any exception, so only a file that
            // passes all checks returns true.
            bool retVal = false;
            FileStream fs = null;
            try
            {
                using (fs = File.OpenRead(fileName))
                {
                    if (fs.Length == 0)
                    {
                        return retVal;
                    }
                    // For example, a file starting with <?xml-stylesheet type="text/xsl"
                    // href="FormNOZ_3.xsl"?> yields "FormNOZ_3.xsl", which is in the accepted
                    // list.
                    string tmplName = GetTmplNameFromClientFile(fs);
                    if (tmplName.IsEmpty())
                    {
                        userMsg = "Помилка у структурі xml-файлу: відсутній елемент <?xml-stylesheet ... href=\"...\"?>";
                        logMsg = "Для успішного імпорту: \"" + fileName + "\", файл має містити:" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_1.xsl\"?>" + NL +
                                "або" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_2.xsl\"?>" + NL +
                                "або" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_3.xsl\"?>" + NL +
                                "або" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_6.xsl\"?>";
                        return retVal;
                    }
                    if (!_validCodes.Contains(tmplName, StringComparer.OrdinalIgnoreCase))
                    {
                        userMsg = "Вхідний xml-файл повнен мати атрибут \"href\" у елементі <?xml-stylesheet ...?>: FormNOZ_1.xsl, FormNOZ_2.xsl, FormNOZ_3.xsl або FormNOZ_6.xsl";
                        logMsg = "Для успішного імпорту: \"" + fileName + "\", файл має містити:" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_1.xsl\"?>" + NL +
                                "або" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_2.xsl\"?>" + NL +
                                "або" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_3.xsl\"?>" + NL +
                                "або" + NL +
                                "<?xml-stylesheet type=\"text/xsl\" href=\"FormNOZ_6.xsl\"?>";
                        return retVal;
                    }
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                // Read and parse errors end up here and are reported as a failure to open the
                // file. This includes a processing instruction that LoadXml cannot parse in
                // GetTmplNameFromClientFile.
                userMsg = "Помилка відкриття файлу \"" + fileName + "\": " + ex.Message;
                logMsg = string.Format("Помилка відкриття файлу \"{0}\": {1}", fileName, ex);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            return retVal;
        }

        private string GetTmplNameFromClientFile(FileStream stream)
        {
            string retFile = null;
            if (stream == null)
            {
                return retFile;
            }
            // The stream is rewound first so the search sees the whole file wherever the stream
            // was left, and it is rewound again before returning.
            stream.Seek(0, SeekOrigin.Begin);
            var settings = new XmlReaderSettings()
            {
                IgnoreWhitespace = true,
                IgnoreComments = true
            };
            using (XmlReader reader = XmlUtils.CreateReader(stream, settings))
            {
                while (reader.Read())
                {
                    // XmlReader reports the XML declaration as XmlDeclaration, not
                    // ProcessingInstruction, so it is skipped. The first processing instruction
                    // that carries an href wins.
                    if (reader.NodeType == XmlNodeType.ProcessingInstruction && !reader.Value.IsEmpty())
                    {
                        XmlDocument doc = new XmlDocument();
                        // XmlReader does not parse processing-instruction data as attributes, so
                        // the data is wrapped in a dummy element. For example, type="text/xsl"
                        // href="FormNOZ_1.xsl" becomes <Foo type="text/xsl"
                        // href="FormNOZ_1.xsl"/>, whose href can then be read. Data not in
                        // name="value" form makes LoadXml throw.
                        doc.LoadXml("<Foo " + reader.Value + "/>");
                        XmlAttribute attr = (XmlAttribute)doc.FirstChild.Attributes.GetNamedItem("href");
                        if (attr != null)
                        {
                            retFile = attr.Value;
                            break;
                        }
                    }
                }
            }
            stream.Seek(0, SeekOrigin.Begin);
            return retFile;
        }

        private Dictionary<string, string> LoadSettings()
        {
            // localRun accepts a null result or a dictionary without the "selectedPath" key.
            return UserConfig.GetConfig(_typeName);
        }
        private void SaveSettings(string path)
        {
            // Each save replaces the stored settings with just the last selected folder.
            Dictionary<string, string> _config = new Dictionary<string, string>()
                {
                    {"selectedPath", path}
                };
            UserConfig.SaveConfig(_typeName, _config);
        }

    }

}
