/*
 * Imports insured-person reporting data for the current firm, either from delimited text files
 * read in code page 866 or from DBF tables, and appends a running protocol to the caller's
 * StringBuilder. Each public import first reads all records (LoadFromFile or GetDBFTable). The
 * person-list imports then match person rows, while the other imports find an existing document
 * through the TELDANEX service or create one through Reps. The filled rows are collected in typed
 * tables and saved with one update call at the end. Text fields are picked by number through
 * GetTextValue, and CheckFPEN4 validates each individual-record row and decides the card status.
 * The person-list imports fill the table that ReturnNameByTIN reads, so the other imports find
 * names only for persons already stored there.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;
using ZvitData;
using static ZvitData.PFUDS;
using ZvitInterface;
using ZvitOleDb;
using ZvitClientInterface;

namespace EvreTix.TELDANEX.Import
{
    /// <summary>
    /// Apart from the two cached services, the class keeps no state between imports; each public
    /// method builds its own tables and counters. Most of these methods catch errors, show a
    /// message box, write the error into the protocol and return false, but FillDRFOFromDBF lets
    /// failures from reading or saving reach its caller.
    /// </summary>
    class ImportTELDANEX
    {
        /// <summary>
        /// Read once, when the object is created. It sizes every per-year counter array (one slot
        /// for each year from 1995 to this year) and is the fallback year for text records whose
        /// year is missing, non-numeric or before 1900.
        /// </summary>
        readonly int PERS_YEAR = DateTime.Now.Year;

        /// <summary>
        /// Selects the form codes in every import. While it is false, individual records use form
        /// 946, or 3312 when the tax number equals the firm EDRPOU; no-contribution records use 948
        /// and basis lists use 899. When it is true and the year is 2008 or later, 3660, 3662 and
        /// 3663 are used instead.
        /// </summary>
        private bool PERS_NEW = false;

        /// <summary>
        /// Drives the per-field copy in both individual-record imports, which read each entry
        /// through ID (a FINDANI column), Num (a DBF column) and TextFieldNum (a text field
        /// number). Months 1 to 12 take five columns each, A to E, from text fields 13 to 72, so
        /// month m starts at field 5m+8; for example, month 3 reads A3 from field 23. Rows 14 to 17
        /// take ten columns each from fields 82 to 121. F and E are listed out of column order, so
        /// F14 reads field 86 and E14 reads field 87.
        /// </summary>
        List<FldsNew> pFldsNew = new List<FldsNew>()
        {
            new FldsNew("A1","SZ1",13),new FldsNew("B1","SZP1",14),
            new FldsNew("C1","SL1",15),new FldsNew("D1","SPD1",16),new FldsNew("E1","KD1",17),
            new FldsNew("A2","SZ2",18),new FldsNew("B2","SZP2",19),
            new FldsNew("C2","SL2",20),new FldsNew("D2","SPD2",21),new FldsNew("E2","KD2",22),
            new FldsNew("A3","SZ3",23),new FldsNew("B3","SZP3",24),
            new FldsNew("C3","SL3",25),new FldsNew("D3","SPD3",26),new FldsNew("E3","KD3",27),
            new FldsNew("A4","SZ4",28),new FldsNew("B4","SZP4",29),
            new FldsNew("C4","SL4",30),new FldsNew("D4","SPD4",31),new FldsNew("E4","KD4",32),
            new FldsNew("A5","SZ5",33),new FldsNew("B5","SZP5",34),
            new FldsNew("C5","SL5",35),new FldsNew("D5","SPD5",36),new FldsNew("E5","KD5",37),
            new FldsNew("A6","SZ6",38),new FldsNew("B6","SZP6",39),
            new FldsNew("C6","SL6",40),new FldsNew("D6","SPD6",41),new FldsNew("E6","KD6",42),
            new FldsNew("A7","SZ7",43),new FldsNew("B7","SZP7",44),
            new FldsNew("C7","SL7",45),new FldsNew("D7","SPD7",46),new FldsNew("E7","KD7",47),
            new FldsNew("A8","SZ8",48),new FldsNew("B8","SZP8",49),
            new FldsNew("C8","SL8",50),new FldsNew("D8","SPD8",51),new FldsNew("E8","KD8",52),
            new FldsNew("A9","SZ9",53),new FldsNew("B9","SZP9",54),
            new FldsNew("C9","SL9",55),new FldsNew("D9","SPD9",56),new FldsNew("E9","KD9",57),
            new FldsNew("A10","SZ10",58),new FldsNew("B10","SZP10",59),
            new FldsNew("C10","SL10",60),new FldsNew("D10","SPD10",61),new FldsNew("E10","KD10",62),
            new FldsNew("A11","SZ11",63),new FldsNew("B11","SZP11",64),
            new FldsNew("C11","SL11",65),new FldsNew("D11","SPD11",66),new FldsNew("E11","KD11",67),
            new FldsNew("A12","SZ12",68),new FldsNew("B12","SZP12",69),
            new FldsNew("C12","SL12",70),new FldsNew("D12","SPD12",71),new FldsNew("E12","KD12",72),
            new FldsNew("A14","KPLG1",82),new FldsNew("B14","KMZ1",83),new FldsNew("C14","SSM1",84),
            new FldsNew("D14","SSD1",85),new FldsNew("F14","SST1",86),new FldsNew("E14","SSG1",87),
            new FldsNew("J14","SSH1",88),new FldsNew("K14","SSZ1",89),new FldsNew("L14","NST1",90),
            new FldsNew("M14","KSZ1",91),
            new FldsNew("A15","KPLG2",92),new FldsNew("B15","KMZ2",93),new FldsNew("C15","SSM2",94),
            new FldsNew("D15","SSD2",95),new FldsNew("F15","SST2",96),new FldsNew("E15","SSG2",97),
            new FldsNew("J15","SSH2",98),new FldsNew("K15","SSZ2",99),new FldsNew("L15","NST2",100),
            new FldsNew("M15","KSZ2",101),
            new FldsNew("A16","KPLG3",102),new FldsNew("B16","KMZ3",103),new FldsNew("C16","SSM3",104),
            new FldsNew("D16","SSD3",105),new FldsNew("F16","SST3",106),new FldsNew("E16","SSG3",107),
            new FldsNew("J16","SSH3",108),new FldsNew("K16","SSZ3",109),new FldsNew("L16","NST3",110),
            new FldsNew("M16","KSZ3",111),
            new FldsNew("A17","KPLG4",112),new FldsNew("B17","KMZ4",113),new FldsNew("C17","SSM4",114),
            new FldsNew("D17","SSD4",115),new FldsNew("F17","SST4",116),new FldsNew("E17","SSG4",117),
            new FldsNew("J17","SSH4",118),new FldsNew("K17","SSZ4",119),new FldsNew("L17","NST4",120),
            new FldsNew("M17","KSZ4",121)
        };

        private IReps reps;
        /// <summary>
        /// Fetched from the environment provider on first use and cached in reps. If the provider
        /// returns nothing castable to IReps, the field stays null and the next access asks again.
        /// It supplies form lookup, document creation, card update and deletion, and the SPP card
        /// search.
        /// </summary>
        private IReps Reps
        {
            get
            {
                if (reps == null)
                {
                    reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
                }
                return reps;
            }
        }

        private IPFU teldanex;
        /// <summary>
        /// Lazily fetched and cached in the same way as Reps. It serves the Find*Query lookups, the
        /// Get* loads of existing rows and the Update* calls that save each import's tables. In
        /// both no-contribution imports, a local DataRow of the same name hides this property
        /// inside the block that builds a new header row.
        /// </summary>
        private IPFU TELDANEX
        {
            get
            {
                if (teldanex == null)
                {
                    teldanex = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPFU)) as IPFU;
                }
                return teldanex;
            }
        }

        /// <summary>
        /// Normalises a date text before Convert.ToDateTime reads it. An empty text is returned
        /// unchanged, and dots become slashes. A text with separators must be 8 to 10 characters
        /// long and is kept as it is; a text without separators must have exactly 8 characters and
        /// is read as year, month, day. Any other length throws with the offending text in the
        /// message.
        /// </summary>
        private string CheckDataString(string sDate)
        {
            int strlen = sDate.Length;
            if (strlen < 1) return sDate;
            sDate = sDate.Replace('.', '/');
            if (sDate.IndexOf("/") != -1)
            {
                // The length is taken before the dots are replaced, but the replacement keeps the
                // length the same. For example, "1.3.2023" (8 characters) passes as "1/3/2023",
                // while "1/3/23" (6 characters) throws.
                if (strlen < 8 || strlen > 10)
                    throw new Exception("Помилковий формат дати: " + sDate);
            }
            else
            {
                if (strlen != 8)
                    throw new Exception("Помилковий формат дати: " + sDate);
                // Reorders an eight-digit date into day/month/year; for example, "20230315"
                // becomes "15/03/2023".
                return sDate.Substring(6, 2) + "/" + sDate.Substring(4, 2) + "/" + sDate.Substring(0, 4);
            }
            return sDate;
        }

        /// <summary>
        /// Returns the text of field number AFieldNum (counted from 1) in one line, or an empty
        /// string when the line has fewer fields. Quotes around a field are dropped. All text-file
        /// imports take their values through this method, so the field numbers used by the callers
        /// depend on its counting and on the layout shift applied below.
        /// </summary>
        private string GetTextValue(string ATextLine, int AFieldNum)
        {
            bool SPPFlag = false;

            int CommaNum = 1;
            char Selectable = ',';
            int LenQuo = 0;

            string LogAll = string.Empty;
            string val = string.Empty;

            // A single '|' anywhere in the line makes '|' the separator for the whole line;
            // otherwise the separator is a comma.
            if (ATextLine.IndexOf("|") != -1)
                Selectable = '|';
            else
            {
                LogAll = ATextLine;
                // Only comma-separated lines are counted. More than 20 commas marks the line as
                // the longer layout, and scanning stops as soon as the 21st comma is seen.
                for (int i = 0; i < LogAll.Length; i++)
                {
                    if (LogAll[i] == Selectable) LenQuo++;
                    if (LenQuo > 20) { SPPFlag = true; break; }
                }
            }
            // In the longer layout, requested fields above 3 are shifted back before reading.
            // Fields 4 to 8 become 1 to 5, and field 9 and beyond become the number minus 2, so
            // position 6 is never read for those requests. For example, field 6 reads position 3
            // and field 9 reads position 7.
            if (SPPFlag && (AFieldNum > 3))
            {
                AFieldNum -= 3;
                if (AFieldNum > 5) AFieldNum++;
            }

            LogAll = ATextLine;
            // NoAdds is true while the scan is inside a field that opened with a quote, and
            // QuoteStart is true only at the first character of a field, where an opening quote is
            // recognised.
            bool NoAdds = false; bool QuoteStart = true;
            // Reading starts at index 0. An empty line skips the loop and returns an empty
            // string.
            int i1 = 0;
            // On each pass, i1 is the current character and CommaNum is the number of the field
            // that holds it.
            while (LogAll.Length > 0)
            {
                // A separator outside a quoted field moves to the next field and re-arms quote
                // detection for it.
                if (LogAll[i1] == Selectable && !NoAdds)
                {
                    CommaNum++;
                    QuoteStart = true;
                    NoAdds = false;
                    i1++;
                    // A separator as the last character ends the scan, so a trailing empty field
                    // yields an empty string.
                    if (i1 >= LogAll.Length) break;
                }
                // Once the scan passes the requested field it stops, so the rest of the line is
                // not examined.
                if (CommaNum > AFieldNum) break;
                if (LogAll[i1] != Selectable)
                {
                    // An opening quote is skipped and not copied. For example, reading field 2 of
                    // a,"bc",d returns bc.
                    if (QuoteStart && LogAll[i1] == '"')
                    {
                        NoAdds = true;
                        QuoteStart = false;
                        i1++;
                        if (i1 >= LogAll.Length)
                            break;
                    }
                    bool QuoteEnd = false;
                    if (LogAll[i1] == '"')
                    {
                        // A quote counts as closing only when it is the last character or is
                        // followed directly by a separator. Other quotes inside the field are
                        // copied as ordinary characters.
                        if ((i1 + 1) >= LogAll.Length || LogAll[i1 + 1] == Selectable)
                        {
                            NoAdds = false;
                            QuoteStart = false;
                            QuoteEnd = true;
                        }
                    }
                    // Only characters of the requested field are collected, and a closing quote is
                    // left out.
                    if (CommaNum == AFieldNum && !QuoteEnd)
                        val += LogAll[i1].ToString();
                    i1++;
                }
                else
                {
                    // Reached when a separator was not consumed above, for example the second of
                    // two adjacent separators. The flags are reset without advancing, so the next
                    // pass consumes that separator as a field boundary, and the empty field in
                    // between yields an empty string.
                    NoAdds = false;
                    QuoteStart = false;
                }
                if (i1 >= LogAll.Length) break;
            }
            return val;
        }

        /// <summary>
        /// Imports the list of the firm's persons from a text file whose fields are 1 tax number, 2
        /// surname, 3 name and 4 patronymic. Each line updates the person row with that number for
        /// the current firm, or adds a new one, and all rows are saved in one UpdatePersons call.
        /// It returns false for an empty path or a failed save, and true otherwise.
        /// </summary>
        public bool FillDRFOFromTxt(string path, ref StringBuilder protocol)
        {
            // The person service is fetched on every call; it is not cached like Reps and
            // TELDANEX.
            IPersonSpr personSprServer = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
            // Collects both new rows and rows merged from the server, so the single save at the
            // end covers inserts and updates together.
            PersonDS.PHYSPERSONSDataTable MainDt = new PersonDS.PHYSPERSONSDataTable();

            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // TickCount is in milliseconds, and the protocol shows whole seconds by integer
            // division; for example, 2500 ms is reported as 2.
            int StartSeconds = System.Environment.TickCount;

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Список осіб, що працюють або працювали у роботодавця у звітному році:" + Environment.NewLine);

            // Takes the file name after the last backslash. With no backslash, LastIndexOf returns
            // -1, so the whole path is used.
            string Source = path.Substring(path.LastIndexOf("\\") + 1);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);
            protocol.Append("  Період: " + PERS_YEAR.ToString() + " рік " + Environment.NewLine);

            bool addPhysPerson = false;
            // Blank lines are already removed, so every line here is treated as one person.
            string[] logAllLines = LoadFromFile(path);
            long FirmKod = Client.Globals.CurrentFirm;
            PersonDS.PHYSPERSONSRow PhysPersonRow;

            if (logAllLines != null)
            {
                for (int i = 0; i < logAllLines.Length; i++)
                {
                    string logAll = logAllLines[i];

                    string rnokpp = GetTextValue(logAll, 1);
                    string Name = GetTextValue(logAll, 3);
                    string FamilyName = GetTextValue(logAll, 2);
                    string FatherName = GetTextValue(logAll, 4);
                    // The name is rebuilt after upper-casing, so the stored NAME is "SURNAME NAME
                    // PATRONYMIC" in capitals, separated by single spaces.
                    string FullName = FamilyName + " " + Name + " " + FatherName;

                    Name = Name.ToUpper();
                    FamilyName = FamilyName.ToUpper();
                    FatherName = FatherName.ToUpper();
                    FullName = FamilyName + " " + Name + " " + FatherName;

                    // Asks the server once per line for this firm and tax number, so the file is
                    // matched against stored data and not against rows added earlier in this run.
                    PersonDS.PHYSPERSONSDataTable personDT = personSprServer.GetPersonByINNAndIDORG(FirmKod, rnokpp);

                    if (personDT.Rows.Count < 1)
                    {
                        PhysPersonRow = MainDt.NewPHYSPERSONSRow();
                        addPhysPerson = true;
                    }
                    else
                    {
                        // The server rows are merged with preserveChanges set, and the row is then
                        // found again in MainDt by firm and number. Single quotes in the number
                        // are doubled for the filter syntax; for example, AB'C is searched as
                        // 'AB''C'.
                        MainDt.Merge(personDT, true);
                        PhysPersonRow = MainDt.Select("IDORG = " + FirmKod.ToString() + " AND NUM = '" + rnokpp.Replace("'", "''") + "'")[0] as PersonDS.PHYSPERSONSRow;
                    }

                    // These flags are reset to 0 for every imported person, including persons that
                    // already existed with other values.
                    PhysPersonRow.IDORG = FirmKod;
                    PhysPersonRow.NOTUSED = 0;
                    PhysPersonRow.SPFU = 0;
                    PhysPersonRow.NUM = rnokpp;
                    PhysPersonRow.NAME = FullName;
                    PhysPersonRow.SPD = 0;
                    PhysPersonRow.WOFEE = 0;

                    // Only new rows need adding; a merged row already belongs to MainDt.
                    if (addPhysPerson)
                    {
                        MainDt.AddPHYSPERSONSRow(PhysPersonRow);
                    }

                    addPhysPerson = false;
                }
                // An error from saving is written to the log, and the method then returns false.
                try
                {
                    personSprServer.UpdatePersons(MainDt);
                }
                catch (Exception ex)
                {
                    protocol.Append("ПОМИЛКА ІМПОРТУ: " + ex.Message + Environment.NewLine);
                    return false;
                }
            }

            // Reports the number of non-blank lines read, whether each line created a person or
            // updated one.
            protocol.Append("  Імпортовано рядків: " + logAllLines.Length.ToString() + Environment.NewLine);
            protocol.Append("  Тривалість імпорту: " + (((System.Environment.TickCount - StartSeconds) / 1000).ToString()) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);

            return true;
        }

        /// <summary>
        /// Imports the firm's persons from a DBF table with the columns TIN, NAME_U, FULLN_U,
        /// FATH_U, D_ROG, POL and NZV, plus D_PST and D_UVL when present. The stored person table
        /// of the firm is loaded once and matched by number, and new rows are added to it before
        /// one UpdatePersons call saves everything. Errors from reading the table or from saving
        /// reach the caller, and the method otherwise returns true.
        /// </summary>
        public bool FillDRFOFromDBF(string path, ref StringBuilder protocol)
        {
            IPersonSpr personSprServer = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr;
            PersonDS.PHYSPERSONSDataTable MainDt = null;

            int StartSeconds = System.Environment.TickCount;
            int iRec = 0;

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Список осіб, що працюють або працювали у роботодавця у звітному році:" + Environment.NewLine);

            // Unlike the other imports, this one cuts the source name from the first backslash and
            // keeps it; for example, C:\data\p.dbf is shown as \DATA\P.DBF.
            string Source = path.Substring(path.IndexOf("\\"));
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);
            protocol.Append("  Період: " + PERS_YEAR.ToString() + " рік " + Environment.NewLine);

            DataTable dt = GetDBFTable(path);

            long FirmKod = Client.Globals.CurrentFirm;
            PersonDS.PHYSPERSONSRow PhysPersonRow;
            string rnokpp;
            string Name, FatherName, FamilyName;
            string FullName;
            string sex;
            int isSPFU;

            bool addPhysPerson = false;

            // An empty table leaves only the header in the protocol and still returns true.
            if (dt.Rows.Count > 0)
            {
                // Loading the table once makes matching local, so a tax number repeated in the DBF
                // finds the row added for its first occurrence and overwrites it; it is not added
                // twice.
                MainDt = personSprServer.GetPersons(FirmKod, null);

                foreach (DataRow dr in dt.Rows)
                {
                    rnokpp = dr["TIN"].ToString();
                    Name = dr["NAME_U"].ToString();
                    FamilyName = dr["FULLN_U"].ToString();
                    FatherName = dr["FATH_U"].ToString();
                    FullName = FamilyName + " " + Name + " " + FatherName;
                    Name = Name.ToUpper().Trim();
                    FamilyName = FamilyName.ToUpper().Trim();
                    FatherName = FatherName.ToUpper().Trim();
                    FullName = FamilyName + " " + Name + " " + FatherName;

                    isSPFU = 0;

                    // Matches on NUM alone within the loaded table; quotes in the number are
                    // doubled for the filter syntax.
                    DataRow[] row = MainDt.Select(string.Format("NUM='{0}'", rnokpp.Replace("'", "''")));
                    if (row.Length < 1)
                    {
                        PhysPersonRow = MainDt.NewPHYSPERSONSRow();
                        addPhysPerson = true;
                    }
                    else
                    {
                        PhysPersonRow = row[0] as PersonDS.PHYSPERSONSRow;
                    }

                    if (dr["D_ROG"] != null)
                    {
                        PhysPersonRow["BIRTHDATE"] = dr["D_ROG"];//в формате дата
                    }

                    sex = string.Empty;
                    if (dr["POL"] != null)
                    {
                        sex = dr["POL"].ToString().ToUpper().Trim();
                    }
                    // SEX is 1 only when the POL text, upper-cased and trimmed, is "Ж", and 0 for
                    // every other value, including an empty one.
                    PhysPersonRow["SEX"] = (sex == "Ж") ? 1 : 0;

                    // Any non-blank NZV sets SPFU to 1; otherwise it stays 0, which also clears
                    // the flag on existing rows.
                    if (!string.IsNullOrEmpty(dr["NZV"].ToString().Trim()))
                        isSPFU = 1;

                    // These two columns are optional in the source table, so they are checked
                    // first to avoid an error on tables that lack them.
                    if (dt.Columns.Contains("D_PST"))
                    {
                        if (dr["D_PST"] != null)
                            PhysPersonRow["DATEADD"] = dr["D_PST"];
                    }

                    if (dt.Columns.Contains("D_UVL"))
                    {
                        if (dr["D_UVL"] != null)
                            PhysPersonRow["DATEEND"] = dr["D_UVL"];
                    }
                    //Обязательные поля для проверки совпадения
                    PhysPersonRow["IDORG"] = FirmKod;
                    PhysPersonRow["NOTUSED"] = 0;
                    PhysPersonRow["SPFU"] = isSPFU;
                    PhysPersonRow["NUM"] = rnokpp;
                    // The full name is cut to its first 60 characters to fit the stored column.
                    PhysPersonRow["NAME"] = (FullName.Length > 60) ? FullName.Remove(60) : FullName;
                    PhysPersonRow["SPD"] = 0;
                    PhysPersonRow["WOFEE"] = 0;
                    // A row that cannot be added is skipped without a message and is not counted.
                    try
                    {
                        if (addPhysPerson)
                        {
                            MainDt.AddPHYSPERSONSRow(PhysPersonRow);
                            // iRec counts only new persons, so the protocol reports persons added
                            // rather than rows read or updated.
                            iRec++;
                        }
                    }
                    catch
                    {
                    }
                    addPhysPerson = false;
                }
                // Saves inserts and updates together; this call is not inside a try, so a failure
                // reaches the caller.
                personSprServer.UpdatePersons(MainDt);

                protocol.Append("  Імпортовано рядків: " + iRec.ToString() + Environment.NewLine);
                protocol.Append("  Тривалість імпорту: " + (((System.Environment.TickCount - StartSeconds) / 1000).ToString()) + " сек." + Environment.NewLine);
                protocol.Append("Операцію вдало завершено." + Environment.NewLine);
            }

            return true;
        }

        /// <summary>
        /// Сравнение некоторых полей с формой Spal_4
        /// </summary>
        /// <param name="findaniRow"></param>
        /// <param name="TraceList"></param>
        /// <param name="SPPCode"></param>
        private void CheckFPEN4(FINDANIRow findaniRow, DataRow row, List<string> TraceList, int SPPCode)
        {
            // Validates one individual-record row and appends one text to TraceList for each rule
            // it breaks. The caller sets status 3 when any text was added and 2 when none was. The
            // row argument is the firm's organisation row (LEADINDTAX, CATPLATNUM), and SPPCode is
            // the basis card used to check the codes of rows 14 to 17. A broken rule never throws,
            // but a column value that cannot be converted, or a REP_NYEAR that
            // DateTime.DaysInMonth rejects, throws to the import.
            string rnokpp = string.Empty;
            if (!findaniRow.IsKPU_INNNull())
                rnokpp = findaniRow.KPU_INN;

            string oz = string.Empty;
            if (!findaniRow.IsKPU_FAMNull())
                oz = findaniRow.KPU_FAM;

            string im = string.Empty;
            if (!findaniRow.IsKPU_IMJNull())
                im = findaniRow.KPU_IMJ;

            // Compared with the person's tax number in the rules that depend on the payer
            // category.
            string Leadindtax = row["LEADINDTAX"].ToString();

            string zvitper = string.Empty;
            if (!findaniRow.IsN9Null())
                zvitper = findaniRow.N9;

            int Rik = findaniRow.N10;

            string typstrze = findaniRow.N12;

            int WOFEE = 0;
            // Any error reading WOFEE is ignored and leaves 0, so the "contribution missing" rule
            // stays active.
            try
            {
                if (!findaniRow.IsWOFEENull())
                    WOFEE = findaniRow.WOFEE;
            }
            catch { }


            int postyp = 0;
            // An empty or non-numeric rate type leaves postyp at 0, which then fails the 1 to 19
            // range check below.
            int.TryParse(typstrze, out postyp);

            int catPlatNum = 0; // переменная для категории плательщика
            // A missing or non-numeric category leaves 0, so none of the category 2 and 3 rules
            // apply.
            try
            {
                if (row["CATPLATNUM"] != System.DBNull.Value)
                    catPlatNum = Convert.ToInt32(row["CATPLATNUM"]);
            }
            catch { }

            double sumarozn = findaniRow.N13;//нарахована зарплата

            string ddPodiiS = string.Empty;//день, початок
            if (!findaniRow.IsN15Null())
                ddPodiiS = findaniRow.N15;

            string mmPodiiS = string.Empty;
            if (!findaniRow.IsN16Null())
                mmPodiiS = findaniRow.N16;

            string ddPodiiE = string.Empty;
            if (!findaniRow.IsN18Null())
                ddPodiiE = findaniRow.N18;

            string mmPodiiE = string.Empty;
            if (!findaniRow.IsN19Null())
                mmPodiiE = findaniRow.N19;

            string MesKil = string.Empty;
            if (!findaniRow.IsN21Null())
                MesKil = findaniRow.N21;

            string DeyKil = string.Empty;
            if (!findaniRow.IsN22Null())
                DeyKil = findaniRow.N22;

            string spisNaimPodii = findaniRow.A14;
            string periodPodii = findaniRow.A15;
            string leahobj = findaniRow.A16;
            string pidOsobuPogody = findaniRow.A17;

            // The report year chooses the rule set (several rules apply only from 2006), the
            // monthly earnings caps and the month lengths.
            int yyyy = findaniRow.REP_NYEAR;

            int Records = 0;
            int Record = 0;

            int l1 = 0;

            int l = rnokpp.Length;

            // Номер облікової картки застрахованої особи
            if (((l != 10) && (l != 8)) || ((l == 10) && (!IsNumbers(rnokpp))) || ((l == 8) && ((!IsLetters(rnokpp.Substring(0, 2))) || (!IsNumbers(rnokpp.Substring(2, 6))))))
                TraceList.Add("Номер облікової картки застрахованої особи повинен складатись з 10 числових символів, або з двох літер та 6 числових символів");

            // ПІБ
            if (oz.Trim().Length < 1)
                TraceList.Add("Поле 'Прізвище' має бути заповненим");
            // Both checks trim first, so a surname or name made only of spaces counts as empty.
            if (im.Trim().Length < 1)
                TraceList.Add("Поле 'Ім'я' має бути заповненим");

            // Код періода року (пункт 9)
            if (zvitper.Length > 0)
            {
                // An empty period code is allowed; a filled one must be all digits with a value of
                // at most 7.
                if (!IsNumbers(zvitper) || (IsNumbers(zvitper) && Convert.ToInt32(zvitper) > 7))
                    TraceList.Add("Не коректно заповнений код періоду року \"" + zvitper + "\"");
            }

            // Код типу ставки страхового збору (пункт 12)
            if (yyyy >= 2006 && postyp < 1)
                TraceList.Add("Код типу ставки страхового збору повинен бути заповнений");
            if ((postyp < 1) || (postyp > 19))
                TraceList.Add("Не коректно заповнений код типу ставки страхового збору \"" + typstrze + "\"");
            else if (yyyy >= 2006)
            {
                if (postyp > 0)
                {
                    // For category 3 only rate types 13 and 14 pass, and for category 2 only 9, 13
                    // and 14.
                    if (catPlatNum == 3 && (postyp != 13 && postyp != 14))
                        TraceList.Add("Не коректно заповнений код типу ставки страхового збору \"" + typstrze + "\"");
                    if (catPlatNum == 2 && (postyp != 9 && postyp != 13 && postyp != 14))
                        TraceList.Add("Не коректно заповнений код типу ставки страхового збору \"" + typstrze + "\"");
                }

                if (catPlatNum == 2 || catPlatNum == 3)
                {
                    // For categories 2 and 3, a person whose tax number differs from LEADINDTAX
                    // must have rate type 1 or 2.
                    if (rnokpp != Leadindtax && postyp != 1 && postyp != 2)
                        TraceList.Add("Не коректно заповнений код типу ставки страхового збору \"" + typstrze + "\"");
                }

                // From 2006 a zero accrued amount is flagged for rate types below 5, above 18 and
                // exactly 15; for example, type 3 is flagged and type 7 is not.
                if (sumarozn == 0)
                {
                    if (((postyp < 5) || (postyp > 18)) || postyp == 15)
                        TraceList.Add("Поле 'нараховано роботодавцем на зарплату застрахованої особи' повинно бути заповненим");
                }
            }
            // Applies in every year: rate types 5 to 14 must leave the accrued amount at zero.
            if ((sumarozn != 0) && ((postyp >= 5) && (postyp <= 14)))
                TraceList.Add("Для даного типу ставки страхового збору \"" + typstrze + "\" поле 'нараховано роботодавцем на зарплату застрахованої особи' не заповнюється");

            // IsNumbers is false for an empty string, so in effect these four messages appear only
            // when the date part is empty.
            if (!IsNumbers(ddPodiiS) && ddPodiiS.Length < 1)
                TraceList.Add("Дата події - 'день, початок' повинна бути заповнена");
            if (!IsNumbers(mmPodiiS) && mmPodiiS.Length < 1)
                TraceList.Add("Дата події - 'місяць, початок' повинна бути заповнена");
            if (!IsNumbers(ddPodiiE) && ddPodiiE.Length < 1)
                TraceList.Add("Дата події - 'день, кінець' повинна бути заповнена");
            if (!IsNumbers(mmPodiiE) && mmPodiiE.Length < 1)
                TraceList.Add("Дата події - 'місяць, кінець' повинна бути заповнена");

            // int.TryParse writes 0 when parsing fails, so the -1 start values never survive. An
            // empty or non-numeric part becomes 0 and then fails the 1 to 31 day range, which adds
            // a second message after the emptiness one.
            int iDDPodiiS = -1;
            int.TryParse(ddPodiiS, out iDDPodiiS);
            int iMMPodiiS = -1;
            int.TryParse(mmPodiiS, out iMMPodiiS);
            int iDDPodiiE = -1;
            int.TryParse(ddPodiiE, out iDDPodiiE);
            int iMMPodiiE = -1;
            int.TryParse(mmPodiiE, out iMMPodiiE);
            int iPP = -1;
            int.TryParse(MesKil, out iPP);
            int iDP = -1;
            int.TryParse(DeyKil, out iDP);

            if ((iDDPodiiS < 1) || (iDDPodiiS > 31))
                TraceList.Add("Не коректно заповнена дата події - 'день, початок' \"" + ddPodiiS + "\"");
            if ((iDDPodiiE < 1) || (iDDPodiiE > 31))
                TraceList.Add("Не коректно заповнена дата події - 'день, кінець' \"" + ddPodiiE + "\"");


            if (yyyy >= 2006)
            {
                // True for every rate type except 5 to 10 and 12 to 15; only then are the month
                // and day counts required from 2006.
                bool ProvPP = (postyp != 9 && postyp != 10 && postyp != 15) && (postyp != 5 && postyp != 6 && postyp != 7 && postyp != 8 && postyp != 12 && postyp != 13 && postyp != 14) ? true : false;
                if (!IsNumbers(MesKil.Trim()) & ProvPP)
                    TraceList.Add("Кількість повних місяців повинна бути заповнена");
                if (!IsNumbers(DeyKil.Trim()) & ProvPP)
                    TraceList.Add("Кількість повних днів повинна бути заповнена або дорівнювати '0'");
            }

            if (MesKil.Length > 0 || DeyKil.Length > 0)
            {
                // For rate types 9, 10 and 15, any filled month or day count is flagged.
                if (postyp == 9 || postyp == 10 || postyp == 15)
                    TraceList.Add("Для даного типу ставки страхового збору кількість повних місяців і днів не заповнюється");
            }

            // This check applies to every year and rate type. An empty day count is flagged here
            // even where the checks above do not require it, and "0" passes.
            if (!IsNumbers(DeyKil) || iDP > 31)
                TraceList.Add("Не коректно заповнена дата події - 'кількість повних днів' \"" + DeyKil + "\"");

            if (yyyy >= 2006)
            {
                // From 2006, twelve full months together with a positive day count is flagged as
                // longer than a year.
                if (IsNumbers(MesKil.Trim()) && IsNumbers(DeyKil.Trim()) && iDP > 0 && iPP == 12)
                    TraceList.Add("Тривалість стажу працівника не може перевищувати 12 місяців");
            }

            if (IsNumbers(mmPodiiS.Trim()) && iMMPodiiS > 12)
                TraceList.Add("Не коректно заповнена дата події - 'місяць, початок' \"" + mmPodiiS + "\"");
            if (IsNumbers(mmPodiiE.Trim()) && iMMPodiiE > 12)
                TraceList.Add("Не коректно заповнена дата події - 'місяць, кінець' \"" + mmPodiiE + "\"");

            if (yyyy >= 2006)
            {
                // Ordering is checked only when both months are numeric and valid. Days are
                // compared only inside the same month; for example, start 20.05 with end 10.05 is
                // flagged.
                if (IsNumbers(mmPodiiS.Trim()) && IsNumbers(mmPodiiE.Trim()) && iMMPodiiS <= 12 && iMMPodiiE <= 12)
                {
                    if (iMMPodiiS > iMMPodiiE)
                        TraceList.Add("Дата події - 'місяць, початок' \"" + mmPodiiS + "\" більша за дату події - 'місяць, кінець' \"" + mmPodiiE + "\"");
                    if ((iMMPodiiS == iMMPodiiE) && IsNumbers(ddPodiiS.Trim()) && IsNumbers(ddPodiiE.Trim()) && iDDPodiiS <= 31 && iDDPodiiE <= 31 && iDDPodiiS > iDDPodiiE)
                        TraceList.Add("Дата події - 'день, початок' \"" + ddPodiiS + "\" більша даті події - 'день, кінець' \"" + ddPodiiE + "\"");
                }
            }

            // The full-month count must be numeric and between 0 and 12; an empty count is flagged
            // in every year.
            if (!IsNumbers(MesKil) || iPP < 0 || iPP > 12)
                TraceList.Add("Не коректно заповнена дата події - 'кількість повних місяців' \"" + MesKil + "\"");

            for (short index1 = 1; index1 <= 12; index1++)
            {
                // Month lengths come from the report year, so February allows 29 days in 2024 and
                // 28 in 2023. DaysInMonth throws for a year outside 1 to 9999, such as a REP_NYEAR
                // of 0.
                int mmm = DateTime.DaysInMonth(yyyy, index1);
                string ind1 = index1.ToString();

                // Максимально допустимая сумма дней в месяце                        
                if (Convert.ToInt32(findaniRow["E" + ind1]) > mmm)
                    TraceList.Add("В місяці " + ind1 + " усього повних днів для стажу не повинно перевищувати " + mmm.ToString() + " день(днів)");

                // Если указана сумма по всем
                if (SetValDouble(findaniRow["A" + ind1]) != 0 && SetValDouble(findaniRow["B" + ind1]) == 0)
                    TraceList.Add("В місяці " + ind1 + " вказано суму нарахованого заробітку (доходу), усього, але не вказано суму нарахованого заробітку (доходу), враховується для пенсії");

                // Сумма за месяц по всем
                if (WOFEE != 1 && SetValDouble(findaniRow["A" + ind1]) != 0 && SetValDouble(findaniRow["D" + ind1]) == 0 && postyp != 15)
                    TraceList.Add("В місяці " + ind1 + " вказано суму нарахованого заробітку (доходу), усього, але не вказано суму внеску із заробітку (доходу)");

                // Сумма дней за месяц по всем НЕ послідовні спец. яких немає
                if ((SetValDouble(findaniRow["A" + ind1]) != 0) && (SetValDouble(findaniRow["E" + ind1]) == 0))
                    if (postyp < 5 || postyp > 15)
                        TraceList.Add("В місяці " + ind1 + " вказано суму нарахованого заробітку (доходу), усього, але не вказано усього повних днів для стажу");

                // Rate types 9, 10, 11 and 15 must leave the monthly service days empty or zero.
                if (SetValDouble(findaniRow["E" + ind1]) != 0)
                {
                    if (postyp == 9 || postyp == 10 || postyp == 11 || postyp == 15)
                        TraceList.Add("В місяці " + ind1 + " для даного типу ставки страхового збору усього повних днів для стажу не заповнюється");
                }

                // Rate type 15 must leave the monthly contribution empty or zero.
                if ((SetValDouble(findaniRow["D" + ind1]) != 0) && postyp == 15)
                    TraceList.Add("В місяці " + ind1 + " для даного типу ставки страхового збору поле 'сума внеску із заробітку (доходу)' не заповнюється");
            }

            // The name is built as "B1" followed by the index, so the loop checks the columns B14
            // to B17, the month column of the four special-service rows.
            for (int index1 = 4; index1 <= 7; index1++)
                if (!string.IsNullOrEmpty(findaniRow["B1" + index1.ToString()].ToString()) && Convert.ToInt32(findaniRow["B1" + index1.ToString()]) > 12)
                    TraceList.Add("У відомості про підстави для обліку спеціального стажу не корректно заповнена дата події - 'місяць'");


            // Checks the monthly amount B against a cap for the report year, sometimes changing
            // within the year. Report years other than 1999 to 2008 get no cap check at all.
            switch (yyyy)
            {
                case 1999:
                case 2000:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (SetValDouble(findaniRow["B" + ind1]) > 1000)
                            TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 1000 грн.");
                    }
                    break;

                // In 2001, months 1 and 2 are capped at 1000 and months 3 to 12 at 1600; for
                // example, B5 = 1200 passes and B2 = 1200 is flagged.
                case 2001:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (index1 < 3)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 1000)
                            {
                                TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 1000 грн.");
                            }
                        }
                        else if (SetValDouble(findaniRow["B" + ind1]) > 1600)
                            TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 1600 грн.");
                    }
                    break;

                case 2002:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (index1 < 5)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 1600)
                                TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 1600 грн.");
                        }
                        else if (SetValDouble(findaniRow["B" + ind1]) > 2200)
                        {
                            TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 2200 грн.");
                        }
                    }
                    break;

                case 2003:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (index1 < 6)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 2200)
                                TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 2200 грн.");
                        }
                        else if (SetValDouble(findaniRow["B" + ind1]) > 2660)
                            TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 2660 грн.");
                    }
                    break;

                case 2004:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (SetValDouble(findaniRow["B" + ind1]) > 2660)
                            TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 2660 грн.");
                    }
                    break;

                case 2005:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (SetValDouble(findaniRow["B" + ind1]) > 4100)
                        {
                            TraceList.Add("В місяці " + ind1 + " максимальний розмір заробітної плати, з якої сплачуються страхові внески, не повинна перевищувати 4100 грн.");
                        }
                    }
                    break;

                // From 2006 the cap check also flags a B greater than the month's total A, even
                // when B is under the cap.
                case 2006:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (index1 < 4)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 4830 || Convert.ToDouble(findaniRow["B" + ind1]) > Convert.ToDouble(findaniRow["A" + ind1]))
                                TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати 4830 грн.");
                        }
                        else if (index1 < 10)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 4960 || Convert.ToDouble(findaniRow["B" + ind1]) > Convert.ToDouble(findaniRow["A" + ind1]))
                                TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати 4960 грн.");
                        }
                        else if (SetValDouble(findaniRow["B" + ind1]) > 5050 || Convert.ToDouble(findaniRow["B" + ind1]) > Convert.ToDouble(findaniRow["A" + ind1]))
                            TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати 5050 грн.");
                    }
                    break;

                case 2007:
                    for (int index1 = 1; index1 <= 12; index1++)
                    {
                        string ind1 = index1.ToString();
                        if (index1 < 4)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 7875 || SetValDouble(findaniRow["B" + ind1]) > SetValDouble(findaniRow["A" + ind1]))
                            {
                                TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати 7875 грн.");
                            }
                        }
                        else if (index1 < 10)
                        {
                            if (SetValDouble(findaniRow["B" + ind1]) > 8415 || SetValDouble(findaniRow["B" + ind1]) > SetValDouble(findaniRow["A" + ind1]))
                                TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати 8415 грн.");
                        }
                        else if (SetValDouble(findaniRow["B" + ind1]) > 8520 || SetValDouble(findaniRow["B" + ind1]) > SetValDouble(findaniRow["A" + ind1]))
                            TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати 8520 грн.");
                    }
                    break;

                case 2008:
                    // Element 0 is a placeholder so that the month number indexes the cap
                    // directly; for example, month 5 uses 9705 and month 11 uses 10035.
                    int[] yVal = { 0, 9495, 9495, 9495, 9705, 9705, 9705, 9735, 9735, 9735, 10035, 10035, 10035 };
                    for (int index1 = 1; index1 < yVal.Length; index1++)
                    {
                        string ind1 = index1.ToString();
                        int val = yVal[index1];
                        if (SetValDouble(findaniRow["B" + ind1]) > val || SetValDouble(findaniRow["B" + ind1]) > SetValDouble(findaniRow["A" + ind1]))
                            TraceList.Add("В місяці " + ind1 + " максим. розмір зарплати, з якої сплачуються страхові внески, не повинна перевищувати графу Усього та не перевищувати " + val + " грн.");
                    }
                    break;
            }

            // In every year, the monthly sick-pay amount (C) and the contribution (D) must each be
            // no greater than the total (A).
            for (int index1 = 1; index1 <= 12; index1++)
            {
                string ind1 = index1.ToString();
                if (SetValDouble(findaniRow["C" + ind1]) > SetValDouble(findaniRow["A" + ind1]))
                    TraceList.Add("В місяці " + ind1 + " сума виплат з тимчасової непрацездатності, не повинна перевищувати суму нарахованої заробітної плати (доходу), усього");

                if (SetValDouble(findaniRow["D" + ind1]) > SetValDouble(findaniRow["A" + ind1]))
                    TraceList.Add("В місяці " + ind1 + " сума внеску із заробітку (доходу) , не повинна перевищувати суму нарахованої заробітної плати (доходу), усього");
            }

            // Рік, в якому сплачено зарплату/дохід
            if (Rik < 1)
                TraceList.Add("Рік, в якому сплачено зарплату/дохід, повинен бути заповнений");
            if (Rik != (yyyy))
                TraceList.Add("Рік, в якому сплачено зарплату/дохід, повинен дорівнювати поточному");
            // The basis entries are stored under running numbers 1 to recNumFin, and the code,
            // start date and end date of one entry share the same key.
            int recNumFin = 0;
            Dictionary<string, string> kodNomFin = new Dictionary<string, string>();
            Dictionary<int, string> spisFSPPFin = new Dictionary<int, string>();
            Dictionary<int, DateTime> DPPFin = new Dictionary<int, DateTime>();
            Dictionary<int, DateTime> DKPFin = new Dictionary<int, DateTime>();
            kodNomFin.Clear();
            spisFSPPFin.Clear();
            DPPFin.Clear();
            DKPFin.Clear();

            // Without a basis card, all checks of the codes in rows 14 to 17 are skipped,
            // including the message asking for the basis list to be filled.
            if (SPPCode > 0)
            {
                DataTable dtFSPPCards = TELDANEX.GetFSPP_TAB1ByCardCode(SPPCode);

                if (dtFSPPCards.Rows.Count > 0)
                {
                    foreach (DataRow drSpFSPP in dtFSPPCards.Rows)
                    {
                        recNumFin++;
                        // The code is rebuilt by joining TAB1_A2 to TAB1_A5. The basis-list
                        // imports store the parts of a KPLG text in that order, so the join gives
                        // back the original text, for example "1234567" from "123", "456", "7" and
                        // "".
                        spisFSPPFin[recNumFin] = drSpFSPP["TAB1_A2"].ToString().ToString() +
                            drSpFSPP["TAB1_A3"].ToString() + drSpFSPP["TAB1_A4"].ToString() + drSpFSPP["TAB1_A5"].ToString();
                        // Convert.ToDateTime throws on an empty date here, and that error reaches
                        // the import.
                        DPPFin[recNumFin] = Convert.ToDateTime(drSpFSPP["TAB1_A6"]);
                        DKPFin[recNumFin] = Convert.ToDateTime(drSpFSPP["TAB1_A7"]);
                    }
                }

                try
                {
                    // The firm's entries for the report year are appended after the card's own
                    // entries; any error in loading them is ignored, and only the card entries are
                    // used then.
                    DataTable dtFSPPSprav = TELDANEX.GetFSPP_SRCByIDOrgAndRepYear(Client.Globals.CurrentFirm, yyyy);
                    foreach (DataRow drSpFSPP in dtFSPPSprav.Rows)
                    {
                        recNumFin++;
                        spisFSPPFin[recNumFin] = drSpFSPP["TAB1_A2"].ToString() + drSpFSPP["TAB1_A3"].ToString()
                            + drSpFSPP["TAB1_A4"].ToString() + drSpFSPP["TAB1_A5"].ToString();
                        DPPFin[recNumFin] = Convert.ToDateTime(drSpFSPP["TAB1_A6"]);
                        DKPFin[recNumFin] = Convert.ToDateTime(drSpFSPP["TAB1_A7"]);
                    }
                }
                catch { }


                // Проверка наличия параметров в справочнике
                if (recNumFin > 0)
                {
                    for (int index1 = 14; index1 <= 17; index1++)
                    {
                        // Rows 14 to 17 are reported as rows 1 to 4, since the message uses the
                        // index minus 13.
                        string ind1 = index1.ToString();
                        if (findaniRow["A" + ind1].ToString().Length > 0)
                        {
                            l1 = 0;
                            for (int i1 = 1; i1 <= recNumFin; i1++)
                            {
                                // Проверка кодов неполного стажа
                                if (spisFSPPFin[i1] != findaniRow["A" + ind1].ToString())
                                    continue;
                                Records = 0;
                                Record = 0;
                                // Only months and days are used, so the period is treated as lying
                                // within one year, and the end month's length is taken from the
                                // report year.
                                int DDmonth = DPPFin[i1].Month;
                                int PPmonth = DKPFin[i1].Month;
                                int DDday = DPPFin[i1].Day;
                                int PPday = DKPFin[i1].Day;
                                int d2mmm = DateTime.DaysInMonth(yyyy, PPmonth);
                                // A period counts as whole months when it runs from the 1st to the
                                // last day of its end month, or ends on the day before its start
                                // day. For example, 01.03 to 31.05 gives 5 - 3 + 1 = 3 months, and
                                // 15.03 to 14.06 gives 6 - 3 = 3 months; both give 0 days.
                                if ((DDday == 1 && PPday == d2mmm) || ((DDday - 1) == PPday))
                                {
                                    if ((DDday - 1) == PPday)
                                        Records = PPmonth - DDmonth;
                                    else
                                        Records = PPmonth - DDmonth + 1;
                                    Record = 0;
                                }
                                else
                                {
                                    // When the end day is not before the start day, the result is
                                    // the month difference plus the inclusive day span. For
                                    // example, 10.03 to 20.05 gives 2 months and 20 - 10 + 1 = 11
                                    // days; equal days give 1 day.
                                    if (DDday <= PPday)
                                    {
                                        Records = PPmonth - DDmonth;
                                        if (DDday == PPday)
                                            Record = 1;
                                        else
                                            Record = PPday - DDday + 1;
                                    }
                                    else
                                    {
                                        // When the end day is before the start day, one month is
                                        // borrowed. For example, 20.03 to 10.05 in a year where
                                        // May has 31 days gives 5 - 3 - 1 = 1 month and 31 - 20 +
                                        // 10 + 1 = 22 days.
                                        Records = PPmonth - DDmonth - 1;
                                        Record = d2mmm - DDday + PPday + 1;
                                    }
                                }
                                // Flags a row that claims more than the basis period, comparing
                                // months with column C and then days with column D. For a period
                                // of 2 months and 11 days, C = 3 is flagged, C = 2 with D = 15 is
                                // flagged, and C = 2 with D = 10 passes.
                                bool FPRecords = Records < Convert.ToInt32(findaniRow["C" + ind1]);
                                bool FPRecord = (Records == Convert.ToInt32(findaniRow["C" + ind1])) && (Record < Convert.ToInt32(findaniRow["D" + ind1]));
                                if (FPRecords || FPRecord)
                                {
                                    TraceList.Add("Рядок " + (index1 - 13).ToString() + ": Тривалість пільгового стажу не може перевищувати тривалість дії підстави у страхувальника");
                                    // формат "мм"
                                    if (Convert.ToInt32(findaniRow["B" + ind1]) < DPPFin[i1].Month ||
                                                        Convert.ToInt32(findaniRow["B" + ind1]) > DKPFin[i1].Month)
                                        TraceList.Add("Рядок " + (index1 - 13).ToString() + ": Місяць завершення спец. стажу повинен бути в межах тривалості пільги в формі СП_ПІД_П");
                                }

                                l1 = 1;
                                break;
                            }
                            // l1 stays 0 only when no entry carried the row's code.
                            if (l1 == 0)
                                TraceList.Add("Рядок " + (index1 - 13).ToString() + ": Код підстави для обліку спец. стажу не відповідає формі СП_ПІД_П 'Список підстав, що дають право на застосування пільг робітникам підприємства при визначенні пенсії'");
                        }
                    }
                }
                else if (spisNaimPodii.Length > 0 || periodPodii.Length > 0 || leahobj.Length > 0 || pidOsobuPogody.Length > 0)
                    TraceList.Add("Заповніть форму СП_ПІД_П 'Список підстав, що дають право на застосування пільг робітникам підприємства при визначенні пенсії'");
            }

            // Відомості про підстави для обліку спеціального стажу - два разделам
            if (postyp == 9 || postyp == 10 || postyp == 11 || postyp == 15)
            {
                for (int index1 = 14; index1 <= 17; index1++)
                {
                    string ind1 = index1.ToString();
                    if (findaniRow["A" + ind1].ToString().Length > 0 || (findaniRow["B" + ind1] != System.DBNull.Value &&
                                                                        !string.IsNullOrEmpty(findaniRow["B" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["B" + ind1]) > 0) ||
                                                                        (findaniRow["C" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["C" + ind1].ToString()) &&
                                                                         Convert.ToDouble(findaniRow["C" + ind1]) > 0) ||
                                                                        (findaniRow["D" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["D" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["D" + ind1]) > 0) ||
                                                                        (findaniRow["E" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["E" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["E" + ind1]) > 0) ||
                                                                        (findaniRow["F" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["F" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["F" + ind1]) > 0) ||
                                                                        (findaniRow["J" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["J" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["J" + ind1]) > 0) ||
                                                                        (findaniRow["K" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["K" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["K" + ind1]) > 0) ||
                                                                        (findaniRow["L" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["L" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["L" + ind1]) > 0) ||
                                                                        (findaniRow["M" + ind1] != System.DBNull.Value &&
                                                                         !string.IsNullOrEmpty(findaniRow["M" + ind1].ToString()) &&
                                                                         Convert.ToInt32(findaniRow["M" + ind1]) > 0)) // Пункт 16.X
                    {
                        TraceList.Add("Рядок " + (index1 - 13).ToString() + ": для даного типу ставки страхового збору комплект реквізитів щодо відомостей про спеціальний стаж не заповнюється");
                    }
                }
            }
            // For all other rate types, each of rows 14 to 17 is checked for consistency between
            // its code in column A and its other columns.
            if (postyp != 9 && postyp != 10 && postyp != 11 && postyp != 15)
            {
                for (int index1 = 14; index1 <= 17; index1++)
                {
                    string ind1 = index1.ToString();
                    // The nested conditions reduce to one test: the code is filled while B, F and
                    // K are empty, one of C and D is empty, and one of E and J is empty.
                    bool A = findaniRow["A" + ind1].ToString().Length > 0;
                    if (A && string.IsNullOrEmpty(findaniRow["B" + ind1].ToString()))
                    {
                        if (A)
                        {
                            if (string.IsNullOrEmpty(findaniRow["C" + ind1].ToString()) || string.IsNullOrEmpty(findaniRow["D" + ind1].ToString()))
                            {
                                if (A)
                                {
                                    if (string.IsNullOrEmpty(findaniRow["F" + ind1].ToString()))
                                    {
                                        if (A)
                                        {
                                            if (string.IsNullOrEmpty(findaniRow["E" + ind1].ToString()) || string.IsNullOrEmpty(findaniRow["J" + ind1].ToString()))
                                            {
                                                if (A)
                                                {
                                                    if (string.IsNullOrEmpty(findaniRow["K" + ind1].ToString()))
                                                    {
                                                        TraceList.Add("Рядок " + (index1 - 13).ToString() + ": Якщо заповнено код підстави для обліку спец. стажу, то повинна бути заповнена хоча б одна з граф рядку таблиці");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A row without a code is flagged if any of the columns B to K is positive, L
                    // is non-zero, or M is non-blank.
                    if (!A && (!string.IsNullOrEmpty(findaniRow["B" + ind1].ToString()) && Convert.ToInt32(findaniRow["B" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["C" + ind1].ToString()) && Convert.ToInt32(findaniRow["C" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["D" + ind1].ToString()) && Convert.ToInt32(findaniRow["D" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["E" + ind1].ToString()) && Convert.ToInt32(findaniRow["E" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["F" + ind1].ToString()) && Convert.ToInt32(findaniRow["F" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["J" + ind1].ToString()) && Convert.ToInt32(findaniRow["J" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["K" + ind1].ToString()) && Convert.ToInt32(findaniRow["K" + ind1]) > 0 ||
                                                               !string.IsNullOrEmpty(findaniRow["L" + ind1].ToString()) && Convert.ToDouble(findaniRow["L" + ind1]) != 0 ||
                                                               findaniRow["M" + ind1].ToString().Trim().Length > 0))
                        TraceList.Add("Рядок " + (index1 - 13).ToString() + ": Якщо заповнені всі поля рядку таблиці, то повинен бути заповнений код підстави для обліку спец. стажу");
                    if (findaniRow["M" + ind1] != System.DBNull.Value)
                    {
                        string m15 = findaniRow["M" + ind1].ToString().Trim();
                        // An empty season code is allowed; otherwise only "1", "2" and "3" pass.
                        if (m15 != "1" && m15 != "2" && m15 != "3" && !string.IsNullOrEmpty(m15))
                            TraceList.Add("Рядок " + (index1 - 13).ToString() + ": 'Код ознаки сезону' повинен бути в межах від 1 до 3");
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for null or empty text and true when no character is a digit, so
        /// punctuation and spaces also count as letters here.
        /// </summary>
        private bool IsLetters(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            string nl = str;
            for (int i = 0; i < nl.Length; i++)
            {
                if (Char.IsDigit(nl[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for non-empty text made entirely of characters that Char.IsDigit
        /// accepts, so "" and " 1" both fail.
        /// </summary>
        private bool IsNumbers(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            string nl = str;
            for (int i = 0; i < nl.Length; i++)
            {
                if (!Char.IsDigit(nl[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Imports individual records from a text file, one line per person and year. Each line
        /// fills the FINDANI row of a card found by form, date, firm, tax number, rate type and
        /// first basis code, or of a newly created card. The row is validated with CheckFPEN4, and
        /// the card title and status are updated on the server. All FINDANI rows are saved together
        /// after the last line, and any error stops the import with false.
        /// </summary>
        public bool ImportINDANIFromTXT(string path, ref StringBuilder protocol)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            // Counts per report year, indexed by year minus 1995, so only 1995 to the current year
            // fit. A year outside that range throws when its record is counted, which ends the
            // whole import through the catch.
            int MaxRepYears = PERS_YEAR - 1995 + 1;
            int[] iRecords = new int[MaxRepYears];

            for (int i = 0; i < MaxRepYears; i++)
                iRecords[i] = 0;

            int StartSeconds = System.Environment.TickCount;
            string Source = path.Substring(path.LastIndexOf("\\") + 1);

            protocol.Append(Environment.NewLine);
            protocol.Append(DateTime.Now.ToString() + " Індивідуальні відомості про застраховану особу:" + Environment.NewLine);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);

            FINDANIDataTable MainDt = new FINDANIDataTable();
            long MainCode = -1;

            try
            {
                // "X" is the mark written into the chosen flag column among N5 to N8.
                string sep = "X";
                string cName = string.Empty;
                string[] logAllLines = LoadFromFile(path);
                // The firm's first organisation row supplies the EDRPOU, payer category, leader,
                // chief accountant and names for every line, and it is also passed to CheckFPEN4.
                DataTable Forms = (DataTable)((IOrg)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg))).GetOrgInfo(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU);
                long DocCodeFromDb = Client.Globals.CurrentFirm;

                string orgedrpou = Forms.Rows[0]["EDRPOU"].ToString();

                if (logAllLines != null)
                {
                    for (int i = 0; i < logAllLines.Length; i++)
                    {
                        string logAll = logAllLines[i];

                        int YEAR = PERS_YEAR;
                        // TryParse writes 0 on failure, so a missing or non-numeric year falls
                        // below 1900 and is replaced by PERS_YEAR on the next line.
                        int.TryParse(GetTextValue(logAll, 6), out YEAR);
                        if (YEAR < 1900)
                            YEAR = PERS_YEAR;

                        string KPU_INN = GetTextValue(logAll, 2);//ipn
                        // A tax number equal to the firm EDRPOU marks the firm's own record, which
                        // uses form 3312 while PERS_NEW is false.
                        int FormCode = (PERS_NEW && (YEAR >= 2008)) ? 3660 : 946;
                        if (KPU_INN == orgedrpou && !PERS_NEW)
                            FormCode = 3312;

                        DataTable Form = Reps.GetFormByCODE(FormCode);
                        // The form's NAME is the title template; its "$VD" placeholder is later
                        // replaced with the person label.
                        if (Form.Rows.Count > 0)
                            cName = Form.Rows[0]["NAME"].ToString();

                        int iYearIndex = YEAR - 1995;

                        // Every card is dated 1 December of the record's year, and the same date
                        // is used for the lookup, the new document and the SPP card search.
                        DateTime Rep_date = new DateTime(YEAR, 12, 1);
                        string KEKV = GetTextValue(logAll, 10);//kekp
                        string KPLG = GetTextValue(logAll, 82);//pidstavy
                        Int64 tmpMainCode = 0;
                        // The lookup key includes the rate type (field 10) and the first basis
                        // code (field 82), so the same person and year with a different rate type
                        // or basis gets a separate card.
                        DataTable dt = TELDANEX.FindIndQuery(FormCode, Rep_date, DocCodeFromDb, KPU_INN, KEKV, KPLG);
                        FINDANIRow MainRow;
                        if (dt.Rows.Count == 0)
                        {
                            // Документ не найден ==> создание документа
                            try
                            {
                                DocCrtParam acp = new DocCrtParam();
                                acp.FormCode = (decimal)FormCode;
                                acp.PerDate = Rep_date;
                                acp.PerType = EPeriodType.EPT_June;
                                acp.IDOrg = DocCodeFromDb;
                                acp.OrgEDRPOU = orgedrpou;
                                acp.CtrlSum = -1;
                                acp.CrtUserId = Client.Globals.UserID;

                                // The document is created on the server at once, while its FINDANI
                                // row is saved only with the final update; MainCode remembers it
                                // so the catch below can delete it.
                                MainCode = Reps.CreateDocument(acp);
                                MainRow = MainDt.NewFINDANIRow();
                                MainRow.CARDCODE = MainCode;
                            }
                            catch (Exception ex)
                            {
                                // The prefix shows in the protocol that the failure happened while
                                // creating the document.
                                throw new Exception("InternalCrtDoc: " + ex.Message);
                            }
                        }
                        else
                        {
                            // For an existing card, its FINDANI rows are merged into MainDt and
                            // the first row with that card code is edited in place.
                            tmpMainCode = Convert.ToInt64(dt.Rows[0]["CODE"]);
                            MainDt.Merge(TELDANEX.GetFINDANIByCardCode(tmpMainCode), true);
                            MainRow = MainDt.Select("CARDCODE = " + Convert.ToString(tmpMainCode))[0] as FINDANIRow;
                        }

                        // Данные о предприятии
                        if (!string.IsNullOrEmpty(Forms.Rows[0]["CATPLATNUM"].ToString()))
                            MainRow.FIRM_PLTYPE = Convert.ToInt32(Forms.Rows[0]["CATPLATNUM"]);
                        MainRow.FIRM_RUK = Forms.Rows[0]["LEADFIO"].ToString();
                        MainRow.FIRM_BUH = Forms.Rows[0]["CHIEFACCFIO"].ToString();
                        // All four flags are cleared first, so that only one of them carries the
                        // mark at the end.
                        MainRow.N5 = string.Empty;
                        MainRow.N6 = string.Empty;
                        MainRow.N7 = string.Empty;
                        MainRow.N8 = string.Empty; // 2008

                        // Field 1 chooses the flag column by adding 4; for example, "2" marks N6.
                        // A non-numeric field 1 throws and ends the import.
                        MainRow["N" + (Convert.ToInt32(GetTextValue(logAll, 1)) + 4).ToString()] = sep;

                        MainRow.KPU_INN = KPU_INN;


                        string VD = string.Empty;
                        string family = string.Empty;
                        string name = string.Empty;
                        string otch = string.Empty;

                        // Names come from the stored person list, not from the text line, so the
                        // person must already have been imported.
                        if (ReturnNameByTIN(KPU_INN, out family, out name, out otch))
                        {
                            VD = KPU_INN + " " + family + " " + name + " " + otch;
                            // The label is the tax number and the full name, cut to 30 characters;
                            // for example, a 10-digit number leaves 19 characters for the name
                            // after the space.
                            if (VD.Length > 30) VD = VD.Remove(30);
                            MainRow.VD = VD;
                            MainRow.KPU_FAM = family;
                            MainRow.KPU_IMJ = name;
                            MainRow.KPU_OTC = otch;
                        }
                        else
                        {
                            // Without a stored person, VD stays empty, the name columns keep their
                            // earlier values, and CheckFPEN4 then reports the missing surname and
                            // name if those columns are empty.
                            protocol.Append("  Зауваження: Працівник з кодом " + KPU_INN + " відсутній у списку працюючих" + Environment.NewLine);
                        }

                        MainRow.FIRM_RUK = Forms.Rows[0]["LEADFIO"].ToString();
                        MainRow.FIRM_BUH = Forms.Rows[0]["CHIEFACCFIO"].ToString();
                        MainRow.FIRM_NAME = Forms.Rows[0]["NAME"].ToString();
                        MainRow.FIRM_NM = Forms.Rows[0]["SHORTNAME"].ToString();

                        // Unlike YEAR above, this conversion has no fallback, so a missing or
                        // non-numeric field 6 throws here.
                        MainRow.REP_NYEAR = Convert.ToInt32(GetTextValue(logAll, 6));
                        MainRow.REP_PERDAT = new DateTime(MainRow.REP_NYEAR, 12, 1);
                        MainRow.REP_PERTYP = Convert.ToInt32(EPeriodType.EPT_June);
                        MainRow.N9 = GetTextValue(logAll, 0);
                        MainRow.N10 = Convert.ToInt32(GetTextValue(logAll, 8));
                        MainRow.N11 = GetTextValue(logAll, 9);
                        MainRow.N12 = GetTextValue(logAll, 10);
                        // The dot is turned into a comma before conversion, and fields 11 and 12
                        // must be filled because an empty text throws.
                        MainRow.N13 = Convert.ToDouble(GetTextValue(logAll, 11).Replace('.', ','));
                        MainRow.N14 = Convert.ToDouble(GetTextValue(logAll, 12).Replace('.', ','));

                        foreach (var itm in pFldsNew)
                        {
                            string st1 = GetTextValue(logAll, itm.TextFieldNum);
                            // An empty field still overwrites a string column. For other column
                            // types it is skipped, so a merged row keeps its stored number, and
                            // filled text is converted to the column type by the DataRow.
                            if (!string.IsNullOrEmpty(st1) || MainDt.Columns[itm.ID].DataType == typeof(String))
                                MainRow[itm.ID] = st1.Replace('.', ',');
                        }

                        string strD14 = GetTextValue(logAll, 85);
                        // Column D14, filled from field 85 by the loop above, is cleared when that
                        // field holds anything other than a whole number.
                        if (!string.IsNullOrEmpty(strD14) && !int.TryParse(strD14, out _))
                            MainRow["D14"] = System.DBNull.Value;

                        string From = GetTextValue(logAll, 78);
                        string To = GetTextValue(logAll, 79);
                        // The period is read only when both the start and end fields are filled;
                        // otherwise the date columns and N15 to N20 keep their earlier values.
                        if (From.Length > 0 && To.Length > 0)
                        {
                            From = CheckDataString(From);
                            To = CheckDataString(To);
                            DateTime DateFrom = Convert.ToDateTime(From);
                            DateTime DateTo = Convert.ToDateTime(To);
                            MainRow.DATEADD = DateFrom;
                            MainRow.DATEEND = DateTo;

                            int DDyear = DateFrom.Year;
                            int DDmonth = DateFrom.Month;
                            int DDday = DateFrom.Day;
                            int PPyear = DateTo.Year;
                            int PPmonth = DateTo.Month;
                            int PPday = DateTo.Day;

                            // The year is reduced to its last digits by subtracting 2000 or 1900;
                            // for example, 2021 becomes 21 and 1998 becomes 98.
                            if (DDyear >= 2000) DDyear -= 2000;
                            if (PPyear >= 2000) PPyear -= 2000;
                            if (DDyear >= 1900) DDyear -= 1900;
                            if (PPyear >= 1900) PPyear -= 1900;

                            string xs1 = DDyear.ToString();
                            string xs2 = DDmonth.ToString();
                            string xs3 = DDday.ToString();
                            string xs4 = PPyear.ToString();
                            string xs5 = PPmonth.ToString();
                            string xs6 = PPday.ToString();

                            if (xs1.Length == 4)
                                xs1.Remove(0, 2);
                            // Day and month are padded to two digits, so 5 March is written as
                            // "05" and "03".
                            if (xs2.Length == 1)
                                xs2 = "0" + xs2;
                            if (xs3.Length == 1)
                                xs3 = "0" + xs3;

                            if (xs4.Length == 4)
                                xs4.Remove(0, 2);
                            if (xs5.Length == 1)
                                xs5 = "0" + xs5;
                            if (xs6.Length == 1)
                                xs6 = "0" + xs6;

                            // N15 to N17 hold the start day, month and year, and N18 to N20 hold
                            // the end day, month and year; CheckFPEN4 reads the days and months
                            // from here.
                            MainRow.N15 = xs3;
                            MainRow.N16 = xs2;
                            MainRow.N17 = xs1;
                            MainRow.N18 = xs6;
                            MainRow.N19 = xs5;
                            MainRow.N20 = xs4;
                        }

                        // sum pokaznik
                        string sumOfS = GetTextValue(logAll, 73);
                        // Totals are taken from fields 73 to 77 only when those fields are filled.
                        if (!string.IsNullOrEmpty(sumOfS))
                            MainRow.A13 = Convert.ToDouble(sumOfS.Replace('.', ','));
                        sumOfS = GetTextValue(logAll, 74);
                        if (!string.IsNullOrEmpty(sumOfS))
                            MainRow.B13 = Convert.ToDouble(sumOfS.Replace('.', ','));
                        sumOfS = GetTextValue(logAll, 75);
                        if (!string.IsNullOrEmpty(sumOfS))
                            MainRow.C13 = Convert.ToDouble(sumOfS.Replace('.', ','));
                        sumOfS = GetTextValue(logAll, 76);
                        if (!string.IsNullOrEmpty(sumOfS))
                            MainRow.D13 = Convert.ToDouble(sumOfS.Replace('.', ','));
                        sumOfS = GetTextValue(logAll, 77);
                        if (!string.IsNullOrEmpty(sumOfS))
                            MainRow.E13 = Convert.ToInt32(sumOfS.Replace('.', ','));

                        // These are the full-month and full-day counts that CheckFPEN4 validates.
                        MainRow.N21 = GetTextValue(logAll, 80);
                        MainRow.N22 = GetTextValue(logAll, 81);

                        DateTime dateTemp = new DateTime();
                        // A missing or unparseable field 123 leaves DateTime.MinValue, and the
                        // stored report date is then kept.
                        DateTime.TryParse(GetTextValue(logAll, 123), out dateTemp);
                        if (dateTemp != DateTime.MinValue)
                            MainRow.REP_DATE = dateTemp;

                        MainRow.KOD1 = string.Empty;
                        MainRow.KOD2 = string.Empty;

                        // Sums months 1 to 12, counting blank values as 0, and replaces A13 to D13
                        // set from fields 73 to 76; E13 keeps the value read from the file.
                        double s1 = 0, s2 = 0, s3 = 0, s4 = 0;
                        for (int j = 1; j < 13; j++)
                        {
                            string s7 = j.ToString();
                            s1 += SetValDouble(MainRow["A" + s7]);
                            s2 += SetValDouble(MainRow["B" + s7]);
                            s3 += SetValDouble(MainRow["C" + s7]);
                            s4 += SetValDouble(MainRow["D" + s7]);
                        }
                        MainRow.A13 = s1;
                        MainRow.B13 = s2;
                        MainRow.C13 = s3;
                        MainRow.D13 = s4;

                        int SPPCode = 0;
                        // The firm's SPP card for the same date supplies the basis codes for
                        // CheckFPEN4; with none found, SPPCode stays 0 and those checks are
                        // skipped.
                        DataTable dtSpp = Reps.FindSppQuery(DocCodeFromDb, Rep_date);
                        if (dtSpp.Rows.Count > 0)
                            SPPCode = Convert.ToInt32(dtSpp.Rows[0]["CODE"]);

                        List<string> ResultCheck = new List<string>();
                        CheckFPEN4(MainRow, Forms.Rows[0], ResultCheck, SPPCode);
                        string strXmlTMP = string.Empty;
                        int Status = 0;
                        // Status 3 marks a card with check messages, which are also written to the
                        // protocol under the person label; status 2 marks a card that passed.
                        if (ResultCheck.Count > 0)
                        {
                            Status = 3;
                            protocol.Append("Протокол перевірки інданих " + VD.Trim() + ":" + Environment.NewLine);
                            for (int j = 0; j < ResultCheck.Count; j++)
                                protocol.Append("  " + ResultCheck[j] + Environment.NewLine);
                        }
                        else
                            Status = 2;

                        strXmlTMP = cName.Replace("$VD", VD.Trim());
                        // A new card is addressed by MainCode, and an existing one by the code
                        // returned from the lookup.
                        Reps.UpdateCardByCardCode(MainCode < 0 ? tmpMainCode : MainCode, strXmlTMP, Status);

                        // Counts the record under its year for the per-year summary; the existing
                        // comment above explains what happens for years outside the range.
                        iRecords[iYearIndex]++;
                        // Only rows of new cards are added; merged rows already belong to MainDt.
                        if (MainCode > 0)
                            MainDt.AddFINDANIRow(MainRow);
                        // Reset after each line, so the catch deletes at most the document created
                        // for the line that failed.
                        MainCode = -1;
                    }

                    // One call saves the rows of all lines. With a missing file the loop is
                    // skipped, nothing is saved, and the method still reports success.
                    TELDANEX.UpdateFINDANI(MainDt);
                }
            }
            catch (Exception exep)
            {
                MsgBox.Show(exep.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only the document created for the failing line is deleted here. UpdateFINDANI
                // was not reached, so none of the collected FINDANI rows are saved.
                if (MainCode > 0)
                    Reps.DeleteDocument(MainCode);

                // The protocol still lists how many records per year were processed before the
                // failure.
                for (int i = 0; i < MaxRepYears; i++)
                {
                    if (iRecords[i] >= 1)
                    {
                        protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                        protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                    }
                }

                protocol.Append("ПОМИЛКА ІМПОРТУ: " + exep.Message + Environment.NewLine);
                return false;
            }


            // Only years with at least one record appear, each as the year and its count.
            for (int i = 0; i < MaxRepYears; i++)
            {
                if (iRecords[i] >= 1)
                {
                    protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                    protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                }
            }

            protocol.Append("  Тривалість імпорту: " + ((System.Environment.TickCount - StartSeconds) / 1000) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);
            return true;
        }

        /// <summary>
        /// Turns a column value into a number for the checks and sums: null, DBNull and unparseable
        /// text all give 0.
        /// </summary>
        private double SetValDouble(object val)
        {
            double result = 0;
            if (val != null && val != System.DBNull.Value)
            {
                double.TryParse(val.ToString(), out result);
            }
            return result;
        }

        /// <summary>
        /// Reads the file in code page 866, leaving out blank lines. Returns null when the file
        /// does not exist, and callers then treat it as having no lines.
        /// </summary>
        private string[] LoadFromFile(string path)
        {
            string[] logAllLines = null;
            if (File.Exists(path))
            {
                logAllLines = Array.FindAll(File.ReadAllLines(path, Encoding.GetEncoding(866)), line => line.Trim().Length > 0);
            }
            return logAllLines;
        }

        /// <summary>
        /// Imports individual records from a DBF table, one row per person and year, following the
        /// same find-or-create, validate and single-save steps as the text import. Unlike the text
        /// import, a missing year skips the row instead of falling back to the current year, and
        /// the basis codes of rows 14 to 17 come from KPLG1 to KPLG4. Reading the table and the
        /// organisation lookup happen before the try, so their errors reach the caller.
        /// </summary>
        public bool ImportINDANIFromDBF(string path, ref StringBuilder protocol)
        {
            int MaxRepYears = PERS_YEAR - 1995 + 1;
            int[] iRecords = new int[MaxRepYears];
            string sep = "X";
            FINDANIDataTable MainDt = new FINDANIDataTable();
            DataTable dt = GetDBFTable(path);
            string Source = path.Substring(path.LastIndexOf("\\") + 1);
            int StartSeconds = System.Environment.TickCount;

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Індивідуальні відомості про застраховану особу:" + Environment.NewLine);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);

            int YEAR = PERS_YEAR;
            DataTable Forms;
            long DocCode;
            string OrgEdrpou;
            long MainCode = -1;

            int FormCode = -1;
            DataTable Form;

            Forms = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmEDRPOU);
            DocCode = Client.Globals.CurrentFirm;
            OrgEdrpou = Forms.Rows[0]["EDRPOU"].ToString();
            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // A missing or non-numeric ZVIT_R gives 0, which is handled by the skip rules
                    // below.
                    YEAR = 0;
                    int.TryParse(dr["ZVIT_R"].ToString(), out YEAR);

                    string pInn = dr["TIN"].ToString();
                    FormCode = (PERS_NEW && (YEAR >= 2008)) ? 3660 : 946;
                    if (pInn == OrgEdrpou && !PERS_NEW)
                        FormCode = 3312;

                    string XmlStr_Temp = string.Empty;
                    // The form name is looked up before the skip rules, so it runs for skipped
                    // rows too.
                    Form = Reps.GetFormByCODE(FormCode);
                    if (Form.Rows.Count > 0)
                        XmlStr_Temp = Form.Rows[0]["NAME"].ToString();

                    // A row with neither a year nor a tax number is skipped without a note; a row
                    // with a tax number but no year is noted in the protocol and skipped.
                    if (YEAR == 0 && pInn.Length == 0)
                        continue;

                    if (YEAR == 0)
                    {
                        protocol.Append("  Зауваження: В записі працівника з кодом " + pInn + " не вказано звітний рік" + System.Environment.NewLine);
                        continue;
                    }

                    // As in the text import, years outside 1995 to the current year throw when the
                    // record is counted and abort the import.
                    int iYearIndex = YEAR - 1995;

                    DateTime Rep_date = new DateTime(YEAR, 12, 1);
                    // KTSZ and KPLG1 take the place of text fields 10 and 82 in the card lookup
                    // key.
                    string KEKV = dr["KTSZ"].ToString().Trim();
                    string KPLG = dr["KPLG1"].ToString().Trim();
                    Int64 tmpMainCode = 0;
                    DataTable drRepIND = TELDANEX.FindIndQuery(FormCode, Rep_date, DocCode, pInn, KEKV, KPLG);
                    FINDANIRow MainRow;
                    if (drRepIND.Rows.Count == 0)
                    {
                        // Документ не найден ==> создание документа
                        try
                        {
                            DocCrtParam acp = new DocCrtParam();
                            acp.FormCode = (decimal)FormCode;
                            acp.PerDate = Rep_date;
                            acp.PerType = EPeriodType.EPT_June;
                            acp.IDOrg = DocCode;
                            acp.OrgEDRPOU = OrgEdrpou;
                            acp.CtrlSum = -1;
                            acp.CrtUserId = Client.Globals.UserID;

                            MainCode = Reps.CreateDocument(acp);
                            MainRow = MainDt.NewFINDANIRow();
                            MainRow.CARDCODE = MainCode;
                        }
                        catch (System.Exception ex)
                        {
                            throw new Exception("InternalCrtDoc: " + ex.Message);
                        }
                    }
                    else
                    {
                        tmpMainCode = Convert.ToInt64(drRepIND.Rows[0]["CODE"]);
                        MainDt.Merge(TELDANEX.GetFINDANIByCardCode(tmpMainCode), true);
                        MainRow = MainDt.Select("CARDCODE = " + Convert.ToString(tmpMainCode))[0] as FINDANIRow;
                    }

                    // Данные о предприятии
                    if (!string.IsNullOrEmpty(Forms.Rows[0]["CATPLATNUM"].ToString()))
                        MainRow.FIRM_PLTYPE = Convert.ToInt32(Forms.Rows[0]["CATPLATNUM"]);
                    MainRow.FIRM_RUK = Forms.Rows[0]["LEADFIO"].ToString();
                    MainRow.FIRM_BUH = Forms.Rows[0]["CHIEFACCFIO"].ToString();
                    //Добавлены доп. поля для отпсочковых кодов 
                    MainRow.N5 = string.Empty;
                    MainRow.N6 = string.Empty;
                    MainRow.N7 = string.Empty;
                    MainRow.N8 = string.Empty;//2008

                    // KTF chooses the flag column like text field 1; for example, 3 marks N7.
                    // DBNull or non-numeric values throw.
                    MainRow["N" + (Convert.ToInt32(dr["KTF"]) + 4).ToString()] = sep;

                    MainRow.KPU_INN = dr["TIN"].ToString();

                    string VD = string.Empty;
                    string family = string.Empty;
                    string name = string.Empty;
                    string otch = string.Empty;

                    if (ReturnNameByTIN(pInn, out family, out name, out otch))
                    {
                        VD = pInn + " " + family + " " + name + " " + otch;
                        if (VD.Length > 30) VD = VD.Remove(30);
                        MainRow.VD = VD;
                        MainRow.KPU_FAM = family;
                        MainRow.KPU_IMJ = name;
                        MainRow.KPU_OTC = otch;
                    }
                    else
                    {
                        protocol.Append("  Зауваження: Працівник з кодом " + pInn + " відсутній у списку працюючих" + Environment.NewLine);
                    }

                    //data
                    MainRow.REP_NYEAR = Convert.ToInt32(dr["ZVIT_R"]);
                    // REP_PERDAT always falls on 1 December of the report year, matching the
                    // lookup date.
                    MainRow.REP_PERDAT = new DateTime(MainRow.REP_NYEAR, 12, 1);
                    MainRow.REP_PERTYP = Convert.ToInt32(EPeriodType.EPT_June);
                    MainRow.N10 = Convert.ToInt32(dr["SPLAT_R"]);
                    string temp = dr["OTK"].ToString();
                    // The OTK column sets the N11 mark only for "X" or "1"; any other value clears
                    // it.
                    if (temp == "X" || temp == "1")
                        MainRow.N11 = sep;
                    else
                        MainRow.N11 = string.Empty;
                    MainRow.N13 = Convert.ToDouble(dr["SVR"]);
                    MainRow.N12 = dr["KTSZ"].ToString();
                    MainRow.N14 = Convert.ToDouble(dr["SVZ"]);

                    // DBF values are copied as they are, DBNull included, so empty DBF fields
                    // clear the matching columns of merged rows.
                    foreach (var item in pFldsNew)
                        MainRow[item.ID] = dr[item.Num];

                    // Both dates are required here; Convert.ToDateTime throws on DBNull, which
                    // ends the import through the catch.
                    DateTime DateFrom = Convert.ToDateTime(dr["DPR"]);
                    DateTime DateTo = Convert.ToDateTime(dr["DZR"]);
                    MainRow.DATEADD = DateFrom;
                    MainRow.DATEEND = DateTo;

                    int DDyear = DateFrom.Year;
                    int DDmonth = DateFrom.Month;
                    int DDday = DateFrom.Day;
                    int PPyear = DateTo.Year;
                    int PPmonth = DateTo.Month;
                    int PPday = DateTo.Day;

                    // The same year reduction as in the text import: 2021 becomes 21 and 1998
                    // becomes 98.
                    if (DDyear >= 2000) DDyear -= 2000;
                    if (PPyear >= 2000) PPyear -= 2000;
                    if (DDyear >= 1900) DDyear -= 1900;
                    if (PPyear >= 1900) PPyear -= 1900;

                    string xs1 = DDyear.ToString();
                    string xs2 = DDmonth.ToString();
                    string xs3 = DDday.ToString();
                    string xs4 = PPyear.ToString();
                    string xs5 = PPmonth.ToString();
                    string xs6 = PPday.ToString();

                    if (xs2.Length == 1)
                        xs2 = "0" + xs2;
                    if (xs3.Length == 1)
                        xs3 = "0" + xs3;
                    if (xs5.Length == 1)
                        xs5 = "0" + xs5;
                    if (xs6.Length == 1)
                        xs6 = "0" + xs6;

                    MainRow.N15 = xs3;
                    MainRow.N16 = xs2;
                    MainRow.N17 = xs1;
                    MainRow.N18 = xs6;
                    MainRow.N19 = xs5;
                    MainRow.N20 = xs4;

                    // sum pokaznik
                    MainRow.A13 = Convert.ToDouble(dr["SZ"]);
                    MainRow.B13 = Convert.ToDouble(dr["SZP"]);
                    MainRow.C13 = Convert.ToDouble(dr["SL"]);
                    MainRow.D13 = Convert.ToDouble(dr["SP"]);
                    MainRow.E13 = Convert.ToInt32(dr["KD"]);

                    MainRow.N21 = dr["KPM"].ToString();
                    MainRow.N22 = dr["KPD"].ToString();

                    DateTime dateTemp = new DateTime();
                    DateTime.TryParse(dr["DFD"].ToString(), out dateTemp);
                    if (dateTemp != DateTime.MinValue)
                        MainRow.REP_DATE = dateTemp;

                    // The month sums replace the SZ, SZP, SL and SP totals read just above; E13
                    // keeps KD.
                    double s1 = 0, s2 = 0, s3 = 0, s4 = 0;
                    for (int j = 1; j < 13; j++)
                    {
                        string s7 = j.ToString();
                        s1 += Convert.ToDouble(MainRow["A" + s7]);
                        s2 += Convert.ToDouble(MainRow["B" + s7]);
                        s3 += Convert.ToDouble(MainRow["C" + s7]);
                        s4 += Convert.ToDouble(MainRow["D" + s7]);
                    }
                    MainRow.A13 = s1;
                    MainRow.B13 = s2;
                    MainRow.C13 = s3;
                    MainRow.D13 = s4;
                    MainRow.FIRM_NAME = Forms.Rows[0]["NAME"].ToString();
                    MainRow.FIRM_NM = Forms.Rows[0]["SHORTNAME"].ToString();
                    // These four codes are what CheckFPEN4 matches against the entries of the SPP
                    // card.
                    MainRow.A14 = KPLG;
                    string tempStr = dr["KPLG2"].ToString();
                    MainRow.A15 = tempStr;
                    tempStr = dr["KPLG3"].ToString();
                    MainRow.A16 = tempStr;
                    tempStr = dr["KPLG4"].ToString();
                    MainRow.A17 = tempStr;
                    // RECNO is reset to 0 on every imported row, new or merged.
                    MainRow.RECNO = 0;

                    int SPPCode = 0;
                    // As in the text import, the SPP card for the same 1 December date drives the
                    // basis checks.
                    DataTable dtSpp = Reps.FindSppQuery(DocCode, Rep_date);
                    if (dtSpp.Rows.Count > 0)
                        SPPCode = Convert.ToInt32(dtSpp.Rows[0]["CODE"]);

                    List<string> ResultCheck = new List<string>();
                    CheckFPEN4(MainRow, Forms.Rows[0], ResultCheck, SPPCode);

                    string strXmlTMP = string.Empty;
                    int Status = 0;

                    if (ResultCheck.Count > 0)
                    {
                        Status = 3;
                        protocol.Append("Протокол перевірки інданих " + VD.Trim() + ":" + Environment.NewLine);
                        for (int i = 0; i < ResultCheck.Count; i++)
                            protocol.Append("  " + ResultCheck[i] + Environment.NewLine);
                    }
                    else
                        Status = 2;

                    strXmlTMP = XmlStr_Temp.Replace("$VD", VD.Trim());
                    // The card title is the form name with "$VD" replaced by the trimmed person
                    // label, and the status reflects the check result.
                    Reps.UpdateCardByCardCode(MainCode < 0 ? tmpMainCode : MainCode, strXmlTMP, Status);

                    iRecords[iYearIndex]++;
                    if (MainCode > 0)
                        MainDt.AddFINDANIRow(MainRow);
                    // Reset so that the catch can only delete a document created for the current
                    // row.
                    MainCode = -1;
                }

                TELDANEX.UpdateFINDANI(MainDt);
            }
            catch (Exception exep)
            {
                MsgBox.Show(exep.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (MainCode > 0)
                    Reps.DeleteDocument(MainCode);

                for (int i = 0; i < MaxRepYears; i++)
                {
                    if (iRecords[i] >= 1)
                    {
                        protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                        protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                    }
                }

                protocol.Append("ПОМИЛКА ІМПОРТУ: " + exep.Message + Environment.NewLine);
                return false;
            }

            for (int i = 0; i < MaxRepYears; i++)
            {
                if (iRecords[i] >= 1)
                {
                    protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                    protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                }
            }

            protocol.Append("  Тривалість імпорту: " + ((System.Environment.TickCount - StartSeconds) / 1000) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);
            return true;
        }

        /// <summary>
        /// Looks up the stored person by tax number for the current firm and splits NAME at spaces
        /// into surname, name and patronymic. For example, "AA BB CC DD" gives "AA", "BB" and "CC
        /// DD", while a single word fills only the surname. It returns true whenever a person row
        /// exists, even with an empty name, and false otherwise, leaving all three parts empty.
        /// </summary>
        private bool ReturnNameByTIN(string TIN, out string Family, out string name, out string Father)
        {
            Family = name = Father = string.Empty;
            string tmp;
            DataTable dt = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPersonSpr)) as IPersonSpr).GetPersonByINNAndIDORG(Client.Globals.CurrentFirm, TIN);
            if (dt.Rows.Count > 0)
            {
                tmp = dt.Rows[0]["NAME"].ToString().Trim();
                int indexOfSpace = tmp.IndexOf(' ');

                Family = tmp;
                if (indexOfSpace != -1)
                {
                    Family = Family.Remove(indexOfSpace).Trim();
                    tmp = tmp.Remove(0, indexOfSpace).Trim();
                    name = tmp;
                    indexOfSpace = name.IndexOf(' ');
                    if (indexOfSpace != -1)
                    {
                        name = name.Remove(indexOfSpace).Trim();
                        tmp = tmp.Remove(0, indexOfSpace).Trim();
                        Father = tmp.Trim();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Imports records of persons with service counted without contributions from a text file.
        /// One document per form and year is found or created for the firm, and each line becomes a
        /// numbered TAB1 row of that document. Header rows and TAB1 rows are saved together in one
        /// UpdateFFPEN6 call. A malformed basis code stops the import at once with false.
        /// </summary>
        public bool FillINDBSVFromTxt(string path, ref StringBuilder protocol)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            // Holds the document code of the current line, so each TAB1 row is attached to the
            // document found or created for its year.
            Int64 PFEN6Code = -1;
            FFPEN6_TAB1DataTable PFEN6Tab1Dt = new FFPEN6_TAB1DataTable();
            FFPEN6_MAINDataTable PFEN6MainDt = new FFPEN6_MAINDataTable();

            string[] logAllLines = LoadFromFile(path);

            // One slot per year, indexed by year minus 1995, covers 1995 to the current year.
            // Earlier years are counted under 1995.
            int LogYears = PERS_YEAR - 1995 + 1;
            // Counts records per year for the protocol, while iRecordsTAB1 gives the next row
            // number per year, starting at 1.
            int[] iRecords = new int[LogYears];

            //по порядку t1
            int[] iRecordsTAB1 = new int[LogYears];

            for (int i = 0; i < LogYears; i++)
            {
                iRecords[i] = 0;
                iRecordsTAB1[i] = 1;
            }

            int StartSeconds = System.Environment.TickCount;

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Відомості про осіб, що мають підстави для зарахування стажу роботи без сплати страхових внесків до ПФУ:" + Environment.NewLine);

            string Source = path.Substring(path.LastIndexOf("\\") + 1);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);

            // The firm's first organisation row supplies the EDRPOU, name and leader written into
            // a new header.
            DataRow Forms = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg).GetOrgInfo(Client.Globals.CurrentFirm, null)[0];
            long DocCode = Client.Globals.CurrentFirm;

            string sep = "X";
            try
            {
                if (logAllLines != null)
                {
                    for (int i = 0; i < logAllLines.Length; i++)
                    {
                        string logAll = logAllLines[i];

                        int YEAR = PERS_YEAR;
                        // Here the year is field 3, with the same fallback as the other text
                        // imports: 0 from a failed parse falls below 1900 and becomes PERS_YEAR.
                        int.TryParse(GetTextValue(logAll, 3), out YEAR);
                        if (YEAR < 1900)
                            YEAR = PERS_YEAR;

                        int FormCode = (PERS_NEW && (YEAR >= 2008)) ? 3662 : 948;

                        int iYearIndex = YEAR - 1995;
                        if (iYearIndex < 0)
                            iYearIndex = 0;

                        DateTime Rep_date = new DateTime(YEAR, 12, 1);
                        string inn = GetTextValue(logAll, 2);
                        // The lookup uses only form, date and firm, so all persons of one year
                        // share a single document.
                        DataTable dt = TELDANEX.FindBSVQuery(FormCode, Rep_date, DocCode);

                        if (dt.Rows.Count > 0)
                        {
                            PFEN6Code = Convert.ToInt64(dt.Rows[0]["CODE"]);
                        }
                        else
                        {
                            DocCrtParam acp = new DocCrtParam();
                            acp.FormCode = (decimal)FormCode;
                            acp.PerDate = Rep_date;
                            acp.PerType = EPeriodType.EPT_June;
                            acp.IDOrg = DocCode;
                            acp.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            acp.CtrlSum = -1;
                            acp.CrtUserId = Client.Globals.UserID;

                            // The document is created on the server at once, while its header row
                            // is saved only by the final UpdateFFPEN6.
                            PFEN6Code = Reps.CreateDocument(acp);

                            DataRow TELDANEX = PFEN6MainDt.NewRow();
                            TELDANEX["CARDCODE"] = PFEN6Code;
                            // The flag column is "K" followed by field 1 as a number; for example,
                            // "02" gives K2. A non-numeric field throws and ends the import.
                            string sStr = "K" + int.Parse(GetTextValue(logAll, 1)).ToString();
                            TELDANEX[sStr] = sep;
                            // The header's report year comes from field 6, while the document date
                            // above uses the year from field 3.
                            TELDANEX["REP_NYEAR"] = GetTextValue(logAll, 6);
                            DateTime dateTemp = new DateTime();
                            DateTime.TryParse(GetTextValue(logAll, 11), out dateTemp);
                            if (dateTemp != DateTime.MinValue)
                                TELDANEX["REP_DATE"] = dateTemp;

                            TELDANEX["FIRM_EDRPOU"] = Forms["EDRPOU"];
                            TELDANEX["FIRM_NAME"] = Forms["NAME"];
                            TELDANEX["FIRM_RUK"] = Forms["LEADFIO"];

                            TELDANEX["REP_PERDAT"] = Rep_date;
                            TELDANEX["REP_PERTYP"] = (int)EPeriodType.EPT_June;
                            PFEN6MainDt.Rows.Add(TELDANEX);
                        }
                        DataRow drT1 = PFEN6Tab1Dt.NewRow();
                        drT1["CARDCODE"] = PFEN6Code;

                        drT1["KPU_INN"] = inn;

                        //fio
                        string family;
                        string name;
                        string otch;

                        if (ReturnNameByTIN(inn, out family, out name, out otch))
                        {
                            drT1["KPU_FAM"] = family;
                            drT1["KPU_IMJ"] = name;
                            drT1["KPU_OTC"] = otch;
                        }
                        else
                        {
                            protocol.Append("  Зауваження: Працівник з кодом " + inn + " відсутній у списку працюючих" + Environment.NewLine);
                        }

                        // Fields 7 and 8 give the full-month and full-day counts of the row.
                        drT1["TAB1_A10"] = GetTextValue(logAll, 7);//KPM
                        drT1["TAB1_A11"] = GetTextValue(logAll, 8);//KPD
                        string tempStr = GetTextValue(logAll, 9);
                        int lengthS = tempStr.Length;
                        // A basis code must have 7 or 8 characters, or be empty. Otherwise the
                        // import stops: the counts so far are written, and false is returned
                        // without the final save.
                        if (lengthS != 7 && lengthS != 8 && lengthS != 0)
                        {
                            string strE = "FPEN6: поле 'KPLG' заполнено неверно";
                            ShowMessage(strE);
                            for (int j = 0; j < LogYears; j++)
                            {
                                if (iRecords[j] != 0)
                                {
                                    protocol.Append("  Період: " + (j + 1995) + " рік" + Environment.NewLine);
                                    protocol.Append("    Імпортовано рядків: " + iRecords[j].ToString() + Environment.NewLine);
                                }
                            }
                            protocol.Append("ПОМИЛКА ІМПОРТУ: у джерелі неправильно заповнене поле KPLG" + Environment.NewLine);
                            return false;
                        }
                        if (lengthS > 0)
                        {
                            string TAB1_A9;
                            TAB1_A9 = String.Empty;
                            // The code is split into characters 0 to 2, 3 to 5, 6 and, for 8
                            // characters, 7; for example, "1234567" gives TAB1_A6 "123", TAB1_A7
                            // "456", TAB1_A8 "7" and an empty TAB1_A9.
                            string TAB1_A8 = tempStr.Substring(6, 1);
                            string TAB1_A6 = tempStr.Substring(0, 3);
                            string TAB1_A7 = tempStr.Substring(3, 3);
                            if (lengthS == 8)
                                TAB1_A9 = tempStr.Substring(7, 1);
                            drT1["TAB1_A9"] = TAB1_A9;//D
                            drT1["TAB1_A6"] = TAB1_A6;//A
                            drT1["TAB1_A7"] = TAB1_A7;//B
                            drT1["TAB1_A8"] = TAB1_A8;//C
                        }


                        // Numbers the rows of each year 1, 2, 3 and so on, in file order; the
                        // post-increment stores the current number and then advances it.
                        drT1["TAB1_A1"] = iRecordsTAB1[iYearIndex]++;//N
                        PFEN6Tab1Dt.Rows.Add(drT1);
                        iRecords[iYearIndex]++;
                    }
                }
                // Runs even when the file was missing, then with empty tables.
                TELDANEX.UpdateFFPEN6(PFEN6MainDt, PFEN6Tab1Dt);
            }
            catch (Exception exep)
            {
                MsgBox.Show(exep.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                for (int i = 0; i < LogYears; i++)
                {
                    if (iRecords[i] != 0)
                    {
                        protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                        protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                    }
                }

                protocol.Append("ПОМИЛКА ІМПОРТУ: " + exep.Message + Environment.NewLine);
                return false;
            }

            for (int i = 0; i < LogYears; i++)
            {
                if (iRecords[i] != 0)
                {
                    protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                    protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                }
            }

            protocol.Append("  Тривалість імпорту: " + ((System.Environment.TickCount - StartSeconds) / 1000) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);
            return true;
        }

        /// <summary>
        /// Shows an error box with the program name as its caption.
        /// </summary>
        private void ShowMessage(string ErrorMess)
        {
            MsgBox.Show(ErrorMess, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Imports records of persons with service counted without contributions from a DBF table,
        /// using the columns ZVIT_R, TIN, KTF, DFD, KPM, KPD and KPLG. The steps match the text
        /// import: one document per form and year, numbered TAB1 rows, and one save at the end. An
        /// empty table skips all work and still reports success.
        /// </summary>
        public bool FillINDBSVFromDBF(string path, ref StringBuilder protocol)
        {
            DataTable dt = GetDBFTable(path);

            Int64 PFEN6Code = -1;
            FFPEN6_TAB1DataTable PFEN6Tab1Dt = new FFPEN6_TAB1DataTable();
            FFPEN6_MAINDataTable PFEN6MainDt = new FFPEN6_MAINDataTable();

            // One slot per year covers 1995 to the current year. A later year throws when counted
            // and is caught below.
            int LogYears = PERS_YEAR - 1995 + 1;
            int[] iRecords = new int[LogYears];

            //по порядку t1
            int[] iRecordsTAB1 = new int[LogYears];

            for (int i = 0; i < LogYears; i++)
            {
                iRecords[i] = 0;
                iRecordsTAB1[i] = 1;
            }

            int StartSeconds = System.Environment.TickCount;

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Відомості про осіб, що мають підстави для зарахування стажу роботи без сплати страхових внесків до ПФУ:" + Environment.NewLine);

            string Source = path.Substring(path.LastIndexOf("\\") + 1);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);

            long DocCode = Client.Globals.CurrentFirm;

            if (dt.Rows.Count > 0)
            {
                try
                {
                    string sep = "X";
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Convert.ToInt32 throws on DBNull or non-numeric text, and the catch
                        // below then ends the import.
                        int YEAR = Convert.ToInt32(dr["ZVIT_R"]);
                        if (YEAR < 1900)
                            YEAR = PERS_YEAR;

                        int FormCode = (PERS_NEW && (YEAR >= 2008)) ? 3662 : 948;

                        int iYearIndex = YEAR - 1995;
                        if (iYearIndex < 0)
                            iYearIndex = 0;

                        DateTime Rep_date = new DateTime(YEAR, 12, 1);
                        string inn = dr["TIN"].ToString();
                        DataTable dtFFPEN6 = TELDANEX.FindBSVQuery(FormCode, Rep_date, DocCode);
                        if (dtFFPEN6.Rows.Count > 0)
                        {
                            PFEN6Code = Convert.ToInt64(dtFFPEN6.Rows[0]["CODE"]);
                        }
                        else
                        {
                            DocCrtParam acp = new DocCrtParam();
                            acp.FormCode = (decimal)FormCode;
                            acp.PerDate = Rep_date;
                            acp.PerType = EPeriodType.EPT_June;
                            acp.IDOrg = DocCode;
                            acp.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            acp.CtrlSum = -1;
                            acp.CrtUserId = Client.Globals.UserID;

                            PFEN6Code = Reps.CreateDocument(acp);
                            DataRow TELDANEX = PFEN6MainDt.NewRow();
                            TELDANEX["CARDCODE"] = PFEN6Code;
                            // KTF is used as text, so the flag column is "K" followed by the DBF
                            // value exactly as stored.
                            string sStr = "K" + dr["KTF"].ToString();
                            TELDANEX[sStr] = sep;
                            TELDANEX["REP_NYEAR"] = dr["ZVIT_R"];
                            DateTime dateTemp = new DateTime();
                            DateTime.TryParse(dr["DFD"].ToString(), out dateTemp);
                            if (dateTemp != DateTime.MinValue)
                                TELDANEX["REP_DATE"] = dateTemp;
                            // Unlike the text import, no firm EDRPOU, name, leader, period date or
                            // period type is written to the new header row.
                            PFEN6MainDt.Rows.Add(TELDANEX);
                        }

                        DataRow drT1 = PFEN6Tab1Dt.NewRow();
                        drT1["CARDCODE"] = PFEN6Code;

                        drT1["KPU_INN"] = inn;

                        //fio
                        string family;
                        string name;
                        string otch;

                        if (ReturnNameByTIN(inn, out family, out name, out otch))
                        {
                            drT1["KPU_FAM"] = family;
                            drT1["KPU_IMJ"] = name;
                            drT1["KPU_OTC"] = otch;
                        }
                        else
                        {
                            protocol.Append("  Зауваження: Працівник з кодом " + inn + " відсутній у списку працюючих" + Environment.NewLine);
                        }

                        // DBF values are stored as they are, DBNull included.
                        drT1["TAB1_A10"] = dr["KPM"];//KPM
                        drT1["TAB1_A11"] = dr["KPD"];//KPD
                        string tempStr = dr["KPLG"].ToString();
                        int lengthS = tempStr.Length;
                        // Same length rule as the text import: 7 or 8 characters, or empty; any
                        // other length ends the import with false and no save.
                        if (lengthS != 7 && lengthS != 8 && lengthS != 0)
                        {
                            string strE = "Помилка: FPEN6: неправильно заповнене поле 'KPLG'";
                            ShowMessage(strE);

                            for (int j = 0; j < LogYears; j++)
                            {
                                if (iRecords[j] != 0)
                                {
                                    protocol.Append("  Період: " + (j + 1995) + " рік" + Environment.NewLine);
                                    protocol.Append("    Імпортовано рядків: " + iRecords[j].ToString() + Environment.NewLine);
                                }
                            }
                            protocol.Append("ПОМИЛКА ІМПОРТУ: у джерелі неправильно заповнене поле KPLG" + Environment.NewLine);
                            return false;
                        }
                        if (lengthS > 0)
                        {
                            string TAB1_A9;
                            TAB1_A9 = String.Empty;
                            // Same split as the text import: characters 0 to 2, 3 to 5, 6 and the
                            // optional 7.
                            string TAB1_A8 = tempStr.Substring(6, 1);
                            string TAB1_A6 = tempStr.Substring(0, 3);
                            string TAB1_A7 = tempStr.Substring(3, 3);
                            if (lengthS == 8)
                                TAB1_A9 = tempStr.Substring(7, 1);
                            drT1["TAB1_A9"] = TAB1_A9;//D
                            drT1["TAB1_A6"] = TAB1_A6;//A
                            drT1["TAB1_A7"] = TAB1_A7;//B
                            drT1["TAB1_A8"] = TAB1_A8;//C
                        }

                        // Row numbers restart at 1 for each year and follow the order of the
                        // table.
                        drT1["TAB1_A1"] = iRecordsTAB1[iYearIndex]++;//N
                        PFEN6Tab1Dt.Rows.Add(drT1);

                        iRecords[iYearIndex]++;
                    }
                    TELDANEX.UpdateFFPEN6(PFEN6MainDt, PFEN6Tab1Dt);
                }
                catch (Exception exep)
                {
                    MsgBox.Show(exep.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    for (int i = 0; i < LogYears; i++)
                    {
                        if (iRecords[i] != 0)
                        {
                            protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                            protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                        }
                    }
                    protocol.Append("ПОМИЛКА ІМПОРТУ: " + exep.Message + Environment.NewLine);
                    return false;
                }
            }

            for (int i = 0; i < LogYears; i++)
            {
                if (iRecords[i] != 0)
                {
                    protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                    protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                }
            }

            protocol.Append("  Тривалість імпорту: " + ((System.Environment.TickCount - StartSeconds) / 1000) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);
            return true;
        }

        /// <summary>
        /// Imports the list of bases that give a right to special service from a DBF table with the
        /// columns DPP, DKP, KPLG and SAKT. Each row finds the firm's basis card with the same code
        /// and dates, or creates one, and fills its MAIN and TAB1 rows. Both tables are saved with
        /// one UpdateFSPP call. A basis code of the wrong length stops the import with false and no
        /// save.
        /// </summary>
        public bool FillKPSELFromDBF(string path, ref StringBuilder protocol)
        {
            DataTable dt = GetDBFTable(path);

            int StartSeconds = System.Environment.TickCount;
            int LogYears = PERS_YEAR - 1995 + 1;
            int[] iRecords = new int[LogYears];
            int[] iRecordsTAB1 = new int[LogYears];

            for (int i = 0; i < LogYears; i++)
            {
                iRecords[i] = 0;
                iRecordsTAB1[i] = 1;
            }

            long MainCode = -1;
            FSPP_MAINDataTable MainDt = new FSPP_MAINDataTable();
            FSPP_TAB1DataTable MainDtT1 = new FSPP_TAB1DataTable();

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Список підстав, що дають право застрахованим особам на використання спец. стажу для призначення пенсії:" + Environment.NewLine);

            string Source = path.Substring(path.LastIndexOf("\\") + 1);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);

            long DocCode = Client.Globals.CurrentFirm;

            try
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The start date decides the year; DBNull throws here and ends the import
                    // through the catch.
                    DateTime dpp = Convert.ToDateTime(dr["DPP"]);

                    // A start year before 1900 is replaced by PERS_YEAR; later years are used as
                    // they are.
                    int YEAR = (dpp.Year < 1900) ? PERS_YEAR : dpp.Year;

                    // Рік, якщо він не задовільняє умовам - зазначаємо номер року, щоб пізніше це можна було бачити в протоколі
                    int iYearIndex = YEAR - 1995;
                    iYearIndex = (iYearIndex < 0) ? 0 : iYearIndex;

                    DateTime Rep_date = new DateTime(YEAR, 12, 1);
                    int FormCode = (PERS_NEW && (YEAR >= 2008)) ? 3663 : 899;
                    string sef = dr["KPLG"].ToString();
                    int ssLength = sef.Length;
                    // An invalid code length stops the import without writing the per-year counts
                    // collected so far.
                    if (ssLength != 7 && ssLength != 8 && ssLength > 0)
                    {
                        string strE = "Помилка: SPPIDP: неправильно заповнене поле 'KPLG'";
                        ShowMessage(strE);

                        protocol.Append("ПОМИЛКА ІМПОРТУ: в джерелі даних неправильно заповнене поле KPLG" + Environment.NewLine);
                        return false;
                    }

                    string aspp = string.Empty;
                    string aStr2 = string.Empty;
                    string aStr3 = string.Empty;
                    string aStr4 = string.Empty;
                    // The code is split into characters 0 to 2, 3 to 5, 6 and, for 8 characters,
                    // 7. An empty code leaves all parts empty.
                    if (ssLength > 0)
                    {
                        aStr2 = sef.Substring(6, 1);
                        aStr3 = sef.Substring(0, 3);
                        aStr4 = sef.Substring(3, 3);
                    }
                    if (ssLength == 8)
                        aspp = sef.Substring(7, 1);

                    // The card lookup key includes both dates, so the same code with a different
                    // period gets its own card.
                    DataTable dt_temp = TELDANEX.FindFSPPQuery(FormCode, Rep_date, DocCode, aStr3, aStr4, aStr2, aspp,
                                                          Convert.ToDateTime(dr["DPP"]),
                                                          Convert.ToDateTime(dr["DKP"]));
                    DataRow MainRow;
                    DataRow MainT1Row;

                    if (dt_temp.Rows.Count > 0)
                    {
                        // For an existing card, both tables are merged and the first MAIN row and
                        // first TAB1 row with that code are edited in place.
                        long x = Convert.ToInt64(dt_temp.Rows[0]["CODE"]);
                        MainDtT1.Merge(TELDANEX.GetFSPP_TAB1ByCardCode((int)x), true);
                        MainDt.Merge(TELDANEX.GetFSPP_MAINByCardCode(x), true);

                        MainRow = MainDt.Select("CARDCODE = " + x.ToString())[0];
                        MainT1Row = MainDtT1.Select("CARDCODE = " + x.ToString())[0];
                    }
                    else
                    {
                        DocCrtParam acp = new DocCrtParam();
                        acp.FormCode = (decimal)FormCode;
                        acp.PerDate = Rep_date;
                        acp.PerType = EPeriodType.EPT_June;
                        acp.IDOrg = DocCode;
                        acp.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                        acp.CtrlSum = -1;
                        acp.CrtUserId = Client.Globals.UserID;

                        MainCode = Reps.CreateDocument(acp);
                        MainRow = MainDt.NewRow();
                        MainT1Row = MainDtT1.NewRow();
                        MainRow["CARDCODE"] = MainCode;
                        MainT1Row["CARDCODE"] = MainCode;
                    }
                    if (ssLength > 0)
                    {
                        // The parts are stored so that joining TAB1_A2 to TAB1_A5 gives back the
                        // KPLG text, which is the form CheckFPEN4 compares with the codes of
                        // individual records.
                        MainT1Row["TAB1_A5"] = aspp;
                        MainT1Row["TAB1_A2"] = aStr3;
                        MainT1Row["TAB1_A3"] = aStr4;
                        MainT1Row["TAB1_A4"] = aStr2;
                    }
                    // Row numbers run per year from 1, in the order of the table.
                    MainT1Row["TAB1_A1"] = iRecordsTAB1[iYearIndex]++;
                    MainT1Row["TAB1_A6"] = dr["DPP"];
                    MainT1Row["TAB1_A7"] = dr["DKP"];
                    MainT1Row["TAB1_A8"] = dr["SAKT"];
                    // Only the rows of a new card are added; merged rows already belong to their
                    // tables.
                    if (MainCode > 0)
                    {
                        MainDtT1.Rows.Add(MainT1Row);
                        MainDt.Rows.Add(MainRow);
                    }
                    // Reset after each row, so the catch deletes only a document created for the
                    // row that failed.
                    MainCode = -1;
                    iRecords[iYearIndex]++;
                }
                // One call saves the MAIN and TAB1 rows of all source rows.
                TELDANEX.UpdateFSPP(MainDt, MainDtT1);
            }
            catch (Exception exep)
            {
                MsgBox.Show(exep.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (MainCode > 0)
                    Reps.DeleteDocument(MainCode);
                protocol.Append("ПОМИЛКА ІМПОРТУ: " + exep.Message + Environment.NewLine);
                return false;
            }

            for (int i = 0; i < LogYears; i++)
            {
                if (iRecords[i] != 0)
                {
                    protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                    protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                }
            }

            protocol.Append("  Тривалість імпорту: " + ((System.Environment.TickCount - StartSeconds) / 1000) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);

            return true;
        }

        /// <summary>
        /// Imports the basis list from a text file, where field 2 is the basis code, fields 4 and 5
        /// are the start and end dates and field 6 is the value stored in TAB1_A8. The steps match
        /// the DBF import: find or create a card by code and dates, fill its first MAIN and TAB1
        /// rows, and save both tables once at the end.
        /// </summary>
        public bool FillKPSELFromTxt(string path, ref StringBuilder protocol)
        {
            if (string.IsNullOrEmpty(path))
                return false;

            Int64 MainCode = -1;
            FSPP_MAINDataTable MainDt = new FSPP_MAINDataTable();
            FSPP_TAB1DataTable MainDtT1 = new FSPP_TAB1DataTable();

            int LogYears = PERS_YEAR - 1995 + 1;
            int[] iRecords = new int[LogYears];
            int[] iRecordsTAB1 = new int[LogYears];

            for (int i = 0; i < LogYears; i++)
            {
                iRecords[i] = 0;
                iRecordsTAB1[i] = 1;
            }

            int StartSeconds = System.Environment.TickCount;

            protocol.Append(Environment.NewLine);
            protocol.Append(System.DateTime.Now.ToString() + " Список підстав, що дають право застрахованим особам на використання спец. стажу для призначення пенсії:" + Environment.NewLine);

            string Source = path.Substring(path.LastIndexOf("\\") + 1);
            protocol.Append("  Джерело: " + Source.ToUpper() + Environment.NewLine);

            string[] logAllLines = LoadFromFile(path);

            long DocCode = Client.Globals.CurrentFirm;
            try
            {
                if (logAllLines != null)
                {
                    for (int i = 0; i < logAllLines.Length; i++)
                    {
                        string logAll = logAllLines[i];
                        string sef = GetTextValue(logAll, 4);
                        // The year is taken from the last four characters of the start date; for
                        // example, "01.03.2023" gives "2023".
                        if (sef.Length > 4)
                            sef = sef.Remove(0, sef.Length - 4);

                        int YEAR = PERS_YEAR;
                        // A failed parse writes 0, which the next line replaces with PERS_YEAR.
                        int.TryParse(sef, out YEAR);

                        YEAR = (YEAR < 1900) ? PERS_YEAR : YEAR;

                        int iYearIndex = YEAR - 1995;
                        iYearIndex = (iYearIndex < 0) ? 0 : iYearIndex;

                        DateTime Rep_date = new DateTime(YEAR, 12, 1);
                        int FormCode = (PERS_NEW && (YEAR >= 2008)) ? 3663 : 899;

                        string sef1 = GetTextValue(logAll, 2);
                        int ssLength = sef1.Length;
                        // An invalid code length stops the import with only a protocol line and no
                        // message box.
                        if (ssLength != 7 && ssLength != 8 && ssLength > 0)
                        {
                            protocol.Append("ПОМИЛКА ІМПОРТУ: в джерелі даних неправильно заповнене поле KPLG" + Environment.NewLine);
                            return false;
                        }

                        string aspp = string.Empty;
                        string aStr2 = string.Empty;
                        string aStr3 = string.Empty;
                        string aStr4 = string.Empty;
                        if (ssLength > 0)
                        {
                            aStr2 = sef1.Substring(6, 1);
                            aStr3 = sef1.Substring(0, 3);
                            aStr4 = sef1.Substring(3, 3);
                        }
                        if (ssLength == 8)
                            aspp = sef1.Substring(7, 1);

                        // The date texts are converted with Convert.ToDateTime, and an unreadable
                        // date throws into the catch below.
                        DataTable dt_temp = TELDANEX.FindFSPPQuery(FormCode, Rep_date, DocCode, aStr3, aStr4, aStr2, aspp,
                                                             Convert.ToDateTime(GetTextValue(logAll, 4)),
                                                             Convert.ToDateTime(GetTextValue(logAll, 5)));
                        DataRow MainRow;
                        DataRow MainT1Row;

                        if (dt_temp.Rows.Count > 0)
                        {
                            long x = Convert.ToInt64(dt_temp.Rows[0]["CODE"]);
                            MainDtT1.Merge(TELDANEX.GetFSPP_TAB1ByCardCode((int)x), true);
                            MainDt.Merge(TELDANEX.GetFSPP_MAINByCardCode(x), true);
                            MainRow = MainDt.Select("CARDCODE = " + x.ToString())[0];
                            MainT1Row = MainDtT1.Select("CARDCODE = " + x.ToString())[0];
                            // An existing card creates no document, so the catch has nothing to
                            // delete for this line.
                            MainCode = -1;
                        }
                        else
                        {
                            DocCrtParam acp = new DocCrtParam();
                            acp.FormCode = (decimal)FormCode;
                            acp.PerDate = Rep_date;
                            acp.PerType = EPeriodType.EPT_June;
                            acp.IDOrg = DocCode;
                            acp.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            acp.CtrlSum = -1;
                            acp.CrtUserId = Client.Globals.UserID;

                            MainCode = Reps.CreateDocument(acp);
                            MainRow = MainDt.NewRow();
                            MainT1Row = MainDtT1.NewRow();
                            MainRow["CARDCODE"] = MainCode;
                            MainT1Row["CARDCODE"] = MainCode;
                        }
                        if (ssLength > 0)
                        {
                            MainT1Row["TAB1_A5"] = aspp;
                            MainT1Row["TAB1_A2"] = aStr3;
                            MainT1Row["TAB1_A3"] = aStr4;
                            MainT1Row["TAB1_A4"] = aStr2;
                        }
                        MainT1Row["TAB1_A1"] = iRecordsTAB1[iYearIndex]++;
                        // The date texts are stored as they are and converted to the column types
                        // by the DataRow.
                        MainT1Row["TAB1_A6"] = GetTextValue(logAll, 4);
                        MainT1Row["TAB1_A7"] = GetTextValue(logAll, 5);
                        MainT1Row["TAB1_A8"] = GetTextValue(logAll, 6);
                        if (MainCode > 0)
                        {
                            MainDtT1.Rows.Add(MainT1Row);
                            MainDt.Rows.Add(MainRow);
                        }
                        iRecords[iYearIndex]++;
                    }
                }
                // Runs even when the file was missing, then with empty tables.
                TELDANEX.UpdateFSPP(MainDt, MainDtT1);
            }
            catch (Exception exep)
            {
                MsgBox.Show(exep.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (MainCode > 0)
                    Reps.DeleteDocument(MainCode);
                protocol.Append("ПОМИЛКА ІМПОРТУ: " + exep.Message + Environment.NewLine);
                return false;
            }
            for (int i = 0; i < LogYears; i++)
            {
                if (iRecords[i] != 0)
                {
                    protocol.Append("  Період: " + (i + 1995) + " рік" + Environment.NewLine);
                    protocol.Append("    Імпортовано рядків: " + iRecords[i].ToString() + Environment.NewLine);
                }
            }

            protocol.Append("  Тривалість імпорту: " + ((System.Environment.TickCount - StartSeconds) / 1000) + " сек." + Environment.NewLine);
            protocol.Append("Операцію вдало завершено." + Environment.NewLine);
            return true;
        }

        /// <summary>
        /// Reads every row of one DBF file into a DataTable through OLE DB, using the file's folder
        /// as the data source and the file name as the table.
        /// </summary>
        private DataTable GetDBFTable(string pathToDBF)
        {
            DataTable dt = new DataTable();
            ZOleDbConnection conn = new ZOleDbConnection();
            // The table name keeps its leading backslash; for example, C:\in\list.dbf gives the
            // table \list.dbf and the folder C:\in.
            string tableName = pathToDBF.Substring(pathToDBF.LastIndexOf("\\"));
            string pathToDir = pathToDBF.Remove(pathToDBF.LastIndexOf("\\"));
            conn.ConnectionString = @"Provider=VFPOLEDB.1;Data Source=" + pathToDir;
            try
            {
                conn.Open();
                System.Data.Common.DbCommand cmd = (System.Data.Common.DbCommand)conn.CreateCommand();
                cmd.CommandText = "SELECT * FROM " + tableName;
                System.Data.Common.DbDataReader reader = cmd.ExecuteReader();
                dt.Load(reader);
                reader.Close();
            }
            catch (Exception exep)
            {
                // Failures are rethrown as a plain Exception carrying only the original message,
                // which the imports then write to the protocol.
                throw new Exception(exep.Message);
            }
            finally
            {
                // The connection is closed whether the read succeeded or failed.
                conn.Close();
            }
            return dt;
        }

    }
}
