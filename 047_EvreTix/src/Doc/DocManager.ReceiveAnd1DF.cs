/*
 * Receives incoming mail files from a directory and imports 1ДФ income statements from DBF files.
 * To receive mail, it picks an encipher certificate and key, runs each file through a mailer
 * inside one crypto transaction, retries failed files once with extra decryption keys, and deletes
 * the files that were processed. Interactive import reads one DBF through an OLE DB reader and
 * appends rows to one open document; bulk import uploads files to the server in 8192-byte blocks
 * and runs the server-side import on a worker thread. Small helpers open the DBF directory as a
 * data source, build the select command and map column names to ordinals. Client.Globals supplies
 * the firm, user and window state that every method reads.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Adm.Cert;
using EvreTix.Mail;
using EvreTix.Nakl;
using EvreTix.Properties;
using ZvitInterface;
using ZvitOleDb;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.Resource;
using static ZvitData.CertDS;
using DataRow = System.Data.DataRow;
using SignInfo = ZvitInterface.SignInfo;

namespace EvreTix.Doc
{
    /// <summary>
    /// Мененджер документів
    /// </summary>
    public static partial class DocManager
    {
        #region         Прийняти     

        /// <summary>
        /// Прийняти пошту
        /// </summary>
        /// <param name="impKvtDir">Каталог квитанцій</param>
        /// <param name="certTable">Таблиця реквізитів сертифікатів</param>
        /// <param name="orgEncipherKeyInfo">Реквізити сертифіката, для якого необхідно діючий ключ. Якщо null - для основного сертифіката </param>
        /// <param name="isForCertReq">Прийом заявок на реєстрацію або розширення ключа</param>
        /// <exception cref="Exception"></exception>
        public static void Receive(string impKvtDir, CERTIFDataTable certTable, DocSigner.CertSKeyInfo orgEncipherKeyInfo, bool isForCertReq)
        {
            // Accumulates the protocol of every file; it is shown only after the wait window is
            // hidden and the method has not returned early.
            var prt = new MailRcvPrt();
            // Passed by ref to every ProcessMessage call, so its value carries from one file to
            // the next.
            long msgId = 0;
            List<CertSk> tempKeyList;
            // Declared outside the file loop and passed by ref to QueryDecryptKey, so keys
            // obtained for one failing file stay in this variable for later files.
            List<CertSk> decryptKeyList = null;
            // The handle returned here must reach HideWait; the outer finally does that on every
            // path, including the early returns below.
            object oWMsg = Client.Globals.MainWindow.ShowWait(MailResource.WaitRcv);
            try
            {
                // Lets the wait window paint before the blocking certificate and file work starts.
                Application.DoEvents();
                var certHelper = MELVILIAEnvironment.GetObject<ICert>();
                CERTIFRow certDataRow = null; // строка сертификата на который настраивались ключи.
                // The sign level defaults to DocSignStateOps when the queue is null or empty;
                // otherwise it is the level of the last entry. For example, with a three-entry
                // queue it comes from index 2.
                var signQueueArray = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.Unknown);
                DocSignState state = signQueueArray != null && signQueueArray.Length != 0
                    ? signQueueArray[signQueueArray.Length - 1].SignState
                    : DocSignState.DocSignStateOps;

                // отримуємо сертифікати. Якщо параметр certTable == null - то це означає прийом пошти при отриманні основного сертифіката клієнта
                if (certTable == null)
                {
                    // Если режим шлю

                    if (!isForCertReq)
                    {
                        // When reports go to the main organisation and its exchange certificate is
                        // set, certificates come from the registry for that certificate, and rows
                        // without CERTDATA get it loaded by CODE.
                        if (Client.Globals.SendRepsToMain && !string.IsNullOrEmpty(Client.Globals.MainOrgXchgCert))
                        {
                            certTable = certHelper.GetCertReestr(Client.Globals.MainOrgXchgCert, null, null, true, CertAppointment.SignExcangingMode);

                            foreach (CERTIFRow certifRow in certTable)
                                if (certifRow.IsCERTDATANull())
                                    certifRow.CERTDATA = certHelper.GetCertData(certifRow.CODE);

                            // Marks the filled-in CERTDATA values as unchanged, so the table does
                            // not hold them as pending edits.
                            certTable.AcceptChanges();
                        }
                        else
                        {
                            certTable = MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, state, true);
                        }
                    }
                    else
                    {
                    // For certificate requests, the ARArm mode always asks for the
                    // second-management level instead of the level computed from the queue.
                    certTable = Client.Globals.ARArm
                            ? MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, DocSignState.DocSignStateSecondMgmt, true)
                            : MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, state, true);
                    }

                    // Without certificates there is no key to decrypt with, so the user sees an
                    // error and the method stops; the finally still hides the wait window.
                    if ((certTable == null) || (certTable.Rows.Count == 0))
                    {
                        MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Якщо ключову інфу вже передали - використовую її, інакше створюю нову. Спочатку пробуємо отримати інфу по факту
                if (orgEncipherKeyInfo == null)
                {
                    // будем узнавать инфу о сертификате по факту
                    orgEncipherKeyInfo = DocSigner.GetCertKeyInfoBySignInfo(state, null, CertAppointment.SignExcangingMode);

                    // Key info derived from the sign state is kept only if its serial is also in
                    // certTable; otherwise it is cleared so that the selection dialog runs below.
                    if (orgEncipherKeyInfo != null) // определили ключ
                    {
                        certDataRow = Mailer.GetSertBySerial(certTable, orgEncipherKeyInfo.CertSerial);
                        // не нашли в таблице - будем сами выбирать
                        if (certDataRow == null) orgEncipherKeyInfo = null;
                    }
                }

                // Якщо інфа все ще не задана - то пробуємо її визначити на свій розсуд
                if (orgEncipherKeyInfo == null)
                {
                    FormSelectCert selectCertDialog;

                    // The two constructors differ only in the first argument: in main-organisation
                    // mode the dialog is given a fixed caption and chooses key-generating
                    // parameters.
                    if (Client.Globals.SendRepsToMain && !string.IsNullOrEmpty(Client.Globals.MainOrgXchgCert))
                    {
                        // В таком случае диалог выбора сертификата показывается для выбора ключегенерирующих параметров.

                        selectCertDialog = new FormSelectCert("Відповідальна особа", certTable, new SignInfo(state));
                    }
                    else
                    {
                        selectCertDialog = new FormSelectCert(new SignInfo(state), certTable);
                    }

                    // показываем форму выбора ключа
                    if (selectCertDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen key info replaces the null value; Cancel ends the whole
                        // receive without touching any file.
                        orgEncipherKeyInfo = selectCertDialog.CertSKeyInfo;
                    }
                    else// нажали отмена
                    {
                        return; // выходим
                    }
                }

                // The dialog can return OK with no key info; receiving stops in that case.
                if (orgEncipherKeyInfo == null) return;

                // определим сертификат для которого будем выполнять прием
                if (certDataRow == null)
                    certDataRow = Mailer.GetSertBySerial(certTable, orgEncipherKeyInfo.CertSerial);
                // A key whose serial is not in certTable ends the receive without a message.
                if (certDataRow == null) return;
                // From here the sign level is taken from the chosen certificate, not from the
                // queue, and it is this level that the queue check below looks for.
                state = (DocSignState)certDataRow.SIGNLEVEL;

                // When a signing queue exists, the certificate's level must match one of its
                // entries. If none matches, the mail is refused with an error, except when
                // certificate requests are being received.
                if (signQueueArray != null && signQueueArray.Length != 0) // участник - технический оператор
                {
                    // ищем пришедший серийник сертификата в сертификате участника - технического оператора
                    int index = -1;
                    for (int i = 0; i < signQueueArray.Length; i++)
                    {
                        if (signQueueArray[i].SignState == state)
                        {
                            index = i;
                            break;
                        }
                    }

                    if (index < 0 && !isForCertReq) // не нашли значит такого серийника клиент не имеет и получилось что сертификат и клиент не совпали
                    {
                        MsgBox.Show(MailResource.ErrXchgCertNoSigner, MessageBoxIcon.Error);
                        return;
                    }
                }

                tempKeyList = new List<CertSk>();
                var filesToRemoveList = new List<string>();

                // One crypto transaction covers all files; the matching EndCryptoTrans is in the
                // finally below, so it runs even if the loop throws.
                Client.Globals.Ctx.BeginCryptoTrans();
                try
                {
                    // Each file gets a new filter object whose BeginProcess/EndProcess pair
                    // brackets that file's work against the shared protocol.
                    foreach (var file in Directory.GetFiles(impKvtDir))
                    {
                        var mButler = new IncomingMailFilters(Client.Globals.Ctx);
                        mButler.Init(Client.Globals.Ctx);
                        mButler.BeginProcess(prt);

                        try
                        {
                            // The whole file is read into memory so that the stream can be rewound
                            // for a second decryption attempt.
                            var ms = new MemoryStream(File.ReadAllBytes(file));

                            // Zero-length files are skipped; `continue` still passes through the
                            // finally, so EndProcess runs for them too.
                            if (ms == null || ms.Length == 0)
                                continue; // Если поток с письмом не валидный - переходим к следующему файлу

                            var mzf = new ZMailFile
                            {
                                Name = file,
                                Method = RcvMethod.Files
                            };
                            // A separate protocol per file lets its items be shown alone on error
                            // or merged into the overall protocol.
                            MailRcvPrt partPrt = new MailRcvPrt();

                            var mailer = new Mailer(Client.Globals.Ctx);
                            // A result above -1 counts as success: the file is queued for deletion
                            // and its protocol is merged.
                            if (mailer.ProcessMessage(orgEncipherKeyInfo.CertSk, mButler, mzf, String.Empty, ms, partPrt, null,
                                    false, MailXchgMode.Auto, null, null, true, false, tempKeyList, true, new RejectedCertificates(),
                                    MessageTargetSubsystem.StateDocOperation, null,
                                    null, ref msgId) > -1)
                            {
                                filesToRemoveList.Add(file);
                                prt.AddFromPrt(partPrt);
                            }
                            else if (Mailer.IgnoreCurrentFiles) // Если режим шлю - существующие файлы затираются (но все равно для конечного клиента отображается сообщение что ошибка.
                            {
                                prt.AddFromPrt(partPrt);
                            }
                            else
                            {
                                // A copy of the file's protocol with the regular items removed is
                                // shown at once, so the user sees the errors before any key
                                // request.
                                var errProtocol = new MailRcvPrt();
                                errProtocol.AddFromPrt(partPrt);
                                errProtocol.ClearRegularItems();
                                FormMailProto.ShowProtoEx(errProtocol);

                                // Collects the certificates that the message could not be
                                // decrypted with; a retry is attempted only if such certificates
                                // exist and QueryDecryptKey returns true with a non-empty key
                                // list.
                                CERTIFDataTable decCerts = Mailer.GetNotDecryptCerts(partPrt, Client.Globals.CurrentFirmEDRPOU, Client.Globals.MainOrg);
                                // Если ошибка - попробуем получить ключи
                                if (decCerts != null && decCerts.Count != 0 && mailer.QueryDecryptKey(decCerts, ref decryptKeyList))
                                {
                                    if (decryptKeyList != null && decryptKeyList.Any())
                                    {
                                        if (!Mailer.IgnoreCurrentFiles)
                                        {
                                            var partPrt2 = new MailRcvPrt();
                                            // The new keys go into the context key cache before
                                            // the second attempt, and the same stream and filter
                                            // object are reused.
                                            Client.Globals.Ctx.KeysCache.Put(decryptKeyList);

                                            // The first attempt consumed the stream, so it is
                                            // rewound to the start before processing again.
                                            ms.Seek(0, SeekOrigin.Begin);
                                            if (mailer.ProcessMessage(orgEncipherKeyInfo.CertSk, mButler, mzf, String.Empty, ms, partPrt2, null,
                                            false, MailXchgMode.Auto, null, null, true, false, tempKeyList, true, new RejectedCertificates(),
                                            MessageTargetSubsystem.StateDocOperation, null,
                                            null, ref msgId) > -1)
                                            {
                                                filesToRemoveList.Add(file);
                                                prt.AddFromPrt(partPrt2);
                                            }
                                            else
                                                prt.AddFromPrt(partPrt);
                                        }
                                        else
                                        {
                                            prt.AddFromPrt(partPrt);
                                        }
                                    }
                                    else
                                    {
                                        prt.AddFromPrt(partPrt);
                                    }
                                }
                                else
                                {
                                    prt.AddFromPrt(partPrt);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception in one file is logged and the loop moves on; that file
                            // is not queued for deletion.
                            Logger.LogException(ex);
                        }
                        finally
                        {
                            mButler.EndProcess(prt);
                        }
                    }
                }
                finally
                {
                    // Closes the crypto transaction opened before the loop.
                    Client.Globals.Ctx.EndCryptoTrans();
                }

                // remove the files
                foreach (var f in filesToRemoveList)
                    if (File.Exists(f))
                        File.Delete(f);
            }
            catch
            {
                // The exception is rethrown unchanged after the finally hides the wait window, so
                // the protocol and refresh below are skipped.
                throw;
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(oWMsg);
            }
            // Reached only after a normal pass through the files, so the early returns above show
            // no protocol.
            FormMailProto.ShowProto(prt);

            // RefreshViewSpecial returns false when it did not refresh the window, and only then
            // is a plain refresh done, so the view is not refreshed twice.
            if (!Client.Globals.MainWindow.RefreshViewSpecial(RefreshEventKind.ReceiveMail)) // здесь принудительное обновление окна (два раза обновлять не надо)
                Client.Globals.MainWindow.RefreshView(true);

            // обновляем панельку и номер документа. Для Crypto+ версии...
            Client.Globals.MainWindow.ResetMailMsgCtrl(false, true, false);
        }

        #endregion

        #region         1ДФ - Імпорт з dbf файлу

        /// <summary>
        /// Імпорт одного файлу 1ДФ інтерактивно - из настройки Параметри->Імпорт/Експорт
        /// </summary>
        /// <param name="CardCode">Код додатку до 1ДФ</param>
        public static void AddRows1DFDocument(long CardCode, int perType, DateTime perDate)
        {
            // Only one file can be chosen here; Cancel returns before the wait window is shown.
            var ofd = new OpenFileDialog
            {
                Filter = Resources.Imp1DFFilter,
                Multiselect = false
            };

            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            var message = string.Empty;
            // The wait control is cast to UserControl so that it can be repainted at once;
            // HideWait runs in the finally below.
            UserControl oWMsg = (UserControl)Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocImport);
            oWMsg.Refresh();

            var fileName = ofd.FileName;
            // FileShare.ReadWrite lets the file open even when another process has it open for
            // writing. The using keeps this stream open until the method ends, so it stays open
            // while the OLE DB reader reads the same file.
            using var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            var fileShortName = Path.GetFileName(fileName).ToUpper();
            
            // The whole file is read into a buffer in one call, with the length cast to int.
            var nById = new byte[fileStream.Length];
            fileStream.Read(nById, 0, (int)fileStream.Length);

            DbConnection conn = null;
            DbCommand cmd = null;
            DbDataReader rdr = null;
            try
            {
                // The connection points at the file's directory, and the command selects this file
                // as a table.
                conn = GetDBFConnection(fileName);
                cmd = OpenDBFTable(conn, fileName);

                rdr = cmd.ExecuteReader();
                // Maps upper-cased column names to ordinals; the rest of the method reads values
                // through this map.
                var fieldsList = GetDBFColumns(rdr);

                // Нужные колонки проверяем на наличие
                if (!fieldsList.ContainsKey("NP") || !fieldsList.ContainsKey("PERIOD") || !fieldsList.ContainsKey("RIK") ||
                    !fieldsList.ContainsKey("KOD") || !fieldsList.ContainsKey("TYP") || !fieldsList.ContainsKey("TIN"))
                    // Название одного из обрабатываемых полей изменилось или оно отсутствует в файле импорта.
                    return;


                // Проверка флага Доступ к документу

                // По высланому код формы, период, год выбираем тот formID для которого будем проверять доступ
                var formId = "J0500102";
                // The form and document ids default to these values and are replaced by year and
                // firm type. For example, perDate in 2012 for a firm that is not a legal entity
                // gives 6865 and "F0500103"; a year before 2011 keeps the defaults.
                var documentId = 1940;

                // За 2014  и дальше  ЕП Подати  и ЕП Фінанси. (По этому принципу формируется имя файла и папка экспорта выбранная на закладке Імпорт/експорт)
                if (perDate.Year >= 2014)
                {
                    if (Client.Globals.IsCurrFirmJur)
                    {
                        // ЕП Подати еденый + ЕП Фінанси
                        documentId = 10882;   // 1ДФ за 2014 ф.г для ПОДАТКОВ
                        formId = "J0500104";
                    }
                    else
                    {
                        documentId = 10907;   // 1ДФ за 2014 ф.г для ДФУ
                        formId = "F0500104";
                    }
                }
                // 1ДФ за 2011 до 2013 ф.г для разных групп пользователей. 
                else if (perDate.Year >= 2011)
                {
                    // ЕП Подати еденый + ЕП Фінанси
                    if (Client.Globals.IsCurrFirmJur)
                    {
                        // ЕП Подати еденый + ЕП Фінанси
                        documentId = 6856; // для ПОДАТКОВ                
                        formId = "J0500103";
                    }
                    else
                    {
                        documentId = 6865; // для ДФУ                
                        formId = "F0500103";
                    }
                }


                // Проверить доступ из настроек FormAccessRight FormID, UserID
                if (!ZvitInterface.ObjHelper.GetAccessToForms.GetAccessToForm(documentId, Client.Globals.UserID, Client.Globals.CurrentFirm))
                {
                    MsgBox.Show(string.Format(GalsaRix.AccessDeniedImpMess, formId," 1ДФ "), Client.Globals.PrgName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // This first Read positions the reader on the first record so that its KOD can be
                // checked; the loop below processes that same record without reading again.
                rdr.Read();
                // A null KOD, or one that differs from the current firm's code after trimming,
                // asks the user; answering No closes the reader and stops the import.
                if (rdr["KOD"] == DBNull.Value || !rdr["KOD"].ToString().Trim().Equals(Client.Globals.CurrentFirmEDRPOU))
                {
                    if (MsgBox.Show(string.Format(GalsaRix.WrongEDRPOU, Path.GetFileName(fileName)), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        rdr.Close();
                        return;
                    }
                }

                var firstRow = true; // флаг, означающий что мы импортируем первую строку из справки о доходах 

                // The presence of S_TAXP marks the newer file layout with separate tax columns.
                var hasSTaxp = fieldsList.ContainsKey("S_TAXP");

                // The document is opened once for all rows and saved after the loop; the using
                // disposes it even if a row throws.
                using (var doc = RepManagerObject.OpenDocument(CardCode, true))
                {
                    var documentInstance = doc.GetDocumentInstance();
                    // The doc_flags attribute is parsed as DocFlags; either ShowEmployeeId or
                    // ShowEmployeeCode enables writing NP into TAB1_A1 and OZNAKA into
                    // TAB1_OZNAKA.
                    var isShowEmployeeId = ((DocFlags)Enum.Parse(typeof(DocFlags),
                                               documentInstance.GetAttribute("doc_flags")) & (DocFlags.ShowEmployeeId | DocFlags.ShowEmployeeCode)) != 0;
                    // TAB1 is the detail table that receives one new row per imported record.
                    var docDetailTable = documentInstance.GetTable("TAB1");

                    // On the first pass the short-circuit skips Read, so the record already read
                    // for the KOD check is imported; afterwards each pass reads the next record
                    // until Read returns false.
                    while (firstRow || rdr.Read()) // Чтение построчно записей (для первой строки метод Read - выполнялся при опрделении EDRPOU)
                    {
                        var wasFirstRow = firstRow;
                        firstRow = false;
                        var employeeCode = rdr.GetValue(fieldsList["NP"]);
                        // Records whose NP is null or DBNull, or converts to at most 99990, are
                        // imported; larger values are skipped without a row. For example, NP 12
                        // becomes a row and NP 99991 does not.
                        if (employeeCode is null || employeeCode == DBNull.Value || Convert.ToInt32(employeeCode) <= 99990)
                        {
                            // NewRow creates the row in the table, and GetRow wraps it for the
                            // named SetValue calls below.
                            IDocumentRow newrow = docDetailTable.GetRow(docDetailTable.NewRow());

                            firstRow = false; // если дошли сюда, значит мы уже импортировали все специальные строки
                            if (isShowEmployeeId)
                            {
                                newrow.SetValue("TAB1_A1", employeeCode);
                            }
                            // The TIN text passes through ConvertStrTo1251 before it is stored.
                            newrow.SetValue("TAB1_A2", DocNaklRst.ConvertStrTo1251(rdr.GetValue(fieldsList["TIN"]).ToString()));

                            // The null check looks the column up by name, while the value is read
                            // by ordinal from the column map.
                            if (rdr["S_DOX"] != DBNull.Value)
                                newrow.SetValue("TAB1_A3", rdr.GetValue(fieldsList["S_DOX"]));

                            if (hasSTaxp) // новый формат файла с двумя колонками
                            {
                                // In the newer layout S_TAXN goes to TAB1_A41, S_TAXP to TAB1_A4
                                // and S_NAR to TAB1_A31; the older layout has only S_TAX for
                                // TAB1_A4.
                                if (rdr["S_TAXN"] != DBNull.Value)
                                    newrow.SetValue("TAB1_A41", rdr.GetValue(fieldsList["S_TAXN"]));

                                if (rdr["S_TAXP"] != DBNull.Value)
                                    newrow.SetValue("TAB1_A4", rdr.GetValue(fieldsList["S_TAXP"]));

                                if (rdr["S_NAR"] != DBNull.Value)
                                    newrow.SetValue("TAB1_A31", rdr.GetValue(fieldsList["S_NAR"]));
                            }
                            else
                            {
                                // старый формат файла с одной колонкой, где помещается ЕСВ и налог
                                if (rdr["S_TAX"] != DBNull.Value)
                                    newrow.SetValue("TAB1_A4", rdr.GetValue(fieldsList["S_TAX"]));
                            }

                            int ooz;
                            // A value that does not parse leaves 0, which is still written to
                            // TAB1_A5.
                            int.TryParse(rdr.GetValue(fieldsList["OZN_DOX"]).ToString(), out ooz);
                            newrow.SetValue("TAB1_A5", ooz);

                            // TAB1_A51 holds a two-digit text form: 5 gives "05", 12 gives "12"
                            // and 0 gives "00".
                            var s = ooz > 9 ? ooz.ToString() : ("0" + ooz);
                            newrow.SetValue("TAB1_A51", s);

                            if (rdr["D_PRIYN"] != DBNull.Value)
                            {
                                // The date is written unless it parses to exactly the constant
                                // compared here. If parsing fails, the out value is DateTime's
                                // default, and that default is written.
                                if (!DateTime.TryParse(rdr.GetValue(fieldsList["D_PRIYN"]).ToString(), out DateTime dPrint)
                                    || dPrint != new DateTime(1899, 12, 30))
                                {
                                    newrow.SetValue("TAB1_A6", dPrint);
                                }
                            }

                            // D_ZVILN follows the same rule as D_PRIYN, but goes into TAB1_A7.
                            if (rdr["D_ZVILN"] != DBNull.Value)
                            {
                                if (!DateTime.TryParse(rdr.GetValue(fieldsList["D_ZVILN"]).ToString(), out DateTime dOut)
                                    || dOut != new DateTime(1899, 12, 30))
                                {
                                    newrow.SetValue("TAB1_A7", dOut);
                                }
                            }
                            int ooz1;
                            // A value that does not parse gives 0. TAB1_A8 stores the number, and
                            // TAB1_A81 the text: 0 or below gives "-", 3 gives "03" and 14 gives
                            // "14".
                            int.TryParse(rdr.GetValue(fieldsList["OZN_PILG"]).ToString(), out ooz1);
                            newrow.SetValue("TAB1_A8", ooz1);
                            string s1;
                            if (ooz1 >= 1)
                            {
                                s1 = ooz1 > 9 ? ooz1.ToString() : ("0" + ooz1);
                            }
                            else
                            {
                                s1 = "-";
                            }

                            newrow.SetValue("TAB1_A81", s1);
                            // OZNAKA is copied only when the flag is set, the table has a
                            // TAB1_OZNAKA property and the record value is not DBNull.
                            if (isShowEmployeeId && docDetailTable.GetPropertyByName("TAB1_OZNAKA") != null && rdr["OZNAKA"] != DBNull.Value)
                            {
                                newrow.SetValue("TAB1_OZNAKA", rdr.GetValue(fieldsList["OZNAKA"]));
                            }
                        }
                    }

                    // All rows are saved in one call; an exception before this point leaves
                    // nothing saved, since the save is never reached.
                    doc.SaveDocument(RepManagerObject);
                }

                message = "Імпорт виконано вдало.\r\n";
            }
            catch (Exception ex)
            {
                // Any failure in the import, including a missing KOD column or an empty file at
                // the first record, becomes an error message with the upper-cased file name and
                // the exception text.
                message = string.Format(GalsaRix.ImportErrorMess, fileShortName) + "\r\n" + ex.Message;
            }
            finally
            {
                // Cleanup runs in order: reader, then command, then connection, and only for
                // objects that were created before a failure.
                if (rdr != null && !rdr.IsClosed)
                    rdr.Close();
                rdr?.Dispose();
                cmd?.Dispose();
                if (conn is { State: not ConnectionState.Closed })
                    conn.Close();
                conn?.Dispose();
                if (oWMsg is not null)
                    Client.Globals.MainWindow.HideWait(oWMsg);
            }

            // Both the success text and the error text are shown only after the wait window is
            // hidden.
            if (!string.IsNullOrEmpty(message))
                MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        /// <summary>
        /// BMS FS 57498 Слать файл 1ДФ в БПС Надання послуги з надання інформації про сплату ЄВ. 07.12.2020
        /// </summary>
        /// <param name="lstFNs"></param>
        /// <returns></returns>
        public static List<FileNamesSrv> GoFilesOnServer(List<FileNamesSrv> lstFNs)
        {
            // The first pass only opens each file to prove it is readable. The first failure shows
            // a message and returns an empty list, which the callers treat as a failed transfer,
            // and nothing is uploaded.
            foreach (var fNS in lstFNs)
            {
                FileStream fs = null;
                try
                {
                    fs = File.OpenRead(fNS.clientFileName);
                }
                catch (UnauthorizedAccessException)
                {
                    var sb = new StringBuilder();
                    sb.AppendLine(string.Format(GalsaRix.ImportErrorMess,
                        Path.GetFileName(fNS.clientFileName).ToUpper()));
                    sb.AppendLine(GalsaRix.FileAccessDenied);
                    MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return new List<FileNamesSrv>();
                }
                catch (IOException)
                {
                    var sb = new StringBuilder();
                    sb.AppendLine(string.Format(GalsaRix.ImportErrorMess,
                        Path.GetFileName(fNS.clientFileName).ToUpper()));
                    sb.AppendLine(GalsaRix.FileUsedAnotherPrc);
                    MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return new List<FileNamesSrv>();
                }
                catch (Exception ex)
                {
                    var sb = new StringBuilder();
                    sb.AppendLine(string.Format(GalsaRix.ImportErrorMess,
                        Path.GetFileName(fNS.clientFileName).ToUpper()));
                    sb.AppendLine(ex.Message);
                    MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return new List<FileNamesSrv>();
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs = null;
                    }
                }
            }

            // Passed with every block so that the server call can tell which list entry the data
            // belongs to; it follows the list order.
            int fileNameIndex = 0;
            foreach (var fNS in lstFNs)
            {
                long blockSize = 8192; // размер порции в байтах
                int iBuffSize = 0; // кол-во переданных байт
                byte[] oBuff = new byte[blockSize]; // буфер - массив байт для чтения из файла
                long lActual = 0; // фактич. кол-во считанных в буфер байт.

                using (FileStream inFile = new FileStream(fNS.clientFileName, FileMode.Open, FileAccess.Read))
                {
                    // Full blocks are sent inside the loop, and the first short read ends it and
                    // is sent after. A 20000-byte file sends 8192 and 8192, then 3616; a file of
                    // exactly 16384 bytes ends with a zero-length call.
                    for (; ; )
                    {
                        lActual = inFile.Read(oBuff, 0, oBuff.Length);
                        if (lActual < oBuff.Length)
                        {
                            break;
                        }

                        // SaveFile returns the list, and that result replaces lstFNs, so the next
                        // call and the caller see it.
                        lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(fNS.clientFileName), oBuff, lActual, fileNameIndex, lstFNs);
                        iBuffSize += oBuff.Length;
                    }

                    // Sends the last, partial block, which is always sent even when it holds zero
                    // bytes.
                    lstFNs =
                        ObjHelper.UniImp.SaveFile(Path.GetExtension(fNS.clientFileName), oBuff, lActual, fileNameIndex, lstFNs);
                }
                fileNameIndex += 1;
            }
            // Returns the list as updated by the last SaveFile call.
            return lstFNs;
        }


        #region         1ДФ - Масова імпортація файлів -  скопирована из Даты в 1Ведомости , пока для них не будет отдельного спец. формата.

        /// <summary>
        /// Импорт документов 1ДФ
        /// </summary>
        public static void Import1DFDocumentList()
        {

            // Multiselect is set to true right after this initializer, so several files can be
            // chosen.
            var ofd = new OpenFileDialog
            {
                Filter = Resources.Imp1DFFilter,
                Multiselect = false
            };

            // выбираем можно ли выбирать нескоько файлов или нет
            ofd.Multiselect = true;
            // Holds the files that pass the check; only their client paths are kept, and they are
            // uploaded again together below.
            var filesOnServer = new List<FileNamesSrv>();
            var tmpList = new List<FileNamesSrv>();

            if (ofd.ShowDialog() != DialogResult.OK)
                return;

            string outMessage = string.Empty;

            // Decides only which wait text is shown, single or plural.
            bool isOneFile = false;
            if (ofd.FileNames.Length == 1)
            {
                isOneFile = true;
            }

            // Прежде чем "по волоску" передавать проверим все ли файлы нам подходят
            foreach (var file in ofd.FileNames)
            {
                tmpList.Clear();
                var fNSTMP = new FileNamesSrv();
                fNSTMP.clientFileName = file;
                tmpList.Add(fNSTMP);
                // An empty result means GoFilesOnServer has already shown an error, so the whole
                // import stops.
                tmpList = GoFilesOnServer(tmpList);

                if (tmpList.Count == 0) // не удачна передача
                {
                    return;
                }
                // The result codes are handled as follows: 1 asks whether to import a file with
                // another firm code, 2 skips a file with bad structure, 3 aborts the import with
                // the NoFoxpro message, and 4 accepts the file. Any other value also falls through
                // to accept.
                byte result = MELVILIAEnvironment.GetObject<IDBFImport>().ImportPossibleMsg(tmpList[0].serverFileName, Client.Globals.CurrentFirmEDRPOU);

                switch (result)
                {
                    case 1: // Укр. Название установлено в констнте 
                        if (MsgBox.Show(string.Format(GalsaRix.WrongEDRPOU, Path.GetFileName(file)), MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                            continue;
                        break;
                    case 2: // Неверный
                        MsgBox.Show(string.Format(GalsaRix.WrongFileStruct, Path.GetFileName(file)), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    case 3: // Нет FoxPro
                        MsgBox.Show(string.Format(GalsaRix.NoFoxpro), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    case 4: // Ничего не нашли
                        break;
                }

                tmpList.Clear();
                var fNS = new FileNamesSrv();
                fNS.clientFileName = file;
                // Only files that reach this line are imported; a declined or skipped file never
                // enters the list.
                filesOnServer.Add(fNS);
            }


            if (filesOnServer.Count == 0)
            {
                return;
            }

            object oWMsg = null;
            try
            {
                oWMsg = Client.Globals.MainWindow.ShowWait(isOneFile ? GalsaRix.WaitDocImport : GalsaRix.WaitDocsImport);
                ((UserControl)oWMsg).Refresh();


                // Accepted files are uploaded again as one list, so the block indexes match their
                // positions in filesOnServer.
                filesOnServer = GoFilesOnServer(filesOnServer);

                if (filesOnServer.Count == 0) // не удачна передача
                {
                    return;
                }

                outMessage = string.Empty;

                // The server import runs on a separate thread. Imp1DF reads Client.Globals on that
                // thread, and its result is written to outMessage.
                Thread thrimp = new Thread(() =>
                {
                    outMessage = Imp1DF(filesOnServer);
                });
                thrimp.Start();

                // Waits in steps of 1000 ms and pumps window messages between them, so the UI
                // keeps painting while the import runs.
                while (!thrimp.Join(1000))
                {
                    Application.DoEvents();
                }

                if (!string.IsNullOrEmpty(outMessage))
                    MsgBox.Show(outMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            catch (Exception ex)
            {
                // Exceptions are logged only; the user sees no message, and the finally hides the
                // wait window.
                Logger.LogException(ex);
                return;
            }
            finally
            {
                if (oWMsg != null)
                    Client.Globals.MainWindow.HideWait(oWMsg);
            }
        }

        /// <summary>
        /// Copies the firm, user and mode settings from Client.Globals into locals and hands them
        /// with the server file list to the import service, returning that service's message text.
        /// </summary>
        private static string Imp1DF(List<FileNamesSrv> Files)
        {
            string CurrentFirmEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            long UserId = Client.Globals.UserID;
            long CurrentFirm = Client.Globals.CurrentFirm;
            bool IsCurrFirmJur = Client.Globals.IsCurrFirmJur;
            bool DemoMode = Client.Globals.DemoMode;
            string message = MELVILIAEnvironment.GetObject<IDBFImport>().Import1DFDocumentList(Files, CurrentFirmEDRPOU, UserId, CurrentFirm, IsCurrFirmJur, DemoMode);
            return message;
        }
        #endregion


        /// <summary>
        /// Получить соединение с dbf файлом
        /// </summary>
        /// <param name="pathToDBF"></param>
        /// <returns></returns>
        public static ZOleDbConnection GetDBFConnection(string pathToDBF)
        {
            // Data Source is the directory, not the file, so every DBF in that directory is
            // addressable as a table; this overload uses the fixed code page 866.
            var dbfConnection = new ZOleDbConnection();
            var path = Path.GetDirectoryName(pathToDBF);
            dbfConnection.ConnectionString = "Provider=VFPOLEDB.1;CODEPAGE=866;Data Source=" + path;
            dbfConnection.Open();

            return dbfConnection;
        }


        /// <summary>
        /// Получить соединение с dbf файлом
        /// </summary>
        /// <param name="pathToDBF"></param>
        /// <param name="CodePage"></param>
        /// <returns></returns>
        public static ZOleDbConnection GetDBFConnection(string pathToDBF, int CodePage)
        {
            // Same as the other overload, but the caller supplies the code page in the connection
            // string.
            var dbfConnection = new ZOleDbConnection();
            var path = Path.GetDirectoryName(pathToDBF);
            dbfConnection.ConnectionString = String.Format(@"Provider=VFPOLEDB.1;CODEPAGE={0};Data Source={1}",
                CodePage.ToString(), path);
            dbfConnection.Open();

            return dbfConnection;
        }

        /// <summary>
        /// Получить sql команду для открытия dbf файла как таблицы
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="pathToDBF"></param>
        /// <returns></returns>
        public static DbCommand OpenDBFTable(DbConnection conn, string pathToDBF)
        {
            // The table name is the file name alone, because the connection already points at the
            // directory.
            var dbfCommand = conn.CreateCommand();
            var path = Path.GetFileName(pathToDBF);

            // For this connection type the ExecScript procedure first runs SET DELETED ON, so that
            // records flagged as deleted are left out of the select; other connection types skip
            // this step.
            if (conn is ZOleDbConnection connect)
            {
                using var cmdscript = connect.CreateCommand();
                cmdscript.CommandType = CommandType.StoredProcedure;
                cmdscript.CommandText = "ExecScript";

                var parScript = cmdscript.AddParameter("myScript", DbType.String);
                parScript.Value = "SET DELETED ON";
                cmdscript.ExecuteNonQuery();
            }

            // The name is wrapped in brackets, so a file name with spaces or dots works as a table
            // name.
            dbfCommand.CommandText = string.Format("select * from [{0}]", path);

            return dbfCommand;
        }

        /// <summary>
        /// Получить список колонок dbf файла
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>
        public static Dictionary<string, int> GetDBFColumns(DbDataReader rdr)
        {
            // Names are upper-cased, so lookups must use upper case; two columns that differ only
            // in case make Add throw ArgumentException.
            var result = new Dictionary<string, int>();

            for (var i = 0; i < rdr.FieldCount; i++)
            {
                result.Add(rdr.GetName(i).ToUpper(), i);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Returns true for every form part other than StatObl. For StatObl it requires a non-empty
        /// OBL value, and shows an error and returns false when the value is missing.
        /// </summary>
        public static bool WarnSendStatObl(ZDocumentImplData FDocData)
        {
            if (FDocData.FTmpl.FormPart != (long)ZFormPart.StatObl) return true;
            ZDocumentImplData docData = null;
            bool fIsNotDocDataLoaded = false;
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            // If the data is not loaded yet, the document is opened here and closed in the
            // finally, unless it is blocked; data that is already loaded is used as it is and left
            // open.
            if (!FDocData.DocDataLoaded)
            {
                docData = reps.OpenDocument(FDocData.FCardCode, true);
                fIsNotDocDataLoaded = true;
            }
            else
                docData = FDocData;

            string obl = null;
            try
            {
                var document = docData.GetDocumentInstance();
                var propOBL = document.GetPropertyInfoByName("OBL");
                // Documents without an OBL property pass the check; this return still goes through
                // the finally, which closes the document.
                if (propOBL == null) return true; //в не ДФС документах нет поля OBL.
                obl = document.GetStringValue(propOBL);
            }
            finally
            {
                if (fIsNotDocDataLoaded && !docData.IsBlocked)
                    reps.CloseDocument(docData.FCardCode);
            }
            if (String.IsNullOrEmpty(obl))
            {
                MsgBox.Show(String.Format(ZvitInterface.Doc.DocSigner.WarnGKSRepNoObl, FDocData.FDocumentName),
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public static void PreProccessSingularOpDocuments(ZDocumentImplData FDocData)
        {
        }

        /// <summary>
        /// Forwards to the full overload with fixed defaults: send if generated, no extension, no
        /// auto-creation, progress shown, created requests not deletable and no certificate
        /// filters. The generated flag is discarded.
        /// </summary>
        public static void GenerateCertReq(ref List<CERTREQRow> certReqRowList, SmartIdMoneyCheckResult smartIdMoney, bool proto, out Dictionary<long, (int, string)> lstSendRes)
        {
            bool generated = false;
            bool sendIfGen = true;
            bool extensionReq = false;
            bool autoCreation = false;
            bool showProgress = true;
            bool canDeleteCreated = false;
            GenerateCertReq(ref certReqRowList, ref generated, sendIfGen, extensionReq, autoCreation, showProgress, smartIdMoney, canDeleteCreated, out lstSendRes, null, null, false, proto);
        }
        
        #region generate new keys
        /// <summary>
        /// Создать новые секретные ключи + создать и/или передать заявки на сертификат
        /// </summary>
        /// <param name="certReqRowList">Таблица заявок на сертификат</param>
        /// <param name="sendIfGen">Отправить созданные пакеты</param>
        public static void GenerateCertReq(ref List<CERTREQRow> certReqRowList, bool sendIfGen, bool extensionReq, 
            bool autoCreation, bool showProgress, SmartIdMoneyCheckResult smartIdMoney, bool canDeleteCreated,
            List<string> selectedCertDrfos = null, List<string> selectedCertSerials = null, bool isCertReissue = false)
        {
            // Forwards to the full overload with proto set to false; the generated flag and the
            // send results are discarded.
            bool generated = false;
            GenerateCertReq(ref certReqRowList, ref generated, sendIfGen, extensionReq, autoCreation, showProgress, smartIdMoney, canDeleteCreated, out var lstSendRes,
                selectedCertDrfos, selectedCertSerials, isCertReissue, false);
        }
        #endregion
    }
}
