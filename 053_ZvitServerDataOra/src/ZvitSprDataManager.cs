/*
 * Reads and writes Oracle reference tables that a ZvitSprDesc describes, using its field list,
 * table name, key field, organization field and HBMIX type. Each method opens its own connection
 * through DBConnect.NewConnect, builds the SQL text, binds values as named parameters and disposes
 * the connection before returning. Where an organization id matters, the stored procedure
 * ZvitContext.SetIdOrg runs on the same connection just before the data statement, so whatever it
 * sets is in place for that statement. Descriptors with HBMixType above zero keep their rows in
 * the shared HBMIX table, told apart by IDSPR. There are also bulk imports from DataTables read
 * out of DBF files, a paged grid query, and lookups by name, filter or key.
 */
using Devart.Data.Oracle;
using MELVILIA.Config;
using System.Data;
using System.Text.RegularExpressions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ZvitInterface;
using ZvitServerData;
using Encoder = System.Text.Encoding;
using System.Windows.Forms;


namespace ZvitServerDataOra
{
    /// <summary>
    /// Stateless apart from three read-only dictionary ids, so instances can be shared and calls
    /// don't depend on each other through fields. Their only link is data: rows written to PREFROWS
    /// by InsertPrefRows and DeletePrefRows change what GetDictionaryFromDB returns when a
    /// descriptor prefers rows.
    /// </summary>
    class ZvitSprDataManager : IZvitSprData
    {
        /// код довідника Типи виплат БСВ з довідника єДержуслуг
        private readonly int HBPFU04ID = 69;

        /// код довідника Контрагенти з довідника єДержуслуг
        private readonly int HBPARTNER = 47;

        /// код Довідника актуальності довідників за період
        private readonly int ZRPHBSENPERIODS = 422;

        #region IZvitSprData Members

