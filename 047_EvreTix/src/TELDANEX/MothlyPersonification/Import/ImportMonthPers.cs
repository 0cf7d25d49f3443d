/*
 * Imports up to six DBF files into one monthly personification report. A parent document is
 * created first, then each file gets a child document whose form code comes from the file's
 * position, and the file's rows are mapped into a typed table and stored. Each table importer
 * checks the required columns, builds and validates rows one at a time and writes messages into a
 * shared protocol; any row error discards that whole table and deletes its child document. The
 * code page chosen in ImportDBF is kept in a field and applied by GetDBFTable when it re-decodes
 * text columns, and the finished protocol, with a header and the duration, is shown in a text
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using ZvitData;
using static ZvitData.MonthPers;
using ZvitInterface;
using ZvitOleDb;

namespace EvreTix.TELDANEX.MothlyPersonification.Import
{
    /// <summary>
    /// One instance runs one import: the two-argument constructor fixes the period and the
    /// position-to-form-code table, and ImportDBF then uses them for every document it creates.
    /// </summary>
    class ImportMonthPers
    {
        /// <summary>
        /// Written by ImportDBF and read by GetDBFTable, so it must hold the right value before any
        /// file is read; the property exposes the same field to other code.
        /// </summary>
        private CodePage _codePage;
        public CodePage CurrCodePage
        {
            get { return _codePage; }
            set { _codePage = value; }
        }

        /// <summary>
        /// Service objects stay null until the properties below resolve them, so code here goes
        /// through the properties rather than these fields.
        /// </summary>
        private IMonthPers monthPers;
        private IReps reps;

        /// <summary>
        /// Maps a path's position in ImportDBF's array to the form code of its child document; only
        /// the two-argument constructor fills it.
        /// </summary>
        private Dictionary<int, int> ImportCode;
        /// <summary>
        /// Period of every document created here; FillSysFields also copies it into each main row.
        /// </summary>
        private EPeriodType perType;
        private DateTime perDate;

        #region Properties

        private IMonthPers MonthPers
        {
            get
            {
                if (monthPers == null)
                {
                    // Resolved from the current environment provider on first use and then cached.
                    // The as cast gives null when the provider returns another type, and in that
                    // case the next access asks the provider again.
                    monthPers = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IMonthPers)) as IMonthPers;
                }
                return monthPers;
            }
        }

        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    // Same lazy lookup as MonthPers; every document create and delete in this
                    // class goes through this object.
                    reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return reps;
            }
        }
        #endregion

        /// <summary>
        /// Error limit for one table: the row loop stops once more than this many errors are
        /// counted, that is on the 301st. Any error at all still cancels the table, so the limit
        /// only shortens the loop on large bad files.
        /// </summary>
        private readonly int MaxErroCount = 300;

        /// <summary>
        /// Leaves ImportCode null and the period at its defaults; ImportDBF looks up form codes in
        /// ImportCode, so it needs the other constructor.
        /// </summary>
        public ImportMonthPers()
        {
        }

        public ImportMonthPers(EPeriodType perType, DateTime perDate)
        {
            this.perDate = perDate;
            this.perType = perType;
            // Keys are array positions 0 to 5, so the path array may hold at most six entries and
            // its order decides which importer reads each file. Example: pathes[2] is imported
            // under form code 5861, which ImportDBFTable sends to ImportTab07.
            ImportCode = new Dictionary<int, int>();
            ImportCode.Add(0, 5859);
            ImportCode.Add(1, 5860);
            ImportCode.Add(2, 5861);
            ImportCode.Add(3, 5862);
            ImportCode.Add(4, 5863);
            ImportCode.Add(5, 5864);
        }

        /// <summary>
        /// Creates the parent document, imports each non-empty path into its own child, then builds
        /// and shows the protocol. A null or empty entry keeps its slot, so the files after it
        /// still reach their own form codes. AutoCalcTab1 is only passed on to
        /// UpdateShortCutForPerson.
        /// </summary>
        public void ImportDBF(string[] pathes, CodePage codePage, bool AutoCalcTab1)
        {
            // Times the whole run; the elapsed whole seconds form the last protocol line.
            Stopwatch sw = Stopwatch.StartNew();

            // Stored before any file is read, because GetDBFTable reads this field and takes no
            // code page parameter.
            _codePage = codePage;
            // Turns true as soon as one table is stored, and decides whether the parent document
            // is kept.
            bool oneSheetLoaded = false;
            // Parent document for the period and current firm; each child points back to it
            // through IDParent in ImportDBFTable.
            DocCrtParam crtParam = new DocCrtParam();
            crtParam.FormCode = 5858m;
            crtParam.PerDate = perDate;
            crtParam.PerType = perType;
            crtParam.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            crtParam.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            crtParam.CtrlSum = -1;
            crtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;

            // A result above zero means the parent exists; otherwise the file loop is skipped
            // entirely.
            long yrlCardCode = Reps.CreateDocument(crtParam);
            // Shared protocol: every table importer appends here, and its length afterward decides
            // whether the run counts as clean.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (yrlCardCode > 0)
            {
                string[] files = pathes;
                // Position i, not the file name, selects the form code through ImportCode.
                for (int i = 0, ii = files.Length; i < ii; i++)
                {
                    if (!string.IsNullOrEmpty(files[i]))
                    {
                        // A failed table returns false without stopping the loop, so the remaining
                        // files are still imported.
                        if (ImportDBFTable(files[i], yrlCardCode, Convert.ToInt32(ImportCode[i]), ref sb))
                            oneSheetLoaded = true;
                    }
                }
            }
            // When no table was stored the parent is deleted as well, so an import where every
            // file failed leaves no empty report behind.
            if (!oneSheetLoaded)
                Reps.DeleteDocument(yrlCardCode);

            sw.Stop();

            // An empty protocol alone is not enough, since it is also empty when every path was
            // blank. Any message from any table, even about one malformed file, skips the success
            // line and the shortcut update although other tables were stored.
            if (sb.Length == 0 && oneSheetLoaded)
            {
                sb.Append("Імпорт виконано вдало.");
                // This runs only when at least one table was stored, so the parent still exists.
                MonthPers.UpdateShortCutForPerson(yrlCardCode, AutoCalcTab1);
            }
            // Each Insert goes to position 0, so the four lines end up in reverse call order:
            // separator, title, separator, then the timestamp line, all above the table messages.
            // The timestamp is read here, after the import has run.
            sb.Insert(0, DateTime.Now.ToString() + " Початок імпорту даних" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine + Environment.NewLine);
            sb.Insert(0, "Протокол імпорту даних" + Environment.NewLine);
            sb.Insert(0, "===============================" + Environment.NewLine);
            // Integer division truncates to whole seconds: 2,999 ms appears as 2.
            sb.Append(string.Format(Environment.NewLine + "Тривалiсть iмпорту: {0} сек.", sw.ElapsedMilliseconds / 1000));

            // Hands the finished protocol text to the shared text form, with the current year as
            // the first argument and the protocol title as the caption.
            ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол імпорту даних");
        }

        /// <summary>
        /// Creates the child document under yrlCardCode and sends the file to the importer for its
        /// form code. Each ImportTabNN deletes its own child document when nothing is stored. This
        /// includes the early return for a missing column.
        /// </summary>
        private bool ImportDBFTable(string DbfFileName, long yrlCardCode, int formcode, ref System.Text.StringBuilder sb)
        {
            bool rst = false;

            // Stays 0 when CreateDocument does not return a positive code; then no importer runs
            // and false comes back.
            long cardCode = 0;
            long cod = ZvitClientInterface.Client.Globals.CurrentFirm;
            string edrpl = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;

            DocCrtParam crtParam = new DocCrtParam();
            crtParam.FormCode = Convert.ToDecimal(formcode);
            crtParam.PerDate = perDate;
            crtParam.PerType = perType;
            crtParam.IDOrg = cod;
            crtParam.OrgEDRPOU = edrpl;
            // Links this child to the parent created in ImportDBF.
            crtParam.IDParent = yrlCardCode;
            crtParam.CtrlSum = 1;
            crtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;

            cardCode = Reps.CreateDocument(crtParam);

            // The DBF is read only inside the matching case, so a form code that matches no case
            // never opens the file.
            if (cardCode > 0)
            {
                switch (formcode)
                {
                    case 5859:
                        if (ImportTab05(cardCode, GetDBFTable(DbfFileName), ref sb))
                            rst = true;
                        break;
                    case 5860:
                        if (ImportTab06(cardCode, GetDBFTable(DbfFileName), ref sb))
                            rst = true;
                        break;
                    case 5861:
                        if (ImportTab07(cardCode, GetDBFTable(DbfFileName), ref sb))
                            rst = true;
                        break;
                    case 5862:
                        if (ImportTab08(cardCode, GetDBFTable(DbfFileName), ref sb))
                            rst = true;
                        break;
                    case 5863:
                        if (ImportTab09(cardCode, GetDBFTable(DbfFileName), ref sb))
                            rst = true;
                        break;
                    case 5864:
                        if (ImportTab10(cardCode, GetDBFTable(DbfFileName), ref sb))
                            rst = true;
                        break;
                }
            }

            // sb is shared across all files, so once it holds any text a line break follows each
            // table's turn, even for a later table that added nothing.
            if (sb.Length > 0)
                sb.Append(Environment.NewLine);

            return rst;
        }

        /// <summary>
        /// Checks the columns, builds the single main row and the detail rows, and stores both only
        /// when at least one detail row survives; every other outcome deletes the child document
        /// and returns false.
        /// </summary>
        private bool ImportTab05(long CardCode, DataTable dbf, ref System.Text.StringBuilder protocol)
        {
            List<string> columns = new List<string>()
            {
                "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "START_DT", "END_DT"
            };

            // The first missing column ends the check, so only that one column name reaches the
            // protocol.
            foreach (string column in columns)
            {
                if (!dbf.Columns.Contains(column))
                {
                    protocol.Append(string.Format(Properties.MonthPers.WrongDbfFile, column));
                    Reps.DeleteDocument(CardCode);
                    return false;
                }
            }

            // A fresh builder per table lets Import5_TAB1 tell from its length whether this
            // table's header line is written yet.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // A file with all columns but no rows also deletes the child and returns false,
            // without any message.
            if (dbf.Rows.Count > 0)
            {
                FP0405B01_MAINDataTable mainDataTable = new FP0405B01_MAINDataTable();
                DataRow mainRow = mainDataTable.NewRow();
                mainRow["CARDCODE"] = CardCode;
                mainRow["FORM_TYPE"] = 1;

                // Copies firm details and the period into the main row before it is added to its
                // table.
                FillSysFields(CardCode, ref mainRow);

                mainDataTable.Rows.Add(mainRow);
                FP0405B01_TAB1DataTable tab1 = Import5_TAB1(CardCode, dbf, sb);

                // Appended whether or not the table is kept, so the protocol explains a cancelled
                // table.
                protocol.Append(sb);
                // Import5_TAB1 returns an empty table after any error, so one bad row is enough to
                // reach the delete branch.
                if (tab1.Rows.Count > 0)
                {
                    // The main row is written before the detail rows.
                    MonthPers.UpdateFP0405B01_MAIN(mainDataTable);
                    MonthPers.UpdateFP0405B01_TAB1(tab1);
                }
                else
                {
                    Reps.DeleteDocument(CardCode);
                    return false;
                }

                // Disposal happens only on this success path.
                tab1.Dispose();
                mainDataTable.Dispose();

                return true;
            }

            Reps.DeleteDocument(CardCode);
            return false;
        }

        /// <summary>
        /// Maps each DBF row into a typed detail row and validates it alone. Returns all rows only
        /// when no row failed; otherwise it returns an empty table, with the reasons in
        /// innerProtocol.
        /// </summary>
        public FP0405B01_TAB1DataTable Import5_TAB1(long CardCode, DataTable dbf, System.Text.StringBuilder innerProtocol)
        {
            FP0405B01_TAB1DataTable dt = new FP0405B01_TAB1DataTable();
            int countErrors = 0;

            int rows = dbf.Rows.Count;
            // Numbering continues after the highest RECNO already stored for this card under form
            // code 5859, and grows by one for each row that reaches the end of the loop body.
            long recno = MonthPers.GetMaxRECNO(5859, CardCode) + 1;

            for (int i = 0; i < rows; i++)
            {
                // A clone has the same columns and no rows, so the validator below sees only the
                // current row.
                DataTable checkExistingRow = dt.Clone();

                DataRow row = dt.NewRow();
                row["CARDCODE"] = CardCode;
                row["RECNO"] = recno;
                // ROWNUM is copied as the file stores it; the protocol instead numbers rows by
                // their position, i + 1.
                row["TAB1_A1"] = dbf.Rows[i]["ROWNUM"];

                // DBNull becomes an empty string through ToString, so a missing identifier gives
                // an empty builder. The text is trimmed, upper-cased and stripped of inner spaces
                // before FormatINN gets the builder, and whatever it holds afterward is stored and
                // printed in the protocol.
                System.Text.StringBuilder numident = new System.Text.StringBuilder(dbf.Rows[i]["NUMIDENT"].ToString().Trim().ToUpper());
                numident.Replace(" ", string.Empty);
                ZMonthPersValidate.FormatINN(numident, true);

                row["TAB1_A2"] = numident.ToString().ToUpper();

                // A null or blank date leaves TAB1_A3 at the column default instead of storing a
                // value.
                if (dbf.Rows[i]["START_DT"] != DBNull.Value && !string.IsNullOrEmpty(dbf.Rows[i]["START_DT"].ToString().Trim()))
                    row["TAB1_A3"] = dbf.Rows[i]["START_DT"];

                if (dbf.Rows[i]["END_DT"] != DBNull.Value && !string.IsNullOrEmpty(dbf.Rows[i]["END_DT"].ToString().Trim()))
                    row["TAB1_A4"] = dbf.Rows[i]["END_DT"];

                // Names are stored trimmed and upper-cased; DBNull becomes an empty string.
                row["TAB1_A5"] = dbf.Rows[i]["LN"] != DBNull.Value ? dbf.Rows[i]["LN"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_A6"] = dbf.Rows[i]["NM"] != DBNull.Value ? dbf.Rows[i]["NM"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_A7"] = dbf.Rows[i]["FTN"] != DBNull.Value ? dbf.Rows[i]["FTN"].ToString().Trim().ToUpper() : string.Empty;

                try
                {
                    // Adding throws when the typed table rejects the row, for example through a
                    // column constraint, and the exception text goes into the protocol.
                    dt.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    if (innerProtocol.Length == 0)
                    {
                        // The table header is written only before this table's first message,
                        // since innerProtocol starts empty for each table.
                        innerProtocol.Append("Таблиця 5."); innerProtocol.Append(Environment.NewLine);
                    }

                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(" - " + ex.Message + Environment.NewLine);
                    countErrors++;
                    // continue skips validation, the error-limit check and recno++, so such a row
                    // takes no RECNO and cannot end the loop early by itself.
                    continue;
                }

                // ImportRow copies the row into the one-row clone for the validator.
                checkExistingRow.ImportRow(row);
                // A non-empty result is the text describing this row's problems.
                string rowCheck = ZMonthPersValidate.CheckP0405_TAB1(checkExistingRow);

                if (!string.IsNullOrEmpty(rowCheck))
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 5."); innerProtocol.Append(Environment.NewLine);
                    }
                    // The row is in the Added state, so Delete removes it from dt at once. recno
                    // still grows afterward, so the next row's RECNO skips one number.
                    row.Delete();
                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(rowCheck);
                    countErrors++;
                }

                // Empties the clone; the next pass makes a new clone anyway.
                checkExistingRow.Clear();

                // Reached only by rows that got past Rows.Add. Example: after the 301st counted
                // error, the next row reaching this check stops the loop.
                if (countErrors > MaxErroCount)
                {
                    dt.Clear();
                    break;
                }

                recno++;
            }

            // Any error, from either source, empties the table and adds the cancel notice; the
            // empty result is what makes ImportTab05 delete the child document.
            if (countErrors > 0)
            {
                dt.Clear();
                innerProtocol.Append("Імпорт таблиці 5 скасовано.");
                innerProtocol.Append(Environment.NewLine);
            }

            return dt;
        }

        #region 0406
        /// <summary>
        /// Same flow as ImportTab05, with this table's column list and Import6_TAB1 for the rows.
        /// </summary>
        private bool ImportTab06(long CardCode, DataTable dbf, ref System.Text.StringBuilder protocol)
        {
            List<string> columns = new List<string>()
            {
                "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "ZO", "ZIC", "SUM_TOTAL", "SUM_MAX", "SUM_INS", "OTK", "EXP"
            };

            // Stops at the first absent column and deletes the child before reporting it.
            foreach (string column in columns)
            {
                if (!dbf.Columns.Contains(column))
                {
                    protocol.Append(string.Format(Properties.MonthPers.WrongDbfFile, column));
                    Reps.DeleteDocument(CardCode);
                    return false;
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // No rows means no main row either; the child is deleted and false returned.
            if (dbf.Rows.Count > 0)
            {
                FP0406B01_MAINDataTable mainDataTable = new FP0406B01_MAINDataTable();
                DataRow mainRow = mainDataTable.NewRow();
                mainRow["CARDCODE"] = CardCode;
                mainRow["FORM_TYPE"] = 1;

                FillSysFields(CardCode, ref mainRow);

                mainDataTable.Rows.Add(mainRow);
                FP0406B01_TAB1DataTable tab1 = Import6_TAB1(CardCode, dbf, sb);

                protocol.Append(sb);
                // An empty result, from an empty file or any row error, removes the child
                // document.
                if (tab1.Rows.Count > 0)
                {
                    MonthPers.UpdateFP0406B01_MAIN(mainDataTable);
                    MonthPers.UpdateFP0406B01_TAB1(tab1);
                }
                else
                {
                    Reps.DeleteDocument(CardCode);
                    return false;
                }

                tab1.Dispose();
                mainDataTable.Dispose();

                return true;
            }

            Reps.DeleteDocument(CardCode);
            return false;
        }

        /// <summary>
        /// Same row loop as Import5_TAB1 for this table's columns; any error returns an empty
        /// table.
        /// </summary>
        public FP0406B01_TAB1DataTable Import6_TAB1(long CardCode, DataTable dbf, System.Text.StringBuilder innerProtocol)
        {
            FP0406B01_TAB1DataTable dt = new FP0406B01_TAB1DataTable();
            int countErrors = 0;

            int rows = dbf.Rows.Count;
            // Numbering starts after the highest RECNO stored for this card under form code 5860.
            long recno = MonthPers.GetMaxRECNO(5860, CardCode) + 1;

            for (int i = 0; i < rows; i++)
            {
                DataTable checkExistingRow = dt.Clone();

                DataRow row = dt.NewRow();
                row["CARDCODE"] = CardCode;
                row["RECNO"] = recno;
                // Codes and sums are copied as the file holds them, DBNull included; only the
                // identifier and names are cleaned.
                row["TAB1_ROWNUM"] = dbf.Rows[i]["ROWNUM"];
                row["TAB1_ZO"] = dbf.Rows[i]["ZO"];
                row["TAB1_ZIC"] = dbf.Rows[i]["ZIC"];
                row["TAB1_SUM_TOTAL"] = dbf.Rows[i]["SUM_TOTAL"];
                row["TAB1_SUM_INS"] = dbf.Rows[i]["SUM_INS"];
                row["TAB1_SUM_MAX"] = dbf.Rows[i]["SUM_MAX"];
                row["TAB1_OTK"] = dbf.Rows[i]["OTK"];
                row["TAB1_EXP"] = dbf.Rows[i]["EXP"];

                // Same identifier cleanup as the other tables: trim, upper case, no spaces, then
                // FormatINN on the builder.
                System.Text.StringBuilder numident = new System.Text.StringBuilder(dbf.Rows[i]["NUMIDENT"].ToString().Trim().ToUpper());
                numident.Replace(" ", string.Empty);
                ZMonthPersValidate.FormatINN(numident, true);
                row["TAB1_NUMIDENT"] = numident.ToString().ToUpper();

                row["TAB1_LN"] = dbf.Rows[i]["LN"] != DBNull.Value ? dbf.Rows[i]["LN"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_NM"] = dbf.Rows[i]["NM"] != DBNull.Value ? dbf.Rows[i]["NM"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_FTN"] = dbf.Rows[i]["FTN"] != DBNull.Value ? dbf.Rows[i]["FTN"].ToString().Trim().ToUpper() : string.Empty;

                try
                {
                    // A rejected row is reported with its exception text and counted, without
                    // using a RECNO.
                    dt.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 6."); innerProtocol.Append(Environment.NewLine);
                    }

                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(" - " + ex.Message + Environment.NewLine);
                    countErrors++;
                    continue;
                }

                checkExistingRow.ImportRow(row);
                // Only the current row is in checkExistingRow, so the validator's result concerns
                // this row alone.
                string rowCheck = ZMonthPersValidate.CheckP0406_TAB1(checkExistingRow, true);

                if (!string.IsNullOrEmpty(rowCheck))
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 6."); innerProtocol.Append(Environment.NewLine);
                    }
                    // Removes the just-added row from dt; its RECNO stays used.
                    row.Delete();
                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(rowCheck);
                    countErrors++;
                }

                checkExistingRow.Clear();

                // Breaks after more than MaxErroCount errors; the table is cancelled either way.
                if (countErrors > MaxErroCount)
                {
                    dt.Clear();
                    break;
                }

                recno++;
            }

            // Any error clears every row, so this table is kept only when all rows passed.
            if (countErrors > 0)
            {
                dt.Clear();
                innerProtocol.Append("Імпорт таблиці 6 скасовано.");
                innerProtocol.Append(Environment.NewLine);
            }

            return dt;
        }
        #endregion

        #region 0407
        /// <summary>
        /// Same flow as ImportTab05, with the column list of this table including the three payment
        /// fields and Import7_TAB1 for the rows.
        /// </summary>
        private bool ImportTab07(long CardCode, DataTable dbf, ref System.Text.StringBuilder protocol)
        {
            List<string> columns = new List<string>()
            {
                "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "ZO", "ZIC", "SUM_INS", "SUM_TOTAL", "SUM_MAX", "OTK", "EXP", "PAY_MNTH", "PAY_YEAR", "PAY_TP"
            };

            foreach (string column in columns)
            {
                if (!dbf.Columns.Contains(column))
                {
                    protocol.Append(string.Format(Properties.MonthPers.WrongDbfFile, column));
                    Reps.DeleteDocument(CardCode);
                    return false;
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (dbf.Rows.Count > 0)
            {
                FP0407B01_MAINDataTable mainDataTable = new FP0407B01_MAINDataTable();
                DataRow mainRow = mainDataTable.NewRow();
                mainRow["CARDCODE"] = CardCode;
                mainRow["FORM_TYPE"] = 1;

                FillSysFields(CardCode, ref mainRow);

                mainDataTable.Rows.Add(mainRow);
                // The table's messages go into sb first and are then appended to the shared
                // protocol.
                FP0407B01_TAB1DataTable tab1 = Import7_TAB1(CardCode, dbf, sb);

                protocol.Append(sb);
                if (tab1.Rows.Count > 0)
                {
                    MonthPers.UpdateFP0407B01_MAIN(mainDataTable);
                    MonthPers.UpdateFP0407B01_TAB1(tab1);
                }
                else
                {
                    Reps.DeleteDocument(CardCode);
                    return false;
                }

                tab1.Dispose();
                mainDataTable.Dispose();

                return true;
            }

            Reps.DeleteDocument(CardCode);
            return false;
        }

        public FP0407B01_TAB1DataTable Import7_TAB1(long CardCode, DataTable dbf, System.Text.StringBuilder innerProtocol)
        {
            FP0407B01_TAB1DataTable dt = new FP0407B01_TAB1DataTable();
            int countErrors = 0;


            int rows = dbf.Rows.Count;
            // Numbering starts after the highest RECNO stored for this card under form code 5861.
            long recno = MonthPers.GetMaxRECNO(5861, CardCode) + 1;

            for (int i = 0; i < rows; i++)
            {
                DataTable checkExistingRow = dt.Clone();

                DataRow row = dt.NewRow();
                row["CARDCODE"] = CardCode;
                row["RECNO"] = recno;
                row["TAB1_ROWNUM"] = dbf.Rows[i]["ROWNUM"];
                row["TAB1_ZO"] = dbf.Rows[i]["ZO"];
                row["TAB1_ZIC"] = dbf.Rows[i]["ZIC"];
                row["TAB1_SUM_TOTAL"] = dbf.Rows[i]["SUM_TOTAL"];
                row["TAB1_SUM_INS"] = dbf.Rows[i]["SUM_INS"];
                row["TAB1_SUM_MAX"] = dbf.Rows[i]["SUM_MAX"];
                row["TAB1_OTK"] = dbf.Rows[i]["OTK"];
                row["TAB1_EXP"] = dbf.Rows[i]["EXP"];

                System.Text.StringBuilder numident = new System.Text.StringBuilder(dbf.Rows[i]["NUMIDENT"].ToString().Trim().ToUpper());
                numident.Replace(" ", string.Empty);
                ZMonthPersValidate.FormatINN(numident, true);
                row["TAB1_NUMIDENT"] = numident.ToString().ToUpper();

                row["TAB1_LN"] = dbf.Rows[i]["LN"] != DBNull.Value ? dbf.Rows[i]["LN"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_NM"] = dbf.Rows[i]["NM"] != DBNull.Value ? dbf.Rows[i]["NM"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_FTN"] = dbf.Rows[i]["FTN"] != DBNull.Value ? dbf.Rows[i]["FTN"].ToString().Trim().ToUpper() : string.Empty;

                // The three payment fields are copied unchanged, DBNull included.
                row["TAB1_PAY_MNTH"] = dbf.Rows[i]["PAY_MNTH"];
                row["TAB1_PAY_YEAR"] = dbf.Rows[i]["PAY_YEAR"];
                row["TAB1_PAY_TP"] = dbf.Rows[i]["PAY_TP"];

                try
                {
                    // A rejected row is logged with its position and identifier and skipped.
                    dt.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 7."); innerProtocol.Append(Environment.NewLine);
                    }

                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(" - " + ex.Message + Environment.NewLine);
                    countErrors++;
                    continue;
                }

                checkExistingRow.ImportRow(row);
                // Validated alone through the one-row clone.
                string rowCheck = ZMonthPersValidate.CheckP0407_TAB1(checkExistingRow, true);

                if (!string.IsNullOrEmpty(rowCheck))
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 7."); innerProtocol.Append(Environment.NewLine);
                    }
                    row.Delete();
                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(rowCheck);
                    countErrors++;
                }

                checkExistingRow.Clear();

                // Stops early once more than MaxErroCount errors are counted.
                if (countErrors > MaxErroCount)
                {
                    dt.Clear();
                    break;
                }

                recno++;
            }

            // Any error cancels the whole table, and ImportTab07 then deletes the child document.
            if (countErrors > 0)
            {
                dt.Clear();
                innerProtocol.Append("Імпорт таблиці 7 скасовано.");
                innerProtocol.Append(Environment.NewLine);
            }

            return dt;
        }
        #endregion

        #region 0408
        /// <summary>
        /// Same flow as ImportTab05, with this table's column list and Import8_TAB1 for the rows.
        /// </summary>
        private bool ImportTab08(long CardCode, DataTable dbf, ref System.Text.StringBuilder protocol)
        {
            List<string> columns = new List<string>()
            {
                "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "C_PID", "DAYS", "START_DT", "STOP_DT", "NORMZ", "HH", "SEASON", "NORMA", "MM"
            };

            foreach (string column in columns)
            {
                if (!dbf.Columns.Contains(column))
                {
                    protocol.Append(string.Format(Properties.MonthPers.WrongDbfFile, column));
                    Reps.DeleteDocument(CardCode);
                    return false;
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (dbf.Rows.Count > 0)
            {
                FP0408B01_MAINDataTable mainDataTable = new FP0408B01_MAINDataTable();
                DataRow mainRow = mainDataTable.NewRow();
                mainRow["CARDCODE"] = CardCode;
                mainRow["FORM_TYPE"] = 1;

                FillSysFields(CardCode, ref mainRow);

                mainDataTable.Rows.Add(mainRow);
                // Empty on any row error, which sends the flow to the delete branch below.
                FP0408B01_TAB1DataTable tab1 = Import8_TAB1(CardCode, dbf, sb);

                protocol.Append(sb);
                if (tab1.Rows.Count > 0)
                {
                    MonthPers.UpdateFP0408B01_MAIN(mainDataTable);
                    MonthPers.UpdateFP0408B01_TAB1(tab1);
                }
                else
                {
                    Reps.DeleteDocument(CardCode);
                    return false;
                }

                tab1.Dispose();
                mainDataTable.Dispose();

                return true;
            }

            Reps.DeleteDocument(CardCode);
            return false;
        }

        public FP0408B01_TAB1DataTable Import8_TAB1(long CardCode, DataTable dbf, System.Text.StringBuilder innerProtocol)
        {
            FP0408B01_TAB1DataTable dt = new FP0408B01_TAB1DataTable();
            int countErrors = 0;

            int rows = dbf.Rows.Count;
            // Numbering starts after the highest RECNO stored for this card under form code 5862.
            long recno = MonthPers.GetMaxRECNO(5862, CardCode) + 1;

            for (int i = 0; i < rows; i++)
            {
                DataTable checkExistingRow = dt.Clone();

                DataRow row = dt.NewRow();
                row["CARDCODE"] = CardCode;
                row["RECNO"] = recno;
                row["TAB1_A1"] = dbf.Rows[i]["ROWNUM"];

                System.Text.StringBuilder numident = new System.Text.StringBuilder(dbf.Rows[i]["NUMIDENT"].ToString().Trim().ToUpper());
                numident.Replace(" ", string.Empty);
                ZMonthPersValidate.FormatINN(numident, true);

                row["TAB1_A2"] = numident.ToString().ToUpper();
                // ToString of DBNull gives an empty string, so a missing C_PID is stored as an
                // empty string, not as null.
                row["TAB1_A3"] = dbf.Rows[i]["C_PID"].ToString().Trim();
                // Null, blank and a value that parses to zero all store DBNull. The || order makes
                // the parse run only after the null and blank tests passed. Example: "0.00" parses
                // to 0 and stores DBNull, while "8" keeps the original value. double.Parse uses
                // the current culture, and a text it cannot read throws an exception that this
                // loop does not catch.
                if (dbf.Rows[i]["DAYS"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["DAYS"].ToString().Trim())) || double.Parse(dbf.Rows[i]["DAYS"].ToString()) == 0)
                    row["TAB1_DAYS"] = DBNull.Value;
                else
                    row["TAB1_DAYS"] = dbf.Rows[i]["DAYS"];

                // The same zero-or-empty rule applies here, parsing the value's ToString text.
                if (dbf.Rows[i]["START_DT"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["START_DT"].ToString().Trim())) || double.Parse(dbf.Rows[i]["START_DT"].ToString()) == 0)
                    row["TAB1_A5"] = DBNull.Value;
                else
                    row["TAB1_A5"] = dbf.Rows[i]["START_DT"];

                if (dbf.Rows[i]["STOP_DT"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["STOP_DT"].ToString().Trim())) || double.Parse(dbf.Rows[i]["STOP_DT"].ToString()) == 0)
                    row["TAB1_A6"] = DBNull.Value;
                else
                    row["TAB1_A6"] = dbf.Rows[i]["STOP_DT"];

                if (dbf.Rows[i]["NORMZ"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["NORMZ"].ToString().Trim())) || double.Parse(dbf.Rows[i]["NORMZ"].ToString()) == 0)
                    row["TAB1_NORMZ"] = DBNull.Value;
                else
                    row["TAB1_NORMZ"] = dbf.Rows[i]["NORMZ"];

                if (dbf.Rows[i]["HH"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["HH"].ToString().Trim())) || double.Parse(dbf.Rows[i]["HH"].ToString()) == 0)
                    row["TAB1_HH"] = DBNull.Value;
                else
                    row["TAB1_HH"] = dbf.Rows[i]["HH"];

                // SEASON and NORMA are stored as trimmed text when kept; the other checked fields
                // keep the file's value.
                if (dbf.Rows[i]["SEASON"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["SEASON"].ToString().Trim())) || double.Parse(dbf.Rows[i]["SEASON"].ToString()) == 0)
                    row["TAB1_A9"] = DBNull.Value;
                else
                    row["TAB1_A9"] = dbf.Rows[i]["SEASON"].ToString().Trim();

                row["TAB1_LN"] = dbf.Rows[i]["LN"] != DBNull.Value ? dbf.Rows[i]["LN"].ToString().Trim().ToUpper() : string.Empty;

                if (dbf.Rows[i]["NORMA"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["NORMA"].ToString().Trim())) || double.Parse(dbf.Rows[i]["NORMA"].ToString()) == 0)
                    row["TAB1_A10"] = DBNull.Value;
                else
                    row["TAB1_A10"] = dbf.Rows[i]["NORMA"].ToString().Trim();

                if (dbf.Rows[i]["MM"] == DBNull.Value || (string.IsNullOrEmpty(dbf.Rows[i]["MM"].ToString().Trim())) || double.Parse(dbf.Rows[i]["MM"].ToString()) == 0)
                    row["TAB1_MM"] = DBNull.Value;
                else
                    row["TAB1_MM"] = dbf.Rows[i]["MM"];

                row["TAB1_NM"] = dbf.Rows[i]["NM"] != DBNull.Value ? dbf.Rows[i]["NM"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_FTN"] = dbf.Rows[i]["FTN"] != DBNull.Value ? dbf.Rows[i]["FTN"].ToString().Trim().ToUpper() : string.Empty;

                try
                {
                    // A rejected row is reported and skipped without using a RECNO.
                    dt.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 8."); innerProtocol.Append(Environment.NewLine);
                    }

                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(" - " + ex.Message + Environment.NewLine);
                    countErrors++;
                    continue;
                }

                checkExistingRow.ImportRow(row);
                // Validated alone through the one-row clone.
                string rowCheck = ZMonthPersValidate.CheckP0408_TAB1(checkExistingRow, true);

                if (!string.IsNullOrEmpty(rowCheck))
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 8."); innerProtocol.Append(Environment.NewLine);
                    }
                    // Removes the just-added row from dt; its RECNO stays used.
                    row.Delete();
                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(rowCheck);
                    countErrors++;
                }

                checkExistingRow.Clear();

                // Stops early once more than MaxErroCount errors are counted.
                if (countErrors > MaxErroCount)
                {
                    dt.Clear();
                    break;
                }

                recno++;
            }

            // Any error cancels the whole table, and ImportTab08 then deletes the child document.
            if (countErrors > 0)
            {
                dt.Clear();
                innerProtocol.Append("Імпорт таблиці 8 скасовано.");
                innerProtocol.Append(Environment.NewLine);
            }

            return dt;
        }
        #endregion

        #region 0409
        /// <summary>
        /// Same flow as ImportTab05, with this table's column list and Import9_TAB1 for the rows.
        /// </summary>
        private bool ImportTab09(long CardCode, DataTable dbf, ref System.Text.StringBuilder protocol)
        {
            List<string> columns = new List<string>()
            {
                "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "SUM", "ZO", "ZIC", "SUM_MAX", "START_DT", "STOP_DT"
            };

            foreach (string column in columns)
            {
                if (!dbf.Columns.Contains(column))
                {
                    protocol.Append(string.Format(Properties.MonthPers.WrongDbfFile, column));
                    Reps.DeleteDocument(CardCode);
                    return false;
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // No rows means the child is deleted without a message.
            if (dbf.Rows.Count > 0)
            {
                FP0409B01_MAINDataTable mainDataTable = new FP0409B01_MAINDataTable();
                DataRow mainRow = mainDataTable.NewRow();
                mainRow["CARDCODE"] = CardCode;
                mainRow["FORM_TYPE"] = 1;

                FillSysFields(CardCode, ref mainRow);

                mainDataTable.Rows.Add(mainRow);
                FP0409B01_TAB1DataTable tab1 = Import9_TAB1(CardCode, dbf, sb);

                protocol.Append(sb);

                if (tab1.Rows.Count > 0)
                {
                    MonthPers.UpdateFP0409B01_MAIN(mainDataTable);
                    MonthPers.UpdateFP0409B01_TAB1(tab1);
                }
                else
                {
                    Reps.DeleteDocument(CardCode);
                    return false;
                }

                tab1.Dispose();
                mainDataTable.Dispose();

                return true;
            }

            Reps.DeleteDocument(CardCode);
            return false;
        }

        public FP0409B01_TAB1DataTable Import9_TAB1(long CardCode, DataTable dbf, System.Text.StringBuilder innerProtocol)
        {
            FP0409B01_TAB1DataTable dt = new FP0409B01_TAB1DataTable();
            int countErrors = 0;

            int rows = dbf.Rows.Count;
            // Numbering starts after the highest RECNO stored for this card under form code 5863.
            long recno = MonthPers.GetMaxRECNO(5863, CardCode) + 1;

            for (int i = 0; i < rows; i++)
            {
                DataTable checkExistingRow = dt.Clone();

                DataRow row = dt.NewRow();
                row["CARDCODE"] = CardCode;
                row["RECNO"] = recno;
                row["TAB1_ROWNUM"] = dbf.Rows[i]["ROWNUM"];
                // Sums and codes are copied unchanged, DBNull included.
                row["TAB1_SUM"] = dbf.Rows[i]["SUM"];
                row["TAB1_ZO"] = dbf.Rows[i]["ZO"];
                row["TAB1_ZIC"] = dbf.Rows[i]["ZIC"];
                row["TAB1_SUM_MAX"] = dbf.Rows[i]["SUM_MAX"];

                System.Text.StringBuilder numident = new System.Text.StringBuilder(dbf.Rows[i]["NUMIDENT"].ToString().Trim().ToUpper());
                numident.Replace(" ", string.Empty);
                ZMonthPersValidate.FormatINN(numident, true);
                row["TAB1_NUMIDENT"] = numident.ToString().ToUpper();

                row["TAB1_LN"] = dbf.Rows[i]["LN"] != DBNull.Value ? dbf.Rows[i]["LN"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_NM"] = dbf.Rows[i]["NM"] != DBNull.Value ? dbf.Rows[i]["NM"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_FTN"] = dbf.Rows[i]["FTN"] != DBNull.Value ? dbf.Rows[i]["FTN"].ToString().Trim().ToUpper() : string.Empty;

                // Dates are copied unchanged here, DBNull included, while table 5 leaves blank
                // dates unset.
                row["TAB1_START_DT"] = dbf.Rows[i]["START_DT"];
                row["TAB1_STOP_DT"] = dbf.Rows[i]["STOP_DT"];

                try
                {
                    // A rejected row is reported and skipped without using a RECNO.
                    dt.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 9."); innerProtocol.Append(Environment.NewLine);
                    }

                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(" - " + ex.Message + Environment.NewLine);
                    countErrors++;
                    continue;
                }

                checkExistingRow.ImportRow(row);
                // Validated alone through the one-row clone.
                string rowCheck = ZMonthPersValidate.CheckP0409_TAB1(checkExistingRow, true);

                if (!string.IsNullOrEmpty(rowCheck))
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 9."); innerProtocol.Append(Environment.NewLine);
                    }
                    // Removes the just-added row from dt; its RECNO stays used.
                    row.Delete();
                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(rowCheck);
                    countErrors++;
                }

                checkExistingRow.Clear();

                // Stops early once more than MaxErroCount errors are counted.
                if (countErrors > MaxErroCount)
                {
                    dt.Clear();
                    break;
                }

                recno++;
            }

            // Any error cancels the whole table, and ImportTab09 then deletes the child document.
            if (countErrors > 0)
            {
                dt.Clear();
                innerProtocol.Append("Імпорт таблиці 9 скасовано.");
                innerProtocol.Append(Environment.NewLine);
            }

            return dt;
        }
        #endregion

        #region 0410
        /// <summary>
        /// Same flow as ImportTab05, with this table's column list and Import10_TAB1 for the rows.
        /// </summary>
        private bool ImportTab10(long CardCode, DataTable dbf, ref System.Text.StringBuilder protocol)
        {
            List<string> columns = new List<string>()
            {
                "ROWNUM", "NUMIDENT", "LN", "NM", "FTN", "SUM", "ZO", "ZIC", "START_DT", "STOP_DT"
            };

            foreach (string column in columns)
            {
                if (!dbf.Columns.Contains(column))
                {
                    protocol.Append(string.Format(Properties.MonthPers.WrongDbfFile, column));
                    Reps.DeleteDocument(CardCode);
                    return false;
                }
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // No rows means the child is deleted without a message.
            if (dbf.Rows.Count > 0)
            {
                FP0410B01_MAINDataTable mainDataTable = new FP0410B01_MAINDataTable();
                DataRow mainRow = mainDataTable.NewRow();
                mainRow["CARDCODE"] = CardCode;
                mainRow["FORM_TYPE"] = 1;

                FillSysFields(CardCode, ref mainRow);

                mainDataTable.Rows.Add(mainRow);
                FP0410B01_TAB1DataTable tab1 = Import10_TAB1(CardCode, dbf, sb);

                protocol.Append(sb);
                if (tab1.Rows.Count > 0)
                {
                    MonthPers.UpdateFP0410B01_MAIN(mainDataTable);
                    MonthPers.UpdateFP0410B01_TAB1(tab1);
                }
                else
                {
                    Reps.DeleteDocument(CardCode);
                    return false;
                }

                tab1.Dispose();
                mainDataTable.Dispose();

                return true;
            }

            Reps.DeleteDocument(CardCode);
            return false;
        }

        public FP0410B01_TAB1DataTable Import10_TAB1(long CardCode, DataTable dbf, System.Text.StringBuilder innerProtocol)
        {
            FP0410B01_TAB1DataTable dt = new FP0410B01_TAB1DataTable();
            int countErrors = 0;

            int rows = dbf.Rows.Count;
            // Numbering starts after the highest RECNO stored for this card under form code 5864.
            long recno = MonthPers.GetMaxRECNO(5864, CardCode) + 1;

            for (int i = 0; i < rows; i++)
            {
                DataTable checkExistingRow = dt.Clone();

                DataRow row = dt.NewRow();
                row["CARDCODE"] = CardCode;
                row["RECNO"] = recno;
                row["TAB1_ROWNUM"] = dbf.Rows[i]["ROWNUM"];
                row["TAB1_SUM"] = dbf.Rows[i]["SUM"];
                row["TAB1_ZO"] = dbf.Rows[i]["ZO"];
                row["TAB1_ZIC"] = dbf.Rows[i]["ZIC"];

                // Dates are copied unchanged, DBNull included.
                row["TAB1_START_DT"] = dbf.Rows[i]["START_DT"];
                row["TAB1_STOP_DT"] = dbf.Rows[i]["STOP_DT"];

                // Same identifier cleanup as the other tables before FormatINN gets the builder.
                System.Text.StringBuilder numident = new System.Text.StringBuilder(dbf.Rows[i]["NUMIDENT"].ToString().Trim().ToUpper());
                numident.Replace(" ", string.Empty);
                ZMonthPersValidate.FormatINN(numident, true);
                row["TAB1_NUMIDENT"] = numident.ToString().ToUpper();

                row["TAB1_LN"] = dbf.Rows[i]["LN"] != DBNull.Value ? dbf.Rows[i]["LN"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_NM"] = dbf.Rows[i]["NM"] != DBNull.Value ? dbf.Rows[i]["NM"].ToString().Trim().ToUpper() : string.Empty;
                row["TAB1_FTN"] = dbf.Rows[i]["FTN"] != DBNull.Value ? dbf.Rows[i]["FTN"].ToString().Trim().ToUpper() : string.Empty;

                try
                {
                    // A rejected row is reported and skipped without using a RECNO.
                    dt.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 10."); innerProtocol.Append(Environment.NewLine);
                    }

                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(" - " + ex.Message + Environment.NewLine);
                    countErrors++;
                    continue;
                }

                checkExistingRow.ImportRow(row);
                // Validated alone through the one-row clone.
                string rowCheck = ZMonthPersValidate.CheckP0410_TAB1(checkExistingRow, true);

                if (!string.IsNullOrEmpty(rowCheck))
                {
                    if (innerProtocol.Length == 0)
                    {
                        innerProtocol.Append("Таблиця 10."); innerProtocol.Append(Environment.NewLine);
                    }
                    row.Delete();
                    innerProtocol.Append(string.Format("Рядок {0} ІПН {1} : " + Environment.NewLine, i + 1, numident));
                    innerProtocol.Append(rowCheck);
                    countErrors++;
                }

                checkExistingRow.Clear();

                // Stops early once more than MaxErroCount errors are counted.
                if (countErrors > MaxErroCount)
                {
                    dt.Clear();
                    break;
                }

                recno++;
            }

            // Any error cancels the whole table, and ImportTab10 then deletes the child document.
            if (countErrors > 0)
            {
                dt.Clear();
                innerProtocol.Append("Імпорт таблиці 10 скасовано.");
                innerProtocol.Append(Environment.NewLine);
            }

            return dt;
        }
        #endregion




        /// <summary>
        /// Reads every record of one DBF file through the OLE DB provider, then re-decodes text
        /// columns for the code page kept in _codePage. After a failed read it shows a message and
        /// returns an empty table.
        /// </summary>
        public DataTable GetDBFTable(string pathToDBF)
        {
            DataTable dt = new DataTable();

            ZOleDbConnection ZConn = new ZOleDbConnection();
            // dbfName keeps the leading separator (a backslash on Windows), so the query becomes
            // "SELECT * FROM \name.dbf" relative to the folder. A path with no separator gives an
            // index of -1, and both Substring and Remove then throw outside the try block.
            string dbfName = pathToDBF.Substring(pathToDBF.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            string dbase = pathToDBF.Remove(pathToDBF.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            // The folder is the data source, and the file name in dbfName names the table in the
            // query.
            ZConn.ConnectionString = "Provider=VFPOLEDB.1;Data Source=" + dbase;

            try
            {
                ZConn.Open();
                // Both the command and the reader are disposed even when loading throws.
                using (System.Data.Common.DbCommand cmd = ZConn.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM " + dbfName;
                    using (System.Data.Common.DbDataReader sdr = cmd.ExecuteReader())
                    {
                        // Load takes its schema from the reader, so column names and types come
                        // from the file.
                        dt.Load(sdr);
                    }
                }
            }
            catch (Exception ex)
            {
                // When the file cannot be read, the user sees a message box and an empty table
                // comes back. The caller's column check then fails on "ROWNUM" and reports the
                // file as malformed. That early return deletes the child document.
                ZvitClientInterface.MsgBox.Show(string.Format("{0}{1}{2}", string.Format(GalsaRix.ImportErrorMess, System.IO.Path.GetFileName(pathToDBF)), "\n", ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dt;
            }
            finally
            {
                // Runs on both paths, including after the catch has returned.
                ZConn.Close();
            }

            // Only a successful read gets here; any other code page value leaves text as the
            // provider returned it.
            switch (_codePage)
            {
                case CodePage.FromOEM866:
                    ConvertDataTable(ref dt, false);
                    break;
                case CodePage.FromOEM866_Ukr:
                    ConvertDataTable(ref dt, true);
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Rewrites each string column in place, row by row. ToString turns DBNull into an empty
        /// string, so a null text field is blank afterward, and the importers' DBNull checks then
        /// see it as present but blank.
        /// </summary>
        private void ConvertDataTable(ref DataTable dt, bool dos866Ukr)
        {
            foreach (DataRow dr in dt.Rows)
            {
                foreach (DataColumn col in dt.Columns)
                {
                    // Columns of other types, such as numbers and dates, are left untouched.
                    if (col.DataType == typeof(string))
                        dr[col] = ConvertStrTo1251(dr[col].ToString(), dos866Ukr);
                }
            }
        }

        /// <summary>
        /// Turns the text back into its Windows-1251 bytes and decodes each byte again as shown
        /// below, so text the provider decoded under one code page is reread under another. Under
        /// the default fallback, a character that Windows-1251 cannot encode becomes the byte for
        /// '?'.
        /// </summary>
        private string ConvertStrTo1251(string str, bool dos866Ukr)
        {
            byte[] bytes = System.Text.Encoding.GetEncoding(1251).GetBytes(str);
            return ConvertToUkr(bytes, dos866Ukr);
        }

        /// <summary>
        /// Builds the result one character per byte, so the output has exactly as many characters
        /// as the input had bytes.
        /// </summary>
        private string ConvertToUkr(byte[] byteArray, bool dos866Ukr)
        {
            string res = string.Empty;
            for (int i = 0; i < byteArray.Length; i++)
                res += ConvertToUkr(byteArray[i], dos866Ukr).ToString();
            return res;
        }

        /// <summary>
        /// Six byte values map directly to fixed Ukrainian letters; every other byte is decoded
        /// alone with the cp866 code page.
        /// </summary>
        private char ConvertToUkr(byte bt, bool dos866Ukr)
        {
            switch (bt)
            {
                case 246:
                    return 'І';
                case 247:
                    return 'і';
                case 249:
                    return 'ї';
                case 248:
                    return 'Ї';
                case 242:
                    return 'Є';
                case 243:
                    return 'є';
                default:
                    // A new decoder for each byte; cp866 is a single-byte code page, so one byte
                    // yields exactly one character.
                    System.Text.Decoder d = System.Text.Encoding.GetEncoding("cp866").GetDecoder();
                    char[] chars = new char[1];
                    d.GetChars(new byte[] { bt }, 0, 1, chars, 0);
                    return chars[0];
            }
        }

        /// <summary>
        /// Copies firm details from row 0 of the table returned for the current firm into the main
        /// row, then the period and the current time. An empty result has no row 0, and the indexer
        /// then throws.
        /// </summary>
        private void FillSysFields(long cardcode, ref DataRow rowMain)
        {
            DataTable getFirm = Reps.FillSysFields(ZvitClientInterface.Client.Globals.CurrentFirm);
            rowMain["FIRM_EDRPOU"] = getFirm.Rows[0]["FIRM_EDRPOU"];
            rowMain["FIRM_NAME"] = getFirm.Rows[0]["FIRM_NAME"];
            rowMain["FIRM_RUK"] = getFirm.Rows[0]["FIRM_RUK"];
            rowMain["FIRM_BUH"] = getFirm.Rows[0]["FIRM_BUH"];
            rowMain["FIRM_RUKINN"] = getFirm.Rows[0]["FIRM_RUKINN"];
            rowMain["FIRM_BUHINN"] = getFirm.Rows[0]["FIRM_BUHINN"];
            rowMain["FIRM_PFUDEPT"] = getFirm.Rows[0]["FIRM_PFUDEPT"];

            // Year and month are split out of perDate; REP_PERTYP gets the enum value.
            rowMain["REP_PERDAT"] = perDate;
            rowMain["REP_NYEAR"] = perDate.Year;
            rowMain["REP_NMONTH"] = perDate.Month;
            rowMain["REP_PERTYP"] = perType;

            // Stamped at fill time, once for each main row.
            rowMain["REP_DATE"] = DateTime.Now;
        }
    }
}
