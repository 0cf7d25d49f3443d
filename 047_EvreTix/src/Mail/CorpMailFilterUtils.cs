/*
 * Sends a receipt back for a received document card, either accepting it or rejecting it with a
 * reason, and logs the send in the card journal. SendKvt looks up the last receiver of the signed
 * document, builds a windows-1251 text body and a mail header, and asks FillOper for the received
 * operation. If that operation carries a signer certificate, the block is encrypted with an
 * organisation encipher key the user picks; otherwise header and text are sent unencrypted.
 * GetFullDocName supplies the period and document name for the text, and FillOper supplies the
 * file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitData;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.MessageParsing;


namespace EvreTix.Mail
{
    using Utils = ZvitClientInterface.Utils;
    public class CorpMailFilterUtils
    {
        /// <summary>
        /// Прийняття документа в роботу
        /// </summary>
        public static bool SendSucceessKvt(long CardCode)
        {
            return SendKvt(CardCode, "", 0);
        }

        /// <summary>
        /// Відмова в прийнятті документа до роботи
        /// </summary>
        public static bool SendRejectKvt(long CardCode, string returnText)
        {
            return SendKvt(CardCode, returnText, 1);
        }

        /// <summary>
        /// Result 0 means accepted; any other value means rejected, with returnText shown as the
        /// reason. Returns true only when the mailer reports the block sent. It returns false
        /// without sending when no SIGN-state receiver is found, no encipher certificate exists,
        /// the user cancels the certificate dialog, the chosen key is not in the offered table, or
        /// building the encrypted block fails.
        /// </summary>
        public static bool SendKvt(long CardCode, string returnText, int Result)
        {
            bool isSended = false;

            IReps objReps = MELVILIAEnvironment.GetObject<IReps>();
            int sender;
            string rcvAddresses, rcvAddressWithCorrections;
            // The block is mailed to rcvAddressWithCorrections; rcvAddresses is used only for the
            // TOADDR header.
            if (objReps.GetLastDocReceiver(CardCode, DocSendStt.SIGN, out sender, out rcvAddresses, out rcvAddressWithCorrections))
            {
                string fileName = "";
                string recipient = rcvAddressWithCorrections;
                string textIo = string.Empty;

                long formCode;
                string docFullName = GetFullDocName(CardCode, out formCode);

                SendContext sendContext = new SendContext(Client.Globals.Ctx);
                Mailer mailer = new Mailer(Client.Globals.Ctx);
                sendContext.MailSettings = mailer.GetMailSettings();

                // fileName filled here is reused in the text body, the FILENAME header and the
                // journal entry.
                OpInfo opInfo = FillOper(CardCode, out fileName);

                // Both texts share the date, document and file lines; only the rejection adds the
                // reason.
                if (Result != 0)
                {
                    textIo = DateTime.Now.ToShortDateString() + "\r\n";
                    textIo = textIo + "Документ: " + docFullName + "\r\n";
                    textIo = textIo + "Файл: " + fileName + "\r\n";
                    textIo = textIo + "Відхилено  " + Client.Globals.CurrentFirmEDRPOU + " " + Client.Globals.CurrentFirmName + "\r\n";
                    textIo = textIo + "Причина відхилення: \r\n    " + returnText;
                }
                else
                { 
                    textIo = DateTime.Now.ToShortDateString() + "\r\n";
                    textIo = textIo + "Документ: " + docFullName + "\r\n";
                    textIo = textIo + "Файл: " + fileName + "\r\n";
                    textIo = textIo + "Прийнято " + Client.Globals.CurrentFirmEDRPOU + " " + Client.Globals.CurrentFirmName + "\r\n";
                }

                byte[] text_b = System.Text.Encoding.GetEncoding("windows-1251").GetBytes(textIo);

                byte[] message = null;

                var mailInfoTable = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZMail)) as IZMail;

                ZvitInterface.Mail.MailHeader msgHeader = new ZvitInterface.Mail.MailHeader(false, false, 1);

                // Rejections use KVT_REJECT_DOC whatever the form. Acceptances use
                // KVT_RECEIPT_NKLD when the form code is a nakl form, else KVT_RECEIPT_DOC;
                // formCode is 0 when the card has no form.
                msgHeader.HdrKvtDocType = (Result != 0) ?
                    ZvitInterface.Mail.MailHeader.KvtDocType.KVT_REJECT_DOC :
                    (NaklFunction.IsNaklForm(formCode)) ?
                        ZvitInterface.Mail.MailHeader.KvtDocType.KVT_RECEIPT_NKLD :
                        ZvitInterface.Mail.MailHeader.KvtDocType.KVT_RECEIPT_DOC;

                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrFILENAME, fileName);
                // Both the sender and receiver EDRPOU fields carry the current firm's code.
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrFROPT, Client.Globals.CurrentFirmEDRPOU);
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrTOOPT, Client.Globals.CurrentFirmEDRPOU);
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRECORG, Client.Globals.CurrentFirmName);
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrFROMADDR, sendContext.MailSettings.EMAIL);
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrTOADDR, rcvAddresses);
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrIT0ADDR, recipient);

                if (Result != 0)
                {
                    msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRETDATA, "Документ відхилено");
                }
                else
                {
                    msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRETDATA, "Документ прийнято");
                }
                
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrSENDDATE, DateTime.Now.ToShortDateString());
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRETFLAG, "2");
                // A RETCODE of "1" is the value MailerHelper.ExportDocToPdf requires in a header
                // before it exports.
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrRETCODE, "1");
                // REASON carries Result as text: "0" for acceptance, the passed number for
                // rejection.
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrREASON, Result.ToString());
                msgHeader.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrPROV, "WIN");

                // The received operation's first signer certificate goes into MakeBlock together
                // with the user's encipher certificate and key; without a signed operation the
                // else branch sends the block unencrypted.
                if ((opInfo != null) && (opInfo.Signers.Count > 0))
                {
                    byte[] fileCert = opInfo.Signers[0].Cert;

                    // -------------------------------------- Шифрование --------------------------------------
                    ZvitData.CertDS.CERTIFDataTable encipherCerts = null;
                    DocSigner.CertSKeyInfo certSkeyInfoEncipher = null;

                    //Сертификат которым будет шифроваться
                    encipherCerts = MailerCommons.GetOrgCertBySignLevelForEncipher(Client.Globals.Ctx, DocSignState.Chief, true);
                    if ((encipherCerts == null) || (encipherCerts.Rows.Count == 0))
                    {
                        return false;
                    }
                    if (certSkeyInfoEncipher == null)
                    {
                        // The user picks the key in a modal dialog; cancelling leaves
                        // certSkeyInfoEncipher null, so the send stops at the next check.
                        using (FormSelectCert f = new FormSelectCert(DocSignState.Chief, encipherCerts))
                        {
                            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                certSkeyInfoEncipher = f.CertSKeyInfo;
                            }
                        }
                    }

                    if (certSkeyInfoEncipher == null)
                    {
                        return false;
                    }

                    //проверка, что выбранный ключ шифрования есть в таблице разрешенных
                    string drfo = certSkeyInfoEncipher.DRFO == null ? null : certSkeyInfoEncipher.DRFO.ToString().Replace("'", "''");
                    // Single quotes in DRFO are doubled so the value fits inside the quoted
                    // DataTable.Select filter. No matching row means the chosen key is not among
                    // the offered certificates, and nothing is sent.
                    if (encipherCerts.Select(string.Format("DRFO='{0}'", drfo)).Length < 1)
                    {
                        return false;
                    }

                    message = ZvitInterface.Mail.MailMsgBlock.MakeBlock(
                        Client.Globals.UserID,
                        msgHeader,
                        text_b,
                        fileCert,

                        certSkeyInfoEncipher.CertSk.Cert,
                        certSkeyInfoEncipher.SKeyBuffer,
                        certSkeyInfoEncipher.CertSk.Token,
                        certSkeyInfoEncipher.SKeyPwd
                        );
                    if (message == null)
                    {
                        MsgBox.Show("Помилка накладання трансопртного заголовку");
                        return false;
                    }
                }
                else
                {
                    // Unencrypted block: header bytes followed by text bytes. Example: a 300-byte
                    // header and 120-byte text give a 420-byte array with the text starting at
                    // index 300.
                    message = msgHeader.GetBlock();
                    // объединим массивы
                    int n = message.Length;
                    Array.Resize(ref message, text_b.Length + n);
                    text_b.CopyTo(message, n);
                }

                // 2. Конверт
                string file_2 = Guid.NewGuid().ToString("N") + ".KVT";
                string exchangeMessageId = null;
                ExchangeMsgWay exchangeMessageWay = default(ExchangeMsgWay);
                // The envelope name is a fresh 32-hex-digit GUID with a .KVT extension, so each
                // send gets a distinct file name.
                isSended = Utils.GetMailer()
                .SendBlockByMail(sendContext, mailInfoTable, SpecOpUse.OU_Common, file_2, recipient, 1, message, false, null, ref exchangeMessageId, ref exchangeMessageWay, null, null);

                // The journal stores the plain header plus text, rebuilt here, even when the
                // mailed block was encrypted; the message ID is read back from the header's
                // MSGTXTID value.
                if (isSended)
                {
                    // 2.3     Формируем запись в журнале о посылке
                    message = msgHeader.GetBlock();
                    // объединим массивы
                    int n = message.Length;
                    Array.Resize(ref message, text_b.Length + n);
                    text_b.CopyTo(message, n);
                    objReps.AddCardJournalOperWithSendStt(CardCode, fileName, OperFileType.OFT_TransportKvitation, DocSendStt.LETTERSENDED, string.Empty, message, null, 6, msgHeader.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.HdrMSGTXTID), null, Client.Globals.UserLogin);
                }
            }

            return isSended;
        }

        /// <summary>
        /// Walks the card's journal newest first, looking only at OFT_SndFromPerson rows, and
        /// fetches each row's data separately. It returns the first parsed operation that has a
        /// signer, with fileName set to that row's file. If none has a signer it returns null, and
        /// fileName falls back to the newest such row that had data, or stays empty when there was
        /// none.
        /// </summary>
        private static OpInfo FillOper(long CardCode, out string fileName)
        {
            fileName = "";
            string firstFileName = string.Empty;
            OpInfo tmpOperInfo = null;

            IReps objReps = MELVILIAEnvironment.GetObject<IReps>();
            ZvitData.DocJournalDS.CARDJOURNALOPERDataTable j = objReps.GetCardJournalWithoutDataLite(CardCode);
            ZvitData.DocJournalDS.CARDJOURNALOPERRow[] rows = j.Select("", "OPERDATE DESC") as ZvitData.DocJournalDS.CARDJOURNALOPERRow[];

            foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow operRow in rows)
            {
                if (!operRow.IsOPERTYPENull())
                {
                    if ((int)operRow.OPERTYPE == (int)OperFileType.OFT_SndFromPerson)
                    {
                        operRow.DATAFILE = objReps.GetCardJournalData(operRow.CODE);
                        // AcceptChanges marks the row unchanged after the fetched data is
                        // attached, so the load is not treated as a pending edit.
                        operRow.AcceptChanges();
                        if (!operRow.IsDATAFILENull())
                        {
                            if (firstFileName == string.Empty)
                                firstFileName = operRow.FILENAME;
                            fileName = operRow.FILENAME;
                            DocOpParser.ParseOpBlock(operRow.DATAFILE, false, out tmpOperInfo);
                            if (tmpOperInfo.Signers.Count > 0)
                                return tmpOperInfo;
                        }
                    }
                }
            }

            // Without this, fileName would hold the oldest row's name, because the loop overwrites
            // it on every row with data.
            if (firstFileName != fileName)
                fileName = firstFileName;
            
            return null;
        }

        /// <summary>
        /// Builds the period name, a space and the document name from the card row, skipping either
        /// part when its column is null. A card with only a name therefore yields a leading space,
        /// and a missing card yields an empty string. formCode stays 0 unless the card has a FORM
        /// value.
        /// </summary>
        private static string GetFullDocName(long CardCode, out long formCode)
        {
            formCode = 0;
            ZvitData.RepDS.CARDFULLDataTable t = ObjHelper.GetReps.GetCardByCardId(CardCode, false);
            ZvitData.RepDS.CARDFULLRow cardRow = (t == null || t.Rows.Count == 0) ? null : (t.Rows[0] as ZvitData.RepDS.CARDFULLRow);
            string ret = string.Empty;
            if (cardRow != null)
            {
                if (!cardRow.IsFORMNull())
                {
                    formCode = (long)cardRow.FORM;
                }

                if (!cardRow.IsPERDATENull() && !cardRow.IsPERTYPENull())
                {
                    // PERTYPE becomes an EPeriodType by parsing its string form, so it must match
                    // an enum name or number or Enum.Parse throws.
                    ret += PeriodInfo.GetPeriodAnsiName(cardRow.PERDATE, (EPeriodType)Enum.Parse(typeof(EPeriodType), cardRow.PERTYPE.ToString()), true);
                }

                if (!cardRow.IsDOCNAMENull())
                {
                    ret += " " + cardRow.DOCNAME;
                }
            }
            return ret;
        }
    }
}