        /// <summary>
        /// Builds one SELECT from the descriptor and runs it. The steps are: the column list, then
        /// FROM (HBMIX or the dictionary table), then the partner address joins, then joins to
        /// referenced dictionaries, then the PREFROWS join, then the WHERE parts (period, caller
        /// filter, organization, IDSPR, preferred rows), and last ORDER BY on the key. FillSchema
        /// always runs, and Fill runs only when onlyShema is false. refDicts must list the
        /// referenced dictionaries in the same order as the fields that carry a DictionaryRef,
        /// because refDicts[i] is paired with the i-th such field.
        /// </summary>
        DataTable IZvitSprData.GetDictionaryFromDB(ZvitSprDesc sprDesc, List<ZvitSprDesc> refDicts, ArrayList filter, long IDOrg, bool isAllRows, bool ignoreIDOrg, bool onlyShema)
        {
            DataTable outTable = new DataTable();

            //список полів, кот. мають замінятись в колонках довідника контрагентів запитом
            List<string> fieldsRep = new List<string> { "COUNTRY", "REGION", "LOCALITY", "AREA", "STREET", "ZIP", "BUILDNUM" };

            // With an empty FieldList no SQL runs, and the caller gets a DataTable with no name
            // and no columns.
            if (sprDesc.FieldList.Count > 0)
            {
                outTable.TableName = sprDesc.TableNameDictionary;
                StringBuilder sbSQL = new StringBuilder("SELECT ");
                foreach (ZvitSprField field in sprDesc.FieldList)
                {
                    // For this dictionary the NAME column becomes a CASE over t."TYPE" that
                    // prefixes each name with a tag for types 1, 2 and 3. The CASE has no ELSE, so
                    // a row with any other TYPE gets NULL as its NAME.
                    if (sprDesc.IdDictionary == HBPFU04ID  //Типи виплат БСВ з довідника єДержуслуг
                        && field.Name.Equals("NAME") == true)
                    {
                        sbSQL.Append("case t.\"TYPE\" ");
                        sbSQL.Append("when 1 then '[У.Праці] ' || t.\"NAME\" ");
                        sbSQL.Append("when 2 then '[В.Років] ' || t.\"NAME\" ");
                        sbSQL.Append("when 3 then '[БСВ] ' || t.\"NAME\" end as NAME,");
                    }
                    else if (sprDesc.IdDictionary == HBPARTNER //Контрагенти з довідника єДержуслуг
                        && fieldsRep.Contains(field.Name.ToUpper()) == true)
                    {
                        // The column is skipped entirely. The partner block further down adds a
                        // column of the same name taken from the address joins.
                        continue;
                    }
                    else
                    {
                        // Every other field is emitted as t."FIELD" with the name in upper case
                        // and a trailing comma. The reference step below finds a column by this
                        // exact t."FIELD prefix, so the format here and the Replace calls there
                        // must stay in step.
                        sbSQL.Append("t.\"" + field.Name.ToUpper() + "\",");
                    }
                }

                // Each emitted column ends with a comma, so exactly one character comes off the
                // end before FROM is appended.
                sbSQL.Remove(sbSQL.Length - 1, 1); //видаляємо крайню кому

                // HBMIX holds several dictionaries in one table. The IDSPR condition added later
                // narrows the rows to this one.
                if (sprDesc.HBMixType > 0)
                {
                    sbSQL.Append(" FROM HBMIX t ");
                }
                else
                {
                    sbSQL.Append(" FROM " + sprDesc.TableNameDictionary.ToUpper() + " t ");
                }


                if (sprDesc.IdDictionary == HBPARTNER) //Контрагенти з довідника єДержуслуг
                {
                    // IndexOf("FROM") - 1 is the space in front of the first FROM, so the address
                    // columns land right after the last selected column. For example, "SELECT
                    // t."CODE" FROM HBPARTNER t " becomes "SELECT t."CODE", countr.name country,
                    // ... addr.buildnum  FROM HBPARTNER t ".
                    sbSQL.Insert(sbSQL.ToString().IndexOf("FROM") - 1
                            , ", countr.name country,\r\n"
                            + "                                                    region.name region,\r\n"
                            + "                                                    local.name locality,\r\n"
                            + "                                                    area.name area,\r\n"
                            + "                                                    street.name street,\r\n"
                            + "                                                    addr.zip,\r\n"
                            + "                                                    addr.buildnum ");

                    // These are left joins, so a partner with no address row, or with address
                    // codes that match nothing, is still returned, with NULL in the address
                    // columns. Partners are linked to addresses by t.code = addr.idpartner.
                    sbSQL.Append(" left join hbpartneradr addr on addr.idpartner = t.code\r\n"
                         + "                                   left join hbcountry countr on countr.code = addr.country\r\n"
                         + "                                   left join hbregion region on region.code = addr.region\r\n"
                         + "                                   left join hblocality local on local.code = addr.locality\r\n"
                         + "                                   LEFT JOIN HBAREA area ON area.CODE = addr.AREA\r\n"
                         + "                                   LEFT JOIN HBSTREET street ON street.code = addr.street");
                }

                // i counts only the fields that have a DictionaryRef. It gives both the alias
                // suffix (c0, c1, ...) and the index into refDicts.
                int i = 0;
                foreach (ZvitSprField field in sprDesc.FieldList)
                {
                    // When refDicts is empty no field is joined, and reference fields come back as
                    // their raw stored values.
                    if (field.DictionaryRef != null && refDicts.Count > 0)
                    {
                        /// всі НСІ, окрім довідника актуальності довідників за період
                        if (field.DictionaryRef.IsVirtual == true)
                        {
                            // A virtual reference puts the referenced value in place of the field
                            // itself: the column keeps the field name but its value comes from the
                            // joined table.
                            if (string.IsNullOrEmpty(field.DictionaryRef.Source))
                            {
                                // Example with i = 0, field BANK and reference name NAME: the text
                                // t."BANK", becomes c0."NAME" as "BANK",. The original closing
                                // quote and comma stay after the replaced prefix.
                                sbSQL.Replace("t.\"" + field.Name.ToUpper(), " c" + i + ".\"" + field.DictionaryRef.Name.ToUpper() + "\" as \"" + field.Name.ToUpper());
                            }
                            else
                            {
                                // A non-empty Source names the column to take from the referenced
                                // table in place of DictionaryRef.Name.
                                sbSQL.Replace("t.\"" + field.Name.ToUpper(), " c" + i + ".\"" + field.DictionaryRef.Source.ToUpper() + "\" as \"" + field.Name.ToUpper());
                            }

                            // The joined table's Code column is matched against the main-table
                            // column named by DictionaryRef.Name. It is a LEFT JOIN, so rows with
                            // no match keep NULL in the substituted column.
                            sbSQL.Append(" LEFT JOIN " + refDicts[i].TableNameDictionary.ToUpper() + " c" + i.ToString() + " ON c" + i + ".\"" + field.DictionaryRef.Code.ToUpper() + "\" = t.\"" + field.DictionaryRef.Name.ToUpper() + "\"");
                        }
                        else
                        {
                            /// довідник актуальності довідників за період
                            sbSQL.Replace("t.\"" + field.Name.ToUpper(), "t.\"" + field.Name.ToUpper() + "\", c" + i + ".\"" + field.DictionaryRef.Name.ToUpper() + "\" as \"" + (field.Name + "NAME").ToUpper() + "\"");

                            // Here the join goes through the field's own column, not through the
                            // reference name.
                            sbSQL.Append(" LEFT JOIN " + refDicts[i].TableNameDictionary.ToUpper() + " c" + i.ToString() + " ON c" + i + ".\"" + field.DictionaryRef.Code.ToUpper() + "\" = t.\"" + field.Name.ToUpper() + "\"");

                            // For the period dictionary, the organization condition is written
                            // straight into the text with the IDOrg value. After this, "WHERE" is
                            // present, so every later condition block adds itself with AND.
                            if (sprDesc.IdDictionary == ZRPHBSENPERIODS)
                            {
                                sbSQL.Append(" WHERE FIRM = " + IDOrg + " ");
                            }
                        }

                        i++;
                    }
                }

                // Only rows whose NUM is listed in PREFROWS are kept. The IDORG and IDSPR
                // conditions for that join are added further down, together with the other WHERE
                // parts.
                if (sprDesc.PreferRows && !isAllRows)
                {
                    sbSQL.Append(" INNER JOIN PREFROWS PR ON t.NUM = PR.NUM");
                }

                // Everything below runs on this one connection, which is disposed when the block
                // ends: the context call, FillSchema and Fill.
                using (OracleConnection cnn = DBConnect.NewConnect(null))
                {
                    // Becomes true when an organization or PREFROWS condition is added. It makes
                    // ZvitContext.SetIdOrg run before the query.
                    bool useCtx = false;
                    OracleDataAdapter dataAdapter = new OracleDataAdapter();
                    dataAdapter.SelectCommand = new OracleCommand();

                    // filter is read by position. Item 0 is the start date, item 1 the end date,
                    // and item 2 is either a list of column criteria or one value for the first
                    // filter column. Indexes 0 to 2 are read directly, so a non-null list needs at
                    // least three items.
                    if (filter != null)
                    {
                        string sAND = " AND ";
                        string sWHERE = " WHERE ";
                        // The builder starts as " WHERE ", and each condition ends with " AND ".
                        // Comparing it with sWHERE later tells whether any condition was added.
                        StringBuilder sbWhere = new StringBuilder(sWHERE);

                        if (filter[0] != null && !string.IsNullOrEmpty(sprDesc.field_DataBegin))
                        {
                            // A row passes when its start column is on or before the given date,
                            // or is NULL (an open start). The bind parameter carries the column's
                            // own name.
                            sbWhere.Append("(t.\"" + sprDesc.field_DataBegin + "\" <= :" + sprDesc.field_DataBegin + " OR " + sprDesc.field_DataBegin + " IS NULL) " + sAND);
                            dataAdapter.SelectCommand.Parameters.Add(sprDesc.field_DataBegin, filter[0]);
                        }

                        if (filter[1] != null && !string.IsNullOrEmpty(sprDesc.field_DataEnd))
                        {
                            // This mirrors the start check: an end column on or after the given
                            // date, or NULL (an open end), passes.
                            sbWhere.Append("(t.\"" + sprDesc.field_DataEnd + "\" >= :" + sprDesc.field_DataEnd + " OR " + sprDesc.field_DataEnd + " IS NULL) " + sAND);
                            dataAdapter.SelectCommand.Parameters.Add(sprDesc.field_DataEnd, filter[1]);
                        }

                        if (filter[2] != null && !string.IsNullOrEmpty(sprDesc.field_Filter))
                        {
                            // field_Filter is a comma-separated list of the columns a caller may
                            // filter on. Empty entries are dropped.
                            string[] fld_filters = sprDesc.field_Filter.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            if (fld_filters.Length > 0)
                            {
                                // Each criterion is a dictionary with the keys "colName", "val"
                                // and "operType". If item 2 is not such a list, the else branch
                                // treats it as a single value.
                                List<Dictionary<string, object>> colParam = filter[2] as List<Dictionary<string, object>>;
                                if (colParam != null)
                                {
                                    foreach (var item in colParam)
                                    {
                                        foreach (string col in fld_filters)
                                        {
                                            // A criterion is used only when its column is in the
                                            // allowed list (trimmed, case-insensitive) and its
                                            // value is not null. The break means each criterion
                                            // adds at most one condition.
                                            if (col.Trim().ToUpper().Equals(item["colName"].ToString().ToUpper()) && item["val"] != null)
                                            {
                                                sbWhere.Append("t.\"" + item["colName"].ToString().ToUpper() + "\"");
                                                switch ((OperType)item["operType"])
                                                {
                                                    case OperType.Equal:
                                                        sbWhere.Append(" = ");
                                                        break;
                                                    // No wildcard is added here, so the value passed in
                                                    // is used as the LIKE pattern exactly as given.
                                                    case OperType.LikeRight:
                                                        sbWhere.Append(" LIKE ");
                                                        break;
                                                    case OperType.GreaterOrEqual:
                                                        sbWhere.Append(" >= ");
                                                        break;
                                                    case OperType.LessOrEqual:
                                                        sbWhere.Append(" <= ");
                                                        break;
                                                    case OperType.Less:
                                                        sbWhere.Append(" < ");
                                                        break;
                                                    case OperType.Greater:
                                                        sbWhere.Append(" > ");
                                                        break;
                                                }
                                                sbWhere.Append(" :" + item["colName"].ToString().ToUpper() + " " + sAND);
                                                // The parameter takes the upper-cased column name,
                                                // so it matches the placeholder appended just above.
                                                dataAdapter.SelectCommand.Parameters.Add(item["colName"].ToString().ToUpper(), item["val"]);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A scalar item 2 is compared for equality against the first
                                    // allowed column only. Any other listed columns are ignored.
                                    sbWhere.Append("t.\"" + fld_filters[0].ToUpper() + "\" = :" + fld_filters[0] + " " + sAND);
                                    dataAdapter.SelectCommand.Parameters.Add(fld_filters[0], filter[2]);
                                }
                            }
                        }

                        // This runs only when at least one condition was added after the initial "
                        // WHERE ".
                        if (string.Compare(sbWhere.ToString(), sWHERE) != 0)
                        {
                            // This removes the trailing " AND " while keeping one trailing space.
                            // For example, "... IS NULL)  AND " becomes "... IS NULL) ". It
                            // removes five characters ending one character before the end.
                            sbWhere.Remove(sbWhere.Length - sAND.Length - 1, sAND.Length);
                            // If the text already has a WHERE (from the period dictionary), the
                            // leading " WHERE " of the new part becomes " AND ", so the statement
                            // keeps a single WHERE.
                            if (sbSQL.ToString().Contains("WHERE"))
                            {
                                sbWhere.Replace(sWHERE, sAND, 0, sWHERE.Length);
                            }
                            sbSQL.Append(sbWhere);
                        }
                    }



                    // Unless the caller sets ignoreIDOrg, rows are limited to the organization
                    // column equal to IDOrg. This also switches on the context call.
                    if (!ignoreIDOrg && !string.IsNullOrEmpty(sprDesc.Field_ORG))
                    {
                        if (sbSQL.ToString().Contains("WHERE"))
                        {
                            sbSQL.Append(" AND (t.\"" + sprDesc.Field_ORG.ToUpper() + "\" = :" + sprDesc.Field_ORG + ") ");
                        }
                        else
                        {
                            sbSQL.Append(" WHERE (t.\"" + sprDesc.Field_ORG.ToUpper() + "\" = :" + sprDesc.Field_ORG + ") ");
                        }
                        dataAdapter.SelectCommand.Parameters.Add(sprDesc.Field_ORG, IDOrg);
                        useCtx = true;
                    }

                    // HBMIX rows belong to many dictionaries, and IDSPR holds the HBMixType of
                    // this one.
                    if (sprDesc.HBMixType > 0)
                    {
                        if (sbSQL.ToString().Contains("WHERE"))
                        {
                            sbSQL.Append(" AND IDSPR = :idspr");
                        }
                        else
                        {
                            sbSQL.Append(" WHERE IDSPR = :idspr");
                        }
                        dataAdapter.SelectCommand.Parameters.AddWithValue("idspr", sprDesc.HBMixType);
                    }

                    // This completes the PREFROWS join added above: only preferred rows recorded
                    // for this organization and this dictionary id are kept.
                    if (sprDesc.PreferRows && !isAllRows)
                    {
                        if (sbSQL.ToString().Contains("WHERE"))
                        {
                            sbSQL.Append(" AND PR.IDORG = :IDORG AND PR.IDSPR = :SRRID");
                            dataAdapter.SelectCommand.Parameters.AddWithValue("IDORG", IDOrg);
                            dataAdapter.SelectCommand.Parameters.AddWithValue("SRRID", sprDesc.IdDictionary);
                        }
                        else
                        {
                            sbSQL.Append(" WHERE PR.IDORG = :IDORG AND PR.IDSPR = :SRRID");
                            dataAdapter.SelectCommand.Parameters.AddWithValue("IDORG", IDOrg);
                            dataAdapter.SelectCommand.Parameters.AddWithValue("SRRID", sprDesc.IdDictionary);
                        }
                        useCtx = true;
                    }


                    // Rows always come back in primary-key order. The key name is appended without
                    // quotes or a t. alias of its own beyond the one written here.
                    sbSQL.Append(" ORDER BY t." + sprDesc.PrimaryKeyField);

                    dataAdapter.SelectCommand.CommandText = sbSQL.ToString();
                    dataAdapter.SelectCommand.Connection = cnn;

                    try
                    {
                        // The context procedure runs first, on the same connection as the query,
                        // so its setting is in place when the SELECT executes.
                        if (useCtx)
                        {
                            using (OracleCommand ctcCmd = cnn.CreateCommand())
                            {
                                ctcCmd.CommandType = CommandType.StoredProcedure;
                                ctcCmd.CommandText = "ZvitContext.SetIdOrg";
                                ctcCmd.Parameters.AddWithValue("id", IDOrg);
                                ctcCmd.ExecuteNonQuery();
                            }
                        }
                        // FillSchema comes first, so the table has columns with source types even
                        // when the query returns no rows or onlyShema asks for structure only.
                        dataAdapter.FillSchema(outTable, SchemaType.Source);
                        if (!onlyShema)
                        {
                            dataAdapter.Fill(outTable);
                            // Whatever key FillSchema derived is cleared and replaced by the
                            // descriptor's key column, so Rows.Find and merges work on that
                            // column.
                            outTable.PrimaryKey = null;
                            DataColumn pk = outTable.Columns[sprDesc.PrimaryKeyField];
                            outTable.PrimaryKey = new DataColumn[] { pk };
                        }
                    }
                    catch (OracleException ex)
                    {
                        // Only OracleException is rewrapped, keeping its message and the original
                        // as the inner exception. Other exceptions pass through unchanged.
                        throw new Exception(ex.Message, ex);
                    }
                }
            }

            return outTable;
        }


        /// <summary>
        /// Deletes the single row whose primary key equals selectedRowNumber. Nothing happens when
        /// the descriptor has no fields. The context procedure runs first only when the descriptor
        /// names an organization field.
        /// </summary>
        public void DeleteRow(long idOrg, string selectedRowNumber, ZvitSprDesc sprDescription)
        {
            if (sprDescription.FieldList.Count > 0)
            {
                using (OracleConnection cnn = DBConnect.NewConnect(null))
                {
                    OracleCommand cmd = new OracleCommand();
                    if (!string.IsNullOrEmpty(sprDescription.Field_ORG))
                    {
                        using (OracleCommand ctcCmd = cnn.CreateCommand())
                        {
                            ctcCmd.CommandType = CommandType.StoredProcedure;
                            ctcCmd.CommandText = "ZvitContext.SetIdOrg";
                            ctcCmd.Parameters.AddWithValue("id", idOrg);
                            ctcCmd.ExecuteNonQuery();
                        }
                    }

                    string tableName = string.Empty;
                    // HBMIX rows are deleted by key alone, and no IDSPR condition is added.
                    if (sprDescription.HBMixType > 0)
                    {
                        tableName = "HBMIX";
                    }
                    else
                    {
                        tableName = sprDescription.TableNameDictionary.ToUpper();
                    }

                    StringBuilder sbSql = new StringBuilder("DELETE FROM " + tableName);
                    sbSql.Append(" WHERE " + sprDescription.PrimaryKeyField + " = :" + sprDescription.PrimaryKeyField);

                    // The key arrives as a string and is bound as given, so the database converts
                    // it to the key column's type.
                    cmd.Parameters.Add(sprDescription.PrimaryKeyField, selectedRowNumber);

                    cmd.Connection = cnn;
                    cmd.CommandText = sbSql.ToString();

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException ex)
                    {
                        // The table name is added to the message so a failure can be traced to the
                        // table that was hit.
                        throw new Exception(ex.Message + Environment.NewLine + "Table name: " + tableName, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Writes every descriptor field from dt.Rows[0] into the row whose key equals
        /// selectedRowNumber, and returns that row's CODE as a long. The return reads
        /// dt.Rows[0]["CODE"] even when the update is skipped, so dt must always hold a first row
        /// with a CODE column.
        /// </summary>
        public long UpdateRow(long idOrg, string selectedRowNumber, ZvitSprDesc sprDesc, DataTable dt)
        {
            if (sprDesc.FieldList.Count > 0 && dt != null)
            {
                using (OracleConnection cnn = DBConnect.NewConnect(null))
                {
                    OracleCommand cmd = new OracleCommand();
                    if (!string.IsNullOrEmpty(sprDesc.Field_ORG))
                    {
                        using (OracleCommand ctcCmd = cnn.CreateCommand())
                        {
                            ctcCmd.CommandType = CommandType.StoredProcedure;
                            ctcCmd.CommandText = "ZvitContext.SetIdOrg";
                            ctcCmd.Parameters.AddWithValue("id", idOrg);
                            ctcCmd.ExecuteNonQuery();
                        }
                    }

                    string tableName = string.Empty;
                    if (sprDesc.HBMixType > 0)
                    {
                        tableName = "HBMIX";
                    }
                    else
                    {
                        // The table is HBMIX for mixed dictionaries. Otherwise it is the
                        // DataTable's name in upper case, falling back to the descriptor's table
                        // name when that name is empty.
                        tableName = dt.TableName.ToUpper();
                        if (string.IsNullOrEmpty(tableName))
                        {
                            tableName = sprDesc.TableNameDictionary;
                        }
                    }

                    StringBuilder sbSql = new StringBuilder("UPDATE " + tableName + " SET ");

                    // Example with fields CODE and NAME and key CODE: UPDATE T SET "CODE" =
                    // :p_CODE,"NAME" = :p_NAME WHERE CODE = :CODE. The p_ prefix keeps the field
                    // parameters apart from the key parameter, which has the bare key name.
                    foreach (ZvitSprField field in sprDesc.FieldList)
                    {
                        sbSql.Append("\"");
                        sbSql.Append(field.Name);
                        sbSql.Append("\"");
                        sbSql.Append(" = :");
                        sbSql.Append("p_" + field.Name);
                        sbSql.Append(",");

                        // dt needs a column for every descriptor field, because the DataRow
                        // indexer throws on a missing column name.
                        cmd.Parameters.Add("p_" + field.Name, dt.Rows[0][field.Name]);
                    } //foreach (ZvitSprField field in sprDesc.FieldList)

                    // видаляємо останню кому
                    sbSql.Remove(sbSql.Length - 1, 1);                    
                    sbSql.Append(" WHERE " + sprDesc.PrimaryKeyField + " = :" + sprDesc.PrimaryKeyField);

                    cmd.Parameters.Add(sprDesc.PrimaryKeyField, selectedRowNumber);

                    cmd.Connection = cnn;
                    cmd.CommandText = sbSql.ToString();

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // When CtxCodeName is set, the code is read back from the package function
                        // ZvitContext.Get<CtxCodeName> on the same connection, right after the
                        // update.
                        if (!string.IsNullOrEmpty(sprDesc.CtxCodeName))
                        {
                            using (OracleCommand sqlCmd = cnn.CreateCommand())
                            {
                                sqlCmd.CommandText = "select ZvitContext.Get" + sprDesc.CtxCodeName + "() from dual";
                                object objVal = sqlCmd.ExecuteScalar();
                                // Only a real value overwrites CODE. NULL leaves the caller's CODE
                                // unchanged for the return below.
                                if (objVal != null && objVal != DBNull.Value)
                                {
                                    dt.Rows[0]["CODE"] = objVal;
                                }
                            }
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message + Environment.NewLine + "Table name: " + tableName, ex);
                    }
                }
            }

            return Convert.ToInt64(dt.Rows[0]["CODE"]);
        }


        /// <summary>
        /// Inserts dt.Rows[0] as a new row and returns its key. The result is -1 when the
        /// descriptor has no fields, and the key taken from RETURNING or from the context function
        /// otherwise. The key field is left out of the column list, so the database supplies it.
        /// </summary>
        public long InsertRow(ZvitSprDesc sprDesc, DataTable dt, long IDOrg)
        {
            long retCode = -1;

            if (sprDesc.FieldList.Count > 0)
            {
                using (OracleConnection cnn = DBConnect.NewConnect(null))
                {
                    OracleCommand cmd = new OracleCommand();

                    string tableName = string.Empty;
                    if (sprDesc.HBMixType > 0)
                    {
                        tableName = "HBMIX";
                    }
                    else
                    {
                        // As in UpdateRow, the DataTable's name picks the table unless the
                        // descriptor is mixed. An empty name falls back to the descriptor's table.
                        tableName = dt.TableName.ToUpper();
                    }

                    if (string.IsNullOrEmpty(tableName))
                    {
                        tableName = sprDesc.TableNameDictionary;
                    }

                    StringBuilder sbSql = new StringBuilder("INSERT INTO " + tableName + "(");
                    StringBuilder sbTableFields = new StringBuilder(" VALUES (");

                    foreach (ZvitSprField field in sprDesc.FieldList)
                    {
                        // The key field is compared by exact case, so a field name that differs
                        // from PrimaryKeyField only in case would still be inserted.
                        if (field.Name != sprDesc.PrimaryKeyField)
                        {
                            sbSql.Append("\"");
                            sbSql.Append(field.Name);
                            sbSql.Append("\"");
                            sbSql.Append(",");

                            sbTableFields.Append(":");
                            sbTableFields.Append("p_" + field.Name);
                            sbTableFields.Append(",");

                            // As in UpdateRow, each field is bound as p_<name> from the first row
                            // of dt.
                            cmd.Parameters.Add("p_" + field.Name, dt.Rows[0][field.Name]);
                        }
                    } //foreach (ZvitSprField field in sprDesc.FieldList)

                    // Mixed rows need IDSPR so that GetDictionaryFromDB and HBMIX queries can find
                    // them again.
                    if (sprDesc.HBMixType > 0)
                    {
                        sbSql.Append("\"IDSPR\",");

                        sbTableFields.Append(":IDSPR,");

                        cmd.Parameters.AddWithValue("IDSPR", sprDesc.HBMixType);
                    }

                    if (!string.IsNullOrEmpty(sprDesc.Field_ORG))
                    {
                        bool hasOrg = false;
                        foreach (ZvitSprField field in sprDesc.FieldList)
                        {
                            // The check ignores case, so the organization column is added only if
                            // no listed field already covers it, and is never inserted twice.
                            if (field.Name.ToUpper() == sprDesc.Field_ORG.ToUpper())
                            {
                                hasOrg = true;
                                break;
                            }
                        }
                        if (!hasOrg)
                        {
                            sbSql.AppendFormat("\"{0}\",", sprDesc.Field_ORG.ToUpper());
                            sbTableFields.AppendFormat(":{0},", sprDesc.Field_ORG.ToUpper());
                            // The organization column always takes the IDOrg argument here, not
                            // any value held in dt.
                            cmd.Parameters.AddWithValue(sprDesc.Field_ORG, IDOrg);
                        }
                    }

                    // видаляємо останню кому
                    sbSql.Remove(sbSql.Length - 1, 1).Append(")");
                    // Example with key CODE, one field NAME, an organization field IDORG not among
                    // the fields, and no CtxCodeName: INSERT INTO T("NAME","IDORG") VALUES
                    // (:p_NAME,:IDORG) RETURNING CODE INTO :CODE.
                    sbTableFields.Remove(sbTableFields.Length - 1, 1).Append(")");

                    sbSql.Append(sbTableFields.ToString());

                    if (string.IsNullOrEmpty(sprDesc.CtxCodeName))
                    {
                        // Without a context code name, the new key comes back through Oracle's
                        // RETURNING clause into the output parameter CODE.
                        sbSql.Append(" RETURNING " + sprDesc.PrimaryKeyField + " INTO :CODE");

                        OracleParameter prm = new OracleParameter();
                        prm.ParameterName = "CODE";
                        cmd.Parameters.Add(prm);
                        // The direction is set before execution, which is what counts, so setting
                        // it after Add still makes CODE an output parameter.
                        prm.Direction = ParameterDirection.Output;
                    }

                    cmd.Connection = cnn;
                    cmd.CommandText = sbSql.ToString();

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // With a context code name there is no RETURNING clause, and the key is
                        // read from the package function on the same connection right after the
                        // insert.
                        if (!string.IsNullOrEmpty(sprDesc.CtxCodeName))
                        {
                            using (OracleCommand sqlCmd = cnn.CreateCommand())
                            {
                                sqlCmd.CommandText = "select ZvitContext.Get" + sprDesc.CtxCodeName + "() from dual";
                                retCode = Convert.ToInt64(sqlCmd.ExecuteScalar());
                            }
                        }
                        else
                        {

                            retCode = Convert.ToInt64(cmd.Parameters["CODE"].Value);
                        }
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message + Environment.NewLine + "Table name: " + tableName, ex);
                    }
                }  
            }
            return retCode;
        }

        /// <summary>
        /// Finds one row by NAME, ignoring case. It tries an exact match first and, only if that
        /// finds nothing, a prefix match. The columns of the first row found come back as strings,
        /// with NULL turned into an empty string. When nothing matches, the dictionary is empty.
        /// </summary>
        public Dictionary<string, string> GetSprRowByName(string name, string tableName)
        {
            Dictionary<string, string> retDic = new Dictionary<string, string>();
            DataTable dt = new DataTable();

            string sql = " SELECT * FROM " + tableName + " WHERE upper(NAME) = upper(:mask)";

            string sql2 = "SELECT * FROM " + tableName + " WHERE upper(NAME) LIKE upper(:mask)";

            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                OracleCommand oraCmd = new OracleCommand(sql, cnn);
                oraCmd.Parameters.AddWithValue("mask", name);
                try
                {
                    OracleDataReader reader = oraCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch { throw; }


                // Only the first row counts, even when several rows share the name. The row order
                // is whatever the database returns, since there is no ORDER BY.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataColumn item in dt.Columns)
                    {
                        retDic.Add(item.ColumnName, dt.Rows[0][item].ToString());
                    }
                }
                else
                {
                    oraCmd.CommandText = sql2;
                    // A % is appended to the same parameter, so "abc" finds names starting with
                    // abc. Any % or _ already in name also acts as a LIKE wildcard.
                    oraCmd.Parameters["mask"].Value = name + "%";
                    try
                    {
                        OracleDataReader reader = oraCmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch { throw; }

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataColumn item in dt.Columns)
                        {
                            retDic.Add(item.ColumnName, dt.Rows[0][item].ToString());
                        }
                    }
                }

            }

            return retDic;
        }

        /// <summary>
        /// Получаем запись из довидника по имени довидника,имени колонки с номером и номеру записи
        /// </summary>
        /// <param name="dictName"></param>
        /// <param name="colNumName"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public DataTable GetRecordDirect(string dictName, string colNumName, string num)
        {
            // Returns the rows whose given column equals num, in a table named after the
            // dictionary, or null (not an empty table) when there are none.
            System.Data.DataTable dt = new System.Data.DataTable(dictName);
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand("select * from " + dictName + " where " + colNumName + "=:p1", cnn);
                cmd.Parameters.AddWithValue("p1", num);
                using (OracleDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            if (dt.Rows.Count != 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Loads source rows into the descriptor's table inside one transaction. It can first
        /// delete the existing rows, then inserts each source row, or updates it when a unique
        /// column value already exists. A row whose statement fails is counted in notExportedRows
        /// and the loop goes on, and the rows that succeeded are committed together at the end. Any
        /// other failure rolls everything back.
        /// </summary>
        public void ImportFromDBF(DataTable dt, ZvitSprDesc descSpr,
                                  bool isClearTable, long idorg,
                                  out int exportedRows, out int notExportedRows)
        {
            notExportedRows = 0;
            exportedRows = 0;

            // An empty source does nothing at all: counts stay zero and the table is not cleared,
            // even when isClearTable is true.
            if (dt.Rows.Count >0 )
            {
                using (OracleConnection cnn = DBConnect.NewConnect(null))
                {
                    OracleCommand cmdIns = new OracleCommand();
                    OracleCommand cmdSel = new OracleCommand();

                    OracleTransaction tran = null;

                    try
                    {
                        tran = cnn.BeginTransaction();
                        cmdIns.Transaction = tran;
                        cmdIns.Connection = cnn;

                        cmdSel.Transaction = tran;
                        cmdSel.Connection = cnn;

                        if (isClearTable)
                        {
                            // Clearing is a DELETE inside the transaction, so a rollback brings
                            // the rows back. It is limited to this organization when the
                            // descriptor has an organization field.
                            cmdIns.CommandText = " delete from " + descSpr.TableNameDictionary;
                            if (!string.IsNullOrEmpty(descSpr.Field_ORG))
                            {
                                cmdIns.CommandText += " where " + descSpr.Field_ORG + " = :" + descSpr.Field_ORG;
                                cmdIns.Parameters.AddWithValue(descSpr.Field_ORG, idorg);
                            }
                            cmdIns.ExecuteNonQuery();
                        }
                        // The parameters are cleared whether or not the delete ran, so the
                        // insert's parameter set starts empty.
                        cmdIns.Parameters.Clear();

                        StringBuilder sBuildIns = new StringBuilder();
                        sBuildIns.Append("INSERT INTO " + descSpr.TableNameDictionary.ToUpper());

                        StringBuilder sBuildFild = new StringBuilder();
                        StringBuilder sBuildFildVal = new StringBuilder();

                        if (dt.Columns.Count > 0)
                        {
                            sBuildFildVal.Append("VALUES ( ");
                            sBuildFild.Append("( ");
                            // Every source column becomes a target column and a bind parameter of
                            // the column's .NET type, the key included. Source column names must
                            // therefore match table columns once upper-cased.
                            foreach (DataColumn column in dt.Columns)
                            {
                                sBuildFild.Append("\"" + column.ColumnName.ToUpper() + "\", ");
                                sBuildFildVal.Append(":" + column.ColumnName + ", ");

                                cmdIns.Parameters.Add(column.ColumnName, column.DataType);
                            }

                            // Both lists end with ", ", so two characters come off each before the
                            // closing parenthesis.
                            sBuildFildVal.Remove(sBuildFildVal.Length - 2, 2);
                            sBuildFildVal.Append(")");

                            sBuildFild.Remove(sBuildFild.Length - 2, 2);
                            sBuildFild.Append(")");
                        }

                        sBuildIns.Append(sBuildFild);
                        sBuildIns.Append(sBuildFildVal);


                        StringBuilder sBuildUpd = new StringBuilder();
                        // The UPDATE sets every non-key column and finds the row by the key. It
                        // runs with the same parameter collection as the insert, so it relies on
                        // the source having a column for the key as well.
                        sBuildUpd.AppendFormat(" UPDATE {0} ", descSpr.TableNameDictionary.ToUpper());
                        sBuildUpd.Append(" SET ");
                        foreach (DataColumn column in dt.Columns)
                        {
                            if (descSpr.PrimaryKeyField.ToUpper() != column.ColumnName.ToUpper())
                            {
                                sBuildUpd.AppendFormat("\"{0}\" = :{0}, ", column.ColumnName.ToUpper());
                            }
                        }
                        sBuildUpd.Remove(sBuildUpd.Length - 2, 2);
                        sBuildUpd.AppendFormat(" WHERE {0}=:{0} ", descSpr.PrimaryKeyField.ToUpper());

                        // Fields marked unique decide whether a source row updates an existing row
                        // instead of being inserted.
                        List<string> uniqueColumnNames = new List<string>();
                        foreach (ZvitSprField field in descSpr.FieldList)
                        {
                            if (field.IsUnique)
                            {
                                uniqueColumnNames.Add(field.Name);
                            }
                        }

                        // The organization column defaults to IDORG when the descriptor names
                        // none. Whatever value the file holds for it is replaced by idorg.
                        string cmpfld = "IDORG";

                        if (!string.IsNullOrEmpty(descSpr.Field_ORG))
                        {
                            cmpfld = descSpr.Field_ORG.ToUpper();
                        }

                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row starts as an INSERT. A match on a unique column switches
                            // this row's command to the prepared UPDATE.
                            cmdIns.CommandText = sBuildIns.ToString();

                            foreach (DataColumn column in dt.Columns)
                            {
                                if (column.ColumnName.ToUpper() == cmpfld)
                                {
                                    cmdIns.Parameters[column.ColumnName].Value = idorg;
                                }
                                else
                                {
                                    if (uniqueColumnNames.Contains(column.ColumnName))
                                    {
                                        // The lookup returns the key of an existing row with the
                                        // same unique value. For example, if NUM is unique and the
                                        // table already has NUM '12' under key 40, the row is
                                        // updated with key 40.
                                        cmdSel.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2}=:p",
                                                                descSpr.PrimaryKeyField.ToUpper(),
                                                                descSpr.TableNameDictionary.ToUpper(),
                                                                column.ColumnName.ToUpper());

                                        cmdSel.Parameters.Clear();
                                        // The source value is read by the lower-cased column name.
                                        // The DataRow indexer still finds a column whose name
                                        // differs only in case.
                                        cmdSel.Parameters.AddWithValue("p", dr[column.ColumnName.ToLower()]);

                                        object obj = cmdSel.ExecuteScalar();
                                        if (obj != null && obj != DBNull.Value)
                                        {
                                            cmdIns.CommandText = sBuildUpd.ToString();
                                            cmdIns.Parameters[descSpr.PrimaryKeyField.ToUpper()].Value = obj;
                                        }
                                    }

                                    string colName = column.ColumnName.ToUpper();
                                    // The source CODE value is never written: CODE is always bound
                                    // as NULL.
                                    if (colName == "CODE")
                                    {
                                        cmdIns.Parameters[column.ColumnName].Value = DBNull.Value;
                                    }
                                    else if (column.DataType == typeof(byte[]))
                                    {
                                        cmdIns.Parameters[column.ColumnName].Value = dr[column.ColumnName.ToLower()];
                                    }
                                    else
                                    {
                                        // For columns that are neither dates nor strings, a value
                                        // of -1 counts as empty and is bound as NULL. A value that
                                        // can't be converted leaves d at 0 and falls through. The
                                        // continue skips only the rest of this column.
                                        if (column.DataType != typeof(DateTime)
                                            && column.DataType != typeof(string))
                                        {
                                            double d = 0;
                                            try { d = Convert.ToDouble(dr[column.ColumnName.ToLower()]); }
                                            catch { }
                                            if (d == -1)
                                            {
                                                cmdIns.Parameters[column.ColumnName].Value = DBNull.Value;
                                                continue;
                                            }
                                        }

                                        if (column.DataType == typeof(DateTime))
                                        {
                                            // TryParse sets dtParse to DateTime.MinValue when
                                            // parsing fails, so only a value that parses to
                                            // 1900-01-01 becomes NULL. Every other value,
                                            // including unparsable text, is passed through
                                            // unchanged.
                                            DateTime dtParse = DateTime.Now;
                                            DateTime.TryParse(dr[column.ColumnName.ToLower()].ToString(), out dtParse);
                                            if (dtParse == new DateTime(1900, 1, 1))
                                            {
                                                cmdIns.Parameters[column.ColumnName].Value = DBNull.Value;
                                            }
                                            else
                                            {
                                                cmdIns.Parameters[column.ColumnName].Value = dr[column.ColumnName.ToLower()];
                                            }
                                        }
                                        else if (dr[column.ColumnName.ToLower()].ToString() == string.Empty)
                                        {
                                            cmdIns.Parameters[column.ColumnName].Value = DBNull.Value;
                                        }
                                        else if (column.DataType == typeof(double))
                                        {
                                            // Doubles are bound with an explicit Double type and
                                            // the raw value, so they are not turned into text.
                                            cmdIns.Parameters[column.ColumnName].DbType = DbType.Double;
                                            cmdIns.Parameters[column.ColumnName].Value = dr[column];
                                        }
                                        else
                                        {
                                            // Anything else is bound as trimmed text, which drops
                                            // the padding that fixed-width DBF fields carry.
                                            cmdIns.Parameters[column.ColumnName].Value = dr[column.ColumnName.ToLower()].ToString().Trim();
                                        }
                                    }

                                }
                            }
                            // Each row has its own try, so a failing row changes only the counts
                            // and does not stop the import.
                            try
                            {
                                cmdIns.ExecuteNonQuery();
                                exportedRows++;
                            }
                            catch (Exception)
                            {
                                notExportedRows++;
                            }
                        }

                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        // The new exception carries only the message, with no inner exception, so
                        // the original type and stack are not passed to the caller.
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        if (cmdIns != null)
                            cmdIns.Dispose();
                        if (cmdSel != null)
                            cmdSel.Dispose();
                        if (tran != null)
                            tran.Dispose();
                    }
                }                
            }                  
        }

        /// <summary>
        /// Replaces all HBDEPART rows of the organization with the file's departments. The file's
        /// CODE and DEPCODE values only identify rows within the file: each imported row gets a
        /// fresh CODE from GEN_HBDEPART_ID, and parent links are rewritten to those new codes.
        /// Unlike ImportFromDBF, a failing insert rolls back the whole import, including the
        /// delete.
        /// </summary>
        public void ImportHBDEPARTFromDBF(DataTable dt, long idorg, out int exportedRows, out int notExportedRows)
        {
            DataColumn dtcCode = null;
            DataColumn dtcDepCode = null;
            DataColumn dtcNum = null;
            DataColumn dtcName = null;
            DataColumn dtcComment = null; 

            notExportedRows = 0;
            exportedRows = 0;

            // Columns are matched ignoring case. NAME and COMMENT are optional, while CODE,
            // DEPCODE and NUM are required.
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName.Equals("CODE", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtcCode = dc;
                }
                else if (dc.ColumnName.Equals("DEPCODE", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtcDepCode = dc;
                }
                else if (dc.ColumnName.Equals("NUM", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtcNum = dc;
                }
                else if (dc.ColumnName.Equals("NAME", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtcName = dc;
                }
                else if (dc.ColumnName.Equals("COMMENT", StringComparison.InvariantCultureIgnoreCase))
                {
                    dtcComment = dc;
                }
            }

            // Only the first missing required column is reported, checked in the order CODE,
            // DEPCODE, NUM. The check runs before any database work starts.
            string errColName = null;
            if (dtcCode == null) errColName = "CODE";
            else if (dtcDepCode == null) errColName = "DEPCODE";
            else if (dtcNum == null) errColName = "NUM";
            
            if (errColName != null)
            {
                throw new Exception("В файлі для імпорту відсутня колонка " + errColName + "\r\n" +
                                    "Імпорт скасовано!");
            }


            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmdIns = cnn.CreateCommand())
                {
                    using (OracleCommand cmdSeq = cnn.CreateCommand())
                    {
                        // dictCModelID maps each file CODE to its new database CODE. pendingDep
                        // holds (new CODE, file parent code) pairs for rows whose parent had not
                        // yet been inserted when the row was written.
                        Dictionary<int, int> dictCModelID = new Dictionary<int, int>();
                        List<KeyValuePair<int, int>> pendingDep = new List<KeyValuePair<int, int>>();

                        cmdSeq.CommandText = "select GEN_HBDEPART_ID.NEXTVAL from DUAL";
                        // The sequence query runs once for each row, so it is prepared once up
                        // front.
                        cmdSeq.Prepare();

                        OracleTransaction tran = cnn.BeginTransaction();
                        cmdIns.Transaction = tran;
                        cmdSeq.Transaction = tran;

                        // All existing departments of the organization are deleted inside the
                        // transaction before any insert.
                        cmdIns.CommandText = "delete from HBDEPART where IDORG = :IDORG";
                        cmdIns.Parameters.AddWithValue("IDORG", idorg);
                        cmdIns.ExecuteNonQuery();
                        cmdIns.Parameters.Clear();

                        cmdIns.CommandText = 
                            "insert into HBDEPART " +
                              "  ( CODE, DEPCODE, NUM, \"NAME\", \"COMMENT\", IDORG ) " +
                              "  values " +
                              "  ( :CODE, :DEPCODE, :NUM, :\"NAME\", :\"COMMENT\", :IDORG ) ";

                        OracleParameter prmCode = cmdIns.Parameters.Add("CODE", OracleDbType.Int32);
                        OracleParameter prmDepCode = cmdIns.Parameters.Add("DEPCODE", OracleDbType.Int32);
                        OracleParameter prmNum = cmdIns.Parameters.Add("NUM", OracleDbType.VarChar);
                        OracleParameter prmName = cmdIns.Parameters.Add("NAME", OracleDbType.VarChar);
                        OracleParameter prmComment = cmdIns.Parameters.Add("COMMENT", OracleDbType.VarChar);
                        cmdIns.Parameters.AddWithValue("IDORG", idorg);

                        try
                        {
                            // Rows are taken sorted by DEPCODE and then CODE. A DataTable sort
                            // puts NULL parents first, so top-level rows are usually inserted
                            // before their children.
                            foreach (DataRow dr in dt.Select("" , "DEPCODE, CODE"))
                            {

                                // A row without CODE can't be linked to others. It is skipped and
                                // counted as not exported.
                                if (dr.IsNull(dtcCode))
                                {
                                    notExportedRows++;
                                    continue; 
                                }

                                int codefile = Convert.ToInt32(dr[dtcCode]);
                                // A sequence value is drawn before the duplicate check, so a
                                // skipped duplicate still uses up one value.
                                prmCode.Value = Convert.ToInt32(cmdSeq.ExecuteScalar());
                                // Only the first row with a given file CODE is imported, and any
                                // later row with the same code is skipped.
                                if (dictCModelID.ContainsKey(codefile))
                                {
                                    notExportedRows++;
                                    continue;
                                }
                                else
                                {
                                    dictCModelID.Add(codefile, (int)prmCode.Value);
                                }


                                if (dr.IsNull(dtcDepCode))
                                {
                                    prmDepCode.Value = DBNull.Value;
                                }
                                else
                                {
                                    codefile = Convert.ToInt32(dr[dtcDepCode]);
                                    // A DEPCODE of zero or less means no parent. Example: file
                                    // rows X(CODE 1, parent 2), Y(CODE 2, parent 3) and W(CODE 3,
                                    // no parent) come in the order W, X, Y. X's parent is not yet
                                    // known, so X is stored with NULL and queued. Y finds W
                                    // directly.
                                    if (codefile > 0 && dictCModelID.TryGetValue(codefile, out int newcodefile))
                                    {
                                        prmDepCode.Value = newcodefile;
                                    }
                                    else
                                    {
                                        prmDepCode.Value = DBNull.Value;
                                        if (codefile > 0)
                                        {
                                            // Only positive parent codes are queued. The key of
                                            // the pair is X's new CODE, and the value is the file
                                            // code of the parent it waits for.
                                            pendingDep.Add(new KeyValuePair<int, int>((int)prmCode.Value, codefile));
                                        }
                                    }
                                }


                                if (dr.IsNull(dtcNum))
                                {
                                    prmNum.Value = DBNull.Value;
                                }
                                else
                                {
                                    prmNum.Value = dr[dtcNum].ToString().Trim();
                                }

                                // A missing optional column and a NULL value are both stored as
                                // NULL.
                                if (dtcName == null)
                                {
                                    prmName.Value = DBNull.Value;
                                }
                                else if (dr.IsNull(dtcName))
                                {
                                    prmName.Value = DBNull.Value;
                                }
                                else
                                {
                                    prmName.Value = dr[dtcName].ToString().Trim();
                                }

                                if (dtcComment == null)
                                {
                                    prmComment.Value = DBNull.Value;
                                }
                                else if (dr.IsNull(dtcComment))
                                {
                                    prmComment.Value = DBNull.Value;
                                }
                                else
                                {
                                    prmComment.Value = dr[dtcComment].ToString().Trim();
                                }

                                cmdIns.ExecuteNonQuery();
                                exportedRows++;
                            }

                            // The second pass fills in the parents that were queued, now that
                            // every row has its new code.
                            using (OracleCommand cmdUpd = cnn.CreateCommand())
                            {
                                cmdUpd.Transaction = tran;
                                cmdUpd.CommandText = "update HBDEPART set DEPCODE = :DEPCODE where CODE = :CODE";
                                OracleParameter prmUpdDep = cmdUpd.Parameters.Add("DEPCODE", OracleDbType.Int32);
                                OracleParameter prmUpdCode = cmdUpd.Parameters.Add("CODE", OracleDbType.Int32);
                                foreach (KeyValuePair<int, int> pd in pendingDep)
                                {
                                    // A parent code that never appeared in the file, or was
                                    // skipped, leaves DEPCODE NULL.
                                    if (dictCModelID.TryGetValue(pd.Value, out int parentCode))
                                    {
                                        prmUpdDep.Value = parentCode;
                                        prmUpdCode.Value = pd.Key;
                                        cmdUpd.ExecuteNonQuery();
                                    }
                                }
                            }

                            // The delete, the inserts and the parent updates commit together.
                            tran.Commit();
                        }
                        catch (Exception ex)
                        {
                            tran.Rollback();
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }

        }



        /// <summary>
        /// получение довідника по значени колонки
        /// </summary>
        /// <param name="tableName">Ім'я таблиці</param>
        /// <param name="colFilter">фильтр колонки</param>
        /// <param name="val">значения фильтра колонки</param>
        /// <returns>Таблиця з результатом</returns>
        public DataTable GetSprTable(string tableName, string colFilter, object val)
        {
            DataTable dt = new DataTable();
            // The table name is upper-cased and the filter column is used as given. The value is
            // bound as :param.
            string sql = string.Format("select * from {0} where {1}=:param", tableName.ToUpper(), colFilter);
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand(sql, cnn);
                cmd.Parameters.AddWithValue("param", val);
                OracleDataReader reader = cmd.ExecuteReader();
                dt.Load(reader);
                reader.Close();
            }
            return dt;
        }

        /// <summary>
        /// Returns every row of the table, upper-casing the name.
        /// </summary>
        public DataTable GetSprTable(string tableName)
        {
            DataTable dt = new DataTable();
            string sql = string.Format("select * from {0}", tableName.ToUpper());
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand(sql, cnn);
                OracleDataReader reader = cmd.ExecuteReader();
                dt.Load(reader);
                reader.Close();
            }
            return dt;
        }
        /// <summary>
        /// Rewrites filter text so that quoted day.month.year literals compared with D_BEGIN or
        /// D_END are wrapped in to_date with the 'dd.mm.yyyy' format. For example, D_BEGIN &lt;=
        /// '&lt;d&gt;.&lt;m&gt;.&lt;y&gt;' becomes D_BEGIN &lt;=  to_date(
        /// '&lt;d&gt;.&lt;m&gt;.&lt;y&gt;', 'dd.mm.yyyy' ) . Null or empty text is returned as it
        /// is.
        /// </summary>
        private static string ConvertSprFilter(string src)
        {
            if (string.IsNullOrEmpty(src))
            {
                return src;
            }

            // вырезаем даты
            Regex re1 = new Regex(@"(D_BEGIN|D_END) *[<>=]+ *('\d+\.\d+\.\d+')"
                                    , RegexOptions.Multiline | RegexOptions.IgnoreCase);
            MatchCollection matches = re1.Matches(src);
            // Matches never returns null. With no matches, ind stays 0 and the whole source is
            // copied, so the text comes back unchanged.
            if (matches != null)
            {
                StringBuilder sb = new StringBuilder();
                int ind = 0;
                foreach (Match m in matches)
                {
                    // The pattern has two capture groups, so a match always has three groups.
                    // Group 2 is the quoted literal.
                    if (m.Groups.Count == 3)
                    {
                        // This copies everything from the end of the previous literal up to the
                        // start of this one, which keeps the column name and the operator.
                        sb.Append(src.Substring(ind, m.Groups[2].Index - ind));
                        sb.Append(" to_date( ");
                        sb.Append(m.Groups[2].Value);
                        sb.Append(", 'dd.mm.yyyy' ) ");
                        ind = m.Groups[2].Index + m.Groups[2].Length;
                    }
                }
                // Text after the last literal is copied so nothing at the end is lost.
                if(ind < src.Length)
                {
                    sb.Append(src.Substring(ind));
                }
                src = sb.ToString();
            }
            return src;
        }

        /// <summary>
        /// Returns one page of the dictionary for a grid. The WHERE part is built from the date
        /// range, the reference filter (after ConvertSprFilter) and a free-text search across the
        /// grid-visible columns. A COUNT(*) over the same WHERE gives TotalRow, then a
        /// ROWNUM-windowed query returns the page with a &lt;field&gt;NAME column for each
        /// referenced dictionary. Errors are not thrown: they go into exception, and the table
        /// still comes back.
        /// </summary>
        public DataTable GetSprEx(ZvitSprDesc TableDesc, 
                                  int NumPage, 
                                  int CountRow, 
                                  string Filter, 
                                  string SprRefFilter,
                                  long idOrg, 
                                  DateTime DateBegin, 
                                  DateTime DateEnd, 
                                  string sortCol,
                                  string sortDir, 
                                  out int TotalRow, 
                                  out string exception)
        {
            exception = string.Empty;
            TotalRow = 0;

            // Pages are numbered from 1, and 0 is treated as the first page.
            if (NumPage == 0)
            {
                NumPage = 1;
            }

            StringBuilder sbWhere = new StringBuilder();
            SprRefFilter = ConvertSprFilter(SprRefFilter);

            // DateTime.MinValue means no bound on that side, so no condition is added for it.
            if (DateBegin != DateTime.MinValue && !string.IsNullOrEmpty(TableDesc.field_DataBegin))
            {
                sbWhere.Append(" ( ");
                sbWhere.Append(TableDesc.field_DataBegin.ToUpper());
                sbWhere.Append(" <= :MINDATE OR ");
                sbWhere.Append(TableDesc.field_DataBegin.ToUpper());
                sbWhere.Append(" IS NULL)");
            }

            if (DateEnd != DateTime.MinValue && !string.IsNullOrEmpty(TableDesc.field_DataEnd))
            {
                if (sbWhere.Length != 0)
                {
                    sbWhere.Append("AND (");
                }
                else
                {
                    sbWhere.Append(" ( ");
                }
                sbWhere.Append(TableDesc.field_DataEnd.ToUpper());
                sbWhere.Append(" >= :MAXDATE OR ");
                sbWhere.Append(TableDesc.field_DataEnd.ToUpper());
                sbWhere.Append(" IS NULL)");
            }

            // count holds the number of grid-visible fields, so the search loop below can tell
            // which column is the last one and add OR only between columns.
            int count = 0;
            foreach (ZvitSprField item in TableDesc.FieldList)
            {
                if (item.isVisible_in_grid)
                {
                    count++;
                }
            }

            // The reference filter is raw SQL. Only its date literals were changed above, and it
            // is wrapped in parentheses so its own OR parts stay grouped.
            if (!string.IsNullOrEmpty(SprRefFilter))
            {

                if (sbWhere.Length != 0)
                {
                    sbWhere.Append("AND (");
                }
                else
                {
                    sbWhere.Append(" (");
                }

                sbWhere.Append(SprRefFilter);
                sbWhere.Append(") ");
            }

            // выполняеться если пользователь ввел хотябы один символ в строку поиска
            if (!string.IsNullOrEmpty(Filter))
            {
                if (sbWhere.Length != 0)
                {
                    sbWhere.Append("AND (");
                }
                else
                {
                    sbWhere.Append(" (");
                }

                    // Each visible column is compared as UPPER("COL") like UPPER(:SEARCHTEXT), and
                    // the comparisons are joined with OR. A row therefore matches when any visible
                    // column contains the text.
                    foreach (ZvitSprField zvitSprField in TableDesc.FieldList)
                    {
                        if (zvitSprField.isVisible_in_grid)
                        {
                            sbWhere.Append("UPPER(\"");
                            sbWhere.Append(zvitSprField.Name.ToUpper());

                            sbWhere.Append("\") like UPPER(:SEARCHTEXT)");
                            
                            count--;
                            if (count != 0)
                            {
                                sbWhere.Append(" OR ");
                            }
                        }
                    }
                sbWhere.Append(") ");
            }

            StringBuilder sbTotalSql = new StringBuilder();
            // The count uses the same WHERE as the page query but none of the reference joins,
            // which are left joins and don't change the number of rows.
            sbTotalSql.Append("SELECT COUNT(*) FROM ");
            sbTotalSql.Append(TableDesc.TableNameDictionary.ToUpper());
            sbTotalSql.Append(" ");
            if (sbWhere.Length != 0)
            {
                sbTotalSql.Append(" WHERE ");
                sbTotalSql.Append(sbWhere);
            }



            StringBuilder sbSql = new StringBuilder();

            int cnt = 1;
            // The reference book turns each reference's dictionary code into the table name used
            // in the joins.
            IRefBook refBook = MELVILIAEnvironment.GetObject<IRefBook>();

            // The query nests three levels. The innermost sorts and filters the table as x. The
            // middle adds rownum and the joined name columns and stops at ENDROW. The outer keeps
            // rows from STARTROW on.
            sbSql.Append("select * from ( select rownum rnum, x.* ");
            foreach (ZvitSprField item in TableDesc.FieldList)
            {
                if (item.DictionaryRef != null)
                {
                    // The t1, t2, ... aliases here must line up with the joins added below. Both
                    // loops go through the same fields in the same order and reset cnt to 1.
                    sbSql.Append(", t");
                    sbSql.Append(cnt.ToString());
                    sbSql.Append(".");
                    sbSql.Append(item.DictionaryRef.Name);
                    sbSql.Append(" as ");
                    sbSql.Append(item.Name + "NAME");
                    cnt++;
                }
            }

            sbSql.Append(" from ( SELECT * ");

            sbSql.Append(" FROM ");
            sbSql.Append(TableDesc.TableNameDictionary.ToUpper());

            if (sbWhere.Length != 0)
            {
                sbSql.Append(" WHERE ");
                sbSql.Append(sbWhere);
            }

            if (!string.IsNullOrEmpty(sortCol))
            {
                sbSql.Append(" ORDER BY " + sortCol);
                if (!string.IsNullOrEmpty(sortDir))
                {
                    sbSql.Append(" " + sortDir);
                }
            }

            sbSql.Append(") x ");

            cnt = 1;
            foreach (ZvitSprField item in TableDesc.FieldList)
            {
                if (item.DictionaryRef != null)
                {
                    sbSql.Append(" left outer join ");
                    // DictionaryRef.Dict must hold an integer dictionary code. int.Parse throws a
                    // FormatException otherwise, before any SQL runs.
                    sbSql.Append(refBook.GetDictParamByCode((int.Parse(item.DictionaryRef.Dict)))["dictTableName"]);
                    sbSql.Append(" t");
                    sbSql.Append(cnt.ToString());
                    sbSql.Append(" on t");
                    sbSql.Append(cnt.ToString());
                    sbSql.Append(".");
                    sbSql.Append(item.DictionaryRef.Code);
                    sbSql.Append(" = x.");
                    // Each join ends with a line break, so the next join or the closing where
                    // starts on its own line.
                    sbSql.AppendLine(item.Name);
                    cnt++;
                }
            }
            sbSql.Append(" where rownum <= :ENDROW ) t where t.rnum >= :STARTROW");

            // Example with NumPage 3 and CountRow 20: StartRow = 2 × 20 = 40, EndRow = 60, and
            // after the increment below StartRow is 41. The page holds rows 41 to 60.
            Int32 StartRow = (NumPage - 1) * CountRow;
            Int32 EndRow = StartRow + CountRow;

            StartRow++;

            DataTable outTable = new DataTable();
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                // The organization context is always set here, whether or not the descriptor names
                // an organization field.
                using (OracleCommand cmdSetIdOrg = cnn.CreateCommand())
                {
                    cmdSetIdOrg.CommandType = CommandType.StoredProcedure;
                    cmdSetIdOrg.CommandText = "ZvitContext.SetIdOrg";
                    cmdSetIdOrg.Parameters.AddWithValue("id", idOrg);
                    cmdSetIdOrg.ExecuteNonQuery();
                }

                using (OracleCommand oraCmd = new OracleCommand(sbTotalSql.ToString(), cnn))
                {
                    // Parameters are added only for placeholders that appear. Both statements
                    // share the same WHERE, so the text of the page query also serves as the check
                    // for the count query.
                    if (sbSql.ToString().Contains("MAXDATE"))
                    {
                        oraCmd.Parameters.AddWithValue("MAXDATE", DateBegin);
                    }

                    if (sbSql.ToString().Contains("MINDATE"))
                    {
                        oraCmd.Parameters.AddWithValue("MINDATE", DateEnd);
                    }

                    if (sbSql.ToString().Contains(":SEARCHTEXT"))
                    {
                        // Spaces turn into % and the text is wrapped in %, so "ab cd" becomes
                        // "%ab%cd%" and matches any value holding ab and later cd.
                        oraCmd.Parameters.AddWithValue("SEARCHTEXT", "%" + Filter.Replace(" ", "%") + "%");
                    }

                    try
                    {
                        OracleDataReader reader = oraCmd.ExecuteReader();                        
                        outTable.Load(reader);
                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failed count is recorded in exception, TotalRow stays 0, and the page
                        // query still runs.
                        exception = ex.Message;
                    }

                    if (outTable.Rows.Count > 0)
                    {                        
                        // The count query returns a single cell, and NULL is read as 0.
                        TotalRow = outTable.Rows[0].IsNull(0) ? 0 : Convert.ToInt32(outTable.Rows[0][0]);
                    }
                }
            }

            // The page query uses a second connection, so the context procedure has to run again
            // on it.
            using (OracleConnection cnn1 = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmdSetIdOrg = cnn1.CreateCommand())
                {
                    cmdSetIdOrg.CommandType = CommandType.StoredProcedure;
                    cmdSetIdOrg.CommandText = "ZvitContext.SetIdOrg";
                    cmdSetIdOrg.Parameters.AddWithValue("id", idOrg);
                    cmdSetIdOrg.ExecuteNonQuery();
                }

                using (OracleCommand oraCmd = new OracleCommand(sbSql.ToString(), cnn1))
                {
                    if (sbSql.ToString().Contains("MAXDATE"))
                    {
                        oraCmd.Parameters.AddWithValue("MAXDATE", DateBegin);
                    }

                    if (sbSql.ToString().Contains("MINDATE"))
                    {
                        oraCmd.Parameters.AddWithValue("MINDATE", DateEnd);
                    }

                    if (sbSql.ToString().Contains(":SEARCHTEXT"))
                    {
                        oraCmd.Parameters.AddWithValue("SEARCHTEXT", "%" + Filter.Replace(" ", "%") + "%");
                    }

                    if (sbSql.ToString().Contains("STARTROW"))
                    {
                        oraCmd.Parameters.AddWithValue("STARTROW", StartRow);
                    }

                    if (sbSql.ToString().Contains("ENDROW"))
                    {
                        oraCmd.Parameters.AddWithValue("ENDROW", EndRow);
                    }

                    try
                    {
                        OracleDataReader reader = oraCmd.ExecuteReader();
                        // outTable is replaced only once the reader is open. If the page query
                        // fails, the returned table is still the one loaded by the count query,
                        // and exception holds the details.
                        outTable = new DataTable();
                        outTable.Load(reader);
                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        // The error text lists the full SQL and every bound parameter's name and
                        // value, followed by the database message.
                        string paramErrorText = string.Format("Sql = {0}\nParam: ", sbSql);
                        for (int i = 0; i < oraCmd.Parameters.Count; i++)
                        {
                            OracleParameter item = oraCmd.Parameters[i];
                            paramErrorText += "\n" + i + ". ParameterName = " + item.ParameterName;
                            paramErrorText += "\tValue = " + item.Value;
                        }
                        exception = paramErrorText + "\n-------------------------------\n" + "ex.Message = " + ex.Message;
                    }
                }
            }
            return outTable;
        }

        /// <summary>
        /// Очистка всех записей таблицы
        /// </summary>
        /// <param name="tableName"></param>
        public void ClearSprTable(string tableName)
        {
            // Removes every row of the named table, for all organizations alike. Oracle runs
            // TRUNCATE with an implicit commit, so it can't be rolled back or joined to a
            // transaction.
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = "truncate table " + tableName;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the bank accounts of the partners whose NUM equals edrpou and whose partner
        /// group belongs to the organization. Bank, currency and account type names are joined by
        /// CODE. If several such partners exist, accounts of all of them come back, ordered by
        /// account CODE.
        /// </summary>
        public DataTable GetDictionaryHBPARTNERBNK(long idorg, string edrpou)
        {
            DataTable dt = new DataTable();

            string SQL = "SELECT "
                      + "  t.CODE, "
                      + "  t.IDPARTNER, "
                      + "  t.MAIN, "
                      + "  t.BANK, "
                      + "  t.ACCNUM, "
                      + "  t.CURR, "
                      + "  c0.NAME as BANKNAME, "
                      + "  c0.NUM as BANKMFO, "
                      + "  c1.NAME as CURRNAME, "
                      + "  c2.NAME as ACCTYPENAME, "
                      + "  t.ACCTYPE "
                      + "  FROM HBPARTNERBNK t "
                      + "  LEFT JOIN HBBANK c0 ON c0.CODE = t.BANK "
                      + "  LEFT JOIN HBCURRENCY c1 ON c1.CODE = t.CURR "
                      + "  LEFT JOIN HBACCTYPE c2 ON c2.CODE = t.ACCTYPE "
                      + "  WHERE t.IDPARTNER IN ( "
                      + "  SELECT p.CODE FROM HBPARTNER p "
                      + "  INNER JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP "
                      + "  WHERE  " 
                      + "  g.IDORG = :idorg AND "
                      + "  p.NUM = :num "
                      + "  ) "
                      + "  ORDER BY t.CODE ";
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            using (OracleCommand cmd = new OracleCommand(SQL, cnn))
            {
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("num", edrpou);

                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the organization's own bank accounts. Unlike the partner query, bank, currency
        /// and account type are joined by NUM here. The account number is also returned as NUM and
        /// NAME, so the result has the usual code and name columns of a dictionary.
        /// </summary>
        public DataTable GetDictionaryORGBNK(long idorg)
        {
            DataTable dt = new DataTable();

            string SQL = "SELECT "
                      + "  t.CODE, "
                      + "  t.ORG, "
                      + "  t.MAIN, "
                      + "  t.BANK, "
                      + "  t.ACCNUM, "
                      + "  t.CURRENCY, "
                      + "  c0.NAME as BANKNAME, "
                      + "  c0.NUM as BANKMFO, "
                      + "  c1.NAME as CURRNAME, "
                      + "  c2.NAME as ACCTYPENAME, "
                      + "  t.ACCTYPE, "
                      + "  t.ACCNUM as NUM, "
                      + "  t.ACCNUM as NAME "
                      + "  FROM ORGBNK t "
                      + "  LEFT JOIN HBBANK c0 ON c0.NUM = t.BANK "
                      + "  LEFT JOIN HBCURRENCY c1 ON c1.NUM = t.CURRENCY "
                      + "  LEFT JOIN HBACCTYPE c2 ON c2.NUM = t.ACCTYPE "
                      + "  WHERE t.ORG = :idorg "
                      + "  ORDER BY t.CODE ";
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            using (OracleCommand cmd = new OracleCommand(SQL, cnn))
            {
                cmd.Parameters.AddWithValue("idorg", idorg);

                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (OracleException)
                {
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// Получения таблици НСІ по фильтру
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable GetSprTableByFilter(string tableName, string filter)
        {
            DataTable dt = new DataTable();
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                // filter is inserted as raw SQL conditions, and ROWNUM < 2 limits the result to at
                // most one row. Which row that is depends on the database, as there is no ORDER
                // BY.
                using (OracleCommand cmd = new OracleCommand(
                    string.Format(
                        "SELECT *"
                    + " FROM {0}"
                    + " WHERE {1} AND ROWNUM < 2"
                        , tableName.ToUpper()
                        , filter)
                    , cnn))
                {
                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }
            return dt;
        }


        /// <summary>
        /// Получения строки НСІ по фильтру
        /// </summary>
        /// <param name="name"></param>
        /// <param name="tableName"></param>
        /// <param name="findFieldName"></param>
        /// <param name="findVal"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetSprRowByName(string name, string tableName, string findFieldName, string findVal)
        {
            Dictionary<string, string> retDic = new Dictionary<string, string>();
            DataTable dt = new DataTable();

            string sql = " SELECT * FROM " + tableName + " WHERE upper(NAME) = upper(:mask)";

            string sql2 = "SELECT * FROM " + tableName + " WHERE upper(NAME) LIKE upper(:mask)";

            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                OracleCommand oraCmd = new OracleCommand(sql, cnn);
                oraCmd.Parameters.AddWithValue("mask", name);
                try
                {
                    OracleDataReader reader = oraCmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch { throw; }

                // The prefix search runs only when the exact search found nothing, so an exact
                // match is always preferred.
                if (dt.Rows.Count == 0)
                {
                    oraCmd.CommandText = sql2;
                    oraCmd.Parameters["mask"].Value = name + "%";
                    try
                    {
                        OracleDataReader reader = oraCmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch { throw; }
                }

            }

            DataRow drF = null;

            if (dt.Rows.Count > 1
                && dt.Columns.Contains(findFieldName))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // findVal is compared exactly, so case and inner spaces must match. Only
                    // trailing and leading spaces of the stored value are trimmed.
                    if (dr[findFieldName].ToString().Trim() == findVal)
                    {
                        drF = dr;
                        break;
                    }
                }
                if(drF == null)
                {
                    drF = dt.Rows[0];
                }
            }
            else if (dt.Rows.Count == 1)
            {
                drF = dt.Rows[0];
            }

            if (drF != null)
            {
                foreach (DataColumn item in dt.Columns)
                {
                    retDic.Add(item.ColumnName, drF[item].ToString());
                }
            }

            return retDic;
        }


        /// <summary>
        /// Returns every department row of the organization with the given NUM. The table is empty
        /// when there is none.
        /// </summary>
        public DataTable GetDictionaryRowHBDEPART(long idorg, string num)
        { 
            DataTable dt = new DataTable();
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = 
                        "select * from HBDEPART\r\n" +
                        "                      where IDORG = :IDORG and NUM = :NUM";
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    cmd.Parameters.AddWithValue("NUM", num);

                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        dt.Load(reader);
                    }
                }
            }

            return dt;

        }

        /// <summary>
        /// Returns true when the organization already has a department with this NUM. Otherwise it
        /// inserts one with the given name and a fixed comment and returns false, so false means a
        /// row was just created. CODE is not supplied in the insert.
        /// </summary>
        public bool CheckCreateHBDEPART(long idorg, string num, string name)
        { 
            bool hasRow = false;
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText =
                        "select 1 from HBDEPART\r\n" +
                        "                      where IDORG = :IDORG and NUM = :NUM";
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    cmd.Parameters.AddWithValue("NUM", num);

                    using (OracleDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read()) hasRow = true;
                    }

                    if (!hasRow)
                    {
                        cmd.CommandText =
                            "insert into HBDEPART\r\n" +
                            "                          (NUM, \"NAME\", \"COMMENT\", IDORG)\r\n" +
                            "                          values\r\n" +
                            "                          (:NUM, :NAME, :COMM, :IDORG)";
                        // The insert binds a different set of names, including COMM, so the
                        // lookup's parameters are cleared and added again.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("IDORG", idorg);
                        cmd.Parameters.AddWithValue("NUM", num);
                        cmd.Parameters.AddWithValue("NAME", name);
                        cmd.Parameters.AddWithValue("COMM", "Створено автоматично");
                        cmd.ExecuteNonQuery();
                    }

                }
            }

            return hasRow;
        }


