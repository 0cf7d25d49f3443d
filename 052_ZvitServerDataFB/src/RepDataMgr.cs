/*
 * Reads and writes the CARD rows of a Firebird database and the lookups around them. Each method
 * that queries opens its own connection through DBConnect.NewConnect and closes it when its
 * statement ends, so no connection or transaction is carried between these methods. CreateDocument
 * takes a new key from the GEN_CARD_ID generator before inserting, and that key is the card code
 * every other method takes. A card's values are reached in two steps: GetCardTableNames lists the
 * form's tables, then GetCardTable reads one of them for the card. The rest are single statements
 * that set one CARD column, read a lookup such as CARDSENDSTT, CALFORMS or RDCARD, or filter cards
 * by organisation, form, period and role access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The documents (cards) of the Firebird layer, as far as its managers create them: a new card of a
    /// form and period, its key drawn from GEN_CARD_ID; and a card's values in its form's tables (ICardTablesData);
    /// the names of the cards' sending states. The members of IRepData for which no query is written throw NotImplementedException.
    /// </summary>
    public partial class RepDataMgr : ZvitServerData.IRepData
    {
        /// <summary>
        /// Inserts one CARD row and returns the code it was given. A null or empty DocId is first
        /// replaced on p by a new GUID in upper case, so DOCID is never written empty.
        /// </summary>
        public long CreateDocument(DocCrtParam p)
        {
            if (string.IsNullOrEmpty(p.DocId))
                p.DocId = Guid.NewGuid().ToString().ToUpper();
            // One timestamp is taken because the SQL binds @MODDATE three times, to CRTDATE,
            // MODDATE and DATECHANGED, so all three get exactly the same value.
            DateTime modDate = DateTime.Now;

            using (FbConnection cn = DBConnect.NewConnect())
            {
                // The key is drawn on the same connection before the insert, so it is known
                // without reading the row back. Firebird generators are not rolled back, so an
                // insert that then fails leaves a gap in the codes.
                long cardCode = Convert.ToInt64(DBConnect.Gen_Id(cn, "GEN_CARD_ID"));
                using (FbCommand cmd = cn.CreateCommand())
                {
                    // Several columns are fixed in the SQL rather than bound: STATUS starts at 1,
                    // ISSUM and INTRASH at 0, DATEBEG and DATEEND both take the period date, and
                    // the creating user is written as MODUSER too.
                    cmd.CommandText =
                        "INSERT INTO CARD (CODE, IDORG, EDRPOU, PERTYPE, PERDATE, FORM, CARDYEAR, STATUS, UM, CRTDATE, CRTUSER, " +
                        "MODDATE, MODUSER, FLAGS, IDREPCODE, NINPER, NINPERU, DPACD, ISSUM, DATEBEG, DATEEND, DATECHANGED, IDPARENT, " +
                        "DOCID, CTRLSUM, MOVETYPE, CONSOLED, INTRASH, GRPID, PORTALCODE) VALUES (@CODE, @IDORG, @EDRPOU, @PERTYPE, " +
                        "@PERDATE, @FORM, @CARDYEAR, 1, @UM, @MODDATE, @CRTUSER, @MODDATE, @CRTUSER, @FLAGS, @IDREPCODE, @NINPER, " +
                        "@NINPERU, @DPACD, 0, @PERDATE, @PERDATE, @MODDATE, @IDPARENT, @DOCID, @CTRLSUM, @MOVETYPE, @CONSOLED, 0, " +
                        "@GRPID, @PORTALCODE)";
                    cmd.Parameters.AddWithValue("CODE", cardCode);
                    cmd.Parameters.AddWithValue("IDORG", p.IDOrg);
                    // A null EDRPOU is stored as SQL NULL; DPACD and GRPID below are handled the
                    // same way.
                    cmd.Parameters.AddWithValue("EDRPOU", (object)p.OrgEDRPOU ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("PERTYPE", (int)p.PerType);
                    // Only the date part of the period date is kept, and CARDYEAR is derived from
                    // it: a PerDate at 14:00 on some day is stored as that day at midnight, with
                    // that day's year as CARDYEAR.
                    cmd.Parameters.AddWithValue("PERDATE", p.PerDate.Date);
                    cmd.Parameters.AddWithValue("FORM", p.FormCode);
                    cmd.Parameters.AddWithValue("CARDYEAR", p.PerDate.Year);
                    cmd.Parameters.AddWithValue("UM", p.UM);
                    cmd.Parameters.AddWithValue("MODDATE", modDate);
                    cmd.Parameters.AddWithValue("CRTUSER", p.CrtUserId);
                    // Flags are clamped at zero: -5 is stored as 0, while 3 is stored as 3.
                    cmd.Parameters.AddWithValue("FLAGS", p.Flags <= 0 ? 0 : p.Flags);
                    cmd.Parameters.AddWithValue("IDREPCODE", p.RepCodeIden);
                    cmd.Parameters.AddWithValue("NINPER", p.NinPer);
                    cmd.Parameters.AddWithValue("NINPERU", p.NinPerU);
                    cmd.Parameters.AddWithValue("DPACD", (object)p.DpaCd ?? DBNull.Value);
                    // A parent code of 0 means no parent and is stored as NULL, not as 0.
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

        /// <summary>
        /// Removes only the CARD row with this code. Returns true when a row was deleted and false
        /// for a code that does not exist.
        /// </summary>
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
                // Lists user tables (system flag 0) that are not views, from the Firebird
                // catalogue, sorted by name. The names are trimmed because RDB$RELATION_NAME is a
                // padded CHAR column.
                cmd.CommandText = "SELECT TRIM(RDB$RELATION_NAME) FROM RDB$RELATIONS WHERE COALESCE(RDB$SYSTEM_FLAG, 0) = 0"
                    + " AND RDB$VIEW_BLR IS NULL AND RDB$RELATION_NAME LIKE @pPrefix ESCAPE '!' ORDER BY 1";
                // The character code is upper-cased to match how Firebird stores unquoted names,
                // and LIKE's own characters are escaped with '!'. For J1201002 the pattern is
                // FJ1201002!_%, which matches FJ1201002_MAIN but not FJ12010020_MAIN. A code such
                // as A_B becomes FA!_B!_%, so its underscore matches only itself.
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
                // The table name goes into the SQL text because an identifier cannot be bound as a
                // parameter; only the card code is bound.
                cmd.CommandText = "SELECT * FROM " + tableName + " WHERE CARDCODE = @pCARDCODE";
                cmd.Parameters.AddWithValue("pCARDCODE", cardCode);
                using (FbDataAdapter adapter = new FbDataAdapter(cmd))
                    adapter.Fill(table);
            }
            // When the table has a RECNO column, the rows are sorted by it through the default
            // view and copied into a new DataTable that keeps the table's name. Tables without
            // RECNO come back in whatever order the database returned them.
            if (table.Columns.Contains("RECNO"))
            {
                table.DefaultView.Sort = "RECNO";
                table = table.DefaultView.ToTable(tableName);
            }
            return table;
        }

        /// <summary>The names of the cards' sending states (CARDSENDSTT), by code.</summary>
        public DocJournalDS.CARDSENDSTTDataTable GetCardSttNames()
        {
            DocJournalDS.CARDSENDSTTDataTable table = new DocJournalDS.CARDSENDSTTDataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT CODE, NAME FROM CARDSENDSTT ORDER BY CODE";
                // Load fills the typed table's columns by name, so the query's CODE and NAME must
                // keep those names.
                using (FbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
            }
            return table;
        }

        /// <summary>The name of a sending state (CARDSENDSTT), empty for a code it does not hold.</summary>
        public string GetCardSttName(int sttCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT NAME FROM CARDSENDSTT WHERE CODE = @code";
                cmd.Parameters.AddWithValue("code", sttCode);
                // ExecuteScalar gives null when no row matches, which becomes an empty string. A
                // NULL NAME gives DBNull, whose ToString is also empty.
                object name = cmd.ExecuteScalar();
                return name == null ? string.Empty : name.ToString();
            }
        }

        public bool DeleteChildDocuments(long cardCode) { throw new NotImplementedException(); }
        public bool SeekByExDocId(long idOrg, long? formCode, string exDocId, out long cardCode) { throw new NotImplementedException(); }
        public bool SeekRtfByExDocId(RTFDocCrtParam rtfDocCrtParam, string exDocId, out long cardCode) { throw new NotImplementedException(); }
        public long SeekDocument(string charCode, int perType, DateTime perDate, long idOrg) { throw new NotImplementedException(); }
        public long GetDocumentCDByPeriod(string TmplName, DateTime PeriodDate, int PeriodTyp, long IDOrg, bool? inTrash, Dictionary<string, string> callerAttrs) { throw new NotImplementedException(); }
        public DataTable DocDataSetParam(string CharCode, int PerType, DateTime PerDate, long IDOrg, bool? inTrash) { throw new NotImplementedException(); }
        public bool GetCardTableReader(long CardCode, string TabName, int fetchRowCount, int portion, out IDataReader dataReader, out IDbCommand dataCommand) { throw new NotImplementedException(); }
        public void UpdateBlobFromStream(string tableName, string keyFldName, long keyFldVal, string blobFldName, Stream stream) { throw new NotImplementedException(); }
        public void UpdateBlobFromStream(string tableName, string keyFldName, long keyFldVal, string blobFldName, Guid streamID) { throw new NotImplementedException(); }
        public void ClearCardDocTable(long card_code, string tableName) { throw new NotImplementedException(); }
        /// <summary>
        /// Overwrites the card's EXDOCID. An unknown card code updates nothing and raises no error.
        /// </summary>
        public void SaveExchangeDocId(string exchDocId, long cardCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET EXDOCID = @EXDOCID WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("EXDOCID", exchDocId);
                cmd.Parameters.AddWithValue("CODE", cardCode);
                cmd.ExecuteNonQuery();
            }
        }
        public void SaveDocSrcAddr(long cardCode, int srcAddrTyp, string srcRcvPar) { throw new NotImplementedException(); }
        public string GetExchangeDocId(long cardCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT EXDOCID FROM CARD WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("CODE", cardCode);
                object value = cmd.ExecuteScalar();
                // Returns null both for a card that does not exist and for one whose EXDOCID is
                // NULL; the two cases cannot be told apart from the result.
                return value == null || value == DBNull.Value ? null : value.ToString();
            }
        }
        public bool ExistsExchDocId(string exchDocId) { throw new NotImplementedException(); }
        public bool SeekByExDocId(long idOrg, string exDocId, out long cardCode) { throw new NotImplementedException(); }
        /// <summary>The cards' total (DOCSUM) and VAT (SUMPDV, none read as 0) of the primary documents asked that have a total, as PostgreSQL's.</summary>
        public List<RDAdditionalInfo> GetRDAdditionalInfo(long[] cardCodes)
        {
            List<RDAdditionalInfo> result = new List<RDAdditionalInfo>();
            // A null or empty array returns an empty list without opening a connection, which also
            // keeps the IN list below from ever being empty.
            if (cardCodes == null || cardCodes.Length == 0)
                return result;
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                string[] names = new string[cardCodes.Length];
                // One parameter is bound per code, named c0, c1 and so on. Three codes give IN
                // (@c0, @c1, @c2), so the values stay out of the SQL text.
                for (int i = 0; i < cardCodes.Length; i++)
                {
                    names[i] = "@c" + i;
                    cmd.Parameters.AddWithValue("c" + i, cardCodes[i]);
                }
                // Cards without DOCSUM are left out, and codes with no RDCARD row produce nothing.
                // The result can therefore be shorter than the input, and it comes in the
                // database's order, not the input's.
                cmd.CommandText = "SELECT CARDCODE, DOCSUM, SUMPDV FROM RDCARD WHERE CARDCODE IN (" + string.Join(", ", names) + ") AND DOCSUM IS NOT NULL";
                // DOCSUM is converted without a null check because the WHERE has already excluded
                // NULLs; a NULL SUMPDV reads as 0.
                using (FbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(new RDAdditionalInfo
                        {
                            CardCode = reader.GetInt64(0),
                            AllSum = Convert.ToDecimal(reader.GetValue(1)),
                            SumPdv = reader.IsDBNull(2) ? 0m : Convert.ToDecimal(reader.GetValue(2))
                        });
            }
            return result;
        }
        public List<string> GetDocSignActionNames(long cardCode) { throw new NotImplementedException(); }
        public string GetDocIdByCardCode(long cardCode) { throw new NotImplementedException(); }
        public DataSet OpenQuery(string TextQuery, int NumRecordSet) { throw new NotImplementedException(); }
        /// <summary>The organisation's cards of the special service's bases (FORM СП_ПІД_П) of the period, the latest first, as PostgreSQL's.</summary>
        public DataTable FindSppQuery(long idorg, DateTime perdate)
        {
            DataTable dt = new DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // CARD is joined to FORM by the comma join and its WHERE condition, keeping only
                // cards of the form with this CHARCODE. The newest MODDATE comes first, so row 0
                // is the most recently changed card.
                cmd.CommandText = "SELECT c.CODE, c.MODDATE FROM CARD c, FORM WHERE c.FORM = FORM.CODE AND FORM.CHARCODE = 'СП_ПІД_П' AND c.PERDATE = @perdate AND c.IDORG = @idorg ORDER BY c.MODDATE DESC";
                cmd.Parameters.AddWithValue("perdate", perdate);
                cmd.Parameters.AddWithValue("idorg", idorg);
                using (FbDataReader reader = cmd.ExecuteReader())
                    dt.Load(reader);
            }
            return dt;
        }
        /// <summary>
        /// Sets the document name, status and modification time in one statement.
        /// </summary>
        public bool UpdateCardByCardCode(long cardcode, string docname, int status)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET DOCNAME = @DocName, STATUS = @Status, MODDATE = @ModDate WHERE CODE = @CardCode";
                cmd.Parameters.AddWithValue("DocName", docname);
                cmd.Parameters.AddWithValue("Status", status);
                cmd.Parameters.AddWithValue("ModDate", DateTime.Now);
                cmd.Parameters.AddWithValue("CardCode", cardcode);
                // Returns false both when no card has this code and when Firebird reports any
                // error, which is caught here; other exception types still propagate.
                try
                {
                    return cmd.ExecuteNonQuery() > 0;
                }
                catch (FbException)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Follows a signature to its card, the card's form and that form's FORMPRT rows, and
        /// returns the PART of the first row. Returns -1 for an unknown signature or when there is
        /// no FORMPRT row. There is no ORDER BY, so a form with several FORMPRT rows yields
        /// whichever row the database returns first.
        /// </summary>
        public int GetPartByDocSign(long DocSignId)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT FORMPRT.PART FROM CARD, DOCSIGN, FORM, FORMPRT WHERE DOCSIGN.CODE = @code AND DOCSIGN.CARDCODE = CARD.CODE AND CARD.FORM = FORM.CODE AND FORM.CODE = FORMPRT.FORM";
                cmd.Parameters.AddWithValue("code", DocSignId);
                object value = cmd.ExecuteScalar();
                return value == null || value == DBNull.Value ? -1 : Convert.ToInt32(value);
            }
        }
        /// <summary>The organisation's cards of the form in the period, out of the trash, of no group its user's roles are denied (ACCESSTOFORMS), as PostgreSQL's.</summary>
        public RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, long form_code, long userID)
        {
            RepDS.REPRST2DataTable table = new RepDS.REPRST2DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // The joins to FORMPRT, PART and GROUPS are not grouped, so a card appears once
                // per FORMPRT row of its form. Only cards with MOVETYPE 0 that are outside the
                // trash are kept. The correlated COUNT drops a row when any single role of the
                // user has an ACCESSTOFORMS entry for that organisation, group and part, so one
                // denying role is enough to hide it.
                cmd.CommandText = "SELECT card.SENDSTT, card.STATUS, form.CHARCODE, form.NAME, card.MODDATE, part.NAME AS PARTNAME, card.CODE, card.FORM," +
                    " card.PERTYPE, card.PERDATE, groups.NAME AS GROUPNAME, COALESCE(form.TEST, 0) AS TEST FROM CARD" +
                    " INNER JOIN FORM ON form.CODE = card.FORM INNER JOIN FORMPRT ON formprt.FORM = card.FORM" +
                    " INNER JOIN PART ON part.CODE = formprt.PART INNER JOIN GROUPS ON groups.CODE = formprt.GRP" +
                    " WHERE card.IDORG = @cidorg AND card.PERDATE = @cperdate AND card.PERTYPE = @cpertype AND card.FORM = @cformcode AND card.MOVETYPE = 0" +
                    " AND (card.INTRASH = 0 OR card.INTRASH IS NULL) AND (SELECT COUNT(*) FROM ACCESSTOFORMS WHERE IDORG = card.IDORG AND IDGROUP = groups.CODE" +
                    " AND ACCESSTOFORMS.PART = part.CODE AND IDROLE IN (SELECT IDROLE FROM RELATIONS_ROLEUSER WHERE IDUSER = @ciduser)) = 0";
                cmd.Parameters.AddWithValue("cidorg", prms.IDOrg);
                // Only the begin date of prms is used, matched exactly against PERDATE.
                cmd.Parameters.AddWithValue("cperdate", prms.PerDateBeg);
                cmd.Parameters.AddWithValue("cpertype", (int)prms.PerType);
                cmd.Parameters.AddWithValue("cformcode", form_code);
                cmd.Parameters.AddWithValue("ciduser", userID);
                using (FbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
            }
            return table;
        }
        /// <summary>The organisation's cards of the form in the period made by that move, out of the trash (with a user, of no
        /// group all his roles in the organisation are denied, REL_ROLE_BLANK), as PostgreSQL's.</summary>
        public RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, long form_code, long userID, long movetype)
        {
            RepDS.REPRST2DataTable table = new RepDS.REPRST2DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // This is the base query; unlike the other overload, the move type is a parameter
                // here and there is no ACCESSTOFORMS check.
                cmd.CommandText = "SELECT card.SENDSTT, card.STATUS, form.CHARCODE, form.NAME, card.MODDATE, part.NAME AS PARTNAME, card.CODE, card.FORM," +
                    " card.PERTYPE, card.PERDATE, groups.NAME AS GROUPNAME, COALESCE(form.TEST, 0) AS TEST FROM CARD" +
                    " INNER JOIN FORM ON form.CODE = card.FORM INNER JOIN FORMPRT ON formprt.FORM = card.FORM" +
                    " INNER JOIN PART ON part.CODE = formprt.PART INNER JOIN GROUPS ON groups.CODE = formprt.GRP" +
                    " WHERE card.IDORG = @cidorg AND card.PERDATE = @cperdate AND card.PERTYPE = @cpertype AND card.FORM = @cformcode AND card.MOVETYPE = @cmovetype" +
                    " AND (card.INTRASH = 0 OR card.INTRASH IS NULL)";
                // With a user, CTEs are put in front of the query. t0 holds the user's roles in
                // the organisation, tcnt their number, and v the groups that REL_ROLE_BLANK lists
                // for every one of those roles, found by comparing a group's count with the role
                // count. A card is hidden only when its form's GRPCODE is in v. With roles 1 and
                // 2, a group blanked for role 1 alone stays visible, while one blanked for both is
                // hidden. A user with no roles there gets an empty v, so nothing is hidden.
                if (userID != 0)
                {
                    cmd.CommandText = "WITH t0 AS (SELECT IDROLE FROM REL_USER_ROLE_ORG WHERE IDUSER = @ciduser AND IDORG = @cidorg), tcnt AS (SELECT COUNT(*) AS CNT FROM t0)," +
                        " v AS (SELECT rr.GRPCODE FROM REL_ROLE_BLANK rr, t0, tcnt WHERE rr.IDROLE IN (t0.IDROLE) GROUP BY rr.GRPCODE HAVING COUNT(rr.GRPCODE) = MAX(tcnt.CNT)) " +
                        cmd.CommandText + " AND (SELECT COUNT(GRPCODE) FROM v WHERE form.GRPCODE = v.GRPCODE) = 0";
                    cmd.Parameters.AddWithValue("ciduser", userID);
                }
                // cidorg is bound in both branches; in the user branch t0 uses it as well.
                // Parameters are matched by name, so binding ciduser first does not matter.
                cmd.Parameters.AddWithValue("cidorg", prms.IDOrg);
                cmd.Parameters.AddWithValue("cperdate", prms.PerDateBeg);
                cmd.Parameters.AddWithValue("cpertype", (int)prms.PerType);
                cmd.Parameters.AddWithValue("cformcode", form_code);
                cmd.Parameters.AddWithValue("cmovetype", movetype);
                using (FbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
            }
            return table;
        }
        public UprocDocList GetUprocessedReps(long idOrg) { throw new NotImplementedException(); }
        /// <summary>The character codes and codes of the organisation's own forms (FORMPRTUSR).</summary>
        public DataTable GetFormatedFormPrtUsrByOrg(long org_code)
        {
            DataTable dt = new DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // The organisation filter is in the join condition, which for an inner join works
                // the same as a WHERE. A form listed more than once for the organisation appears
                // more than once.
                cmd.CommandText = "SELECT FORM.CHARCODE, FORM.CODE FROM FORMPRTUSR INNER JOIN FORM ON FORMPRTUSR.FORM = FORM.CODE AND FORMPRTUSR.IDORG = @IDORG";
                cmd.Parameters.AddWithValue("IDORG", org_code);
                using (FbDataReader reader = cmd.ExecuteReader())
                    dt.Load(reader);
            }
            return dt;
        }
        public DataTable GetBudgetCardTable(long CardCode) { throw new NotImplementedException(); }
        /// <summary>
        /// Moves the card to another form by rewriting CARD.FORM; nothing else on the card changes.
        /// </summary>
        public void UpdateFormByCARDCODE(long cardcode, decimal formcode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET FORM = @form WHERE CODE = @cardcode";
                cmd.Parameters.AddWithValue("form", formcode);
                cmd.Parameters.AddWithValue("cardcode", cardcode);
                cmd.ExecuteNonQuery();
            }
        }
        public IDbTransaction BeginSaveCardTable(DataSet doc_ds, long card_code, out string paramPrefix) { throw new NotImplementedException(); }
        public IDbTransaction BeginInsertCardTable(ITableSchemaCache metaCache, DataSet doc_ds, long card_code, out string paramPrefix) { throw new NotImplementedException(); }
        public void EndSaveCardTable(IDbTransaction trans, DataSet ds) { throw new NotImplementedException(); }
        /// <summary>
        /// Unlike CreateDocument, which keeps only -1 or 1, this writes any control sum it is
        /// given, and null clears the column.
        /// </summary>
        public void SaveCardCtrlSumData(decimal? ctrl_sum, long code)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET CTRLSUM = @CTRLSUM WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("CTRLSUM", (object)ctrl_sum ?? DBNull.Value);
                cmd.Parameters.AddWithValue("CODE", code);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>The card's notes (CARD.NOTES; the register of tax invoices keeps its tax office's number there).</summary>
        public void SaveCardNotesData(string notes, long code)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET NOTES = @NOTES WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("NOTES", notes);
                cmd.Parameters.AddWithValue("CODE", code);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Writes the NOTATION column, not the NOTES column that SaveCardNotesData writes, although
        /// the parameter is named NOTES here as well.
        /// </summary>
        public void SaveCardNotationData(string notes, long code)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET NOTATION = @NOTES WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("NOTES", notes);
                cmd.Parameters.AddWithValue("CODE", code);
                cmd.ExecuteNonQuery();
            }
        }
        public long GetFormCodeByFileName(string fileName) { throw new NotImplementedException(); }
        public long GetFormCodeByFileNameFromCardJrnl(string fileName) { throw new NotImplementedException(); }
        public void UpdateDocId(long cardCode, string newId) { throw new NotImplementedException(); }
        /// <summary>
        /// A mark is set by deleting the matching CARDUREAD2 row, so an operation counts as unread
        /// while its row exists. Marking the same operation twice just deletes nothing the second
        /// time.
        /// </summary>
        public void MarkDocOpReaded(UreadDocType docType, long docId, long idUser, DocSendStt op)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM CARDUREAD2 WHERE DOCTYPE = @DOCTYPE AND DOCID = @DOCID AND USR = @USR AND OPERTYPE = @OPERTYPE";
                cmd.Parameters.AddWithValue("DOCTYPE", (int)docType);
                cmd.Parameters.AddWithValue("DOCID", docId);
                cmd.Parameters.AddWithValue("USR", idUser);
                cmd.Parameters.AddWithValue("OPERTYPE", (int)op);
                cmd.ExecuteNonQuery();
            }
        }
        public RepDS.UREADCNTDataTable GetUReadCount(long idUser, long idOrg) { throw new NotImplementedException(); }
        /// <summary>
        /// Lists the operations the user has not yet read on the document, which are the rows
        /// MarkDocOpReaded removes; cardCode is matched against DOCID.
        /// </summary>
        public DataTable GetUReadOp(UreadDocType ureadDocType, long idUser, long cardCode)
        {
            DataTable result = new DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT DOCTYPE, OPERTYPE FROM CARDUREAD2 WHERE DOCTYPE = @URTYPE AND USR = @USR AND DOCID = @DOCID";
                cmd.Parameters.AddWithValue("URTYPE", (int)ureadDocType);
                cmd.Parameters.AddWithValue("USR", idUser);
                cmd.Parameters.AddWithValue("DOCID", cardCode);
                using (FbDataReader reader = cmd.ExecuteReader())
                    result.Load(reader);
            }
            return result;
        }
        /// <summary>
        /// Both receiver fields are overwritten together; a null addrType or addrPar clears its
        /// column.
        /// </summary>
        public void SetDocReceiver(long cardCode, MailAddrType? addrType, string addrPar)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET LRCVADDRTYP = @TYP, LRCVRCVPAR = @PAR WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("TYP", addrType.HasValue ? (object)(int)addrType.Value : DBNull.Value);
                cmd.Parameters.AddWithValue("PAR", (object)addrPar ?? DBNull.Value);
                cmd.Parameters.AddWithValue("CODE", cardCode);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>The form's send term for the period: the earliest SDATE of its calendar (CALFORMS) for that kind and date; DateTime.MinValue where there is none (as PostgreSQL's).</summary>
        public void GetFormSendTerm(int formCode, EPeriodType perType, DateTime perDate, out DateTime term)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // MIN over no rows still returns one row holding NULL, which is why the DBNull
                // check below maps it to DateTime.MinValue.
                cmd.CommandText = "SELECT MIN(SDATE) FROM CALFORMS WHERE FORM = @pFORM AND PTYPE = @pPTYPE AND PDATE = @pPDATE";
                cmd.Parameters.AddWithValue("pFORM", formCode);
                cmd.Parameters.AddWithValue("pPTYPE", (int)perType);
                cmd.Parameters.AddWithValue("pPDATE", perDate);
                object termObj = cmd.ExecuteScalar();
                term = termObj == null || termObj == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(termObj);
            }
        }
        public void SaveConsStatus(ConsolidateStatus status, long cardCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET CONSOLED = @CONSOLED WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("CONSOLED", (int)status);
                cmd.Parameters.AddWithValue("CODE", cardCode);
                cmd.ExecuteNonQuery();
            }
        }
        public ConsolidateStatus GetDocConsStatus(long cardCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "SELECT CONSOLED FROM CARD WHERE CODE = @CODE";
                cmd.Parameters.AddWithValue("CODE", cardCode);
                object value = cmd.ExecuteScalar();
                // A missing card and a NULL CONSOLED both read as ConsolidateStatus.NOT. Any other
                // stored number is cast to the enum as it is.
                return value == null || value == DBNull.Value ? ConsolidateStatus.NOT : (ConsolidateStatus)Convert.ToInt32(value);
            }
        }
        public List<long> GetCardCodesByParam(string charcode, int perType, DateTime perDate, long IDOrg, bool isConsoled, bool isCorp, bool isQualifier)
        {
            List<long> result = new List<long>();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // consoled works as a lower bound: false (0) accepts every card, while true (1)
                // keeps only cards whose CONSOLED is 1 or more, with NULL counting as 0. isCorp
                // chooses MOVETYPE 1 over 0, again with NULL as 0. isQualifier also keeps only
                // cards with IDREPCODE above 1. Trashed cards are always excluded.
                cmd.CommandText = "SELECT c.CODE FROM CARD c INNER JOIN FORM f ON c.FORM = f.CODE WHERE f.CHARCODE = @charcode AND c.PERTYPE = @pertype" +
                    " AND c.PERDATE = @perdate AND COALESCE(c.CONSOLED, 0) >= @consoled AND c.IDORG = @idorg AND COALESCE(c.INTRASH, 0) = 0" +
                    (isQualifier ? " AND c.IDREPCODE > 1" : string.Empty) + " AND COALESCE(c.MOVETYPE, 0) = @mt";
                cmd.Parameters.AddWithValue("charcode", charcode);
                cmd.Parameters.AddWithValue("pertype", perType);
                cmd.Parameters.AddWithValue("perdate", perDate);
                cmd.Parameters.AddWithValue("idorg", IDOrg);
                cmd.Parameters.AddWithValue("consoled", isConsoled ? 1 : 0);
                cmd.Parameters.AddWithValue("mt", isCorp ? 1 : 0);
                // Rows whose code is NULL are skipped.
                using (FbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        if (reader[0] != DBNull.Value)
                            result.Add(Convert.ToInt64(reader[0]));
            }
            return result;
        }
        public void SetCardDeleted(long cardCode, bool deleted)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET DELETED = @D WHERE CODE = @CD";
                // true stores 1, and false stores NULL rather than 0.
                cmd.Parameters.AddWithValue("D", deleted ? (object)1 : DBNull.Value);
                cmd.Parameters.AddWithValue("CD", cardCode);
                cmd.ExecuteNonQuery();
            }
        }
        public DataTable GetDocsFromVALREREL(long IDOrg, long IDUsr) { throw new NotImplementedException(); }
        public DataTable GetDocsFromVALRERELOnline(long IDOrg, long IDUsr) { throw new NotImplementedException(); }
        public int SaveDocSTTInPackets(long cardCode, int docSendStt) { throw new NotImplementedException(); }
        public void SetPortionSendStt(long? docSignCode, string fileName, DocSendStt sendStt) { throw new NotImplementedException(); }
        public DocSendStt GetPortionSendStt(long? docSignCode, string fileName) { throw new NotImplementedException(); }
        public void ChangeFileNameInDocSign(string oldName, string newName) { throw new NotImplementedException(); }
        /// <summary>
        /// Unlike CreateDocument, a parentCode of 0 is written here as 0 rather than as NULL.
        /// </summary>
        public void SaveDocParent(long cardCode, long parentCode)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "UPDATE CARD SET IDPARENT = @P WHERE CODE = @C";
                cmd.Parameters.AddWithValue("P", parentCode);
                cmd.Parameters.AddWithValue("C", cardCode);
                cmd.ExecuteNonQuery();
            }
        }
        public long SeekVATReturnDoc(long orgCode, int rstType, DateTime dataR, string nomR) { throw new NotImplementedException(); }
        public DataTable GetAblincksCardTable(long CardCode, bool AddCons) { throw new NotImplementedException(); }
        public DataTable GetAblincksCardTableWithoutMoveType(long CardCode) { throw new NotImplementedException(); }
        public RepDS.CARDTABLESDataTable GetRtfCardTables() { throw new NotImplementedException(); }
        public List<long> SeekDocumentsRepCodeByIdParent(long idOrg, long formCode, int idRepCode, long idParent)
        {
            List<long> result = new List<long>();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // Keeps only cards outside the trash with exactly this parent, form and report
                // code. A card with a NULL IDPARENT never matches, so idParent 0 does not find
                // cards that CreateDocument saved without a parent.
                cmd.CommandText = "SELECT CODE FROM CARD WHERE IDORG = @IDORG AND FORM = @FORM AND IDREPCODE = @IDREPCODE AND IDPARENT = @IDPARENT AND (INTRASH = 0 OR INTRASH IS NULL)";
                cmd.Parameters.AddWithValue("IDORG", idOrg);
                cmd.Parameters.AddWithValue("FORM", formCode);
                cmd.Parameters.AddWithValue("IDREPCODE", idRepCode);
                cmd.Parameters.AddWithValue("IDPARENT", idParent);
                using (FbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result.Add(reader.GetInt64(0));
            }
            return result;
        }
        public void UpdateSOFTWAREAndFlagInCard(long cardcode, bool FillSoftware, string softStr) { throw new NotImplementedException(); }
        public string GetSOFTWAREInCard(long cardcode) { throw new NotImplementedException(); }
    }
}
