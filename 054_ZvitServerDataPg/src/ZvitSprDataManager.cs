/*
 * Reads and writes dictionary tables in a PostgreSQL database through Npgsql, building SQL text at
 * run time from a ZvitSprDesc that describes the table, its fields, key, organisation column and
 * referenced dictionaries. Whole tables are read by GetDictionaryFromDB and filtered, paged grids
 * by GetSprEx; both add a LEFT JOIN per referenced field so each code comes with its readable
 * name. Row edits first convert the caller's key text to the key column's database type, and they
 * return the key as a number. Each query runs on a connection taken from DBConnect.NewConnect for
 * that call and disposed before the call returns, so calls share no connection or transaction
 * state. The import methods write a whole DataTable of rows and can first clear the organisation's
 * rows.
 */
using MELVILIA.Config;
using Npgsql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// The only fields are the three readonly dictionary ids below, so no state passes from one
    /// call to the next.
    /// </summary>
    internal class ZvitSprDataManager : IZvitSprData
    {
        /// <summary>
        /// Compared with sprDesc.IdDictionary in GetDictionaryFromDB. For this dictionary the NAME
        /// column is rebuilt from t.TYPE with a bracketed prefix, and a TYPE outside 1 to 3 yields
        /// NULL because the CASE has no ELSE.
        /// </summary>
        private readonly int HBPFU04ID = 69;//ID довідника 'Код строкового КОДУ ПФУ-04'
        /// <summary>
        /// For this dictionary, GetDictionaryFromDB drops the address fields from the plain select
        /// list. It fetches them instead by joining the partner address table and its lookup
        /// tables.
        /// </summary>
        private readonly int HBPARTNER = 47;//ID довідника organiz.Scheme.SR_SPR_HBPARTNER
        /// <summary>
        /// For this dictionary, GetDictionaryFromDB adds a FIRM condition right after a reference
        /// join, with the IDOrg value written into the SQL text.
        /// </summary>
        private readonly int ZRPHBSENPERIODS = 422; //ID довідника organiz.Scheme.ZRPHBSENPERIODS

        /// <summary>
        /// Makes two join columns comparable in PostgreSQL. When exactly one side is a string
        /// column, the other side gets a ::varchar cast; otherwise both names come back unchanged.
        /// Column types come from TablesSchemaCache for the given connection. Example: tab1.CODE is
        /// integer and tab2.NUM is varchar, so resFld1 is "CODE::varchar" and resFld2 is "NUM". A
        /// null c1 counts as non-string, so a string c2 casts fld1.
        /// </summary>
        private static void ConvertFieldTypes(IDbConnection con, string tab1, string fld1, string tab2, string fld2, out string resFld1, out string resFld2)
        {
            TablesSchemaCacheColumn c1 = TablesSchemaCache.GetCoumn(con, tab1, fld1);
            TablesSchemaCacheColumn c2 = TablesSchemaCache.GetCoumn(con, tab2, fld2);
            if (c1?.DatType == typeof(string) && c2.DatType != typeof(string))
                resFld2 = fld2 + "::varchar";
            else
                resFld2 = fld2;
            if (c1?.DatType != typeof(string) && c2.DatType == typeof(string))
                resFld1 = fld1 + "::varchar";
            else
                resFld1 = fld1;
        }

        /// <summary>
        /// Loads a dictionary into a DataTable named after the table, upper-casing column names,
        /// relaxing constraints and setting the key from PrimaryKeyField. The SQL is built in
        /// stages: the select list; FROM with any partner address joins; one LEFT JOIN per
        /// referenced field; the preferred-rows join; WHERE parts from filter, organisation, HBMIX
        /// and the fixed name check; then ORDER BY the key. Each later stage checks whether "WHERE"
        /// is already in the text to choose between WHERE and AND. With an empty FieldList no query
        /// runs.
        /// </summary>
        public DataTable GetDictionaryFromDB(ZvitSprDesc sprDesc, List<ZvitSprDesc> refDicts, ArrayList filter, long IDOrg, bool isAllRows, bool ignoreIDOrg, bool onlyShema)
        {
            DataTable dt = new DataTable();
            // Address columns of the partner dictionary. They come from the address joins added
            // below, so a field with one of these names is skipped in the plain select list and
            // does not appear twice.
            List<string> adrFiels = new List<string> { "COUNTRY", "REGION", "LOCALITY", "AREA", "STREET", "ZIP", "BUILDNUM" };
            if (sprDesc.FieldList.Count > 0)
            {
                dt.TableName = sprDesc.TableNameDictionary;
                StringBuilder sql = new StringBuilder("SELECT ");
                foreach (ZvitSprField field in sprDesc.FieldList)
                {
                    if (sprDesc.IdDictionary == HBPFU04ID && field.Name.Equals("NAME")) //код строкового довідника Коди ПФУ-04
                    {
                        sql.Append("case t.TYPE ");
                        sql.Append("when 1 then '[У.Праці] ' || t.NAME ");
                        sql.Append("when 2 then '[В.Років] ' || t.NAME ");
                        sql.Append("when 3 then '[БСВ] ' || t.NAME end as NAME,");
                    }
                    else if (sprDesc.IdDictionary == HBPARTNER && adrFiels.Contains(field.Name.ToUpper()))
                    {
                        continue;
                    }
                    else
                        sql.Append("t." + field.Name.ToUpper() + ",");
                }
                // Drops the trailing comma left by the last appended column.
                sql.Remove(sql.Length - 1, 1);
                string tableName;
                // A positive HBMixType means the rows live in the shared HBMIX table and are told
                // apart by IDSPR. The IDSPR condition is added further down.
                if (sprDesc.HBMixType > 0)
                    tableName = "HBMIX";
                else
                    tableName = sprDesc.TableNameDictionary.ToUpper();
                sql.Append(" FROM ");
                sql.Append(tableName);
                sql.Append(" t ");
                if (sprDesc.IdDictionary == HBPARTNER)
                {
                    // Puts the address columns just before the space that precedes the first FROM,
                    // so they join the select list. The joins they read from are appended after
                    // the table alias next.
                    sql.Insert(sql.ToString().IndexOf("FROM") - 1, @", countr.name country,
                                                    region.name region,
                                                    local.name locality,
                                                    area.name area,
                                                    street.name street,
                                                    addr.zip,
                                                    addr.buildnum ");
                    sql.Append(@" left join hbpartneradr addr on addr.idpartner = t.code
                                   left join hbcountry countr on countr.code = addr.country
                                   left join hbregion region on region.code = addr.region
                                   left join hblocality local on local.code = addr.locality
                                   LEFT JOIN HBAREA area ON area.CODE = addr.AREA
                                   LEFT JOIN HBSTREET street ON street.code = addr.street");
                }

                // The connection is opened here for two uses: ConvertFieldTypes reads column types
                // through it while the reference joins are built, and it later runs the query.
                using (NpgsqlConnection con = DBConnect.NewConnect())
                {
                    // i counts only fields that have a reference. It is both the alias suffix (c0,
                    // c1, ...) and the index into refDicts, so refDicts must list the referenced
                    // dictionaries in the same order as those fields appear in FieldList.
                    int i = 0;
                    foreach (ZvitSprField field in sprDesc.FieldList)
                    {
                        if (field.DictionaryRef != null && refDicts.Count > 0)
                        {
                            // A virtual reference replaces the column itself. t.FIELD in the
                            // select list becomes the referenced column (Source when set,
                            // otherwise the reference Name), aliased back to FIELD. The join
                            // matches the reference Code against the main table's column named by
                            // the reference Name.
                            if (field.DictionaryRef.IsVirtual == true)
                            {
                                if (string.IsNullOrEmpty(field.DictionaryRef.Source))
                                    sql.Replace("t." + field.Name.ToUpper(), " c" + i + "." + field.DictionaryRef.Name.ToUpper() + " as " + field.Name.ToUpper());
                                else
                                    sql.Replace("t." + field.Name.ToUpper(), $" c{i}." + field.DictionaryRef.Source.ToUpper() + " as " + field.Name.ToUpper());

                                string tabName = refDicts[i].TableNameDictionary.ToUpper();
                                ConvertFieldTypes(con, tableName, field.DictionaryRef.Name.ToUpper(), tabName, field.DictionaryRef.Code.ToUpper(), out string f1, out string f2);
                                sql.Append(" LEFT JOIN " + tabName + " c" + i + " ON c" + i + "." + f2 + " = t." + f1);
                            }
                            else
                            {
                                // A normal reference keeps the code column and adds its readable
                                // name after it as FIELD + NAME. Example: field BANK whose
                                // reference has Name NAME and Code CODE turns t.BANK into "t.BANK,
                                // c0.NAME as BANKNAME", joined on c0.CODE = t.BANK, with a cast
                                // when the types differ.
                                sql.Replace("t." + field.Name.ToUpper(), "t." + field.Name.ToUpper() + ", c" + i + "." + field.DictionaryRef.Name.ToUpper() +
                                    " as " + (field.Name + "NAME").ToUpper()); //вывести с ID еще и расшифровку
                                string tabName = refDicts[i].TableNameDictionary.ToUpper();
                                ConvertFieldTypes(con, tableName, field.Name.ToUpper(), tabName, field.DictionaryRef.Code.ToUpper(), out string f1, out string f2);
                                sql.Append($" LEFT JOIN {tabName} c{i} ON c{i}.{f2} = t.{f1}");
                                // Once this WHERE is in the text, every later condition block
                                // finds "WHERE" and adds its part with AND.
                                if (sprDesc.IdDictionary == ZRPHBSENPERIODS) //код строкового довідника Періоди для розрахунку
                                {
                                    sql.Append(" WHERE FIRM = " + IDOrg.ToString() + " ");
                                }
                            }
                            i++;
                        }
                    }
                    // Unless isAllRows is set, a preferred-rows dictionary keeps only rows listed
                    // in PREFROWS. The join column is CODESPR when the dictionary's column is CODE
                    // and NUM otherwise; the IDORG and IDSPR conditions are added near the end.
                    // InsertPrefRows and DeletePrefRows maintain those PREFROWS rows.
                    if (sprDesc.PreferRows && !isAllRows)
                        sql.Append(" INNER JOIN PREFROWS PR ON t." + sprDesc.PreferRowsColName + " = PR." + (sprDesc.PreferRowsColName == "CODE" ? "CODESPR" : "NUM") + " ");
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    da.SelectCommand = new NpgsqlCommand();
                    // filter is positional. Item 0 is the date by which a row must have begun,
                    // item 1 the date at which it must still be valid, item 2 the field filter,
                    // and the optional item 3 a DataTable.Select expression applied after loading.
                    // When filter is given, items 0 to 2 are read directly, so it must hold at
                    // least three items.
                    if (filter != null)
                    {
                        // Every condition is appended followed by " AND ". The trailing one is cut
                        // off after all conditions are in.
                        string and = " AND ";
                        string where = " WHERE ";
                        StringBuilder sb = new StringBuilder(where);

                        if (filter[0] != null && !string.IsNullOrEmpty(sprDesc.field_DataBegin)) //по дате
                        {
                            // A row passes when its begin date is on or before the given date or
                            // is NULL. The parameter is named after the column.
                            sb.Append("(t." + sprDesc.field_DataBegin + " <= :" + sprDesc.field_DataBegin + " OR t." + sprDesc.field_DataBegin + " IS NULL) " + and);
                            da.SelectCommand.Parameters.AddWithValue(sprDesc.field_DataBegin, filter[0]);
                        }

                        if (filter[1] != null && !string.IsNullOrEmpty(sprDesc.field_DataEnd))
                        {
                            // A row passes when its end date is on or after the given date or is
                            // NULL, so open-ended rows stay in.
                            sb.Append("(t." + sprDesc.field_DataEnd + " >= :" + sprDesc.field_DataEnd + " OR t." + sprDesc.field_DataEnd + " IS NULL) " + and);
                            da.SelectCommand.Parameters.AddWithValue(sprDesc.field_DataEnd, filter[1]);
                        }

                        if (filter[2] != null && !string.IsNullOrEmpty(sprDesc.field_Filter))
                        {
                            // field_Filter is a comma-separated list of the columns callers may
                            // filter on. Empty entries are dropped, and names are matched trimmed
                            // and case-insensitively.
                            string[] fieldFilter = sprDesc.field_Filter.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            if (fieldFilter.Length > 0)
                            {
                                // Each list item holds colName, val and operType. For each item,
                                // the first listed column equal to colName is used. An item whose
                                // val is null adds nothing.
                                if (filter[2] is List<Dictionary<string, object>> filtList)
                                {
                                    foreach (var filtRow in filtList)
                                        foreach (string s in fieldFilter)
                                        {
                                            bool isExists = false;
                                            string colName = filtRow["colName"].ToString().ToUpper();
                                            if (s.Trim().ToUpper().Equals(colName) && filtRow["val"] != null)
                                            {
                                                // EXIST writes no column on the left, because its
                                                // comparison happens inside the subquery it opens.
                                                if (((OperType)filtRow["operType"]) != OperType.EXIST)
                                                    sb.Append("t." + colName);
                                                switch ((OperType)filtRow["operType"])
                                                {
                                                    case OperType.EQUAL:
                                                        sb.Append(" = ");
                                                        break;
                                                    case OperType.LIKE:
                                                        sb.Append(" LIKE ");
                                                        break;
                                                    case OperType.GREATER_OR_EQ:
                                                        sb.Append(" >= ");
                                                        break;
                                                    case OperType.LESS_OR_EQ:
                                                        sb.Append(" <= ");
                                                        break;
                                                    case OperType.LESS:
                                                        sb.Append(" < ");
                                                        break;
                                                    case OperType.GREATER:
                                                        sb.Append(" > ");
                                                        break;
                                                    case OperType.EXIST:
                                                        // Only for dictionary 2325 does EXIST open a
                                                        // subquery against BANK_DOC_ZVITLIST, keeping rows
                                                        // that have a matching BANKID and CHARCODE. isExists
                                                        // then makes the parameter close that parenthesis.
                                                        if (sprDesc.IdDictionary == 2325)
                                                        {
                                                            sb.Append(" EXISTS (SELECT 1 FROM BANK_DOC_ZVITLIST bdz WHERE t.CODE = bdz.BANKID AND BDZ.CHARCODE = ");
                                                            isExists = true;
                                                        }
                                                        break;
                                                }

                                                // Gives repeated filters on one column distinct
                                                // parameter names by counting the parameters whose
                                                // name contains the column name. Example with three
                                                // NAME filters: the first finds 0 and uses NAME, the
                                                // second finds 1 and uses NAME2, the third finds 2
                                                // (NAME, NAME2) and uses NAME3.
                                                string colNum = da.SelectCommand.Parameters.ToList().Cast<NpgsqlParameter>().ToList().Count(x => x.ParameterName.Contains(colName)) > 0
                                                    ? (da.SelectCommand.Parameters.ToList().Cast<NpgsqlParameter>().ToList().Count(x => x.ParameterName.Contains(colName)) + 1).ToString()
                                                    : string.Empty;
                                                if (!isExists)
                                                    sb.Append(" :" + colName + colNum + " " + and);
                                                else
                                                    sb.Append(":" + colName + colNum + ") " + and);
                                                da.SelectCommand.Parameters.AddWithValue(colName + colNum, filtRow["val"]);
                                                // Leaves the loop over field_Filter once the item is
                                                // used, so one item adds one condition even if its
                                                // column is listed twice.
                                                break;
                                            }
                                        }
                                }
                                else //устаревший вариант, когда условия были жестко заданы в параметре данного метода -> filter[2]
                                {
                                    // The list form is not used here, so item 2 itself is the
                                    // value compared for equality with the first column named in
                                    // field_Filter.
                                    sb.Append("t." + fieldFilter[0].ToUpper() + " = :" + fieldFilter[0] + " " + and);
                                    da.SelectCommand.Parameters.AddWithValue(fieldFilter[0], filter[2]);
                                }
                            }
                        }
                        if (string.Compare(sb.ToString(), where) != 0)
                        {
                            // Removing and.Length characters, starting one position earlier than
                            // that count from the end, drops the last " AND " but keeps one space.
                            // Example: "(...)  AND " ends up as "(...) ".
                            sb.Remove(sb.Length - and.Length - 1, and.Length);
                            // If a WHERE is already in the query, the leading " WHERE " of these
                            // conditions becomes " AND ".
                            if (sql.ToString().Contains("WHERE"))
                                sb.Replace(where, and, 0, where.Length);
                            sql.Append(sb);
                        }
                    }
                    // Restricts rows to the caller's organisation through the dictionary's
                    // organisation column. This is skipped when ignoreIDOrg is set or the
                    // dictionary has no such column.
                    if (!ignoreIDOrg && !string.IsNullOrEmpty(sprDesc.Field_ORG))
                    {
                        if (sql.ToString().Contains("WHERE"))
                        {
                            sql.Append(" AND (t." + sprDesc.Field_ORG.ToUpper() + " = :" + sprDesc.Field_ORG + ") ");
                        }
                        else
                            sql.Append(" WHERE (t." + sprDesc.Field_ORG.ToUpper() + " = :" + sprDesc.Field_ORG + ") ");

                        da.SelectCommand.Parameters.AddWithValue(sprDesc.Field_ORG, IDOrg);
                    }
                    if (sprDesc.HBMixType > 0)
                    {
                        if (sql.ToString().Contains("WHERE"))
                        {
                            sql.Append(" AND IDSPR = :idspr");
                        }
                        else
                            sql.Append(" WHERE IDSPR = :idspr");

                        // IDSPR carries HBMixType, the same value InsertRow writes, so only this
                        // dictionary's HBMIX rows are read.
                        da.SelectCommand.Parameters.AddWithValue("idspr", sprDesc.HBMixType);
                    }

                    if (sprDesc.PreferRows && !isAllRows)
                    {
                        if (sql.ToString().Contains("WHERE"))
                        {
                            // Completes the PREFROWS join: the preferred rows must belong to this
                            // organisation and to this dictionary's IdDictionary.
                            sql.Append(" AND PR.IDORG = :IDORG AND PR.IDSPR = :SRRID");
                            da.SelectCommand.Parameters.AddWithValue("IDORG", IDOrg);
                            da.SelectCommand.Parameters.AddWithValue("SRRID", sprDesc.IdDictionary);
                        }
                        else
                        {
                            sql.Append(" WHERE PR.IDORG = :IDORG AND PR.IDSPR = :SRRID");
                            da.SelectCommand.Parameters.AddWithValue("IDORG", IDOrg);
                            da.SelectCommand.Parameters.AddWithValue("SRRID", sprDesc.IdDictionary);
                        }
                    }
                    // Only for the one dictionary whose NameDictionary is exactly this text, just
                    // the rows with JUR = 0 are returned.
                    if (sprDesc.NameDictionary != "" && sprDesc.NameDictionary == "Адреси підприємств (фактичні)")
                    {
                        if (sql.ToString().Contains("WHERE"))
                        {
                            sql.Append(" AND (t.JUR = 0) ");
                        }
                        else
                            sql.Append(" WHERE (t.JUR = 0) ");
                    }

                    // Rows come back sorted by the key column, so the order is the same on every
                    // call.
                    sql.Append(" ORDER BY " + "t." + sprDesc.PrimaryKeyField);
                    
                    da.SelectCommand.CommandText = sql.ToString();
                    da.SelectCommand.Connection = con;

                    try
                    {
                        // FillSchema brings in the columns and the constraints the database
                        // reports. Names are upper-cased so callers can use one spelling. Every
                        // column except CODE loses its unique and not-null flags, so rows with
                        // lookup names or blank fields can be added or edited in the table. If
                        // changing a flag fails, the failure is ignored and the flag stays.
                        da.FillSchema(dt, SchemaType.Source);
                        foreach (DataColumn dc in dt.Columns)
                        {
                            dc.ColumnName = dc.ColumnName.ToUpper();
                            try { if (dc.ColumnName != "CODE") dc.Unique = false; } catch { }
                            try { if (!dc.AllowDBNull && dc.ColumnName != "CODE") dc.AllowDBNull = true; } catch { }
                        }
                        // With onlyShema the table keeps its columns but gets no rows. Otherwise,
                        // after filling, the key is reset to the single PrimaryKeyField column,
                        // replacing whatever key FillSchema set. Duplicate key values in the
                        // result would make that assignment throw.
                        if (!onlyShema)
                        {
                            da.Fill(dt);
                            dt.PrimaryKey = null;
                            DataColumn dcPK = dt.Columns[sprDesc.PrimaryKeyField];
                            dt.PrimaryKey = new[] { dcPK };
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        // Database errors are rethrown as a plain Exception with the same message,
                        // keeping the original as the inner exception.
                        throw new Exception(ex.Message, ex);
                    }
                }
            }
            // Item 3 is a DataTable.Select expression over the upper-cased columns. Matching rows
            // are copied into a clone, which keeps the columns and constraints, and that copy is
            // returned instead.
            if (filter != null && filter.Count > 3 && filter[3] != null)
            {
                DataTable dtTmp = dt.Clone();
                DataRow[] rowsFilter = dt.Select(filter[3].ToString());
                foreach (DataRow dr in rowsFilter)
                    dtTmp.ImportRow(dr);

                return dtTmp;
            }


            return dt;
        }

        /// <summary>
        /// Turns key text into the key column's .NET type. The query with where 1 = 2 returns no
        /// rows but still describes its column, so GetFieldType(0) gives the type without reading
        /// data. Example: "15" for an int4 column becomes Int32 15. Text that is not a number, for
        /// a numeric column, makes Convert.ChangeType throw.
        /// </summary>
        private static object ConvertKeyValue(System.Data.Common.DbConnection con,string tableName,string fieldName,string selectedRowNumber)
        {
            object rNum = selectedRowNumber;
            Type field_type;
            using(DbCommand cmdType = con.CreateCommand())
            {
                cmdType.CommandText = "select " + fieldName + " from " + tableName + " where 1 = 2";
                using(DbDataReader rdType = cmdType.ExecuteReader())
                {
                    field_type = rdType.GetFieldType(0);
                }
            }
            return Convert.ChangeType(rNum,field_type); //приводим значение в нужный тип - т.е. в тип поля в БД
        }

        /// <summary>
        /// Deletes the row whose key equals selectedRowNumber, converted to the key column's type.
        /// Nothing happens when FieldList is empty. Database errors come back with the table name
        /// added to the message.
        /// </summary>
        public void DeleteRow(long idOrg, string selectedRowNumber, ZvitSprDesc sprDescription)
        {
            if (sprDescription.FieldList.Count > 0)
            {
                using (NpgsqlConnection con = DBConnect.NewConnect())
                {
                    NpgsqlCommand cmd = new NpgsqlCommand();

                    string tableName = String.Empty;
                    if (sprDescription.HBMixType > 0)
                        tableName = "HBMIX";
                    else
                        tableName = sprDescription.TableNameDictionary.ToUpper();

                    StringBuilder sql = new StringBuilder("DELETE FROM " + tableName);
                    sql.Append(" WHERE " + sprDescription.PrimaryKeyField + " = :" + sprDescription.PrimaryKeyField);
                    cmd.Parameters.AddWithValue(sprDescription.PrimaryKeyField,ConvertKeyValue(con,tableName,sprDescription.PrimaryKeyField,selectedRowNumber));
                    cmd.Connection = con;
                    cmd.CommandText = sql.ToString();

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (NpgsqlException ex)
                    {
                        throw new Exception(ex.Message + Environment.NewLine + "Table name: " + tableName, ex);
                    }
                }
            }
        }

        /// <summary>The number of a row's key for the caller; a key the user types (HBTAXINSP's NUM) may hold letters, and gives 0 then.</summary>
        private static long KeyNumber(object key)
        {
            long number;
            // TryParse leaves 0 when parsing fails. Convert.ToString gives an empty string for
            // null and for DBNull, so a missing key also yields 0.
            long.TryParse(Convert.ToString(key), out number);
            return number;
        }

        /// <summary>
        /// Writes the first row of dt over the stored row whose key is selectedRowNumber. Every
        /// FieldList column is set from that row, including the key column when it is listed, so a
        /// key can be changed. The table is HBMIX for mixed dictionaries; otherwise it is
        /// dt.TableName upper-cased, or the description's table when that name is empty. The return
        /// value is the key now in dt's row, through KeyNumber.
        /// </summary>
        public long UpdateRow(long idOrg, string selectedRowNumber, ZvitSprDesc sprDesc, DataTable dt)
        {
            if (sprDesc.FieldList.Count > 0 && dt != null)
            {
                using (NpgsqlConnection con = DBConnect.NewConnect())
                {
                    using (NpgsqlCommand cmd = con.CreateCommand())
                    {
                        string tableName = String.Empty;
                        if (sprDesc.HBMixType > 0)
                            tableName = "HBMIX";
                        else
                        {
                            tableName = dt.TableName.ToUpper();
                            if (string.IsNullOrEmpty(tableName))
                                tableName = sprDesc.TableNameDictionary;
                        }

                        StringBuilder sql = new StringBuilder("UPDATE " + tableName + " SET ");
                        foreach (ZvitSprField field in sprDesc.FieldList)
                        {
                            sql.Append("");
                            sql.Append(field.Name);
                            sql.Append("");
                            sql.Append(" = :");
                            sql.Append("p_" + field.Name);
                            sql.Append(",");
                            // dt must have a column for every field in FieldList. Values are bound
                            // as they are, parameter names being p_ plus the field name.
                            cmd.Parameters.AddWithValue("p_" + field.Name, dt.Rows[0][field.Name]);
                        }
                        sql.Remove(sql.Length - 1, 1);
                        sql.Append(" WHERE " + sprDesc.PrimaryKeyField + " = :" + sprDesc.PrimaryKeyField);
                        cmd.Parameters.AddWithValue(sprDesc.PrimaryKeyField, ConvertKeyValue(con,tableName,sprDesc.PrimaryKeyField,selectedRowNumber));

                        cmd.CommandText = sql.ToString();

                        try
                        {
                            cmd.ExecuteNonQuery();
                            return KeyNumber(dt.Rows[0][sprDesc.PrimaryKeyField]);
                        }
                        catch (NpgsqlException ex)
                        {
                            throw new Exception(ex.Message + Environment.NewLine + "Table name: " + tableName, ex);
                        }
                    }
                }
            }
            // With an empty FieldList nothing is written, but the key in dt's first row is still
            // returned.
            return KeyNumber(dt.Rows[0][sprDesc.PrimaryKeyField]);
        }

        /// <summary>
        /// Inserts dt's first row as a new record and returns its key as a number, or -1 when
        /// FieldList is empty. The columns are the listed fields, then IDSPR for HBMIX
        /// dictionaries, then the organisation column when FieldList does not already contain it.
        /// </summary>
        public long InsertRow(ZvitSprDesc sprDesc, DataTable dt, long IDOrg)
        {
            long ret = -1;
            if (sprDesc.FieldList.Count > 0)
            {
                using (NpgsqlConnection con = DBConnect.NewConnect())
                {
                    NpgsqlCommand cmd = new NpgsqlCommand();

                    string tableName = String.Empty;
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

                    StringBuilder sql = new StringBuilder("INSERT INTO " + tableName + "(");
                    StringBuilder paramList = new StringBuilder(" VALUES (");
                    foreach (ZvitSprField field in sprDesc.FieldList)
                    {
                        if (field.Name == sprDesc.PrimaryKeyField && field.Dont_req) continue; // a key the user types (HBTAXINSP's NUM) is stored as typed
                        sql.Append("");
                        sql.Append(field.Name);
                        sql.Append("");
                        sql.Append(",");

                        paramList.Append(":");
                        paramList.Append("p_" + field.Name);
                        paramList.Append(",");
                        cmd.Parameters.AddWithValue("p_" + field.Name, dt.Rows[0][field.Name]);

                    }
                    if (sprDesc.HBMixType > 0)
                    {
                        sql.Append("IDSPR,");
                        paramList.Append(":IDSPR,");
                        cmd.Parameters.AddWithValue("IDSPR", sprDesc.HBMixType);
                    }
                    if (!string.IsNullOrEmpty(sprDesc.Field_ORG))
                    {
                        bool isExists = false;
                        foreach (ZvitSprField field in sprDesc.FieldList)
                        {
                            if (field.Name.ToUpper() == sprDesc.Field_ORG.ToUpper())
                            {
                                isExists = true;
                                break;
                            }
                        }
                        // The organisation column goes in only once. If the fields already include
                        // it, the value from dt's row is used, not IDOrg.
                        if (!isExists)
                        {
                            sql.AppendFormat("{0},", sprDesc.Field_ORG.ToUpper());
                            paramList.AppendFormat(":{0},", sprDesc.Field_ORG.ToUpper());
                            cmd.Parameters.AddWithValue(sprDesc.Field_ORG, IDOrg);
                        }
                    }
                    // Both lists end with a comma at this point, and the comma is replaced by the
                    // closing parenthesis.
                    sql.Remove(sql.Length - 1, 1).Append(")");
                    paramList.Remove(paramList.Length - 1, 1).Append(")");
                    sql.Append(paramList.ToString());

                    // When CtxCodeName is empty, RETURNING sends back the new key aliased CODE.
                    // That alias matches the output parameter named CODE, which is read after the
                    // insert.
                    if (string.IsNullOrEmpty(sprDesc.CtxCodeName))
                    {
                        sql.Append(" RETURNING " + sprDesc.PrimaryKeyField + " CODE");

                        NpgsqlParameter par = new NpgsqlParameter();
                        par.ParameterName = "CODE";
                        cmd.Parameters.Add(par);
                        par.Direction = ParameterDirection.Output;
                    }

                    cmd.Connection = con;
                    cmd.CommandText = sql.ToString();

                    try
                    {
                        cmd.ExecuteNonQuery();
                        // KeyNumber turns the returned key into a long, giving 0 for a key that is
                        // not a number.
                        ret = KeyNumber(cmd.Parameters["CODE"].Value);
                    }
                    catch (NpgsqlException ex)
                    {
                        throw new Exception(ex.Message + Environment.NewLine + "Table name: " + tableName, ex);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds a row by name, ignoring case: first an exact match, then, only if nothing matched,
        /// names starting with the given text. Returns the first row found as column name to string
        /// value, or an empty dictionary when both searches find nothing.
        /// </summary>
        public Dictionary<string, string> GetSprRowByName(string name, string tableName)
        {
            var dict = new Dictionary<string, string>();
            DataTable dt = new DataTable();
            string sql = " SELECT * FROM " + tableName + " WHERE upper(NAME) = upper(:mask)";
            string sql_2 = "SELECT * FROM " + tableName + " WHERE upper(NAME) LIKE upper(:mask)";

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, connect);
                cmd.Parameters.AddWithValue("mask", name);
                try
                {
                    NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                    // The first load also fixes dt's columns, so the second search below fills the
                    // same columns.
                    dt.Load(dr);
                    dr.Close();
                }
                catch
                { throw; }
                if (dt.Rows.Count > 0)
                    foreach (DataColumn column in dt.Columns)
                        dict.Add(column.ColumnName, dt.Rows[0][column].ToString());
                else
                {
                    // Example: "Bank" failing the exact match is retried as upper(NAME) LIKE
                    // upper('Bank%').
                    cmd.CommandText = sql_2;
                    cmd.Parameters["mask"].Value = name + "%";
                    NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                    dt.Load(dr);
                    dr.Close();
                    if (dt.Rows.Count > 0)
                        foreach (DataColumn column in dt.Columns)
                            dict.Add(column.ColumnName, dt.Rows[0][column].ToString());
                }
            }

            return dict;
        }

        /// <summary>
        /// Returns the rows of dictName whose colNumName equals num, with upper-cased column names,
        /// or null when none match. num arrives as text, so the column's type is read first and the
        /// value converted to it. If the column is not found or the conversion fails, the text is
        /// compared as it is.
        /// </summary>
        public DataTable GetRecordDirect(string dictName, string colNumName, string num)
        {
            DataTable dt = new DataTable(dictName);

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                object oNum = num;
                using (NpgsqlCommand cmdType = connect.CreateCommand())
                {
                    // where 1 = 2 yields no rows, only the columns, which fixes dt's schema and
                    // column types before the real load.
                    cmdType.CommandText = "select * from " + dictName + " where 1 = 2";
                    using (NpgsqlDataReader rdType = cmdType.ExecuteReader(CommandBehavior.Default))
                    {
                        dt.Load(rdType);
                    }
                    try
                    {
                        // Tries the name as given, then upper-cased, before giving up on the
                        // conversion.
                        int i = dt.Columns.IndexOf(colNumName);
                        if (i < 0)
                        {
                            i = dt.Columns.IndexOf(colNumName.ToUpper());
                        }
                        if (i >= 0)
                        {
                            DataColumn dcol = dt.Columns[i];
                            oNum = Convert.ChangeType(oNum, dcol.DataType);
                        }
                    }
                    catch
                    {
                    }
                }
                using (NpgsqlCommand cmd = new NpgsqlCommand(@"select * from " + dictName + " where " + colNumName + "=:p1", connect))
                {
                    cmd.Parameters.AddWithValue("p1", oNum);
                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        // Loads into the dt that already holds the schema, so the rows land in the
                        // same typed columns.
                        dt.Load(dr);
                    }
                }
            }
            if (dt.Columns.Count > 0)
            {
                foreach (DataColumn column in dt.Columns)
                    column.ColumnName = column.ColumnName.ToUpper();
            }
            return dt.Rows.Count > 0 ? dt : null;
        }

        /// <summary>
        /// Writes every row of dt into the dictionary table inside one transaction. With
        /// isClearTable the table is emptied first, only for idorg when it has an organisation
        /// column. Each row becomes an INSERT without CODE, or an UPDATE of the existing record
        /// when a column marked IsUnique already holds the row's value. A failed row statement
        /// counts in notExportedRows and the loop goes on; any other error rolls everything back
        /// and is rethrown with its message only.
        /// </summary>
        public void ImportFromDBF(DataTable dt, ZvitSprDesc descSpr, bool isClearTable, long idorg, out int exportedRows, out int notExportedRows)
        {
            notExportedRows = 0;
            exportedRows = 0;

            if (dt.Rows.Count > 0)
            {
                using (NpgsqlConnection connect = DBConnect.NewConnect())
                {
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    NpgsqlCommand cmdWhr = new NpgsqlCommand();
                    NpgsqlTransaction trans = null;

                    try
                    {
                        trans = connect.BeginTransaction();
                        cmd.Transaction = trans;
                        cmd.Connection = connect;
                        cmdWhr.Transaction = trans;
                        cmdWhr.Connection = connect;

                        if (isClearTable)
                        {
                            cmd.CommandText = " delete from " + descSpr.TableNameDictionary;
                            if (!string.IsNullOrEmpty(descSpr.Field_ORG))
                            {
                                cmd.CommandText += " where " + descSpr.Field_ORG + " = :" + descSpr.Field_ORG;
                                cmd.Parameters.AddWithValue(descSpr.Field_ORG, idorg);
                            }
                            cmd.ExecuteNonQuery();
                        }
                        // Clears the delete's parameter so that only the column parameters below
                        // exist.
                        cmd.Parameters.Clear();

                        StringBuilder sql = new StringBuilder();
                        sql.Append("INSERT INTO " + descSpr.TableNameDictionary.ToUpper());
                        StringBuilder emfieldName = new StringBuilder();
                        StringBuilder emparamName = new StringBuilder();
                        if (dt.Columns.Count > 0)
                        {
                            emparamName.Append("VALUES ( ");
                            emfieldName.Append("( ");
                            // Columns go in dt's order, with CODE left out. Each parameter is
                            // named after its column and first holds the column's Type object as
                            // its value; the row loop sets the real value before each statement.
                            foreach (DataColumn dCol in dt.Columns)
                            {
                                if (dCol.ColumnName == "CODE")
                                {
                                    continue;
                                }

                                emfieldName.Append(dCol.ColumnName.ToUpper() + ", ");
                                emparamName.Append(":" + dCol.ColumnName + ", ");
                                cmd.Parameters.AddWithValue(dCol.ColumnName, dCol.DataType);
                            }
                            // Removes the trailing comma and space from each list before closing
                            // it.
                            emparamName.Remove(emparamName.Length - 2, 2);
                            emparamName.Append(")");
                            emfieldName.Remove(emfieldName.Length - 2, 2);
                            emfieldName.Append(")");
                        }
                        sql.Append(emfieldName);
                        sql.Append(emparamName);

                        // request update
                        StringBuilder sql_cmd_update = new StringBuilder();
                        // The update sets every column except the key and finds the record by the
                        // key. It uses the same parameter names as the insert, so one parameter
                        // set serves both statements.
                        sql_cmd_update.AppendFormat(" UPDATE {0} ", descSpr.TableNameDictionary.ToUpper());
                        sql_cmd_update.Append(" SET ");
                        foreach (DataColumn dCol in dt.Columns)
                        {
                            if (descSpr.PrimaryKeyField.ToUpper() != dCol.ColumnName.ToUpper())
                                sql_cmd_update.AppendFormat("{0} = :{0}, ", dCol.ColumnName.ToUpper());
                        }
                        sql_cmd_update.Remove(sql_cmd_update.Length - 2, 2);
                        sql_cmd_update.AppendFormat(" WHERE {0}=:{0} ",
                            descSpr.PrimaryKeyField.ToUpper());

                        // Columns whose values identify an existing record. A match on any of them
                        // turns the row's insert into an update.
                        List<string> uniqueCols = new List<string>();
                        foreach (ZvitSprField field in descSpr.FieldList)
                            if (field.IsUnique)
                                uniqueCols.Add(field.Name);

                        // The column that receives idorg instead of the file's value. It is IDORG
                        // when the description names none.
                        string orgCol = "IDORG";
                        if (!string.IsNullOrEmpty(descSpr.Field_ORG))
                            orgCol = descSpr.Field_ORG.ToUpper();
                        foreach (DataRow dRow in dt.Rows)
                        {
                            // Each row starts as an insert; a unique-column match below may switch
                            // the text to the update.
                            cmd.CommandText = sql.ToString();
                            foreach (DataColumn dCol in dt.Columns)
                            {
                                if (dCol.ColumnName == "CODE") continue;

                                // The organisation column always takes idorg, whatever the file
                                // holds.
                                if (dCol.ColumnName.ToUpper() == orgCol)
                                {
                                    cmd.Parameters[dCol.ColumnName].Value = idorg;
                                    continue;
                                }

                                #region // обновление
                                if (uniqueCols.Contains(dCol.ColumnName))
                                {
                                    // Looks up the key of an existing record that has the same
                                    // value in this unique column. If several unique columns
                                    // match, the last one checked decides the key.
                                    cmdWhr.CommandText =
                                        string.Format("SELECT {0} FROM {1} WHERE {2}=:p",
                                            descSpr.PrimaryKeyField.ToUpper(),
                                            descSpr.TableNameDictionary.ToUpper(),
                                            dCol.ColumnName.ToUpper());
                                    cmdWhr.Parameters.Clear();
                                    cmdWhr.Parameters.AddWithValue("p", dRow[dCol.ColumnName.ToLower()]);
                                    object resFind = cmdWhr.ExecuteScalar();
                                    if (resFind != null && resFind != DBNull.Value)
                                    {
                                        cmd.CommandText = sql_cmd_update.ToString();
                                        cmd.Parameters[descSpr.PrimaryKeyField.ToUpper()].Value = resFind;
                                    }
                                }
                                #endregion

                                #region // вставка
                                if (dCol.ColumnName.ToUpper() == "CODE")
                                    cmd.Parameters[dCol.ColumnName].Value = DBNull.Value;
                                else
                                {
                                    // Binary values are passed on untouched, skipping the NULL
                                    // checks below.
                                    if (dCol.DataType == typeof(Byte[]))
                                    {
                                        cmd.Parameters[dCol.ColumnName].Value =
                                            dRow[dCol.ColumnName.ToLower()];
                                        continue;
                                    }

                                    // For numeric and other non-text, non-date columns, the value
                                    // -1 is stored as NULL. A value that cannot be converted
                                    // leaves num at 0 and goes on to the checks below.
                                    if (dCol.DataType != typeof(DateTime) && dCol.DataType != typeof(string))
                                    {
                                        double num = 0.0;
                                        try
                                        {
                                            num = Convert.ToDouble(dRow[dCol.ColumnName.ToLower()]);
                                        }
                                        catch
                                        {

                                        }
                                        if (num == -1.0)
                                        {
                                            cmd.Parameters[dCol.ColumnName].Value =
                                                DBNull.Value;
                                            continue;
                                        }
                                    }

                                    // 1900-01-01 is stored as NULL. When the text does not parse,
                                    // TryParse sets dd to DateTime.MinValue, which is not that
                                    // date, so the raw value is passed on.
                                    if (dCol.DataType == typeof(DateTime))
                                    {
                                        DateTime dd = DateTime.Now;
                                        DateTime.TryParse(
                                            dRow[dCol.ColumnName.ToLower()].ToString(), out dd);
                                        if (dd == new DateTime(1900, 01, 01))
                                        {
                                            cmd.Parameters[dCol.ColumnName].Value = DBNull.Value;
                                        }
                                        else
                                        {
                                            cmd.Parameters[dCol.ColumnName].Value =
                                                dRow[dCol.ColumnName.ToLower()];
                                        }
                                    }
                                    else
                                    {
                                        // An empty value in any remaining column is stored as
                                        // NULL. Double, decimal, short and int keep their value
                                        // with a matching DbType; any other type is sent as
                                        // trimmed text.
                                        if (dRow[dCol.ColumnName.ToLower()].ToString() == string.Empty)
                                            cmd.Parameters[dCol.ColumnName].Value = DBNull.Value;
                                        else
                                        {
                                            if (dCol.DataType == typeof(double))
                                            {
                                                cmd.Parameters[dCol.ColumnName].DbType = DbType.Double;
                                                cmd.Parameters[dCol.ColumnName].Value = dRow[dCol];
                                            }
                                            else if (dCol.DataType == typeof(decimal))
                                            {
                                                cmd.Parameters[dCol.ColumnName].DbType = DbType.Decimal;
                                                cmd.Parameters[dCol.ColumnName].Value = dRow[dCol];
                                            }
                                            else if (dCol.DataType == typeof(short))
                                            {
                                                cmd.Parameters[dCol.ColumnName].DbType = DbType.Int16;
                                                cmd.Parameters[dCol.ColumnName].Value =
                                                    dRow[dCol];
                                            }
                                            else if (dCol.DataType == typeof(int))
                                            {
                                                cmd.Parameters[dCol.ColumnName].DbType = DbType.Int32;
                                                cmd.Parameters[dCol.ColumnName].Value = dRow[dCol];
                                            }
                                            else
                                                cmd.Parameters[dCol.ColumnName].Value =
                                                    dRow[dCol.ColumnName.ToLower()].ToString().Trim();
                                        }
                                    }
                                }
                                #endregion
                            }
                            // Each row runs on its own: a failure is counted and the next row is
                            // tried.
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
                        // All rows, inserted or updated, become visible together at commit.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // An error outside a single row, such as in the clearing delete, undoes
                        // the whole import, and only the message travels up.
                        trans.Rollback();
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        if (cmd != null) cmd.Dispose();
                        if (cmdWhr != null) cmdWhr.Dispose();
                        if (trans != null) trans.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the organisation's departments with those in dt. Columns are found by name,
        /// ignoring case. CODE, DEPCODE and NUM must exist or the import stops before touching the
        /// database; NAME and COMMENT may be missing and are then stored as NULL. Each imported row
        /// gets a fresh key from the GEN_HBDEPART_ID sequence, and DEPCODE is rewritten from the
        /// file's code to that new key.
        /// </summary>
        public void ImportHBDEPARTFromDBF(DataTable dt, long idorg, out int exportedRows, out int notExportedRows)
        {
            DataColumn code_column = null, depcode_column = null, num_column = null, name_column = null, comment_column = null;
            foreach (DataColumn column in dt.Columns)
            {
                if (column.ColumnName.Equals("CODE", StringComparison.InvariantCultureIgnoreCase))
                    code_column = column;
                else if (column.ColumnName.Equals("DEPCODE", StringComparison.InvariantCultureIgnoreCase))
                    depcode_column = column;
                else if (column.ColumnName.Equals("NUM", StringComparison.InvariantCultureIgnoreCase))
                    num_column = column;
                else if (column.ColumnName.Equals("NAME", StringComparison.InvariantCultureIgnoreCase))
                    name_column = column;
                else if (column.ColumnName.Equals("COMMENT", StringComparison.InvariantCultureIgnoreCase))
                    comment_column = column;
            }
            string missingColumn = null;
            if (code_column == null)
                missingColumn = "CODE";
            else if (depcode_column == null)
                missingColumn = "DEPCODE";
            else if (num_column == null)
                missingColumn = "NUM";
            // The message names the first missing column, checked in the order CODE, DEPCODE, NUM.
            if (missingColumn != null)
                throw new Exception("В файлі для імпорту відсутня колонка " + missingColumn + "\r\nІмпорт скасовано!");

            notExportedRows = 0;
            exportedRows = 0;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    using (NpgsqlCommand cmdGen = connect.CreateCommand())
                    {
                        Dictionary<int, int> codes_dict = new Dictionary<int, int>();
                        cmdGen.CommandText = "select NEXTVAL('GEN_HBDEPART_ID')";
                        // No transaction is opened, so each statement takes effect on its own,
                        // starting with this delete.
                        cmd.CommandText = "delete from HBDEPART where IDORG = :IDORG";
                        cmd.Parameters.AddWithValue("IDORG", idorg);
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        cmd.CommandText =
@"insert into HBDEPART
  ( CODE, DEPCODE, NUM, NAME, COMMENT, IDORG )
  values
  ( :CODE, :DEPCODE, :NUM, :NAME, :COMMENT, :IDORG ) ";
                        // Parameters are created once with fixed types and refilled for every row.
                        NpgsqlParameter pmCode = cmd.Parameters.Add("CODE", NpgsqlTypes.NpgsqlDbType.Integer);
                        NpgsqlParameter pmDepCode = cmd.Parameters.Add("DEPCODE", NpgsqlTypes.NpgsqlDbType.Integer);
                        NpgsqlParameter pmNum = cmd.Parameters.Add("NUM", NpgsqlTypes.NpgsqlDbType.Varchar);
                        NpgsqlParameter pmName = cmd.Parameters.Add("NAME", NpgsqlTypes.NpgsqlDbType.Varchar);
                        NpgsqlParameter pmComment = cmd.Parameters.Add("COMMENT", NpgsqlTypes.NpgsqlDbType.Varchar);
                        cmd.Parameters.AddWithValue("IDORG", idorg);

                        try
                        {
                            // Rows are handled in DEPCODE order, then CODE order, and a DEPCODE
                            // link survives only if the row it names was already imported.
                            // Example: (CODE 5, DEPCODE 0) comes before (CODE 7, DEPCODE 5), so
                            // row 7 links to row 5's new key. A row with CODE 4 and DEPCODE 6
                            // sorts after (CODE 2, DEPCODE 4), so row 2 gets NULL.
                            foreach (DataRow dr in dt.Select("", "DEPCODE, CODE"))
                            {
                                // Rows without a CODE cannot be linked and are counted as not
                                // imported.
                                if (dr.IsNull(code_column))
                                {
                                    notExportedRows++;
                                    continue;
                                }
                                int code = Convert.ToInt32(dr[code_column]);
                                // A sequence value is drawn before the duplicate check, so
                                // duplicate rows also use one up.
                                pmCode.Value = Convert.ToInt32(cmdGen.ExecuteScalar());
                                // A file code seen before is counted as not imported; the first
                                // row with that code wins.
                                if (codes_dict.ContainsKey(code))
                                    notExportedRows++;
                                else
                                {
                                    codes_dict.Add(code, (int)pmCode.Value);
                                    #region
                                    if (dr.IsNull(depcode_column))
                                        pmDepCode.Value = DBNull.Value;
                                    else
                                    {
                                        code = Convert.ToInt32(dr[depcode_column]);
                                        int val;
                                        // A DEPCODE of 0 or below, or one naming a row not yet
                                        // imported, is stored as NULL.
                                        if (code > 0 && codes_dict.TryGetValue(code, out val))
                                            pmDepCode.Value = val;
                                        else
                                            pmDepCode.Value = DBNull.Value;
                                    }
                                    if (dr.IsNull(num_column))
                                        pmNum.Value = DBNull.Value;
                                    else
                                        pmNum.Value = dr[num_column].ToString().Trim();
                                    if (name_column == null)
                                        pmName.Value = DBNull.Value;
                                    else if (dr.IsNull(name_column))
                                        pmName.Value = DBNull.Value;
                                    else
                                        pmName.Value = dr[name_column].ToString().Trim();
                                    if (comment_column == null)
                                        pmComment.Value = DBNull.Value;
                                    else if (dr.IsNull(comment_column))
                                        pmComment.Value = DBNull.Value;
                                    else
                                        pmComment.Value = dr[comment_column].ToString().Trim();
                                    #endregion
                                    cmd.ExecuteNonQuery();
                                    exportedRows++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rethrows with the message only; rows inserted before the error stay.
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns all rows of tableName whose colFilter equals val, bound as one parameter. The
        /// table and column names go into the SQL as given.
        /// </summary>
        public DataTable GetSprTable(string tableName, string colFilter, object val)
        {
            DataTable dt = new DataTable(tableName);

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(String.Format("select * from {0} where {1}=:param", tableName, colFilter), con);
                cmd.Parameters.AddWithValue("param", val);

                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                dt.Load(dr);
                dr.Close();
            }
            return dt;

        }

        /// <summary>
        /// Returns every row of the table, in a DataTable named after it.
        /// </summary>
        public DataTable GetSprTable(string tableName)
        {
            DataTable dt = new DataTable(tableName);

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand("select * from " + tableName, con);
                NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                dt.Load(dr);
                dr.Close();
            }
            return dt;
        }

        /// <summary>
        /// Rewrites a filter text so that comparisons of D_BEGIN or D_END with a quoted
        /// day.month.year literal go through to_date with the dd.mm.yyyy format. Everything else is
        /// copied unchanged. Example: "D_END &gt;= '&lt;d&gt;.&lt;m&gt;.&lt;y&gt;'" becomes "D_END
        /// &gt;=  to_date( '&lt;d&gt;.&lt;m&gt;.&lt;y&gt;', 'dd.mm.yyyy' ) ". A null or empty
        /// filter is returned as it is.
        /// </summary>
        private static string ConvertSprFilter(string src)
        {
            if (string.IsNullOrEmpty(src))
                return src;
            Regex regexD_BEG = new Regex(@"(D_BEGIN|D_END) *[<>=]+ *(\'\d+\.\d+\.\d+\')", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            MatchCollection matches = regexD_BEG.Matches(src);
            if (matches != null)
            {
                var sb = new StringBuilder();
                int start2 = 0;
                foreach (Match match in matches)
                    if (match.Groups.Count == 3)
                    {
                        // start2 marks the end of the text already copied. The piece up to this
                        // literal is copied, then the wrapped literal, and copying resumes after
                        // it.
                        sb.Append(src.Substring(start2, match.Groups[2].Index - start2));
                        sb.Append(" to_date( ");
                        sb.Append(match.Groups[2].Value);
                        sb.Append(", 'dd.mm.yyyy' ) ");
                        start2 = match.Groups[2].Index + match.Groups[2].Length;
                    }
                // Copies the tail after the last match, or the whole text when nothing matched.
                if (start2 < src.Length)
                    sb.Append(src.Substring(start2));
                src = sb.ToString();
            }
            return src;
        }

        /// <summary>
        /// Returns one page of a dictionary for a grid, with TotalRow set to the number of rows
        /// that pass the same conditions across all pages. Conditions come from the date range, the
        /// reference filter and a free-text Filter. Referenced fields get their readable name as
        /// FIELD + NAME, from tables named by IRefBook. Errors are not thrown: the message goes
        /// into exception, with the SQL and parameters for the page query, and TotalRow or the
        /// table stay empty.
        /// </summary>
        public DataTable GetSprEx(ZvitSprDesc TableDesc, int NumPage, int CountRow, string Filter, string SprRefFilter, long idOrg,
            DateTime DateBegin, DateTime DateEnd, string sortCol, string sortDir, out int TotalRow, out string exception)
        {
            exception = string.Empty;
            TotalRow = 0;
            // Page numbers start at 1, and 0 is read as the first page.
            if (NumPage == 0) NumPage = 1;
            StringBuilder whereClause = new StringBuilder();

            SprRefFilter = ConvertSprFilter(SprRefFilter);

            // DateTime.MinValue means no date. The condition also keeps rows whose date column is
            // NULL.
            if (DateBegin != DateTime.MinValue && !string.IsNullOrEmpty(TableDesc.field_DataBegin))
            {
                whereClause.Append(" ( ");
                whereClause.Append(TableDesc.field_DataBegin.ToUpper());
                whereClause.Append(" <= :MINDATE OR ");
                whereClause.Append(TableDesc.field_DataBegin.ToUpper());
                whereClause.Append(" IS NULL)");
            }

            if (DateEnd != DateTime.MinValue && !string.IsNullOrEmpty(TableDesc.field_DataEnd))
            {
                if (whereClause.Length != 0)
                    whereClause.Append("AND (");
                else
                    whereClause.Append(" ( ");
                whereClause.Append(TableDesc.field_DataEnd.ToUpper());
                whereClause.Append(" >= :MAXDATE OR ");
                whereClause.Append(TableDesc.field_DataEnd.ToUpper());
                whereClause.Append(" IS NULL)");
            }
            // The number of grid-visible fields tells the free-text loop below when it has written
            // the last OR.
            int visibleInGridCount = 0;
            foreach (ZvitSprField ZSF in TableDesc.FieldList)
            {
                if (ZSF.isVisible_in_grid)
                    visibleInGridCount++;
            }

            if (!string.IsNullOrEmpty(SprRefFilter))
            {
                if (whereClause.Length != 0)
                    whereClause.Append("AND (");
                else
                    whereClause.Append(" (");

                whereClause.Append(SprRefFilter);
                whereClause.Append(") ");
            }

            // Free text is matched, ignoring case, against every grid-visible field, joined by OR.
            // Example: with visible fields NAME and NUM, the clause reads (UPPER(NAME) like
            // UPPER(:FILTER) OR UPPER(NUM) like UPPER(:FILTER)).
            if (!string.IsNullOrEmpty(Filter))
            {
                if (whereClause.Length != 0)
                    whereClause.Append("AND (");
                else
                    whereClause.Append(" (");

                foreach (ZvitSprField ZSF in TableDesc.FieldList)
                {
                    if (ZSF.isVisible_in_grid)
                    {
                        whereClause.Append("UPPER(");
                        whereClause.Append(ZSF.Name.ToUpper());
                        whereClause.Append(") like UPPER(:FILTER)");
                        visibleInGridCount--;
                        if (visibleInGridCount != 0) whereClause.Append(" OR ");
                    }
                }
                whereClause.Append(") ");
            }

            // The count query uses the same conditions without paging.
            StringBuilder sqlCount = new StringBuilder();
            sqlCount.Append("SELECT COUNT(*) FROM ");
            sqlCount.Append(TableDesc.TableNameDictionary.ToUpper());
            sqlCount.Append(" ");
            if (whereClause.Length != 0)
            {
                sqlCount.Append(" WHERE ");
                sqlCount.Append(whereClause);
            }

            StringBuilder sql = new StringBuilder();
            int i = 1;
            IRefBook refBook = MELVILIAEnvironment.GetObject<IRefBook>();
            // Shape: select * from (select x.*, t1.<name> as FIELDNAME, ... from (filtered and
            // sorted base rows) x left outer join the lookup tables) t limit ... offset .... Both
            // loops number the aliases t1, t2, ... in FieldList order, so the select list and the
            // joins stay matched.
            sql.Append("select * from ( select x.* ");
            foreach (ZvitSprField ZSF in TableDesc.FieldList)
            {
                if (ZSF.DictionaryRef != null)
                {
                    sql.Append(", t");
                    sql.Append(i.ToString());
                    sql.Append(".");
                    sql.Append(ZSF.DictionaryRef.Name);
                    sql.Append(" as ");
                    sql.Append(ZSF.Name + "NAME");
                    i++;
                }
            }

            sql.Append(" from ( SELECT * ");
            sql.Append(" FROM ");
            sql.Append(TableDesc.TableNameDictionary.ToUpper());
            if (whereClause.Length != 0)
            {
                sql.Append(" WHERE ");
                sql.Append(whereClause);
            }

            // Sorting happens inside the innermost select. sortCol and sortDir go into the SQL as
            // given.
            if (!string.IsNullOrEmpty(sortCol))
            {
                sql.Append(" ORDER BY " + sortCol);
                if (!string.IsNullOrEmpty(sortDir)) sql.Append(" " + sortDir);
            }

            sql.Append(") x ");

            i = 1;
            foreach (ZvitSprField ZSF in TableDesc.FieldList)
            {
                if (ZSF.DictionaryRef != null)
                {
                    sql.Append(" left outer join ");
                    // DictionaryRef.Dict must parse as an integer; it is the code passed to
                    // IRefBook to get the lookup table's name.
                    sql.Append(refBook.GetDictParamByCode(Int32.Parse(ZSF.DictionaryRef.Dict))["dictTableName"]);
                    sql.Append(" t");
                    sql.Append(i.ToString());
                    sql.Append(" on t");
                    sql.Append(i.ToString());
                    sql.Append(".");
                    sql.Append(ZSF.DictionaryRef.Code);
                    sql.Append(" = x.");
                    sql.AppendLine(ZSF.Name);
                    i++;
                }
            }
            sql.Append(" ) t  limit :ENDROW offset :STARTROW");

            // Example: NumPage 3 with CountRow 20 gives offset 40 and limit 20, which is rows 41
            // to 60 of the filtered set.
            int startRow = ((NumPage - 1) * CountRow);
            int endRow = CountRow;

            DataTable dt = new DataTable();

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(sqlCount.ToString(), con))
                {
                    if (sql.ToString().Contains("MAXDATE")) cmd.Parameters.AddWithValue("MAXDATE", DateBegin);
                    if (sql.ToString().Contains("MINDATE")) cmd.Parameters.AddWithValue("MINDATE", DateEnd);
                    // Spaces in the free text become wildcards: "ab cd" is sent as "%ab%cd%", so
                    // the words must appear in that order.
                    if (sql.ToString().Contains(":FILTER")) cmd.Parameters.AddWithValue("FILTER", "%" + Filter.Replace(" ", "%") + "%");

                    try
                    {
                        NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                        dt.Load(dr);
                        dr.Close();
                    }
                    catch (Exception tmpEx)
                    {
                        exception = tmpEx.Message;
                    }

                    // An empty result or a NULL count leaves TotalRow at 0.
                    if (dt.Rows.Count > 0)
                        TotalRow = dt.Rows[0].IsNull(0) ? 0 : Convert.ToInt32(dt.Rows[0][0]);
                }

            }

            // The page query runs on a new connection, and it runs even after a failed count.
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql.ToString(), con))
                {
                    if (sql.ToString().Contains("MAXDATE")) cmd.Parameters.AddWithValue("MAXDATE", DateBegin);
                    if (sql.ToString().Contains("MINDATE")) cmd.Parameters.AddWithValue("MINDATE", DateEnd);
                    if (sql.ToString().Contains(":FILTER")) cmd.Parameters.AddWithValue("FILTER", "%" + Filter.Replace(" ", "%") + "%");
                    if (sql.ToString().Contains("STARTROW")) cmd.Parameters.AddWithValue("STARTROW", startRow);
                    if (sql.ToString().Contains("ENDROW")) cmd.Parameters.AddWithValue("ENDROW", endRow);


                    try
                    {
                        NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);
                        // dt is replaced so the page rows do not mix with the count row loaded
                        // earlier.
                        dt = new DataTable();
                        dt.Load(dr);
                        dr.Close();
                    }
                    catch (Exception tmpEx)
                    {
                        // Builds a message with the SQL text and each parameter's name and value,
                        // followed by the database message.
                        string msg = String.Format("Sql = {0}\nParam: ", sql);
                        for (int j = 0; j < cmd.Parameters.Count; j++)
                        {
                            NpgsqlParameter par = cmd.Parameters[j];
                            msg += "\n" + j.ToString() + ". ParameterName = " + par.ParameterName;
                            msg += "\tValue = " + (par.Value == null ? "" : par.Value.ToString());
                        }
                        exception = msg + "\n-------------------------------\n" + "ex.Message = " + tmpEx.Message;
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Removes every row of the named table, with no organisation or other condition.
        /// </summary>
        public void ClearSprTable(string tableName)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "delete from " + tableName;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the bank accounts of partners whose NUM equals edrpou and whose partner group
        /// belongs to idorg. Bank name, bank NUM as BANKMFO, currency name and account type name
        /// are joined by CODE. A missing lookup row gives NULL names rather than dropping the
        /// account.
        /// </summary>
        public DataTable GetDictionaryHBPARTNERBNK(long idorg, string edrpou)
        {
            DataTable dt = new DataTable();
            string sql = @"SELECT
  t.CODE,
  t.IDPARTNER,
  t.MAIN,
  t.BANK,
  t.ACCNUM,
  t.CURR,
  c0.NAME as BANKNAME,
  c0.NUM as BANKMFO,
  c1.NAME as CURRNAME,
  c2.NAME as ACCTYPENAME,
  t.ACCTYPE
  FROM HBPARTNERBNK t
  LEFT JOIN HBBANK c0 ON c0.CODE = t.BANK
  LEFT JOIN HBCURRENCY c1 ON c1.CODE = t.CURR
  LEFT JOIN HBACCTYPE c2 ON c2.CODE = t.ACCTYPE
  WHERE t.IDPARTNER IN (
  SELECT p.CODE FROM HBPARTNER p
  INNER JOIN HBPARTNERGRP g ON g.CODE = p.IDPARTNERGRP
  WHERE 
  g.IDORG = :idorg AND
  p.NUM = :num
  )
  ORDER BY t.CODE ";

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, connect);
                cmd.Parameters.AddWithValue("idorg", idorg);
                cmd.Parameters.AddWithValue("num", edrpou);
                try
                {
                    NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException)
                {
                    // Database errors pass up unchanged, and the command is disposed either way.
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                }

            }
            return dt;

        }

        /// <summary>
        /// Returns the organisation's own accounts from ORGBNK. Unlike the partner query, the
        /// lookups join on their NUM column. ACCNUM is also exposed as NUM and NAME, so every row
        /// has those two columns.
        /// </summary>
        public DataTable GetDictionaryORGBNK(long idorg)
        {
            DataTable dt = new DataTable();

            string sql = @"SELECT
  t.CODE,
  t.ORG,
  t.MAIN,
  t.BANK,
  t.ACCNUM,
  t.CURRENCY,
  c0.NAME as BANKNAME,
  c0.NUM as BANKMFO,
  c0.IKOD as IKOD,
  c1.NAME as CURRNAME,
  c2.NAME as ACCTYPENAME,
  t.ACCTYPE,
  t.ACCNUM as NUM,
  t.ACCNUM as NAME
  FROM ORGBNK t
  LEFT JOIN HBBANK c0 ON c0.NUM = t.BANK
  LEFT JOIN HBCURRENCY c1 ON c1.NUM = t.CURRENCY
  LEFT JOIN HBACCTYPE c2 ON c2.NUM = t.ACCTYPE
  WHERE t.ORG = :idorg
  ORDER BY t.CODE ";

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, connect);
                cmd.Parameters.AddWithValue("idorg", idorg);
                try
                {
                    NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                    dt.Load(dr);
                    dr.Close();
                }
                catch (NpgsqlException)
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

        public DataTable GetSprTableByFilter(string tableName, string filter)
        {
            DataTable dt = new DataTable(tableName);

            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                // Returns at most one row that matches the caller's WHERE text. With no ORDER BY,
                // PostgreSQL decides which row comes back when several match.
                using (NpgsqlCommand cmd = new NpgsqlCommand(String.Format("SELECT * FROM {0} WHERE {1} limit 1", tableName, filter), con))
                {
                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Uses the same two-step name search as the two-argument overload. When several rows
        /// match, the one whose findFieldName value, trimmed, equals findVal is chosen, otherwise
        /// the first row. With several matches but no findVal or no such column, no row is chosen
        /// and the dictionary is empty. A single match is always used.
        /// </summary>
        public Dictionary<string, string> GetSprRowByName(string name, string tableName, string findFieldName, string findVal)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            DataTable dt = new DataTable();
            string sql = " SELECT * FROM " + tableName + " WHERE upper(NAME) = upper(:mask)";
            string sql_2 = "SELECT * FROM " + tableName + " WHERE upper(NAME) LIKE upper(:mask)";

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                NpgsqlCommand cmd = new NpgsqlCommand(sql, connect);
                cmd.Parameters.AddWithValue("mask", name);
                try
                {
                    NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                    dt.Load(dr);
                    dr.Close();
                }
                catch
                { throw; }

                if (dt.Rows.Count == 0)
                {
                    cmd.CommandText = sql_2;
                    cmd.Parameters["mask"].Value = name + "%";
                    NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default);

                    dt.Load(dr);
                    dr.Close();
                }
            }
            DataRow row = null;
            if (dt.Rows.Count > 1 && !string.IsNullOrEmpty(findVal) && dt.Columns.Contains(findFieldName))
            {
                foreach (DataRow _row in dt.Rows)
                    if (_row[findFieldName].ToString().Trim() == findVal)
                    {
                        row = _row;
                        break;
                    }
                if (row == null) row = dt.Rows[0];
            }
            else if (dt.Rows.Count == 1)
                row = dt.Rows[0];
            if (row != null)
                foreach (DataColumn column in dt.Columns)
                    dict.Add(column.ColumnName, row[column].ToString());
            return dict;
        }

        /// <summary>
        /// Returns the organisation's department rows with the given NUM, or an empty table when
        /// there are none.
        /// </summary>
        public DataTable GetDictionaryRowHBDEPART(long idorg, string num)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select * from HBDEPART
                      where IDORG = :IDORG and NUM = :NUM";
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    cmd.Parameters.AddWithValue("NUM", num);
                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns true when a department with this NUM already exists for idorg. Otherwise it
        /// inserts one with the given name and a fixed comment text and returns false, so false
        /// means a row was just created.
        /// </summary>
        public bool CheckCreateHBDEPART(long idorg, string num, string name)
        {
            bool _result = false;
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connect.CreateCommand())
                {
                    cmd.CommandText = @"select 1 from HBDEPART
                      where IDORG = :IDORG and NUM = :NUM";
                    cmd.Parameters.AddWithValue("IDORG", idorg);
                    cmd.Parameters.AddWithValue("NUM", num);
                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        if (dr.Read()) _result = true;
                    }
                    if (!_result)
                    {
                        // The quoted "name" and "comment" match lower-case columns exactly. The
                        // unquoted NUM and IDORG fold to lower case in PostgreSQL as well.
                        cmd.CommandText = @"insert into HBDEPART
                          (NUM, ""name"", ""comment"", IDORG)
                          values
                          (:NUM, :NAME, :COMM, :IDORG)";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("IDORG", idorg);
                        cmd.Parameters.AddWithValue("NUM", num);
                        cmd.Parameters.AddWithValue("NAME", name);
                        cmd.Parameters.AddWithValue("COMM", "Створено автоматично");
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            return _result;
        }

        /// <summary>
        /// Marks one dictionary row as preferred for an organisation, and does nothing if the mark
        /// already exists. colName is CODESPR, where num must parse as an integer, or NUM, where
        /// num is compared as text. These match the PREFROWS join in GetDictionaryFromDB.
        /// </summary>
        public void InsertPrefRows(long IdOrg, string num, int SprID, string colName)
        {
            string sql = "SELECT 1 FROM PREFROWS WHERE IDORG=:IDORG AND IDSPR=:IDSPR AND " + colName + "=:NUM";
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, connect))
                {
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);
                    cmd.Parameters.AddWithValue("IDSPR", SprID);
                    if (colName == "CODESPR")
                        cmd.Parameters.AddWithValue("NUM", Convert.ToInt32(num));
                    else
                        cmd.Parameters.AddWithValue("NUM", num);
                    object res = cmd.ExecuteScalar();
                    if (res == null || res == DBNull.Value)
                    {
                        // The same command and its three parameters are reused for the insert.
                        cmd.CommandText = "INSERT INTO PREFROWS (IDORG, IDSPR, " + colName + ") VALUES(:IDORG, :IDSPR, :NUM)";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Removes a preferred-row mark. Deleting a mark that does not exist affects no rows and
        /// raises no error.
        /// </summary>
        public void DeletePrefRows(long IdOrg, string num, int SprID, string colName)
        {
            string sql = "DELETE FROM PREFROWS WHERE IDORG=:IDORG AND IDSPR=:IDSPR AND " + colName + "=:NUM";
            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, connect))
                {
                    cmd.Parameters.AddWithValue("IDORG", IdOrg);
                    cmd.Parameters.AddWithValue("IDSPR", SprID);
                    if (colName == "CODESPR")
                        cmd.Parameters.AddWithValue("NUM", Convert.ToInt32(num));
                    else
                        cmd.Parameters.AddWithValue("NUM", num);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns certificates with columns renamed to CODE, NUM, NAME, CTYPE and ORGEDRPOU, plus
        /// the signature type name. filter is written in the renamed columns: ORGEDRPOU and NUM are
        /// mapped back to EDRPOU and DRFO, and every occurrence of those letters in the text is
        /// replaced. Only certificates valid today are returned.
        /// </summary>
        public DataTable GetSprCERTIFbyParam(string filter)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT c.CODE, " +
                "c.DRFO as NUM, " +
                "c.ISNAME as NAME, " +
                "c.SIGNLEVEL as CTYPE, " +
                "hb.NAME as CTYPENAME, " +
                "c.EDRPOU as ORGEDRPOU, " +
                "c.SN, c.SERIAL, c.DTFROM, c.DTEND " +
                "FROM CERTIF c " +
                "LEFT JOIN HB_SIGNTYPE hb ON hb.NUM::int4 = c.SIGNLEVEL " +
                "{0}";
            StringBuilder sqlWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(filter))
                sqlWhere.Append("WHERE ");
            sqlWhere.Append(filter);
            sqlWhere.Replace("ORGEDRPOU", "EDRPOU");
            sqlWhere.Replace("NUM", "DRFO");
            // Example: an empty filter gives " WHERE DTFROM < :dt_start AND DTEND >= :dt_end ".
            // The filter NUM = '1' gives "WHERE DRFO = '1' AND DTFROM < ...".
            sqlWhere.Append(sqlWhere.Length == 0 ? " WHERE " : " AND ");
            sqlWhere.Append("DTFROM < :dt_start AND DTEND >= :dt_end ");

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(String.Format(sql, sqlWhere.ToString()), connect))
                {
                    // Using tomorrow as the start bound lets a certificate that begins at any time
                    // today count as valid, and the end bound keeps those still valid today.
                    cmd.Parameters.AddWithValue("dt_start", DateTime.Today.AddDays(1));
                    cmd.Parameters.AddWithValue("dt_end", DateTime.Today);
                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the rows of dictName that match every key/value pair in param, joined with AND,
        /// each value bound as p1, p2, ... in enumeration order. Keys are column names and go into
        /// the SQL as given.
        /// </summary>
        public DataTable GetRecordDirectByParams(string dictName, Dictionary<string, object> param)
        {
            if (param.Count == 0) return null; //нужны параметры При пустых параметрах может класться запрос
            DataTable dt = new DataTable(dictName);

            using (NpgsqlConnection connect = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    cmd.Connection = connect;
                    int i = 1;
                    StringBuilder sqlWhere = new StringBuilder();
                    foreach (KeyValuePair<string, object> kvp in param)
                    {
                        if (sqlWhere.Length != 0)
                            sqlWhere.Append(" AND ");
                        sqlWhere.Append(kvp.Key);
                        sqlWhere.Append(" = :p");
                        sqlWhere.Append(i);
                        cmd.Parameters.AddWithValue("p" + i, kvp.Value);
                        i++;
                    }
                    cmd.CommandText = "select * from " + dictName.ToUpper() + " where " + sqlWhere;
                    using (NpgsqlDataReader dr = cmd.ExecuteReader(CommandBehavior.Default))
                    {
                        dt.Load(dr);
                    }
                }
            }
            return dt.Rows.Count > 0 ? dt : null; //если ничего не найдено, то возвращается null
        }

        /// <summary>
        /// Returns the colName value of one row whose colFilter equals valFilter. ExecuteScalar
        /// gives null when no row matches and DBNull when the value is NULL.
        /// </summary>
        public object GetSprVal(string tableName, string colName, string colFilter, object valFilter)
        {
            object val = null;
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT {colName} FROM {tableName} WHERE {colFilter} = :{colFilter} limit 1 ";
                    cmd.Parameters.AddWithValue(colFilter, valFilter);
                    val = cmd.ExecuteScalar();
                }
            }
            return val;
        }

        /// <summary>
        /// Sends dt's pending changes to the table named by dt.TableName, through the adapter
        /// DBConnect builds for it. DataAdapter.Update applies each row by its RowState. Returns
        /// true whenever Update does not throw.
        /// </summary>
        public bool LoadSpr(DataTable dt)
        {
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlDataAdapter da = DBConnect.GetDataAdpter(con, dt.TableName))
                {
                    da.Update(dt);
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the catalog for a column in a table of that name, in any schema the view shows.
        /// Both names are lower-cased because PostgreSQL stores unquoted identifiers in lower case.
        /// </summary>
        public bool IsColumnExsit(string tblName, string colName)
        {
            bool res = false;
            using (NpgsqlConnection con = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(@"SELECT 1
                            FROM information_schema.columns 
                            WHERE table_name = :TBLNAME
                                AND column_name = :FLDNAME", con))
                {
                    cmd.Parameters.AddWithValue("TBLNAME", tblName.ToLower());
                    cmd.Parameters.AddWithValue("FLDNAME", colName.ToLower());
                    object _res = cmd.ExecuteScalar();
                    res = _res != null && _res != DBNull.Value;
                }
            }
            return res;
        }
    }
}
