/*
 * Reads and rewrites an organisation's signing settings as one whole set: GetAllSettings copies
 * SIGNSETTINGS rows into a typed table, and UpdateAllSettings replaces them all inside one
 * transaction. Both build parameterised commands through Command. The Columns array fixes the
 * column list, its order in SELECT and INSERT, and the parameter names.
 */
using System;
using System.Data;
using System.Data.Common;
using ZvitData;
using Devart.Data.Oracle;

namespace ZvitServerDataOra
{
    /// <summary>
    /// An organisation's signing sets by area: the rows of SIGNSETTINGS (parameters by Oracle's colon), POS the order they were written.
    /// </summary>
    public class SignSettingsMgr : ZvitServerData.ISignSettingsData
    {
        /// <summary>
        /// Order matters: GetAllSettings reads reader fields by position in this order, and each
        /// entry also serves as a bind-variable name in the INSERT.
        /// </summary>
        private static readonly string[] Columns = { "HBSIGNSCODE", "HBSIGNSNAME", "NUM", "CMPLSIGNERCODE", "CMPLSIGNERNAME", "ENABLED", "SIGNERDRFO", "SIGNERNAME", "SIGNERDEPT", "CMPLCERTNAME", "SIGNLEVEL" };

        public SignSetDS.AllSettingsDataTable GetAllSettings(long org)
        {
            var table = new SignSetDS.AllSettingsDataTable();
            using (OracleConnection con = DBConnect.NewConnect(null))
            using (DbCommand cmd = Command(con, null, "SELECT " + string.Join(", ", Columns) + " FROM SIGNSETTINGS WHERE IDORG = :org ORDER BY HBSIGNSCODE, NUM, POS", "org", org))
            using (DbDataReader r = cmd.ExecuteReader())
                while (r.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < Columns.Length; i++)
                        row[Columns[i]] = r[i];
                    table.Rows.Add(row);
                }
            // Rows start as Unchanged, so later edits or deletes by the caller show up in their
            // RowState.
            table.AcceptChanges();
            return table;
        }

        /// <summary>
        /// Deletes every row of the organisation, then inserts each row still present in the table.
        /// An exception before Commit leaves the transaction uncommitted, and disposing it rolls
        /// the delete back.
        /// </summary>
        public void UpdateAllSettings(long org, SignSetDS.AllSettingsDataTable table)
        {
            using (OracleConnection con = DBConnect.NewConnect(null))
            using (DbTransaction trans = con.BeginTransaction())
            {
                using (DbCommand cmd = Command(con, trans, "DELETE FROM SIGNSETTINGS WHERE IDORG = :org", "org", org))
                    cmd.ExecuteNonQuery();
                string sql = "INSERT INTO SIGNSETTINGS (IDORG, POS, " + string.Join(", ", Columns) + ") VALUES (:org, :pos, :" + string.Join(", :", Columns) + ")";
                int pos = 0;
                foreach (DataRow row in table.Rows)
                {
                    // Deleted rows can't be read by column, so they are skipped. Positions stay
                    // gapless: three rows with the middle one deleted are stored as POS 0 and 1.
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    // Name/value pairs: two slots each for org and pos plus two per column, which
                    // is 26 slots for 11 columns.
                    var prms = new object[4 + Columns.Length * 2];
                    prms[0] = "org"; prms[1] = org; prms[2] = "pos"; prms[3] = pos++;
                    for (int i = 0; i < Columns.Length; i++)
                    {
                        prms[4 + i * 2] = Columns[i];
                        prms[5 + i * 2] = row[Columns[i]];
                    }
                    using (DbCommand cmd = Command(con, trans, sql, prms))
                        cmd.ExecuteNonQuery();
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// prms alternates a parameter name and its value, and null values become DBNull.Value; an
        /// odd-length array fails at prms[i + 1].
        /// </summary>
        private static DbCommand Command(DbConnection con, DbTransaction trans, string sql, params object[] prms)
        {
            DbCommand cmd = con.CreateCommand();
            cmd.CommandText = sql;
            cmd.Transaction = trans;
            for (int i = 0; i < prms.Length; i += 2)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = (string)prms[i];
                p.Value = prms[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
