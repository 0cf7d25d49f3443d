/*
 * Keeps the VAT-declaration bookkeeping in a Firebird database. It finds the VAT document card for
 * an organisation and period, and it records in VATDOCACTUAL whether a form's calculation for a
 * period is still current. It runs the stored procedures that fill a declaration's main-table row
 * and reports each VAT document's sending and signing state. Each public method opens its own
 * connection and command and disposes both before returning, so calls share no state and need no
 * set order. The only link between calls is through the tables: MarkVATDocActual writes a flag
 * row, MarkVATDocsNotActual deletes such rows, and IsVATDocActual reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using ZvitServerData;

using MELVILIA.Config;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Firebird-backed implementation of IFiscalAccData; the three VAT record methods are not
    /// implemented here and throw on every call.
    /// </summary>
    public class FiscalAccDataMgr : IFiscalAccData
    {

        #region IFiscalAccData Members

        /// <summary>
        /// Always throws NotSupportedException, so callers of this implementation cannot create VAT
        /// records through it.
        /// </summary>
        public ZvitData.FiscalAccDS.FAVATDataTable CreateVATRecord(long idOrg, EPeriodType perType,
           DateTime perDate, FAVATDocKind docKind, int userId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException; no VAT record is read from the database.
        /// </summary>
        public ZvitData.FiscalAccDS.FAVATDataTable ReadVATRecord(long idOrg, EPeriodType perType,
            DateTime perDate, FAVATDocKind docKind)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException; nothing is deleted.
        /// </summary>
        public void DeleteVATRecord(long code)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the highest matching value for the organisation, form and period, or 0 when
        /// nothing matches, because max over no rows yields NULL and the DBNull check falls through
        /// to the final return.
        /// </summary>
        public long GetVATDocCardCode(long idOrg, long formCode, EPeriodType perType,
            DateTime perDate)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    // VATDOCS is joined to CARD because the form and organisation live on the card
                    // while the period lives on the VATDOCS row.
                    cmd.CommandText = @"select max( CODE )
                      from VATDOCS V
                      inner join CARD C on C.CODE = V.CARDCODE
                      where C.FORM = @FORM
                            and C.IDORG = @IDORG
                            and V.PERTYPE = @PERTYPE
                            and V.PERDATE = @PERDATE";
                    cmd.Parameters.AddWithValue("FORM", formCode);
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                    cmd.Parameters.AddWithValue("PERDATE", perDate);
                    object result = cmd.ExecuteScalar();
                    // ExecuteScalar may give null or DBNull; only a real value is converted, so a
                    // period without a document returns 0 rather than throwing.
                    if (result != null && result != DBNull.Value)
                        return Convert.ToInt64(result);
                }
            }
            return 0;
        }

        //длдя тех форм, которые указаны (включая текущую форму)
        public void MarkVATDocsNotActual(WellKnownFormCodes[] forms, long srcCardCode)
        {
            // Reads the source card's period, then deletes the actuality flags of the listed forms
            // for that same period, so a later IsVATDocActual on those forms returns false until
            // MarkVATDocActual runs again.
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = @"select PERTYPE, PERDATE
                      from CARD
                      where CODE = @CODE";
                    cmd.Parameters.AddWithValue("CODE", srcCardCode);
                    int perType;
                    DateTime perDate;
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        // A missing card, or one with no period type or date, makes the method
                        // return without deleting anything.
                        if (!rdr.Read() || rdr.IsDBNull(0) || rdr.IsDBNull(1))
                            return;
                        perType = rdr.GetInt32(0);
                        perDate = rdr.GetDateTime(1);
                    }
                    cmd.CommandText = @"delete from VATDOCACTUAL
                      where FORM = @FORM and PERTYPE = @PERTYPE
                            and PERDATE = @PERDATE";
                    // The same command object is reused, so the card-lookup parameter must be
                    // cleared before the delete's typed parameters are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("FORM", FbDbType.Integer);
                    cmd.Parameters.Add("PERTYPE", FbDbType.Integer);
                    cmd.Parameters.Add("PERDATE", FbDbType.Date);
                    // The delete is prepared once and then run once per form with only FORM
                    // changed; an empty forms array prepares it but deletes nothing.
                    cmd.Prepare();
                    cmd.Parameters["PERTYPE"].Value = perType;
                    cmd.Parameters["PERDATE"].Value = perDate;
                    foreach (WellKnownFormCodes item in forms)
                    {
                        // Each enum value is cast to its integer code, which is what the FORM
                        // column is matched against.
                        cmd.Parameters["FORM"].Value = (int)item;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Sets ISACTUAL to 1 for the source card's form and period, updating the existing
        /// VATDOCACTUAL row or inserting one if none exists, so at most one row is written per
        /// call.
        /// </summary>
        public void MarkVATDocActual(long srcCardCode)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = @"select FORM, PERTYPE, PERDATE
                      from CARD
                      where CODE = @CODE";
                    cmd.Parameters.AddWithValue("CODE", srcCardCode);
                    int perType;
                    DateTime perDate;
                    int form;
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        // FORM is read without a null check while PERTYPE and PERDATE are checked;
                        // a card lacking either period value is silently skipped.
                        if (!rdr.Read() || rdr.IsDBNull(1) || rdr.IsDBNull(2))
                            return;
                        form = rdr.GetInt32(0);
                        perType = rdr.GetInt32(1);
                        perDate = rdr.GetDateTime(2);
                    }
                    // The existence probe selects null because only whether a row comes back
                    // matters, not any column value.
                    cmd.CommandText = @"select null from VATDOCACTUAL
                      where FORM = @FORM and PERTYPE = @PERTYPE
                            and PERDATE = @PERDATE";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("FORM", form);
                    cmd.Parameters.AddWithValue("PERTYPE", perType);
                    cmd.Parameters.AddWithValue("PERDATE", perDate);
                    bool exists;
                    using (FbDataReader rdr = cmd.ExecuteReader())
                        exists = rdr.Read();
                    // Parameters are cleared before the update or insert text is chosen, and the
                    // same four values are then bound again for either statement.
                    cmd.Parameters.Clear();
                    if (exists)
                        cmd.CommandText = @"update VATDOCACTUAL set ISACTUAL = @ISACTUAL
                          where FORM = @FORM and PERTYPE = @PERTYPE
                                and PERDATE = @PERDATE";
                    else
                        cmd.CommandText = @"insert into VATDOCACTUAL
                          ( FORM, PERTYPE, PERDATE, ISACTUAL )
                          values
                          ( @FORM, @PERTYPE, @PERDATE, @ISACTUAL )";
                    cmd.Parameters.AddWithValue("FORM", form);
                    cmd.Parameters.AddWithValue("PERTYPE", perType);
                    cmd.Parameters.AddWithValue("PERDATE", perDate);
                    cmd.Parameters.AddWithValue("ISACTUAL", 1);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Answers whether the card's form and period are flagged as current. A missing card or a
        /// card without period type or date counts as actual and returns true; a card whose period
        /// has no VATDOCACTUAL row, or a NULL flag, returns false.
        /// </summary>
        public bool IsVATDocActual(long srcCardCode)
        {
            bool result = false;
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = @"select FORM, PERTYPE, PERDATE
                      from CARD
                      where CODE = @CODE";
                    cmd.Parameters.AddWithValue("CODE", srcCardCode);
                    int perType;
                    DateTime perDate;
                    int form;
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        if (!rdr.Read() || rdr.IsDBNull(1) || rdr.IsDBNull(2))
                            return true;
                        form = rdr.GetInt32(0);
                        perType = rdr.GetInt32(1);
                        perDate = rdr.GetDateTime(2);
                    }
                    cmd.CommandText = @"select ISACTUAL from VATDOCACTUAL
                      where FORM = @FORM and PERTYPE = @PERTYPE
                            and PERDATE = @PERDATE";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("FORM", form);
                    cmd.Parameters.AddWithValue("PERTYPE", perType);
                    cmd.Parameters.AddWithValue("PERDATE", perDate);
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        // Any non-zero ISACTUAL is treated as actual; for example 1 gives true and
                        // 0 gives false.
                        if (rdr.Read() && !rdr.IsDBNull(0))
                            result = (rdr.GetInt32(0) != 0);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the distinct card-field names that have amounts stored for the document,
        /// uppercased so callers can compare them without regard to case.
        /// </summary>
        public List<string> GetDocRkWithAmounts(long docCode)
        {
            List<string> result = new List<string>();
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = @"select distinct cardfield
                      from VATAMOUNTS
                      where CARDCODE = @cd";

                    // The SQL text names the parameter in lower case and this binding uses upper
                    // case; the two are expected to refer to the same parameter.
                    cmd.Parameters.AddWithValue("CD", docCode);
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                            if (!rdr.IsDBNull(0))
                                result.Add(rdr.GetString(0).ToUpper());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Fills the main-table row of a VAT declaration by running CALCVATDECLAR_6 for the
        /// organisation and period. The row types for the current type and legal-entity flag are
        /// staged in XRSTTP under one generated id, old VATAMOUNTS rows for the card are deleted,
        /// and the procedure's output fields are copied into matching columns. When the type list
        /// is empty, nothing is run or changed.
        /// </summary>
        public void CalcVATMainDoc(long cardCode, long IDOrg, DateTime PerDate, 
            EPeriodType PerType, NaklGalsaRixType RstType,
            DataRow docMainTableRow, bool isJur)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    List<NaklRstTypeInfo> rstList = NaklFunction.GetLstRstTypesByCur(RstType, isJur, false);
                    if (rstList.Count > 0)
                    {
                        // One generator value is shared by every XRSTTP row inserted below, one
                        // row per type, and the same value is passed to the procedure as
                        // RSTTYPEID.
                        object rstTypeId = DBConnect.Gen_Id(conn, "GEN_XRSTTP_ID");
                        if (rstTypeId != null && rstTypeId != DBNull.Value)
                        {
                            cmd.Parameters.AddWithValue("CODE", rstTypeId);
                            // RSTTYPE is typed once and only its value changes per insert, so the
                            // loop runs the insert once for each entry in the list.
                            cmd.Parameters.Add("RSTTYPE", FbDbType.Integer);
                            cmd.CommandText = @"INSERT INTO XRSTTP (CODE, RSTTYPE) VALUES(@CODE, @RSTTYPE)";
                            foreach (var item in rstList)
                            {
                                cmd.Parameters["RSTTYPE"].Value = (int)item.RstType;
                                cmd.ExecuteNonQuery();
                            }
                        }
                        cmd.Parameters.Clear();
                        // Removing the card's previous VATAMOUNTS rows before the procedure runs
                        // keeps old amounts from staying next to the new results.
                        cmd.CommandText = @"delete from VATAMOUNTS where CARDCODE = @CD";
                        cmd.Parameters.AddWithValue("CD", cardCode);
                        cmd.ExecuteNonQuery();
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = @"CALCVATDECLAR_6";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("IDORG", IDOrg);
                        cmd.Parameters.AddWithValue("PERTYPE", (int)PerType);
                        cmd.Parameters.AddWithValue("PERDATE", PerDate);
                        cmd.Parameters.AddWithValue("RSTTYPEID", rstTypeId);
                        cmd.Parameters.AddWithValue("cdDOC", cardCode);
                        // Each calculated field becomes an output parameter of type Double named
                        // after the field, so the same name is later used to read the result and
                        // to pick the row column.
                        foreach (string item in FiscalAccUtils.VAT_MAIN_DOC_CALC_FIELDS)
                        {
                            FbParameter param = new FbParameter(item, FbDbType.Double);
                            param.Direction = ParameterDirection.Output;
                            cmd.Parameters.Add(param);
                        }
                        cmd.ExecuteNonQuery();
                        foreach (string item in FiscalAccUtils.VAT_MAIN_DOC_CALC_FIELDS)
                        {
                            // Only fields that exist as columns in the row's table are copied;
                            // other outputs are dropped.
                            if (docMainTableRow.Table.Columns.Contains(item))
                            {
                                double res;
                                // A null, DBNull or non-numeric output is stored unchanged; a
                                // numeric one is rounded to a whole number with midpoints away
                                // from zero, e.g. 1234.5 becomes 1235 and -2.5 becomes -3.
                                if (cmd.Parameters[item].Value == null ||
                                    cmd.Parameters[item].Value == DBNull.Value ||
                                    !double.TryParse(cmd.Parameters[item].Value.ToString(), out res))
                                {
                                    docMainTableRow[item] = cmd.Parameters[item].Value;
                                }
                                else
                                {
                                    docMainTableRow[item] = Math.Round(res, 0, MidpointRounding.AwayFromZero);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same fill as the other overload but runs CALCVATDECLAR with a card code passed as cdRNN
        /// instead of organisation, period and staged row types, and it always runs rather than
        /// depending on a type list.
        /// </summary>
        public void CalcVATMainDoc(long cardCode, long rnnCode, DataRow docMainTableRow)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = DBConnect.CreateCommand(conn))
                {
                    // The card's old VATAMOUNTS rows are deleted first so the procedure's new
                    // amounts replace them.
                    cmd.CommandText = @"delete from VATAMOUNTS where CARDCODE = @CD";
                    cmd.Parameters.AddWithValue("CD", cardCode);
                    cmd.ExecuteNonQuery();
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = @"CALCVATDECLAR";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("cdRNN", rnnCode);
                    cmd.Parameters.AddWithValue("cdDOC", cardCode);
                    // Output parameters are declared per calculated field so their values can be
                    // copied back by name after execution.
                    foreach (string item in FiscalAccUtils.VAT_MAIN_DOC_CALC_FIELDS)
                    {
                        FbParameter param = new FbParameter(item, FbDbType.Double);
                        param.Direction = ParameterDirection.Output;
                        cmd.Parameters.Add(param);
                    }
                    cmd.ExecuteNonQuery();
                    foreach (string item in FiscalAccUtils.VAT_MAIN_DOC_CALC_FIELDS)
                    {
                        if (docMainTableRow.Table.Columns.Contains(item))
                        {
                            double res;
                            // Same rule as above: non-numeric or empty outputs are kept as given,
                            // numeric ones are rounded to whole units with midpoints away from
                            // zero.
                            if (cmd.Parameters[item].Value == null ||
                                cmd.Parameters[item].Value == DBNull.Value ||
                                !double.TryParse(cmd.Parameters[item].Value.ToString(), out res))
                            {
                                docMainTableRow[item] = cmd.Parameters[item].Value;
                            }
                            else
                            {
                                docMainTableRow[item] = Math.Round(res, 0, MidpointRounding.AwayFromZero);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the VATDOCS rows linking the card to the given period; no error arises when no
        /// row matches.
        /// </summary>
        public void DelVATDOCSRec(long cardCode, EPeriodType perType, DateTime perDate)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = @"delete from VATDOCS
                      where PERDATE = @PERDATE and
                            PERTYPE = @PERTYPE and
                            CARDCODE = @CARDCODE";
                    cmd.Parameters.Add("CARDCODE", cardCode);
                    cmd.Parameters.Add("PERTYPE", perType);
                    cmd.Parameters.Add("PERDATE", perDate);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// True when at least one VATDOCS row refers to the card, since ExecuteScalar returns the
        /// first value found or null for no rows.
        /// </summary>
        public bool IsVATDoc(long cardCode)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = DBConnect.CreateCommand(conn))
                {
                    cmd.CommandText = @"select CARDCODE from VATDOCS where CARDCODE = @CARDCODE";
                    cmd.Parameters.Add("CARDCODE", cardCode);
                    object res = cmd.ExecuteScalar();
                    return res != null && res != DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Builds one info item per card and form pair among the organisation's VAT documents for
        /// the period, with its sending states converted to VAT states. The signer queue is built
        /// once and used to decide between waiting to sign and waiting to send.
        /// </summary>
        public List<VATDocInfoItem> GetVATDocsInfo(long idOrg, bool isOrgJur, EPeriodType perType, DateTime perDate)
        {
            List<VATDocInfoItem> result = new List<VATDocInfoItem>();
            var signers = MELVILIAEnvironment.GetObject<ISignSettings>().
                CreateSignQueueList(idOrg, 0, isOrgJur);
            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = DBConnect.CreateCommand(conn))
                {
                    // Ordering by code and form places rows of the same pair next to each other,
                    // which the grouping loop below relies on.
                    cmd.CommandText = @"select C.CODE, C.FORM, C.SENDSTT
                      from CARD C
                      inner join VATDOCS V on V.CARDCODE = C.CODE
                      where V.PERDATE = @PERDATE
                            and V.PERTYPE = @PERTYPE
                            and C.IDORG = @IDORG
                      order by C.CODE, C.FORM";
                    cmd.Parameters.AddWithValue("PERDATE", perDate);
                    cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
                    cmd.Parameters.AddWithValue("IDORG", idOrg);
                    using (FbDataReader rdr = cmd.ExecuteReader())
                    {
                        VATDocInfoItem item = null;
                        while (rdr.Read())
                        {
                            // Rows with a null code or form are skipped entirely and do not close
                            // the current item.
                            if (!rdr.IsDBNull(0) && !rdr.IsDBNull(1))
                            {
                                long cardCode = rdr.GetInt64(0);
                                long formCode = rdr.GetInt64(1);
                                // Consecutive rows with the same pair add to one item. For rows
                                // (10,5),(10,5),(11,5) the loop gives two items, the first with
                                // states from both of its rows.
                                if (item == null)
                                {
                                    item = new VATDocInfoItem();
                                    item.CardCode = cardCode;
                                    item.FormCode = formCode;
                                    if (!rdr.IsDBNull(2))
                                        SendSttToVATStt(rdr.GetInt32(2), signers, item.States);
                                }
                                else if (item.CardCode != cardCode ||
                                    item.FormCode != formCode)
                                {
                                    result.Add(item);
                                    item = new VATDocInfoItem();
                                    item.CardCode = cardCode;
                                    item.FormCode = formCode;
                                    if (!rdr.IsDBNull(2))
                                        SendSttToVATStt(rdr.GetInt32(2), signers, item.States);
                                }
                                else if (!rdr.IsDBNull(2))
                                    SendSttToVATStt(rdr.GetInt32(2), signers, item.States);
                            }
                        }
                        // The last item is added here because the loop only adds an item when a
                        // different pair follows it.
                        if (item != null)
                            result.Add(item);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns one sending status into VAT states appended to the list. Statuses in the first
        /// group add exactly one state, while Rejected, Waiting2 and Rejected2 add WaitSign through
        /// the check below; other values add nothing.
        /// </summary>
        private static void SendSttToVATStt(int sendStt, List<DocSignState> signers,
            List<VATDocStt> states)
        {
            switch ((DocSendStt)sendStt)
            {
                case DocSendStt.None:
                case DocSendStt.ErrSend:
                case DocSendStt.Waiting:
                case DocSendStt.Sending:
                case DocSendStt.Sent:
                case DocSendStt.InSentQueue:
                    // WaitSign is chosen only when the last signer state matches the status, e.g.
                    // Waiting with WaitClerkSign, Sending with Signed, or Sent with WaitSend;
                    // Waiting with Signed, or an empty or null signer list, gives WaitSend.
                    if (signers != null && signers.Count > 0 &&
                        (((DocSendStt)sendStt == DocSendStt.Waiting && signers[signers.Count - 1] == DocSignState.WaitClerkSign)
                        || ((DocSendStt)sendStt == DocSendStt.Sending && signers[signers.Count - 1] == DocSignState.Signed)
                        || ((DocSendStt)sendStt == DocSendStt.Sent && signers[signers.Count - 1] == DocSignState.WaitSend)))
                        states.Add(VATDocStt.WaitSign);
                    else
                        states.Add(VATDocStt.WaitSend);
                    break;
                default:
                    break;
            }
            // This check runs after the switch, so these three statuses add WaitSign even though
            // none of them is in the switch's group.
            if ((DocSendStt)sendStt == DocSendStt.Rejected ||
                (DocSendStt)sendStt == DocSendStt.Waiting2 ||
                (DocSendStt)sendStt == DocSendStt.Rejected2)
            {
                states.Add(VATDocStt.WaitSign);
            }
        }

        #endregion
    }
}