        /// <summary>
        /// Добавление записи в таблицу журнала предпочитаемых записей
        /// </summary>
        /// <param name="IdOrg">код организации</param>
        /// <param name="num">1я колонка записи</param>
        /// <param name="SprID">ИД справочника</param>
        public void InsertPrefRows(long IdOrg, string num, int SprID)
        {
            string sql = "SELECT 1 FROM PREFROWS WHERE IDORG=:IDORG AND IDSPR=:IDSPR AND NUM=:NUM";
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = new OracleCommand(sql, cnn))
                {
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);
                    cmd.Parameters.AddWithValue("IDSPR", SprID);
                    cmd.Parameters.AddWithValue("NUM", num);
                    object retObj = cmd.ExecuteScalar();
                    if (retObj == null || retObj == DBNull.Value)
                    {
                        // The same command and its three bound parameters are reused, with only
                        // the SQL text changed.
                        cmd.CommandText = "INSERT INTO PREFROWS (IDORG, IDSPR, NUM) VALUES(:IDORG, :IDSPR, :NUM)";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Удаление записи из таблицы журнала предпочитаемых записей
        /// </summary>
        /// <param name="IdOrg">код организации</param>
        /// <param name="num">1я колонка записи</param>
        /// <param name="SprID">ИД справочника</param>
        public void DeletePrefRows(long IdOrg, string num, int SprID)
        {
            string sql = "DELETE FROM PREFROWS WHERE IDORG=:IDORG AND IDSPR=:IDSPR AND NUM=:NUM";
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = new OracleCommand(sql, cnn))
                {
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);
                    cmd.Parameters.AddWithValue("IDSPR", SprID);
                    cmd.Parameters.AddWithValue("NUM", num);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Lists certificates valid at some moment today: DTFROM before tomorrow's midnight and
        /// DTEND on or after today's midnight. The caller's filter is written with the output names
        /// ORGEDRPOU and NUM, which are rewritten to the table columns EDRPOU and DRFO by plain
        /// text replacement.
        /// </summary>
        public DataTable GetSprCERTIFbyParam(string filter)
        {
            DataTable dt = new System.Data.DataTable();

            string sql = "SELECT c.CODE, c.DRFO as NUM, c.ISNAME as NAME, "
                       + "c.SIGNLEVEL as CTYPE, hb.NAME as CTYPENAME, c.EDRPOU as ORGEDRPOU, "
                       + "c.SN, c.SERIAL, c.DTFROM, c.DTEND "
                       + "FROM CERTIF c LEFT JOIN HB_SIGNTYPE hb ON hb.NUM = c.SIGNLEVEL {0}";

            StringBuilder sbFilter = new StringBuilder();
            if(!string.IsNullOrEmpty(filter))
            {
                sbFilter.Append("WHERE ");
            }
            sbFilter.Append(filter);
            sbFilter.Replace("ORGEDRPOU", "EDRPOU");
            // The replacement hits every occurrence of NUM in the filter text, inside values or
            // longer identifiers too.
            sbFilter.Replace("NUM", "DRFO");

            // An empty filter leaves the builder empty, so the validity condition opens the WHERE.
            // Otherwise it is joined with AND.
            sbFilter.Append(sbFilter.Length == 0 ? " WHERE " : " AND ");
            sbFilter.Append("DTFROM < :dt_start AND DTEND >= :dt_end ");

            using (OracleConnection cnn = DBConnect.NewConnect(null))
            using (OracleCommand oraCmd = new OracleCommand(string.Format(sql, sbFilter.ToString()), cnn))
            {
                oraCmd.Parameters.Add("dt_start", DateTime.Today.AddDays(1));
                oraCmd.Parameters.Add("dt_end", DateTime.Today);
                using (OracleDataReader reader = oraCmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            return dt;
        }

        /// <summary>
        /// Получаем запись из довидника по имени довидника и списка параметров
        /// </summary>
        /// <param name="dictName"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public DataTable GetRecordDirectByParams(string dictName, Dictionary<string, object> param)
        {
            if (param.Count == 0)
            {
                return null;
            }

            DataTable dt = new System.Data.DataTable(dictName);
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            using (OracleCommand cmd = new OracleCommand() { Connection = cnn })
            {
                int colParamCount = 1;
                StringBuilder sbWhere = new StringBuilder();
                foreach (var item in param)
                {
                    if (sbWhere.Length != 0)
                    {
                        sbWhere.Append(" AND ");
                    }

                    sbWhere.Append(item.Key);
                    sbWhere.Append(" = :p");
                    sbWhere.Append(colParamCount);
                    cmd.Parameters.AddWithValue("p" + colParamCount, item.Value);
                    colParamCount++;
                }

                cmd.CommandText = "select * from " + dictName.ToUpper() + " where " + sbWhere.ToString();
                using (OracleDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
            }
            if (dt.Rows.Count != 0)
            {
                return dt;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Получаем одно значение по токену, например для подстановки в шаблон СЭД
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="colName"></param>
        /// <param name="colFilter"></param>
        /// <param name="valFilter"></param>
        /// <returns></returns>
        public object GetSprVal(string tableName, string colName, string colFilter, object valFilter)
        {
            object retVal = null;
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            {
                using (OracleCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2} = :{2} and rownum < 2 "
                                                    , colName
                                                    , tableName
                                                    , colFilter);
                    cmd.Parameters.AddWithValue(colFilter, valFilter);
                    retVal = cmd.ExecuteScalar();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Загрузка данных в ипомогательную таблицу ORGVEDOM  HBPTVEDINTASK ORGBNK HBCAVEDUKR
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool LoadSpr(System.Data.DataTable dt)
        {
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            using (OracleDataAdapter ada = DBConnect.GetOraDataAdpter(cnn, dt.TableName))
            {
                ada.Update(dt);
            }
            return true;
        }

        /// <summary>
        /// Looks in user_tab_cols of the connected schema. Both names are upper-cased because
        /// Oracle stores unquoted identifiers in upper case, so a quoted mixed-case column is not
        /// found.
        /// </summary>
        public bool IsColumnExsit(string tblName, string colName)
        {
            bool retVal = false;
            using (OracleConnection cnn = DBConnect.NewConnect(null))
            using (OracleCommand cmd = 
                new OracleCommand(
                    string.Format(
                     @"SELECT 1
                            FROM
                                user_tab_cols
                            WHERE
                                table_name = :TBLNAME
                                AND column_name = :FLDNAME"
                    , tblName.ToUpper()), cnn))
            {
                cmd.Parameters.AddWithValue("TBLNAME", tblName.ToUpper());
                cmd.Parameters.AddWithValue("FLDNAME", colName.ToUpper());

                object o = cmd.ExecuteScalar();
                // Any row means the column exists. No row makes ExecuteScalar return null, which
                // gives false.
                retVal = o != null && o != DBNull.Value;
            }
            return retVal;
        }


        #endregion
    }
}
