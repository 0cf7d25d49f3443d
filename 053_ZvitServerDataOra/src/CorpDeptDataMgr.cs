/*
 * Reads and saves, through Oracle, three grids of department data for one organization: which
 * forms each department is linked to, the status of each department's forms for one period, and
 * per-period deadline days and months for each form. Each grid is a typed DataTable whose form
 * columns are added at run time with a prefix plus a code (CC, CR, F_, E_, D_, M_), and the save
 * methods find the form codes again by parsing those names. LoadDepts fills the department rows
 * that the first two grids share and returns a map from department number to row index, which the
 * callers use to place query results. LoadDepts and each public method open their own connections
 * through DBConnect. The form links are saved by comparing each column with the stored rows, while
 * the deadlines are saved by deleting and reinserting everything for the organization.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data.Common;
using ZvitInterface;
using ZvitData;
using ZvitServerData;
using MELVILIA.Config;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Implements ICorpDeptData against Oracle tables; it keeps no instance state, so every call
    /// rebuilds its grid from the database.
    /// </summary>
    class CorpDeptDataMgr : ICorpDeptData
    {
        /// <summary>
        /// The twenty period rows of the deadline grid, in display order; all dates fall in 2011,
        /// and GetDeptsTerm rebuilds dates in 2011 from stored months so that its lookup keys match
        /// the ones made from this array.
        /// </summary>
        private static readonly PerDesc[] ALL_PERIODS = new PerDesc[]
            {
                new PerDesc(EPeriodType.Month, new DateTime(2011, 1, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 2, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 3, 1)),
                new PerDesc(EPeriodType.Quarter, new DateTime(2011, 3, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 4, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 5, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 6, 1)),
                new PerDesc(EPeriodType.Quarter, new DateTime(2011, 6, 1)),
                new PerDesc(EPeriodType.HalfYear, new DateTime(2011, 6, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 7, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 8, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 9, 1)),
                new PerDesc(EPeriodType.Quarter, new DateTime(2011, 9, 1)),
                new PerDesc(EPeriodType.NineMonths, new DateTime(2011, 9, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 10, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 11, 1)),
                new PerDesc(EPeriodType.Month, new DateTime(2011, 12, 1)),
                new PerDesc(EPeriodType.Quarter, new DateTime(2011, 12, 1)),
                new PerDesc(EPeriodType.HalfYear, new DateTime(2011, 12, 1)),
                new PerDesc(EPeriodType.Year, new DateTime(2011, 12, 1))
            };

        /// <summary>
        /// Maps a string key to an int: a department number to its row index, a generated column
        /// name to its ordinal, or a period field name to its row index.
        /// </summary>
        private class StrIntDict : Dictionary<string, int>
        {
            public StrIntDict()
            {
            }
        }

        /// <summary>
        /// One period slot of ALL_PERIODS: its type and a date whose month places it in the year.
        /// </summary>
        private class PerDesc
        {
            public EPeriodType PerType;
            public DateTime PerDate;
            /// <summary>
            /// Month of PerDate as a byte, for example 12 for the December year entry; the mask
            /// changes nothing because months run from 1 to 12.
            /// </summary>
            public byte PerMon
            {
                get { return (byte)(this.PerDate.Month & 0xff); }
            }

            public PerDesc(EPeriodType pt, DateTime pd)
            {
                this.PerType = pt;
                this.PerDate = pd;
            }
        }

        /// <summary>
        /// Appends one row per department of the organization to the table and returns the row
        /// index of each department number; it uses its own connection, separate from any
        /// connection the caller has open.
        /// </summary>
        private void LoadDepts(long idOrg,
                               CorpDept.DEPTFORMDataTable table,
                               out StrIntDict deptRows)
        {
            using (OracleConnection conn = DBConnect.NewConnect(null))
            using (OracleCommand cmdDepts = conn.CreateCommand())
            {
                // Built before the query runs, so the caller gets an empty map when the
                // organization has no departments.
                deptRows = new StrIntDict();
                cmdDepts.CommandText =
                    @"select NUM, NAME 
                      from HBDEPART
                      where IDORG = :IDORG";
                cmdDepts.Parameters.Clear();
                cmdDepts.Parameters.AddWithValue("IDORG", idOrg);
                using (OracleDataReader dr = cmdDepts.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        CorpDept.DEPTFORMRow row = table.NewDEPTFORMRow();
                        // A null number or name becomes an empty string, so at most one department
                        // can be keyed by the empty number.
                        row.DEPTNUM = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);
                        row.DEPTNAME = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
                        table.Rows.Add(row);
                        // When two departments share a number, both rows are added but only the
                        // first is indexed, so later query results for that number always land on
                        // the first row.
                        if (!deptRows.ContainsKey(row.DEPTNUM))
                        {
                            // Rows.Count - 1 is the position of the row just added, which is the
                            // index callers use with the typed table indexer.
                            deptRows.Add(row.DEPTNUM, table.Rows.Count - 1);
                        }
                    } //while (dr.Read())
                } //using (OracleDataReader dr...
            }
        }

        /// <summary>
        /// Builds the department/form grid: rows from LoadDepts, then one bool column per form
        /// linked in CORPDEPTFORM, true where that department is linked.
        /// </summary>
        public CorpDept.DEPTFORMDataTable GetDeptsForms(long idOrg)
        {
            CorpDept.DEPTFORMDataTable ret = new CorpDept.DEPTFORMDataTable();
            using (OracleConnection conn = DBConnect.NewConnect(null))
            using (OracleCommand cmd = conn.CreateCommand())
            {
                StrIntDict rows;
                StrIntDict columns = new StrIntDict();

                // Rows must exist before columns are added, because each new column is filled with
                // false across the existing rows.
                this.LoadDepts(idOrg, ret, out rows);

                cmd.CommandText =
                    @"select df.FORM as FROMCODE,
                             f.CHARCODE as CHARCODE,
                             df.DEPTNUM as DEPTNUM
                      from CORPDEPTFORM df,
                           FORM f
                      where df.IDORG = :IDORG
                            and df.FORM = f.CODE";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                
                using (OracleDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The column name is "CC" plus the form code, the shape SaveDeptsForms
                        // parses; the CHARCODE only becomes the caption.
                        string charcode = "CC" + (dr.IsDBNull(0) ? string.Empty : dr.GetString(0));
                        int index;
                        // A form appears once for each linked department, so only its first result
                        // row creates the column; later rows reuse the stored ordinal.
                        if (!columns.TryGetValue(charcode, out index))
                        {
                            DataColumn da = ret.Columns.Add(charcode, typeof(bool));
                            da.Caption = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
                            index = da.Ordinal;
                            columns.Add(charcode, index);
                            // Without this fill, departments not linked to the form would hold
                            // DBNull instead of false.
                            foreach (CorpDept.DEPTFORMRow row in ret)
                            {
                                row[index] = false;
                            }
                        }
                        string deptnum = dr.IsDBNull(2) ? string.Empty : dr.GetString(2);
                        // Links whose department number is not in HBDEPART have no row and are
                        // skipped.
                        if (rows.ContainsKey(deptnum))
                        {
                            ret[rows[deptnum]][index] = true;
                        }
                    }
                } //using (OracleDataReader dr...
            }
            // Marks all rows unchanged so the caller receives the grid as loaded.
            ret.AcceptChanges();
            return ret;
        }

        /// <summary>
        /// Writes the department/form grid back: for every CC column it compares the checked
        /// departments with the stored links and deletes or inserts only the differences, then
        /// deletes all links of forms that have no column in the table.
        /// </summary>
        public void SaveDeptsForms(long idOrg, CorpDept.DEPTFORMDataTable table)
        {
            using (OracleConnection conn = DBConnect.NewConnect(null))
            using (OracleCommand cmdDepts = conn.CreateCommand())
            using (OracleCommand cmdDel = conn.CreateCommand())
            using (OracleCommand cmdIns = conn.CreateCommand())
            {
                cmdDepts.CommandText =
                    @"select DEPTNUM from CORPDEPTFORM
                      where IDORG = :IDORG and FORM = :FORM";
                cmdDepts.Parameters.AddWithValue("IDORG", idOrg);
                OracleParameter parDeptsForm = cmdDepts.Parameters.Add("FORM", OracleDbType.Int32);
                // The three commands are prepared once and reused for every column and row, with
                // only the FORM and DEPTNUM parameter values changing.
                cmdDepts.Prepare();

                cmdDel.CommandText =
                    @"delete from CORPDEPTFORM
                      where IDORG = :IDORG and FORM = :FORM and DEPTNUM = :DEPTNUM";
                cmdDel.Parameters.AddWithValue("IDORG", idOrg);
                OracleParameter parDelForm = cmdDel.Parameters.Add("FORM", OracleDbType.Int32);
                OracleParameter parDelDept = cmdDel.Parameters.Add("DEPTNUM", OracleDbType.VarChar);
                cmdDel.Prepare();

                cmdIns.CommandText =
                    @"insert into CORPDEPTFORM ( IDORG, FORM, DEPTNUM )
                      values ( :IDORG, :FORM, :DEPTNUM )";
                cmdIns.Parameters.AddWithValue("IDORG", idOrg);
                OracleParameter parInsForm = cmdIns.Parameters.Add("FORM", OracleDbType.Int32);
                OracleParameter parInsDept = cmdIns.Parameters.Add("DEPTNUM", OracleDbType.VarChar);
                cmdIns.Prepare();

                foreach (DataColumn dc1 in table.Columns)
                {
                    if (dc1.ColumnName.StartsWith("CC"))
                    {
                        int form;
                        // Columns such as "CCabc" whose suffix is not an integer form code are
                        // skipped, and nothing for them is changed.
                        if (!int.TryParse(dc1.ColumnName.Substring(2), out form))
                        {
                            continue;
                        }
                        List<string> corpDepts = new List<string>();
                        parDeptsForm.Value = form;
                        using (OracleDataReader dr = cmdDepts.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                corpDepts.Add(dr.IsDBNull(0) ? string.Empty : dr.GetString(0));
                            }
                        }
                        // Sorted so that each grid row can be checked with BinarySearch, which
                        // uses the same default string comparer as Sort.
                        corpDepts.Sort();
                        // Only departments that have a row in the table are compared, so stored
                        // links of departments absent from the grid stay as they are.
                        foreach (CorpDept.DEPTFORMRow dr1 in table)
                        {
                            string deptnum = dr1.DEPTNUM;
                            bool oldIsIn = corpDepts.BinarySearch(deptnum) >= 0;
                            object o = dr1[dc1.Ordinal];
                            // A null or DBNull cell counts as unchecked.
                            bool isIn = (o != null) && (o != DBNull.Value) && ((bool)o);
                            // Example: stored links {"01","03"}, grid with 01 unchecked, 02
                            // checked and 03 checked: 01 is deleted, 02 is inserted, 03 causes no
                            // statement.
                            if (oldIsIn && !isIn)
                            {
                                parDelForm.Value = form;
                                parDelDept.Value = deptnum;
                                cmdDel.ExecuteNonQuery();
                            }
                            else if (!oldIsIn && isIn)
                            {
                                parInsForm.Value = form;
                                parInsDept.Value = deptnum;
                                cmdIns.ExecuteNonQuery();
                            }
                        }
                    }
                }
                // Second pass reuses both commands with new SQL: list each form the organization
                // still has stored links for.
                cmdDepts.CommandText =
                    @"select distinct FORM from CORPDEPTFORM
                      where IDORG = :IDORG";
                cmdDepts.Parameters.Clear();
                cmdDepts.Parameters.AddWithValue("IDORG", idOrg);

                cmdDel.CommandText =
                    @"delete from CORPDEPTFORM
                      where IDORG = :IDORG and FORM = :FORM";
                cmdDel.Parameters.Clear();
                cmdDel.Parameters.AddWithValue("IDORG", idOrg);
                parDelForm = cmdDel.Parameters.Add("FORM", OracleDbType.Int32);
                cmdDel.Prepare();

                // The delete runs while this reader is still open on the same connection.
                using (OracleDataReader dr = cmdDepts.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A null FORM becomes 0 and is checked as column "CC0".
                        int form = dr.IsDBNull(0) ? 0 : dr.GetInt32(0);
                        string column = "CC" + form.ToString();
                        // A stored form with no matching CC column loses all its department links,
                        // even those of departments not in the grid.
                        if (!table.Columns.Contains(column))
                        {
                            parDelForm.Value = form;
                            cmdDel.ExecuteNonQuery();
                        }
                    } //while (dr.Read())
                } //using (OracleDataReader dr...
            }
        }

        /// <summary>
        /// Builds the status grid for one period: rows from LoadDepts and, for each form, an int
        /// status column "CC"+CHARCODE holding a ReportTermState and a long column "CR"+CHARCODE
        /// holding the found CARD code.
        /// </summary>
        public CorpDept.DEPTFORMDataTable GetDeptReps(
            long idOrg, EPeriodType perType, DateTime perDate)
        {
            CorpDept.DEPTFORMDataTable ret = new CorpDept.DEPTFORMDataTable();

            StrIntDict rows;
            StrIntDict columns = new StrIntDict();

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            // Name of the FORM column for this period; when it is not empty the query keeps only
            // forms whose value in that column is positive.
            string postField = reps.GetFormPerFieldByType(perType, perDate);
            
            this.LoadDepts(idOrg, ret, out rows);

            using (OracleConnection conn = DBConnect.NewConnect(null))
            using (OracleCommand cmdReps = conn.CreateCommand())
            {
                StringBuilder sbReps = new StringBuilder();
                // The left joins keep every department/form link even when no CARD or CORPDEPTTERM
                // row matches, so columns 3 to 6 can be null.
                sbReps.Append(
                    @"select df.DEPTNUM as DEPTNUM,
                             df.FORM as FORMCODE,
                             f.CHARCODE as CHARCODE,
                             c.CODE as CARDCODE,
                             c.CRTDATE as CRTDATE,
                             ft.TEMDAY,
                             ft.TERMMON
                      from CORPDEPTFORM df
                      inner join FORM f on f.CODE = df.FORM
                      left outer join CARD c on c.FORM = df.FORM
                                           and c.IDORG = df.IDORG
                                           and c.SRCADDRTYP = 6
                                           and c.SRCRCVPAR = df.DEPTNUM
                                           and c.PERTYPE = :PERTYPE
                                           and c.PERDATE = :PERDATE
                      left outer join CORPDEPTTERM ft on ft.FORM = df.FORM
                                                   and ft.IDORG = df.IDORG
                                                   and ft.PERTYPE = :PERTYPE
                                                   and ft.PERMON = :PERMON
                      where df.IDORG = :IDORG");

                // The field name is joined into the SQL text because a column name cannot be
                // passed as a bind parameter.
                if (!string.IsNullOrEmpty(postField))
                {
                    sbReps.Append(" and f.");
                    sbReps.Append(postField);
                    sbReps.Append(" is not null and f.");
                    sbReps.Append(postField);
                    sbReps.Append(" > 0");
                }
                cmdReps.CommandText = sbReps.ToString();
                cmdReps.Parameters.Clear();
                cmdReps.Parameters.AddWithValue("IDORG", idOrg);
                cmdReps.Parameters.AddWithValue("PERTYPE", (int)perType);
                cmdReps.Parameters.AddWithValue("PERDATE", perDate);
                // PERMON binds only the month, so a deadline stored for that period type and month
                // is used whatever the period's year.
                cmdReps.Parameters.AddWithValue("PERMON", perDate.Month);

                using (OracleDataReader dr = cmdReps.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int formCode = dr.GetInt32(1);
                        string charcode = dr.GetString(2);
                        string temp;
                        int index;
                        int cardCodeIndex = 0;
                        string sdept = dr.IsDBNull(0) ? string.Empty : dr.GetString(0);

                        // Unlike GetDeptsForms, here the columns are keyed by CHARCODE, not by
                        // form code.
                        temp = "CC" + charcode;
                        if (!columns.TryGetValue(temp, out index))
                        {
                            DataColumn da = ret.Columns.Add(temp, typeof(int));
                            da.Caption = charcode;
                            index = da.Ordinal;
                            columns.Add(temp, index);

                            temp = "CR" + charcode;
                            DataColumn da1 = ret.Columns.Add(temp, typeof(long));
                            da1.Caption = temp;
                            cardCodeIndex = da1.Ordinal;
                            columns.Add(temp, cardCodeIndex);

                            // Only the status column gets a default of 0; the CR column stays
                            // DBNull until a card is found.
                            foreach (CorpDept.DEPTFORMRow row in ret)
                            {
                                row[index] = 0;
                            }
                        }
                        else
                        {
                            temp = "CR" + charcode;
                            // CR is always added together with CC, so this lookup normally
                            // succeeds; 0 is only a fallback.
                            if (!columns.TryGetValue(temp, out cardCodeIndex))
                            {
                                cardCodeIndex = 0;
                            }
                        }
                        // Departments not loaded by LoadDepts are skipped, and their cells keep
                        // the default 0.
                        if (rows.ContainsKey(sdept))
                        {
                            CorpDept.DEPTFORMRow row = ret[rows[sdept]];
                            DateTime tempTermDate;
                            ReportTermState rts;

                            // Without a stored day and month the deadline is the last day of the
                            // month after the month of GetLastPeriod, for example 2011-03-15
                            // becomes 2011-03-01, then 2011-05-01, then 2011-04-30.
                            if (dr.IsDBNull(5) || dr.IsDBNull(6))
                            {
                                DateTime ldt = PeriodInfo.GetLastPeriod(perDate, (int)perType);
                                tempTermDate = ldt.AddDays(1 - ldt.Day);
                                tempTermDate = tempTermDate.AddMonths(2);
                                tempTermDate = tempTermDate.AddDays(-1);
                            }
                            else
                            {
                                // The deadline uses the stored month (TERMMON) and day (TEMDAY),
                                // in the next year when that month comes before the period's
                                // month. A stored day that does not exist in that month throws
                                // here and stops the whole grid.
                                tempTermDate = new DateTime(perDate.Year + (dr.GetInt16(6) < perDate.Month ? 1 : 0),
                                                            dr.GetInt16(6),
                                                            dr.GetInt16(5));
                            }

                            // No CARD row matched: the status depends only on whether today's date
                            // is past the deadline.
                            if (dr.IsDBNull(3))
                            {
                                DateTime tt = DateTime.Now;
                                // Only dates are compared, so on the deadline day itself the
                                // status is still NoPost.
                                if (tt.Date > tempTermDate.Date)
                                {
                                    rts = ReportTermState.TermedNoPost;
                                }
                                else
                                {
                                    rts = ReportTermState.NoPost;
                                }
                            }
                            else
                            {
                                if (dr.GetDateTime(4) > tempTermDate)
                                {
                                    rts = ReportTermState.PostedOnTime;
                                }
                                else
                                {
                                    rts = ReportTermState.PostedOnSog;
                                }

                                // The card code is stored only when a card was found, so a null CR
                                // cell means no card.
                                row[cardCodeIndex] = dr.GetInt64(3);
                            }

                            // When the joins give several result rows for one department and form,
                            // the last one read overwrites the cell.
                            row[index] = (int)rts;
                        }
                    } //while (dr.Read())
                } //using (OracleDataReader dr...
            }
            ret.AcceptChanges();
            return ret;
        }

        /// <summary>
        /// Builds the deadline grid: one row per ALL_PERIODS entry, and for each form linked to the
        /// organization the columns F_ (form code), E_ (whether the period applies to the form), D_
        /// (day) and M_ (month) of the deadline.
        /// </summary>
        public CorpDept.DEPTTERMDataTable GetDeptsTerm(long idOrg)
        {
            CorpDept.DEPTTERMDataTable ret = new CorpDept.DEPTTERMDataTable();
            CorpDept.DEPTTERMRow newRow;
            StrIntDict rowIndex = new StrIntDict();
            ZvitInterface.IReps rep = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();

            int i;
            PerDesc pd;
            string postField;
            // Row i matches ALL_PERIODS[i]; the column loop below relies on this order.
            for (i = 0; i < ALL_PERIODS.Length; i++)
            {
                pd = ALL_PERIODS[i];
                postField = rep.GetFormPerFieldByType(pd.PerType, pd.PerDate);
                newRow = ret.NewDEPTTERMRow();
                newRow.PERTYPE = (int)pd.PerType;
                newRow.PERNAME = ZvitInterface.PeriodInfo.GetPeriodAnsiName(pd.PerDate, pd.PerType, false);
                newRow.PERMON = pd.PerMon;
                ret.Rows.Add(newRow);
                // Each period must give a distinct field name, or Add throws; the map turns a
                // period field name back into its row.
                rowIndex.Add(postField, i);
            }

            OracleParameter parFormCode, parFormDate;
            DateTime yearBegin;
            DateTime tempDate;
            using (OracleConnection conn = DBConnect.NewConnect(null))
            using (OracleCommand cmdForms = conn.CreateCommand())
            using (OracleCommand cmdDept = conn.CreateCommand())
            using (OracleCommand cmdCalform = conn.CreateCommand())
            {
                StrIntDict colIndex = new StrIntDict();

                // A form linked to several departments comes back once per link; the column check
                // below handles only its first result row.
                cmdForms.CommandText =
                    @"select df.FORM as FROMCODE,
                             f.CHARCODE as CHARCODE,
                             f.JAN, f.FEB, f.MAR, f.QUART1,
                             f.APR, f.MAY, f.JUN, f.QUART2, f.HALF1,
                             f.JUL, f.AUG, f.SEP, f.QUART3, f.MONTH9,
                             f.OKT, f.NOV, f.DECEMB, f.QUART4,
                             f.HALF2, f.ISYEAR
                      from CORPDEPTFORM df, FORM f
                      where df.IDORG = :IDORG and df.FORM = f.CODE
                      order by CHARCODE";
                cmdForms.Parameters.Clear();
                cmdForms.Parameters.AddWithValue("IDORG", idOrg);

                cmdDept.CommandText =
                    @"select PERTYPE, PERMON, TEMDAY, TERMMON
                          from CORPDEPTTERM
                          where IDORG = :IDORG and FORM = :FORM";
                cmdDept.Parameters.AddWithValue("IDORG", idOrg);
                parFormCode = cmdDept.Parameters.Add("FORM", OracleDbType.Int32);

                cmdCalform.CommandText =
                    @"select sdate, ptype, pdate
                          from calforms
                          where form = :FORM and pdate >= :PBEG and pdate < :PEND";
                // The calendar query covers the current year, from 1 January up to but not
                // including 1 January of the next year.
                tempDate = DateTime.Now;
                yearBegin = new DateTime(tempDate.Year, 1, 1);
                cmdCalform.Parameters.AddWithValue("PBEG", yearBegin);
                cmdCalform.Parameters.AddWithValue("PEND", yearBegin.AddYears(1));
                parFormDate = cmdCalform.Parameters.Add("FORM", OracleDbType.Int32);
                cmdCalform.Prepare();

                using (OracleDataReader dr = cmdForms.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int formCode = dr.GetInt32(0);
                        string charcode = dr.GetString(1);
                        string temp = "F_" + formCode;
                        // A form that already has its F_ column is a repeat from another
                        // department and is skipped entirely.
                        int index = ret.Columns.IndexOf(temp);
                        if (index < 0)
                        {
                            DataColumn dc2 = ret.Columns.Add(temp, typeof(int));
                            dc2.Caption = charcode;
                            index = dc2.Ordinal;

                            temp = "E_" + formCode;
                            DataColumn dc3 = ret.Columns.Add(temp, typeof(bool));
                            dc3.Caption = charcode;
                            int existIndex = dc3.Ordinal;

                            temp = "D_" + formCode;
                            DataColumn dc4 = ret.Columns.Add(temp, typeof(byte));
                            dc4.Caption = "День";
                            int dayIndex = dc4.Ordinal;

                            temp = "M_" + formCode;
                            DataColumn dc5 = ret.Columns.Add(temp, typeof(byte));
                            dc5.Caption = "Місяць";
                            int monthIndex = dc5.Ordinal;

                            string pf;
                            // ret.Count equals ALL_PERIODS.Length here, so j indexes both in step.
                            for (int j = 0; j < ret.Count; j++)
                            {
                                CorpDept.DEPTTERMRow row = ret[j];
                                pd = ALL_PERIODS[j];
                                row[index] = formCode;
                                pf = rep.GetFormPerFieldByType(pd.PerType, pd.PerDate);
                                // The period field name must be one of the FORM columns selected
                                // above, otherwise GetOrdinal throws.
                                int pfo = dr.GetOrdinal(pf);
                                // The E_ cell is true only when the form's value for that period
                                // is 1 or more; null or 0 gives false.
                                if (dr.IsDBNull(pfo))
                                {
                                    row[existIndex] = false;
                                }
                                else if (dr.GetInt16(pfo) < 1)
                                {
                                    row[existIndex] = false;
                                }
                                else
                                {
                                    row[existIndex] = true;
                                }
                            }

                            parFormCode.Value = formCode;
                            using (OracleDataReader dr1 = cmdDept.ExecuteReader())
                            {
                                while (dr1.Read())
                                {
                                    // Any stored deadline that fails to map, such as a month
                                    // outside 1 to 12 or a period not in rowIndex, throws and is
                                    // skipped by the empty catch.
                                    try
                                    {
                                        if (!dr1.IsDBNull(2) && !dr1.IsDBNull(3))
                                        {
                                            // Enum.Parse accepts any numeric string, even one that
                                            // names no defined member.
                                            EPeriodType eout = (EPeriodType)Enum.Parse(
                                                typeof(EPeriodType), dr1.GetInt32(0).ToString());
                                            // Rebuilt in 2011 so that the lookup key matches the
                                            // keys made from ALL_PERIODS.
                                            DateTime temp1 = new DateTime(2011, dr1.GetInt32(1), 1);
                                            pf = rep.GetFormPerFieldByType(eout, temp1);
                                            CorpDept.DEPTTERMRow row = ret[rowIndex[pf]];
                                            row[dayIndex] = dr1.GetByte(2);
                                            row[monthIndex] = dr1.GetByte(3);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                } //while (dr1.Read())
                            } //using (OracleDataReader dr1...

                            // Calendar deadlines from calforms fill the same D_ and M_ cells for
                            // the current year.
                            parFormDate.Value = formCode;
                            using (OracleDataReader dr1 = cmdCalform.ExecuteReader())
                            {
                                while (dr1.Read())
                                {
                                    try
                                    {
                                        if (!dr1.IsDBNull(0) && !dr1.IsDBNull(1) && !dr1.IsDBNull(2))
                                        {
                                            EPeriodType eout = (EPeriodType)Enum.Parse(
                                                typeof(EPeriodType), dr1.GetInt32(1).ToString());
                                            DateTime temp3 = dr1.GetDateTime(2);
                                            // Only the month of the period date is kept, so the
                                            // row is found by period type and month, with 2011 as
                                            // the year.
                                            pf = rep.GetFormPerFieldByType(eout, new DateTime(2011, temp3.Month, 1));
                                            CorpDept.DEPTTERMRow row = ret[rowIndex[pf]];
                                            // Stored department deadlines read above take
                                            // precedence; the calendar date only fills cells that
                                            // are still empty.
                                            if(row.IsNull(dayIndex) || row.IsNull(monthIndex))
                                            {
                                                tempDate = dr1.GetDateTime(0); ;
                                                row[dayIndex] = tempDate.Day;
                                                row[monthIndex] = tempDate.Month;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                } //while (dr1.Read())
                            } //using (OracleDataReader dr1...

                        } //if (index < 0)
                    } //while (dr.Read())
                } //using (OracleDataReader dr...
            }
            CorpDept.DEPTTERMRow tempRow;
            // Any pair still empty gets the last day of the month after PERMON, computed in 2011:
            // PERMON 1 gives 28 February, PERMON 12 gives 31 January.
            for (i = 0; i < ret.Count; i++)
            {
                tempRow = ret[i];
                DateTime tempTermDate = new DateTime(2011, (int)tempRow.PERMON, 1);
                tempDate = tempTermDate.AddMonths(2);
                tempTermDate = tempDate.AddDays(-1);
                foreach (DataColumn dc in ret.Columns)
                {
                    if (dc.ColumnName.StartsWith("M_") || dc.ColumnName.StartsWith("D_"))
                    {
                        if (tempRow.IsNull(dc.Ordinal))
                        {
                            string temp = dc.ColumnName;
                            // Removing the first letter turns "D_15" or "M_15" into "_15", so both
                            // cells of the pair are set even if only one was empty.
                            temp = temp.Remove(0, 1);
                            tempRow["M" + temp] = tempTermDate.Month;
                            tempRow["D" + temp] = tempTermDate.Day;
                        }
                    }
                }
            }
            // The returned grid has every D_ and M_ cell filled and no pending row changes.
            ret.AcceptChanges();
            return ret;
        }

        /// <summary>
        /// Replaces all stored deadlines of the organization with the grid's contents: one delete,
        /// then one insert for each period row and form whose E_ cell is true and whose day and
        /// month are both set.
        /// </summary>
        public void SaveDeptsTerm(long idOrg, CorpDept.DEPTTERMDataTable table)
        {
            using (OracleConnection conn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmdDel = conn.CreateCommand())
                {
                    cmdDel.CommandText =
                        @"delete from CORPDEPTTERM where IDORG = :IDORG";
                    cmdDel.Parameters.AddWithValue("IDORG", idOrg);
                    // The delete runs first and on its own, so the organization keeps no deadlines
                    // if an insert then fails.
                    cmdDel.ExecuteNonQuery();
                } //using (OracleCommand cmdDel...

                using (OracleCommand cmdIns = conn.CreateCommand())
                {
                    cmdIns.CommandText =
                        @"insert into CORPDEPTTERM
                      (IDORG, FORM, PERTYPE, PERMON, TEMDAY, TERMMON)
                      values
                      (:IDORG, :FORM, :PERTYPE, :PERMON, :TEMDAY, :TERMMON)";
                    cmdIns.Parameters.AddWithValue("IDORG", idOrg);
                    OracleParameter parInsFormCode = cmdIns.Parameters.Add("FORM", OracleDbType.Int32);
                    OracleParameter parInsPErType = cmdIns.Parameters.Add("PERTYPE", OracleDbType.Int32);
                    OracleParameter parInsPerMon = cmdIns.Parameters.Add("PERMON", OracleDbType.Byte);
                    OracleParameter parInsTemDay = cmdIns.Parameters.Add("TEMDAY", OracleDbType.Byte);
                    OracleParameter parInsTermMon = cmdIns.Parameters.Add("TERMMON", OracleDbType.Byte);

                    foreach (CorpDept.DEPTTERMRow dr in table)
                    {
                        // Period type and month are set once per row and shared by all form
                        // inserts of that row.
                        parInsPErType.Value = dr.PERTYPE;
                        parInsPerMon.Value = dr.PERMON;
                        foreach (DataColumn dc1 in table.Columns)
                        {
                            // The cast needs a non-null bool in every E_ cell; GetDeptsTerm sets
                            // each of them.
                            if (dc1.ColumnName.StartsWith("E_") && (bool)dr[dc1])
                            {
                                // The suffix after "E_" is the form code, also used to find the D_
                                // and M_ columns of the same form.
                                string colcode = dc1.ColumnName.Substring(2);
                                // For a grid from GetDeptsTerm every pair is filled, so computed
                                // default deadlines are written as well.
                                if (!dr.IsNull("M_" + colcode) && !dr.IsNull("D_" + colcode))
                                {
                                    parInsFormCode.Value = Convert.ToInt32(colcode);
                                    parInsTemDay.Value = Convert.ToInt32(dr["D_" + colcode]);
                                    parInsTermMon.Value = Convert.ToInt32(dr["M_" + colcode]);
                                    cmdIns.ExecuteNonQuery();
                                }
                            }
                        }
                    } //foreach (CorpDept.DEPTTERMRow dr...
                } //using (OracleCommand cmdIns...
            }
        }
    }
}
