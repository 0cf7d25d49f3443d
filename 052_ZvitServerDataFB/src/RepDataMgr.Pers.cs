/*
 * Reads and writes card data through short-lived Firebird connections, one opened per call. The
 * readers run parameterised SELECTs and load the result into a new DataTable. The two document
 * lists merge tax invoice rows from the two FJ..._MAIN tables with RDCARD rows through UNION ALL,
 * tagging each with DOCTYPE 0 or 1. SaveCardTableData deletes and writes a card's table rows
 * inside one transaction, building an adapter for each table from the table's Namespace.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The members of IRepData that the registers of appendices 4-8, the joint ESV/1DF reports and the automatic
    /// processing of the certification centre's documents call: a packet's cards by their parent, and the
    /// certification centre's incoming documents (tax invoices, corrections, acts) to process or to send.
    /// </summary>
    public partial class RepDataMgr
    {
        /// <summary>
        /// Returns the child cards whose IDPARENT equals the given code, sorted by form code and
        /// then card code. The name is the document's own name, or the form name when DOCNAME is
        /// NULL.
        /// </summary>
        public DataTable GetCardCodesByIdParent(long cardcode)
        {
            DataTable result = new DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText =
                    "SELECT CARD.CODE, CARD.FORM, FORM.CHARCODE, COALESCE(CARD.DOCNAME, FORM.NAME) AS NAME " +
                    "FROM CARD INNER JOIN FORM ON CARD.FORM = FORM.CODE " +
                    "WHERE IDPARENT = @IDPARENT ORDER BY FORM.CHARCODE, CARD.CODE";
                cmd.Parameters.AddWithValue("IDPARENT", cardcode);
                using (FbDataReader reader = cmd.ExecuteReader())
                    result.Load(reader);
            }
            return result;
        }

        /// <summary>
        /// An empty filter leaves sb empty, so the SENDSTT condition is dropped and every status is
        /// returned.
        /// </summary>
        public DataTable GetTableAutoProcessDocVALREREL(long IDOrg, DateTime dtBeg, DateTime dtEnd, int MoveType, List<DocSendStt> SendSttFltr)
        {
            DataTable resultTable = new DataTable();
            StringBuilder sb = new StringBuilder();
            // For example, two statuses with integer values 1 and 3 build "AND c.SENDSTT IN (1,
            // 3)". The values are inserted as integers, not as parameters.
            if (SendSttFltr.Count > 0)
            {
                foreach (DocSendStt ss in SendSttFltr)
                {
                    if (sb.Length != 0)
                        sb.Append(", ");
                    sb.Append((int)ss);
                }
                sb.Append(")");
                sb.Insert(0, "AND c.SENDSTT IN (");
            }

            // Both UNION ALL parts list the same eleven columns in the same order, as the union
            // requires. Dates are a half-open range, at least dtBeg and below dtEnd. A NULL date,
            // or no joined row, keeps the card. MOVETYPE 0 takes all listed forms in the first
            // part, while 1 and 2 take the two subsets. MOVETYPE 3 matches none of them, so it
            // returns only RDCARD rows. The second part accepts only 0 or 3. The fixed SENDSTTNAME
            // labels replace the CARDSENDSTT name for codes 15, 20 and 18.
            string sql =
                " select c.CODE, f.CHARCODE, c.DOCNAME, c.SENDSTT, 0 DOCTYPE, c.STATUS, " +
                " case c.SENDSTT when 15 then 'Затверджений' else stt.NAME end as SENDSTTNAME, " +
                " COALESCE(n.N4, d.N4) PARTNERIPN, COALESCE(n.EDR_POK, d.EDR_POK) PARTNEREDRPOU, COALESCE(n.N3, d.N3) PARTNERNAME, c.MODDATE " +
                " from CARD c " +
                " inner JOIN FORM f ON c.FORM = f.CODE " +
                " left join FJ1201002_MAIN n on c.CODE = n.CARDCODE and c.IDORG = n.IDORG " +
                " left join FJ1201202_MAIN d on c.CODE = d.CARDCODE and c.IDORG = d.IDORG " +
                " left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT " +
                " where c.IDORG = @IDORG " +
                " AND ( ((n.N11 >= @DTBEG AND n.N11 < @DTEND) OR n.N11 IS NULL) " +
                "       AND ((d.N12 >= @DTBEG AND d.N12 < @DTEND) OR d.N12 IS NULL) ) " +
                " AND ( ( (@MOVETYPE = 0) AND c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531)) " +
                " OR ( (@MOVETYPE = 1) AND c.FORM in (2655,6728,7059,7556,7622,10714,10725,11306,11327,11518,11530)) " +
                " OR ( (@MOVETYPE = 2) AND c.FORM in (2656,6729,7060,7592,7623,10716,10727,11310,11329,11519,11531)) ) " +
                " AND (COALESCE(n.NAKL_TYPE, d.NAKL_TYPE) = 1) " + sb +
                " UNION ALL " +
                " select c.CODE, r.CHARCODE, c.DOCNAME, c.SENDSTT, 1 DOCTYPE, c.STATUS, " +
                " case c.SENDSTT when 20 then 'Затверджений' when 18 then 'Відхилений' else stt.NAME end as SENDSTTNAME, " +
                " '' PARTNERIPN, r.PEDRPOU PARTNEREDRPOU, r.PNAME PARTNERNAME, c.MODDATE " +
                " from CARD c " +
                " INNER JOIN RDCARD r ON r.CARDCODE = c.CODE " +
                " left join CARDSENDSTT stt ON stt.CODE = c.SENDSTT " +
                " where r.IDORG = @IDORG AND r.IDORG = c.IDORG " +
                " and ((r.DOCDATE >= @DTBEG AND r.DOCDATE < @DTEND) OR r.DOCDATE IS NULL) " +
                " and r.ROUTE = 2 " + sb +
                " and ((@MOVETYPE = 0 or @MOVETYPE = 3) AND r.CHARCODE IN ('13', '103'))";

            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("IDORG", IDOrg);
                cmd.Parameters.AddWithValue("DTBEG", dtBeg);
                cmd.Parameters.AddWithValue("DTEND", dtEnd);
                cmd.Parameters.AddWithValue("MOVETYPE", MoveType);
                // The same @MOVETYPE and date parameters feed both halves of the union.
                using (FbDataReader reader = cmd.ExecuteReader())
                    resultTable.Load(reader);
            }
            return resultTable;
        }

        /// <summary>
        /// The GUID condition is added only when guid is non-empty. Otherwise any RDCARD row with
        /// this char code and organisation counts.
        /// </summary>
        public bool CheckExistsUSCDOG(string CharCode, long IdOrg, string guid)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // RDB$DATABASE has exactly one row, so the scalar is always 0 or 1.
                cmd.CommandText = string.Format(
                    "select case when exists (select null from RDCARD where RDCARD.CHARCODE = @CHARCODE and {0} RDCARD.IDORG = @IDORG) " +
                    "then 1 else 0 end from RDB$DATABASE",
                    string.IsNullOrEmpty(guid) ? string.Empty : "RDCARD.GUID = @GUID and");
                cmd.Parameters.AddWithValue("IDORG", IdOrg);
                cmd.Parameters.AddWithValue("CHARCODE", CharCode);
                if (!string.IsNullOrEmpty(guid))
                    cmd.Parameters.AddWithValue("GUID", guid);
                return Convert.ToInt16(cmd.ExecuteScalar()) == 1;
            }
        }

        /// <summary>
        /// Lists the documents still in one of six send states: tax invoices from both invoice
        /// tables plus RDCARD documents with route 2 and char code 13 or 103.
        /// </summary>
        public DataTable GetVALRERELDocsToSend(long IDOrg)
        {
            DataTable resultTable = new DataTable();
            List<DocSendStt> GOODDocs = new List<DocSendStt>();
            GOODDocs.Add(DocSendStt.Created);
            GOODDocs.Add(DocSendStt.Signed);
            GOODDocs.Add(DocSendStt.WaitAA);
            GOODDocs.Add(DocSendStt.WaitKD);
            GOODDocs.Add(DocSendStt.SignedError);
            GOODDocs.Add(DocSendStt.WithoutKD);

            // The status list is joined with commas and placed into all three {0} slots, so every
            // part filters on the same statuses.
            StringBuilder sbStt = new StringBuilder();
            foreach (DocSendStt ss in GOODDocs)
            {
                if (sbStt.Length != 0)
                    sbStt.Append(",");
                sbStt.Append((int)ss);
            }

            // The WHERE tests n.IDORG and d.IDORG, so cards with no matching invoice row drop out
            // despite the left joins. RDCARD rows report STATUS as a constant 0 and IPN as an
            // empty string.
            string sql =
                @"select c.CODE, c.SENDSTT, 0 DOCTYPE, n.N4 IPN, n.EDR_POK EDRPOU, n.N3 NAME, c.STATUS from CARD c
                  left join FJ1201002_MAIN n on c.CODE = n.CARDCODE
                  where n.IDORG = @IDORG AND c.IDORG = n.IDORG AND
                  c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531) AND
                  n.NAKL_TYPE = 1 and c.SENDSTT in ({0})
                  UNION ALL
                  select c.CODE, c.SENDSTT, 0 DOCTYPE, d.N4 IPN, d.EDR_POK EDRPOU, d.N3 NAME, c.STATUS from CARD c
                  left join FJ1201202_MAIN d on c.CODE = d.CARDCODE
                  where d.IDORG = @IDORG AND c.IDORG = d.IDORG AND
                  c.FORM in (2655,2656,6728,6729,7059,7060,7556,7592,7622,7623,10714,10716,10725,10727,11306,11310,11327,11329,11518,11530,11519,11531) AND
                  d.NAKL_TYPE = 1 and c.SENDSTT in ({0})
                  UNION ALL
                  select c.CODE, c.SENDSTT, 1 DOCTYPE, '' IPN, r.PEDRPOU EDRPOU, r.PNAME NAME, 0 STATUS from CARD c
                  INNER JOIN RDCARD r ON r.CARDCODE = c.CODE
                  where r.IDORG = @IDORG and c.IDORG = r.IDORG and
                  r.CHARCODE IN ('13', '103') and r.ROUTE = 2 and c.SENDSTT in ({0})";

            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = string.Format(sql, sbStt);
                cmd.Parameters.AddWithValue("IDORG", IDOrg);
                using (FbDataReader reader = cmd.ExecuteReader())
                    resultTable.Load(reader);
            }
            return resultTable;
        }
        /// <summary>
        /// Table names come from each DataTable's Namespace. Deleting and then writing happen in
        /// one transaction, so a failure undoes both.
        /// </summary>
        public void SaveCardTableData(DataSet doc_ds, bool delete_rows, long card_code)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbTransaction transaction = null;
                try
                {
                    transaction = cn.BeginTransaction();

                    // With delete_rows, all existing rows of the card in each table are removed
                    // first. The Update that follows then writes the DataSet's rows rather than
                    // merging with the old ones.
                    if (delete_rows)
                        ClearCardTableDoc(doc_ds, transaction, card_code);

                    foreach (DataTable tab in doc_ds.Tables)
                    {
                        FbDataAdapter commands = CreateCommandCollection(tab, transaction);
                        // TableName is set to the database table name held in Namespace before the
                        // adapter writes.
                        tab.TableName = tab.Namespace;
                        commands.Update(tab);
                    }

                    transaction.Commit();
                }
                catch
                {
                    if (transaction != null)
                        transaction.Rollback();
                }
            }
        }

        private void ClearCardTableDoc(DataSet doc_ds, FbTransaction trans, long card_code)
        {
            // One command is reused for every table. Its @pCode parameter is added once, and only
            // the text changes per table.
            using (FbCommand cmd = new FbCommand("", trans.Connection, trans))
            {
                cmd.Parameters.AddWithValue("pCode", card_code);
                foreach (DataTable tab in doc_ds.Tables)
                {
                    // Each table in the DataSet must have a CARDCODE column, because the delete
                    // filters on it.
                    cmd.CommandText = string.Format("DELETE FROM {0} WHERE CARDCODE = @pCode", tab.Namespace);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        private FbDataAdapter CreateCommandCollection(DataTable table, FbTransaction trans)
        {
            FbDataAdapter result = new FbDataAdapter();
            // FIRST 1 keeps the select small. The builder needs it only to learn the table's
            // columns and key.
            result.SelectCommand = new FbCommand(string.Format("SELECT FIRST 1 * FROM {0}", table.Namespace), trans.Connection, trans);
            // The builder derives the INSERT and UPDATE statements from the select. The true
            // argument makes it name parameters after the columns.
            FbCommandBuilder commandBuilder = new FbCommandBuilder(result);
            try
            {
                // If the builder cannot create a command, the property stays unset and the adapter
                // has no such command.
                result.InsertCommand = commandBuilder.GetInsertCommand(true);
            }
            catch { }
            try
            {
                result.UpdateCommand = commandBuilder.GetUpdateCommand(true);
            }
            catch { }
            return result;
        }
    }
}
