/*
 * Imports text files of report data into documents. Each file holds one or more blocks of header
 * lines (period, encoding, classification and document IDs), and each block is followed by data
 * lines that name a form, a field and a value. Import reads the lines. ParseHeader collects header
 * values until the first line with a dot, and PrepareHeader turns them into a period and IDs.
 * AddData fills the document data set, calling OpenDoc whenever the form code changes and SaveDoc
 * when a line starts with a dot or the file ends. Each saved document adds an item to a shared
 * static list, which the batch entry points clear first and pass to DocManager.ImpPacketDocs at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using ZvitData;
using ZvitInterface;
using ZvitClientInterface;
using MELVILIA.Config;
using ZvitClientInterface.Client;
using EvreTix.Doc;
using EvreTix.Nakl;
using MELVILIA.Document;

namespace EvreTix
{
    /// <summary>
    /// One instance parses one file, and its fields carry parse state from line to line. The static
    /// members are shared by all files of a batch.
    /// </summary>
    public class ZDI
    {
        /// <summary>
        /// Shared by every instance. SaveDoc appends one item per saved document, and
        /// ImportFromFile compares the count before and after to find the items one file added.
        /// Only the two batch entry points clear it.
        /// </summary>
        public static List<ZvitInterface.ZDocImpItem> lstImpItems = new List<ZvitInterface.ZDocImpItem>();

        /// <summary>
        /// Batch size limit for per-file dialogs. With fewer files than this, each file shows its
        /// own result message; otherwise results are gathered in importLog and shown once.
        /// </summary>
        public readonly static int MAX_OPEN_DOCS = 4;
        /// <summary>
        /// Filled by SaveDoc only when reports are off for the instance. ImpotFromFile resets it at
        /// the start of a dialog batch, but ImportFromCMD does not.
        /// </summary>
        public static string importLog = string.Empty;

        /// <summary>
        /// Imports each path in turn with per-file reports on, whatever the number of paths, then
        /// passes the collected items on. Missing files are skipped by ImportFromFile, and the
        /// method returns true in every case.
        /// </summary>
        public static bool ImportFromCMD(string[] cmdstrings)
        {
            lstImpItems.Clear();
            foreach (string s in cmdstrings)
            {
                ImportFromFile(s, true);
            }
            DocManager.ImpPacketDocs(lstImpItems);
            return true;
        }

        /// <summary>
        /// Lets the user pick several .zdi files. Picking 3 files gives 3 &lt; 4, so each file
        /// reports on its own; picking 5 turns reports off and one protocol window lists all files.
        /// The return value comes from the last file only, since each pass overwrites it.
        /// </summary>
        public static long ImpotFromFile()
        {
            long result = 0;
            importLog = String.Empty;
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Filter = "ZDI Files|*.zdi";
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                lstImpItems.Clear();
                bool result1 = ofd.FileNames.Length < MAX_OPEN_DOCS;
                foreach (string s in ofd.FileNames)
                {
                    result = ImportFromFile(s, result1);
                }
                DocManager.ImpPacketDocs(lstImpItems);
                // The protocol window is shown only in quiet mode, where SaveDoc wrote the
                // messages to importLog instead of showing them.
                if (!result1)
                {
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, importLog, "Протокол імпорту даних");
                }
            }
            return result;
        }

        /// <summary>
        /// Runs one file through a fresh instance so no parse state carries over between files.
        /// Returns zero for a path that does not exist, otherwise the instance's FCardCode as
        /// Import left it.
        /// </summary>
        public static long ImportFromFile(string FullFileName, bool ShowReports)
        {
            long result = 0;
            if (!File.Exists(FullFileName))
            {
                return result;
            }
            ZDI zDI = new ZDI();
            zDI.showReports = ShowReports;
            // Taken before the import so the item this file adds, if any, sits at index
            // countBefore.
            int countBefore = lstImpItems.Count;

            zDI.Import(FullFileName);

            // The result dialog opens the document only when this file added exactly one item.
            if (ShowReports && lstImpItems.Count == countBefore + 1 && lstImpItems[countBefore].pImpFilesCardCode > 0L)
            {
                string res = string.Empty;
                // A tax ID mismatch shows an error instead of opening the document; Import has
                // already deleted that document by its card code.
                if (zDI.isWrongEDRPOU)
                {
                    res = string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FullFileName)) + "\r\n";
                    res = res + string.Format(Properties.Resources.WrongEdrpou, zDI.FIRM_EDRPOU) + "\r\n";
                    MsgBox.Show(res, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return zDI.FCardCode;
                }

                // The document is reopened by the card code stored in the new item and shown
                // through DocManager.OpenDocView. Its char code and period for the message are
                // then read from its card data.
                ZDocumentImplData FDoc = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps).OpenDocument(lstImpItems[countBefore].pImpFilesCardCode, false);
                DocManager.OpenDocView(FDoc, SubSystems.Postav);
                res = res + string.Format(GalsaRix.ImportMess1, Path.GetFileName(FullFileName)) + "\r\n";
                res = res + string.Format(GalsaRix.ImportMess2, FDoc.FCardData.CHARCODE) + "\r\n";
                res = res + string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(FDoc.FCardData.PERDATE, (EPeriodType)FDoc.FCardData.PERTYPE, true)) + "\r\n";
                MsgBox.Show(res, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return zDI.FCardCode;
        }

        /// <summary>
        /// Resolved from the environment's provider on every access rather than cached.
        /// </summary>
        private ZvitInterface.IReps RepsIntf => MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;

        /// <summary>
        /// Set when the user cancels the period dialog in OpenDoc; the parse loop in Import stops
        /// on it.
        /// </summary>
        private bool isCancel;
        /// <summary>
        /// How a register import treats an existing register for the period. It is AddNew by
        /// default and is replaced by the dialog's choice; SaveDoc branches on AddReplace and
        /// Portion.
        /// </summary>
        private ImpRNNType impRnnType;
        /// <summary>
        /// Register type written to RSTTYPE of the main row. It defaults to 5 for periods from 2010
        /// and 0 before, and the dialog's choice replaces it.
        /// </summary>
        private long FRstType;
        /// <summary>
        /// Becomes true once a form from lstNN is opened and stays true for the rest of the file.
        /// PrepareHeader then skips period parsing for later blocks, and SaveDoc takes the register
        /// path.
        /// </summary>
        private bool isNNRst;
        /// <summary>
        /// Form char codes that open the register period dialog in OpenDoc instead of using the
        /// header period.
        /// </summary>
        private List<string> lstNN = new List<string>() { "РЕЄСТР", "J1201502", "F1201502", "J1200802", "J1202402", "J1202002", "F1202002", "J1209001", "J1201503", "F1201503" ,
                                                            "J1200803", "J1209002", "J1209401", "J1200804", "J1201504", "J1209003", "J1209402", "F1201504", "J1201505", "J1200805", "J1209005", "J1209405",
                                                            "F1201505", "J1201506", "J1200806", "J1209006", "J1209406", "F1201506", "J1201507", "J1200807", "J1209007", "J1209407", "F1201507", "J1201508",
                                                            "J1200808", "J1209008", "J1209408", "F1201508"};
        /// <summary>
        /// Period start used for new documents; after the constructor or PrepareHeader it is always
        /// the first day of a month.
        /// </summary>
        private DateTime FPerDate;
        private EPeriodType FPerType;

        /// <summary>
        /// Index into FLines of the line being parsed. ParseHeader steps it back one so the same
        /// line is parsed again as data.
        /// </summary>
        private int FIndex;
        /// <summary>
        /// Card code of the document now open. SaveDoc may change it to an older register's code
        /// and then resets it to zero.
        /// </summary>
        private long FCardCode;
        private decimal FFormCode;
        private string FFormCharCode;
        private ZDocumentImplData FDoc;
        private VisualDocument FvDoc;
        /// <summary>
        /// Data set of the open document, filled field by field by AddData and dropped by SaveDoc.
        /// </summary>
        private DataSet FDocDS;
        /// <summary>
        /// Code page used to read the file: 1251 at first, switched to 866 by an ENCODING header.
        /// </summary>
        private int Fcodepage;
        /// <summary>
        /// The whole file is read up front; a switch to code page 866 replaces the array with a
        /// fresh reading.
        /// </summary>
        private string[] FLines;
        private string FFullFileName;
        private string FLine;
        /// <summary>
        /// True while header lines are being read. The first line with a dot clears it, and a data
        /// line starting with a dot sets it again.
        /// </summary>
        private bool IsHeader;
        /// <summary>
        /// Table number and name that data fields go to; they are 0 and MAIN outside any GROUP.
        /// </summary>
        private int FTabNum;
        private string FTabName;
        /// <summary>
        /// Row receiving field values. It is set by a '{' line or on demand for the main table, and
        /// is null after '}' or GROUP END.
        /// </summary>
        private DataRow FRow;

        /// <summary>
        /// Taken from the application culture so numbers and dates are rewritten to its separators
        /// before conversion.
        /// </summary>
        private string DecimalSeparator;
        private string DateSeparator;
        /// <summary>
        /// Value of the REPCODE header. It drives the classification lookup in OpenDoc and is named
        /// in the error message when an import fails.
        /// </summary>
        private string FPerCodeNum;

        /// <summary>
        /// When false, SaveDoc appends its protocol to importLog instead of leaving it to per-file
        /// messages.
        /// </summary>
        private bool showReports;

        private string FDOCID;
        private string FIDPARENT;
        /// <summary>
        /// Maps a DOCID from the file to the GUID that replaced it, so a later IDPARENT naming that
        /// DOCID can find the new document.
        /// </summary>
        private Dictionary<string, string> _DocIdsNewValues = new Dictionary<string, string>();
        private int Fmultiply = 1;

        /// <summary>
        /// Set by AddData when the tax IDs read from the file do not match the current firm. It
        /// stops parsing and makes Import delete the saved document.
        /// </summary>
        public bool isWrongEDRPOU;
        public string FIRM_EDRPOU;
        private string EDR_POK;

        /// <summary>
        /// True when NaklFunction.IsPNForm or IsD2Form accepts the current form. Such forms pass
        /// the tax ID check when either FIRM_EDRPOU or EDR_POK matches.
        /// </summary>
        private bool isPNorDod2;

        /// <summary>
        /// Used through cp866decoder for bytes that ConvertToUkr does not map itself.
        /// </summary>
        private Encoding enc866 = Encoding.GetEncoding("cp866");

        /// <summary>
        /// These defaults apply when a header gives no period: the first day of the current month
        /// and a monthly period.
        /// </summary>
        public ZDI()
        {
            DecimalSeparator = MELVILIAEnvironment.AppCulture.NumberFormat.CurrencyDecimalSeparator;
            DateSeparator = MELVILIAEnvironment.AppCulture.DateTimeFormat.DateSeparator;
            Fcodepage = 1251;
            FCardCode = 0;
            FPerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            FPerType = EPeriodType.Month;
            FRstType = FPerDate.Year >= 2010 ? 5 : 0;
            impRnnType = ImpRNNType.AddNew;
            isNNRst = false;
            isCancel = false;
            FPerCodeNum = String.Empty;
            showReports = true;
        }

        /// <summary>
        /// Reads the whole file, then feeds lines one at a time to Parse until the end, a cancel or
        /// a tax ID mismatch. Any document still open afterwards is saved. Every exception ends in
        /// the catch below, which shows a format error instead of passing it on; this includes a
        /// failed save and a missing form or classification.
        /// </summary>
        public void Import(string FullFileName)
        {
            IsHeader = true;
            FTabNum = 0;
            FTabName = "MAIN";
            // The decoder is created before OpenFile because a reading in code page 866 decodes
            // each byte through it.
            cp866decoder = enc866.GetDecoder();
            FFullFileName = FullFileName;
            OpenFile(Fcodepage);

            // An empty file produces no document and no message.
            if (FLines.Length == 0)
            {
                return;
            }

            ClearHeader();
            try
            {
                FIndex = 0;
                while (FIndex < FLines.Length)
                {
                    if (isCancel || isWrongEDRPOU)
                    {
                        break;
                    }
                    FLine = FLines[FIndex];

                    Parse();

                    FIndex++;
                };

                // The last document of a file needs no closing dot line, because it is saved here.
                if (FDoc != null)
                {
                    try
                    {
                        // A failed save is logged and passed on to the catch below, which reports
                        // it to the user.
                        SaveDoc();
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("ZDI.Import", ex);
                        throw;
                    }
                    if (isWrongEDRPOU)
                    {
                        // Only the most recent item is treated, the one SaveDoc just added for
                        // this document. The error text is stored on it as protocol and in its
                        // error list, and the document is deleted by its card code.
                        if (lstImpItems != null && lstImpItems.Count > 0 && lstImpItems[lstImpItems.Count - 1].pImpFilesCardCode > 0L)
                        {
                            ZvitInterface.ZDocImpItem lastItem = lstImpItems[lstImpItems.Count - 1];
                            string message = string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(FullFileName)) + "\r\n";
                            message = message + string.Format(Properties.Resources.WrongEdrpou, FIRM_EDRPOU) + "\r\n";
                            lastItem.pImpProtocol = message;
                            if (lastItem.ErrorList == null) { lastItem.ErrorList = new System.Collections.Specialized.StringCollection(); }
                            lastItem.ErrorList.Add(message);
                            ObjHelper.GetReps.DeleteDocument(lastItem.pImpFilesCardCode);
                        }
                    }
                }
            }
            catch
            {
                // When a REPCODE was read, its number is shown first, since a classification that
                // cannot be found is one of the failures that reach this catch.
                if (!string.IsNullOrEmpty(FPerCodeNum))
                {
                    MsgBox.Show("Не знайдено класифікація: " + FPerCodeNum, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                MsgBox.Show(Properties.Resources.WrongFileFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Header lines are matched in upper case and trimmed, but ParseHeader stores the original
        /// text; data lines are passed unchanged.
        /// </summary>
        private void Parse()
        {
            if (IsHeader)
            {
                ParseHeader(FLine.ToUpper().Trim());
            }
            else
            {
                AddData(FLine);
            }
        }

        /// <summary>
        /// Only ASCII digits 0 to 9 count.
        /// </summary>
        private bool IsNumber(char c)
        {
            return (((c >= '0') && (c <= '9')));
        }

        /// <summary>
        /// This default keeps code page 1251 when no ENCODING line is given. The test on it in
        /// PrepareHeader is case-sensitive, because the original line text is stored.
        /// </summary>
        private string sENCODING = "Encoding=ANSI";
        /// <summary>
        /// Raw header lines as read. ClearHeader does not reset the period lines, so a later block
        /// without them reuses the earlier values.
        /// </summary>
        private string sPERDATE;
        private string sPERTYPE;
        private string sYEAR;
        private string sREPCODE;
        private string sDOCID;
        private string sIDPARENT;

        /// <summary>
        /// Called before the first block and after each document ends; it clears only the document
        /// ID lines and their values.
        /// </summary>
        private void ClearHeader()
        {
            sDOCID = null;
            sIDPARENT = null;
            FDOCID = null;
            FIDPARENT = null;
        }

        /// <summary>
        /// Runs once per header block, when the first data line is seen. Each value is the text
        /// after the first '=' of its stored line, so "REPCODE=123" gives "123". Period lines are
        /// used only while no register form has been opened.
        /// </summary>
        private void PrepareHeader()
        {
            if (sENCODING.Contains("=CPUA") || sENCODING.Contains("=OEM"))
            {
                Fcodepage = 866;
                // Re-reading replaces FLines while FIndex keeps its place, so both readings must
                // yield the same line layout.
                OpenFile(Fcodepage);
            }
            if (!String.IsNullOrEmpty(sREPCODE))
            {
                string s4 = sREPCODE.Substring(sREPCODE.IndexOf("=") + 1);
                FPerCodeNum = s4.Trim();
            }

            //------------------- Для звичайних форм ------------------------------
            if (!isNNRst)
            {
                if (sPERDATE != null)
                {
                    try
                    {
                        string s = sPERDATE.Substring(sPERDATE.IndexOf("=") + 1);
                        s = s.Trim();
                        // Parsed with the current culture, then moved to the first of the month,
                        // so a date on the 15th gives the 1st of that month.
                        FPerDate = Convert.ToDateTime(s);
                        FPerDate = new DateTime(FPerDate.Year, FPerDate.Month, 1);
                    }
                    catch
                    {
                        throw new Exception("Помилковий формат дати: " + sPERDATE);
                    }
                }

                // A PERTYPE line is required here; without it this throws and Import reports a
                // wrong file format. The letter after its first '=' picks the period type, and the
                // characters after that give the period number.
                sPERTYPE = sPERTYPE.ToUpper().Trim();
                int i = 0;
                for (; i < sPERTYPE.Length; i++)
                {
                    if (sPERTYPE[i] == '=')
                        break;
                }
                if (sPERTYPE[i] != '=')
                {
                    return;
                }
                i++;
                // Letters M, Q, H, N, Y, D, W and T select a period type; "PERTYPE=Q2" sets
                // Quarter, with i on 'Q'.
                if (sPERTYPE[i] == 'M')
                {
                    FPerType = EPeriodType.Month;
                }
                else if (sPERTYPE[i] == 'Q')
                {
                    FPerType = EPeriodType.Quarter;
                }
                else if (sPERTYPE[i] == 'H')
                {
                    FPerType = EPeriodType.HalfYear;
                }
                else if (sPERTYPE[i] == 'N')
                {
                    FPerType = EPeriodType.NineMonths;
                }
                else if (sPERTYPE[i] == 'Y')
                {
                    FPerType = EPeriodType.Year;
                }
                else if (sPERTYPE[i] == 'D')
                {
                    FPerType = EPeriodType.Day;
                }
                else if (sPERTYPE[i] == 'W')
                {
                    FPerType = EPeriodType.Week;
                }
                else if (sPERTYPE[i] == 'T')
                {
                    FPerType = EPeriodType.Decade;
                }
                else
                {
                    // An unknown letter keeps the previous type and steps back, so after the i++
                    // below the number is read from the letter's own position.
                    i--;
                }
                // With an explicit PERDATE, only the type is taken from PERTYPE. YEAR and the
                // period number are used only without it.
                if (sPERDATE != null)
                {
                    return;
                }

                // YEAR must then be present and numeric; a failure here also ends in Import's
                // format message.
                sYEAR = sYEAR.Substring(sYEAR.IndexOf("=") + 1);
                short year = Convert.ToInt16(sYEAR);
                int month = 1;
                // i now points at the period number; for "PERTYPE=Q2" that is '2'.
                i++;

                switch (FPerType)
                {
                    case EPeriodType.Month:
                        // A single digit gives months 1 to 9, and letters A to C give 10 to 12
                        // because 55 is 'A' minus 10; "MB" gives 11. A second digit sets 10 plus
                        // that digit, so "M12" first reads 1 and then 12, and "M10" gives 10.
                        month = IsNumber(sPERTYPE[i]) ?
                            sPERTYPE[i] - '0' :
                            sPERTYPE[i] - (char)55;    // 55     'A' - 10
                        if (i + 1 < sPERTYPE.Length)
                        {
                            if (IsNumber(sPERTYPE[i + 1]))
                            {
                                month = 10 + (sPERTYPE[++i] - '0');
                            }
                        }
                        break;
                    // The period date is the last month of the quarter or half-year: Q2 gives
                    // June, H1 June and H2 December. An unlisted number leaves month 1.
                    case EPeriodType.Quarter:
                        switch (sPERTYPE[i])
                        {
                            case '1':
                                month = 3;
                                break;
                            case '2':
                                month = 6;
                                break;
                            case '3':
                                month = 9;
                                break;
                            case '4':
                                month = 12;
                                break;
                        }
                        break;
                    case EPeriodType.HalfYear:
                        switch (sPERTYPE[i])
                        {
                            case '1':
                                month = 6;
                                break;
                            case '2':
                                month = 12;
                                break;
                        }
                        break;
                    // Nine months and a year end in September and December. Day, week and decade
                    // periods keep month 1 of YEAR.
                    case EPeriodType.NineMonths:
                        month = 9;
                        break;
                    case EPeriodType.Year:
                        month = 12;
                        break;
                }
                FPerDate = new DateTime(year, month, 1);
            }

            // Document IDs are read for every block, register or not.
            if (!String.IsNullOrEmpty(sDOCID))
            {
                string s2 = sDOCID.Substring(sDOCID.IndexOf("=") + 1);
                FDOCID = s2.Trim();
            }

            if (!String.IsNullOrEmpty(sIDPARENT))
            {
                string s3 = sIDPARENT.Substring(sIDPARENT.IndexOf("=") + 1);
                FIDPARENT = s3.Trim();
            }
        }

        /// <summary>
        /// The PERDATE test must come before the dot test, since a date written with dots would
        /// otherwise end the header. Any other header line with a dot ends the header and is parsed
        /// again as data; lines matching no key are ignored.
        /// </summary>
        private void ParseHeader(string line)
        {
            if (line.Contains("PERDATE="))
            {
                sPERDATE = FLine;
                return;
            }
            else if (line.Contains("."))
            {
                IsHeader = false;
                // Stepping back lets the loop's increment return to this line, which is then read
                // as the first data line.
                FIndex--;
                PrepareHeader();
                return;
            }
            else if (line.Contains("PERTYPE="))
            {
                sPERTYPE = FLine;
                return;
            }
            else if (line.Contains("YEAR="))
            {
                sYEAR = FLine;
                return;
            }
            else if (line.Contains("ENCODING="))
            {
                sENCODING = FLine;
                return;
            }
            else if (line.Contains("REPCODE="))
            {
                sREPCODE = FLine;
                return;
            }
            else if (line.Contains("DOCID="))
            {
                sDOCID = FLine;
                return;
            }
            else if (line.Contains("IDPARENT="))
            {
                sIDPARENT = FLine;
                return;
            }
        }

        /// <summary>
        /// Handles one data line. A line starting with a dot closes the document, GROUP lines
        /// select the form and table, and '{' and '}' open and close a row. Other lines of the form
        /// FORM.FIELD=value set one field of the current row. A form code that differs from the
        /// open one saves that document and opens a new one.
        /// </summary>
        private void AddData(string line)
        {
            if ((line == null) || (line.Length == 0))
                return;
            int i = line.IndexOf('.');
            if (i == 0)
            {//вставка-заміна документа, збереження і перехід до розбору заголовку
                // Saves the document built since the last header and returns to header parsing for
                // the next block.
                SaveDoc();
                IsHeader = true;
                ClearHeader();
                return;
            }
            int j;
            string form;
            if (line.IndexOf("GROUP") == 0)
            {
                if (i == -1)
                    return;
                // The form code is the text from position 7 up to the first dot.
                form = line.Substring(7, i - 7);
                if (form != FFormCharCode)
                {
                    FFormCharCode = form;
                    if (!OpenDoc())
                        return;
                }
                // GROUP ... END sends later field values back to the main table and drops the
                // current row.
                if (line.Contains("END"))
                {
                    FRow = null;
                    FTabNum = 0;
                    FTabName = "MAIN";
                    return;
                }
                // The table number is the text after the dot up to the next double quote; for 2
                // followed by a quote, FTabNum is 2 and the table is TAB2. A zero keeps the
                // current table name.
                string s = line.Substring(i + 1);
                s = s.Substring(0, s.IndexOf('"'));
                FTabNum = Convert.ToInt32(s);
                if (FTabNum > 0)
                {
                    FTabName = "TAB" + s;
                }
                return;
            }
            // A '{' line adds an empty row to the current table and makes it the target. No return
            // follows, so a field on the same line is still read.
            if (line.IndexOf('{') == 0)
            {
                FRow = FDocDS.Tables[FTabName].NewRow();
                FDocDS.Tables[FTabName].Rows.Add(FRow);
            }
            if (line.IndexOf('}') == 0)
            {
                FRow = null;
                return;
            }
            // A field line needs both a dot and an equals sign; anything else is ignored.
            if (((j = line.IndexOf('=')) == -1) || (i == -1))
                return;
            form = line.Substring(0, i);
            // This also opens a document when none is open, as after a dot line closed the
            // previous one.
            if ((form != FFormCharCode) || (FDoc == null))
            {
                FFormCharCode = form;
                if (!OpenDoc())
                    return;
            }

            if (!isCancel)
            {
                // The field name lies between the first dot and the first '=', and the value is
                // trimmed with one pair of enclosing quotes removed. FORM.FIELD="12,5" gives name
                // FIELD and value 12,5.
                string nam = line.Substring(i + 1, j - i - 1);
                string val = line.Substring(j + 1).Trim();
                val = Regex.Replace(val, @"^""(.*)""$", "$1");
                if (nam.Equals("FIRM_EDRPOU"))
                {
                    FIRM_EDRPOU = val;
                }
                else if (nam.Equals("EDR_POK"))
                {
                    EDR_POK = val;
                }

                // The check runs after this line's own value is stored, so a tax ID on the last
                // data line is checked too. A mismatch stops the loop at the next iteration.
                if (isPNorDod2)
                {
                    // For these forms the file passes when either tax ID matches the current firm,
                    // and the check waits until both have been read.
                    if (!string.IsNullOrEmpty(FIRM_EDRPOU) && !string.IsNullOrEmpty(EDR_POK) && !(FIRM_EDRPOU.Equals(Client.Globals.CurrentFirmEDRPOU) || EDR_POK.Equals(Client.Globals.CurrentFirmEDRPOU)))
                    {
                        isWrongEDRPOU = true;
                    }
                }
                else
                {
                    // Other forms need only FIRM_EDRPOU to match; EDR_POK is not checked.
                    if (!string.IsNullOrEmpty(FIRM_EDRPOU) && !FIRM_EDRPOU.Equals(Client.Globals.CurrentFirmEDRPOU))
                    {
                        isWrongEDRPOU = true;
                    }
                }

                // Outside a '{' block, main table fields go to its first row, which is created
                // when the table is empty. In a numbered table, a field outside a row is only
                // logged.
                if ((FRow == null) && (FTabNum == 0))
                {
                    if (FDocDS.Tables[FTabName].Rows.Count > 0)
                    {
                        FRow = FDocDS.Tables[FTabName].Rows[0];
                    }
                    else
                    {
                        FRow = FDocDS.Tables[FTabName].NewRow();
                        FDocDS.Tables[FTabName].Rows.Add(FRow);
                    }
                }
                if (FRow != null)
                {
                    if (FRow.Table.Columns.Contains(nam))
                    {
                        try
                        {
                            // Empty values are skipped, so the column keeps what it had.
                            if ((val != null) && (val.Length > 0))
                            {
                                object v;
                                Type t = FRow.Table.Columns[nam].DataType;
                                if (t == typeof(double))
                                {
                                    // Both comma and dot become the culture separator, so "12,5"
                                    // and "12.5" are read alike.
                                    val = val.Replace(",", DecimalSeparator);
                                    val = val.Replace(".", DecimalSeparator);
                                    v = Convert.ToDouble(val);
                                }
                                else if (t == typeof(long))
                                {
                                    long lv;
                                    // A long column whose value is not a number stores 1 for the
                                    // mark X and 0 for anything else.
                                    if (!Int64.TryParse(val, out lv))
                                    {
                                        if (val.Trim() == "X")
                                            v = 1;
                                        else
                                            v = 0;
                                    }
                                    else
                                    {
                                        v = lv;
                                    }
                                }
                                else if (t == typeof(DateTime))
                                {
                                    // Comma, dot, slash and colon all become the culture date
                                    // separator before conversion.
                                    val = val.Replace(",", DateSeparator);
                                    val = val.Replace(".", DateSeparator);
                                    val = val.Replace("/", DateSeparator);
                                    val = val.Replace(":", DateSeparator);
                                    v = Convert.ToDateTime(val);
                                }
                                else
                                {
                                    v = val;
                                }
                                FRow[nam] = v;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A value that fails to convert is logged and skipped, and parsing
                            // goes on with the next line.
                            Logger.LogException("ZDI.AddData", ex);
                        }
                    }
                    else
                    {
                        Logger.LogWarning("ZDI.AddData", "!FRow.Table.Columns.Contains(FieldName");
                    }
                }
                else
                {
                    Logger.LogWarning("ZDI.AddData", "FRow == null)");
                }
            }
        }

        /// <summary>
        /// Saves any open document, then finds the form by char code and throws if there is none.
        /// Register forms first ask for period and mode; a cancel sets isCancel and returns false.
        /// Forms with a classification card reuse or create a document per classification code, and
        /// other forms always create one. The document is opened, and its tables other than MAIN
        /// are emptied before data is added.
        /// </summary>
        private bool OpenDoc()
        {
            // Computed first so AddData checks tax IDs by the rule of the form being opened.
            isPNorDod2 = NaklFunction.IsPNForm(FFormCharCode) || NaklFunction.IsD2Form(FFormCharCode);
            if (FDoc != null)
            {
                // Saving here is what adds an item for each form when a block changes form without
                // a dot line.
                SaveDoc();
            }
            TmplDS.FORMDataTable formtab = RepsIntf.GetFormByCHARCODE(FFormCharCode);
            if ((formtab == null) || (formtab.Rows.Count == 0))
            {
                throw new Exception("Не знайдено форму: " + FFormCharCode);
            }
            FFormCode = Convert.ToInt64(formtab.Rows[0]["CODE"]);

            if (lstNN.Contains(FFormCharCode))
            {
                using (FormNaklSelPer formNakl = new FormNaklSelPer(ShowImpRnnType.AddReplace, (int)FPerType, FPerDate,
                        NaklFunction.IsRDForm(FFormCharCode), 0L))
                {
                    if (formNakl.ShowDialog() != DialogResult.OK)
                    {
                        isCancel = true;
                        return false; 
                    }
                    // The dialog's period, register type and mode replace the header values for
                    // this document and the later ones in the file.
                    isCancel = false;
                    FRstType = (int)formNakl.RstType;
                    FPerType = formNakl.PerCombos.UPerType;
                    FPerDate = formNakl.PerCombos.UPerDate;
                    impRnnType = formNakl.ImpRnnType;
                    isNNRst = true;
                }
            }

            var docCrtParam = new DocCrtParam()
            {
                FormCode = FFormCode,
                PerDate = FPerDate,
                PerType = FPerType,
                IDOrg = Client.Globals.CurrentFirm,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                CrtUserId = Client.Globals.UserID,
                MoveType = DocMoveType.NORMAL,
            };
            // With a classification card, the document is keyed by a classification code: 1 by
            // default, or the code found for REPCODE. For REPCODE, a parent document with code 1
            // is found or created first. An existing document with the same firm, form, period and
            // code is reused instead of creating another.
            if (RepsIntf.CheckCLSCard((long)FFormCode))
            {
                docCrtParam.RepCodeIden = 1L;

                if (!string.IsNullOrEmpty(FPerCodeNum))
                {
                    DataTable reps;
                    reps = RepsIntf.GetRepCodeByNum(FPerCodeNum);
                    if (reps.Rows.Count > 0)
                    {
                        List<long> docs;
                        docs = RepsIntf.SeekDocumentsRepCode(docCrtParam.IDOrg, (long)docCrtParam.FormCode, (int)docCrtParam.PerType, docCrtParam.PerDate, 1/*CLS*/, docCrtParam.MoveType);
                        if (docs.Count > 0)
                        {
                            docCrtParam.IDParent = docs[0];
                        }
                        else
                        {
                            docCrtParam.IDParent = RepsIntf.CreateDocument(docCrtParam);
                        }
                        docCrtParam.RepCodeIden = Convert.ToInt64(reps.Rows[0]["CODE"]);
                    }
                    else
                    {
                        throw new Exception("Не знайдено класифікація: " + FPerCodeNum);
                    }
                }

                List<long> docsrc;
                docsrc = RepsIntf.SeekDocumentsRepCode(docCrtParam.IDOrg, (long)docCrtParam.FormCode, (int)docCrtParam.PerType, docCrtParam.PerDate, (int)docCrtParam.RepCodeIden, docCrtParam.MoveType);
                if (docsrc.Count > 0)
                {
                    FCardCode = docsrc[0];
                }
                else
                {
                    FCardCode = RepsIntf.CreateDocument(docCrtParam);
                }
            }
            else
            {
                long docexist = 0L;
                if (!string.IsNullOrEmpty(FDOCID))
                {
                    docexist = RepsIntf.GetCardCodeByDocId(FDOCID, docCrtParam.MoveType);
                    // The file's DOCID is kept only when it is 36 characters long and no document
                    // has it yet. Otherwise a new upper-case GUID is used and the pair recorded,
                    // so DOCID=ABC gets a new GUID and a later block with IDPARENT=ABC is linked
                    // to that document.
                    if ((FDOCID.Length == 36) && (docexist < 1L))
                    {
                        docCrtParam.DocId = FDOCID;
                    }
                    else
                    {
                        docCrtParam.DocId = Guid.NewGuid().ToString().ToUpper();
                        if (_DocIdsNewValues.ContainsKey(FDOCID))
                        {
                            _DocIdsNewValues.Remove(FDOCID);
                        }
                        _DocIdsNewValues.Add(FDOCID, docCrtParam.DocId);
                    }
                }
                // IDPARENT is looked up only in this file's map, so it links only to a document
                // whose DOCID was replaced earlier in the same file.
                if (!string.IsNullOrEmpty(FIDPARENT))
                {
                    if (_DocIdsNewValues.ContainsKey(FIDPARENT))
                    {
                        docCrtParam.IDParent = RepsIntf.GetCardCodeByDocId(_DocIdsNewValues[FIDPARENT], docCrtParam.MoveType);
                    }
                }
                FCardCode = RepsIntf.CreateDocument(docCrtParam);
            }

            FDoc = RepsIntf.OpenDocument(FCardCode, false);
            FDoc.BasicDisabled = true;
            FDocDS = FDoc.GetDocumentDS();

            FRow = null;
            // The condition reduces to: not a register, or a register period from
            // NaklFunction.Date01012011 on. Existing rows in all tables but MAIN are then removed
            // so the file's rows replace them.
            if (!isNNRst || (isNNRst && (FPerDate >= NaklFunction.Date01012011)))
            {
                foreach (DataTable dt in FDocDS.Tables)
                {
                    if (dt.TableName == "MAIN")
                        continue;
                    if (dt.Rows.Count > 0)
                    {
                        dt.Rows.Clear();
                    }
                }
            }

            FvDoc = FDoc.GetDocumentInstance();
            Fmultiply = Convert.ToInt32(FvDoc.GetAttribute("um_multiply"));
            return true;
        }

        /// <summary>
        /// Saves the open document and records it. For registers it first finds the firm's existing
        /// registers for the period and type. After saving, it merges into the older one, regroups
        /// the new one or deletes the older ones, depending on the mode, the period and the interop
        /// mode. It then writes the protocol text, adds an item to lstImpItems and releases the
        /// document.
        /// </summary>
        private void SaveDoc()
        {
            int green_to_show = 1;
            List<long> NakCodes = new List<long>();
            long FOldNakCode = 0;
            long fNewNakCode = 0;
            INakl intf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl;
            if (isNNRst)
            {
                if (isNNRst)
                {
                    // Registers already present for this period, type, firm and register type; the
                    // first one is treated as the old one.
                    NakCodes = intf.GetCardCodesByPeriodAndNaklType(FPerDate, (int)FPerType, Client.Globals.CurrentFirm, FRstType, Client.Globals.IsCurrFirmJur);
                    if (NakCodes.Count > 0)
                    {
                        FOldNakCode = NakCodes[0];
                    }
                    fNewNakCode = FDoc.FCardCode;
                    if (FDocDS.Tables.Contains("MAIN") && (FDocDS.Tables["MAIN"].Rows.Count > 0))
                    {
                        FDocDS.Tables["MAIN"].Rows[0]["RSTTYPE"] = FRstType;
                    }
                    FDoc.FCtrlSum = green_to_show;

                    int docFlags = Convert.ToInt32(FDoc.GetDocumentInstance().GetAttribute("doc_flags"));
                    // OR with 1 sets the lowest flag bit and keeps the rest, so flags 4 become 5.
                    FDoc.NewFlags = (docFlags | 1);
                }
            }

            FDoc.BasicDisabled = true;
            FDoc.SetDocumentDS(null);
            FDoc.FStatus = DocStatus.DONE;
            FDoc.SaveDocument(RepsIntf);

            if (isNNRst)
            {
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl).SetNaklPer(fNewNakCode, Client.Globals.CurrentFirm, FPerType, FPerDate);

                // In replace mode with an existing register, client mode from
                // NaklFunction.Date01012011 regroups the new register into the old one. Otherwise
                // the new register's table rows are moved to the old code and the new document is
                // deleted. Either way the old register's status is reset, it is removed from the
                // signing register, and FCardCode ends as the old code.
                if (impRnnType == ImpRNNType.AddReplace && FOldNakCode > 0L)
                {
                    if ((FPerDate >= NaklFunction.Date01012011) && (Client.Globals.InteropMode == PrgInteropMode.Client))
                    {
                        intf.RegroupRNNPortion(fNewNakCode, FOldNakCode, doUpdateCardJourNalOper: true, doDeleteOldRNN: true, DocStatus.DONE);
                    }
                    else
                    {
                        intf.UpdateTAB1AndTAB2CARDCODE(FOldNakCode, fNewNakCode);
                        if (fNewNakCode > 0)
                        {
                            RepsIntf.DeleteDocument(fNewNakCode);
                        }
                    }

                    ObjHelper.GetReps.SaveDocSTT(FOldNakCode, 0);
                    ObjHelper.GetReps.DeleteFromDocSigningReestr(null, FOldNakCode);
                    FCardCode = FOldNakCode;
                }
                else
                {
                    if ((impRnnType == ImpRNNType.Portion) && (Client.Globals.InteropMode == PrgInteropMode.Client))
                    {
                        intf.RegroupRNNPortion(fNewNakCode, fNewNakCode, doUpdateCardJourNalOper: true, doDeleteOldRNN: false, DocStatus.DONE);
                        FCardCode = fNewNakCode;
                    }
                    else
                    {
                        if ((FPerDate >= NaklFunction.Date01012011) && (Client.Globals.InteropMode == PrgInteropMode.Client))
                        {
                            if (FOldNakCode > 0L)
                            {
                                // From that date in client mode, every earlier register for the
                                // period is unblocked, has its journal records moved to the new
                                // code and is deleted. Before that date, only the first one is
                                // handled.
                                foreach (long oldNakCode in NakCodes)
                                {
                                    System.Guid resGUID = ObjHelper.GetBlockedResource.GetRnnResourceID(oldNakCode);
                                    ObjHelper.GetBlockedResource.ReleaseResource(resGUID);
                                    intf.UpdateCARDJOURNALOPERByNewCARCODE(oldNakCode, fNewNakCode);
                                    RepsIntf.DeleteDocument(oldNakCode);
                                }
                            }
                            intf.RegroupRNNPortion(fNewNakCode, fNewNakCode, doUpdateCardJourNalOper: true, doDeleteOldRNN: false, DocStatus.DONE);
                        }
                        else
                        {
                            if (FOldNakCode > 0L)
                            {
                                Guid resGUID = ObjHelper.GetBlockedResource.GetRnnResourceID(FOldNakCode);
                                // Here the release is done only for a non-empty resource ID.
                                if (resGUID != System.Guid.Empty)
                                {
                                    ObjHelper.GetBlockedResource.ReleaseResource(resGUID);
                                }

                                intf.UpdateCARDJOURNALOPERByNewCARCODE(FOldNakCode, fNewNakCode);
                                RepsIntf.DeleteDocument(FOldNakCode);
                            }
                        }
                        FCardCode = fNewNakCode;
                    }
                }
                NaklRstTypeInfo rstInfo;
                // When the register type in force for the period differs from the one used, the
                // saved register is switched to it.
                rstInfo = NaklFunction.GetLastRstType((NaklGalsaRixType)(int)FRstType, FPerDate, Client.Globals.IsCurrFirmJur);
                if (rstInfo.RstType != (NaklGalsaRixType)(int)FRstType)
                {
                    ObjHelper.GetNakl.ChangeRSTTYPEAndFormCodeInRNN(FCardCode, rstInfo.RstType, rstInfo.DateBeg, Client.Globals.IsCurrFirmJur, false);
                }
            }
            // Forms that need a filing request get one for the saved card code.
            if (NaklFunction.isRequestGovQry(GovQryType.Filing, (long)FFormCode, FFormCharCode))
            {
                ObjHelper.GetGovQry.InsertQry(Convert.ToInt32(Client.Globals.CurrentFirm), ZFormPart.A, DateTime.Now, DateTime.Now, null, null, FCardCode, null, (long)FFormCode);
            }
            // The protocol text gives file name, form char code and period name. In quiet mode it
            // is appended to importLog with a blank line after it.
            string s = String.Empty;
            s = s + string.Format(GalsaRix.ImportMess1, Path.GetFileName(FFullFileName)) + "\r\n";
            s = s + string.Format(GalsaRix.ImportMess2, FFormCharCode) + "\r\n";
            s = s + string.Format(GalsaRix.ImportMess3, PeriodInfo.GetPeriodAnsiName(FPerDate, FPerType, true)) + "\r\n";
            if (!showReports)
            {
                importLog = importLog + s + "\r\n";
            }
            s += "\r\n";
            // The item is filled from the saved document's card and template data rather than from
            // the parser's fields.
            ZvitInterface.ZDocImpItem zii = new ZvitInterface.ZDocImpItem()
            {
                pImpFilesCardCode = FDoc.FCardData.CODE,
                pImpFilesDocName = FDoc.FDocumentName,
                pImpFilesFileName = Path.GetFileName(FFullFileName),
                pImpFilesFormCharCode = FDoc.FTmpl.FTmplData.CHARCODE,
                pImpFilesIdForm = Convert.ToDecimal(FDoc.FormCode),
                pImpFilesOrgCode = Convert.ToDecimal(FDoc.FCardData.IDORG),
                pImpFilesPerDate = FDoc.FCardData.PERDATE,
                pImpFilesPerType = FDoc.FCardData.PERTYPE,
                pDocMoveType = FDoc.MoveType,
                pImpProtocol = s
            };
            lstImpItems.Add(zii);
            // Released and reset so the next OpenDoc starts without a document and AddData cannot
            // write into this one.
            FDoc.Dispose();
            FDocDS = null;
            FDoc = null;
            FCardCode = 0L;
        }

        /// <summary>
        /// Code page 866 is decoded byte by byte through ConvertToUkr; any other code page is read
        /// with File.ReadAllLines in that encoding.
        /// </summary>
        private void OpenFile(int codepage)
        {
            if (codepage == 866)
            {
                List<string> lstLines = new List<string>();
                string line = "";
                byte[] allbytes = File.ReadAllBytes(FFullFileName);
                byte bt = 0;
                for (int i = 0; i < allbytes.Length; i++)
                {
                    bt = allbytes[i];
                    // CR, LF or CR LF ends a line and empty lines are kept, as ReadAllLines in the
                    // other branch does, so line indexes match after a re-read.
                    if (bt == 13 || bt == 10)
                    {
                        lstLines.Add(line);
                        if (bt == 13 && i + 1 < allbytes.Length && allbytes[i + 1] == 10)
                        {
                            i++;
                        }
                        line = "";
                        continue;
                    }
                    else
                    {
                        line = line + ConvertToUkr(bt).ToString();
                    }
                }
                // A last line without a line break is kept, while a break at the very end adds no
                // empty line.
                if (line.Length > 0)
                {
                    lstLines.Add(line);
                }
                FLines = new string[lstLines.Count];
                for (int i = 0; i < lstLines.Count; i++)
                {
                    FLines[i] = lstLines[i];
                }
            }
            else
            {
                FLines = File.ReadAllLines(FFullFileName, Encoding.GetEncoding(codepage));
            }
        }

        /// <summary>
        /// Created per file by Import; ConvertToUkr needs it before the first reading in code page
        /// 866.
        /// </summary>
        Decoder cp866decoder;
        /// <summary>
        /// Bytes 242 to 249 are mapped to the letters listed, with 244 and 245 giving the same
        /// letters as 242 and 243. Any other byte goes through the cp866 decoder.
        /// </summary>
        private char ConvertToUkr(byte bt)
        {
            switch (bt)
            {
                case (byte)246: //F6
                    return 'І';
                case (byte)247: //F7
                    return 'і';
                case (byte)249: //F9
                    return 'ї';
                case (byte)248: //F8
                    return 'Ї';
                case (byte)242: //F2
                    return 'Є';
                case (byte)243: //F3
                    return 'є';
                case (byte)244: //F4
                    return 'Є';
                case (byte)245: //F5
                    return 'є';
                default:
                    char[] chs = new char[1];
                    // Each byte is decoded on its own into one character.
                    cp866decoder.GetChars(new byte[] { bt }, 0, 1, chs, 0);
                    return chs[0];
            }
        }
    }
}
