/*
 * Holds the import, consolidation, logging and grid-event logic of the report-list panel for 1ДФ,
 * ЄСВ and combined reports. A DBF import runs through AddRowsFromDBF. It empties the document's
 * TAB1 table, sends the client file to the server with GoFilesOnServer and reads the DBF back from
 * the server path. It then hands the data to the importer for the matching appendix form, saving
 * the rows and marking the document correct when any come back. ConsolidateReps collects the
 * chosen reports through two dialogs and runs the consolidation on a worker thread while the UI
 * keeps pumping messages. The grid handlers colour and label rows from report status and send
 * state, and the period, year and filter handlers reload the list through RefreshView.
 */
using DevExpress.XtraEditors;
using MELVILIA.Config;
using ICSharpCode.SharpZipLib.Zip;
using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitDocFlowInterface;
using ZvitInterface;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.UserControls;

namespace EvreTix.Esv1Df
{
    /// <summary>
    /// Панель для списка отчетов для отчетов по формам 1ДФ, ЄСВ и сводных отчетов
    /// </summary>
    public partial class UCEsv1DfRst : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Works in two passes. First it opens and closes each non-empty client file, so a locked,
        /// forbidden or unreadable file stops the upload before any data is sent. Then it streams
        /// each file to the server in 8192-byte blocks through ObjHelper.UniImp.SaveFile. Any
        /// failure shows a message and returns an empty list, which AddRowsFromDBF treats as a
        /// signal to stop.
        /// </summary>
        List<FileNamesSrv> GoFilesOnServer(List<FileNamesSrv> lstFNs)
        {
            // i is the position of the current entry in the list and advances for every entry,
            // empty names included; it is passed to SaveFile with each block.
            int i;
            foreach (var fn in lstFNs)
            {
                // Entries with an empty client file name are skipped in both passes.
                if (fn.clientFileName != string.Empty)
                {
                    FileStream fs = null;
                    try
                    {
                        // The stream is opened only to prove the file can be read; finally closes
                        // it straight away.
                        fs = File.OpenRead(fn.clientFileName);
                    }
                    catch (UnauthorizedAccessException)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fn.clientFileName).ToUpper()));
                        sb.AppendLine(GalsaRix.FileAccessDenied);
                        MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return new List<FileNamesSrv>();  // Вихід з методу якщо доступ заборонено
                    }
                    catch (IOException)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fn.clientFileName).ToUpper()));
                        sb.AppendLine(GalsaRix.FileUsedAnotherPrc);
                        MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return new List<FileNamesSrv>();  // Вихід з методу якщо файл використовується
                    }
                    catch (Exception ex)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fn.clientFileName).ToUpper()));
                        sb.AppendLine(ex.Message);
                        MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return new List<FileNamesSrv>();  // Вихід з методу за будь-якої інноншої помилки доступу
                    }
                    finally
                    {
                        // Закриття файлу, якщо він був відкритий
                        if (fs != null)
                        {
                            fs.Close();
                            fs = null;  // Звільнення ресурсу
                        }
                    }
                }
            }
            // Основний код методу продовжується, якщо всі файли успішно відкриті
            i = 0;
            // Second pass, reached only when every named file opened in the first pass.
            for (int FilesIter = 0; FilesIter < lstFNs.Count; FilesIter++)
            {
                if (lstFNs[FilesIter].clientFileName != "")
                {
                    long bytesToRead = 8192;
                    int bytesTransffered = 0;
                    byte[] data = new byte[bytesToRead];
                    long bytesProvided = 0;
                    try
                    {
                        using (FileStream fStream = new FileStream(lstFNs[FilesIter].clientFileName, FileMode.Open, FileAccess.Read))
                        {
                            while (true)
                            {
                                // Read fills the whole buffer except on the last block. Example: a
                                // 20000-byte file gives two full 8192-byte blocks sent inside the
                                // loop, then a 3616-byte read that ends the loop and is sent
                                // below. A file of exactly 16384 bytes ends with a read of 0, so
                                // the last call carries a count of 0.
                                bytesProvided = fStream.Read(data, 0, data.Length);

                                if (bytesProvided < data.Length)
                                {
                                    break;
                                }
                                // SaveFile takes the list and returns one, and the returned list
                                // replaces lstFNs, so what it records carries into the next block
                                // and into the result.
                                lstFNs = ObjHelper.UniImp.SaveFile(System.IO.Path.GetExtension(lstFNs[FilesIter].clientFileName), data, bytesProvided, i, lstFNs);
                                bytesTransffered += data.Length;
                            }

                            // Sends the final short block; bytesProvided tells SaveFile how many
                            // bytes of the buffer are valid.
                            lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(lstFNs[FilesIter].clientFileName), data, bytesProvided, i, lstFNs);
                        }
                    }
                    catch (IOException ioex)
                    {
                        // A message starting with the text checked here gets a fixed message; any
                        // other I/O error shows its own text. Both end the upload with an empty
                        // list.
                        if (ioex.Message.StartsWith("The process cannot access the file"))
                        {
                            MessageBox.Show("Файл використовується іншим процесом.", "Помилка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MsgBox.Show(ioex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        return new List<FileNamesSrv>();
                    }

                    // i is raised here and in the else branch, so it always equals FilesIter.
                    i++;
                }
                else
                {
                    i++;
                }
            }
            // Returns the list last returned by SaveFile, or the input list unchanged when every
            // name was empty.
            return lstFNs;
        }
        /// <summary>
        /// Builds a consolidated report from reports the user picks for the current period. It
        /// shows the selection dialog, checks form versions for monthly periods, asks for the new
        /// report's number and runs the consolidation on a worker thread, then reloads the list.
        /// Cancelling either dialog or getting a null number ends the method with nothing done.
        /// </summary>
        private void ConsolidateReps()
        {
            List<Esv1DfRstReportLevel1> reps;
            using (FormSelectConsReps f = new FormSelectConsReps(_PerCombos.PerDate, _PerCombos.PerType))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                reps = f.Reps;
            }
            // For monthly periods every chosen report must use the actual form; the first outdated
            // one shows the error from CheckActualForm and stops the whole consolidation.
            if (_PerCombos.PerType == EPeriodType.Month)
                foreach (var r in reps)
                    if (!CheckActualForm(r.FormCode))
                        return;

            long? num;
            // The new report takes the type of the first chosen report.
            using (FormEsv1DfAddNewRep f = new FormEsv1DfAddNewRep(reps.First().RepType.GetValueOrDefault(), false))
            {
                f.PerType = _PerCombos.PerType;
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                num = f.Num;
            }

            if (num == null)
                return;

            var esvIntf = MELVILIAEnvironment.GetObject<IEsv1Df>();
            var wait = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            Exception error = null;
            try
            {
                // Period values are read from the combos here on the UI thread and captured by the
                // lambda, so the worker thread does not read the controls.
                var perDate = _PerCombos.PerDate;
                var perType = _PerCombos.PerType;
                var thr = new Thread(() =>
                {
                    try
                    {
                        // Reports with a null CardCode are dropped from the list sent to
                        // Consolidate.
                        esvIntf.Consolidate(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU,
                            Client.Globals.IsCurrFirmJur, Client.Globals.UserID,
                            reps.Where(r => r.CardCode != null).Select(r => r.CardCode.Value).ToList(),
                            perDate, perType, num.Value);
                    }
                    catch (Exception ex)
                    {
                        // An exception on the worker is stored and shown on the UI thread after
                        // the wait window is hidden; left uncaught it would not reach this method.
                        error = ex;
                    }
                });
                thr.Start();
                // Join with a 100 ms timeout lets the UI thread keep processing messages while it
                // waits; the loop ends once the thread finishes.
                while (!thr.Join(100))
                    Application.DoEvents();
            }
            finally
            {
                // finally hides the wait window even if starting or joining the thread throws.
                Client.Globals.MainWindow.HideWait(wait);
            }
            if (error != null)
                MsgBox.Show("Помилка: " + error.Message);
            // The list is reloaded whether or not the consolidation failed.
            RefreshView();
        }
        /// <summary>
        /// Replaces the rows of the document's TAB1 table with data read from a DBF file for one
        /// appendix form. Missing DBF fields are written to prms.SB as messages but do not stop the
        /// import, and the import methods also write to prms.SB. When the form importer returns
        /// rows they are saved with UpdateTable, the error info is cleared and the status becomes
        /// EntryCorrect; with no rows nothing is saved.
        /// </summary>
        private void AddRowsFromDBF(AddRowsDBFParams prms)
        {
            IReps iReps = MELVILIAEnvironment.GetObject<IReps>();
            // Only the shape of TAB1 is used: any rows it holds are cleared below before the
            // import fills it.
            ZDocumentImplData zdoc = iReps.OpenDocumentWithoutData(prms.CardCode, false);
            DataSet ds = zdoc.GetDocumentDS();
            DataTable tblOutData = ds.Tables["TAB1"];
            try
            {
            // The key, card and record-number columns are added when the table lacks them, so
            // every form importer receives a table that has them.
            if (!tblOutData.Columns.Contains("CODE"))
                tblOutData.Columns.Add("CODE", typeof(long));
            if (!tblOutData.Columns.Contains("CARDCODE"))
                tblOutData.Columns.Add("CARDCODE", typeof(long));
            if (!tblOutData.Columns.Contains("RECNO"))
                tblOutData.Columns.Add("RECNO", typeof(long));
            tblOutData.Rows.Clear();
            // CODE counts down from -1, so rows added during the import get keys -1, -2, -3 and so
            // on, and with CODE as primary key each new row has a distinct key.
            tblOutData.Columns["CODE"].AutoIncrement = true;
            tblOutData.Columns["CODE"].AutoIncrementSeed = -1;
            tblOutData.Columns["CODE"].AutoIncrementStep = -1;
            tblOutData.PrimaryKey = new DataColumn[] { tblOutData.Columns["CODE"] };

            string errors = string.Empty;
            List<FileNamesSrv> lstFNs = new List<FileNamesSrv>();
            FileNamesSrv fileNames = new FileNamesSrv();
            fileNames.clientFileName = prms.FileName;
            fileNames.serverFileName = "";
            lstFNs.Add(fileNames);
            // Uploads the single file; an empty result means an error was already shown, so the
            // method returns without importing.
            lstFNs = GoFilesOnServer(lstFNs);
            if (lstFNs.Count == 0) return;

            // GetDBFTable reads the uploaded copy by its server file name with the chosen code
            // page and returns the table together with its error text.
            IDBFImport iDBFImport = MELVILIAEnvironment.GetObject<ZvitInterface.IDBFImport>();
            (DataTable dbfTable, string errors2) = iDBFImport.GetDBFTable(lstFNs[0].serverFileName, prms.CurrCodePage, ref errors, true);
            DataTable tblRst = dbfTable;
            errors = errors2;

            // The form code picks one branch. The appendix 4 form is handed whole to
            // ImportEsv1DF_1DF_Document, and its returned text is added to prms.SB. The other
            // appendices each check fields, import into tblOutData and save.
            if (Esv1DfFunctions.IsDod4Form(prms.FormCode))
            {
                prms.SB.AppendLine(iDBFImport.ImportEsv1DF_1DF_Document(prms.CardCode, tblRst, new Esv1DfDbfFile()
                {
                    FileName = lstFNs[0].serverFileName,
                    ClientFileName = lstFNs[0].clientFileName,
                    FormCode = lstFNs[0].FormCode,
                    NMonth = lstFNs[0].UITableIndex
                }, Client.Globals.CurrentFirmEDRPOU,
                Client.Globals.UserID, Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, Client.Globals.DemoMode, true));
            }
            else if (Esv1DfFunctions.IsDod6Form(prms.FormCode))
            {
                // For appendix 6 only one field is reported: SEAZON, and only when neither SEAZON
                // nor SEASON is present, so a file that spells it SEASON passes. Other missing
                // fields in this list produce no message.
                var requiredFields = new List<string>
                    {
                        "PERIOD_M", "PERIOD_Y", "UKR_GROMAD", "NUMIDENT", "LN", "NM", "FTN", "C_PID", "START_DT",
                        "STOP_DT",
                        "DAYS", "NORMZ", "HH", "MM", "NORMA", "NUM_NAK", "DT_NAK", "SEAZON", "OZN"
                    };

                foreach (var column in requiredFields)
                {
                    if (!tblRst.Columns.Contains(column))
                    {
                        if (column == "SEAZON" && !tblRst.Columns.Contains("SEASON"))
                        {
                            prms.SB.AppendLine($"Додаток 6 не містить поле: {column}.");
                        }
                    }
                }

                // NORMZ is added as text when the table lacks it, before Import7_TAB1 fills the
                // table.
                if (!tblOutData.Columns.Contains("NORMZ"))
                    tblOutData.Columns.Add("NORMZ", typeof(string));

                // The importer returns the table to use from here on; it replaces tblOutData, so
                // that table is the one saved and later disposed.
                tblOutData = iDBFImport.Import7_TAB1(prms.CardCode, prms.FormCode, tblRst, prms.SB, tblOutData);
                if (tblOutData.Rows.Count > 0)
                {
                    // Saved under the appendix 6 table name, then the error info is cleared and
                    // the status set to EntryCorrect.
                    ObjHelper.GetContribution.UpdateTable(prms.CardCode, tblOutData, Esv1DfConstData.TABName_FJ0510606_TAB1, true);
                    iReps.SaveDocErrorInfo(prms.CardCode, null);
                    iReps.SaveDocStatus(prms.CardCode, (int)DocStatus.EntryCorrect);
                }

            }
            else if (Esv1DfFunctions.IsDod1Form(prms.FormCode))
            {
                // Appendix 1 reports every field from this list that the DBF lacks.
                var requiredFields = new List<string>
                    {
                        "PERIOD_M", "PERIOD_Y", "UKR_GROMAD", "ST", "NUMIDENT", "LN", "NM", "FTN", "ZO", "PAY_TP",
                        "PAY_MNTH",
                        "PAY_YEAR", "KD_PTV", "SUM_TOTAL", "SUM_MAX", "SUM_INS", "OTK", "EXP", "KD_NP", "KD_NZP", "NRM", "KD_VP",
                        "SUM_DIFF", "SUM_NARAH", "NRC", "OZN", "OTD"
                    };

                foreach (var column in requiredFields)
                {
                    if (!tblRst.Columns.Contains(column))
                    {
                        prms.SB.AppendLine($"Додаток 1 не містить поле: {column}.");
                    }
                }
                // KD_NZP and KD_NP are added as integers when absent, before Import6_TAB1 runs.
                if (!tblOutData.Columns.Contains("KD_NZP"))
                    tblOutData.Columns.Add("KD_NZP", typeof(int));
                if (!tblOutData.Columns.Contains("KD_NP"))
                    tblOutData.Columns.Add("KD_NP", typeof(int));

                // The returned table replaces tblOutData and is saved below under the appendix 1
                // table name when it has rows.
                tblOutData = iDBFImport.Import6_TAB1(prms.CardCode, prms.FormCode, tblRst, prms.SB, tblOutData);
                if (tblOutData.Rows.Count > 0)
                {
                    ObjHelper.GetContribution.UpdateTable(prms.CardCode, tblOutData, Esv1DfConstData.TABName_FJ0510106_TAB1, true);
                    iReps.SaveDocErrorInfo(prms.CardCode, null);
                    iReps.SaveDocStatus(prms.CardCode, (int)DocStatus.EntryCorrect);
                }
            }
            else if (Esv1DfFunctions.IsDod3Form(prms.FormCode))
            {
                // Appendix 3 reports every field from this list that the DBF lacks.
                var requiredFields = new List<string>
                    {
                        "PERIOD_M", "PERIOD_Y", "NUMIDENT", "LN", "NM", "FTN", "ZO", "START_DT", "STOP_DT",
                        "PAY_MNTH", "PAY_YEAR", "SUM_MIN", "SUM_VN", "OZN"
                    };

                foreach (var column in requiredFields)
                {
                    if (column == "ROWNUM") { continue; }

                    if (!tblRst.Columns.Contains(column))
                    {
                        prms.SB.AppendLine($"Додаток 3 не містить поле: {column}.");
                    }
                }
                // Import9_TAB1 fills the appendix 3 rows, saved below under the appendix 3 table
                // name when there are any.
                tblOutData = iDBFImport.Import9_TAB1(prms.CardCode, prms.FormCode, tblRst, prms.SB, tblOutData);
                if (tblOutData.Rows.Count > 0)
                {
                    ObjHelper.GetContribution.UpdateTable(prms.CardCode, tblOutData, Esv1DfConstData.TABName_FJ0510306_TAB1, true);
                    iReps.SaveDocErrorInfo(prms.CardCode, null);
                    iReps.SaveDocStatus(prms.CardCode, (int)DocStatus.EntryCorrect);
                }
            }
            else if (Esv1DfFunctions.IsDod2Form(prms.FormCode))
            {
                // Appendix 2 reports every field from this list that the DBF lacks; no extra
                // output columns are added for it.
                var requiredFields = new List<string>
                    {
                        "PERIOD_M", "PERIOD_Y", "UKR_GROMAD", "NUMIDENT", "LN", "NM", "FTN", "ZO", "START_DT",
                        "STOP_DT",
                        "PAY_MNTH", "PAY_YEAR", "SUM_TOTAL", "SUM_MAX", "SUM_INS", "OZN"
                    };

                foreach (var column in requiredFields)
                {
                    if (column == "ROWNUM") { continue; }

                    if (!tblRst.Columns.Contains(column))
                    {
                        prms.SB.AppendLine($"Додаток 2 не містить поле: {column}.");
                    }
                }

                // Import8_TAB1 fills the appendix 2 rows, saved under the appendix 2 table name
                // when there are any.
                tblOutData = iDBFImport.Import8_TAB1(prms.CardCode, prms.FormCode, tblRst, prms.SB, tblOutData);
                if (tblOutData.Rows.Count > 0)
                {
                    ObjHelper.GetContribution.UpdateTable(prms.CardCode, tblOutData, Esv1DfConstData.TABName_FJ0510206_TAB1, true);
                    iReps.SaveDocErrorInfo(prms.CardCode, null);
                    iReps.SaveDocStatus(prms.CardCode, (int)DocStatus.EntryCorrect);
                }
            }
            else if (Esv1DfFunctions.IsDod5Form(prms.FormCode))
            {
                // Appendix 5 checks its own list, which has DOG_CPH, END_DT, NRM_DT and PID_ZV
                // among its fields.
                var requiredFields = new List<string>
                    {
                        "PERIOD_M", "PERIOD_Y", "UKR_GROMAD", "DOG_CPH", "NUMIDENT", "LN", "NM", "FTN", "START_DT",
                        "END_DT", "ZO", "NRM_DT", "PID_ZV", "OZN"
                    };
                foreach (var column in requiredFields)
                {
                    if (column == "ROWNUM") { continue; }
                    if (!tblRst.Columns.Contains(column))
                    {
                        prms.SB.AppendLine($"Додаток 5 не містить поле: {column}.");
                    }
                }

                // Import5_TAB1 fills the appendix 5 rows, saved under the appendix 5 table name
                // when there are any.
                tblOutData = iDBFImport.Import5_TAB1(prms.CardCode, prms.FormCode, tblRst, prms.SB, tblOutData);
                if (tblOutData.Rows.Count > 0)
                {
                    ObjHelper.GetContribution.UpdateTable(prms.CardCode, tblOutData, Esv1DfConstData.TABName_FJ0510506_TAB1, true);
                    iReps.SaveDocErrorInfo(prms.CardCode, null);
                    iReps.SaveDocStatus(prms.CardCode, (int)DocStatus.EntryCorrect);
                }
            }
            }
            finally
            {
            // The table, the data set and the document are disposed on every path, whichever
            // form branch ran.
            tblOutData.Dispose();
            ds.Dispose();
            zdoc.Dispose();
            }
        }
        /// <summary>
        /// Logs an event for a stored card; the card's fields are read in the three-argument
        /// overload.
        /// </summary>
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum)
        {
            AddLogEvent(CARDCODE, logEnum, null);
        }
        /// <summary>
        /// Passes card code -1; the given values are used only for esvDelDoc, because every other
        /// event reloads them from the card.
        /// </summary>
        private static void AddLogEvent(LogEnum logEnum, Dictionary<string, object> dic)
        {
            AddLogEvent(-1, logEnum, dic);
        }
        private static void AddLogEvent(long CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
        {
            // For every event except esvDelDoc the passed dictionary is replaced by the period
            // date, period type, document name and form read from the card, so a caller's
            // dictionary matters only for deletions.
            if (logEnum != LogEnum.esvDelDoc)
                dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { SETK_PERDATE, SETK_PERTYPE, "DOCNAME", "FORM" });

            // An empty document name is replaced with a fixed combined-report name.
            if (dic.Count > 0 && Convert.ToString(dic["DOCNAME"]) == string.Empty)
            {
                dic.Remove("DOCNAME");
                dic.Add("DOCNAME", "Об’єднана звітність ПДФО та ЄСВ");
            }
            // With no fields nothing is logged; otherwise the message joins the period name, the
            // form's character code and the document name, separated by spaces.
            if (dic.Count > 0)
            {
                DateTime perdate = Convert.ToDateTime(dic[SETK_PERDATE]);
                int formCode = Convert.ToInt32(dic["FORM"]);
                int pertype = Convert.ToInt32(dic[SETK_PERTYPE]);
                var charCode = ObjHelper.GetReps.GetCHARCODEByFormCode((long)formCode);
                var docName = Convert.ToString(dic["DOCNAME"]);
                Client.Globals.CurrentEvent(logEnum, $"{PeriodInfo.GetPeriodAnsiName(perdate, (EPeriodType)pertype, true)} {charCode} {docName}");
            }
        }
        /// <summary>
        /// Styles each grid row from the report bound to it, which may be a first-level,
        /// second-level or plain report object, and fills in the send-state name shown in the
        /// SendSttName cell.
        /// </summary>
        private void ugRst_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            Esv1DfRstReportLevel1 lvl1 = e.Row.ListObject as Esv1DfRstReportLevel1;
            Esv1DfRstReportLevel2 lvl2 = e.Row.ListObject as Esv1DfRstReportLevel2;
            // lvl1 and lvl2 are tried first, so rep holds whichever report type the row carries.
            Esv1DfRstReport rep = lvl1 ?? lvl2 ?? e.Row.ListObject as Esv1DfRstReport;

            // The expand sign appears only for rows whose ChildReps has at least one entry; a null
            // or empty list hides it.
            if ((lvl1 != null && lvl1.ChildReps?.Any() == true)
                || (lvl2 != null && lvl2.ChildReps?.Any() == true))
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Always;
            else
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;

            // A non-virtual report with no card code gets the not-used colour and skips the status
            // colours; otherwise only the error, copy and import statuses change the text colour.
            if (!rep.IsVirtual && rep.CardCode == null)
            {
                e.Row.Appearance.ForeColor = ZvitColors.RecNotUsed;
            }
            else if (rep.Status != null)
            {
                if (rep.Status == (int)DocStatus.EntryError)
                    e.Row.Appearance.ForeColor = ZvitColors.RecError;
                else if (rep.Status == (int)DocStatus.Copy)
                    e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
                else if (rep.Status == (int)DocStatus.Import)
                    e.Row.Appearance.ForeColor = ZvitColors.RecImport;
            }
            // Virtual first-level rows get a light background only when no interop mode is active.
            if (lvl1 != null && lvl1.IsVirtual && Client.Globals.InteropMode == PrgInteropMode.None)
            {
                e.Row.Appearance.BackColor = Color.FromArgb(240, 245, 249);
            }
            // Reports whose Consoled value is set and non-zero are shown in bold.
            if (rep.Consoled != null && rep.Consoled != 0)
            {
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            // A null send state counts as None and a null status as 0 in the lookup below.
            DocSendStt sendStt = rep.SendStt ?? DocSendStt.None;
            int	status = rep.Status ?? 0;
            if (sendStt == DocSendStt.CopyNotArrived)
            {
                e.Row.Cells[nameof(rep.SendSttName)].Appearance.Image = Properties.Resources.excl;
            }
            //Only Stt & Status
            foreach (var field in _NAV_PARAMS.Values)
            {
                // The first entry of _NAV_PARAMS, in enumeration order, whose States holds the
                // send state and whose Statuses is empty or holds the status gives the name, and
                // break ends the search there. An entry that throws is skipped like a non-match;
                // when none match, the cell keeps its value.
                try
                {
                    if (field.States.Contains(sendStt))
                    {
                        if (field.Statuses.Count > 0 && !field.Statuses.Contains((DocStatus)status))
                            continue;
                        // The name goes both to the report object and to the cell, so the bound
                        // object and the display agree.
                        rep.SendSttName = field.NameOne;
                        e.Row.Cells[nameof(rep.SendSttName)].Value = field.NameOne;
                    }
                    else
                        continue;
                }
                catch
                {
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Makes only the Checked column editable, shows headers in the top band only and copies
        /// column visibility from the top band to every band.
        /// </summary>
        private void ugRst_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (e.Layout.Bands == null) return;
            foreach (var band in e.Layout.Bands)
                foreach (var col in band.Columns)
                    if (string.Compare(col.Key, nameof(Esv1DfRstReportLevel2.Checked), true) != 0)
                    {
                        // Every column except Checked, compared ignoring case, selects the row on
                        // click and cannot be edited.
                        col.CellClickAction = CellClickAction.RowSelect;
                        col.CellActivation = Activation.NoEdit;
                    }

            foreach (var band in e.Layout.Bands)
            {
                // Child bands hide their headers and allow only single cell selection; the top
                // band allows extended selection.
                band.ColHeadersVisible = band.Index == 0;
                band.GroupHeadersVisible = band.Index == 0;
                band.Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
                band.Override.SelectTypeCell = band.Index == 0 ? SelectType.Extended : SelectType.Single;
                band.Override.SelectTypeCol = SelectType.None;
                band.Override.SelectTypeRow = SelectType.None;
                // Each band is expected to have a ModDate column; it is shown with date and time
                // to the second.
                band.Columns[nameof(GalsaRixDataSet.ModDate)].Format = "dd.MM.yyyy HH:mm:ss";
                foreach (var col in e.Layout.Bands[0].Columns)
                {
                    // A column in this band with the same key as a band 0 column takes its Hidden
                    // value; keys absent from this band give -1 and are skipped.
                    int bind = band.Columns.IndexOf(col.Key);
                    if (bind >= 0) band.Columns[bind].Hidden = col.Hidden;
                }
                // In gmail interop mode the Notes column is hidden in every band.
                if (Client.Globals.InteropMode == PrgInteropMode.gmail)
                {
                    band.Columns[nameof(GalsaRixDataSet.Notes)].Hidden = true;
                }
            }
        }

        private void ugRst_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // A double-click on any cell runs OpenCreateDoc for the current row.
            OpenCreateDoc();
        }

        private void ugRst_AfterCellActivate(object sender, EventArgs e)
        {
            // Refreshes properties, then recomputes CurrFormReadonly from the user's access to the
            // current row's form before UpdateMenu runs.
            UpdateProps();
            CurrFormReadonly = ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, (FindCurrentRow().ListObject as Esv1DfRstReport).FormCode);
            UpdateMenu();
        }

        private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Period, year and filter changes each reload the list through RefreshView.
            RefreshView();
        }

        private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void ucComboPeriod_ValueChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void ucComboYear_ValueChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        private void opsFilter_ValueChanged(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// Returns false and shows an error when the form code is not the actual one for the firm
        /// type and period type. A code of 0 means the form of the FindCurrentYr row is used, or 0
        /// again when that is null. Example: when GetActualFormCode maps a code to a different
        /// code, the check fails.
        /// </summary>
        private bool CheckActualForm(int formcode = 0)
        {
            if (formcode == 0)
                formcode = FindCurrentYr()?.FormCode ?? 0;
            //Это код фомы на которую нужно перейти
            if (formcode != Esv1DfFunctions.GetActualFormCode(formcode, Client.Globals.IsCurrFirmJur, _PerCombos.PerType))
            {
                MsgBox.Show(Properties.MonthPers.DontUseOldForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes a deletion event for the card and, when CheckParentIsPacketDoc is true, one more
        /// for each child card from GetCardCodesByIdParent. Card codes of 0 or below log nothing.
        /// </summary>
        private void LogDelDocEvent(long cardCode)
        {
            if (cardCode > 0)
            {
                ZvitData.RepDS.CARDDataTable cardDataTable = ObjHelper.GetReps.GetCardData(cardCode, false);
                // The message holds period name, character code, form name and creation date;
                // nothing is logged when the card data is null or empty.
                if (cardDataTable != null && cardDataTable.Count > 0)
                    Client.Globals.CurrentEvent(LogEnum.esvDelDoc,
                    $"{PeriodInfo.GetPeriodAnsiName(cardDataTable[0].PERDATE, (EPeriodType)cardDataTable[0].PERTYPE, true)}  {cardDataTable[0].CHARCODE}  {cardDataTable[0].FORMNAME} від {cardDataTable[0].CRTDATE:dd.MM.yyyy}");

                IReps ireps = MELVILIAEnvironment.GetObject<IReps>();
                if (ireps.CheckParentIsPacketDoc(cardCode))
                {
                    //Отчет входит в консолидированный
                    using (DataTable cardCodes = ireps.GetCardCodesByIdParent(cardCode))
                    {
                        if (cardCodes != null && cardCodes.Rows.Count > 0)
                        {
                            foreach (DataRow row in cardCodes.Rows)
                            {
                                // Rows with a null or DBNull CODE, and codes of 0 or below, are
                                // skipped.
                                if (row["CODE"] != null && row["CODE"] != DBNull.Value)
                                {
                                    long cardcode = Convert.ToInt64(row["CODE"]);
                                    if (cardcode > 0)
                                    {
                                        RepDS.CARDDataTable childCardData = ObjHelper.GetReps.GetCardData(cardcode, false);
                                        if (childCardData != null && childCardData.Count > 0)
                                            Client.Globals.CurrentEvent(LogEnum.esvDelDoc,
                                                $"{PeriodInfo.GetPeriodAnsiName(childCardData[0].PERDATE, (EPeriodType)childCardData[0].PERTYPE, true)}  {childCardData[0].CHARCODE}  {childCardData[0].FORMNAME} від {childCardData[0].CRTDATE:dd.MM.yyyy}");
                                    }
                                }
                            }
                        }

                    }

                }

            }

        }

        
        private void ugRst_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Selection changes refresh properties and menu like cell activation, but without
            // recomputing the read-only flag.
            UpdateProps();
            UpdateMenu();
        }


        /// <summary>
        /// Releases designer components only when called with disposing true, then lets the base
        /// class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
