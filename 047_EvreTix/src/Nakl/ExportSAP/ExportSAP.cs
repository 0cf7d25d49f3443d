/*
 * Exports the selected cards to files through a background worker while the UI stays responsive.
 * Card codes are grouped by form code, or by template GUID when the form code is 0. Each group
 * gets its own parameter dialog and its own worker run. The worker writes temporary streams into
 * files in the chosen folder, deletes the temporary copies, records export dates and hands back a
 * summary message. The completion handler shows that message, or the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitClientInterface;
using ZvitInterface;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using EvreTix.Doc;
using ZvitShared.Const;

namespace EvreTix.Nakl.ExportSAP
{
    public class ExportSAP
    {
        public void Export(List<Int64> cardCodes)
        {
            // Set once any group reaches the parameter dialog, even if the user cancels it. It
            // stays false for an empty list or when every code is non-positive, which leads to the
            // "no data" message.
            bool callForm = false;
            
            if (cardCodes.Count > 0)    
            {
                //сортуємо за формою
                Dictionary<ExportSAPKey, List<Int64>> lstDocType = new Dictionary<ExportSAPKey, List<long>>();
                foreach (Int64 codeCodes in cardCodes)
                {
                    // Codes of 0 or below are skipped and never reach any group.
                    if (codeCodes > 0)
                    {
                        Int64 formCode = ZvitInterface.ObjHelper.GetReps.GetFormCodeByCardCode(codeCodes);

                        ExportSAPKey key = new ExportSAPKey();
                        // Cards are grouped by form code. For example, codes 5 and 7 with form 12
                        // share one group, [5, 7].
                        key.FormCode = formCode;

                        //для шаблонів, які використовуход на сервері
                        if (formCode == 0)
                        {                        
                            // With form code 0 the template GUID separates groups, so cards with
                            // form 0 and different GUIDs are exported separately.
                            key.Guid = ZvitInterface.ObjHelper.GetRTFTmpl.GetGUIDByCardCode(codeCodes);
                        }

                        // Lookup depends on the value equality of ExportSAPKey; without its
                        // Equals/GetHashCode overrides every card would become its own group.
                        if (!lstDocType.ContainsKey(key))
                        {
                            lstDocType.Add(key, new List<long>() { codeCodes });
                        }
                        else
                        {
                            lstDocType[key].Add(codeCodes);                            
                        }
                    }
                }

                foreach (KeyValuePair<ExportSAPKey, List<Int64>> pair in lstDocType)
                {
                    if (pair.Value != null && pair.Value.Count > 0)
                    {
                        List<ZvitInterface.ExpSapInfo> lstExpInfo = null;
                        string Dir;
                        ZvitInterface.FileExtExpSAPType fileType;
                        CodePage codePage = default(CodePage);
                        bool useFoxFormat;
                        bool BVer97_2003;

                        // The group's first card is passed as the sample for the dialog. A false
                        // result skips the group, but callForm is still set below.
                        if (FormSelectExportParams.CallFormSelectExportParams(pair.Value[0], pair.Key.FormCode, pair.Key.Guid, out lstExpInfo, out Dir, out fileType, ref codePage, out useFoxFormat, out BVer97_2003))
                        {
                            if (lstExpInfo.Count > 0)
                            {
                                // A new worker is made per group, with both handlers attached
                                // before RunWorkerAsync.
                                BackgroundWorker bgw = new BackgroundWorker();
                                bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
                                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);

                                object objWait = null;
                                try
                                {
                                    // The indicator is refreshed so it paints before the busy loop
                                    // starts.
                                    objWait = Client.Globals.MainWindow.ShowWait("Зачекайте, триває експорт");

                                    (objWait as System.Windows.Forms.UserControl).Refresh();

                                    ExpSAPBGWItem expBGW = new ExpSAPBGWItem(pair.Value, fileType, lstExpInfo, Dir, codePage, useFoxFormat, BVer97_2003);

                                    bgw.RunWorkerAsync(expBGW);

                                    // Pumping messages until the worker finishes makes groups
                                    // export one after another. It also lets RunWorkerCompleted
                                    // run on the UI thread before the next group's dialog appears.
                                    while (bgw.IsBusy)
                                    {
                                        System.Windows.Forms.Application.DoEvents();
                                    }
                                }
                                finally
                                {
                                    // Runs even if starting the worker throws, so the wait
                                    // indicator is always removed.
                                    if (objWait != null) Client.Globals.MainWindow.HideWait(objWait);
                                }
                            }
                            else
                            {
                                MsgBox.Show("Не обрано жодного поля для вивантаження, вихідний файл створено не буде!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                        callForm = true;
                    }
                }
            }

            if (!callForm)
            {
                MsgBox.Show("Відсутні дані для експорту", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }
        
        /// <summary>
        /// A null result, for example from a null export dictionary or an aborted write, shows
        /// nothing.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MsgBox.Show("Під час експорту сталася помилка" + Environment.NewLine + e.Error.Message + Environment.NewLine + e.Error.StackTrace,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (e.Result != null)
                {
                    MsgBox.Show(e.Result.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Runs off the UI thread. ExportSAPInfo returns, per string key, a list whose first entry
        /// is the main file and whose optional second entry is the memo file.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            ExpSAPBGWItem expBGW = e.Argument as ExpSAPBGWItem;

            if (expBGW != null)
            {
                Dictionary<string, List<ExpSAPFileInfo>> dicExp = null;
                dicExp = ZvitInterface.ObjHelper.GetNakl.ExportSAPInfo(expBGW.cardCodes, expBGW.fileType, expBGW.lstExpInfo, expBGW.codePage, expBGW.UseFoxProFormat, expBGW.BVer97_2003);

                IReps REPS = ZvitInterface.ObjHelper.GetReps;
                // Reads and deletes the temporary streams that each entry's FileStreamGuid refers
                // to.
                IProgress progress = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>();

                if (dicExp != null)
                {
                    StringBuilder linkBuilder = new StringBuilder();

                    foreach (KeyValuePair<string, List<ExpSAPFileInfo>> pair in dicExp)
                    {
                        StringBuilder sbFileName = new StringBuilder();
                        // The base name is timestamp_EDRPOU_[dept_]Charcode_key, with the dept
                        // part only when it is non-empty. The extension is appended per file.
                        sbFileName.Append(DateTime.Now.ToString("ddMMyyyyHHmmss"));
                        sbFileName.Append("_");
                        sbFileName.Append(Client.Globals.CurrentFirmEDRPOU);
                        sbFileName.Append("_");

                        if (!string.IsNullOrEmpty(Client.Globals.CurrentFirmDept))
                        {
                            sbFileName.Append(Client.Globals.CurrentFirmDept);
                            sbFileName.Append("_");
                        }

                        sbFileName.Append(pair.Value[0].Charcode);
                        sbFileName.Append("_");
                        sbFileName.Append(pair.Key);
                        string fileName = sbFileName.ToString();

                        // The buffer is cleared so the same base name can take each file's
                        // extension.
                        sbFileName.Length = 0;

                        //table fox pro
                        sbFileName.Append(fileName);
                        sbFileName.Append(pair.Value[0].ExtensionFile);
                        

                        string fullExportFile = Path.Combine(expBGW.Dir, sbFileName.ToString());

                        try
                        {
                            // FileMode.Create overwrites any file of the same name in the chosen
                            // folder.
                            using (var fs = new FileStream(fullExportFile, FileMode.Create, FileAccess.Write))
                            {
                                byte[] data = progress.ReadTempFileStream(pair.Value[0].FileStreamGuid);
                                fs.Write(data, 0, data.Length);
                            }
                        }
                        catch (UnauthorizedAccessException)
                        {
                            MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.SaveFileErrorMsg, fullExportFile, ZvitInterface.GalsaRix.FileAccessDenied),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            // Ends the worker at once. Remaining files are not written, this temp
                            // file is not deleted, export dates are not saved and e.Result stays
                            // null.
                            return;
                        }

                        // The temp copy is deleted only after its data has been written to disk.
                        progress.DeleteTempFile(pair.Value[0].FileStreamGuid);

                        linkBuilder.AppendLine(fullExportFile);

                        //memo
                        if (pair.Value.Count > 1)
                        {
                            sbFileName.Length = 0;
                            sbFileName.Append(fileName);
                            sbFileName.Append(pair.Value[1].ExtensionFile);

                            fullExportFile = Path.Combine(expBGW.Dir, sbFileName.ToString());

                            // This write has no catch, so a failure reaches RunWorkerCompleted as
                            // e.Error.
                            using (var fs = new FileStream(fullExportFile, FileMode.Create, FileAccess.Write))
                            {
                                byte[] data = progress.ReadTempFileStream(pair.Value[1].FileStreamGuid);
                                fs.Write(data, 0, data.Length);
                            }

                            progress.DeleteTempFile(pair.Value[1].FileStreamGuid);

                            linkBuilder.AppendLine(fullExportFile);
                        }
                    }

                    // Export dates are saved for every card in the group, and only after all files
                    // have been written.
                    foreach (Int64 code in expBGW.cardCodes)
                    {
                        REPS.SaveExportDate(code);
                    }

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Експорт виконано вдало.");

                    sb.Append(Environment.NewLine);
                    sb.Append(linkBuilder.ToString());

                    // The message lists every written path on its own line below the success text.
                    e.Result = sb.ToString();
                }
            }
        }

        /// <summary>
        /// The dictionary key for grouping: two keys are equal when both FormCode and Guid match.
        /// </summary>
        private class ExportSAPKey
        {
            public long FormCode = 0;
            public string Guid = String.Empty;

            public override bool Equals(object obj)
            {
                ExportSAPKey key = obj as ExportSAPKey;
                if (key == null)
                {
                    return false;
                }

                return key.FormCode == this.FormCode && key.Guid == this.Guid;                
            }

            public override int GetHashCode()
            {
                // Equal keys yield equal hashes, as Dictionary requires. The form code is
                // truncated to int before the xor.
                return (int)this.FormCode ^ this.Guid.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Bundles the dialog's choices and the group's card codes into one object passed as the worker
    /// argument.
    /// </summary>
    public class ExpSAPBGWItem
    {
        public string Dir { get; set; }
        public List<Int64> cardCodes { get; set; }
        public FileExtExpSAPType fileType { get; set; }
        public List<ExpSapInfo> lstExpInfo { get; set; }
        public CodePage codePage { get; set; }
        public bool UseFoxProFormat { get; set; }
        public bool BVer97_2003 { get; set; }

        public ExpSAPBGWItem(List<Int64> cardCodes, FileExtExpSAPType fileType, List<ExpSapInfo> lstExpInfo, string Dir, CodePage codePage, bool useFoxFormat, bool bVer97_2003)
        {
            this.cardCodes = cardCodes;
            this.fileType = fileType;
            this.lstExpInfo = lstExpInfo;
            this.Dir = Dir;
            this.codePage = codePage;
            this.UseFoxProFormat = useFoxFormat;
            this.BVer97_2003 = bVer97_2003;
        }
    }

}
