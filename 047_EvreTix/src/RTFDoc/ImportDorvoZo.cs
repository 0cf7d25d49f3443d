/*
 * Imports primary documents from a folder the user picks, which must contain FNDWRR.xml. Each
 * TRX_NUMBER element in that file names a TRX_<number>.xml file, and the digits in its HKBUY
 * element are collected per transaction number. The main file is then copied into a server temp
 * stream, and the server import runs on a worker thread while a progress bar is refreshed. The
 * resulting protocol text is shown to the user. Afterwards the temp stream, the progress indicator
 * and the progress parameter are released.
 */
namespace EvreTix.RTFDoc {
    using MELVILIA.Config;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using ZvitClientInterface;
    using ZvitInterface;
    using ZvitInterface.RTFDoc;

    public class ImportDorvoZo {
        private static string fileNameXml = "FNDWRR.xml";

        /// <summary>
        /// Returns Guid.Empty when the file is missing. Otherwise it copies the file in 1 MiB
        /// chunks and passes only the bytes actually read, so a 2.5 MiB file is sent as 1, 1 and
        /// 0.5 MiB. It then seeks the stream back to the start so the import reads it from the
        /// beginning.
        /// </summary>
        private static Guid GetServerStreamGuid(string fileName) {
            Guid stream = Guid.Empty;
            if (File.Exists(fileName)) {
                using (FileStream f = File.OpenRead(fileName)) {
                    stream = ObjHelper.Progress.CreateEmptyServerFileStream();
                    int curLen = 0;
                    byte[] arr = new byte[1048576];
                    while ((curLen = f.Read(arr, 0, arr.Length)) > 0) {
                        ObjHelper.Progress.WriteBufferToTempFile(stream, arr, curLen);
                    }
                    ObjHelper.Progress.SeekToBegin(stream);
                }
            }
            return stream;
        }

        public static void Run() {
            string importProto;
            int countPNFiles = 0;

            string fileName, folder;
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                folder = fbd.SelectedPath;
                fileName = Path.Combine(folder, fileNameXml);
            }

            if (!File.Exists(fileName)) {
                MsgBox.Show("Не знайдено файл " + fileName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The map is keyed by transaction number. Dictionary.Add throws if the same number
            // appears twice with a matching file, and that exception leaves Run.
            Dictionary<string, string> ipns = new Dictionary<string, string>();
            using (FileStream f = File.OpenRead(fileName)) {
                using (XmlReader r = XmlUtils.CreateReader(f)) {
                    string strTrxNumber, ipn;
                    string regexpStr = "<HKBUY>(\\d+)</HKBUY>";
                    while (r.Read()) {
                        if (r.NodeType == XmlNodeType.Element && r.Name == "TRX_NUMBER") {
                            strTrxNumber = r.ReadString();
                            var fileNamePN = Path.Combine(folder, "TRX_" + strTrxNumber + ".xml");
                            if (File.Exists(fileNamePN))
                            {
                                // The count includes every existing TRX file, even one without an
                                // HKBUY match.
                                countPNFiles++;
                                var pn = File.ReadAllText(fileNamePN);
                                if (Regex.IsMatch(pn, regexpStr))
                                {
                                    // Only the first match is used; for example,
                                    // <HKBUY>12345</HKBUY> yields "12345".
                                    ipn = Regex.Match(pn, regexpStr).Groups[1].Value;
                                    ipns.Add(strTrxNumber, ipn);
                                }
                            }
                        }
                    }
                }
            }

            Guid streamGuid = GetServerStreamGuid(fileName);
            IProgress objP = MELVILIAEnvironment.GetObject<IProgress>();
            object actionWait = null;
            IProgressParam prgsParam = objP.GetProgressParam();
            try {
                actionWait = Client.Globals.MainWindow.ShowProgress("Триває імпорт", 100);
                importProto = "Протокол імпорту:" + Environment.NewLine;
                // The worker appends exceptions to the protocol instead of throwing them. The
                // captured importProto is read only after the thread has joined.
                Thread impThread = new Thread(() => {
                    try
                    {
                        RTFDocCrtParam rtfParams = new RTFDocCrtParam();
                        rtfParams.IDOrg = Client.Globals.CurrentFirm;
                        rtfParams.CrtUserId = Client.Globals.UserID;
                        rtfParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                        importProto += Environment.NewLine + ObjHelper.GetRTFs.Import_DORVOZO(streamGuid, ipns, rtfParams, prgsParam.Id);
                        importProto += Environment.NewLine + "Оброблено файлів ПН: " + countPNFiles.ToString();
                    } catch (Exception ex)
                    {
                        importProto += "Сталася помилка: " + ex.ToString();
                    }
                });
                impThread.Start();
                // Every 300 ms the progress bar is refreshed from prgsParam, whose Id was handed
                // to the import, and window messages are pumped.
                while (!impThread.Join(300)) {
                    Client.Globals.MainWindow.UpdateProgress(actionWait, prgsParam.ProgressMax, prgsParam.ProgressCur);
                    Application.DoEvents();
                }

                FormTextPrm.CallFormTextPrm(DateTime.Today.Year, importProto, "Імпорт первинних документів з xml для DORVOZO ");
            } finally {
                objP.DeleteTempFile(streamGuid);
                if (actionWait != null) {
                    Client.Globals.MainWindow.HideProgress(actionWait);
                }
                objP.DelProgressParam(prgsParam.Id);
            }
        }
    }
}
