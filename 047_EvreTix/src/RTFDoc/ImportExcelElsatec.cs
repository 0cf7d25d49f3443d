/*
 * Lets the user pick an Excel file, validates that it has the required columns, uploads it, runs
 * the server-side Import_ELSATEC call and builds a result protocol shown in a text form. The last
 * chosen folder is stored in user config under _typeName and reused for the next file dialog. Run
 * fills the shared static state: the protocol lines, two lists of card codes and the reject
 * reasons parsed from CharCode. It then calls ShowProtoForm, whose Send button runs AnswerFunc,
 * and that reads the same lists to send or reject the documents. Because the state is static, each
 * call to Run resets it before building a new protocol.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    public static class ImportExcelElsatec
    {
        /// <summary>
        /// Config key shared by LoadSettings and SaveSettings, so the folder saved after one dialog
        /// is found on the next run.
        /// </summary>
        private static readonly string _typeName = "ImportExcelElsatec";
        /// <summary>
        /// Protocol lines for the current run. This same list instance is handed to the form as
        /// TextList, so it is cleared, never replaced.
        /// </summary>
        private static readonly List<ReportText> _protoFormatted = new List<ReportText>();

        /// <summary>
        /// Codes to send, parsed from the part of CharCode before the '|'.
        /// </summary>
        private static readonly List<long> cardCodesSendDFS = new List<long>();
        /// <summary>
        /// Codes to reject, parsed from the part of CharCode after the '|'. rejectReason is filled
        /// alongside it, so the reason at index i belongs to the code at index i.
        /// </summary>
        private static readonly List<long> cardCodesRejectClient = new List<long>();
        private static readonly List<string> rejectReason = new List<string>();

        /// <summary>
        /// RTF snapshot of the protocol taken on the first Send press. Later presses restore it
        /// before appending send results, so results from earlier presses do not pile up. Run
        /// resets it to null.
        /// </summary>
        private static string protoTextBuf = null;


        public static void Run()
        {
            string fileName = null;
            protoTextBuf = null;

            var settings = LoadSettings();
            var dir = System.Environment.CurrentDirectory;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.Multiselect = false;
                ofd.Filter = "Файл MS Excel (*.xls)|*.xls;*.xlsx";

                // Points the dialog at the last used folder by changing the process working
                // directory. The original directory is saved in dir and restored once the dialog
                // closes.
                if (settings != null && settings.ContainsKey("selectedFilePath") && Directory.Exists(settings["selectedFilePath"]))
                    System.Environment.CurrentDirectory = settings["selectedFilePath"];

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    fileName = ofd.FileName;
                    SaveSettings(new FileInfo(fileName).DirectoryName);
                }
            }

            // Restores the working directory whether the dialog was confirmed or cancelled.
            System.Environment.CurrentDirectory = dir;

            // A cancelled dialog returns here, before any shared state from the previous run is
            // cleared.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;

            _protoFormatted.Clear();
            cardCodesSendDFS.Clear();
            cardCodesRejectClient.Clear();
            rejectReason.Clear();
            WriteProtoLine($"Файл даних: {fileName}");

            var impUnitPrm = new UniversalImportDocPrms();
            impUnitPrm.IDOrg = Client.Globals.CurrentFirm;
            impUnitPrm.Flags = DocFlags.ImportFromFile;
            impUnitPrm.LstFileNames = new List<FileNamesSrv> { new FileNamesSrv(fileName, null) };
            impUnitPrm.IMPTYPE = (short)UITypeFiles.XLSX;
            impUnitPrm.ProtoInfoMode = (short)UIProtoInfoMode.NameAndSizeFile;

            // With this flag, CheckFiles rejects a file that lacks any listed column. The failure
            // branch below then lists each entry whose value has a null UIFieldName as a missing
            // field.
            impUnitPrm.IsNeedExistAllFieldsInFile = true;

            var dicDataUI = new Dictionary<UIFileFields, UIDocFields>();
            // Each name is used both as the file column and as the document field it maps to.
            foreach (var fieldName in "FIRM_EDRPOU;FIRM_INN;LIST(1);LIST(X);CRREASON;ZDATE;DOCUM;N2;N2_1;PAVAL;DOGOVR".Split(new[] { ';' }))
                dicDataUI.Add(new UIFileFields(fieldName, null), new UIDocFields { UIFieldName = fieldName });

            impUnitPrm.LstTables = new List<UITable> 
            { 
                new UITable 
                { 
                    DictFields = dicDataUI 
                }
            };

            // On a failed check nothing has been uploaded yet. The protocol is shown with isSend
            // false, so no Send/Cancel buttons appear.
            if (!EvreTix.UniImport.UniversalImportHelper.CheckFiles(impUnitPrm, false, true))
            {
                WriteProtoLine("\nПомилка обробки файла:");
                string message = EvreTix.UniImport.UniversalImportHelper.ErrorMessage;
                if (!string.IsNullOrEmpty(message))
                    WriteProtoLine(message);

                var abs = new List<string>();
                foreach (var item in impUnitPrm.LstTables[0].DictFields)
                {
                    if (item.Value.UIFieldName == null)
                        abs.Add(item.Key.UIFieldName);
                }
                if (abs.Count > 0)
                    WriteProtoLine($"В обраному файлі відсутнє необхідне поле: {string.Join("; ", abs)}");

                ShowProtoForm(false);
                return;
            }

            var waitForm = Client.Globals.MainWindow.ShowWait($"Зачекайте, триває обробка файлу \"{fileName}\" ...");
            (waitForm as System.Windows.Forms.UserControl).Refresh();
            bool uploaded = false;
            try
            {
                // Replaces the local file names with the uploaded ones. Setting uploaded lets the
                // catch block delete them if a later step throws.
                impUnitPrm.LstFileNames = EvreTix.UniImport.UniversalImportHelper.GoFilesOnServer(impUnitPrm.LstFileNames);
                uploaded = true;

                impUnitPrm = ZvitInterface.ObjHelper.GetRTFs.Import_ELSATEC(impUnitPrm);

                // In the error case, CharCode carries the error text rather than the code lists.
                if (impUnitPrm.IsError)
                {
                    WriteProtoLine($"\nПомилка обробки файла: {impUnitPrm.CharCode}");
                }
                else if (impUnitPrm.LstPrimaryKeys == null || impUnitPrm.LstPrimaryKeys.Count == 0 || impUnitPrm.CharCode == null)
                {
                    WriteProtoLine($"\nПомилка обробки файла: Неможливо отримати дані із файлу. Перевірте файл або зверніться до розробника.");
                }
                else
                {
                    WriteProtoLine($"\nОбробку файла виконано вдало.");
                    WriteProtoLine($"Результат обробки:");

                    WriteProtoLine($"\n1. До відправки в ДПС погоджено наступні документи:", ReportTextType.Section);
                    WriteProtoLine(string.IsNullOrEmpty(impUnitPrm.LstPrimaryKeys[0]) ? "-" : impUnitPrm.LstPrimaryKeys[0], ReportTextType.Section);

                    WriteProtoLine($"\n2. До відхилення контрагенту погоджено наступні документи:", ReportTextType.ImportantData1);
                    WriteProtoLine(string.IsNullOrEmpty(impUnitPrm.LstPrimaryKeys[1]) ? "-" : impUnitPrm.LstPrimaryKeys[1], ReportTextType.ImportantData1);

                    if (!string.IsNullOrEmpty(impUnitPrm.LstPrimaryKeys[2]))
                    {
                        WriteProtoLine($"\n3. Не вдалось обробити наступні документи:", ReportTextType.Possibly_Error);
                        WriteProtoLine(impUnitPrm.LstPrimaryKeys[2], ReportTextType.Possibly_Error);
                    }

                    cardCodesSendDFS.Clear();
                    cardCodesRejectClient.Clear();

                    // CharCode is expected as "sendCodes|rejectCodes", with ';' between entries
                    // and reject entries written as code#reason. For example, "101;102|205#3;206"
                    // gives send [101,102], reject [205,206] and reasons ["3",""]. Any other shape
                    // leaves both lists empty, so the Send button starts disabled.
                    if (impUnitPrm.CharCode != null && impUnitPrm.CharCode.Contains("|"))
                    {
                        var strListsCodes = impUnitPrm.CharCode.Split(new[] { '|' });
                        if (strListsCodes.Length == 2)
                        {
                            FillCardCodesList(strListsCodes[0], ";", cardCodesSendDFS);
                            // Тут список КОДІВ_ВІДМИНИ_ПОГОДЖЕННЯ#КОДІВ_ПРИЧИН_ВІДМОВИ
                            FillCardCodesList(strListsCodes[1], ";", cardCodesRejectClient, "#", rejectReason);
                        }
                    }
                }

                // Not reached if an exception is thrown; the catch block then removes the
                // uploaded files.
                uploaded = false;
                ZvitInterface.ObjHelper.UniImp.DeleteFiles(impUnitPrm.LstFileNames);
            }
            catch (Exception ex)
            {
                WriteProtoLine($"\nПомилка обробки файла: {ex.Message}");
                // Deletes the files only if the upload completed. Errors from the delete are
                // swallowed so the original exception message stays in the protocol.
                if (uploaded)
                {
                    try
                    {
                        ZvitInterface.ObjHelper.UniImp.DeleteFiles(impUnitPrm.LstFileNames);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                if (waitForm != null)
                    Client.Globals.MainWindow.HideWait(waitForm);
                System.Environment.CurrentDirectory = dir;
                // Runs in finally, so the protocol is shown even after an exception. Send is
                // offered unless the server reported IsError.
                ShowProtoForm(!impUnitPrm.IsError);
            }
        }

        /// <summary>
        /// Entries added without a type use ReportTextType.Text.
        /// </summary>
        private static void WriteProtoLine(string line, ReportTextType textType = ReportTextType.Text)
        {
            _protoFormatted.Add(new ReportText
            {
                Text = line,
                Type = textType
            });
        }

        /// <summary>
        /// When isSend is true, button 0 is Send and button 1 is Cancel. Send starts disabled if
        /// neither code list has entries, since there would be nothing to send.
        /// </summary>
        private static void ShowProtoForm(bool isSend)
        {
            var cfg = new FormTextPrm.FormTextShowConfig
            {
                Caption = "Обробка вхідних Додатків 2",
                SaveFileName = "ElsatecImportPNDod2",
                TextList = _protoFormatted
            };
            if (isSend)
            {
                cfg.VariantsAnswer = new[] { "Відправити", "Скасувати" };
                cfg.VarAnswerFunc = AnswerFunc;
                if (cardCodesSendDFS == null || cardCodesSendDFS.Count == 0)
                    if (cardCodesRejectClient == null || cardCodesRejectClient.Count == 0)
                    {
                        cfg.LoadAfterAction = frm => frm.SetAnswersButtonEnable(0, false);
                    }
            }

            FormTextPrm.CallFormTextPrm(cfg);
        }

        private static DialogResult AnswerFunc(FormTextPrm frm, int btnIndexResult)
        {
            // Any button other than Send (index 0) returns Cancel without sending anything.
            if (btnIndexResult >= 1)
                return DialogResult.Cancel;

            if (protoTextBuf == null)
                protoTextBuf = frm.ProtoRtf;
            else
                frm.ProtoRtf = protoTextBuf;

            string strSendStatus;
            // Відправляємо на ДПС

            if (cardCodesSendDFS != null && cardCodesSendDFS.Count > 0)
            {
                if (!SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.EVP_P_N12B_SEND, false)) // 462849
                {
                    MsgBox.Show("Користувач не має прав на відправку документів в ДПА.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return DialogResult.Cancel;
                }

                var lst = PDRstUtils.GetDocInfoList(cardCodesSendDFS);
                var accessSettings = PDRstUtils.GetAccessSettings();
                // A no-op delegate is passed for all three callback parameters.
                MethodInvoker d = delegate() { return; };

                var proto = new SendProto();
                strSendStatus = PDRstUtils.SendDPA(
                    lst, accessSettings,
                    d,
                    d,
                    d,
                    true,
                    false,
                    true,
                    proto);

                // Marks only the documents whose send entry is not Failed.
                SetCardNotation(proto, "САП");

                frm.AppendReportText("\nРезультат відправки документів до ДПС:\n");
                frm.AppendReportText(strSendStatus + "\n");
                frm.MoveToEnd();
            }

            // Відправляємо контрагенту
            if (cardCodesRejectClient != null && cardCodesRejectClient.Count > 0)
            {
                // If this access right is denied, any send already done above stays done; only the
                // rejection step is skipped.
                if (!SubSystemAccess.IsAccess(SubSystems.Reports, SettingsType.RPNDFO_SEND_VALUE, false)) // 462849
                {
                    MsgBox.Show("Користувач не має прав на відправку документів контрагентам.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return DialogResult.Cancel;
                }

                var lst = PDRstUtils.GetDocInfoList(cardCodesRejectClient);
                var proto = new SendProto();
                // The reasons are passed as the whole rejectReason list, filled in the same order
                // as cardCodesRejectClient.
                strSendStatus = PDRstUtils.SendRejectedWithReason(lst, rejectReason,
                    false,
                    true,
                    proto, "1,2,3,12,14");

                SetCardNotation(proto, "САП");

                frm.AppendReportText("\nРезультат відхилення документів контрагентам:\n");
                frm.AppendReportText(strSendStatus + "\n");
                frm.MoveToEnd();
            }

            // Disables Send after one pass so the same documents are not sent again from this
            // form.
            frm.SetAnswersButtonEnable(0, false);

            return DialogResult.None;
        }

        /// <summary>
        /// Gathers the CardCode of each successful entry in sendProto and sets the notation under
        /// the current user login. No call is made when every entry failed or the protocol is
        /// empty.
        /// </summary>
        private static void SetCardNotation(SendProto sendProto, string notation)
        {
            var objRep = MELVILIAEnvironment.GetObject<IReps>();
            var notations = new List<long>();
            foreach (var item in sendProto)
                if (!item.Failed)
                    notations.Add(item.CardCode);

            if (notations.Count > 0)
                objRep.SetNotationFromUser(notation, notations, Client.Globals.UserLogin);
        }
        /// <summary>
        /// Replaces the list contents with the codes that parse as long. Entries that do not parse,
        /// including empty pieces, are skipped without error; for example "12;;x;7" gives [12,7].
        /// </summary>
        private static void FillCardCodesList(string strCodes, string delim, List<long> listCodes)
        {
            listCodes.Clear();
            if (string.IsNullOrEmpty(strCodes))
                return;

            string[] listStrCodes = strCodes.Split(new[] { delim }, StringSplitOptions.None);

            foreach (string strCode in listStrCodes)
            {
                long cardCode;
                if (long.TryParse(strCode, out cardCode))
                    listCodes.Add(cardCode);
            }
        }

        /// <summary>
        /// Splits each entry at the first delim1 only, so a reason may itself contain delim1. A
        /// code and its reason are added together, so an entry with an unparseable code drops its
        /// reason too; for example "205#3;abc#1;206" gives codes [205,206] and reasons ["3",""].
        /// </summary>
        private static void FillCardCodesList(string strCodes, string delim, List<long> listCodes, string delim1, List<string> listReasons)
        {
            listCodes.Clear();
            listReasons.Clear();
            if (string.IsNullOrEmpty(strCodes))
                return;

            string[] listStrCodes = strCodes.Split(new[] { delim }, StringSplitOptions.None);

            foreach (string scodeReason in listStrCodes)
            {
                int p = scodeReason.IndexOf(delim1);
                string strCode;
                string strReason;
                if (p < 0)
                {
                    strCode = scodeReason;
                    strReason = "";
                }
                else
                {
                    strCode = scodeReason.Substring(0, p);
                    strReason = scodeReason.Substring(p + 1);
                }
                long cardCode;
                if (long.TryParse(strCode, out cardCode))
                {
                    listCodes.Add(cardCode);
                    listReasons.Add(strReason);
                }
            }
        }


        /// <summary>
        /// Run checks the result for null and for the key before using it.
        /// </summary>
        private static Dictionary<string, string> LoadSettings()
        {
            return UserConfig.GetConfig(_typeName);
        }

        /// <summary>
        /// Saves a dictionary holding only the selectedFilePath key.
        /// </summary>
        private static void SaveSettings(string path)
        {
            var cfg = new Dictionary<string, string>()
            {
                { "selectedFilePath",  path }
            };
            UserConfig.SaveConfig(_typeName, cfg);
        }
    }
}
