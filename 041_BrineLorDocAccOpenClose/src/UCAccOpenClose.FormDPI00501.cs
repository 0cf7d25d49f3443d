/*
 * Builds the rows of an output document table from a source account open/close document that is
 * opened by its card code, in three variants whose source column layouts differ. Each variant
 * reads every row of the source TAB1, picks a status label from that row's flag column and copies
 * the relevant columns into a new row of vdocTable. Dates and file names are taken from the first
 * journal operation of a given send status, by parsing that operation's data block as XML. Missing
 * receipts or responses are collected and shown in one warning after the loop. The file also
 * restores the saved view settings when the control loads, and it detaches grid event handlers on
 * disposal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using MELVILIA.Document.Data;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using MelleLia;
using ZvitData;
using ZvitClientInterface;
using EvreTix;
using System.Xml;

namespace BrineLorDoc.AccOpenClose
{
    public partial class UCAccOpenClose : System.Windows.Forms.UserControl, ITabUserControl2
    {
        /// <summary>
        /// For open rows, the data comes from the first response document's table. For close and
        /// change rows, it comes from the source row and the card's journal. Rows with an
        /// unrecognised flag add nothing to vdocTable.
        /// </summary>
        private void LoadDPI00501_for_DPI20101(Int64 cardcode
            , RstDocPropInfo rstDocropInfo
            , IDocumentTable vdocTable)
        {
            // Set when an open row has no matching response line; it adds the missing-response
            // line to the warning after the loop.
            bool isNotFoundRespones = false;
            string strValue = string.Empty;
            IReps Reps = MELVILIAEnvironment.GetObject<IReps>();
            IAccOpenClose accOpenClose = MELVILIAEnvironment.GetObject<IAccOpenClose>();
            IDocumentRow tRow;

            //получаем данные ответов
            DataTable respTable = new DataTable();
            // Only the first response registration number is used. With no responses, respTable
            // stays an empty DataTable, so every open row ends up flagged as missing a response.
            List<Int64> responseRegNumbers = AccOCUtils.GetDocResponces(cardcode);
            if (responseRegNumbers.Count > 0)
            {
                respTable = accOpenClose.GetRespTable(responseRegNumbers[0]);
            }

            IDocument tempDoc = Reps.OpenDocument(cardcode, false).GetDocumentInstance();
            IDocumentTable tdocTable = tempDoc.GetTable("TAB1");

            for (int i = 0; i < tdocTable.GetRowCount(); i++)
            {
                IDocumentRow tableRow = tdocTable.GetRow(i);
                // In this layout the flag is in TAB1_A5. Convert.ToInt32 turns a null value into
                // 0, and it throws on text that is not numeric.
                int flag_A = Convert.ToInt32(tableRow.GetValue("TAB1_A5"));
                if (flag_A == ((int)AccFlag.откр) || flag_A == ((int)AccFlag.изменнеоткр))
                {
                    if (respTable.Rows.Count > 0)
                    {
                        // A source row is matched to the response line whose TAB1_A17 equals its
                        // TAB1_A1. Single quotes are doubled so that a value with an apostrophe
                        // stays a valid DataTable.Select string literal.
                        DataRow[] rows = respTable.Select(string.Format("TAB1_A17='{0}'", (tableRow.GetValue("TAB1_A1")).ToString().Replace("'", "''")));
                        // Only the first match is copied. Further matches for the same account are
                        // ignored.
                        if (rows.Length > 0)
                        {
                            tRow = vdocTable.GetRow(vdocTable.NewRow());
                            tRow.SetValue("TAB1_A1", rows[0]["TAB1_A3"].ToString());
                            tRow.SetValue("TAB1_A2", rows[0]["TAB1_A5"].ToString());
                            // Residency codes "1" and "2" pick the label. Any other value leaves
                            // TAB1_A3 unset.
                            if (rows[0]["TAB1_A9"].ToString() == "1") tRow.SetValue("TAB1_A3", "резидент");
                            if (rows[0]["TAB1_A9"].ToString() == "2") tRow.SetValue("TAB1_A3", "нерезидент");
                            tRow.SetValue("TAB1_A4", rows[0]["TAB1_A2"].ToString());
                            tRow.SetValue("TAB1_A5", rows[0]["TAB1_A6"].ToString());
                            tRow.SetValue("TAB1_A6", rows[0]["TAB1_A7"].ToString());
                            tRow.SetValue("TAB1_A7", rows[0]["TAB1_A8"].ToString());
                            // Only the two open-type flags can reach here. This switch only
                            // chooses which label goes into TAB1_A8.
                            switch (flag_A)
                            {
                                case ((int)AccFlag.откр):
                                    tRow.SetValue("TAB1_A8", "відкрито рахунок");
                                    break;
                                case ((int)AccFlag.изменнеоткр):
                                    tRow.SetValue("TAB1_A8", "зміна рахунка (відкрито рахунок не за ініціативою клієнта) ");
                                    break;
                            }
                            tRow.SetValue("TAB1_A9", rows[0]["TAB1_A10"].ToString());//валюта откр счета рахунок
                            tRow.SetValue("TAB1_A10", rows[0]["TAB1_A13"].ToString());
                            tRow.SetValue("TAB1_A11", rows[0]["TAB1_A14"].ToString());
                            //число оформления
                            if (!string.IsNullOrEmpty(rows[0]["TAB1_A11"].ToString()))
                            {
                                // The value is read as YYMMDD with a "20" century prefix. For
                                // example, "240315" gives 15 March 2024. A value shorter than six
                                // characters, or one that is not a valid date, throws.
                                DateTime rowDate = new DateTime(Convert.ToInt32("20" + (rows[0]["TAB1_A11"].ToString()).Substring(0, 2)),
                                Convert.ToInt32((rows[0]["TAB1_A11"].ToString()).Substring(2, 2)),
                                Convert.ToInt32((rows[0]["TAB1_A11"].ToString()).Substring(4, 2)));
                                tRow.SetValue("TAB1_A12", rowDate);
                            }
                            //вид повноваження
                            try
                            {
                                // Looks up the name for the code in TAB1_A12 in the
                                // HBBANKVIDPOVERR reference. Any exception from the lookup is
                                // swallowed, so TAB1_A13 simply stays empty.
                                Dictionary<string, object> record = FormZvitSpr.GetSprRecord("HBBANKVIDPOVERR", "NUM", rows[0]["TAB1_A12"].ToString());
                                // The name is written only when the record holds more than one
                                // field.
                                if (record.Count > 1)
                                {
                                    tRow.SetValue("TAB1_A13", record["NAME"]);
                                }
                            }
                            catch
                            {}
                            //заполняем колонки из ответов и из стороны клиента
                            //дата направления ответа 
                            //реквизити 
                            List<Int64> respRegNumbers = AccOCUtils.GetDocResponces(cardcode);
                            // The response date comes from the first response's own journal, from
                            // its sendstt14 operation, not from the source card's journal.
                            if (respRegNumbers.Count > 0)
                            {
                                strValue = GetFirstJournalDatafileValue(
                                    Reps.GetCardJournalWithoutDataLite(respRegNumbers[0]), DocSendStt.sendstt14, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                                if (strValue != string.Empty)
                                {
                                    tRow.SetValue("TAB1_A14", getStrToDate(strValue));
                                }
                            }
                            // The file name comes from the source card's sendstt9 operation. It is
                            // the same value for every open row.
                            strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt9, "/DECLAR/DECLARBODY/C_DOC_FNAME");
                            if (strValue != string.Empty)
                            {
                                tRow.SetValue("TAB1_A15", strValue);
                            }

                            tRow.SetValue("TAB1_A16", rows[0]["TAB1_A15"].ToString());
                        }
                        else
                        {
                            // A matching response table exists, but it has no line for this
                            // account.
                            isNotFoundRespones = true;
                        }
                    }
                    else
                    {
                        // No response data was loaded at all.
                        isNotFoundRespones = true;
                    }
                }

                // Close and change rows are built only from the source row. They never set
                // isNotFoundRespones.
                if (flag_A == ((int)AccFlag.закр) || flag_A == ((int)AccFlag.измен))
                {
                    tRow = vdocTable.GetRow(vdocTable.NewRow());
                    tRow.SetValue("TAB1_A1", tableRow.GetValue("TAB1_A3"));
                    tRow.SetValue("TAB1_A2", tableRow.GetValue("TAB1_A11"));
                    // A null column value becomes an empty string, so neither residency label is
                    // set.
                    string RezidentFlag = ((tableRow.GetValue("TAB1_A10") == null) ? string.Empty : tableRow.GetValue("TAB1_A10")).ToString();
                    if (RezidentFlag == "1") tRow.SetValue("TAB1_A3", "резидент");
                    if (RezidentFlag == "2") tRow.SetValue("TAB1_A3", "нерезидент");
                    tRow.SetValue("TAB1_A4", tableRow.GetValue("TAB1_A2"));
                    tRow.SetValue("TAB1_A5", tableRow.GetValue("TAB1_A6"));
                    tRow.SetValue("TAB1_A6", tableRow.GetValue("TAB1_A7"));
                    tRow.SetValue("TAB1_A7", tableRow.GetValue("TAB1_A9"));
                    switch (flag_A)
                    {
                        case ((int)AccFlag.закр):
                            tRow.SetValue("TAB1_A8", "закрито рахунок");
                            break;
                        case ((int)AccFlag.измен):
                            tRow.SetValue("TAB1_A8", "зміна рахунка (закрито рахунок не за ініціативою клієнта)");
                            break;
                    }
                    //дата
                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt7, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                    if (strValue != string.Empty)
                    {
                        tRow.SetValue("TAB1_A9", getStrToDate(strValue));
                    }
                    tRow.SetValue("TAB1_A10", tableRow.GetValue("TAB1_A13"));
                    tRow.SetValue("TAB1_A11", tableRow.GetValue("TAB1_A14"));
                    //дата ответа
                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                    if (strValue != string.Empty)
                    {
                        tRow.SetValue("TAB1_A14", getStrToDate(strValue));
                    }

                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/C_DOC_FNAME");
                    if (strValue != string.Empty)
                    {
                        tRow.SetValue("TAB1_A15", strValue);
                    }
                }
                //додаткове рішення
                if (flag_A == ((int)AccFlag.обмеж))
                {
                    // The обмеж flag copies the same source columns as a close row, but it sets no
                    // dates and no file name.
                    tRow = vdocTable.GetRow(vdocTable.NewRow());
                    tRow.SetValue("TAB1_A1", tableRow.GetValue("TAB1_A3"));
                    tRow.SetValue("TAB1_A2", tableRow.GetValue("TAB1_A11"));
                    string RezidentFlag = ((tableRow.GetValue("TAB1_A10") == null) ? string.Empty : tableRow.GetValue("TAB1_A10")).ToString();
                    if (RezidentFlag == "1") tRow.SetValue("TAB1_A3", "резидент");
                    if (RezidentFlag == "2") tRow.SetValue("TAB1_A3", "нерезидент");
                    tRow.SetValue("TAB1_A4", tableRow.GetValue("TAB1_A2"));
                    tRow.SetValue("TAB1_A5", tableRow.GetValue("TAB1_A6"));
                    tRow.SetValue("TAB1_A6", tableRow.GetValue("TAB1_A7"));
                    tRow.SetValue("TAB1_A7", tableRow.GetValue("TAB1_A9"));
                    tRow.SetValue("TAB1_A8", "зміна рахунку за стандартом IBAN");
                }
            }

            // These checks run once per card, after all rows are built, so the user gets at most
            // one warning.
            StringBuilder notFoundAnswersMsg = new StringBuilder();
            if (!IsJournalRows(rstDocropInfo.OperTable, DocSendStt.sendstt7))
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Квитанції №1");
            }
            if (!IsJournalRows(rstDocropInfo.OperTable, DocSendStt.sendstt8))
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Квитанції №2");
            }
            if (isNotFoundRespones)
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Відповіді");
            }
            //промежуточное сообщение о не закрытых документах
            if (notFoundAnswersMsg.Length > 0)
            {
                // The warning does not stop the load. The rows already added stay in vdocTable.
                MsgBox.Show(notFoundAnswersMsg.ToString(), "Перевірте Додаток 7", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// This works like LoadDPI00501_for_DPI20101, but the source flag is in TAB1_A7, responses
        /// are matched on TAB1_A16 and several response columns are shifted by one. It has no обмеж
        /// branch.
        /// </summary>
        private void LoadDPI00501_for_DPI20201(
            Int64 cardcode
            , RstDocPropInfo rstDocropInfo
            , IDocumentTable vdocTable
            )
        {

            bool isNotFoundRespones = false;
            string strValue = string.Empty;
            IReps Reps = MELVILIAEnvironment.GetObject<IReps>();
            IAccOpenClose accOpenClose = MELVILIAEnvironment.GetObject<IAccOpenClose>();
            IDocumentRow tRow;

            //получаем данные ответов
            DataTable respTable = new DataTable();
            List<Int64> responseRegNumbers = AccOCUtils.GetDocResponces(cardcode);
            if (responseRegNumbers.Count > 0)
            {
                respTable = accOpenClose.GetRespTable(responseRegNumbers[0]);
            }

            IDocument tempDoc = Reps.OpenDocument(cardcode, false).GetDocumentInstance();
            IDocumentTable tdocTable = tempDoc.GetTable("TAB1");

            for (int i = 0; i < tdocTable.GetRowCount(); i++)
            {
                IDocumentRow tableRow = tdocTable.GetRow(i);
                // In this layout the flag column is TAB1_A7, and not TAB1_A5.
                int flag_A = Convert.ToInt32(tableRow.GetValue("TAB1_A7"));
                if (flag_A == ((int)AccFlag.откр) || flag_A == ((int)AccFlag.изменнеоткр))
                {
                    if (respTable.Rows.Count > 0)
                    {
                        // Response lines here are matched on TAB1_A16 against the source TAB1_A1,
                        // with the same quote doubling.
                        DataRow[] rows = respTable.Select(string.Format("TAB1_A16='{0}'", (tableRow.GetValue("TAB1_A1")).ToString().Replace("'", "''")));
                        if (rows.Length > 0)
                        {
                            tRow = vdocTable.GetRow(vdocTable.NewRow());
                            tRow.SetValue("TAB1_A1", rows[0]["TAB1_A3"].ToString());
                            tRow.SetValue("TAB1_A2", rows[0]["TAB1_A5"].ToString());
                            if (rows[0]["TAB1_A8"].ToString() == "1") tRow.SetValue("TAB1_A3", "резидент");
                            if (rows[0]["TAB1_A8"].ToString() == "2") tRow.SetValue("TAB1_A3", "нерезидент");
                            tRow.SetValue("TAB1_A4", rows[0]["TAB1_A2"].ToString());
                            tRow.SetValue("TAB1_A5", rows[0]["TAB1_A6"].ToString());
                            tRow.SetValue("TAB1_A6", rows[0]["TAB1_A7"].ToString());
                            // The account type is a fixed label here, and not a copied column.
                            tRow.SetValue("TAB1_A7", "рахунок у цінних паперах");
                            switch (flag_A)
                            {
                                case ((int)AccFlag.откр):
                                    tRow.SetValue("TAB1_A8", "відкрито рахунок");
                                    break;
                                case ((int)AccFlag.изменнеоткр):
                                    tRow.SetValue("TAB1_A8", "зміна рахунка (відкрито рахунок не за ініціативою клієнта) ");
                                    break;
                            }
                            tRow.SetValue("TAB1_A9", rows[0]["TAB1_A9"].ToString());//валюта откр счета рахунок
                            tRow.SetValue("TAB1_A10", rows[0]["TAB1_A12"].ToString());
                            tRow.SetValue("TAB1_A11", rows[0]["TAB1_A13"].ToString());
                            //число оформления
                            if (!string.IsNullOrEmpty(rows[0]["TAB1_A10"].ToString()))
                            {
                                // The same YYMMDD parsing applies, read from response column
                                // TAB1_A10. For example, "240315" gives 15 March 2024.
                                DateTime rowDate = new DateTime(Convert.ToInt32("20" + (rows[0]["TAB1_A10"].ToString()).Substring(0, 2)),
                                Convert.ToInt32((rows[0]["TAB1_A10"].ToString()).Substring(2, 2)),
                                Convert.ToInt32((rows[0]["TAB1_A10"].ToString()).Substring(4, 2)));
                                tRow.SetValue("TAB1_A12", rowDate);
                            }
                            //вид повноваження
                            try
                            {
                                // The code for the reference lookup is in TAB1_A11 in this layout.
                                // Exceptions are swallowed, as in the first variant.
                                Dictionary<string, object> record = FormZvitSpr.GetSprRecord("HBBANKVIDPOVERR", "NUM", rows[0]["TAB1_A11"].ToString());
                                if (record.Count > 1)
                                {
                                    tRow.SetValue("TAB1_A13", record["NAME"]);
                                }
                            }
                            catch
                            {
                            }
                            //заполняем колонки из ответов и из стороны клиента
                            //дата направления ответа 
                            //реквизити 
                            List<Int64> respRegNumbers = AccOCUtils.GetDocResponces(cardcode);
                            if (respRegNumbers.Count > 0)
                            {
                                strValue = GetFirstJournalDatafileValue(
                                    Reps.GetCardJournalWithoutDataLite(respRegNumbers[0]), DocSendStt.sendstt14, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                                if (strValue != string.Empty)
                                {
                                    tRow.SetValue("TAB1_A14", getStrToDate(strValue));
                                }
                            }
                            strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt9, "/DECLAR/DECLARBODY/C_DOC_FNAME");
                            if (strValue != string.Empty)
                            {
                                tRow.SetValue("TAB1_A15", strValue);
                            }

                            tRow.SetValue("TAB1_A16", rows[0]["TAB1_A14"].ToString());
                        }
                        else
                        {
                            isNotFoundRespones = true;
                        }
                    }
                    else
                    {
                        isNotFoundRespones = true;
                    }
                }

                // Close rows take their first column from TAB1_A5 and their balances from TAB1_A8
                // and TAB1_A9 of the source row.
                if (flag_A == ((int)AccFlag.закр) || flag_A == ((int)AccFlag.измен))
                {
                    tRow = vdocTable.GetRow(vdocTable.NewRow());
                    tRow.SetValue("TAB1_A1", tableRow.GetValue("TAB1_A5"));
                    tRow.SetValue("TAB1_A2", tableRow.GetValue("TAB1_A11"));
                    string RezidentFlag = ((tableRow.GetValue("TAB1_A10") == null) ? string.Empty : tableRow.GetValue("TAB1_A10")).ToString();
                    if (RezidentFlag == "1") tRow.SetValue("TAB1_A3", "резидент");
                    if (RezidentFlag == "2") tRow.SetValue("TAB1_A3", "нерезидент");
                    tRow.SetValue("TAB1_A4", tableRow.GetValue("TAB1_A2"));
                    tRow.SetValue("TAB1_A5", tableRow.GetValue("TAB1_A8"));
                    tRow.SetValue("TAB1_A6", tableRow.GetValue("TAB1_A9"));
                    // Close rows in this layout also get the fixed account-type label.
                    tRow.SetValue("TAB1_A7", "рахунок у цінних паперах");
                    switch (flag_A)
                    {
                        case ((int)AccFlag.закр):
                            tRow.SetValue("TAB1_A8", "закрито рахунок");
                            break;
                        case ((int)AccFlag.измен):
                            tRow.SetValue("TAB1_A8", "зміна рахунка (закрито рахунок не за ініціативою клієнта)");
                            break;
                    }
                    //дата
                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt7, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                    if (strValue != string.Empty)
                    {
                        tRow.SetValue("TAB1_A9", getStrToDate(strValue));
                    }
                    tRow.SetValue("TAB1_A10", tableRow.GetValue("TAB1_A13"));
                    tRow.SetValue("TAB1_A11", tableRow.GetValue("TAB1_A14"));
                    //дата ответа
                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                    if (strValue != string.Empty)
                    {
                        tRow.SetValue("TAB1_A14", getStrToDate(strValue));
                    }

                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/C_DOC_FNAME");
                    if (strValue != string.Empty)
                    {
                        tRow.SetValue("TAB1_A15", strValue);
                    }
                }
            }

            StringBuilder notFoundAnswersMsg = new StringBuilder();
            if (!IsJournalRows(rstDocropInfo.OperTable, DocSendStt.sendstt7))
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Квитанції №1");
            }
            if (!IsJournalRows(rstDocropInfo.OperTable, DocSendStt.sendstt8))
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Квитанції №2");
            }
            if (isNotFoundRespones)
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Відповіді");
            }
            //промежуточное сообщение о не закрытых документах
            if (notFoundAnswersMsg.Length > 0)
            {
                MsgBox.Show(notFoundAnswersMsg.ToString(), "Перевірте Додаток 7", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// No response table is used here. Each source row gives one output row, and the journal
        /// supplies the dates, the file name and, for open rows, an error reason. So the warning
        /// can only report missing receipts.
        /// </summary>
        private void LoadDPI00501_for_DPI20301(
             Int64 cardcode
            , RstDocPropInfo rstDocropInfo
            , IDocumentTable vdocTable)
        {
            string strValue = string.Empty;
            IReps Reps = MELVILIAEnvironment.GetObject<IReps>();
            List<Int64> responseRegNumbers = AccOCUtils.GetDocResponces(cardcode);
            IAccOpenClose accOpenClose = MELVILIAEnvironment.GetObject<IAccOpenClose>();
            IDocument tempDoc = Reps.OpenDocument(cardcode, false).GetDocumentInstance();
            IDocumentRow tRow;

            IDocumentTable tdocTable = tempDoc.GetTable("TAB1");
            for (int i = 0; i < tdocTable.GetRowCount(); i++)
            {
                IDocumentRow tableRow = tdocTable.GetRow(i);
                // In this layout the flag is in TAB1_A4.
                int flag_A = Convert.ToInt32(tableRow.GetValue("TAB1_A4"));
                // The row is added before the flag is checked, so rows with an unknown flag still
                // appear, but without a TAB1_A8 label.
                tRow = vdocTable.GetRow(vdocTable.NewRow());
                tRow.SetValue("TAB1_A1", tableRow.GetValue("TAB1_A11"));
                tRow.SetValue("TAB1_A2", tableRow.GetValue("TAB1_A3"));
                string RezidentFlag = ((tableRow.GetValue("TAB1_A8") == null) ? string.Empty : tableRow.GetValue("TAB1_A8")).ToString();
                if (RezidentFlag == "1") tRow.SetValue("TAB1_A3", "резидент");
                if (RezidentFlag == "2") tRow.SetValue("TAB1_A3", "нерезидент");
                tRow.SetValue("TAB1_A4", tableRow.GetValue("TAB1_A2"));
                tRow.SetValue("TAB1_A5", tableRow.GetValue("TAB1_A5"));
                tRow.SetValue("TAB1_A6", tableRow.GetValue("TAB1_A6"));
                tRow.SetValue("TAB1_A7", tableRow.GetValue("TAB1_A7"));

                // None of the four cases matches any other flag, so TAB1_A8 is left unset for it.
                switch (flag_A)
                {
                    case ((int)AccFlag.откр):
                        tRow.SetValue("TAB1_A8", "відкрито рахунок");
                        break;
                    case ((int)AccFlag.закр):
                        tRow.SetValue("TAB1_A8", "закрито рахунок");
                        break;
                    case ((int)AccFlag.измен):
                        tRow.SetValue("TAB1_A8", "зміна рахунка (закрито рахунок не за ініціативою клієнта)");
                        break;
                    case ((int)AccFlag.изменнеоткр):
                        tRow.SetValue("TAB1_A8", "зміна рахунка (відкрито рахунок не за ініціативою клієнта) ");
                        break;
                }

                //дата
                strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt7, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                if (strValue != string.Empty)
                {
                    tRow.SetValue("TAB1_A9", getStrToDate(strValue));
                }
                tRow.SetValue("TAB1_A10", tableRow.GetValue("TAB1_A10"));//валюта счета xx
                //дата
                //реквизити

                strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/C_DOC_CRTDATE");
                // The sendstt8 creation date fills both TAB1_A12 and TAB1_A14.
                if (strValue != string.Empty)
                {
                    tRow.SetValue("TAB1_A12", getStrToDate(strValue));
                    tRow.SetValue("TAB1_A14", getStrToDate(strValue));
                }
                strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/C_DOC_FNAME");
                if (strValue != string.Empty)
                {
                    tRow.SetValue("TAB1_A15", strValue);
                }

                // Only open rows get a reason. It comes from the error code in the sendstt8
                // operation's XML.
                if (flag_A == ((int)AccFlag.откр))
                {
                    //отказ дата и причина
                    strValue = GetFirstJournalDatafileValue(rstDocropInfo.OperTable, DocSendStt.sendstt8, "/DECLAR/DECLARBODY/PROC_FILE_ERROR_CODE");
                    if (strValue != string.Empty)
                    {
                        try
                        {
                            // The error code is resolved through the HBACCOUNT_ERRORS reference. A
                            // failed lookup leaves TAB1_A13 empty.
                            Dictionary<string, object> record = FormZvitSpr.GetSprRecord("HBACCOUNT_ERRORS", "NUM", strValue);
                            if (record.Count > 1)
                            {
                                tRow.SetValue("TAB1_A13", record["NAME"]);
                            }
                        }
                        catch
                        {}
                    }
                }
            }

            // This variant has no response check, so there is no missing-response line.
            StringBuilder notFoundAnswersMsg = new StringBuilder();
            if (!IsJournalRows(rstDocropInfo.OperTable, DocSendStt.sendstt7))
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Квитанції №1");
            }
            if (!IsJournalRows(rstDocropInfo.OperTable, DocSendStt.sendstt8))
            {
                notFoundAnswersMsg.AppendLine("- Не вистачає Квитанції №2");
            }
            //промежуточное сообщение о не закрытых документах
            if (notFoundAnswersMsg.Length > 0)
            {
                MsgBox.Show(notFoundAnswersMsg.ToString(), "Перевірте Додаток 7", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the text of the node at xmlPath in the first journal operation whose OPERTYPE
        /// equals sendStt. It returns string.Empty when there is no such operation, no data, no
        /// node, or an empty first child.
        /// </summary>
        private string GetFirstJournalDatafileValue(
              DocJournalDS.CARDJOURNALOPERDataTable OperTable
            , DocSendStt sendStt
            , string xmlPath)
        {
            string strValue = string.Empty;
            // The filter compares OPERTYPE to the enum's integer value. If several operations
            // share that status, only the first row the Select returns is used.
            DataRow[] rows = OperTable.Select(string.Format("OPERTYPE={0}", (int)sendStt));
            if (rows.Length>0)
            {
                // The CODE value keys the journal data blob that is fetched next.
                if (rows[0]["CODE"] != null)
                {
                    byte[] arr = MELVILIAEnvironment.GetObject<IReps>().GetCardJournalData(Convert.ToInt64(rows[0]["CODE"]));
                    if (arr != null)
                    {
                        OpInfo opInfo;
                        // The parser's mode argument is true only when the client interop mode is
                        // Normal. The parsed text lands in opInfo.Text.
                        ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(arr, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Normal, out opInfo, false, false);
                        var xmlDocument = new XmlDocument();
                        XmlUtils.LoadXml(xmlDocument, opInfo.Text);
                        // xmlPath is an absolute XPath. Only the first matching node is read.
                        System.Xml.XmlNode node = xmlDocument.SelectSingleNode(xmlPath);
                        if (node != null && node.FirstChild != null && !string.IsNullOrEmpty(node.FirstChild.Value))
                        {
                            strValue = node.FirstChild.Value;
                        }
                    }
                }
            }
            // Callers test the result against string.Empty to decide whether to set a column.
            return strValue;
        }

        /// <summary>
        /// Reports whether the journal holds at least one operation with the given send status. The
        /// loaders use it to decide which missing-receipt lines to show.
        /// </summary>
        private bool IsJournalRows(DocJournalDS.CARDJOURNALOPERDataTable OperTable, DocSendStt sendStt)
        {
            bool bIsOperTableRows = false;
            if (OperTable.Select(string.Format("OPERTYPE={0}", (int)sendStt)).Length > 0)
            {
                bIsOperTableRows = true;
            }
            return bIsOperTableRows;
        }

        /// <summary>
        /// Reads the first six characters as YYMMDD in the 2000s. For example, "240315" gives new
        /// DateTime(2024, 3, 15). Input shorter than six characters throws
        /// ArgumentOutOfRangeException, and non-digit text throws FormatException.
        /// </summary>
        private DateTime getStrToDate(string str)
        {
            return new DateTime(
                Convert.ToInt32( "20" + (str.Substring(0, 2)))
                , Convert.ToInt32(str.Substring(2, 2))
                , Convert.ToInt32(str.Substring(4, 2)));
        }

        /// <summary>
        /// Restores the saved settings that are present. Each key is optional.
        /// </summary>
        private void UCAccOpenClose_Load(object sender, EventArgs e)
        {
            // The settings are keyed by the runtime type name, so a subclass would read its own
            // section.
            Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
            string strVal;
            if (UserConfig.GetParam(config, SETK_CURYEARYEAR, out strVal))
                this.CurYearYear = Convert.ToInt32(strVal);
            if (UserConfig.GetParam(config, SETK_CURYEARMON, out strVal))
                this.CurYearMon = Convert.ToInt32(strVal);
            if (UserConfig.GetParam(config, SETK_VIEW, out strVal))
            {
                // Enum.Parse throws if the stored text is not a View name.
                View viewSaved = (View)Enum.Parse(typeof(View), strVal);
                // Tabs are switched only when the saved view differs from the current one. This
                // avoids a redundant reload.
                if (this.CurView != viewSaved)
                {
                    switch (viewSaved)
                    {
                        case View.Year:
                            // The tab is looked up by the enum name, so the tab keys must match
                            // the View member names. Any other view value falls through without a
                            // switch.
                            this.tcTotals.ActiveTab = this.tcTotals.Tabs[viewSaved.ToString()];
                            this.tcTotals.ActiveTab.Selected = true;
                            SwitchToYear();
                            break;
                        case View.Rst:
                            this.tcTotals.ActiveTab = this.tcTotals.Tabs[viewSaved.ToString()];
                            this.tcTotals.ActiveTab.Selected = true;
                            SwitchToRst();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This is fixed to true, so this control never reports the subsystem as unlicensed.
        /// </summary>
        public bool DocSubSysLicensed { get { return true; } }

        #region Component Designer generated code

        /// <summary>
        /// base.Dispose runs on both paths. Component and handler cleanup happens only when
        /// disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                // The handlers are detached only when components is not null. If it were null,
                // _GalsaRix would keep a reference to this control after disposal.
                this._GalsaRix.OnAfterRefresh -= GalsaRix_OnAfterRefresh;
                this._GalsaRix.OnAfterCardChanged -= GalsaRix_OnAfterCardChanged;
                this._GalsaRix.OnChildReqResreshView -= GalsaRix_OnChildReqResreshView;
            }
            base.Dispose(disposing);
        }

        #endregion
    }   
}
