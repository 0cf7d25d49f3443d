using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The document flow's parameters of an organisation over Firebird (IDFDocParamsData), as the PostgreSQL layer keeps
    /// them in the same tables.
    /// </summary>
    public class DFDocParamsDataMgr : IDFDocParamsData
    {
        /// <summary>
        /// The card's state as the flow's monitor joins it: the RISTTORG row of the card's organisation, exchange code
        /// (any when null), send status and type (any when -1); the row for the card's own type and exchange code goes
        /// before the general ones.
        /// </summary>
        public int? GetDocRiStatus(long cardCode)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = DBConnect.CreateCommand(con))
            {
                cmd.CommandText = @"SELECT RSO.RISTTCODE FROM RDCARD RC
                      INNER JOIN CARD C ON C.CODE = RC.CARDCODE
                      LEFT JOIN RDINPROC RI ON RI.CARDCODE = RC.CARDCODE
                      INNER JOIN RISTTORG RSO ON RSO.IDORG = RC.IDORG
                            AND (RSO.XCHGCODE IS NULL OR RSO.XCHGCODE = RI.XCHGCODE)
                            AND RSO.SENDSTT = C.SENDSTT AND (RSO.SDOCTYPE = -1 OR RSO.SDOCTYPE = RC.SDOCTYPE)
                      WHERE RC.CARDCODE = @CD
                      ORDER BY RSO.SDOCTYPE DESC, RSO.XCHGCODE NULLS LAST ROWS 1";
                cmd.Parameters.AddWithValue("CD", cardCode);
                object v = cmd.ExecuteScalar();
                return v == null || v == DBNull.Value ? (int?)null : Convert.ToInt32(v);
            }
        }

        public Dictionary<int, string> GetRIStatusNames()
        {
            return ReadValues("SELECT CODE, NAME FROM RISTT ORDER BY SORTORDER, CODE", null);
        }

        public DataTable GetXchgLimits(long idOrg)
        {
            return Fill("SELECT SDOCTYPE, XCHGCODE, TIMELIMIT FROM RDDOCXCHGLIM WHERE IDORG = @IDORG AND HASLIMIT = 1 ORDER BY XCHGCODE, SDOCTYPE", idOrg);
        }

        public DataTable GetDFSett(long idOrg)
        {
            return Fill("SELECT ROUTE, SDOCTYPE, SENDEMAIL, EMAILADDR FROM RDDFSETT WHERE IDORG = @IDORG", idOrg);
        }

        /// <summary>
        /// DEPTS: the organisation and its branches (ORG.ORGMAIN), each as its department code and short name joined by
        /// '~'; IUSER: the users, each as its login and full name joined by '~'; HBPARTNERGRP: the organisation's groups of
        /// partners by name. Another list name is refused.
        /// </summary>
        public Dictionary<int, string> GetSprValues(string sprName, long? idOrg)
        {
            switch (sprName)
            {
                case "DEPTS":
                    return ReadValues("SELECT CODE, COALESCE(DEPT, '') || '~' || COALESCE(SHORTNAME, NAME, '') FROM ORG WHERE (CODE = @IDORG OR ORGMAIN = @IDORG) AND COALESCE(DELETED, 0) = 0 ORDER BY CODE", idOrg);
                case "IUSER":
                    return ReadValues("SELECT RCD, COALESCE(NAME, '') || '~' || COALESCE(FIO, '') FROM IUSER ORDER BY NAME", null);
                case "HBPARTNERGRP":
                    return ReadValues("SELECT CODE, NAME FROM HBPARTNERGRP WHERE IDORG = @IDORG ORDER BY NAME", idOrg);
                // The excise licences' register's filter of actions (ACTIONTYPE): no table holds the actions, so none is
                // offered, and with none checked the register adds no condition of them.
                case "HBFILTERDO":
                    return new Dictionary<int, string>();
                default:
                    throw new ArgumentException("Unknown list " + sprName, nameof(sprName));
            }
        }

        public int? GetXchgMode(long idOrg)
        {
            DataTable t = Fill("SELECT XCHGMODE FROM RDXCHGMODE WHERE IDORG = @IDORG", idOrg);
            return t.Rows.Count == 0 || t.Rows[0][0] == DBNull.Value ? (int?)null : Convert.ToInt32(t.Rows[0][0]);
        }

        public void SaveXchgMode(long idOrg, int xchgMode)
        {
            Execute(idOrg, new[] { "UPDATE OR INSERT INTO RDXCHGMODE (IDORG, XCHGMODE) VALUES (@IDORG, @MODE) MATCHING (IDORG)" }, "MODE", xchgMode);
        }

        public DataTable GetLimitTable(long idOrg)
        {
            return Fill(@"SELECT L.XCHGCODE, L.SDOCTYPE, L.HASLIMIT, L.TIMELIMIT, L.ROUTE, R.NAME AS ROUTENAME, S.SENDEMAIL, S.EMAILADDR
                      FROM (SELECT X.*, CASE WHEN X.XCHGCODE = -1 THEN 1 ELSE 2 END AS ROUTE FROM RDDOCXCHGLIM X WHERE X.IDORG = @IDORG) L
                      LEFT JOIN RDXCHGROUTES R ON R.CODE = L.ROUTE
                      LEFT JOIN RDDFSETT S ON S.IDORG = L.IDORG AND S.ROUTE = L.ROUTE AND S.SDOCTYPE = L.SDOCTYPE
                      ORDER BY L.ROUTE, L.SDOCTYPE, L.XCHGCODE", idOrg);
        }

        public void SaveLimit(long idOrg, int sDocType, int xchgCode, int hasLimit, int? timeLimit, int route, int sendEmail, string emailAddr)
        {
            Execute(idOrg, new[]
                {
                    "DELETE FROM RDDOCXCHGLIM WHERE IDORG = @IDORG AND SDOCTYPE = @SDOC AND XCHGCODE = @XCHG",
                    "INSERT INTO RDDOCXCHGLIM (IDORG, SDOCTYPE, XCHGCODE, HASLIMIT, TIMELIMIT) VALUES (@IDORG, @SDOC, @XCHG, @HAS, @LIM)",
                    "DELETE FROM RDDFSETT WHERE IDORG = @IDORG AND ROUTE = @ROUTE AND SDOCTYPE = @SDOC",
                    "INSERT INTO RDDFSETT (IDORG, ROUTE, SDOCTYPE, SENDEMAIL, EMAILADDR) VALUES (@IDORG, @ROUTE, @SDOC, @SEND, @ADDR)"
                },
                "SDOC", sDocType, "XCHG", xchgCode, "HAS", hasLimit, "LIM", (object)timeLimit ?? DBNull.Value,
                "ROUTE", route, "SEND", sendEmail, "ADDR", (object)emailAddr ?? DBNull.Value);
        }

        /// <summary>The statements one after another in one transaction, each given the parameters it names.</summary>
        private static void Execute(long idOrg, string[] statements, params object[] args)
        {
            using (FbConnection con = DBConnect.NewConnect())
            using (FbTransaction tr = con.BeginTransaction())
            {
                foreach (string sql in statements)
                    using (FbCommand cmd = new FbCommand(sql, con, tr))
                    {
                        cmd.Parameters.AddWithValue("IDORG", idOrg);
                        for (int i = 0; i < args.Length; i += 2)
                            if (sql.Contains("@" + (string)args[i]))
                                cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
                        cmd.ExecuteNonQuery();
                    }
                tr.Commit();
            }
        }

        private static DataTable Fill(string sql, long idOrg)
        {
            var table = new DataTable();
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = DBConnect.CreateCommand(con))
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                using (FbDataReader dr = cmd.ExecuteReader())
                    table.Load(dr);
            }
            foreach (DataColumn c in table.Columns)
                c.ColumnName = c.ColumnName.ToUpperInvariant();
            return table;
        }

        private static Dictionary<int, string> ReadValues(string sql, long? idOrg)
        {
            var values = new Dictionary<int, string>();
            using (FbConnection con = DBConnect.NewConnect())
            using (FbCommand cmd = DBConnect.CreateCommand(con))
            {
                cmd.CommandText = sql;
                if (idOrg.HasValue)
                    cmd.Parameters.AddWithValue("IDORG", idOrg.Value);
                using (FbDataReader dr = cmd.ExecuteReader())
                    while (dr.Read())
                        values[Convert.ToInt32(dr[0])] = dr.IsDBNull(1) ? string.Empty : dr.GetString(1);
            }
            return values;
        }

        public void Dispose()
        {
        }
    }
}
