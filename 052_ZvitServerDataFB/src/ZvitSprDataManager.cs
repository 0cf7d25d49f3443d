/*
 * Reads and writes the application's reference tables ("dictionaries") in a Firebird database.
 * Each operation takes a ZvitSprDesc (field list, table name, key field, organisation field, date
 * fields, HBMIX type), a table name, or filter text, and builds SQL text from it.
 * GetDictionaryFromDB assembles a SELECT in stages (columns, FROM, reference joins, filter
 * conditions, organisation and preferred-row conditions, ORDER BY) and fills a DataTable. The
 * insert, update and delete methods act on the first row of a DataTable or on a key, and the two
 * import methods load DBF-sourced tables row by row while counting successes and failures. Each
 * database call opens and disposes its own connection through DBConnect.NewConnect, so the methods
 * share no state besides three constant dictionary ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using ZvitServerData;
using ZvitData;
using System.Data.Common;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Holds only the three read-only dictionary ids below, so calls carry nothing over from one to
    /// the next and may be made in any order.
    /// </summary>
    class ZvitSprDataManager : IZvitSprData
    {
        /// <summary>
        /// The dictionary ids below are compared with ZvitSprDesc.IdDictionary in
        /// GetDictionaryFromDB. When the id matches this one, the NAME column is built by a CASE
        /// over TYPE instead of being read directly.
        /// </summary>
        private readonly int HBPFU04ID = 69;
        /// <summary>
        /// When the id matches this one, the address columns listed in lstFieldNames are dropped
        /// from the plain column list and re-added from the joined partner-address tables.
        /// </summary>
        private readonly int HBPARTNER = 47;
        /// <summary>
        /// When the id matches this one, each non-virtual reference join is followed by a WHERE
        /// FIRM condition, with idOrg written as a literal.
        /// </summary>
        private readonly int ZRPHBSENPERIODS = 422;

        #region IZvitSprData Members
        /// <summary>
        /// Получить справочник из БД
        /// </summary>
        /// <param name="sprDesc">Описание структуры справочника</param>
        /// <param name="refDicts">Описания справочников на которые есть ссылки</param>
        /// <param name="filter">Массив объетов для фильтрации</param>
        /// <param name="idOrg">ID организации</param>
        /// <param name="isAllRows">Флаг загрузки всех строк</param>
        /// <param name="ignoreIDOrg">Не использовать фильтр по организации</param>
        /// <param name="onlyShema">Вернуть только структуру</param>
        /// <returns>Таблицу</returns>
        DataTable IZvitSprData.GetDictionaryFromDB(ZvitSprDesc sprDesc, List<ZvitSprDesc> refDicts, System.Collections.ArrayList filter, long idOrg, bool isAllRows, bool ignoreIDOrg, bool onlyShema)
        {
            // Returned as is when FieldList is empty: no name, no columns, and no query is run.
            DataTable dtbl = new DataTable();

            // Partner address columns. Field names are upper-cased before the lookup, so the case
            // used in the description does not matter. Matching fields are skipped in the column
            // loop and come back as named columns from the address joins.
            List<string> lstFieldNames = new List<string>() {
                "COUNTRY",
                "REGION",
                "LOCALITY",
                "AREA",
                "STREET",
                "ZIP",
                "BUILDNUM"
            };

            if (sprDesc.FieldList.Count > 0)
            {
                dtbl.TableName = sprDesc.TableNameDictionary;

                // Each kept field adds the text t."FIELD", so a description with CODE and NAME
                // gives SELECT t."CODE",t."NAME", and the trailing comma is stripped after the
                // loop.
                StringBuilder sb = new StringBuilder("SELECT ");

                foreach (ZvitSprField field in sprDesc.FieldList)
                {
                    if(sprDesc.IdDictionary == HBPFU04ID && field.Name.Equals("NAME"))
                    {
                        // A CASE with no ELSE yields NULL, so a row whose TYPE is not 1, 2 or 3
                        // gets a NULL NAME. The alias keeps the result column called NAME, as the
                        // other dictionaries have it.
                        sb.Append("case t.\"TYPE\" ");
                        sb.Append("when 1 then '[У.Праці] ' || t.\"NAME\" ");
                        sb.Append("when 2 then '[В.Років] ' || t.\"NAME\" ");
                        sb.Append("when 3 then '[БСВ] ' || t.\"NAME\" end as NAME,");
                    }
                    else if(sprDesc.IdDictionary == HBPARTNER && lstFieldNames.Contains(field.Name.ToUpper()))
                    {
                        // Skipping appends no comma, so the comma trim after the loop still
                        // removes exactly the last separator.
                        continue;
                    }
                    else
                        sb.Append("t.\"" + field.Name.ToUpper() + "\",");
                }

                // Drops the comma after the last column. For example, SELECT t."CODE",t."NAME",
                // becomes SELECT t."CODE",t."NAME".
                sb.Remove(sb.Length - 1, 1);

                // HBMIX holds the rows of several dictionaries. The IDSPR = HBMixType condition
                // added further down keeps only this dictionary's rows.
                if (sprDesc.HBMixType > 0)
                {
                    sb.Append(" FROM HBMIX t ");
                }
                else
                {
                    sb.Append(" FROM " + sprDesc.TableNameDictionary.ToUpper() + " t ");
                }

                if(sprDesc.IdDictionary == HBPARTNER)
                {
                    // Inserts just before the space that precedes FROM, so the joined address
                    // names follow the last selected column. For example, ...t."NUM" FROM
                    // HBPARTNER t becomes ...t."NUM", countr.name country, ... addr.buildnum FROM
                    // HBPARTNER t. The aliases reuse the names skipped from lstFieldNames.
                    sb.Insert(sb.ToString().IndexOf("FROM") - 1, @", countr.name country,
                                                    region.name region,
                                                    local.name locality,
                                                    area.name area,
                                                    street.name street,
                                                    addr.zip,
                                                    addr.buildnum ");
                    // Partners are matched to address rows by t.code. With LEFT JOIN, a partner
                    // with no address row still appears with NULL address columns, and one with
                    // several address rows appears once per row.
                    sb.Append($@" left join hbpartneradr addr on addr.idpartner = t.code
                                   left join hbcountry countr on countr.code = addr.country
                                   left join hbregion region on region.code = addr.region
                                   left join hblocality local on local.code = addr.locality
                                   LEFT JOIN HBAREA area ON area.CODE = addr.AREA
                                   LEFT JOIN HBSTREET street ON street.code = addr.street");
                }

                // Counts only fields that carry a DictionaryRef, so refDicts must list the
                // referenced dictionaries in the same order as those fields appear in FieldList.
                // The counter also names the join aliases c0, c1 and so on.
                int refIndex = 0;
                foreach (ZvitSprField field in sprDesc.FieldList)
                {
                    // With an empty refDicts no reference is resolved, and every field stays a
                    // plain t."FIELD" column.
                    if (field.DictionaryRef != null && refDicts.Count > 0)
                    {
                        // Virtual reference: the field's own column is replaced by a column read
                        // from the referenced table under the field's name. The join matches the
                        // referenced Code column with t."<DictionaryRef.Name>", not with the field
                        // itself.
                        if (field.DictionaryRef.IsVirtual)
                        {
                            // Source, when set, names the column taken from the referenced table;
                            // otherwise DictionaryRef.Name is used. Only the text t."FIELD is
                            // replaced, so the closing quote and comma already in the select list
                            // now close the alias: t."X", becomes c0."N" as "X",.
                            if (string.IsNullOrEmpty(field.DictionaryRef.Source))
                                sb.Replace("t.\"" + field.Name.ToUpper(), " c" + refIndex + ".\""+field.DictionaryRef.Name.ToUpper()+"\" as \"" + field.Name.ToUpper());
                            else
                                sb.Replace("t.\"" + field.Name.ToUpper(), " c" + refIndex + ".\"" + field.DictionaryRef.Source.ToUpper() + "\" as \"" + field.Name.ToUpper());
                            // The alias number matches the one used in the replacement just above,
                            // so column and join refer to the same referenced table
                            // refDicts[refIndex].
                            sb.Append(" LEFT JOIN " + refDicts[refIndex].TableNameDictionary.ToUpper() + " c" + refIndex.ToString() + " ON " + "c"+refIndex+".\""+field.DictionaryRef.Code.ToUpper()+ "\" = t.\"" + field.DictionaryRef.Name.ToUpper() + "\"");
                        }
                        else
                        {
                            // Non-virtual reference: the key column stays and the referenced name
                            // column is added after it as FIELD+NAME. For field BANK with
                            // reference Name NAME, t."BANK", becomes t."BANK", c0."NAME" as
                            // "BANKNAME",. The join then matches c0's Code column with t."BANK".
                            sb.Replace("t.\"" + field.Name.ToUpper(), "t.\"" + field.Name.ToUpper() + "\", c" + refIndex + ".\"" + field.DictionaryRef.Name.ToUpper() + "\" as \"" + (field.Name + "NAME").ToUpper());
                            sb.Append(" LEFT JOIN " + refDicts[refIndex].TableNameDictionary.ToUpper() + " c" + refIndex.ToString() + " ON " + "c" + refIndex + ".\"" + field.DictionaryRef.Code.ToUpper() + "\" = t.\"" + field.Name.ToUpper() + "\"");
                            // The condition uses idOrg as literal text. Later stages find WHERE in
                            // the SQL text and start their own conditions with AND instead.
                            if(sprDesc.IdDictionary == ZRPHBSENPERIODS)
                                sb.Append(" WHERE FIRM = " + idOrg + " ");
                        }
                        refIndex++;
                        
                    }
                }

                // An inner join keeps only rows that have an entry in PREFROWS. The org and
                // dictionary conditions on PR are added further down. isAllRows set to true skips
                // both parts.
                if (sprDesc.PreferRows && !isAllRows)
                {
                    sb.Append(" INNER JOIN PREFROWS PR ON t.NUM = PR.NUM");
                }

                using (FbConnection conn = DBConnect.NewConnect())
                {
                    FbDataAdapter da = new FbDataAdapter();
                    da.SelectCommand = new FbCommand();

                    // filter is read by position: [0] is the begin-date value, [1] the end-date
                    // value and [2] the field filter. When it is non-null it needs at least three
                    // elements, any of which may be null to skip that part.
                    if (filter != null)
                    {
                        string AND_STATEMENT = " AND ";
                        string START_STATEMENT = " WHERE ";
                        // Every clause appended to sbWhere ends with a space followed by " AND ".
                        // The trim further down relies on that exact ending.
                        StringBuilder sbWhere = new StringBuilder(START_STATEMENT);

                        if (filter[0] != null)
                        {
                            if (!string.IsNullOrEmpty(sprDesc.field_DataBegin))
                            {
                                // Keeps rows whose begin date is on or before filter[0], or that
                                // have no begin date.
                                sbWhere.Append("(t.\"" + sprDesc.field_DataBegin.ToUpper() + "\" <= @" + sprDesc.field_DataBegin + " OR "+ sprDesc.field_DataBegin.ToUpper () + " IS NULL) " + AND_STATEMENT);
                                da.SelectCommand.Parameters.Add(sprDesc.field_DataBegin, filter[0]);
                            }
                        }
                        if (filter[1] != null)
                        {
                            if (!string.IsNullOrEmpty(sprDesc.field_DataEnd))
                            {
                                // Keeps rows whose end date is on or after filter[1], or that have
                                // no end date. Combined with the begin-date clause, this leaves
                                // rows in force at the given dates.
                                sbWhere.Append("(t.\"" + sprDesc.field_DataEnd.ToUpper() + "\" >= @" + sprDesc.field_DataEnd + " OR " + sprDesc.field_DataEnd.ToUpper() + " IS NULL) " + AND_STATEMENT);
                                da.SelectCommand.Parameters.Add(sprDesc.field_DataEnd, filter[1]);
                            }
                        }
                        if (filter[2] != null)
                        {
                            if (!string.IsNullOrEmpty(sprDesc.field_Filter))
                            {
                                // field_Filter is a comma-separated list of the columns that may
                                // be filtered on; empty entries between commas are dropped.
                                string[] strFields = sprDesc.field_Filter.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                                if (strFields.Length > 0)
                                {
                                    // List form: each dictionary holds colName, val and operType.
                                    // An item is used only if its column is in the allowed list
                                    // and its val is not null. Several items become several AND-ed
                                    // clauses.
                                    if (filter[2] is List<Dictionary<string, object>>)
                                    {
                                        var lstValue = filter[2] as List<Dictionary<string, object>>;
                                        foreach (var item in lstValue)
                                        {
                                            foreach (string itemField in strFields)
                                            {
                                                // The allowed name is trimmed and both sides are
                                                // upper-cased, so " name" in the list matches an
                                                // item with colName "Name".
                                                if (itemField.Trim().ToUpper().Equals(item["colName"].ToString().ToUpper())
                                                    && item["val"] != null)
                                                {
                                                    sbWhere.Append("t.\"" + item["colName"].ToString().ToUpper() + "\"");
                                                    // Each OperType value appends the operator written
                                                    // under its case. A value that is not listed appends
                                                    // no operator.
                                                    switch ((OperType)item["operType"])
                                                    {
                                                        case OperType.Equal:
                                                            sbWhere.Append(" = ");
                                                            break;
                                                        case OperType.Like:
                                                            sbWhere.Append(" LIKE ");
                                                            break;
                                                        case OperType.More:
                                                            sbWhere.Append(" >= ");
                                                            break;
                                                        case OperType.Less:
                                                            sbWhere.Append(" <= ");
                                                            break;
                                                        case OperType.MoreStrict:
                                                            sbWhere.Append(" < ");
                                                            break;
                                                        case OperType.LessStrict:
                                                            sbWhere.Append(" > ");
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    sbWhere.Append(" @" + item["colName"].ToString().ToUpper() + " " + AND_STATEMENT);
                                                    // The parameter carries the upper-cased column name,
                                                    // the same as the @ placeholder written just above.
                                                    da.SelectCommand.Parameters.Add(item["colName"].ToString().ToUpper(), item["val"]);
                                                    // Stops after the first allowed column that matches,
                                                    // so one item yields at most one clause.
                                                    break;
                                                }
                                            }
                                        }
                                            
                                    }
                                    else
                                    {
                                        // Plain value: it is compared for equality with the first
                                        // column in the allowed list only.
                                        sbWhere.Append("t.\"" + strFields[0].ToUpper() + "\" = @" + strFields[0] + " " + AND_STATEMENT);
                                        da.SelectCommand.Parameters.Add(strFields[0], filter[2]);
                                    }
                                        
                                }
                            }
                        }

                        // When no clause was added, sbWhere still equals " WHERE " and nothing is
                        // appended to the query.
                        if (string.Compare(sbWhere.ToString(), START_STATEMENT) != 0)
                        {
                            // Removes the " AND" and the space before it, keeping the final space.
                            // For example, "...IS NULL)  AND " of length L loses the five
                            // characters starting at L-6 and ends as "...IS NULL) ".
                            sbWhere.Remove(sbWhere.Length - AND_STATEMENT.Length - 1, AND_STATEMENT.Length);
                            // If the query already has a WHERE (from the FIRM condition), the
                            // leading " WHERE " of the filter becomes " AND " so the two condition
                            // lists join into one.
                            if (sb.ToString().Contains("WHERE"))
                                sbWhere.Replace(START_STATEMENT, AND_STATEMENT, 0, START_STATEMENT.Length);
                            sb.Append(sbWhere);
                        }
                    }

                    string WHERE_STATEMENT = "WHERE";
                    // Unless ignoreIDOrg is set, rows are limited to idOrg through the
                    // description's organisation column. The keyword is picked the same way as for
                    // the filter: AND when WHERE is already present, otherwise WHERE.
                    if (!ignoreIDOrg)
                    {
                        if (!string.IsNullOrEmpty(sprDesc.Field_ORG))
                        {
                            if (sb.ToString().Contains(WHERE_STATEMENT))
                                sb.Append(" AND (t.\"" + sprDesc.Field_ORG.ToUpper() + "\" = @" + sprDesc.Field_ORG + ") ");
                            else
                                sb.Append(" WHERE (t.\"" + sprDesc.Field_ORG.ToUpper() + "\" = @" + sprDesc.Field_ORG + ") ");
                            da.SelectCommand.Parameters.Add(sprDesc.Field_ORG, idOrg);
                        }
                    }
                    // HBMIX rows belong to many dictionaries; this keeps only those whose IDSPR
                    // equals HBMixType.
                    if (sprDesc.HBMixType > 0)
                    {
                        if (sb.ToString().Contains(WHERE_STATEMENT))
                            sb.Append(" AND IDSPR = @idspr");
                        else
                            sb.Append(" WHERE IDSPR = @idspr");
                        da.SelectCommand.Parameters.AddWithValue("idspr", sprDesc.HBMixType);                        
                    }

                    // Completes the PREFROWS join: only rows preferred by this organisation for
                    // this dictionary id remain.
                    if(sprDesc.PreferRows && !isAllRows)
                    {
                        if (sb.ToString().Contains(WHERE_STATEMENT))
                        {
                            sb.Append(" AND PR.IDORG = @IDORG AND PR.IDSPR = @SRRID");
                            da.SelectCommand.Parameters.AddWithValue("IDORG", idOrg);
                            da.SelectCommand.Parameters.AddWithValue("SRRID", sprDesc.IdDictionary);
                        }
                        else
                        {
                            sb.Append(" WHERE PR.IDORG = @IDORG AND PR.IDSPR = @SRRID");
                            da.SelectCommand.Parameters.AddWithValue("IDORG", idOrg);
                            da.SelectCommand.Parameters.AddWithValue("SRRID", sprDesc.IdDictionary);
                        }
                            
                    }

                    //сортировать данные
                    sb.Append(" ORDER BY t." + sprDesc.PrimaryKeyField.ToUpper());

                    da.SelectCommand.CommandText = sb.ToString();
                    da.SelectCommand.Connection = conn;
                    try
                    {
                        // FillSchema runs first so the table has the source columns and types even
                        // when onlyShema stops here and no rows are loaded.
                        da.FillSchema(dtbl, SchemaType.Source);
                        if (!onlyShema)
                        {
                            da.Fill(dtbl);
                            // Clearing and then setting the key makes PrimaryKeyField the table's
                            // only key, whatever key FillSchema inferred. Rows.Find on the result
                            // then works by that column.
                            dtbl.PrimaryKey = null;
                            DataColumn col = dtbl.Columns[sprDesc.PrimaryKeyField];
                            dtbl.PrimaryKey = new DataColumn[] { col };
                        }
                    }
                    catch (FbException ex)
                    {
                        // A Firebird error is rethrown as a plain Exception carrying the same
                        // message, with the original kept as the inner exception.
                        throw new Exception(ex.Message, ex);
                    }
                    finally
                    {
                        // Runs in finally, so the adapter's commands and the adapter itself are
                        // released whether the fill succeeds or fails.
                        DBConnect.DisposeAdapterCommands(da);
                        da.Dispose();
                    }
                }
            }

            return dtbl;
        }
        //Удалить запись
        public void DeleteRow(long idOrg, string selectedRowNumber, ZvitSprDesc sprDescription)
        {
            // With an empty FieldList, nothing is deleted and no error is raised.
            if (sprDescription.FieldList.Count > 0)
            {
                using (FbConnection conn = DBConnect.NewConnect())
                {
                    FbCommand cmd = new FbCommand();
                    string tableName = string.Empty;
                    // HBMIX rows are deleted from HBMIX by key alone, since the key identifies the
                    // row there.
                    if (sprDescription.HBMixType > 0)
                    {
                        tableName = "HBMIX";
                    }
                    else
                    {
                        tableName = sprDescription.TableNameDictionary.ToUpper();
                    }
                    StringBuilder sb = new StringBuilder("DELETE FROM " + tableName);
                    // Deletes the single row whose primary key equals selectedRowNumber, which is
                    // bound as a string parameter named after the key field.
                    sb.Append(" WHERE " + sprDescription.PrimaryKeyField.ToUpper() + " = @" + sprDescription.PrimaryKeyField);

                    cmd.Parameters.Add(sprDescription.PrimaryKeyField, selectedRowNumber);
                    cmd.Connection = conn;
                    cmd.CommandText = sb.ToString();

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (FbException ex)
                    {
                        // As in the other write methods, a Firebird error becomes a plain
                        // Exception with the same message and the original as inner exception.
                        throw new Exception(ex.Message, ex);
                    }
                    finally
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>The number of a row's key for the caller; a key the user types (HBTAXINSP's NUM) may hold letters, and gives 0 then.</summary>
        private static long KeyNumber(object key)
        {
            // Produces the value returned by UpdateRow and, for keys the caller supplies, by
            // InsertRow.
            long number;
            // TryParse leaves 0 when parsing fails. Convert.ToString gives an empty string for
            // null and DBNull, so those also yield 0. For example, "42" gives 42 and "A7" gives 0.
            long.TryParse(Convert.ToString(key), out number);
            return number;
        }

        //обновить
        public long UpdateRow(long idOrg, string selectedRowNumber, ZvitSprDesc sprDesc, DataTable dt)
        {
            // An empty FieldList or a null table skips the update; the key of the table's first
            // row is still read for the return value.
            if (sprDesc.FieldList.Count > 0)
            {
                if (dt != null)
                {
                    using (FbConnection conn = DBConnect.NewConnect())
                    {
                        FbCommand cmd = new FbCommand();
                        string tableName = string.Empty;
                        // The target table comes from dt.TableName, upper-cased, or from
                        // TableNameDictionary when dt has no name. HBMIX dictionaries always go to
                        // HBMIX.
                        if (sprDesc.HBMixType > 0)
                        {
                            tableName = "HBMIX";
                        }
                        else
                        {
                            tableName = dt.TableName.ToUpper();
                            if (string.IsNullOrEmpty(tableName))
                                tableName = sprDesc.TableNameDictionary;
                        }
                        StringBuilder sb = new StringBuilder("UPDATE " + tableName + " SET ");
                        // Sets every described field, the key included, from the first row of dt.
                        // Only that row is written, and each parameter is named after its field.
                        foreach (ZvitSprField field in sprDesc.FieldList)
                        {
                            sb.Append("\"" + field.Name.ToUpper() + "\" = @" + field.Name + ",");
                            cmd.Parameters.Add(field.Name, dt.Rows[0][field.Name]);
                        }
                        // Drops the comma after the last SET pair.
                        sb.Remove(sb.Length - 1, 1);

                        // the row is found by its key as it was: a key the user types (HBTAXINSP's NUM) may be changed, as on PostgreSQL
                        sb.Append(" WHERE " + sprDesc.PrimaryKeyField.ToUpper() + " = @KEY_" + sprDesc.PrimaryKeyField);
                        // The key value as it was before the edit goes into a separate KEY_
                        // parameter. For example, changing NUM from A1 to B2 runs SET "NUM" = @NUM
                        // (B2) ... WHERE NUM = @KEY_NUM (A1).
                        cmd.Parameters.Add("KEY_" + sprDesc.PrimaryKeyField, (object)selectedRowNumber);

                        cmd.Connection = conn;
                        cmd.CommandText = sb.ToString();

                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (FbException ex)
                        {
                            throw new Exception(ex.Message, ex);
                        }
                        finally
                        {
                            if (cmd != null)
                            {
                                cmd.Dispose();
                            }
                        }
                    }
                }
            }
            // Returns the key as it now stands in dt, so after a key change the caller gets the
            // new value. A key that is not numeric gives 0.
            return KeyNumber(dt.Rows[0][sprDesc.PrimaryKeyField]);
        }
        //вставить
        public long InsertRow(ZvitSprDesc sprDesc, DataTable dt, long IDOrg)
        {
            // Stays -1 when FieldList is empty and nothing is inserted.
            long NewPrimaryKey = -1;
            if (sprDesc.FieldList.Count > 0)
            {
                using (FbConnection conn = DBConnect.NewConnect())
                {
                    FbCommand cmd = new FbCommand();
                    string tableName = string.Empty;
                    if (sprDesc.HBMixType > 0)
                    {
                        tableName = "HBMIX";
                    }
                    else
                    {
                        // Uses the same table-name choice as UpdateRow: HBMIX, then dt.TableName
                        // upper-cased, then TableNameDictionary.
                        tableName = dt.TableName.ToUpper();
                        if (string.IsNullOrEmpty(tableName))
                            tableName = sprDesc.TableNameDictionary;
                    }
                    // The column list and the VALUES list are built side by side, so the nth
                    // column always pairs with the nth placeholder.
                    StringBuilder sb = new StringBuilder("INSERT INTO " + tableName + "(");
                    StringBuilder sbv = new StringBuilder(" VALUES (");
                    foreach (ZvitSprField field in sprDesc.FieldList)
                    {
                        sb.Append("\"" + field.Name.ToUpper() + "\",");
                        sbv.Append("@" + field.Name + ",");
                        // A key field marked Dont_req still gets its column and its @ placeholder,
                        // but no parameter yet; one is added from the generator just before
                        // execution.
                        if (field.Name != sprDesc.PrimaryKeyField || !field.Dont_req) // a key the user types (HBTAXINSP's NUM) is stored as typed
                            cmd.Parameters.Add(field.Name, dt.Rows[0][field.Name]);
                    }
                    // HBMIX rows carry the dictionary's HBMixType in IDSPR so that reads can tell
                    // them apart.
                    if (sprDesc.HBMixType > 0)
                    {
                        sb.Append("\"IDSPR\",");
                        sbv.Append("@IDSPR,");
                        cmd.Parameters.AddWithValue("IDSPR", sprDesc.HBMixType);
                    }
                    // The organisation column is added only when it is not already a described
                    // field, so it never appears twice in the column list. Its value comes from
                    // IDOrg, not from dt.
                    if (!string.IsNullOrEmpty(sprDesc.Field_ORG))
                    {
                        bool flagOrgInFieldList = false;
                        foreach (ZvitSprField field in sprDesc.FieldList)
                        {
                            if (field.Name.ToUpper() == sprDesc.Field_ORG.ToUpper())
                            {
                                flagOrgInFieldList = true;
                                break;
                            }
                        }
                        if (!flagOrgInFieldList)
                        {
                            sb.AppendFormat("\"{0}\",", sprDesc.Field_ORG.ToUpper());
                            sbv.AppendFormat("@{0},", sprDesc.Field_ORG.ToUpper());
                            cmd.Parameters.AddWithValue(sprDesc.Field_ORG, IDOrg);
                        }
                    }
                    //удалить последнюю запятую и закрыть скобки
                    sb.Remove(sb.Length - 1, 1).Append(")");
                    // Drops the trailing comma of each list and closes both brackets, giving
                    // INSERT INTO T("A","B") VALUES (@A,@B).
                    sbv.Remove(sbv.Length - 1, 1).Append(")");
                    sb.Append(sbv.ToString());

                    cmd.Connection = conn;
                    //выполним запрос
                    cmd.CommandText = sb.ToString();
                    try
                    {
                        // If the key parameter was filled from dt, that value is what the method
                        // returns. Otherwise a new number is taken from generator GEN_<table>_ID
                        // (for table X, GEN_X_ID), bound as the key and returned.
                        if (cmd.Parameters.Contains(sprDesc.PrimaryKeyField))
                            NewPrimaryKey = KeyNumber(dt.Rows[0][sprDesc.PrimaryKeyField]);
                        else
                        {
                            NewPrimaryKey = Convert.ToInt64(DBConnect.Gen_Id(conn, "GEN_" + tableName + "_ID"));
                            cmd.Parameters.Add(sprDesc.PrimaryKeyField, NewPrimaryKey);
                        }
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Any failure, including from the generator call, is rethrown as a plain
                        // Exception with the same message and the original as inner exception.
                        throw new Exception(ex.Message, ex);
                    }
                    finally
                    {
                        if (cmd != null)
                        {
                            cmd.Dispose();
                        }
                    }
                }
            }
            return NewPrimaryKey;
        }

        // получение строки справочника из БД по полю 'NAME' (если не найдено, выполняется поиск по 'NAME LIKE')
        public Dictionary<string, string> GetSprRowByName(string name, string tableName)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            DataTable dt = new DataTable();

            // The table name is inserted as SQL text. Both patterns compare against the
            // upper-cased name, so the match ignores case.
            string pattern1 = string.Format(" SELECT * FROM {0} WHERE upper(NAME) = @NAME", tableName);
            string pattern2 = string.Format("SELECT * FROM {0} WHERE upper(NAME) LIKE @NAME", tableName);

            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(pattern1, conn);
                try
                {
                    // First pass: exact match on the upper-cased name.
                    cmd.Parameters.AddWithValue("NAME", name.ToUpper());
                    var rdr = cmd.ExecuteReader();
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch { throw; }

                // Only the first matching row is returned, as a map from column name to the
                // value's string form; DBNull becomes an empty string.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataColumn col in dt.Columns)
                        res.Add(col.ColumnName, dt.Rows[0][col].ToString());
                    cmd.Dispose();
                    return res;
                }

                // если по первому паттерну ничего не нашли
                cmd.CommandText = pattern2;
                // Second pass: a prefix match, so "ABC" finds "ABCD LTD". A % or _ inside name
                // also acts as a LIKE wildcard. dt is reused here, which is possible because the
                // first pass left it with no rows.
                cmd.Parameters["NAME"].Value = name.ToUpper() + "%";
                try
                {
                    var rdr = cmd.ExecuteReader();
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch { throw; }

                if (dt.Rows.Count > 0)
                {
                    foreach (DataColumn col in dt.Columns)
                        res.Add(col.ColumnName, dt.Rows[0][col].ToString());
                    cmd.Dispose();
                    return res;
                }

                cmd.Dispose();
            }
            // Returns an empty dictionary when neither pass finds a row.
            return res;
        }

        /// <summary>
        /// Вывод записи справочника по параметрам из интрефейса 
        /// </summary>
        /// <param name="dictName">Имя таблицы справочника</param>
        /// <param name="param">Параметры</param>
        /// <returns>Запись в DataTable</returns>
        public System.Data.DataTable GetRecordDirectByParams(string dictName, Dictionary<string, object> param)
        {
            // With no conditions no query is run and the result is null.
            if (param.Count == 0)
                return null;

            System.Data.DataTable dt = new System.Data.DataTable(dictName);
            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand())
                {
                    cmd.Connection = conn;
                    // Each key becomes an unquoted column name ANDed with a numbered parameter.
                    // For example, {NUM:"5", IDORG:3} gives NUM = @p1 AND IDORG = @p2.
                    int paramInd = 1;
                    StringBuilder where = new StringBuilder();
                    foreach (var item in param)
                    {
                        if (where.Length != 0)
                            where.Append(" AND ");
                        where.Append(item.Key);
                        where.Append(" = @p");
                        where.Append(paramInd);
                        cmd.Parameters.AddWithValue("p"+paramInd, item.Value);
                        paramInd++;
                    }
                    cmd.CommandText = "select * from " + dictName.ToUpper() + " where " + where.ToString();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }
            // Null when nothing matched, so callers test for null instead of an empty table.
            return dt.Rows.Count == 0 ? null : dt;
        }

        // получение записи справочника напрямую из БД
        public DataTable GetRecordDirect(string dictName, string colNumName, string num)
        {
            DataTable dt = new DataTable(dictName);
            using (var conn = DBConnect.NewConnect())
            {
                // Table and column names are inserted as text and the value is bound as @p1. All
                // matching rows are returned, or null when there are none.
                using (FbCommand cmd = new FbCommand("select * from " + dictName + " where " + colNumName + "=@p1", conn))
                {
                    cmd.Parameters.AddWithValue("p1", num);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }
            return dt.Rows.Count == 0 ? null : dt;
        }

        // получение справочника напрямую из БД
        public DataTable GetSprTableByFilter(string tableName, string filter)
        {
            DataTable dt = new DataTable();

            using (var conn = DBConnect.NewConnect())
            {
                // filter is inserted as raw SQL condition text. FIRST 1 limits the result to at
                // most one row, and with no order given, which row that is is not defined.
                using (FbCommand cmd = new FbCommand(string.Format("SELECT FIRST 1 * FROM {0} WHERE {1}", tableName.ToUpper(), filter), conn))
                {
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

            return dt;
        }

        // получение справочника напрямую из БД
        public DataTable GetSprTable(string tableName, string colFilter, object val)
        {
            using (var conn = DBConnect.NewConnect())
            {
                // Returns every row whose colFilter column equals val, with an empty table when
                // none match.
                using (FbCommand cmd = new FbCommand(string.Format("select * from {0} where {1}=@param", tableName.ToUpper(), colFilter), conn))
                {
                    cmd.Parameters.AddWithValue("param", val);
                    var rdr = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(rdr);
                    rdr.Close();
                    return dt;
                }
            }
        }

        // получение справочника напрямую из БД
        public DataTable GetSprTable(string tableName)
        {
            using (var conn = DBConnect.NewConnect())
            {
                // Returns the whole table with no filter.
                using (FbCommand cmd = new FbCommand("select * from " + tableName.ToUpper(), conn))
                {
                    var rdr = cmd.ExecuteReader();
                    DataTable dt = new DataTable();
                    dt.Load(rdr);
                    rdr.Close();
                    return dt;
                }
            }
        }

        // очистка справочника
        public void ClearSprTable(string tableName)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = conn.CreateCommand())
                {
                    // Deletes every row of the table, across all organisations.
                    cmd.CommandText = "delete from " + tableName;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // импорт из ДБФ файла
        public void ImportFromDBF(DataTable dt, ZvitSprDesc descSpr, bool isClearTable, long idorg, out int exportedRows, out int notExportedRows)
        {
            // Both counters start at zero, so an empty input table reports 0 and 0 without
            // touching the database.
            notExportedRows = 0;
            exportedRows = 0;

            if (dt.Rows.Count > 0)
            {
                using (var conn = DBConnect.NewConnect())
                {
                    FbCommand cmd = new FbCommand();
                    FbCommand cmd2 = new FbCommand();
                    FbTransaction tr = null;

                    try
                    {
                        // Clearing and all inserts and updates share one transaction, so the clear
                        // is undone if a later step throws outside the per-row catch.
                        tr = conn.BeginTransaction();
                        cmd.Transaction = tr;
                        cmd.Connection = conn;
                        cmd2.Transaction = tr;
                        cmd2.Connection = conn;

                        if (isClearTable)
                        {
                            // очистить таблицу
                            cmd.CommandText = " delete from " + descSpr.TableNameDictionary;
                            // When the dictionary has an organisation column, only idorg's rows
                            // are cleared; otherwise the whole table is.
                            if (!string.IsNullOrEmpty(descSpr.Field_ORG))
                            {
                                cmd.CommandText += " where " + descSpr.Field_ORG + " = @" + descSpr.Field_ORG;
                                cmd.Parameters.AddWithValue(descSpr.Field_ORG, idorg);
                            }
                            cmd.ExecuteNonQuery();
                        }

                        // The clear's parameter is removed so that the parameter list below holds
                        // exactly one entry per import column.
                        cmd.Parameters.Clear();

                        StringBuilder sb1 = new StringBuilder();
                        sb1.Append("INSERT INTO " + descSpr.TableNameDictionary.ToUpper());

                        StringBuilder sb2 = new StringBuilder();
                        StringBuilder sb3 = new StringBuilder();
                        if (dt.Columns.Count > 0)
                        {
                            sb3.Append("VALUES ( ");
                            sb2.Append("( ");
                            foreach (DataColumn col in dt.Columns)
                            {
                                sb2.Append("\"" + col.ColumnName.ToUpper() + "\", ");
                                sb3.Append("@" + col.ColumnName + ", ");
                                // One parameter per column of the import table is created once and
                                // gets a new value for every row.
                                cmd.Parameters.Add(col.ColumnName, col.DataType);
                            }
                            // Each list ends in ", ", so two characters are cut before the closing
                            // bracket.
                            sb3.Remove(sb3.Length - 2, 2); sb3.Append(")");
                            sb2.Remove(sb2.Length - 2, 2); sb2.Append(")");
                        }
                        sb1.Append(sb2);
                        sb1.Append(sb3);
                        // The UPDATE shares the INSERT's parameters: every non-key column is set,
                        // and the key parameter selects the row.
                        StringBuilder sbUpdate = new StringBuilder();
                        sbUpdate.AppendFormat(" UPDATE {0} ", descSpr.TableNameDictionary.ToUpper());
                        sbUpdate.Append(" SET ");
                        foreach (DataColumn col in dt.Columns)
                        {
                            if (descSpr.PrimaryKeyField.ToUpper() != col.ColumnName.ToUpper())
                            {
                                sbUpdate.AppendFormat("\"{0}\" = @{0}, ", col.ColumnName.ToUpper());
                            }
                        }
                        sbUpdate.Remove(sbUpdate.Length - 2, 2);
                        sbUpdate.AppendFormat(" WHERE {0}=@{0} ", descSpr.PrimaryKeyField.ToUpper());

                        // Fields flagged IsUnique are used to detect rows that already exist: a
                        // match turns the insert into an update.
                        List<string> lstUnionAllColumn = new List<string>();
                        foreach(var itemField in descSpr.FieldList)
                        {
                            if (itemField.IsUnique)
                                lstUnionAllColumn.Add(itemField.Name);
                        }
                        // Without an organisation field, a column named IDORG is still treated as
                        // the organisation column.
                        string IDORG = "IDORG";
                        if (!string.IsNullOrEmpty(descSpr.Field_ORG))
                            IDORG = descSpr.Field_ORG.ToUpper();

                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each row starts as an INSERT, so switching to UPDATE for one row
                            // does not carry over to the next.
                            cmd.CommandText = sb1.ToString();

                            foreach (DataColumn col in dt.Columns)
                            {
                                // The organisation column always takes idorg, whatever the file
                                // holds.
                                if (col.ColumnName.ToUpper() == IDORG)
                                {
                                    cmd.Parameters[col.ColumnName].Value = idorg;
                                    continue;
                                }
                                // For a unique column, the existing key is looked up by the row's
                                // value, trimmed if it is a string. When a key is found, the
                                // command becomes the UPDATE and that key fills the key parameter.
                                // The import table must therefore have a key column for the found
                                // key to be bound.
                                if (lstUnionAllColumn.Contains(col.ColumnName))
                                {
                                    cmd2.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2}=@p", 
                                        descSpr.PrimaryKeyField.ToUpper(), descSpr.TableNameDictionary.ToUpper(), col.ColumnName.ToUpper());
                                    cmd2.Parameters.Clear();
                                    var val = dr[col.ColumnName.ToLower()];
                                    if (val is string)
                                        val = val.ToString().Trim();
                                    cmd2.Parameters.AddWithValue("p", val);
                                    var obj = cmd2.ExecuteScalar();

                                    if (obj != null && obj != DBNull.Value)
                                    {
                                        cmd.CommandText = sbUpdate.ToString();
                                        cmd.Parameters[descSpr.PrimaryKeyField.ToUpper()].Value = obj;
                                    }
                                }

                                // A CODE column is sent as NULL instead of the file's value.
                                if(col.ColumnName.ToUpper() == "CODE")
                                {
                                    cmd.Parameters[col.ColumnName].Value = DBNull.Value;
                                    continue;
                                }

                                // Binary values are passed through unchanged.
                                if (col.DataType == typeof(Byte[]))
                                {
                                    cmd.Parameters[col.ColumnName].Value = dr[col.ColumnName.ToLower()];
                                    continue;
                                }

                                // For columns that are neither dates nor strings, -1 means "no
                                // value" and becomes NULL. A value that cannot be converted leaves
                                // v at 0 and falls through to the later checks.
                                if (col.DataType != typeof(DateTime) && col.DataType != typeof(string))
                                {
                                    double v = 0;
                                    try
                                    {
                                        v = Convert.ToDouble(dr[col.ColumnName.ToLower()]);
                                    }
                                    catch { }
                                    if (v == -1)
                                    {
                                        cmd.Parameters[col.ColumnName].Value = DBNull.Value;
                                        continue;
                                    }
                                }

                                DateTime d = DateTime.Now;
                                // TryParse overwrites d with DateTime.MinValue on failure, so the
                                // initial value is never kept.
                                DateTime.TryParse(dr[col.ColumnName.ToLower()].ToString(), out d);

                                // A date of 1900-01-01 is also treated as "no value" and stored as
                                // NULL.
                                if (d == new DateTime(1900, 1, 1))
                                {
                                    cmd.Parameters[col.ColumnName].Value = DBNull.Value;
                                    continue;
                                }

                                // Empty text is stored as NULL rather than as an empty string.
                                if (dr[col.ColumnName.ToLower()].ToString() == string.Empty)
                                {
                                    cmd.Parameters[col.ColumnName].Value = DBNull.Value;
                                    continue;
                                }

                                // Double columns are bound as Firebird DOUBLE with the raw value,
                                // so they are not turned into text.
                                if (col.DataType == typeof(double))
                                {
                                    cmd.Parameters[col.ColumnName].FbDbType = FbDbType.Double;
                                    cmd.Parameters[col.ColumnName].Value = dr[col];
                                    continue;
                                }

                                // Everything else is sent as trimmed text.
                                cmd.Parameters[col.ColumnName].Value = dr[col.ColumnName.ToLower()].ToString().Trim();
                            }

                            // A failing row is counted in notExportedRows and the loop moves on;
                            // its failure does not stop the import.
                            try
                            {
                                cmd.ExecuteNonQuery();
                                exportedRows++;
                            }
                            catch (Exception)
                            {
                                notExportedRows++;
                            }
                        }
                        // Committed once, after all rows.
                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the clear and all row changes, then rethrows with the message
                        // only; the original exception is not kept.
                        tr.Rollback();
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        if (cmd != null)
                            cmd.Dispose();
                        if (cmd2 != null)
                            cmd2.Dispose();
                        if (tr != null)
                            tr.Dispose();
                    }
                }
            }
        }

        // импорт ДБФ файла, НСДЕП (специальный из-за Parent)
        public void ImportHBDEPARTFromDBF(DataTable dt, long idorg, out int exportedRows, out int notExportedRows)
        {
            // Imports departments while rebuilding the parent links. CODE, DEPCODE and NUM are
            // required, while NAME and COMMENT are optional and become NULL when absent.
            DataColumn colCODE = null;
            DataColumn colDEPCODE = null;
            DataColumn colNUM = null;
            DataColumn colNAME = null;
            DataColumn colCOMMENT = null;

            notExportedRows = 0;
            exportedRows = 0;
            //подготовить колонки ДБФ-таблицы
            foreach (DataColumn dc in dt.Columns)
            {
                // Column names are matched ignoring case, so code, Code and CODE all work.
                if (dc.ColumnName.Equals("CODE", StringComparison.InvariantCultureIgnoreCase))
                {
                    colCODE = dc;
                }
                else
                    if (dc.ColumnName.Equals("DEPCODE", StringComparison.InvariantCultureIgnoreCase))
                {
                    colDEPCODE = dc;
                }
                else
                        if (dc.ColumnName.Equals("NUM", StringComparison.InvariantCultureIgnoreCase))
                {
                    colNUM = dc;
                }
                else
                            if (dc.ColumnName.Equals("NAME", StringComparison.InvariantCultureIgnoreCase))
                {
                    colNAME = dc;
                }
                else
                                if (dc.ColumnName.Equals("COMMENT", StringComparison.InvariantCultureIgnoreCase))
                {
                    colCOMMENT = dc;
                }
            }

            // Only the first missing required column is named in the message, checked in the order
            // CODE, DEPCODE, NUM.
            string missingColumn = null;
            if (colCODE == null)
                missingColumn = "CODE";
            else
                        if (colDEPCODE == null)
                missingColumn = "DEPCODE";
            else
                            if (colNUM == null)
                missingColumn = "NUM";

            if (missingColumn != null)
                throw new Exception(@"В файлі для імпорту відсутня колонка " + missingColumn + @"
Імпорт скасовано!");

            using (var conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = conn.CreateCommand())
                {
                    using (FbCommand cmdGEN = conn.CreateCommand())
                    {
                        // Maps each file CODE to the new CODE taken from the generator, so that
                        // DEPCODE values from the file can be translated into new parent codes.
                        Dictionary<int, int> DeptCODE = new Dictionary<int, int>();

                        cmdGEN.CommandText = @"select GEN_ID(GEN_HBDEPART_ID,1) from RDB$DATABASE";
                        // Each run of the prepared query draws the next HBDEPART generator value.
                        cmdGEN.Prepare();

                        //зачистить таблицу перед заливкой
                        cmd.CommandText = @"delete from HBDEPART where IDORG = @IDORG";
                        // All existing departments of idorg are deleted before loading, so the
                        // import replaces them.
                        cmd.Parameters.AddWithValue("IDORG", idorg);
                        cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();

                        cmd.CommandText = @"insert into HBDEPART
                      ( CODE, DEPCODE, NUM, NAME, COMMENT, IDORG )
                      values
                      ( @CODE, @DEPCODE, @NUM, @NAME, @COMMENT, @IDORG )";

                        // Typed parameters are created once, and only their values change from row
                        // to row.
                        FbParameter paramCODE = cmd.Parameters.Add("CODE", FbDbType.Integer);
                        FbParameter paramDEPCODE = cmd.Parameters.Add("DEPCODE", FbDbType.Integer);
                        FbParameter paramNUM = cmd.Parameters.Add("NUM", FbDbType.VarChar);
                        FbParameter paramNAME = cmd.Parameters.Add("NAME", FbDbType.VarChar);
                        FbParameter paramCOMMENT = cmd.Parameters.Add("COMMENT", FbDbType.VarChar);
                        cmd.Parameters.AddWithValue("IDORG", (object)idorg);

                        try
                        {
                            //занести повторы в алфавитном порядке
                            foreach (DataRow dr in dt.Select("", "DEPCODE, CODE"))
                            {
                                // Rows without a CODE are counted as not exported.
                                if (dr.IsNull(colCODE))
                                {
                                    notExportedRows++;
                                    continue;
                                }

                                int intCODE = Convert.ToInt32(dr[colCODE]);
                                // A generator value is drawn before the duplicate check, so a
                                // duplicate row also uses one up.
                                paramCODE.Value = Convert.ToInt32(cmdGEN.ExecuteScalar());
                                // A CODE seen before is skipped and counted, so the first row in
                                // sort order wins.
                                if (DeptCODE.ContainsKey(intCODE))
                                {
                                    notExportedRows++;
                                    continue;
                                }

                                DeptCODE.Add(intCODE, (int)paramCODE.Value);

                                // A NULL DEPCODE gives a top-level department.
                                if (dr.IsNull(colDEPCODE))
                                {
                                    paramDEPCODE.Value = DBNull.Value;
                                }
                                else
                                {
                                    //запись 'родительская группа'
                                    intCODE = Convert.ToInt32(dr[colDEPCODE]);
                                    int intResCode;
                                    // Only a parent already inserted earlier in the sort can be
                                    // linked. For example, file rows (CODE 3, DEPCODE 0) and (CODE
                                    // 9, DEPCODE 3) get new codes 101 and 102, and 9's parent
                                    // becomes 101. A child whose DEPCODE sorts before its parent's
                                    // own DEPCODE gets NULL instead. A DEPCODE of 0 or below also
                                    // gives NULL.
                                    if (intCODE > 0 && DeptCODE.TryGetValue(intCODE, out intResCode))
                                    {
                                        paramDEPCODE.Value = intResCode;
                                    }
                                    else
                                    {
                                        paramDEPCODE.Value = DBNull.Value;
                                    }
                                }

                                if (dr.IsNull(colNUM))
                                {
                                    paramNUM.Value = DBNull.Value;
                                }
                                else
                                {
                                    paramNUM.Value = dr[colNUM].ToString().Trim();
                                }

                                // NAME and COMMENT are NULL when the file lacks the column or the
                                // row's value is NULL.
                                if (colNAME == null)
                                {
                                    paramNAME.Value = DBNull.Value;
                                }
                                else
                                    if (dr.IsNull(colNAME))
                                    {
                                        paramNAME.Value = DBNull.Value;
                                    }
                                    else
                                    {
                                        paramNAME.Value = dr[colNAME].ToString().Trim();
                                    }

                                if (colCOMMENT == null)
                                {
                                    paramCOMMENT.Value = DBNull.Value;
                                }
                                else
                                    if (dr.IsNull(colCOMMENT))
                                    {
                                        paramCOMMENT.Value = DBNull.Value;
                                    }
                                    else
                                    {
                                        paramCOMMENT.Value = dr[colCOMMENT].ToString().Trim();
                                    }

                                // Any database error leaves the loop and is rethrown with its
                                // message only. Rows inserted before it stay, since no transaction
                                // wraps them.
                                cmd.ExecuteNonQuery();
                                exportedRows++;
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }

        // получаем все банковские счета для контрагента по ЕДРПОУ 
        public DataTable GetDictionaryHBPARTNERBNK(long idorg, string edrpou)
        {
            DataTable dt = new DataTable();

            // Returns all bank accounts of every partner in organisation idorg (through the
            // partner group) whose NUM equals edrpou. Bank, currency and account type names are
            // joined in by CODE, and the result is sorted by account CODE.
            string sql = @"SELECT  t.CODE,  t.IDPARTNER,  t.MAIN,  t.BANK,  t.ACCNUM,  t.CURR,  c0.NAME as BANKNAME,  c0.NUM as BANKMFO,  c1.NAME as CURRNAME,  c2.NAME as ACCTYPENAME,  t.ACCTYPE  FROM HBPARTNERBNK t  LEFT JOIN HBBANK c0 ON c0.CODE = t.BANK  LEFT JOIN HBCURRENCY c1 ON c1.CODE = t.CURR  LEFT JOIN HBACCTYPE c2 ON c2.CODE = t.ACCTYPE  WHERE t.IDPARTNER IN (  SELECT p.CODE FROM HBPARTNER p  INNER JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP  WHERE   g.IDORG = @idorg AND  p.NUM = @num  )  ORDER BY t.CODE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, conn);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("num", edrpou);
                try
                {
                    var rdr = cmd.ExecuteReader();
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        }
        // получаем все банковские счета организации
        public DataTable GetDictionaryORGBNK(long idorg)
        {
            DataTable dt = new DataTable();

            // Returns the organisation's own accounts. Here bank, currency and account type are
            // joined by NUM, not CODE. ACCNUM is also returned as NUM and NAME, so the result has
            // the NUM and NAME columns used by other dictionaries.
            string sql = @"SELECT  t.CODE,  t.ORG,  t.MAIN,  t.BANK,  t.ACCNUM,  t.CURRENCY,  c0.NAME as BANKNAME,  c0.NUM as BANKMFO,  c1.NAME as CURRNAME,  c2.NAME as ACCTYPENAME,  t.ACCTYPE,  t.ACCNUM as NUM,  t.ACCNUM as NAME  FROM ORGBNK t  LEFT JOIN HBBANK c0 ON c0.NUM = t.BANK  LEFT JOIN HBCURRENCY c1 ON c1.NUM = t.CURRENCY  LEFT JOIN HBACCTYPE c2 ON c2.NUM = t.ACCTYPE  WHERE t.ORG = @idorg  ORDER BY t.CODE ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                FbCommand cmd = new FbCommand(sql, conn);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    var rdr = cmd.ExecuteReader();
                    dt.Load(rdr);
                    rdr.Close();
                }
                catch (FbException)
                {
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }
            }
            return dt;
        }

        // получаем запись 'структурное подразделение' по IDORG + NUM
        public DataTable GetDictionaryRowHBDEPART(long idorg, string num)
        {
            DataTable dt = new DataTable();

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    // Returns all departments of the organisation with that NUM; the result may be
                    // empty.
                    cmd.CommandText = @"select * from HBDEPART
                      where IDORG = @IDORG and NUM = @NUM";
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    cmd.Parameters.AddWithValue("NUM", num);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }
            return dt;
        }

        // проверяем, есть ли запись 'структурное подразделение'
        // если нет, то создаем по номеру
        public bool CheckCreateHBDEPART(long idorg, string num, string name)
        {
            // Returns true when the department already existed. False means it was just created
            // with the given name and a fixed comment.
            bool res = false;
            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = @"select 1 from HBDEPART
                      where IDORG = @IDORG and NUM = @NUM";
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    cmd.Parameters.AddWithValue("NUM", num);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            res = true;
                        }
                    }
                    if (!res)
                    {
                        cmd.CommandText = @"insert into HBDEPART
                          (NUM, NAME, COMMENT, IDORG)
                          values
                          (@NUM, @NAME, @COMMENT, @IDORG)";
                        // The same parameter values are bound again after clearing, so the insert
                        // can reuse the command.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("IDORG", idorg);
                        cmd.Parameters.AddWithValue("NUM", num);
                        cmd.Parameters.AddWithValue("NAME", name);
                        cmd.Parameters.AddWithValue("COMMENT", "Створено автоматично");
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            return res;
        }

        // получение строки справочника из БД по полю 'NAME', вторым проходом фильтруем по findFieldName=findVal
        public Dictionary<string, string> GetSprRowByName(string name, string tableName, string findFieldName, string findVal)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            DataTable dt = new DataTable();

            string pattern1 = string.Format(" SELECT * FROM {0} WHERE upper(NAME) = @NAME", tableName);
            string pattern2 = string.Format("SELECT * FROM {0} WHERE upper(NAME) LIKE @NAME", tableName);

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(pattern1, conn))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("NAME", name.ToUpper());
                        var rdr = cmd.ExecuteReader();
                        dt.Load(rdr);
                        rdr.Close();
                    }
                    catch { throw; }

                    // Like the two-argument version, an exact match on the upper-cased name comes
                    // first and a prefix LIKE match is used only when that finds nothing.
                    if (dt.Rows.Count == 0)
                    {
                        // если по первому паттерну ничего не нашли
                        cmd.CommandText = pattern2;
                        cmd.Parameters["NAME"].Value = name.ToUpper() + "%";
                        try
                        {
                            var rdr = cmd.ExecuteReader();
                            dt.Load(rdr);
                            rdr.Close();
                        }
                        catch { throw; }
                    }
                }
            }

            DataRow rowToEdit = null;
            // With several matches, the row whose trimmed findFieldName value equals findVal is
            // chosen. The comparison is case-sensitive, and when no row matches the first row is
            // used. For example, three LIKE matches with findFieldName NUM and findVal "12" select
            // the row whose NUM is "12".
            if (dt.Rows.Count > 1)
            {
                if (!string.IsNullOrEmpty(findVal) && dt.Columns.Contains(findFieldName))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (row[findFieldName].ToString().Trim() == findVal)
                        {
                            rowToEdit = row;
                            break;
                        }
                    }
                    if (rowToEdit == null)
                    {
                        // не нашли совпадения, просто возьмем первый в списке
                        rowToEdit = dt.Rows[0];
                    }
                }
                else
                {
                    // не нашли совпадения, просто возьмем первый в списке
                    rowToEdit = dt.Rows[0];
                }
            }
            else
                if (dt.Rows.Count == 1)
            {
                rowToEdit = dt.Rows[0];
            }

            if (rowToEdit != null)
                foreach (DataColumn col in dt.Columns)
                    res.Add(col.ColumnName, rowToEdit[col].ToString());
            // Returns an empty dictionary when no row was found.
            return res;
        }

        // добавление строки в PREF ROWS
        public void InsertPrefRows(long IdOrg, string num, int SprID)
        {
            const string pattern1 = "SELECT 1 FROM PREFROWS WHERE IDORG=@IDORG AND IDSPR=@IDSPR AND NUM=@NUM";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(pattern1, conn))
                {
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);
                    cmd.Parameters.AddWithValue("IDSPR", SprID);
                    cmd.Parameters.AddWithValue("NUM", num);
                    var obj = cmd.ExecuteScalar();
                    // Inserts only when no entry exists, so calling it twice with the same
                    // organisation, dictionary id and NUM leaves a single row.
                    if (obj == null || obj == DBNull.Value)
                    {
                        cmd.CommandText = "INSERT INTO PREFROWS (IDORG, IDSPR, NUM) VALUES(@IDORG, @IDSPR, @NUM)";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        // удаление строки из PREF ROWS
        public void DeletePrefRows(long IdOrg, string num, int SprID)
        {
            // Removes the preference. When no such row exists, nothing happens.
            const string pattern1 = "DELETE FROM PREFROWS WHERE IDORG=@IDORG AND IDSPR=@IDSPR AND NUM=@NUM";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(pattern1, conn))
                {
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);
                    cmd.Parameters.AddWithValue("IDSPR", SprID);
                    cmd.Parameters.AddWithValue("NUM", num);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the certificates valid today, optionally narrowed by filter text. The filter is
        /// written against the result's column names and is rewritten to the table's names before
        /// it runs.
        /// </summary>
        public DataTable GetSprCERTIFbyParam(string filter)
        {
            DataTable dt = new DataTable();

            // Result columns are renamed (DRFO as NUM, ISNAME as NAME, SIGNLEVEL as CTYPE), so the
            // rows look like a dictionary with NUM and NAME.
            string pattern1 = "SELECT c.CODE, c.DRFO as NUM, c.ISNAME as NAME, c.SIGNLEVEL as CTYPE, hb.NAME as CTYPENAME, c.EDRPOU as ORGEDRPOU, c.SN, c.SERIAL, c.DTFROM, c.DTEND FROM CERTIF c LEFT JOIN HB_SIGNTYPE hb ON hb.NUM = c.SIGNLEVEL {0}";
            StringBuilder flt = new StringBuilder();
            if (!string.IsNullOrEmpty(filter))
                flt.Append("WHERE ");
            flt.Append(filter);
            // ORGEDRPOU is rewritten first. Then every occurrence of the text NUM in the filter
            // becomes DRFO, for example NUM = '1' becomes DRFO = '1'.
            flt.Replace("ORGEDRPOU", "EDRPOU");
            flt.Replace("NUM", "DRFO");
            // Adds the validity condition, using WHERE on its own when no filter text was given
            // and AND after it otherwise.
            flt.Append(string.IsNullOrEmpty(filter) ? "WHERE" : " AND");
            flt.Append(" DTFROM < @dt_start AND DTEND >= @dt_end ");

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(string.Format(pattern1, flt.ToString()), conn))
                {
                    // DTFROM before tomorrow's midnight and DTEND on or after today's midnight
                    // keep the certificates that are in force today.
                    cmd.Parameters.Add("dt_start", DateTime.Today.AddDays(1));
                    cmd.Parameters.Add("dt_end", DateTime.Today);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                }
            }

             return dt;
        }

        /// <summary>
        /// Returns one page of a dictionary and sets TotalRow to the number of matching rows.
        /// Errors are reported through exceptionText, not thrown.
        /// </summary>
        public DataTable GetSprEx(ZvitSprDesc TableDesc, int NumPage, int CountRow, string Filter, string SprRefFilter,
            long idOrg, DateTime DateBegin, DateTime DateEnd, string sortCol, string sortDir, out int TotalRow, out string exceptionText)
        {
            exceptionText = string.Empty;
            TotalRow = 0;
            // Page numbers start at 1; 0 is treated as the first page.
            if (NumPage == 0)
                NumPage = 1;

            StringBuilder sbWhere = new StringBuilder();

            // DateTime.MinValue means "no bound", and a bound is applied only when the description
            // has the matching date column.
            if (DateBegin != DateTime.MinValue && !string.IsNullOrEmpty(TableDesc.field_DataBegin))
            {
                sbWhere.Append(" (");
                sbWhere.Append(TableDesc.field_DataBegin.ToUpper());
                sbWhere.Append(" <= @MINDATE OR ");
                sbWhere.Append(TableDesc.field_DataBegin.ToUpper());
                sbWhere.Append(" IS NULL)");
            }
            if (DateEnd != DateTime.MinValue && !string.IsNullOrEmpty(TableDesc.field_DataEnd))
            {
                if (sbWhere.Length != 0)
                    sbWhere.Append("AND (");
                else
                    sbWhere.Append(" (");
                sbWhere.Append(TableDesc.field_DataEnd.ToUpper());
                sbWhere.Append(" >= @MAXDATE OR ");
                sbWhere.Append(TableDesc.field_DataEnd.ToUpper());
                sbWhere.Append(" IS NULL)");
            }

            // Counts the visible fields so that " OR " goes between the search clauses and not
            // after the last one.
            int countFields = 0;
            foreach (ZvitSprField field in TableDesc.FieldList)
                if (field.isVisible_in_grid)
                    countFields++;

            if (!string.IsNullOrEmpty(SprRefFilter))
            {
                if (sbWhere.Length != 0)
                    sbWhere.Append("AND (");
                else
                    sbWhere.Append(" (");
                // SprRefFilter is raw condition text and is wrapped in brackets before being ANDed
                // with the rest.
                sbWhere.Append(SprRefFilter);
                sbWhere.Append(") ");
            }

            if (!string.IsNullOrEmpty(Filter))
            {
                if (sbWhere.Length != 0)
                    sbWhere.Append("AND (");
                else
                    sbWhere.Append(" (");
                foreach (ZvitSprField field in TableDesc.FieldList)
                {
                    if (field.isVisible_in_grid)
                    {
                        sbWhere.Append("UPPER(");
                        sbWhere.Append(field.Name.ToUpper());
                        sbWhere.Append(") like UPPER('%");
                        // Single quotes are doubled inside the literal, and spaces become %, so
                        // "ab cd" matches any value containing ab followed later by cd.
                        sbWhere.Append(Filter.Replace("'", "''").Replace(" ", "%"));
                        sbWhere.Append("%')");
                        // With three visible fields the counter goes 3→2→1→0, so OR follows the
                        // first two clauses only.
                        countFields--;
                        if (countFields != 0)
                            sbWhere.Append(" OR ");
                    }
                }
                sbWhere.Append(") ");
            }

            // The count uses the same WHERE text as the page query, so TotalRow matches the
            // filtered rows, not the whole table.
            StringBuilder sbCount = new StringBuilder();
            sbCount.Append("SELECT COUNT(*) FROM ");
            sbCount.Append(TableDesc.TableNameDictionary.ToUpper());
            if (sbWhere.Length != 0)
            {
                sbCount.Append(" WHERE ");
                sbCount.Append(sbWhere);
            }

            StringBuilder sbSQL = new StringBuilder();
            // FIRST and SKIP are literal numbers. For example, page 3 with 20 rows per page gives
            // FIRST 20 SKIP 40, that is rows 41 to 60 of the sorted subquery.
            sbSQL.Append("SELECT first " + CountRow.ToString() + " SKIP " + ((NumPage - 1) * CountRow).ToString());
            sbSQL.Append(" * FROM ( ");
            sbSQL.Append("SELECT a.* FROM ");
            sbSQL.Append(TableDesc.TableNameDictionary.ToUpper());
            sbSQL.Append(" a");
            if (sbWhere.Length != 0)
            {
                sbSQL.Append(" WHERE ");
                sbSQL.Append(sbWhere);
            }
            // sortCol and sortDir are appended as text inside the subquery, so paging follows that
            // order.
            if (!string.IsNullOrEmpty(sortCol))
            {
                sbSQL.Append(" ORDER BY " + sortCol);
                if (!string.IsNullOrEmpty(sortDir))
                {
                    sbSQL.Append(" " + sortDir);
                }
            }
            sbSQL.Append(") b ");

            int StartRow = (NumPage - 1) * CountRow;
            int EndRow = StartRow + CountRow;

            DataTable dt = new DataTable();
            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(sbCount.ToString(), conn))
                {
                    // The page SQL holds the same WHERE text as the count, so checking it tells
                    // whether the count needs the date parameters too.
                    if (sbSQL.ToString().Contains("MAXDATE"))
                        cmd.Parameters.AddWithValue("MAXDATE", DateBegin);
                    if (sbSQL.ToString().Contains("MINDATE"))
                        cmd.Parameters.AddWithValue("MINDATE", DateEnd);

                    try
                    {
                        var rdr = cmd.ExecuteReader();
                        dt.Load(rdr);
                        rdr.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failed count is swallowed, and TotalRow stays 0.
                        var ss = ex.Message;
                    }
                    if (dt.Rows.Count != 0)
                    {
                        // A NULL count is read as 0.
                        TotalRow = dt.Rows[0].IsNull(0) ? 0 : Convert.ToInt32(dt.Rows[0][0]);
                    }
                }

                using (FbCommand cmd = new FbCommand(sbSQL.ToString(), conn))
                {
                    if (sbSQL.ToString().Contains("MAXDATE"))
                        cmd.Parameters.AddWithValue("MAXDATE", DateBegin);
                    if (sbSQL.ToString().Contains("MINDATE"))
                        cmd.Parameters.AddWithValue("MINDATE", DateEnd);
                    if (sbSQL.ToString().Contains("STARTROW"))
                        cmd.Parameters.AddWithValue("STARTROW", StartRow);
                    if (sbSQL.ToString().Contains("ENDROW"))
                        cmd.Parameters.AddWithValue("ENDROW", EndRow);

                    try
                    {
                        var rdr = cmd.ExecuteReader();
                        dt = new DataTable();
                        dt.Load(rdr);
                        rdr.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failed page query returns an empty table and puts the message in
                        // exceptionText.
                        exceptionText = ex.Message;
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Returns the first colName value whose colFilter matches valFilter ignoring case. When
        /// that finds nothing and the value is a string, it tries a prefix match. DBNull is
        /// returned when nothing matches.
        /// </summary>
        public object GetSprVal(string tableName, string colName, string colFilter, 
            object valFilter)
        {

            object codeObj = null;

            // A null or DBNull filter returns DBNull without querying.
            if (valFilter != null && valFilter != DBNull.Value)
            {
                using (FbConnection conn = DBConnect.NewConnect())
                {
                    using (FbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = string.Format("SELECT FIRST 1 {0} FROM {1} " +
                    "WHERE UPPER({2}) = UPPER(@{2})", colName, tableName, colFilter);
                        cmd.Parameters.AddWithValue(colFilter, valFilter);

                        codeObj = cmd.ExecuteScalar();

                        // if not value
                        if (codeObj == null || codeObj == DBNull.Value)
                        {
                            // try to search with 'closest' filters
                            if (valFilter is string)
                            {
                                // like
                                cmd.CommandText = string.Format("SELECT FIRST 1 {0} FROM {1} " +
                                    "WHERE UPPER({2}) LIKE UPPER(@{2})", colName, tableName, colFilter);
                                // Prefix search: "ABC" matches "ABCD". Errors in this second try
                                // are swallowed, and DBNull is returned.
                                cmd.Parameters[colFilter].Value = valFilter + "%";
                                try
                                {
                                    codeObj = cmd.ExecuteScalar();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }

            // Callers always get DBNull, never null, for a missing value.
            if (codeObj == null)
                codeObj = DBNull.Value;

            return codeObj;
        }

        public bool LoadSpr(DataTable dt)
        {
            using (FbConnection conFdbf = DBConnect.NewConnect())
            {
                using (FbDataAdapter fda = DBConnect.GetFBDataAdpter(conFdbf, dt.TableName))
                {
                    // Update writes the table's pending added, changed and deleted rows through
                    // the adapter built for dt.TableName.
                    fda.Update(dt);
                }
            }

            // Returns true once the update completes; errors propagate as exceptions.
            return true;
        }

        // получаем флаг существования столбца в таблице
        public bool IsColumnExsit(string tblName, string colName)
        {
            bool res = false;
            using (FbConnection conn = DBConnect.NewConnect())
            {
                // Asks Firebird's system table of relation fields whether the column exists.
                using (FbCommand xproc =
                    new FbCommand(string.Format(@"SELECT 1
                            FROM
                                RDB$RELATION_FIELDS
                            WHERE
                                RDB$RELATION_FIELDS.RDB$RELATION_NAME = @TBLNAME
                                AND RDB$RELATION_FIELDS.RDB$FIELD_NAME = @FLDNAME", 
                                tblName.ToUpper()), conn))
                {
                    // Both names are upper-cased because Firebird stores unquoted identifiers in
                    // upper case. A column created with a quoted mixed-case name is therefore not
                    // found.
                    xproc.Parameters.AddWithValue("TBLNAME", tblName.ToUpper());
                    xproc.Parameters.AddWithValue("FLDNAME", colName.ToUpper());
                    var o = xproc.ExecuteScalar();
                    // Any returned row means the column exists.
                    res = o != null && o != DBNull.Value;
                }
            }
            return res;
        }
        #endregion
    }
}
