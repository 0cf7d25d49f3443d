/*
 * Serves a person's record card to remote callers. It reads and writes PHYSPERSONS rows, together
 * with the person's history snapshots in ZRPLICHISTORY, addresses, category records, bank
 * accounts, post periods, photo and stored PDF calculation papers. Most methods open their own
 * connection through DB.NewConnect, build SQL with named colon parameters, and then either load a
 * reader into a typed table or run one command. Writes other than AddLicSchet, AddCalcPaperPDF and
 * DeleteCalcPaperPDF run in a transaction from DB.BeginTrans, which is committed or rolled back
 * within the same call. No state is kept between calls, but the dependent rows refer to a person
 * by the PHYSPERSONS CODE that AddLicSchet returns. SQL branches on DB.DbKind: Oracle gets "into
 * :CODE" and an output parameter, and Npgsql gets lower-case quoted column names; the class
 * derives from MarshalByRefObject, so remoting callers reach it through a proxy.
 */
using MELVILIA.Config;
using static PayData.HB;
using static PayData.LicSchet;
using PayInterface.Units;
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using ZvData;
using ZvitServerData;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Листок обліку.
    /// </summary>
    internal class PayLicSchets : MarshalByRefObject, PayInterface.IPayLicSchets
    {
        /// <summary>
        /// Отримати дані Листка обліку.
        /// </summary>
        public LICSCHETDataTable GetLicSchets(long firm, int depart, long idpers)
        {
            // The query also returns three address strings and the latest account. ADDRPROP,
            // ADDRLIVE and ADDRNAR take MAX(adr_str) over the person's ZRPPHYSPERSADR rows with
            // addrtype 1, 2 and 3. With two rows of one type, the greater string wins; with none,
            // the column is NULL. ACCOUNT and IDACCOUNT come from the person's ZRPLICACCOUNT row
            // with the highest CODE. For example, account rows with codes 10 and 14 give row 14.
            LICSCHETDataTable dataTable = new LICSCHETDataTable();

            // Builds one row per person of the organization bound to :FIRM and skips rows whose
            // NOTUSED is 1. A NULL NOTUSED is kept by the explicit IS NULL test, because NULL<>1
            // is not true in SQL. Every lookup is a LEFT JOIN, so a person with an empty or
            // unknown SPSOST, POST, RANK and so on still appears, with NULL names and sums. The
            // two format slots receive the quoted column names shared and dateadd: lower case for
            // Npgsql and upper case otherwise. A quoted identifier is matched case-sensitively, so
            // the spelling must match the stored name exactly.
            string queryStr = string.Format(@"SELECT P.CODE, P.IDORG, P.NUM, P.NAME, P.SEX, P.DOCCODE, P.SERDOC,
                P.NUMDOC, P.VYDDOC, P.DATEDOC, P.NUMTEL, P.ADDR, P.BIRTHDATE, P.""{0}"", 
                P.WOFEE, P.TAXINSPNUM, P.WORKBOOK, P.""{1}"", P.DATEEND, P.NOTUSED, P.SPFU, 
                P.SPD, P.NRC, P.NEWRM, P.DRFO, P.EMAIL, P.MOBTEL, P.USEMOB, P.EDRPOU, P.DEPID, P.LASTNAME, 
                P.FIRSTNAME, P.MIDDLENAME, P.UKR_GROMAD, P.TN, P.NAMER, P.NAMED, P.SALARY, 
                P.SPSOST, P.POST, P.GRAPHIC, P.NPENS, P.DT_PENS, P.STSTRAX, P.INVALID, 
                P.ACCEXPENSES, P.RISEMINZP, P.CATPENS, P.RANK, P.TITLE, P.QUALIF, P.DIFF, P.PROFY, P.PAYNPP, P.DT_RECALC, 
                P.NOTINDEXING, P.PRIVCHRN, P.PRIVDOX, P.RNSTRAX, P.CDVO, P.DT_EDIT, 
                CASE WHEN P.SEX = 0 THEN 'чоловіча' WHEN P.SEX = 1 THEN 'жіноча' ELSE '' END AS SEXNAME, 
                S.NUM AS SPSOSTNUM,S.SS_TYPE AS SPSOSTTYPE, S.NAME AS SPSOSTNAME, G.NUM AS GRAPHICNUM, G.NAME AS GRAPHICNAME, 
                D.NUM AS DEPNUM, D.NAME AS DEPNAME, PS.NUM AS POSTNUM, PS.NAME AS POSTNAME,
                SC.NUM AS ACCEXPENSESNUM, SC.NAME AS ACCEXPENSESNAME, 
                R.NUM AS RANKNUM, R.NAME AS RANKNAME, R.RSUM AS RANKSUM, 
                T.NUM AS TITLENUM, T.NAME AS TITLENAME, T.RSUM AS TITLESUM, 
                QF.NUM AS QUALIFNUM, QF.NAME AS QUALIFNAME, QF.RSUM AS QUALIFSUM, 
                DF.NUM AS DIFFNUM, DF.NAME AS DIFFNAME, DF.RSUM AS DIFFSUM, 
                PF.NUM AS PROFYNUM, PF.NAME AS PROFYNAME, PF.RSUM AS PROFYSUM, 
                V.CHARCODE AS CDVOCHAR, V.NAME AS CDVONAME,  
                ( select MAX (ADR.adr_str) from ZRPPHYSPERSADR ADR where p.code =  ADR.IDPERS and ADR.addrtype = 1) as ADDRPROP,
                ( select MAX (ADR.adr_str) from ZRPPHYSPERSADR ADR where p.code =  ADR.IDPERS and ADR.addrtype = 2) as ADDRLIVE,
                ( select MAX (ADR.adr_str) from ZRPPHYSPERSADR ADR where p.code =  ADR.IDPERS and ADR.addrtype = 3) as ADDRNAR,
                P.PROFNAME, P.PROFZKPP, P.PROFKP,
                P.NAKAZPR, P.DATEPR, P.NAKAZZV, P.DATEZV, P.REASONSZV, P.UNIQEDR,
                acc.ACCOUNT ACCOUNT, acc.IDACCOUNT IDACCOUNT
                FROM PHYSPERSONS P 
                     LEFT JOIN ZRPHBSPSOST S ON (P.SPSOST = S.CODE) 
                     LEFT JOIN ZRPHBGRAPHIC G ON (P.GRAPHIC = G.CODE) 
                     LEFT JOIN HBDEPART D ON (P.DEPID = D.CODE) 
                     LEFT JOIN ZRPHBPOST PS ON (P.POST = PS.CODE) 
                     LEFT JOIN ZRPHBRANK R ON (P.RANK = R.CODE) 
                     LEFT JOIN ZRPHBTITLE T ON (P.TITLE = T.CODE) 
                     LEFT JOIN ZRPVO V ON (P.CDVO = V.CODE) 
                     LEFT JOIN ZRPHBQUALIF QF ON (P.QUALIF = QF.CODE) 
                     LEFT JOIN ZRPHBDIFF DF ON (P.DIFF = DF.CODE) 
                     LEFT JOIN ZRPHBPROFY PF ON (P.PROFY = PF.CODE) 
                     LEFT JOIN ZRPHBSCHET SC ON (P.ACCEXPENSES = SC.CODE)
                     left join (select ACCOUNT ACCOUNT, CODE IDACCOUNT, IDPERS from zrplicaccount t where code in(
                     select MAX(code) from zrplicaccount where IDPERS = t.IDPERS)) acc on acc.IDPERS = P.CODE
                WHERE P.IDORG = :FIRM AND (P.NOTUSED<>1 OR P.NOTUSED IS NULL) ", ZvData.DB.DbKind == RDBMS.Npgsql ? "shared" : "SHARED", ZvData.DB.DbKind == RDBMS.Npgsql ? "dateadd" : "DATEADD");

            // Zero or a negative department means no department filter. The int is written into
            // the text as digits rather than bound as a parameter. For example, depart 7 appends
            // "AND P.DEPID = 7".
            if (depart > 0)
            {
                queryStr = queryStr + "  AND P.DEPID = " + depart.ToString();
            }

            // Zero or less returns every matching person. A positive idpers narrows the result to
            // that one CODE, so the table holds at most one row.
            if (idpers > 0)
            {
                queryStr = queryStr + "  AND P.CODE = " + idpers.ToString();
            }

            // Rows come back sorted by TN. The ORDER BY has to be appended after every optional
            // AND condition, or the text would no longer be valid SQL.
            queryStr = queryStr + " ORDER BY P.TN";

            // The builder only carries the finished text into CommandText. Nothing else is
            // appended to it.
            StringBuilder sb = new StringBuilder();

            // Connection and command are disposed when the block ends, including when the query
            // throws, so no connection stays open after the call.
            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                sb.Append(queryStr);
                // FIRM is the only bound parameter in this query. The department and person
                // filters are already part of the text.
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // A failure while loading is logged under "GetLicSchets" and passed on to the
                    // caller.
                    try
                    {
                        // Load reads the whole result into the typed table before the reader is
                        // closed. Values land under the column aliases given in the SELECT, such
                        // as SPSOSTNAME or RANKSUM.
                        dataTable.Load(reader);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("GetLicSchets", ex);
                        throw;
                    }
                }
            }
            // The table is returned filled, or empty when no active person of the organization
            // matches the filters.
            return dataTable;
        }
        /// <summary>
        /// Отримати дані адреси особи.
        /// </summary>
        public LICSCHETADDRDataTable GetLicSchetsAddr(long idpers)
        {
            // Holds one row per address record of the person, each with its ADDRTYPE and the
            // lookup codes of its parts. The composed ADR_STR string is not selected here.
            LICSCHETADDRDataTable dataTable = new LICSCHETADDRDataTable();

            string queryStr = string.Empty;

            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                // Returns every address type of the person. The query has no ORDER BY, so the row
                // order is whatever the database returns. An unknown idpers gives an empty table.
                queryStr = @"SELECT CODE, IDPERS, ADDRTYPE, COUNTRY, ZIP, REGION, AREA,
                             LOCALITY, DISTRICT, STREET, STREETCAT, BUILDNUM,
                             BUILDLETTER, CORPSNUM, APARTNUM, ADDADDR, APARTTYPE
                        FROM ZRPPHYSPERSADR
                        WHERE IDPERS = :IDPERS";

                sb.Append(queryStr);
                DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // There is no try block here, so a failure while loading reaches the caller
                    // without being logged.
                    dataTable.Load(reader);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Отримати наменування для адреси.
        /// </summary>
        public ADDRNAMEDataTable GetAddrName(long country, long region, long area, long locality,
                                long district, long street, long streetcat)
        {
            // Result rows have three columns: ID gives the level (1 country, 2 region, 3 area, 4
            // locality, 5 district, 6 street, 7 street category), NUM holds the number as text,
            // and NAME holds the name.
            ADDRNAMEDataTable dataTable = new ADDRNAMEDataTable();
            string queryStr = string.Empty;

            // Casting NUM to text gives every UNION ALL branch the same column type. The default
            // CAST to VARCHAR(50) is replaced by TO_CHAR on Oracle and by CAST AS TEXT on Npgsql.
            string strNum = "CAST(NUM AS VARCHAR(50))";

            if (ZvData.DB.DbKind == RDBMS.Oracle)
            {
                strNum = "TO_CHAR(NUM)";
            }
            else
            if (ZvData.DB.DbKind == RDBMS.Npgsql)
            {
                strNum = "CAST(NUM AS TEXT)";
            }

            // A code of zero or less leaves its level out. Each positive code adds one SELECT
            // against that level's lookup table, with the code written into the text as digits.
            if (country > 0)
            {
            queryStr = string.Format(@"SELECT 1 ID, {0}, NAME FROM HBCOUNTRY WHERE CODE = {1}", strNum, country);
            }

            if (region > 0)
            {
                // The separator is added only when an earlier level already produced a SELECT, so
                // the text never starts with UNION ALL. The same check repeats for each later
                // level.
                if (!string.IsNullOrEmpty(queryStr))
                {
                    queryStr += " \nUNION ALL\n ";
                }
                queryStr += string.Format(@"SELECT 2 ID, {0}, NAME FROM HBREGION WHERE CODE = {1}", strNum, region);
            }

            if (area > 0)
            {
                if (!string.IsNullOrEmpty(queryStr))
                {
                    queryStr += " \nUNION ALL\n ";
                }
                queryStr += string.Format(@"SELECT 3 ID, {0}, NAME FROM HBAREA WHERE CODE = {1}", strNum, area);
            }

            if (locality > 0)
            {
                if (!string.IsNullOrEmpty(queryStr))
                {
                    queryStr += " \nUNION ALL\n ";
                }
                queryStr += string.Format(@"SELECT 4 ID, {0}, NAME FROM HBLOCALITY WHERE CODE = {1}", strNum, locality);
            }

            if (district > 0)
            {
                if (!string.IsNullOrEmpty(queryStr))
                {
                    queryStr += " \nUNION ALL\n ";
                }
                queryStr += string.Format(@"SELECT 5 ID, {0}, NAME FROM HBDISTRICT WHERE CODE = {1}", strNum, district);
            }

            if (street > 0)
            {
                if (!string.IsNullOrEmpty(queryStr))
                {
                    queryStr += " \nUNION ALL\n ";
                }
                // Example: country 5, region 0 and street 12 give two branches, "SELECT 1 ID …
                // WHERE CODE = 5" UNION ALL "SELECT 6 ID … WHERE CODE = 12". The caller then gets
                // rows with ID 1 and 6. A code with no match in its table simply yields no row for
                // that level.
                queryStr += string.Format(@"SELECT 6 ID, {0}, NAME FROM HBSTREET WHERE CODE = {1}", strNum, street);
            }

            if (streetcat > 0)
            {
                if (!string.IsNullOrEmpty(queryStr))
                {
                    queryStr += " \nUNION ALL\n ";
                }
                queryStr += string.Format(@"SELECT 7 ID, {0}, NAME FROM HBSTREETCAT WHERE CODE = {1}", strNum, streetcat);
            }

            // When every code is zero or less, no SQL was built. The empty table is then returned
            // without opening a connection.
            if (string.IsNullOrEmpty(queryStr)) return dataTable;

            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                sb.Append(queryStr);

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // The order of the UNION ALL rows is not fixed by the query, so callers tell
                    // the levels apart by ID.
                    dataTable.Load(reader);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Отримати історію змін Листка обліку.
        /// </summary>
        public LICSCHETDataTable GetLicHistory(long firm, DateTime dt_rp, int depart, long idpers)
        {
            // Fills the same typed table as GetLicSchets. DT_RP is aliased as DT_RECALC, and the
            // history DT_BEG and DT_END become the dateadd and DATEEND columns, so one snapshot
            // row reads like a record-card row.
            LICSCHETDataTable dataTable = new LICSCHETDataTable();

            // The person key is named CODE only when a period is given, matching GetLicSchets.
            // With DateTime.MinValue the column keeps the name IDPERS, so code that reads CODE
            // sees it only in the single-period case.
            string queryStr = "SELECT H.IDPERS";

            if (dt_rp != DateTime.MinValue)
            {
                queryStr += " AS CODE";
            }

            // For TN, NUM and the three name parts, a NULL in the snapshot falls back to the
            // current PHYSPERSONS value. NAME is built only from snapshot parts: all three joined
            // by spaces, or last and first name when the middle name is NULL, or the last name
            // alone. The CASE has no ELSE, so a NULL last name gives a NULL NAME. For example,
            // LASTNAME 'A', FIRSTNAME 'B' and MIDDLENAME NULL give 'A B'.
            queryStr += string.Format(@", P.IDORG, H.DT_RP AS DT_RECALC, H.DT_EDIT, H.SEX, H.NUMTEL, H.WOFEE, 
                CASE WHEN H.TN IS NULL THEN P.TN ELSE H.TN END AS TN, 
                CASE WHEN H.NUM IS NULL THEN P.NUM ELSE H.NUM END AS NUM, 
                CASE WHEN H.LASTNAME IS NULL THEN P.LASTNAME ELSE H.LASTNAME END AS LASTNAME, 
                CASE WHEN H.FIRSTNAME IS NULL THEN P.FIRSTNAME ELSE H.FIRSTNAME END AS FIRSTNAME, 
                CASE WHEN H.MIDDLENAME IS NULL THEN P.MIDDLENAME ELSE H.MIDDLENAME END AS MIDDLENAME, 
                CASE WHEN H.LASTNAME is not null and H.FIRSTNAME is not null and H.MIDDLENAME is not null THEN H.LASTNAME || ' ' || H.FIRSTNAME || ' ' || H.MIDDLENAME 
                     WHEN H.LASTNAME is not null and H.FIRSTNAME is not null THEN H.LASTNAME || ' ' || H.FIRSTNAME 
                     WHEN H.LASTNAME is not null THEN H.LASTNAME END AS NAME, 
                P.DOCCODE, P.SERDOC, P.NUMDOC, 
                P.VYDDOC, P.DATEDOC, P.BIRTHDATE, P.""{0}"", P.NOTUSED, P.NPENS, P.DT_PENS, P.TITLE, P.QUALIF, P.DIFF, P.PROFY, P.PAYNPP, 
                H.DT_BEG AS ""{1}"", 
                H.DT_END AS DATEEND, 
                H.TAXINSPNUM, H.WORKBOOK, H.SPFU, H.SPD, H.NRC, H.EMAIL, H.MOBTEL, H.EDRPOU, H.DEPID,
                H.UKR_GROMAD, H.SALARY, H.SPSOST, H.POST, H.GRAPHIC, H.STSTRAX, H.INVALID, H.ACCEXPENSES, 
                H.RISEMINZP, H.CATPENS, H.RANK, H.NOTINDEXING, H.PRIVDOX, H.PRIVCHRN, H.RNSTRAX, H.CDVO, 
                CASE WHEN H.SEX = 0 THEN 'чоловіча' WHEN H.SEX = 1 THEN 'жіноча' ELSE '' END AS SEXNAME, 
                S.NUM AS SPSOSTNUM,S.SS_TYPE AS SPSOSTTYPE, S.NAME AS SPSOSTNAME, G.NUM AS GRAPHICNUM, G.NAME AS GRAPHICNAME, 
                D.NUM AS DEPNUM, D.NAME AS DEPNAME, PS.NUM AS POSTNUM, PS.NAME AS POSTNAME, 
                SC.NUM AS ACCEXPENSESNUM, SC.NAME AS ACCEXPENSESNAME, 
                R.NUM AS RANKNUM, R.NAME AS RANKNAME, R.RSUM AS RANKSUM, 
                T.NUM AS TITLENUM, T.NAME AS TITLENAME, T.RSUM AS TITLESUM, 
                QF.NUM AS QUALIFNUM, QF.NAME AS QUALIFNAME, QF.RSUM AS QUALIFSUM, 
                DF.NUM AS DIFFNUM, DF.NAME AS DIFFNAME, DF.RSUM AS DIFFSUM, 
                PF.NUM AS PROFYNUM, PF.NAME AS PROFYNAME, PF.RSUM AS PROFYSUM, 
                V.CHARCODE AS CDVOCHAR, V.NAME AS CDVONAME, 
                ( select MAX (ADR.adr_str) from ZRPPHYSPERSADR ADR where p.code =  ADR.IDPERS and ADR.addrtype = 1) as ADDRPROP,
                ( select MAX (ADR.adr_str) from ZRPPHYSPERSADR ADR where p.code =  ADR.IDPERS and ADR.addrtype = 2) as ADDRLIVE,
                ( select MAX (ADR.adr_str) from ZRPPHYSPERSADR ADR where p.code =  ADR.IDPERS and ADR.addrtype = 3) as ADDRNAR,
                H.PROFNAME, H.PROFZKPP, H.PROFKP, 
                H.NAKAZPR, H.DATEPR, H.NAKAZZV, H.DATEZV, H.REASONSZV, H.UNIQEDR,
                acc.ACCOUNT ACCOUNT, acc.IDACCOUNT IDACCOUNT
                FROM PHYSPERSONS P, ZRPLICHISTORY H 
                     LEFT JOIN ZRPHBSPSOST S ON (H.SPSOST = S.CODE) 
                     LEFT JOIN ZRPHBGRAPHIC G ON (H.GRAPHIC = G.CODE) 
                     LEFT JOIN HBDEPART D ON (H.DEPID = D.CODE) 
                     LEFT JOIN ZRPHBPOST PS ON (H.POST = PS.CODE) 
                     LEFT JOIN ZRPHBRANK R ON (H.RANK = R.CODE) 
                     LEFT JOIN ZRPHBTITLE T ON (H.TITLE = T.CODE) 
                     LEFT JOIN ZRPVO V ON (H.CDVO = V.CODE) 
                     LEFT JOIN ZRPHBQUALIF QF ON (H.QUALIF = QF.CODE) 
                     LEFT JOIN ZRPHBDIFF DF ON (H.DIFF = DF.CODE) 
                     LEFT JOIN ZRPHBPROFY PF ON (H.PROFY = PF.CODE) 
                     LEFT JOIN ZRPHBSCHET SC ON (H.ACCEXPENSES = SC.CODE)
                     left join (select ACCOUNT ACCOUNT, CODE IDACCOUNT, IDPERS from zrplicaccount t where code in(
                     select MAX(code) from zrplicaccount where IDPERS = t.IDPERS)) acc on acc.IDPERS = H.IDPERS
                WHERE P.IDORG = :FIRM AND P.CODE = H.IDPERS AND (P.NOTUSED<>1 OR P.NOTUSED IS NULL) ", ZvData.DB.DbKind == RDBMS.Npgsql ? "shared" : "SHARED", ZvData.DB.DbKind == RDBMS.Npgsql ? "dateadd" : "DATEADD");

            // Without this condition, every snapshot of the organization's active persons is
            // returned, so a person with several periods appears several times. With it, only the
            // snapshot whose DT_RP equals dt_rp exactly, time included, is returned.
            if (dt_rp != DateTime.MinValue) {queryStr += "  AND H.DT_RP = :DT_RP";
            }

            // The department filter tests the department stored in the snapshot (H.DEPID), not the
            // current one. A person who later moved therefore still appears under the old
            // department for old periods.
            if (depart > 0)
            {
                queryStr = queryStr + "  AND H.DEPID = " + depart.ToString();
            }

            // A positive idpers keeps only that person's snapshots. Lookup names are resolved
            // through the snapshot's own codes (H.SPSOST, H.POST and so on). Document data, TITLE,
            // QUALIF, DIFF, PROFY and the three address strings are read from the current
            // PHYSPERSONS row instead.
            if (idpers > 0)
            {
                queryStr = queryStr + "  AND H.IDPERS = " + idpers.ToString();
            }

            // Sorting uses the raw snapshot column H.TN, not the fallback shown in the TN column.
            // A snapshot with a NULL TN therefore sorts by that NULL.
            queryStr = queryStr + " ORDER BY H.TN";

            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                sb.Append(queryStr);
                // FIRM is always bound, while DT_RP is bound only when its condition was added.
                // This keeps the parameter list in step with the placeholders in the text.
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                if (dt_rp != DateTime.MinValue) {DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp; }

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // A failure while loading is passed on to the caller.
                    try
                    {
                        dataTable.Load(reader);
                    }
                    catch (Exception ex)
                    {
                        string s= ex.Message;
                        throw;
                    }
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Перелік записів у таблиці історії
        /// </summary>
        public LICHISTORYDataTable GetLicHistory(long firm)
        {
            // The query aggregates without GROUP BY, so the result always has exactly one row. CNT
            // is the number of snapshots of the organization's persons, and DT_BEG and DT_END are
            // the earliest and latest DT_RP. With no snapshots, CNT is 0 and both dates are NULL.
            // There is no NOTUSED test here, so snapshots of persons flagged 1 are counted too.
            LICHISTORYDataTable dataTable = new LICHISTORYDataTable();

            string queryStr = @"SELECT COUNT(*) CNT, MIN(DT_RP) DT_BEG, MAX(DT_RP) DT_END
                        FROM ZRPLICHISTORY H
                        INNER JOIN PHYSPERSONS P ON H.IDPERS = P.CODE
                        WHERE P.IDORG = :FIRM";

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                cmd.CommandText = queryStr;
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    dataTable.Load(reader);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Returns CODE and TN of the organization's persons whose NUM equals sINN and whose
        /// DATEEND is set and strictly earlier than period. NOTUSED 1 rows are skipped, and the
        /// rows are ordered by TN. A person with no DATEEND is never returned. The result is an
        /// untyped DataTable whose two columns come straight from the reader.
        /// </summary>
        public DataTable GetHistoryTn(long firm, string sINN, DateTime period)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                sb.Append(@"SELECT CODE, TN FROM PHYSPERSONS
                      WHERE (NOTUSED<>1 OR NOTUSED IS NULL) AND IDORG = :FIRM
                        AND NUM = :NUM
                        AND DATEEND IS NOT NULL
                        AND DATEEND < :PERIOD
                      ORDER BY TN");

                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                DB.AddParam(cmd, "NUM", DbType.String).Value = sINN;
                DB.AddParam(cmd, "PERIOD", DbType.Date).Value = period;

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            return dt;
        }
        /// <summary>
        /// Перелік записів у таблиці категорій
        /// </summary>
        public LICCATCHDataTable GetCatCh(long firm, long idpers)
        {
            // Category rows are returned only for the firm's persons whose NOTUSED is not 1. The
            // comma join with P.CODE = C.IDPERS drops category rows whose person row is missing.
            LICCATCHDataTable dataTable = new LICCATCHDataTable();

            string queryStr = @"SELECT C.CODE, C.IDPERS, C.CATEGORY, C.SERDOC, 
                            C.NUMDOC, C.VYDDOC, C.DT_BEG
                            FROM PHYSPERSONS P, ZRPLICCATCH C
                            WHERE (P.NOTUSED<>1 OR P.NOTUSED IS NULL) 
                            AND P.IDORG = :FIRM AND P.CODE = C.IDPERS";

            // A positive idpers limits the rows to that person. Otherwise every category row of
            // the organization comes back, in no stated order.
            if (idpers > 0)
            {
                queryStr = queryStr + "  AND C.IDPERS = " + idpers.ToString();
            }

            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                sb.Append(queryStr);
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    dataTable.Load(reader);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Додати запис у таблицю категорій
        /// </summary>
        public int AddCatCh(long idpers, short category, string serdoc, string numdoc, string vyddoc, DateTime dt_beg)
        {
            // code stays 0 unless the insert returns a key, so 0 is what a caller gets when no key
            // came back.
            long code = 0;

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    // The transaction begins inside the try, so a failure in the insert or the
                    // commit reaches the rollback in the catch. trans is declared outside the try
                    // so the catch can see it.
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // The text ends with "returning CODE". On Oracle this clause is completed
                        // with "into :CODE", which is filled through an output parameter added
                        // just before execution.
                        cmd.CommandText = @"INSERT INTO ZRPLICCATCH (IDPERS, CATEGORY, SERDOC, NUMDOC, VYDDOC, DT_BEG)
                          VALUES (:IDPERS, :CATEGORY, :SERDOC, :NUMDOC, :VYDDOC, :DT_BEG) returning CODE";

                        if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        ZvData.DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        ZvData.DB.AddParam(cmd, "CATEGORY", DbType.Int16).Value = category;
                        Service.AddStringParam(cmd, "SERDOC", serdoc);
                        Service.AddStringParam(cmd, "NUMDOC", numdoc);
                        Service.AddStringParam(cmd, "VYDDOC", vyddoc);
                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);

                        // On other database kinds, the returned CODE arrives as the first column
                        // of the result and is read with ExecuteScalar. A NULL or missing value
                        // leaves code at 0.
                        if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            object val = cmd.ExecuteScalar();
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }
                        else
                        {
                            // The output parameter is added only after all the inputs. Its value
                            // is read back from cmd.Parameters once the statement has run.
                            DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            object val = cmd.Parameters["CODE"].Value;
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }

                    }
                    // The commit runs after the command has been disposed. The key read before the
                    // commit is returned when the commit succeeds.
                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // Any exception ends here: the transaction is rolled back and the method
                    // returns normally instead of throwing. The result is 0 when the insert itself
                    // failed, or the value code held when the commit failed.
                    DB.RollbackTrans(trans);
                    return (int)code;
                }
            }
            // The long key is cast to int on return.
            return (int)code;
        }
        /// <summary>
        /// Додавання запису категорій
        /// </summary>
        public int AddCatCh(LICCATCHDataTable dataTable)
        {
            long code = 0;

            // Only the first row of the table is inserted; any further rows are ignored. An empty
            // table throws here, before the try, so that error reaches the caller. A first row
            // that is not a LICCATCHRow becomes null and fails inside the try instead, ending in
            // the rollback.
            var row = dataTable.Rows[0] as LICCATCHRow;

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Uses the same statement and Oracle handling as the overload with
                        // separate arguments. Only the source of the values differs.
                        cmd.CommandText = @"INSERT INTO ZRPLICCATCH (IDPERS, CATEGORY, SERDOC, NUMDOC, VYDDOC, DT_BEG)
                          VALUES (:IDPERS, :CATEGORY, :SERDOC, :NUMDOC, :VYDDOC, :DT_BEG) returning CODE";

                        if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        ZvData.DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = row.IDPERS;
                        ZvData.DB.AddParam(cmd, "CATEGORY", DbType.Int16).Value = row.CATEGORY;
                        // Each null column of the row is replaced by an empty string or
                        // DateTime.MinValue before binding. Typed-row accessors throw
                        // StrongTypingException when read on DBNull, so the IsXNull checks must
                        // come first.
                        Service.AddStringParam(cmd, "SERDOC", row.IsSERDOCNull() ? string.Empty : row.SERDOC);
                        Service.AddStringParam(cmd, "NUMDOC", row.IsNUMDOCNull() ? string.Empty : row.NUMDOC);                        
                        Service.AddStringParam(cmd, "VYDDOC", row.IsVYDDOCNull() ? string.Empty : row.VYDDOC);
                        Service.AddDateParam(cmd, "DT_BEG", row.IsDT_BEGNull() ? DateTime.MinValue : row.DT_BEG);
                        if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            object val = cmd.ExecuteScalar();
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }
                        else
                        {
                            DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            object val = cmd.Parameters["CODE"].Value;
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }

                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // As in the other overload, a failure is rolled back and the current code is
                    // returned without rethrowing.
                    DB.RollbackTrans(trans);
                    return (int)code;
                }
            }
            return (int)code;
        }
        /// <summary>
        /// Оновлення запису в таблиці категорій
        /// </summary>
        public void UpdCatCh(long idpers, short category, string serdoc, string numdoc, string vyddoc, DateTime dt_beg)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // The WHERE tests only idpers, so every ZRPLICCATCH row of the person gets
                        // the same category, document data and DT_BEG. If no rows match, this is
                        // not an error.
                        cmd.CommandText = @"UPDATE ZRPLICCATCH SET CATEGORY = :CATEGORY,
                            SERDOC = :SERDOC, NUMDOC = :NUMDOC, VYDDOC = :VYDDOC, 
                            DT_BEG = :DT_BEG
                          WHERE idpers = :IDPERS";
                        ZvData.DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        ZvData.DB.AddParam(cmd, "CATEGORY", DbType.Int16).Value = category;
                        Service.AddStringParam(cmd, "SERDOC", serdoc);
                        Service.AddStringParam(cmd, "NUMDOC", numdoc);
                        Service.AddStringParam(cmd, "VYDDOC", vyddoc);
                        Service.AddDateParam(cmd, "DT_BEG", dt_beg);
                        cmd.ExecuteNonQuery();
                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // Any failure is rolled back here, and the caller is not told that nothing was
                    // written.
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Оновлення запису в таблиці категорій
        /// </summary>
        public void UpdCatCh(LICCATCHDataTable dataTable)
        {
            DbTransaction trans = null;

            // Only Rows[0] is used, as in AddCatCh. An empty table throws before the try, so that
            // error reaches the caller.
            var row = dataTable.Rows[0] as LICCATCHRow;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Only the category row that was passed in is updated, selected by its
                        // own CODE.
                        cmd.CommandText = @"UPDATE ZRPLICCATCH SET CATEGORY = :CATEGORY,
                            SERDOC = :SERDOC, NUMDOC = :NUMDOC, VYDDOC = :VYDDOC, 
                            DT_BEG = :DT_BEG
                          WHERE CODE = :CODE AND idpers = :IDPERS";
                        // CODE must be the key of an existing row and IDPERS its person. If they
                        // do not match, no row is selected and the update changes nothing, with no
                        // error.
                        ZvData.DB.AddParam(cmd, "CODE", DbType.Int64).Value = row.CODE;
                        ZvData.DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = row.IDPERS;
                        ZvData.DB.AddParam(cmd, "CATEGORY", DbType.Int16).Value = row.CATEGORY;
                        Service.AddStringParam(cmd, "SERDOC", row.IsSERDOCNull() ? string.Empty : row.SERDOC) ;
                        Service.AddStringParam(cmd, "NUMDOC", row.IsNUMDOCNull() ? string.Empty : row.NUMDOC) ;
                        Service.AddStringParam(cmd, "VYDDOC", row.IsVYDDOCNull() ? string.Empty : row.VYDDOC) ;
                        Service.AddDateParam(cmd, "DT_BEG", row.IsDT_BEGNull()? DateTime.MinValue : row.DT_BEG); ;
                        cmd.ExecuteNonQuery();
                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // A failure is rolled back and not reported, the same as in the other
                    // overload.
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Отримати дані про рах. та банк
        /// </summary>
        public ACCOUNTDataTable GetAccount(long firm, DateTime dt_rp, long idpers)
        {
            ACCOUNTDataTable dataTable = new ACCOUNTDataTable();

            // The comma join with HBBANK keeps only accounts whose BANK code exists in HBBANK, and
            // only for the firm's persons whose NOTUSED is not 1. BANKNUM and BANKNAME come from
            // that bank row.
            string queryStr = @"SELECT A.CODE, A.IDPERS, A.DT_RP, A.BANK, B.NUM as BANKNUM, B.NAME as BANKNAME, 
                                  A.ACCOUNT, A.RSUM, A.RPERCENT
                           FROM PHYSPERSONS P, ZRPLICACCOUNT A, HBBANK B
                           WHERE (P.NOTUSED<>1 OR P.NOTUSED IS NULL) AND P.IDORG = :FIRM AND P.CODE = A.IDPERS AND A.BANK = B.CODE ";

            // DateTime.MinValue means all periods. Any other value must equal DT_RP exactly, time
            // included.
            if (dt_rp != DateTime.MinValue) {queryStr += "  AND A.DT_RP = :DT_RP";
            }

            // A positive idpers limits the rows to one person. Zero or less returns the accounts
            // of the whole organization.
            if (idpers > 0)
            {
                queryStr = queryStr + "  AND A.IDPERS = " + idpers.ToString();
            }

            StringBuilder sb = new StringBuilder();

            using (DbConnection con = DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                sb.Append(queryStr);
                DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                // DT_RP is bound only when its condition is in the text, which keeps placeholders
                // and parameters in step.
                if (dt_rp != DateTime.MinValue) {DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp; }

                cmd.CommandText = sb.ToString();

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    dataTable.Load(reader);
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Додати запис до таблиці даних працівників
        /// </summary>
        public int AddLicSchet(LicSchetItem row)
        {
            // No transaction is used here. The insert runs on its own connection, and any
            // exception, including a failed insert, reaches the caller with no rollback call.
            long code = 0;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // The quoted shared and dateadd columns are filled from parameters named
                    // PSHARED and PDATEADD, not from parameters named after the columns. Every
                    // placeholder in the VALUES list gets a parameter below. The Oracle suffix is
                    // added after the text has been formatted.
                    cmd.CommandText = string.Format(@"INSERT INTO PHYSPERSONS (IDORG, NUM, NAME, SEX, DOCCODE, SERDOC,
                    NUMDOC, VYDDOC, DATEDOC, NUMTEL, ADDR, BIRTHDATE, ""{0}"", WOFEE,
                    TAXINSPNUM, WORKBOOK, ""{1}"", DATEEND, NOTUSED, SPFU, SPD, NRC, NEWRM, DRFO,
                    EMAIL, MOBTEL, USEMOB, EDRPOU, DEPID, LASTNAME, FIRSTNAME, MIDDLENAME,
                    UKR_GROMAD, TN, NAMER, NAMED, SALARY, SPSOST, POST, GRAPHIC, NPENS,
                    DT_PENS, STSTRAX, INVALID, ACCEXPENSES, RISEMINZP, CATPENS, RANK, TITLE,
                    QUALIF, DIFF, PROFY, PAYNPP, DT_RECALC, NOTINDEXING, PRIVCHRN, PRIVDOX, RNSTRAX, CDVO, DT_EDIT, PROFNAME, PROFZKPP, PROFKP,
                    NAKAZPR, DATEPR, NAKAZZV, DATEZV, REASONSZV, UNIQEDR) VALUES (:IDORG, :NUM, :NAME, :SEX, :DOCCODE, :SERDOC,
                    :NUMDOC, :VYDDOC, :DATEDOC, :NUMTEL, :ADDR, :BIRTHDATE, :PSHARED, :WOFEE,
                    :TAXINSPNUM, :WORKBOOK, :PDATEADD, :DATEEND, :NOTUSED, :SPFU, :SPD, :NRC, :NEWRM, :DRFO,
                    :EMAIL, :MOBTEL, :USEMOB, :EDRPOU, :DEPID, :LASTNAME, :FIRSTNAME, :MIDDLENAME,
                    :UKR_GROMAD, :TN, :NAMER, :NAMED, :SALARY, :SPSOST, :POST, :GRAPHIC, :NPENS,
                    :DT_PENS, :STSTRAX, :INVALID, :ACCEXPENSES, :RISEMINZP, :CATPENS, :RANK, :TITLE, :QUALIF, :DIFF, :PROFY,
                   :PAYNPP, :DT_RECALC, :NOTINDEXING, :PRIVCHRN, :PRIVDOX, :RNSTRAX, :CDVO, :DT_EDIT, :PROFNAME, :PROFZKPP, :PROFKP,
                    :NAKAZPR, :DATEPR, :NAKAZZV, :DATEZV, :REASONSZV, :UNIQEDR) returning CODE", ZvData.DB.DbKind == RDBMS.Npgsql ? "shared" : "SHARED", ZvData.DB.DbKind == RDBMS.Npgsql ? "dateadd" : "DATEADD");

                    if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                        cmd.CommandText += " into :CODE";

                    // Lookup codes and option fields of the item are passed as objects through
                    // AddObjParam, one parameter per column.
                    Service.AddObjParam(cmd, "NUM", (object)row.Num);
                    Service.AddObjParam(cmd, "CDVO", (object)row.CdVo);
                    Service.AddObjParam(cmd, "UKR_GROMAD", (object)row.UkrGromad);
                    Service.AddObjParam(cmd, "SPSOST", (object)row.SpSost);
                    Service.AddObjParam(cmd, "POST", (object)row.Post);
                    Service.AddObjParam(cmd, "GRAPHIC", (object)row.Graphic);
                    Service.AddObjParam(cmd, "ACCEXPENSES", (object)row.AccExpenses);
                    Service.AddObjParam(cmd, "RISEMINZP", (object)row.ResizeMinzrp);
                    Service.AddObjParam(cmd, "CATPENS", (object)row.CatPens);
                    Service.AddObjParam(cmd, "RANK", (object)row.Rank);
                    Service.AddObjParam(cmd, "TITLE", (object)row.Title);
                    Service.AddObjParam(cmd, "QUALIF", (object)row.Qalif);
                    Service.AddObjParam(cmd, "DIFF", (object)row.Diff);
                    Service.AddObjParam(cmd, "PROFY", (object)row.Profy);
                    Service.AddObjParam(cmd, "NOTINDEXING", (object)row.NotIndexing);
                    Service.AddObjParam(cmd, "PRIVCHRN", (object)row.PrivChrn);
                    Service.AddObjParam(cmd, "PRIVDOX", (object)row.PrivDox);
                    // Each of these properties is cast to int before AddIntParam binds it.
                    Service.AddIntParam(cmd, "DOCCODE", (int)row.DocCode);
                    Service.AddIntParam(cmd, "PAYNPP", (int)row.PayNpp);
                    Service.AddIntParam(cmd, "PSHARED", (int)row.Shared);
                    Service.AddIntParam(cmd, "WOFEE", (int)row.Wofee);
                    Service.AddIntParam(cmd, "WORKBOOK", (int)row.WorkBook);
                    // NOTUSED is passed through AddParamValue unchanged, without the int cast the
                    // neighbouring flags get.
                    DB.AddParamValue(cmd, "NOTUSED", row.NotUsed);
                    Service.AddIntParam(cmd, "SPFU", (int)row.SPFU);
                    Service.AddIntParam(cmd, "SPD", (int)row.SPD);
                    Service.AddIntParam(cmd, "NRC", (int)row.NRC);
                    Service.AddIntParam(cmd, "NEWRM", (int)row.NEWRM);
                    Service.AddIntParam(cmd, "USEMOB", (int)row.UseMob);
                    Service.AddIntParam(cmd, "DEPID", (int)row.DepID);
                    Service.AddIntParam(cmd, "STSTRAX", (int)row.StStrax);
                    Service.AddStringParam(cmd, "PROFNAME", row.ProfName);
                    Service.AddStringParam(cmd, "PROFZKPP", row.ProfZKPP);
                    Service.AddStringParam(cmd, "PROFKP", row.ProfKP);
                    Service.AddStringParam(cmd, "SERDOC", row.SerDoc);
                    Service.AddStringParam(cmd, "NUMDOC", row.NumDoc);
                    Service.AddStringParam(cmd, "VYDDOC", row.VydDoc);
                    Service.AddStringParam(cmd, "NUMTEL", row.NumTel);
                    Service.AddStringParam(cmd, "ADDR", row.Addr);
                    Service.AddStringParam(cmd, "TAXINSPNUM", row.TaxInspNum);
                    Service.AddStringParam(cmd, "DRFO", row.DRFO);
                    Service.AddStringParam(cmd, "EMAIL", row.EMail);
                    Service.AddStringParam(cmd, "MOBTEL", row.MobTel);
                    Service.AddStringParam(cmd, "EDRPOU", row.EDRPOU);
                    Service.AddStringParam(cmd, "LASTNAME", row.LastName);
                    Service.AddStringParam(cmd, "FIRSTNAME", row.FirstName);
                    Service.AddStringParam(cmd, "MIDDLENAME", row.MiddleName);
                    Service.AddStringParam(cmd, "NAMER", row.NameR);
                    Service.AddStringParam(cmd, "NAMED", row.NameD);
                    Service.AddStringParam(cmd, "NPENS", row.NPens);
                    Service.AddStringParam(cmd, "RNSTRAX", row.RnStrax);
                    Service.AddStringParam(cmd, "NAKAZPR", row.NakazPr);
                    Service.AddStringParam(cmd, "NAKAZZV", row.NakazZv);
                    Service.AddStringParam(cmd, "REASONSZV", row.ReasonsZv);
                    Service.AddStringParam(cmd, "UNIQEDR", row.UNIQEDR);
                    Service.AddDoubleParam(cmd, "SALARY", row.Salary);
                    // Every date field goes through AddDateParam, including PDATEADD for the
                    // quoted dateadd column and DATEEND.
                    Service.AddDateParam(cmd, "DATEDOC", row.DateDoc);
                    Service.AddDateParam(cmd, "BIRTHDATE", row.BirthDate);
                    Service.AddDateParam(cmd, "PDATEADD", row.DateAdd);
                    Service.AddDateParam(cmd, "DATEEND", row.DateEnd);
                    Service.AddDateParam(cmd, "DT_RECALC", row.DtRecalc);
                    Service.AddDateParam(cmd, "DT_PENS", row.DtPens);
                    Service.AddDateParam(cmd, "DATEPR", row.DatePr);
                    Service.AddDateParam(cmd, "DATEZV", row.DateZv);
                    // INVALID is limited to 1 through 9, and any other value is stored as 0. For
                    // example, 12 or -1 become 0, while 3 stays 3.
                    if (row.Invalid < 1 || row.Invalid > 9)
                    { DB.AddParamValue(cmd, "INVALID", 0); }
                    else { DB.AddParamValue(cmd, "INVALID", row.Invalid); }
                    DB.AddParam(cmd, "IDORG", DbType.Int64).Value = row.IdOrg;
                    DB.AddParam(cmd, "NAME", DbType.String).Value = row.Name;
                    DB.AddParam(cmd, "TN", DbType.Int64).Value = row.Tn;
                    // DT_EDIT is always the server clock at insert time, so any edit time held in
                    // the item is not used here.
                    DB.AddParam(cmd, "DT_EDIT", DbType.DateTime).Value = DateTime.Now;
                    DB.AddParam(cmd, "SEX", DbType.Int32).Value = row.Sex;

                    // The key is retrieved along the same two paths as in AddCatCh: ExecuteScalar
                    // on the returned column, or the output parameter on Oracle.
                    if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                    {
                        object val = cmd.ExecuteScalar();
                        if (val != null && val != DBNull.Value)
                        {
                            code = Convert.ToInt64(val);
                        }
                    }
                    else
                    {
                        DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                        cmd.ExecuteNonQuery();

                        object val = cmd.Parameters["CODE"].Value;
                        if (val != null && val != DBNull.Value)
                        {
                            code = Convert.ToInt64(val);
                        }
                    }
                }
            }
            // Returns the new CODE as int, or 0 when the database returned no value. This key is
            // what the address, account, category, post and history methods take as idpers or as
            // the item Code.
            return (int)code;
        }
        /// <summary>
        /// Оновлення запису в таблиці даних працівників
        /// </summary>
        public void UpdLicSchetPrivdox(DateTime date)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // The outer UPDATE has no WHERE, so privdox is recomputed for every
                        // physpersons row across all organizations. For each person, the subquery
                        // takes MAX of 1 or 0 over the person's zrplicpilgi rows. A row counts as
                        // 1 when code > 0, cd_priv is not 29, dt_beg is on or before iDATE, and
                        // dt_end is on or after iDATE or NULL. A person with no rows gets one
                        // NULL-joined row whose CASE falls to ELSE, giving 0.
                        cmd.CommandText =
                            @"UPDATE physpersons pers1 set privdox = (SELECT
MAX(CASE
   WHEN pilg.code > 0 AND pilg.cd_priv <> 29
   AND pilg.dt_beg <= :iDATE AND (pilg.dt_end >= :iDATE OR pilg.dt_end is null)
   THEN 1
   ELSE 0
END) FROM physpersons pers
LEFT JOIN zrplicpilgi pilg on pers.code = pilg.idpers
WHERE pers.code = pers1.code)";


                        // One iDATE parameter is bound and referenced twice in the text: for the
                        // start and end comparisons.
                        Service.AddDateParam(cmd, "iDATE", date);

                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // A failure is rolled back and not reported, so no person's privdox changes.
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Оновлення запису в таблиці даних працівників
        /// </summary>
        public void UpdLicSchet(LicSchetItem row)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Every column of the record is overwritten from the item in one UPDATE
                        // keyed by CODE, so an empty property in the item is written as well. A
                        // CODE that matches no row changes nothing and raises no error.
                        cmd.CommandText = string.Format(@"UPDATE PHYSPERSONS SET NUM = :NUM, NAME = :NAME, SEX = :SEX, DOCCODE = :DOCCODE, 
                    SERDOC = :SERDOC, NUMDOC = :NUMDOC, VYDDOC = :VYDDOC, DATEDOC = :DATEDOC, 
                    NUMTEL = :NUMTEL, ADDR = :ADDR, BIRTHDATE = :BIRTHDATE, ""{0}"" = :PSHARED, 
                    WOFEE = :WOFEE, TAXINSPNUM = :TAXINSPNUM, WORKBOOK = :WORKBOOK, 
                    ""{1}"" = :PDATEADD, DATEEND = :DATEEND, NOTUSED = :NOTUSED, 
                    SPFU = :SPFU, SPD = :SPD, NRC = :NRC, NEWRM = :NEWRM, DRFO = :DRFO, EMAIL = :EMAIL, MOBTEL = :MOBTEL, 
                    USEMOB = :USEMOB, EDRPOU = :EDRPOU, DEPID = :DEPID, LASTNAME = :LASTNAME, 
                    FIRSTNAME = :FIRSTNAME, MIDDLENAME = :MIDDLENAME, UKR_GROMAD = :UKR_GROMAD, 
                    TN = :TN, NAMER = :NAMER, NAMED = :NAMED, SALARY = :SALARY, SPSOST = :SPSOST, 
                    POST = :POST, GRAPHIC = :GRAPHIC, NPENS = :NPENS, DT_PENS = :DT_PENS, 
                    STSTRAX = :STSTRAX, INVALID = :INVALID, ACCEXPENSES = :ACCEXPENSES, 
                    RISEMINZP = :RISEMINZP, CATPENS = :CATPENS, RANK = :RANK, TITLE = :TITLE, QUALIF = :QUALIF, 
                    DIFF = :DIFF, PROFY = :PROFY, PAYNPP = :PAYNPP, 
                    DT_RECALC = :DT_RECALC, NOTINDEXING = :NOTINDEXING, PRIVCHRN = :PRIVCHRN, PRIVDOX = :PRIVDOX, 
                    RNSTRAX = :RNSTRAX, CDVO = :CDVO, DT_EDIT = :DT_EDIT, PROFNAME = :PROFNAME, PROFZKPP = :PROFZKPP, PROFKP = :PROFKP, 
                    NAKAZPR = :NAKAZPR, DATEPR = :DATEPR, NAKAZZV = :NAKAZZV, DATEZV = :DATEZV, REASONSZV = :REASONSZV, UNIQEDR = :UNIQEDR  WHERE CODE = :CODE", ZvData.DB.DbKind == RDBMS.Npgsql ? "shared" : "SHARED", ZvData.DB.DbKind == RDBMS.Npgsql ? "dateadd" : "DATEADD");
                        // Binding matches AddLicSchet, with CODE in place of IDORG. IDORG is not
                        // in the SET list, so the person's organization never changes here.
                        Service.AddObjParam(cmd, "NUM", (object)row.Num);
                        Service.AddObjParam(cmd, "CDVO", (object)row.CdVo);
                        Service.AddObjParam(cmd, "UKR_GROMAD", (object)row.UkrGromad);
                        Service.AddObjParam(cmd, "SPSOST", (object)row.SpSost);
                        Service.AddObjParam(cmd, "POST", (object)row.Post);
                        Service.AddObjParam(cmd, "GRAPHIC", (object)row.Graphic);
                        Service.AddObjParam(cmd, "ACCEXPENSES", (object)row.AccExpenses);
                        Service.AddObjParam(cmd, "RISEMINZP", (object)row.ResizeMinzrp);
                        Service.AddObjParam(cmd, "CATPENS", (object)row.CatPens);
                        Service.AddObjParam(cmd, "RANK", (object)row.Rank);
                        Service.AddObjParam(cmd, "TITLE", (object)row.Title);
                        Service.AddObjParam(cmd, "QUALIF", (object)row.Qalif);
                        Service.AddObjParam(cmd, "DIFF", (object)row.Diff);
                        Service.AddObjParam(cmd, "PROFY", (object)row.Profy);
                        Service.AddObjParam(cmd, "NOTINDEXING", (object)row.NotIndexing);
                        Service.AddObjParam(cmd, "PRIVCHRN", (object)row.PrivChrn);
                        Service.AddObjParam(cmd, "PRIVDOX", (object)row.PrivDox);
                        Service.AddIntParam(cmd, "DOCCODE", (int)row.DocCode);
                        Service.AddIntParam(cmd, "PAYNPP", (int)row.PayNpp);
                        Service.AddIntParam(cmd, "PSHARED", (int)row.Shared);
                        Service.AddIntParam(cmd, "WOFEE", (int)row.Wofee);
                        Service.AddIntParam(cmd, "WORKBOOK", (int)row.WorkBook);
                        DB.AddParamValue(cmd, "NOTUSED", row.NotUsed);
                        Service.AddIntParam(cmd, "SPFU", (int)row.SPFU);
                        Service.AddIntParam(cmd, "SPD", (int)row.SPD);
                        Service.AddIntParam(cmd, "NRC", (int)row.NRC);
                        Service.AddIntParam(cmd, "NEWRM", (int)row.NEWRM);
                        Service.AddIntParam(cmd, "USEMOB", (int)row.UseMob);
                        Service.AddIntParam(cmd, "DEPID", (int)row.DepID);
                        Service.AddIntParam(cmd, "STSTRAX", (int)row.StStrax);
                        Service.AddStringParam(cmd, "PROFNAME", row.ProfName);
                        Service.AddStringParam(cmd, "PROFZKPP", row.ProfZKPP);
                        Service.AddStringParam(cmd, "PROFKP", row.ProfKP);
                        Service.AddStringParam(cmd, "SERDOC", row.SerDoc);
                        Service.AddStringParam(cmd, "NUMDOC", row.NumDoc);
                        Service.AddStringParam(cmd, "VYDDOC", row.VydDoc);
                        Service.AddStringParam(cmd, "NUMTEL", row.NumTel);
                        Service.AddStringParam(cmd, "ADDR", row.Addr);
                        Service.AddStringParam(cmd, "TAXINSPNUM", row.TaxInspNum);
                        Service.AddStringParam(cmd, "DRFO", row.DRFO);
                        Service.AddStringParam(cmd, "EMAIL", row.EMail);
                        Service.AddStringParam(cmd, "MOBTEL", row.MobTel);
                        Service.AddStringParam(cmd, "EDRPOU", row.EDRPOU);
                        Service.AddStringParam(cmd, "LASTNAME", row.LastName);
                        Service.AddStringParam(cmd, "FIRSTNAME", row.FirstName);
                        Service.AddStringParam(cmd, "MIDDLENAME", row.MiddleName);
                        Service.AddStringParam(cmd, "NAMER", row.NameR);
                        Service.AddStringParam(cmd, "NAMED", row.NameD);
                        Service.AddStringParam(cmd, "NPENS", row.NPens);
                        Service.AddStringParam(cmd, "RNSTRAX", row.RnStrax);
                        Service.AddStringParam(cmd, "NAKAZPR", row.NakazPr);
                        Service.AddStringParam(cmd, "NAKAZZV", row.NakazZv);
                        Service.AddStringParam(cmd, "REASONSZV", row.ReasonsZv);
                        Service.AddStringParam(cmd, "UNIQEDR", row.UNIQEDR);
                        Service.AddDoubleParam(cmd, "SALARY", row.Salary);
                        Service.AddDateParam(cmd, "DATEDOC", row.DateDoc);
                        Service.AddDateParam(cmd, "BIRTHDATE", row.BirthDate);
                        Service.AddDateParam(cmd, "PDATEADD", row.DateAdd);
                        Service.AddDateParam(cmd, "DATEEND", row.DateEnd);
                        Service.AddDateParam(cmd, "DT_RECALC", row.DtRecalc);
                        Service.AddDateParam(cmd, "DT_PENS", row.DtPens);
                        Service.AddDateParam(cmd, "DATEPR", row.DatePr);
                        Service.AddDateParam(cmd, "DATEZV", row.DateZv);
                        // The same INVALID rule as in the insert applies: values outside 1 to 9
                        // are stored as 0.
                        if (row.Invalid < 1 || row.Invalid > 9)
                        { DB.AddParamValue(cmd, "INVALID", 0); }
                        else { DB.AddParamValue(cmd, "INVALID", row.Invalid); }
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = row.Code;
                        DB.AddParam(cmd, "NAME", DbType.String).Value = row.Name;
                        DB.AddParam(cmd, "TN", DbType.Int64).Value = row.Tn;
                        // DT_EDIT is reset to the server clock on every update.
                        DB.AddParam(cmd, "DT_EDIT", DbType.DateTime).Value = DateTime.Now;
                        DB.AddParam(cmd, "SEX", DbType.Int32).Value = row.Sex;

                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // A failed update is rolled back and the exception is passed on to the caller.
                    DB.RollbackTrans(trans);
                    throw;
                }
            }
        }
        /// <summary>
        /// Видалення запису у таблиці даних працівників
        /// </summary>
        public void DelLicSchet(long code)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Deletes the person's history snapshots first, then the PHYSPERSONS row,
                        // both in one transaction, so either both deletes are committed or neither
                        // is. Address, account, category and post rows of the person are not
                        // deleted by this method.
                        cmd.CommandText = "DELETE FROM ZRPLICHISTORY WHERE IDPERS = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "DELETE FROM PHYSPERSONS WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    // A failure rolls back both deletes and is not reported to the caller.
                    DB.RollbackTrans(trans);
                }
            }
        }

        /// <summary>
        /// Reports whether ZRPCALCVO holds at least one row whose CDVO equals code. For example, a
        /// count of 3 gives true and 0 gives false, and a NULL scalar also leaves false. The int
        /// code is bound as Int64.
        /// </summary>
        public bool ChkVoCalc(long firm, int code)
        {
            bool ret = false;
            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    cmd.CommandText = @"SELECT count(*) FROM ZRPCALCVO WHERE CDVO = :CDVO";
                    DB.AddParam(cmd, "CDVO", DbType.Int64).Value = code;
                    object val = cmd.ExecuteScalar();
                    if (val != null && val != DBNull.Value)
                    {
                        ret = Convert.ToInt64(val) > 0;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Додати запис до таблиці адрес
        /// </summary>
        public int AddLicShetAddr(long firm, long idpers, short addrtype, int country, string zip, int region, int area, int locality,
                                  int district, int street, int streetcat, string buildnum,
                                  string buildlatter, string corpsnum, string apartnum,
                                  string addaddr, short aparttype, string strAdr)
        {
            // code stays 0 unless the insert returns a key.
            long code = 0;

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // FIRM, IDPERS and ADDRTYPE set whose address this is and of which type.
                        // ADR_STR is the composed text that GetLicSchets and GetLicHistory read
                        // back per type as ADDRPROP, ADDRLIVE or ADDRNAR.
                        cmd.CommandText =
                            @"INSERT INTO ZRPPHYSPERSADR (FIRM, IDPERS, ADDRTYPE, COUNTRY, ZIP, REGION,
                              AREA, LOCALITY, DISTRICT, STREET, STREETCAT, BUILDNUM,
                              BUILDLETTER,  CORPSNUM, APARTNUM, ADDADDR, APARTTYPE, ADR_STR)
                      VALUES (:FIRM, :IDPERS, :ADDRTYPE, :COUNTRY, :ZIP, :REGION, :AREA,
                              :LOCALITY, :DISTRICT, :STREET, :STREETCAT, :BUILDNUM, :BUILDLETTER,
                              :CORPSNUM, :APARTNUM, :ADDADDR, :APARTTYPE, :ADR_STR) returning CODE";
                        if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "ADDRTYPE", DbType.Int16).Value = addrtype;

                        // ADR_STR is bound as given, without the empty-to-NULL mapping the other
                        // text parts get.
                        DB.AddParamValue(cmd, "ADR_STR", strAdr);

                        // -1 is the no-value marker for every integer code and for aparttype, and
                        // it is stored as NULL. Any other number, 0 included, is stored as it is.
                        // For example, country -1 gives COUNTRY NULL, while country 0 stores 0.
                        if (country == -1) { DB.AddParamValue(cmd, "COUNTRY", DBNull.Value); } else { DB.AddParamValue(cmd, "COUNTRY", country); }
                        // For text parts, both null and an empty string become NULL. For example,
                        // zip "" stores NULL.
                        if (string.IsNullOrEmpty(zip)) { DB.AddParamValue(cmd, "ZIP", DBNull.Value); } else { DB.AddParamValue(cmd, "ZIP", zip); }
                        if (region == -1) { DB.AddParamValue(cmd, "REGION", DBNull.Value); } else { DB.AddParamValue(cmd, "REGION", region); }
                        if (area == -1) { DB.AddParamValue(cmd, "AREA", DBNull.Value); } else { DB.AddParamValue(cmd, "AREA", area); }
                        if (locality == -1) { DB.AddParamValue(cmd, "LOCALITY", DBNull.Value); } else { DB.AddParamValue(cmd, "LOCALITY", locality); }
                        if (district == -1) { DB.AddParamValue(cmd, "DISTRICT", DBNull.Value); } else { DB.AddParamValue(cmd, "DISTRICT", district); }
                        if (street == -1) { DB.AddParamValue(cmd, "STREET", DBNull.Value); } else { DB.AddParamValue(cmd, "STREET", street); }
                        if (streetcat == -1) { DB.AddParamValue(cmd, "STREETCAT", DBNull.Value); } else { DB.AddParamValue(cmd, "STREETCAT", streetcat); }
                        if (string.IsNullOrEmpty(buildnum)) { DB.AddParamValue(cmd, "BUILDNUM", DBNull.Value); } else { DB.AddParamValue(cmd, "BUILDNUM", buildnum); }
                        if (string.IsNullOrEmpty(buildlatter)) { DB.AddParamValue(cmd, "BUILDLETTER", DBNull.Value); } else { DB.AddParamValue(cmd, "BUILDLETTER", buildlatter); }
                        if (string.IsNullOrEmpty(corpsnum)) { DB.AddParamValue(cmd, "CORPSNUM", DBNull.Value); } else { DB.AddParamValue(cmd, "CORPSNUM", corpsnum); }
                        if (string.IsNullOrEmpty(apartnum)) { DB.AddParamValue(cmd, "APARTNUM", DBNull.Value); } else { DB.AddParamValue(cmd, "APARTNUM", apartnum); }
                        if (string.IsNullOrEmpty(addaddr)) { DB.AddParamValue(cmd, "ADDADDR", DBNull.Value); } else { DB.AddParamValue(cmd, "ADDADDR", addaddr); }
                        if (aparttype == -1) { DB.AddParamValue(cmd, "APARTTYPE", DBNull.Value); } else { DB.AddParamValue(cmd, "APARTTYPE", aparttype); }

                        // The key is retrieved as in the other inserts: ExecuteScalar here, or the
                        // output parameter on Oracle.
                        if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            object val = cmd.ExecuteScalar();
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }
                        else
                        {
                            DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            object val = cmd.Parameters["CODE"].Value;
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }

                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch (Exception ex)
                {
                    // The failure is logged under AddLicShetAddr before the rollback. The caller
                    // gets code, which is 0 when the insert failed, and no exception.
                    Logger.LogException("AddLicShetAddr", ex);
                    DB.RollbackTrans(trans);
                    return (int)code;
                }
            }
            return (int)code;
        }
        /// <summary>
        /// Оновлення запису в таблиці адрес
        /// </summary>
        public void UpdLicShetAddr(long code, int country, string zip, int region, int area, int locality,
                                   int district, int street, int streetcat, string buildnum,
                                   string buildlatter, string corpsnum, string apartnum,
                                   string addaddr, short aparttype, string strAdr)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Only the address parts and ADR_STR change, while FIRM, IDPERS and
                        // ADDRTYPE keep their values. The row is chosen by its own CODE, as
                        // returned by AddLicShetAddr or read by GetLicSchetsAddr.
                        cmd.CommandText = @"UPDATE ZRPPHYSPERSADR SET COUNTRY = :COUNTRY, ZIP = :ZIP, REGION = :REGION,
                                AREA = :AREA, LOCALITY = :LOCALITY, DISTRICT = :DISTRICT, STREET = :STREET,
                                STREETCAT = :STREETCAT, BUILDNUM = :BUILDNUM, BUILDLETTER = :BUILDLETTER,
                                CORPSNUM = :CORPSNUM, APARTNUM = :APARTNUM, ADDADDR = :ADDADDR, APARTTYPE = :APARTTYPE, ADR_STR = :ADR_STR
                            WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                        DB.AddParamValue(cmd, "ADR_STR", strAdr);

                        // Uses the same mapping as the insert: -1 codes and null or empty strings
                        // become NULL. Updating a part with -1 therefore clears a value that was
                        // set before.
                        if (country == -1) { DB.AddParamValue(cmd, "COUNTRY", DBNull.Value); } else { DB.AddParamValue(cmd, "COUNTRY", country); }
                        if (string.IsNullOrEmpty(zip)) { DB.AddParamValue(cmd, "ZIP", DBNull.Value); } else { DB.AddParamValue(cmd, "ZIP", zip); }
                        if (region == -1) { DB.AddParamValue(cmd, "REGION", DBNull.Value); } else { DB.AddParamValue(cmd, "REGION", region); }
                        if (area == -1) { DB.AddParamValue(cmd, "AREA", DBNull.Value); } else { DB.AddParamValue(cmd, "AREA", area); }
                        if (locality == -1) { DB.AddParamValue(cmd, "LOCALITY", DBNull.Value); } else { DB.AddParamValue(cmd, "LOCALITY", locality); }
                        if (district == -1) { DB.AddParamValue(cmd, "DISTRICT", DBNull.Value); } else { DB.AddParamValue(cmd, "DISTRICT", district); }
                        if (street == -1) { DB.AddParamValue(cmd, "STREET", DBNull.Value); } else { DB.AddParamValue(cmd, "STREET", street); }
                        if (streetcat == -1) { DB.AddParamValue(cmd, "STREETCAT", DBNull.Value); } else { DB.AddParamValue(cmd, "STREETCAT", streetcat); }
                        if (string.IsNullOrEmpty(buildnum)) { DB.AddParamValue(cmd, "BUILDNUM", DBNull.Value); } else { DB.AddParamValue(cmd, "BUILDNUM", buildnum); }
                        if (string.IsNullOrEmpty(buildlatter)) { DB.AddParamValue(cmd, "BUILDLETTER", DBNull.Value); } else { DB.AddParamValue(cmd, "BUILDLETTER", buildlatter); }
                        if (string.IsNullOrEmpty(corpsnum)) { DB.AddParamValue(cmd, "CORPSNUM", DBNull.Value); } else { DB.AddParamValue(cmd, "CORPSNUM", corpsnum); }
                        if (string.IsNullOrEmpty(apartnum)) { DB.AddParamValue(cmd, "APARTNUM", DBNull.Value); } else { DB.AddParamValue(cmd, "APARTNUM", apartnum); }
                        if (string.IsNullOrEmpty(addaddr)) { DB.AddParamValue(cmd, "ADDADDR", DBNull.Value); } else { DB.AddParamValue(cmd, "ADDADDR", addaddr); }
                        if (aparttype == -1) { DB.AddParamValue(cmd, "APARTTYPE", DBNull.Value); } else { DB.AddParamValue(cmd, "APARTTYPE", aparttype); }

                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch (Exception ex)
                {
                    // The failure is logged under UpdLicShetAddr and rolled back, and the caller
                    // gets no exception.
                    Logger.LogException("UpdLicShetAddr", ex);
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Видалення запису з таблиці адрес
        /// </summary>
        public void DelLicShetAddr(long code)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Deletes one address record by its CODE; an unknown code deletes nothing.
                        // Once no other record of that type remains, the next GetLicSchets read
                        // shows the matching ADDRPROP, ADDRLIVE or ADDRNAR value as NULL.
                        cmd.CommandText = "DELETE FROM ZRPPHYSPERSADR WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Отримати фото працівника
        /// </summary>
        public byte[] GetLicSchetPhoto(long idpers)
        {
            byte[] photo = null;

            using (DbConnection con = DB.NewConnect())
            {
                using (DbCommand cmd = DB.Instance.GetCommand(con))
                {
                    // Because of the NOTUSED filter, a person flagged 1 yields no photo even when
                    // one is stored.
                    cmd.CommandText = "SELECT PHOTO FROM PHYSPERSONS WHERE (NOTUSED<>1 OR NOTUSED IS NULL) AND CODE = :CODE";
                    DB.AddParam(cmd, "CODE", DbType.Int64).Value = idpers;
                    object val = cmd.ExecuteScalar();
                    // photo stays null when there is no row or PHOTO is NULL. Otherwise the scalar
                    // is cast to byte[], which throws InvalidCastException if another type comes
                    // back.
                    if (val != null && val != DBNull.Value)
                    {
                        photo = (byte[])val;
                    }
                }
            }
            return photo;
        }
        /// <summary>
        /// Зберегти фото працівника
        /// </summary>
        public void SetLicShetPhoto(byte[] photo, long code)
        {

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Unlike the read, the update has no NOTUSED filter, so a photo can be
                        // stored for any person CODE.
                        cmd.CommandText = "UPDATE PHYSPERSONS SET PHOTO = :PHOTO WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        // An empty array clears the photo by storing NULL. A null array throws on
                        // Length inside the try and ends in the rollback, with nothing changed and
                        // no exception passed on.
                        if (photo.Length == 0)
                        {
                            DB.AddParamValue(cmd, "PHOTO", DBNull.Value);
                        }
                        else
                        {
                            DB.AddParamValue(cmd, "PHOTO", photo);
                        }
                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                }
            }
        }

        /// <summary>
        /// Додати запис до таблиці історії
        /// </summary>
        public int AddLicHistory(LicSchetItem row, DateTime dt_rp, short privdox)
        {
            long code = 0;

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Writes one snapshot row per call. IDPERS is the item's Code and DT_RP is
                        // the period passed in. DT_BEG and DT_END come from the item's DateAdd and
                        // DateEnd, which GetLicHistory later presents as the dateadd and DATEEND
                        // columns.
                        cmd.CommandText = @"INSERT INTO ZRPLICHISTORY (IDORG, IDPERS, DT_RP, DT_EDIT, NUM, SEX, NUMTEL, WOFEE,
                    TAXINSPNUM, WORKBOOK, DT_BEG, DT_END, SPFU, SPD, NRC, EMAIL, MOBTEL, EDRPOU, DEPID,
                    LASTNAME, FIRSTNAME, MIDDLENAME, UKR_GROMAD, TN, SALARY, SPSOST, POST, GRAPHIC,
                    STSTRAX, INVALID, ACCEXPENSES, RISEMINZP, CATPENS, RANK, TITLE, QUALIF, DIFF, PROFY, NOTINDEXING, PRIVDOX,
                    PRIVCHRN, RNSTRAX, CDVO, PROFNAME, PROFZKPP, PROFKP,
                    NAKAZPR, DATEPR, NAKAZZV, DATEZV, REASONSZV, UNIQEDR) VALUES (:IDORG, :IDPERS, :DT_RP, :DT_EDIT, :NUM, :SEX, :NUMTEL, :WOFEE, :TAXINSPNUM,
                    :WORKBOOK, :DT_BEG, :DT_END, :SPFU, :SPD, :NRC, :EMAIL, :MOBTEL, :EDRPOU, :DEPID,
                    :LASTNAME, :FIRSTNAME, :MIDDLENAME, :UKR_GROMAD, :TN, :SALARY, :SPSOST, :POST,
                    :GRAPHIC, :STSTRAX, :INVALID, :ACCEXPENSES, :RISEMINZP, :CATPENS, :RANK, :TITLE, :QUALIF, :DIFF, :PROFY,
                    :NOTINDEXING, :PRIVDOX, :PRIVCHRN, :RNSTRAX, :CDVO, :PROFNAME, :PROFZKPP, :PROFKP,
                    :NAKAZPR, :DATEPR, :NAKAZZV, :DATEZV, :REASONSZV, :UNIQEDR) returning CODE";

                        if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        Service.AddObjParam(cmd, "NUM", (object)row.Num);
                        // CDVO is bound through the AddObjParam overload with a third argument of
                        // 0, which AddLicSchet does not pass.
                        Service.AddObjParam(cmd, "CDVO", (object)row.CdVo, (object)0);
                        Service.AddObjParam(cmd, "UKR_GROMAD", (object)row.UkrGromad);
                        Service.AddObjParam(cmd, "SPSOST", (object)row.SpSost);
                        Service.AddObjParam(cmd, "POST", (object)row.Post);
                        Service.AddObjParam(cmd, "GRAPHIC", (object)row.Graphic);
                        Service.AddObjParam(cmd, "ACCEXPENSES", (object)row.AccExpenses);
                        Service.AddObjParam(cmd, "RISEMINZP", (object)row.ResizeMinzrp);
                        Service.AddObjParam(cmd, "CATPENS", (object)row.CatPens);
                        Service.AddObjParam(cmd, "RANK", (object)row.Rank);
                        Service.AddObjParam(cmd, "TITLE", (object)row.Title);
                        Service.AddObjParam(cmd, "QUALIF", (object)row.Qalif);
                        Service.AddObjParam(cmd, "DIFF", (object)row.Diff);
                        Service.AddObjParam(cmd, "PROFY", (object)row.Profy);
                        Service.AddObjParam(cmd, "NOTINDEXING", (object)row.NotIndexing);
                        Service.AddObjParam(cmd, "PRIVCHRN", (object)row.PrivChrn);
                        Service.AddIntParam(cmd, "WOFEE", (int)row.Wofee);
                        Service.AddIntParam(cmd, "WORKBOOK", (int)row.WorkBook);
                        Service.AddIntParam(cmd, "SPFU", (int)row.SPFU);
                        Service.AddIntParam(cmd, "SPD", (int)row.SPD);
                        Service.AddIntParam(cmd, "NRC", (int)row.NRC);
                        Service.AddIntParam(cmd, "DEPID", (int)row.DepID);
                        Service.AddIntParam(cmd, "STSTRAX", (int)row.StStrax);
                        Service.AddStringParam(cmd, "PROFNAME", row.ProfName);
                        Service.AddStringParam(cmd, "PROFZKPP", row.ProfZKPP);
                        Service.AddStringParam(cmd, "PROFKP", row.ProfKP);
                        Service.AddStringParam(cmd, "NUMTEL", row.NumTel);
                        Service.AddStringParam(cmd, "TAXINSPNUM", row.TaxInspNum);
                        Service.AddStringParam(cmd, "EMAIL", row.EMail);
                        Service.AddStringParam(cmd, "MOBTEL", row.MobTel);
                        Service.AddStringParam(cmd, "EDRPOU", row.EDRPOU);
                        Service.AddStringParam(cmd, "LASTNAME", row.LastName);
                        Service.AddStringParam(cmd, "FIRSTNAME", row.FirstName);
                        Service.AddStringParam(cmd, "MIDDLENAME", row.MiddleName);
                        Service.AddStringParam(cmd, "RNSTRAX", row.RnStrax);
                        Service.AddStringParam(cmd, "NAKAZPR", row.NakazPr);
                        Service.AddStringParam(cmd, "NAKAZZV", row.NakazZv);
                        Service.AddStringParam(cmd, "REASONSZV", row.ReasonsZv);
                        Service.AddStringParam(cmd, "UNIQEDR", row.UNIQEDR);
                        Service.AddDateParam(cmd, "DT_BEG", row.DateAdd);
                        Service.AddDateParam(cmd, "DT_END", row.DateEnd);
                        // DT_EDIT uses the item's DtEdit, with DateTime.Now as the extra argument.
                        // AddLicSchet and UpdLicSchet, by contrast, always write the current time.
                        Service.AddDateParam(cmd, "DT_EDIT", row.DtEdit, DateTime.Now);
                        Service.AddDateParam(cmd, "DATEPR", row.DatePr);
                        Service.AddDateParam(cmd, "DATEZV", row.DateZv);
                        // INVALID outside 1 to 9 is stored as 0. For example, 0 stays 0 and 10
                        // becomes 0.
                        if (row.Invalid < 1 || row.Invalid > 9)
                        { DB.AddParamValue(cmd, "INVALID", 0); }
                        else { DB.AddParamValue(cmd, "INVALID", row.Invalid); }
                        DB.AddParam(cmd, "SALARY", DbType.Double).Value = row.Salary;
                        DB.AddParam(cmd, "IDORG", DbType.Int64).Value = row.IdOrg;
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = row.Code;
                        DB.AddParam(cmd, "TN", DbType.Int64).Value = row.Tn;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                        // PRIVDOX comes from the argument rather than the item, so the caller
                        // chooses the value saved in the snapshot.
                        DB.AddParam(cmd, "PRIVDOX", DbType.Int16).Value = privdox;
                        DB.AddParam(cmd, "SEX", DbType.Int32).Value = row.Sex;

                        if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            object val = cmd.ExecuteScalar();
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }
                        else
                        {
                            DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            object val = cmd.Parameters["CODE"].Value;
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }

                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // On failure the rollback runs and execution falls through to the final
                    // return. The caller then gets 0 or the key already read, without an
                    // exception.
                    DB.RollbackTrans(trans);
                }
            }
            return (int)code;
        }
        /// <summary>
        /// Оновлення запису у таблиці історії
        /// </summary>
        public void UpdLicHistory(LicSchetItem row, DateTime dt_rp, short privdox)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // The snapshot is found by IDPERS together with DT_RP. If no row exists
                        // for that person and period, nothing is updated and no error is raised;
                        // AddLicHistory is the method that creates a snapshot.
                        cmd.CommandText = @"UPDATE ZRPLICHISTORY SET NUM = :NUM, SEX = :SEX, NUMTEL = :NUMTEL, WOFEE = :WOFEE, 
                    TAXINSPNUM = :TAXINSPNUM, WORKBOOK = :WORKBOOK, DT_BEG = :DT_BEG, DT_END = :DT_END, 
                    DT_EDIT = :DT_EDIT, SPFU = :SPFU, SPD = :SPD, NRC = :NRC, EMAIL = :EMAIL, MOBTEL = :MOBTEL, EDRPOU = :EDRPOU,
                    DEPID = :DEPID, LASTNAME = :LASTNAME, FIRSTNAME = :FIRSTNAME, MIDDLENAME = :MIDDLENAME, 
                    UKR_GROMAD = :UKR_GROMAD, TN = :TN, SALARY = :SALARY, SPSOST = :SPSOST, POST = :POST, 
                    GRAPHIC = :GRAPHIC, STSTRAX = :STSTRAX, INVALID = :INVALID, ACCEXPENSES = :ACCEXPENSES, 
                    RISEMINZP = :RISEMINZP, CATPENS = :CATPENS, RANK = :RANK, TITLE = :TITLE, QUALIF = :QUALIF, 
                    DIFF = :DIFF, PROFY = :PROFY, NOTINDEXING = :NOTINDEXING, 
                    PRIVDOX = :PRIVDOX, PRIVCHRN = :PRIVCHRN, RNSTRAX = :RNSTRAX, CDVO = :CDVO, PROFNAME = :PROFNAME, PROFZKPP = :PROFZKPP, PROFKP = :PROFKP, 
                    NAKAZPR = :NAKAZPR, DATEPR = :DATEPR, NAKAZZV = :NAKAZZV, DATEZV = :DATEZV, REASONSZV = :REASONSZV, UNIQEDR = :UNIQEDR  WHERE IDPERS = :IDPERS AND DT_RP = :DT_RP";
                        Service.AddObjParam(cmd, "NUM", (object)row.Num);
                        Service.AddObjParam(cmd, "CDVO", (object)row.CdVo, (object)0);
                        Service.AddObjParam(cmd, "UKR_GROMAD", (object)row.UkrGromad);
                        Service.AddObjParam(cmd, "SPSOST", (object)row.SpSost);
                        Service.AddObjParam(cmd, "POST", (object)row.Post);
                        Service.AddObjParam(cmd, "GRAPHIC", (object)row.Graphic);
                        Service.AddObjParam(cmd, "ACCEXPENSES", (object)row.AccExpenses);
                        Service.AddObjParam(cmd, "RISEMINZP", (object)row.ResizeMinzrp);
                        Service.AddObjParam(cmd, "CATPENS", (object)row.CatPens);
                        Service.AddObjParam(cmd, "RANK", (object)row.Rank);
                        Service.AddObjParam(cmd, "TITLE", (object)row.Title);
                        Service.AddObjParam(cmd, "QUALIF", (object)row.Qalif);
                        Service.AddObjParam(cmd, "DIFF", (object)row.Diff);
                        Service.AddObjParam(cmd, "PROFY", (object)row.Profy);
                        Service.AddObjParam(cmd, "NOTINDEXING", (object)row.NotIndexing);
                        Service.AddObjParam(cmd, "PRIVCHRN", (object)row.PrivChrn);
                        Service.AddIntParam(cmd, "WOFEE", (int)row.Wofee);
                        Service.AddIntParam(cmd, "WORKBOOK", (int)row.WorkBook);
                        Service.AddIntParam(cmd, "SPFU", (int)row.SPFU);
                        Service.AddIntParam(cmd, "SPD", (int)row.SPD);
                        Service.AddIntParam(cmd, "NRC", (int)row.NRC);
                        Service.AddIntParam(cmd, "DEPID", (int)row.DepID);
                        Service.AddIntParam(cmd, "STSTRAX", (int)row.StStrax);
                        Service.AddStringParam(cmd, "NUMTEL", row.NumTel);
                        Service.AddStringParam(cmd, "TAXINSPNUM", row.TaxInspNum);
                        Service.AddStringParam(cmd, "EMAIL", row.EMail);
                        Service.AddStringParam(cmd, "MOBTEL", row.MobTel);
                        Service.AddStringParam(cmd, "EDRPOU", row.EDRPOU);
                        Service.AddStringParam(cmd, "LASTNAME", row.LastName);
                        Service.AddStringParam(cmd, "FIRSTNAME", row.FirstName);
                        Service.AddStringParam(cmd, "MIDDLENAME", row.MiddleName);
                        Service.AddStringParam(cmd, "RNSTRAX", row.RnStrax);
                        Service.AddStringParam(cmd, "PROFNAME", row.ProfName);
                        Service.AddStringParam(cmd, "PROFZKPP", row.ProfZKPP);
                        Service.AddStringParam(cmd, "PROFKP", row.ProfKP);
                        Service.AddStringParam(cmd, "NAKAZPR", row.NakazPr);
                        Service.AddStringParam(cmd, "NAKAZZV", row.NakazZv);
                        Service.AddStringParam(cmd, "REASONSZV", row.ReasonsZv);
                        Service.AddStringParam(cmd, "UNIQEDR", row.UNIQEDR);
                        Service.AddDateParam(cmd, "DT_BEG", row.DateAdd);
                        Service.AddDateParam(cmd, "DT_END", row.DateEnd);
                        Service.AddDateParam(cmd, "DT_EDIT", row.DtEdit, DateTime.Now);
                        Service.AddDateParam(cmd, "DATEPR", row.DatePr);
                        Service.AddDateParam(cmd, "DATEZV", row.DateZv);
                        if (row.Invalid < 1 || row.Invalid > 9)
                        { DB.AddParamValue(cmd, "INVALID", 0); }
                        else { DB.AddParamValue(cmd, "INVALID", row.Invalid); }
                        DB.AddParam(cmd, "SALARY", DbType.Double).Value = row.Salary;
                        // IDPERS is the item's Code, the same key AddLicHistory writes. IDORG is
                        // not part of this update.
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = row.Code;
                        DB.AddParam(cmd, "TN", DbType.Int64).Value = row.Tn;
                        // DT_RP is compared as a full DateTime, so it must equal the stored period
                        // exactly, time included.
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp;
                        DB.AddParam(cmd, "PRIVDOX", DbType.Int16).Value = privdox;
                        DB.AddParam(cmd, "SEX", DbType.Int32).Value = row.Sex;

                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // A failure is rolled back and not reported.
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Видалення запису з таблиці історії
        /// </summary>
        public void DelLicHistory(long idpers, DateTime dt_rp)
        {
            string sql = "DELETE FROM ZRPLICHISTORY WHERE IDPERS = :IDPERS";

            // DateTime.MinValue removes every snapshot of the person. Any other date removes only
            // the snapshot with that exact DT_RP.
            if (dt_rp != DateTime.MinValue) {sql += "  AND DT_RP = :DT_RP";
            }

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = sql;
                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        if (dt_rp != DateTime.MinValue) {DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = dt_rp; }

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    // A failure is rolled back and nothing is deleted, with no exception passed
                    // on.
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Видалення запису з таблиці історії
        /// </summary>
        public void DelLicHistory(long firm)
        {
            // Removes the snapshots of every person of the organization. The subquery has no
            // NOTUSED test, so persons flagged 1 are included.
            string sql = "DELETE FROM ZRPLICHISTORY WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = :FIRM)";

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = sql;
                        DB.AddParam(cmd, "FIRM", DbType.Int64).Value = firm;

                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Додати запис про рах. та банк
        /// </summary>
        public int AddAccount(long idpers, DateTime period, int bank, double rsum, double rpercent, string account)
        {
            long code = 0;

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // A new account row becomes the ACCOUNT and IDACCOUNT shown by
                        // GetLicSchets and GetLicHistory once it has the highest CODE among the
                        // person's accounts.
                        cmd.CommandText = @"INSERT INTO ZRPLICACCOUNT (IDPERS, DT_RP, BANK, ACCOUNT, RSUM, RPERCENT)
                          VALUES (:IDPERS, :DT_RP, :BANK, :ACCOUNT, :RSUM, :RPERCENT) returning CODE";

                        if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                        DB.AddParam(cmd, "BANK", DbType.Int32).Value = bank;
                        DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                        DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                        // ACCOUNT goes through AddStringParam, while the numeric values are bound
                        // directly with fixed DbTypes.
                        Service.AddStringParam(cmd, "ACCOUNT", account);

                        if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            object val = cmd.ExecuteScalar();
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }
                        else
                        {
                            DB.AddParam(cmd, "CODE", DbType.Int64, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            object val = cmd.Parameters["CODE"].Value;
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt64(val);
                            }
                        }

                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    // A failure is rolled back and the current code, 0 when the insert failed, is
                    // returned without an exception.
                    DB.RollbackTrans(trans);
                    return (int)code;
                }
            }
            return (int)code;
        }
        /// <summary>
        /// Оновлення запису у таблиці рах. та банк
        /// </summary>
        public void UpdAccount(long code, DateTime period, int bank, double rsum, double rpercent, string account)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Changes the period, bank, account and sums of one row chosen by CODE.
                        // IDPERS is left as it was.
                        cmd.CommandText = @"UPDATE ZRPLICACCOUNT SET DT_RP = :DT_RP, BANK = :BANK, ACCOUNT = :ACCOUNT, RSUM = :RSUM, RPERCENT = :RPERCENT
                          WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;

                        DB.AddParam(cmd, "DT_RP", DbType.DateTime).Value = period;
                        DB.AddParam(cmd, "BANK", DbType.Int32).Value = bank;
                        DB.AddParam(cmd, "RSUM", DbType.Double).Value = rsum;
                        DB.AddParam(cmd, "RPERCENT", DbType.Double).Value = rpercent;
                        Service.AddStringParam(cmd, "ACCOUNT", account);

                        // An unknown CODE updates no row and raises no error.
                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Видалення запису у таблиці рах. та банк
        /// </summary>
        public void DelAccount(int code)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // The int code is bound as Int64. After the delete, the person's account
                        // with the next highest CODE, if any, becomes the one GetLicSchets shows.
                        cmd.CommandText = "DELETE FROM ZRPLICACCOUNT WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int64).Value = code;
                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch
                {
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Перелік записів посад працівника
        /// </summary>
        public ZRPLICPOSTDataTable GetLicPost(long idpers)
        {
            ZRPLICPOSTDataTable dataTable = new ZRPLICPOSTDataTable();

            // The inner JOIN with ZRPHBPOST drops post periods whose postcode has no row there.
            // The remaining rows are ordered by dt_beg, so the earliest period comes first.
            string queryStr = @"
SELECT  hb.code CODE, 
        hb.idpers IDPERS, 
        hb.dt_beg DT_BEG, 
        hb.dt_end DT_END, 
        hb.postcode POST,  
        p.num POSTNUM, 
        p.name POSTNAME,  
        hb.PROFNAME PROFNAME,
        hb.PROFZKPP PROFZKPP, 
        hb.PROFKP PROFKP
FROM ZRPHBPOSTDT hb
JOIN ZRPHBPOST p ON hb.postcode = p.code
WHERE hb.idpers = :IDPERS 
Order by hb.dt_beg";

            using (DbConnection con = ZvData.DB.NewConnect())
            using (DbCommand cmd = DB.Instance.GetCommand(con))
            {
                DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                cmd.CommandText = queryStr;

                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // Unlike GetLicSchets, a load failure is only logged under GetLicPost and not
                    // rethrown. The caller then gets the table in whatever state Load left it,
                    // possibly empty.
                    try
                    {
                        dataTable.Load(reader);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogException("GetLicPost", ex);
                    }
                }
            }
            return dataTable;
        }
        /// <summary>
        /// Оновлення запису посади
        /// </summary>
        public void UpdLicPost(int code, long idpers, DateTime dt_beg, DateTime dt_end, int post, string profName, string profKP, string profZKPP)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Rewrites one post period chosen by CODE. The IDPERS column of the row is
                        // not changed.
                        cmd.CommandText = @"UPDATE ZRPHBPOSTDT
                                            SET DT_BEG = :DT_BEG, DT_END = :DT_END, POSTCODE = :POSTCODE, PROFNAME = :PROFNAME, PROFKP = :PROFKP, PROFZKPP = :PROFZKPP 
                                            WHERE CODE = :CODE";

                        DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;

                        DB.AddParam(cmd, "POSTCODE", DbType.Int32).Value = post;
                        DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;

                        DB.AddParam(cmd, "PROFNAME", DbType.String).Value = profName;
                        DB.AddParam(cmd, "PROFKP", DbType.String).Value = profKP;
                        DB.AddParam(cmd, "PROFZKPP", DbType.String).Value = profZKPP;

                        // DateTime.MinValue for dt_end stores NULL, which leaves the period open.
                        // dt_beg has no such mapping and is written as given.
                        if (dt_end == DateTime.MinValue) { DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = DBNull.Value; }
                        else { DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dt_end; }
                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch (Exception)
                {
                    // A failure is rolled back and is neither logged nor rethrown.
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Видалення запису посади
        /// </summary>
        public void DelLicPost(int code)
        {
            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Removes one post period by CODE. An unknown code deletes nothing.
                        cmd.CommandText = "DELETE FROM ZRPHBPOSTDT WHERE CODE = :CODE";
                        DB.AddParam(cmd, "CODE", DbType.Int32).Value = code;
                        cmd.ExecuteNonQuery();
                    }

                    DB.CommitTrans(trans);
                }
                catch (Exception)
                {
                    DB.RollbackTrans(trans);
                }
            }
        }
        /// <summary>
        /// Додати запис у посаду
        /// </summary>
        public int AddLicPost(long idpers, DateTime dt_beg, DateTime dt_end, int post, string profName, string profKP, string profZKPP)
        {
            // The key is handled as int throughout: Int32 for the Oracle output parameter and
            // Convert.ToInt32 on both paths.
            int code = 0;

            DbTransaction trans = null;

            using (DbConnection con = DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        cmd.CommandText = @"INSERT INTO ZRPHBPOSTDT (IDPERS, DT_BEG, DT_END, POSTCODE, PROFNAME, PROFKP, PROFZKPP)
                          VALUES (:IDPERS, :DT_BEG, :DT_END, :POSTCODE, :PROFNAME, :PROFKP, :PROFZKPP) returning CODE";

                        if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                            cmd.CommandText += " into :CODE";

                        DB.AddParam(cmd, "IDPERS", DbType.Int64).Value = idpers;
                        DB.AddParam(cmd, "DT_BEG", DbType.DateTime).Value = dt_beg;

                        DB.AddParam(cmd, "PROFNAME", DbType.String).Value = profName;
                        DB.AddParam(cmd, "PROFKP", DbType.String).Value = profKP;
                        DB.AddParam(cmd, "PROFZKPP", DbType.String).Value = profZKPP;

                        // Same rule as UpdLicPost: DateTime.MinValue stores a NULL end date.
                        if (dt_end == DateTime.MinValue) { DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = DBNull.Value; }
                        else { DB.AddParam(cmd, "DT_END", DbType.DateTime).Value = dt_end; }
                        DB.AddParam(cmd, "POSTCODE", DbType.Int32).Value = post;

                        if (ZvData.DB.Instance.DbKind != RDBMS.Oracle)
                        {
                            object val = cmd.ExecuteScalar();
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt32(val);
                            }
                        }
                        else
                        {
                            DB.AddParam(cmd, "CODE", DbType.Int32, ParameterDirection.Output);
                            cmd.ExecuteNonQuery();

                            object val = cmd.Parameters["CODE"].Value;
                            if (val != null && val != DBNull.Value)
                            {
                                code = Convert.ToInt32(val);
                            }
                        }

                    }
                    ZvData.DB.CommitTrans(trans);
                }
                catch (Exception ex)
                {
                    // The failure is logged under AddLicPost and rolled back. code is returned, 0
                    // when the insert failed.
                    Logger.LogException("AddLicPost", ex);
                    DB.RollbackTrans(trans);
                    return code;
                }
            }
            return code;
        }

        /// <summary>
        /// AddCalcPaperPDF
        /// </summary>
        public int AddCalcPaperPDF(long idpers, DateTime dt_rp, DateTime dateSend, byte[] pdf, string mail)
        {
            int code = 0;

            // No transaction wraps this insert, so any exception reaches the caller.
            using (DbConnection con = ZvData.DB.NewConnect())
            using (DbCommand cmd = ZvData.DB.GetCommand(con))
            {
                cmd.CommandText = "insert into ZRPCALCPAPER (IDPERS, DT_RP, DATESEND, PAPERPDF, EMAIL) values (:IDPERS, :DT_RP, :DATESEND, :PAPERPDF, :EMAIL) returning CODE";

                if (ZvData.DB.Instance.DbKind == RDBMS.Oracle)
                    cmd.CommandText += " into :CODE";

                // IDPERS, DT_RP, PAPERPDF and EMAIL are bound as given. Only DATESEND gets a
                // mapping, with DateTime.MinValue stored as NULL.
                DB.AddParamValue(cmd, "IDPERS", idpers);
                DB.AddParamValue(cmd, "DT_RP", dt_rp);
                DB.AddParamValue(cmd, "PAPERPDF", pdf);
                DB.AddParamValue(cmd, "EMAIL", mail);
                DB.AddParam(cmd, "DATESEND", DbType.DateTime).Value = dateSend == DateTime.MinValue ? DBNull.Value : (object)dateSend;

                // Unlike the other inserts, the CODE output parameter and ExecuteNonQuery are used
                // for every database kind, and the key is read only from that parameter. If the
                // parameter stays NULL, the method returns 0.
                DB.AddParam(cmd, "CODE", DbType.Int32, ParameterDirection.Output);
                cmd.ExecuteNonQuery();

                object val = cmd.Parameters["CODE"].Value;
                if (val != null && val != DBNull.Value)
                {
                    code = Convert.ToInt32(val);
                }
            }
            return code;
        }

        /// <summary>
        /// UpdateCalcPaperPDF
        /// </summary>
        public void UpdateCalcPaperPDF(int code, long idpers, DateTime dt_rp, DateTime dateSend, byte[] pdf, string mail)
        {
            DbTransaction trans = null;

            using (DbConnection con = ZvData.DB.NewConnect())
            {
                try
                {
                    trans = DB.BeginTrans(con);

                    using (DbCommand cmd = DB.Instance.GetCommand(trans))
                    {
                        // Overwrites every column of the row, including IDPERS and DT_RP. The row
                        // is chosen by CODE, as returned by AddCalcPaperPDF.
                        cmd.CommandText = @"
UPDATE ZRPCALCPAPER
SET IDPERS = :IDPERS, DT_RP = :DT_RP, PAPERPDF = :PAPERPDF, EMAIL = :EMAIL, DATESEND = :DATESEND 
WHERE CODE = :CODE";

                        DB.AddParamValue(cmd, "IDPERS", idpers);
                        DB.AddParamValue(cmd, "DT_RP", dt_rp);
                        DB.AddParamValue(cmd, "PAPERPDF", pdf);
                        DB.AddParamValue(cmd, "EMAIL", mail);
                        DB.AddParamValue(cmd, "CODE", code);
                        // DateTime.MinValue clears DATESEND to NULL, and any other date is stored
                        // as given.
                        DB.AddParam(cmd, "DATESEND", DbType.DateTime).Value = dateSend == DateTime.MinValue ? DBNull.Value : (object)dateSend;

                        cmd.ExecuteNonQuery();
                    }

                    ZvData.DB.CommitTrans(trans);
                }
                catch (Exception ex)
                {
                    // The failure is logged without a method name, rolled back, and not rethrown.
                    Logger.LogException(ex);

                    DB.RollbackTrans(trans);
                }
            }
        }

        /// <summary>
        /// DeleteCalcPaperPDF
        /// </summary>
        public void DeleteCalcPaperPDF(int code)
        {
            // Runs the delete directly, passing CODE as a name and value pair, with no transaction
            // begun in this method. An unknown code deletes nothing.
            ZvData.DB.ExecuteNC("DELETE FROM ZRPCALCPAPER WHERE CODE = :CODE"
                , "CODE", code);
        }

        /// <summary>
        /// GetCalcPaperPDF
        /// </summary>
        public DataTable GetCalcPaperPDF(long firm, DateTime dt_rp)
        {
            DataTable dataTable = new DataTable();

            // Joins PHYSPERSONS only to filter by organization. There is no NOTUSED test, so
            // papers of persons flagged 1 are returned too. DT_RP must match exactly. The PDF
            // bytes come back in column PDF and the send date in DATE_SEND, which is NULL when
            // unset.
            string query = @"
select  cp.code,
        cp.idpers IDPERS,
        cp.paperpdf PDF,
        cp.email EMAIL,
        cp.datesend DATE_SEND
from ZRPCALCPAPER cp
join PHYSPERSONS ph on ph.code = cp.idpers
where ph.idorg=:FIRM and cp.DT_RP=:DT_RP";

            // Parameters follow the query as alternating names and values.
            ZvData.DB.FillTableNC(dataTable, query
                , "FIRM", firm
                , "DT_RP", dt_rp);

            return dataTable;
        }
    }
}
