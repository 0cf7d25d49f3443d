using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The documents (cards) of the Firebird layer, as far as its managers create them: a new card of a
    /// form and period, its key drawn from GEN_CARD_ID; and a card's values in its form's tables (ICardTablesData).
    /// </summary>
    public class RepDataMgr : ZvitServerData.ICardTablesData
    {
        public long CreateDocument(DocCrtParam p)
        {
            if (string.IsNullOrEmpty(p.DocId))
                p.DocId = Guid.NewGuid().ToString().ToUpper();
            DateTime modDate = DateTime.Now;

            using (FbConnection cn = DBConnect.NewConnect())
            {
                long cardCode = Convert.ToInt64(DBConnect.Gen_Id(cn, "GEN_CARD_ID"));
                using (FbCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText =
                        "INSERT INTO CARD (CODE, IDORG, EDRPOU, PERTYPE, PERDATE, FORM, CARDYEAR, STATUS, UM, CRTDATE, CRTUSER, " +
                        "MODDATE, MODUSER, FLAGS, IDREPCODE, NINPER, NINPERU, DPACD, ISSUM, DATEBEG, DATEEND, DATECHANGED, IDPARENT, " +
                        "DOCID, CTRLSUM, MOVETYPE, CONSOLED, INTRASH, GRPID, PORTALCODE) VALUES (@CODE, @IDORG, @EDRPOU, @PERTYPE, " +
                        "@PERDATE, @FORM, @CARDYEAR, 1, @UM, @MODDATE, @CRTUSER, @MODDATE, @CRTUSER, @FLAGS, @IDREPCODE, @NINPER, " +
                        "@NINPERU, @DPACD, 0, @PERDATE, @PERDATE, @MODDATE, @IDPARENT, @DOCID, @CTRLSUM, @MOVETYPE, @CONSOLED, 0, " +
                        "@GRPID, @PORTALCODE)";
                    cmd.Parameters.AddWithValue("CODE", cardCode);
                    cmd.Parameters.AddWithValue("IDORG", p.IDOrg);
                    cmd.Parameters.AddWithValue("EDRPOU", (object)p.OrgEDRPOU ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("PERTYPE", (int)p.PerType);
                    cmd.Parameters.AddWithValue("PERDATE", p.PerDate.Date);
                    cmd.Parameters.AddWithValue("FORM", p.FormCode);
                    cmd.Parameters.AddWithValue("CARDYEAR", p.PerDate.Year);
                    cmd.Parameters.AddWithValue("UM", p.UM);
                    cmd.Parameters.AddWithValue("MODDATE", modDate);
                    cmd.Parameters.AddWithValue("CRTUSER", p.CrtUserId);
                    cmd.Parameters.AddWithValue("FLAGS", p.Flags <= 0 ? 0 : p.Flags);
                    cmd.Parameters.AddWithValue("IDREPCODE", p.RepCodeIden);
                    cmd.Parameters.AddWithValue("NINPER", p.NinPer);
                    cmd.Parameters.AddWithValue("NINPERU", p.NinPerU);
                    cmd.Parameters.AddWithValue("DPACD", (object)p.DpaCd ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("IDPARENT", p.IDParent == 0 ? DBNull.Value : (object)p.IDParent);
                    cmd.Parameters.AddWithValue("DOCID", p.DocId);
                    // Only the signs of a control sum (-1, 1) are kept.
                    cmd.Parameters.AddWithValue("CTRLSUM", p.CtrlSum == -1 || p.CtrlSum == 1 ? (object)p.CtrlSum : DBNull.Value);
                    cmd.Parameters.AddWithValue("MOVETYPE", (int)p.MoveType);
                    cmd.Parameters.AddWithValue("CONSOLED", (int)p.Consoled);
                    cmd.Parameters.AddWithValue("GRPID", (object)p.GrpId ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("PORTALCODE", p.Portal);
                    cmd.ExecuteNonQuery();
                }
                return cardCode;
            }
        }

        public bool DeleteDocument(long CardCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM CARD WHERE CODE = @pCARDCODE";
                cmd.Parameters.AddWithValue("pCARDCODE", CardCode);
                return cmd.ExecuteNonQuery() != 0;
            }
        }

        /// <summary>
        /// The tables that hold the values of a form's documents: those named F&lt;character code&gt;_&lt;table of the
        /// form&gt; (FJ1201002_MAIN for the table MAIN of J1201002), as the database lists them.
        /// </summary>
        public List<string> GetCardTableNames(string charCode)
        {
            List<string> names = new List<string>();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT TRIM(RDB$RELATION_NAME) FROM RDB$RELATIONS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0"
                    + " AND RDB$VIEW_BLR IS NULL AND RDB$RELATION_NAME LIKE @pPrefix ESCAPE '!' ORDER BY 1";
                cmd.Parameters.AddWithValue("pPrefix", "F" + charCode.ToUpper().Replace("!", "!!").Replace("_", "!_").Replace("%", "!%") + "!_%");
                using (FbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        names.Add(reader.GetString(0));
            }
            return names;
        }

        /// <summary>A card's rows of one of its form's tables (a name GetCardTableNames gave), in their order (RECNO) where the table numbers them.</summary>
        public DataTable GetCardTable(long cardCode, string tableName)
        {
            DataTable table = new DataTable(tableName);
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM " + tableName + " WHERE CARDCODE = @pCARDCODE";
                cmd.Parameters.AddWithValue("pCARDCODE", cardCode);
                using (FbDataAdapter adapter = new FbDataAdapter(cmd))
                    adapter.Fill(table);
            }
            if (table.Columns.Contains("RECNO"))
            {
                table.DefaultView.Sort = "RECNO";
                table = table.DefaultView.ToTable(tableName);
            }
            return table;
        }
    }
}
