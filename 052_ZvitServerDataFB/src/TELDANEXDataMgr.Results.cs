/*
 * Reads summed report figures from the Firebird tables FINDANI and CARD into DataTables for one
 * organisation and period type. GetResultByYear returns a fixed grid of seventeen rows (twelve
 * months, four quarter rows and a yearly total), while GetResultByPerson returns one row per
 * FINDANI record for a chosen month. Each call gets its own connection from DBConnect.NewConnect,
 * binds its parameters, may add one extra condition through SQLTools.InsertFilters, and loads the
 * reader into a new table. Firebird errors reach callers as plain Exception objects that carry
 * only the message. Dispose releases the components container before the base class cleans up.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public partial class TELDANEXDataMgr : DisposeBaseControl, IPFUData
    {
        /// <summary>
        /// Year values of 1900 or below mean no year condition, so FINDANI rows from every year are
        /// summed together for the cards of organisation idorg with period type pertype.
        /// </summary>
        public DataTable GetResultByYear(int pertype, long idorg, int year)
        {
            var tbl = new DataTable();
            // Each month branch sums that month's columns (A1..D1 for code 1, A2..D2 for code 2,
            // and so on) over all matching rows. The inner COALESCE keeps NULL cells from dropping
            // out of the sum. An aggregate without GROUP BY still returns one row when nothing
            // matches, and the outer COALESCE turns that row's NULL into 0, so an organisation
            // with no data still gets every row filled with zeros. Quarter rows (codes 21 to 24)
            // select constant zeros from the one-row RDB$DATABASE table. Code 13 sums A13..D13.
            // Rows come back in UNION ALL order, not in CODE order.
            string cmdtext = " SELECT 1 AS CODE,     CAST('Січень' AS VARCHAR(20)) AS NAME,     COALESCE(SUM(COALESCE(A1, 0)), 0) AS A,     COALESCE(SUM(COALESCE(B1, 0)), 0) AS B,     COALESCE(SUM(COALESCE(C1, 0)), 0) AS C,     COALESCE(SUM(COALESCE(D1, 0)), 0) AS D,     COALESCE(SUM(COALESCE(N13,0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND      FINDANI.CARDCODE = C.CODE AND      C.IDORG = @IDOrg /*AND_FILTER*/ UNION ALL  SELECT 2 AS CODE,      CAST('Лютий' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A2, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B2, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C2, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D2, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C   where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 3 AS CODE,     CAST('Березень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A3, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B3, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C3, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D3, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 21 AS CODE,      CAST('I квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from RDB$DATABASE  UNION ALL  SELECT 4 AS CODE,      CAST('Квітень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A4, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B4, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C4, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D4, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, Card C  where C.PerType = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 5 AS CODE,      CAST('Травень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A5, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B5, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C5, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D5, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 6 AS CODE,      CAST('Червень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A6, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B6, 0)), 0) AS B,     COALESCE(SUM(COALESCE(C6, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D6, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.Code AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 22 AS CODE,      CAST('II квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from RDB$DATABASE  UNION ALL  SELECT 7 AS CODE,      CAST('Липень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A7, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B7, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C7, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D7, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 8 AS CODE,      CAST('Серпень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A8, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B8, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C8, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D8, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 9 AS CODE,      CAST('Вересень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A9, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B9, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C9, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D9, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 23 AS CODE,      CAST('III квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from RDB$DATABASE  UNION ALL  SELECT 10 AS CODE,      CAST('Жовтень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A10, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B10, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C10, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D10, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 11 AS CODE,      CAST('Листопад' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A11, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B11, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C11, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D11, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 12 AS CODE,      CAST('Грудень' AS VARCHAR(20)) AS NAME,      COALESCE(SUM(COALESCE(A12, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B12, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C12, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D12, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/  UNION ALL  SELECT 24 AS CODE,      CAST('IV квартал' AS VARCHAR(20)) AS NAME,      0 AS A,      0 AS B,      0 AS C,      0 AS D,      0 AS E  from RDB$DATABASE  UNION ALL  SELECT 13 AS CODE,     CAST('Всього' AS VARCHAR(20)) AS NAME,     COALESCE(SUM(COALESCE(A13, 0)), 0) AS A,      COALESCE(SUM(COALESCE(B13, 0)), 0) AS B,      COALESCE(SUM(COALESCE(C13, 0)), 0) AS C,      COALESCE(SUM(COALESCE(D13, 0)), 0) AS D,      COALESCE(SUM(COALESCE(N13, 0)), 0) AS E  from FINDANI, CARD C  where C.PERTYPE = @PerType AND  FINDANI.CARDCODE = C.CODE AND  C.IDORG = @IDOrg  /*AND_FILTER*/ ";
                // The connection and command are disposed together when the using block ends, even
                // when an exception is rethrown.
                using (var cn = DBConnect.NewConnect())
                using (var cmd = new FbCommand(cmdtext, cn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);
                    cmd.Parameters.AddWithValue("IDOrg", idorg);
                    // For example, year 0 or 1900 skips this block and leaves the query
                    // unfiltered.
                    if (year > 1900) 
                    { 
                        cmd.Parameters.AddWithValue("pYear", year);
                        SQLTools.InsertFilters(cmd, "FINDANI.REP_NYEAR = @pYear");
                    }

                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        tbl.Load(reader, LoadOption.OverwriteChanges);
                        reader.Close();
                    }
                    catch (FbException ex)
                    {
                        // Only the message is kept. The Firebird exception type, its error codes
                        // and the original stack are not attached, so callers can only catch
                        // Exception. Errors other than FbException pass through unchanged.
                        throw new Exception(ex.Message);
                    }
                }

            return tbl;
        }

        /// <summary>
        /// Returns one row per FINDANI record joined to its CARD. Each row holds a full-name column
        /// built from three name fields and the A to D values for the given month, with NULLs
        /// replaced by 0.
        /// </summary>
        public DataTable GetResultByPerson(int pertype, DateTime perdate, long idorg, int month)
        {
            var tbl = new DataTable();
            // The month number is concatenated into the column names, so month = 5 reads A5, B5,
            // C5 and D5. It must match an existing column suffix or Firebird rejects the query.
            // The || concatenation yields a NULL name if any of the three name parts is NULL.
            // Cards are limited to two FORM values, and PerType and IDORG are bound as parameters.
            string cmdtext = " SELECT  FINDANI.KPU_INN,  FINDANI.KPU_FAM || ' ' || FINDANI.KPU_IMJ || ' ' || FINDANI.KPU_OTC as PIB, COALESCE(FINDANI.A" + month + ", 0) as A,  COALESCE(FINDANI.B" + month + ", 0) as B,  COALESCE(FINDANI.C" + month + ", 0) as C,  COALESCE(FINDANI.D" + month + ", 0) as D  FROM FINDANI  INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE  WHERE CARD.IDORG = @IDORG  AND ( CARD.\"FORM\" = 946 or CARD.\"FORM\" = 3312 )  AND CARD.PERTYPE = @PerType  /*AND_FILTER*/ ";


                using (var cn = DBConnect.NewConnect())
                using (var cmd = new FbCommand(cmdtext, cn))
                {
                    cmd.Parameters.AddWithValue("PerType", pertype);

                    // Default or very old values, such as DateTime.MinValue, fall at or below the
                    // threshold and skip the filter, so cards of every period date are included.
                    if (perdate > new DateTime(1900, 1, 1))
                    {
                        cmd.Parameters.AddWithValue("PerDate", perdate);
                        SQLTools.InsertFilters(cmd, "CARD.PERDATE = @PerDate");
                    }

                    // IDORG is added after the optional filter. This order is fine because the
                    // query refers to its parameters by name.
                    cmd.Parameters.AddWithValue("IDORG", idorg);

                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        tbl.Load(reader, LoadOption.OverwriteChanges);
                        reader.Close();
                    }
                    catch (FbException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }

            return tbl;
        }

        /// <summary>
        /// The components container is released only when disposing is true. When disposing is
        /// false (finalizer cleanup), it is left alone. In both cases the base class then does its
        /// own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
