/*
 * Builds a list of display texts for the receipt and result operations recorded in one card's
 * journal, rendering each as RTF through a RichTextBox that the caller supplies and that is reused
 * as a scratch buffer. GetDescriptions reads the journal rows, keeps only a fixed set of operation
 * types and loads each kept row's data block separately. Each block is parsed into an OpInfo,
 * formatted as captioned paragraphs by AddRichPara, and the box's RTF is then stored with the
 * status name. The box is cleared after every operation, so it holds no text when the call
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using static ZvitData.DocJournalDS;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using static ZvitInterface.ObjHelper;
using ZvitInterface.UniCrypt;
using ZvitShared;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Содержит функции для получения описаний КВТ для отчетности .
    /// </summary>
    public class KvtDescriptionBuilder
    {
        /// <summary> Richtext для форматирования текста кода возврата.</summary>
        private RichTextBox kvtRich;

        /// <summary> Конструктор.</summary>
        public KvtDescriptionBuilder(RichTextBox rtb)
        {
            // The box is kept, not copied: GetDescriptions overwrites and clears its contents, so
            // a control the user sees would lose whatever it showed.
            kvtRich = rtb;
        }

        /// <summary> Получение списка описаний для КВТ.</summary>
        /// <param name="cardCode"> Код питерада.</param>
        /// <returns> Список пар описание-заголовок.</returns>
        public List<KeyValuePair<string, string>> GetDescriptions(long cardCode)
        {
            // Each pair holds the status name from CARDSENDSTT as its key and the RTF built for
            // that operation as its value, in journal row order.
            List<KeyValuePair<string, string>> retList = new List<KeyValuePair<string, string>>();

            // Обрабатываем квитанции о результате обработки.
            CARDJOURNALOPERDataTable cardJournalRows = GetReps.GetCardJournalWithoutDataLite(cardCode);
            // Loaded once before the loop and used at the end of each iteration to turn OPERTYPE
            // into a status name.
            CARDSENDSTTDataTable sttNames = GetReps.GetCardSttNames();
            // Passed by ref to every ParseBlock call, so any value one row's parse leaves in it
            // carries over to the following rows.
            byte[] allowed = null;
            foreach (CARDJOURNALOPERRow opRow in cardJournalRows)
            {
                // Only eight operation type codes pass this check; every other row is skipped
                // before its data is fetched.
                if (opRow.OPERTYPE != 7 && opRow.OPERTYPE != 8 && opRow.OPERTYPE != 35 &&
                    opRow.OPERTYPE != 9 && opRow.OPERTYPE != 10 && opRow.OPERTYPE != 57 &&
                    opRow.OPERTYPE != 58 && opRow.OPERTYPE != 59)
                {
                    continue;
                }
                // The data block is loaded per row, and only for rows that passed the type filter.
                opRow.DATAFILE = GetReps.GetCardJournalData(opRow.CODE);
                // An operation with no data is skipped, and the scan goes on with later operations.
                if (opRow.IsDATAFILENull() || opRow.DATAFILE.Length == 0)
                {
                    continue;
                }

                MailHeader msgHdr = new MailHeader();
                // A row goes on to be described either when its block does not parse as a mail
                // header, or when it does and the header TYPE is "1"; a parsed header with any
                // other TYPE drops the row without adding a pair.
                if (!msgHdr.ParseBlock(opRow.DATAFILE, ref allowed) || msgHdr.GetValue(MailHeader.HeaderKeys.TYPE) == "1")
                {
                    // Обрабатываем полученную операцию.
                    OpInfo opInfo;
                    // The second argument is true only when the client runs in Piik interop mode.
                    DocOpParser.ParseOpBlock(opRow.DATAFILE, Client.Globals.InteropMode == PrgInteropMode.Piik, out opInfo, false, false);
                    // Text that is already RTF replaces the whole box, and none of the captioned
                    // paragraphs below are added.
                    if (opInfo.Text.StartsWith(@"{\rtf1"))
                    {
                        // Если richTextControl - выводим rtf
                        kvtRich.Rtf = opInfo.Text;
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        kvtRich.Clear();
                        // Starts the box with a blank line, so every description opens with an
                        // empty first line.
                        kvtRich.AppendText("\r\n");

                        // A null EXCHANGEWAY becomes NotDef, and then no "Спосіб прийому"
                        // paragraph is written.
                        ExchangeMsgWay way = (opRow.IsEXCHANGEWAYNull()) ? ExchangeMsgWay.NotDef : (ExchangeMsgWay)opRow.EXCHANGEWAY;

                        if (way != ExchangeMsgWay.NotDef)
                        {
                            // DirectWay is used when RCVTYPE is null.
                            MailAddrType isPUBJournal = MailAddrType.DirectWay;
                            if (!opRow.IsRCVTYPENull())
                            {
                                isPUBJournal = (MailAddrType)opRow.RCVTYPE;
                            }
                            AddRichPara(kvtRich, "Спосіб прийому:", DocPropsHelperCom.GetExchangeMsgWayStr(way, isPUBJournal, false));
                        }

                        if (!opRow.IsPEDRPOUNull() && opRow.PEDRPOU.Length > 0)
                        {
                            // The field is read through the row indexer, so a DBNull converts to
                            // an empty string and the branch suffix is omitted; with PEDRPOU "X"
                            // and no PDEPT the line reads "ЄДРПОУ: X".
                            string pdivId = opRow["PDEPT"].ToString();
                            AddRichPara(kvtRich, "Відправник:", "ЄДРПОУ: " + opRow["PEDRPOU"].ToString() + (string.IsNullOrEmpty(pdivId) ? string.Empty : ", Код філії: " + pdivId));
                        }

                        // Выясняем есть ли среди подписан метки времени.
                        bool timeMarksExists = false;
                        // One non-MinValue timestamp is enough, because the signer block below
                        // then prints the time marks.
                        foreach (DateTime timeMark in opInfo.TimeStamps)
                        {
                            if (timeMark != DateTime.MinValue)
                            {
                                timeMarksExists = true;
                                break;
                            }
                        }

                        // The operation date is printed only when no signature carries a real time
                        // mark.
                        if (!timeMarksExists && !opRow.IsOPERDATENull())
                        {
                            AddRichPara(kvtRich, "Дата:", opRow.OPERDATE.ToString("dd.MM.yyyy HH:mm"));
                        }

                        if (opInfo.Signers.Count > 0)
                        {
                            // cntr pairs signers with timestamps by position: with two signers and
                            // one timestamp, only the first signer gets a "Позначка часу" line.
                            int cntr = 0;
                            sb.Length = 0;
                            foreach (OpSigner signer in opInfo.Signers)
                            {
                                if (sb.Length > 0)
                                {
                                    sb.Append("\r\n");
                                }
                                sb.Append(signer.Title + " " + signer.DRFO + " " + signer.Name);
                                // Verification states other than these two append no verdict text.
                                if (signer.Verif == VerificationOfSignatures.VerifiedPositively)
                                {
                                    sb.Append(" Підпис вірний.");
                                }
                                else if (signer.Verif == VerificationOfSignatures.VerifFalse)
                                {
                                    sb.Append(" Підпис неправильний.");
                                }
                                if (cntr < opInfo.TimeStamps.Count)
                                {
                                    DateTime mark = opInfo.TimeStamps[cntr];
                                    if (mark != DateTime.MinValue)
                                    {
                                        sb.Append("\r\nПозначка часу: ");
                                        sb.Append(mark.ToString("dd.MM.yyyy HH:mm"));
                                    }
                                }
                                cntr++;
                            }
                            AddRichPara(kvtRich, "Підписи:", sb.ToString());
                        }

                        string fileName = string.Empty;
                        if (!opRow.IsFILENAMENull())
                        {
                            fileName = opRow.FILENAME;
                        }
                        // A null FILENAME becomes an empty string, so both null and empty names
                        // skip the paragraph.
                        if (!String.IsNullOrEmpty(fileName))
                        {
                            AddRichPara(kvtRich, "І'мя файла:", fileName);
                        }

                        if (opInfo.Text != null)
                        {
                            // Plain text is shown as it is; XML is turned into readable text using
                            // the card's form code and the operation type.
                            if (!opInfo.Text.StartsWith("<?xml"))
                            {
                                AddRichPara(kvtRich, "Текст:", opInfo.Text);
                            }
                            else
                            {
                                long cForm = GetReps.GetFormCodeByCardCode(cardCode);
                                // OPERTYPE is cast directly to DocSendStt, so the journal's type
                                // codes are used as send states here.
                                DocSendStt docType = (opRow.IsOPERTYPENull()) ? DocSendStt.Undefined : (DocSendStt)opRow.OPERTYPE;
                                string text = DocPropsHelperCom.GetDocKVTInfo(cForm, opInfo.Text, docType);
                                // When the XML yields no text, the "Текст" paragraph is left out
                                // entirely.
                                if (!string.IsNullOrEmpty(text))
                                {
                                    AddRichPara(kvtRich, "Текст:", text);
                                }
                            }
                        }
                    }

                    // Indexing [0] requires that sttNames holds a row whose CODE equals this
                    // OPERTYPE.
                    retList.Add(new KeyValuePair<string, string>(sttNames.Select(string.Format("CODE={0}", opRow.OPERTYPE))[0]["NAME"].ToString(), kvtRich.Rtf));
                    // Empties the box so the next operation starts from nothing, and so the box is
                    // left blank after the last one.
                    kvtRich.Clear();
                }
            }

            return retList;
        }

        /// <summary> Процедура добавления параграфа в RichTextBox.</summary>
        /// <param name="caption">Заголовок параграфа.</param>
        /// <param name="text">Текст параграфа.</param>
        private void AddRichPara(RichTextBox kvtRich, string caption, string text)
        {
            // The caption font keeps the box's family and is two points larger; the using block
            // disposes it once the paragraph is appended.
            using (Font boldFont = new Font(kvtRich.Font.FontFamily, kvtRich.Font.Size + 2))
            {
                kvtRich.AppendText(caption);
                kvtRich.SelectionBullet = true;
                // The selection spans all text from position 0, so the indent and font set next
                // apply to everything appended so far, not only to the new caption.
                kvtRich.SelectionStart = 0;
                kvtRich.SelectionLength = kvtRich.Text.Length;
                kvtRich.SelectionIndent = 8;
                kvtRich.SelectionFont = boldFont;
                kvtRich.DeselectAll();
                kvtRich.AppendText("\r\n");
                // Bullets are switched off before the body text, so only the caption line carries
                // a bullet.
                kvtRich.SelectionBullet = false;
                kvtRich.AppendText(text);
                kvtRich.AppendText("\r\n");
            }
        }
    }
}
