/*
 * Copies the rows of one firm from the input database into the output database, one table at a
 * time, using the column mapping held in an XmlTable built from xDoc for the given table number.
 * Each method selects the mapped input fields where FIRM equals the old code. It then walks every
 * column of every row and turns each value into a DbParameter named after its output field. A
 * value can be copied as is, replaced by the new firm code, remapped through dictPerson,
 * dictZrpVO, dictGraphic or dictZrpFond, or replaced by a code looked up in a linked output table.
 * The finished parameter list is written by InsertRowCommand, while protocol, TableHeaderInfo and
 * TableBottomInfo report progress. Every method overwrites the shared xTable field and reuses the
 * one parameter list per row, so calls run one after another and never overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace PayPublishedObjects.Import
{
    partial class ImportBzUtils : IDisposable
    {
        /// <summary>
        /// Перенос физических адресов.
        /// </summary>
        public void ImportPhysAddr(string tableNum, long oldEdrpou, long newEdrpou)
        {
            // Parameters of the row being built. The list is cleared after each input row, and in
            // the address import it is also trimmed after each address set.
            List<DbParameter> list = new List<DbParameter>();

            // Replaces the shared xTable, so every later GetFieldBy and GetFieldsBy call in this
            // method reads the mapping of tableNum.
            xTable = new XmlTable(tableNum, xDoc);

            DataTable table = new DataTable();

            string strQuery = "";

            // All input fields of the mapping, including the first address set, whose field names
            // carry the digit 1.
            string strFldIn = xTable.GetFieldsBy("fld_in");
            // The address-part fields are listed again with every '1' turned into '2' and then
            // '3'. A list such as A1,B1 becomes A2,B2 and A3,B3, so one input row returns up to
            // three address sets side by side.
            string strFldIn2 =
                xTable.GetFieldsBy("fld_in", "modif_in", "addrpart").Replace('1', '2');
            string strFldIn3 =
                xTable.GetFieldsBy("fld_in", "modif_in", "addrpart").Replace('1', '3');

            strQuery = "Select " + strFldIn + "," + strFldIn2 + "," + strFldIn3;
            strQuery = strQuery + " From " + xTable.nameIn;
            strQuery = strQuery + " Where \"FIRM\" = " + oldEdrpou.ToString();

            // When the select returns no rows, the method leaves before any header, progress or
            // footer is written.
            if (SelectToTable(strQuery, table, inConn) <= 0)
            {
                return;
            }

            int rows = table.Rows.Count;
            int i = 0;
            protocol.SetMaxProgress(rows);

            // Header output comes only after the select has found rows, so an empty source table
            // leaves no trace in the protocol.
            TableHeaderInfo(xTable.nameOut, xTable.name);


            #region Создаем массив имен для полей-заглушек.
            // The mapping entry whose fld_in is FNill holds, in its fld_out, a comma-separated
            // list of output names. The stub columns of the select take these names in the order
            // they appear.
            string tmpNill = xTable.GetFieldBy("fld_out", "fld_in", FNill);

            List<string> nillCols = new List<string>();
            foreach (string s in tmpNill.Split(','))
            {
                nillCols.Add(s);
            }
            #endregion

            foreach (DataRow itemRow in table.Rows)
            {
                #region Накладываем входящие данные на выходящую таблицу.

                // The stub counter starts from -1 for each row and again after each address set.
                // Each set therefore reuses the same stub names from the start of the list.
                int nill = -1;
                // Number of the address set being built (1, 2 or 3). It is written into the "type"
                // field and picks the input column of the same set for st_cat and b_ltr.
                int numType = 1;
                foreach (DataColumn c in table.Columns)
                {
                    string outputFieldName = "";

                    string inputFieldName = "";
                    inputFieldName = c.Caption;

                    //Если это поле-заглушка из файла переноса
                    if (inputFieldName.Contains(FNill))
                    {
                        // The n-th stub column of the current set takes the n-th name from
                        // nillCols. If a set has more stub columns than listed names, the index
                        // runs past the list.
                        nill++;
                        outputFieldName = nillCols[nill];
                    }
                    else
                    {
                        // Columns of sets 2 and 3 are mapped through their set-1 name. If
                        // GetDigits returns "2" for a column X2, the name becomes X1, and the
                        // set-1 mapping entry gives the output field.
                        string tmp = GetDigits(inputFieldName);
                        if (!string.IsNullOrEmpty(tmp))
                            inputFieldName = inputFieldName.Replace(tmp, "1");
                        // Имя поля, куда положим значение
                        outputFieldName = xTable.GetFieldBy("fld_out", "fld_in", inputFieldName);
                    }

                    if (inputFieldName == FFirm) // EDRPOU = FIRM
                    {
                        // The firm column is never copied. It always carries the new firm code.
                        list.Add(NewCommandParameter(outputFieldName, newEdrpou));
                    }
                    else if (!string.IsNullOrEmpty(
                        xTable.GetFieldBy("modif_out", "fld_out", outputFieldName)))
                    {
                        if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) ==
                            "compare_tab")
                        {
                            // The primary-key field read here is never used afterwards.
                            string oldFldPKey = xTable.GetFieldBy("fld_in", "flag_in", "prkey");
                            int newTabNum = 0;
                            // Linear search for the person whose old TabNum equals the input
                            // value. The dictionary key of that entry becomes the new tab number,
                            // or 0 when no person matches.
                            foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                            {
                                PersonMap per = (PersonMap)p.Value;

                                // Indexing table.Rows by the position of itemRow returns itemRow
                                // itself, so this reads the current row.
                                if (per.TabNum == Convert.ToInt32(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][inputFieldName]))
                                {
                                    newTabNum = p.Key;
                                    break;
                                }
                            }
                            list.Add(NewCommandParameter(outputFieldName, newTabNum));
                        }
                    }

                    #region Если не требуется модификация
                    // Only output fields that carry a modif_in entry go further. Any other column
                    // adds a parameter only through the FIRM or compare_tab branches above;
                    // otherwise it is skipped here.
                    if (string.IsNullOrEmpty(xTable.GetFieldBy("modif_in", "fld_out", outputFieldName)))
                    {
                        continue;
                    }

                    // Поиск PK для ссылок
                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("link_tab_out", "fld_out",
                        outputFieldName)))
                    {
                        #region Создаем параметры для реализации ссылок.
                        // Link fields with a modif_out rule are address-name lookups. Link fields
                        // without one are resolved by a plain key lookup in the else branch.
                        if (
                            !string.IsNullOrEmpty(
                                xTable.GetFieldBy("modif_out", "fld_out", outputFieldName)))
                        {
                            object keyValue;
                            object par = null;

                            if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) == "st_name")
                            {

                                if (!string.IsNullOrEmpty(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c].ToString()))
                                {
                                    string tableName = xTable.GetFieldBy("link_tab_out",
                                    "fld_out", outputFieldName);
                                    string linkField = xTable.GetFieldBy("link_fld_out",
                                        "fld_out", outputFieldName);

                                    string s = table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c].ToString();
                                    // Takes the prefix up to and including the first '.'. For "X.
                                    // Y" this is "X.". When there is no dot, IndexOf gives -1,
                                    // Substring(0, 0) gives "", and the field is sent as null.
                                    string number = s.ToString().Substring(0, s.IndexOf('.') + 1);

                                    if (!string.IsNullOrEmpty(number))
                                    {
                                        // Every occurrence of the prefix is removed, so "X. Y"
                                        // leaves " Y" with its leading space. That text is matched
                                        // against the uppercased link field and returns the FCode
                                        // of the linked record.
                                        keyValue = s.Replace(number, "");

                                        par = GetFieldValue(FCode, " upper(" + linkField + ")",
                                            keyValue.ToString().ToUpper(), tableName);
                                    }
                                    else
                                    {
                                        par = null;
                                    }
                                }
                                else
                                {
                                    par = null;
                                }

                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) == "st_cat")
                            {
                                // Depends on the st_name parameter of the current set already
                                // being in the list, so the st_name column has to come before the
                                // st_cat column. A DBNull name leaves the category null as well.
                                if (list.Find(p => p.ParameterName == xTable.GetFieldBy("fld_out", "modif_out", "st_name")).Value == DBNull.Value)
                                {
                                    par = null;
                                }
                                else
                                {
                                    string tableName = xTable.GetFieldBy("link_tab_out",
                                    "fld_out", outputFieldName);
                                    string linkField = xTable.GetFieldBy("link_fld_out",
                                        "fld_out", outputFieldName);

                                    // Reads the st_name input column of the current set. With
                                    // numType 2, the set-1 field name has its "1" replaced by "2".
                                    string s = table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][xTable.GetFieldBy("fld_in", "modif_out", "st_name").Replace("1", numType.ToString())].ToString();

                                    // Only the prefix up to the first dot is looked up,
                                    // uppercased, in the linked table. It is matched without
                                    // removing anything from it.
                                    string number = s.ToString().Substring(0, s.IndexOf('.') + 1);

                                    par = GetFieldValue(FCode, " upper(" + linkField + ")",
                                        number.ToString().ToUpper(), tableName);
                                }
                            }

                            // The parameter is added even when no lookup was made, in which case
                            // par is still null.
                            list.Add(NewCommandParameter(outputFieldName, par));
                            // Модификации для ссылки не требуются.
                            // Переходим к следующему полю
                            continue;
                        }
                        else
                        {
                            string tableName = xTable.GetFieldBy("link_tab_out",
                                "fld_out", outputFieldName);
                            string linkField = xTable.GetFieldBy("link_fld_out",
                                "fld_out", outputFieldName);
                            object keyValue = table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c];

                            object value = null;
                            // For fields typed "str", both sides of the comparison are uppercased,
                            // so the match ignores letter case. Other types are matched on the raw
                            // input value.
                            if (!string.IsNullOrEmpty(
                                xTable.GetFieldBy("type", "fld_out", outputFieldName))
                                && xTable.GetFieldBy("type", "fld_out", outputFieldName) == "str")
                                value = GetFieldValue(FCode, " upper(" + linkField + ")",
                                    keyValue.ToString().ToUpper(), tableName);
                            else
                                value = GetFieldValue(FCode, linkField, keyValue, tableName);

                            list.Add(NewCommandParameter(outputFieldName, value));
                            continue;
                        }
                        #endregion
                    }
                    else if (!string.IsNullOrEmpty(
                        xTable.GetFieldBy("modif_out", "fld_out", outputFieldName)))
                    {
                        #region Если требуется модификация
                        if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) == "b_num")
                        {
                            // The whole house-number value is read, and only the digits that
                            // GetDigits returns are kept. An empty result is sent as null.
                            string number = table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c].ToString();
                            string num = GetDigits(number);
                            if (string.IsNullOrEmpty(num))
                                num = null;

                            list.Add(NewCommandParameter(outputFieldName, num));
                            continue;
                        }
                        else if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) == "b_ltr")
                        {
                            // The letter part is taken from the b_num input column of the current
                            // set, not from column c.
                            string number = table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][xTable.GetFieldBy("fld_in", "modif_out", "b_num").Replace("1", numType.ToString())].ToString();
                            if (string.IsNullOrEmpty(number))
                            {
                                list.Add(NewCommandParameter(outputFieldName, null));
                            }
                            else
                            {
                                string num = GetDigits(number);
                                string ltr;
                                if (!string.IsNullOrEmpty(num))
                                {
                                    // Removes the digits, so if GetDigits returns "12" for "12A",
                                    // the letter part is "A". A value with no digits, or with
                                    // nothing but digits, gives null.
                                    ltr = number.Replace(num, "");
                                    if (string.IsNullOrEmpty(ltr))
                                        ltr = null;
                                }
                                else
                                    ltr = null;
                                list.Add(NewCommandParameter(outputFieldName, ltr));
                            }
                            continue;
                        }
                        else if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) == "type")
                        {
                            // The type column closes one address set. Its value is the set number,
                            // and reaching it triggers the insert for that set.
                            list.Add(NewCommandParameter(outputFieldName, numType));

                            int notNull = 0;
                            // Counts the parameters that are not null, not DBNull, not empty and
                            // not zero. A value that Convert.ToInt32 cannot read, such as a street
                            // name, makes the conversion throw and is counted in the catch. The
                            // count includes the two leading parameters and the type value itself.
                            foreach (DbParameter parameter in list)
                            {
                                if ((parameter.Value != null)
                                    && (parameter.Value != DBNull.Value)
                                    && (!string.IsNullOrEmpty(Convert.ToString(parameter.Value))))
                                {
                                    try
                                    {
                                        if (Convert.ToInt32(parameter.Value) != 0)
                                            notNull++;
                                    }
                                    catch (Exception e)
                                    {
                                        notNull++;
                                    }
                                }
                            }

                            // The set is inserted only when more than two parameters count as
                            // filled, so i counts inserted address sets, not input rows.
                            if (notNull > 2)
                            {
                                InsertRowCommand(xTable.nameOut, list);
                                i++;
                            }
                            // Keeps the first two parameters, which were built from the leading
                            // columns of the row, for the next set. The list must therefore hold
                            // at least two entries when a type column is reached.
                            list.RemoveRange(2, list.Count - 2);
                            numType++;
                            nill = -1;
                        }
                        continue;
                        #endregion
                    }
                    #endregion
                    else
                    {
                        list.Add(NewCommandParameter(outputFieldName, table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c]));
                        continue;
                    }
                }
                #endregion

                // Parameters added after the last type column are discarded here without being
                // inserted. The progress bar still moves by one per input row.
                if (list.Count != 0)
                {
                    list.Clear();
                    protocol.PerfomStep();
                }
            }

            // Reports the number of source rows against the number of address sets that were
            // inserted.
            TableBottomInfo(rows, i);
            table.Dispose();
        }


        /// <summary>
        /// Перенос стажа и льгот лицевых счетов.
        /// </summary>
        public void ImportLicSeniorAndPilgi(string tableNum, long oldEdrpou, long newEdrpou, bool useFirmCode)
        {
            List<DbParameter> list = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);

            DataTable table = new DataTable();

            string strQuery = "";

            strQuery = "Select " + xTable.GetFieldsBy("fld_in");
            strQuery = strQuery + " From " + xTable.nameIn;
            strQuery = strQuery + " Where \"FIRM\" = " + oldEdrpou.ToString();

            if (SelectToTable(strQuery, table, inConn) <= 0)
            {
                return;
            }

            // Holds the DT_BEG value from the last link lookup made without useFirmCode. It lives
            // outside the row loop, so it carries over into later rows until the oldPilgi2003 rule
            // clears it.
            object oldPilgy2003 = null;

            int rows = table.Rows.Count;
            int i = 0;
            protocol.SetMaxProgress(rows);

            TableHeaderInfo(xTable.nameOut, xTable.name);

            foreach (DataRow itemRow in table.Rows)
            {
                #region Накладываем входящие данные на выходящую таблицу.
                foreach (DataColumn c in table.Columns)
                {
                    string strNewName = "";

                    string oldCaption = "";
                    oldCaption = c.Caption;
                    strNewName = xTable.GetFieldBy("fld_out", "fld_in",
                        oldCaption);

                    // Output fields with a modif_out rule other than the two handled below add no
                    // parameter, so they are left out of the insert.
                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out",
                        "fld_out", strNewName)))
                    {
                        #region Если требуется модификация
                        if (xTable.GetFieldBy("modif_out", "fld_out", strNewName) == "compare_tab")
                        {
                            int newTabNum = 0;
                            foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                            {
                                PersonMap per = (PersonMap)p.Value;

                                // Tab numbers are matched on the old TabNum, and the dictionary
                                // key of that entry is written. A value with no match is written
                                // as 0.
                                if (per.TabNum == Convert.ToInt32(itemRow[oldCaption]))
                                {
                                    newTabNum = p.Key;
                                    break;
                                }
                            }
                            list.Add(NewCommandParameter(strNewName, newTabNum));
                        }
                        else if (xTable.GetFieldBy("modif_out", "fld_out", strNewName) == "oldPilgi2003")
                        {
                            // The link column must come before this one, because it sets
                            // oldPilgy2003. While that value is still null,
                            // Convert.ToDateTime(null) yields DateTime.MinValue, so nothing
                            // matches. Both date strings are parsed with the current culture.
                            if ((oldPilgy2003 != DBNull.Value) && (Convert.ToDateTime(oldPilgy2003) == Convert.ToDateTime("1.1.2001")))
                            {
                                list.Add(NewCommandParameter(strNewName, Convert.ToDateTime("1.1.2004")));
                                // Cleared only after a replacement, so a later row can use it
                                // again only if a new link lookup sets it.
                                oldPilgy2003 = null;
                            }
                            else
                            {
                                list.Add(NewCommandParameter(strNewName, itemRow[c]));
                            }
                        }
                        #endregion
                    }
                    else if (!string.IsNullOrEmpty(xTable.GetFieldBy("link_tab_out", "fld_out", strNewName)))
                    {
                        #region Установка ссылок
                        string tableName = xTable.GetFieldBy("link_tab_out", "fld_out", strNewName);
                        string linkField = xTable.GetFieldBy("link_fld_out", "fld_out", strNewName);
                        object keyValue = itemRow[c];

                        object value = null;
                        // With useFirmCode, the six-argument GetFieldValue also receives FFirm and
                        // newEdrpou. That branch leaves oldPilgy2003 untouched.
                        if (useFirmCode)
                        {
                            value = GetFieldValue(FCode, FFirm, newEdrpou, linkField, keyValue, tableName);
                        }
                        else
                        {
                            value = GetFieldValue(FCode, linkField, keyValue, tableName);
                            // A second lookup on the same key and table reads DT_BEG, which the
                            // oldPilgi2003 rule later in the row depends on.
                            oldPilgy2003 = GetFieldValue("DT_BEG", linkField, keyValue, tableName);
                        }

                        list.Add(NewCommandParameter(strNewName, value));
                        #endregion
                    }
                    else
                    {
                        list.Add(NewCommandParameter(strNewName, itemRow[c]));
                    }
                }
                #endregion

                // One input row gives one inserted row, as long as at least one column produced a
                // parameter.
                if (list.Count != 0)
                {
                    #region Вставка в БД
                    InsertRowCommand(xTable.nameOut, list);
                    i++;
                    list.Clear();
                    protocol.PerfomStep();
                    #endregion
                }
            }

            TableBottomInfo(rows, i);
            table.Dispose();
        }

        public void ImportLicChargeAndDeducate(string tableNum, long oldEdrpou, long newEdrpou)
        {
            List<DbParameter> list = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);

            DataTable table = new DataTable();

            string strQuery = "";

            strQuery = "Select " + xTable.GetFieldsBy("fld_in");
            strQuery = strQuery + " From " + xTable.nameIn;
            strQuery = strQuery + " Where \"FIRM\" = " + oldEdrpou.ToString();

            if (SelectToTable(strQuery, table, inConn) <= 0)
            {
                return;
            }


            int rows = table.Rows.Count;
            int i = 0;
            protocol.SetMaxProgress(rows);

            TableHeaderInfo(xTable.nameOut, xTable.name);

            foreach (DataRow itemRow in table.Rows)
            {
                #region Накладываем входящие данные на выходящую таблицу.
                foreach (DataColumn c in table.Columns)
                {
                    string outputFieldName = "";

                    string caption = "";
                    caption = c.Caption;
                    outputFieldName = xTable.GetFieldBy("fld_out", "fld_in",
                        caption);

                    // Output fields whose modif_out value matches no case below, and that are not
                    // marked "invert", add no parameter.
                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", outputFieldName)))
                    {
                        #region Если требуется модификация
                        switch (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName))
                        {
                            case "dictPers":
                                {
                                    int newTabNum = 0;
                                    // Linear search for the person with this old TabNum. The key
                                    // of the matching entry becomes the new tab number, or 0 when
                                    // none matches.
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == Convert.ToInt32(itemRow[c]))
                                        {
                                            newTabNum = p.Key;
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newTabNum));
                                }
                                break;
                            case "dictVO":
                                {
                                    int newKey = 0;
                                    // The input value is matched against the dictionary key, and
                                    // the NewCode of that entry is written. An unknown code gives
                                    // 0.
                                    foreach (KeyValuePair<int, VoMap> p in dictZrpVO)
                                    {
                                        if (p.Key == Convert.ToInt32(itemRow[c]))
                                        {
                                            VoMap per = (VoMap)p.Value;
                                            newKey = Convert.ToInt32(per.NewCode);
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newKey));
                                }
                                break;
                            case "dictGraph":
                                {
                                    int newKey = 0;
                                    // An empty schedule column becomes 0 without searching.
                                    if ((itemRow[c] == null) || (itemRow[c] == DBNull.Value))
                                    {
                                        newKey = 0;
                                    }
                                    else
                                    {
                                        foreach (KeyValuePair<int, GraphicMap> p in dictGraphic)
                                        {
                                            GraphicMap g = (GraphicMap)p.Value;
                                            // Matches on the Num stored in each GraphicMap rather
                                            // than on the dictionary key, and writes its NewCode.
                                            // When nothing matches, the value stays 0.
                                            if (g.Num == Convert.ToInt32(itemRow[c]))
                                            {
                                                g = (GraphicMap)p.Value;
                                                newKey = Convert.ToInt32(g.NewCode);
                                                break;
                                            }
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newKey));
                                }
                                break;
                            default:
                                // The invert rule is looked up by input field name, unlike the
                                // switch, which uses the output field. 0 becomes 1 and 1 becomes
                                // 0, while null becomes DBNull. Any other non-null value adds no
                                // parameter, so the field is left out of the insert.
                                if (xTable.GetFieldBy("modif_out", "fld_in", caption) == "invert")
                                {
                                    if ((itemRow[caption] != null) && (itemRow[caption] != DBNull.Value))
                                    {
                                        if (Convert.ToInt32(itemRow[caption]) == 0)
                                        {
                                            list.Add(NewCommandParameter(outputFieldName, 1));
                                        }
                                        else if (Convert.ToInt32(itemRow[caption]) == 1)
                                        {
                                            list.Add(NewCommandParameter(outputFieldName, 0));
                                        }
                                    }
                                    else
                                        list.Add(NewCommandParameter(outputFieldName, DBNull.Value));
                                }
                                break;
                        }
                        #endregion
                    }
                    else if (!string.IsNullOrEmpty(xTable.GetFieldBy("alt", "fld_out", outputFieldName)))
                    {
                        list.Add(NewCommandParameter(outputFieldName, Int32.Parse(xTable.GetFieldBy("alt", "fld_out", outputFieldName))));
                    }
                    else
                    {
                        list.Add(NewCommandParameter(outputFieldName, itemRow[c]));
                    }
                }
                #endregion

                if (list.Count != 0)
                {
                    #region Вставка в БД
                    InsertRowCommand(xTable.nameOut, list);
                    i++;
                    list.Clear();
                    protocol.PerfomStep();
                    #endregion
                }
            }

            TableBottomInfo(rows, i);
            table.Dispose();
        }


        public void ImportLicPriceAndFond(string tableNum, long oldEdrpou,
            long newEdrpou)
        {
            List<DbParameter> list = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);

            DataTable table = new DataTable();

            string strQuery = "";

            strQuery = "Select " + xTable.GetFieldsBy("fld_in");
            strQuery = strQuery + " From " + xTable.nameIn;
            strQuery = strQuery + " Where \"FIRM\" = " + oldEdrpou.ToString();

            // As in the other imports, an empty select leaves before the protocol header is
            // written.
            if (SelectToTable(strQuery, table, inConn) <= 0)
            {
                return;
            }

            int rows = table.Rows.Count;
            int i = 0;

            protocol.SetMaxProgress(rows);

            TableHeaderInfo(xTable.nameOut, xTable.name);

            foreach (DataRow itemRow in table.Rows)
            {
                foreach (DataColumn c in table.Columns)
                {
                    string outputFieldName = "";

                    string caption = "";
                    caption = c.Caption;
                    outputFieldName = xTable.GetFieldBy("fld_out", "fld_in",
                        caption);

                    // Values of modif_out other than dictPers and dictFond add no parameter, so
                    // those fields are not inserted.
                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", outputFieldName)))
                    {
                        switch (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName))
                        {
                            case "dictPers":
                                {
                                    int newTabNum = 0;
                                    // Old tab number to new one by scanning dictPerson for a
                                    // matching TabNum. No match gives 0.
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == Convert.ToInt32(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][caption]))
                                        {
                                            newTabNum = p.Key;
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newTabNum));
                                }
                                break;
                            case "dictFond":
                                {
                                    int newKey;
                                    // Fund codes go through a direct dictionary lookup, and a code
                                    // missing from dictZrpFond becomes 0.
                                    if (!dictZrpFond.TryGetValue(Convert.ToInt32(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][caption]), out newKey))
                                        newKey = 0;
                                    list.Add(NewCommandParameter(outputFieldName, newKey));
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                        list.Add(NewCommandParameter(outputFieldName, table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c]));
                }

                if (list.Count != 0)
                {
                    #region Вставка в БД
                    InsertRowCommand(xTable.nameOut, list);
                    i++;
                    list.Clear();
                    protocol.PerfomStep();
                    #endregion
                }
            }
            TableBottomInfo(rows, i);
            table.Dispose();
        }

        public void ImportLicHistory(string tableNum, long oldEdrpou,
                       long newEdrpou)
        {
            List<DbParameter> list = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);

            DataTable table = new DataTable();

            string strQuery = "";

            strQuery = "Select " + xTable.GetFieldsBy("fld_in");
            strQuery = strQuery + " From " + xTable.nameIn;
            strQuery = strQuery + " Where \"FIRM\" = " + oldEdrpou.ToString();

            if (SelectToTable(strQuery, table, inConn) <= 0)
            {
                return;
            }

            int rows = table.Rows.Count;
            int i = 0;
            protocol.SetMaxProgress(rows);

            TableHeaderInfo(xTable.nameOut, xTable.name);

            // Reset at the start of each row, so a row with no dictPers match finds no person
            // for the dependent fields.
            long tabNum = 0;

            #region Создаем массив имен для полей-заглушек.
            // The same stub-column scheme as in the address import: the fld_out of the FNill entry
            // lists the output names for the stub columns in order.
            string tmpNill = xTable.GetFieldBy("fld_out", "fld_in", FNill);

            List<string> nillCols = new List<string>();
            foreach (string s in tmpNill.Split(','))
            {
                nillCols.Add(s);
            }
            #endregion

            foreach (DataRow itemRow in table.Rows)
            {
                // The stub counter restarts for each row, so the first stub column of every row
                // takes the first name.
                int nill = -1;
                tabNum = 0;

                foreach (DataColumn c in table.Columns)
                {
                    string outputFieldName = "";

                    string inputFieldName = "";
                    inputFieldName = c.Caption;

                    //Если это поле-заглушка из файла переноса
                    if (c.Caption.Contains(FNill))
                    {
                        nill++;
                        outputFieldName = nillCols[nill];
                    }
                    else
                    {
                        outputFieldName = xTable.GetFieldBy("fld_out", "fld_in", inputFieldName);
                    }

                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", outputFieldName)))
                    {
                        switch (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName))
                        {
                            // Besides the new tab number, this case records the matched person's
                            // old TabNum in tabNum for the dictPers* cases later in the row. It
                            // also adds the original input value as a second parameter, named
                            // after the input field.
                            case "dictPers":
                                {
                                    int newTabNum = 0;
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == Convert.ToInt32(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][inputFieldName]))
                                        {
                                            newTabNum = p.Key;
                                            per = (PersonMap)p.Value;
                                            tabNum = per.TabNum;
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newTabNum));
                                    list.Add(NewCommandParameter(inputFieldName, table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][inputFieldName]));
                                }
                                break;
                            // Uses the person found by dictPers earlier in the same row, so that
                            // column must come before this one. A DtBeg equal to
                            // DateTime.MinValue, or no person found, is written as DBNull.
                            case "dictPersAdd":
                                {
                                    DateTime date = DateTime.MinValue;
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == tabNum)
                                        {
                                            per = (PersonMap)p.Value;
                                            date = per.DtBeg;
                                            break;
                                        }
                                    }
                                    if (date != DateTime.MinValue)
                                        list.Add(NewCommandParameter(outputFieldName, date));
                                    else
                                        list.Add(NewCommandParameter(outputFieldName, DBNull.Value));
                                }
                                break;
                            // Same person lookup as dictPersAdd, but it writes DtEnd. A missing
                            // person or a MinValue date becomes DBNull.
                            case "dictPersEnd":
                                {
                                    DateTime date = DateTime.MinValue;
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == tabNum)
                                        {
                                            per = (PersonMap)p.Value;
                                            date = per.DtEnd;
                                            break;
                                        }
                                    }
                                    if (date != DateTime.MinValue)
                                        list.Add(NewCommandParameter(outputFieldName, date));
                                    else
                                        list.Add(NewCommandParameter(outputFieldName, DBNull.Value));
                                }
                                break;
                            // Writes the PersEdrpou of the person found earlier in the row, or
                            // null when no person matches tabNum.
                            case "dictPersEDRPOU":
                                {
                                    string edrpou = null;
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == tabNum)
                                        {
                                            per = (PersonMap)p.Value;
                                            edrpou = per.PersEdrpou;
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, edrpou));
                                }
                                break;
                            // Behaves exactly like dictPersEDRPOU and writes the same PersEdrpou
                            // value.
                            case "EDRPOU":
                                {
                                    string edrpou = null;
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == tabNum)
                                        {
                                            per = (PersonMap)p.Value;
                                            edrpou = per.PersEdrpou;
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, edrpou));
                                }
                                break;
                            case "dictPersSex":
                                {
                                    // -1 marks that no person was found, and it is written as
                                    // DBNull. Any Sex value found is written unchanged.
                                    int sex = -1;
                                    foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                    {
                                        PersonMap per = (PersonMap)p.Value;

                                        if (per.TabNum == tabNum)
                                        {
                                            per = (PersonMap)p.Value;
                                            sex = per.Sex;
                                            break;
                                        }
                                    }
                                    if (sex == -1)
                                        list.Add(NewCommandParameter(outputFieldName, DBNull.Value));
                                    else
                                        list.Add(NewCommandParameter(outputFieldName, sex));
                                }
                                break;
                            // Turns the code into a flag: 1 when the value equals 804, 0 for any
                            // other number, and DBNull when the value is empty.
                            case "804":
                                if ((itemRow[c] != null) && (itemRow[c] != DBNull.Value))
                                {
                                    if (Convert.ToInt32(itemRow[c]) == 804)
                                    {
                                        list.Add(NewCommandParameter(outputFieldName, 1));
                                    }
                                    else
                                    {
                                        list.Add(NewCommandParameter(outputFieldName, 0));
                                    }
                                }
                                else
                                    list.Add(NewCommandParameter(outputFieldName, DBNull.Value));
                                break;
                            // Empty values and zero both become 1, while any other value is kept.
                            case "notNull_Set_1":
                                if ((itemRow[c] != null) && (itemRow[c] != DBNull.Value))
                                {
                                    if (Convert.ToInt32(itemRow[c]) == 0)
                                    {
                                        list.Add(NewCommandParameter(outputFieldName, 1));
                                    }
                                    else
                                    {
                                        list.Add(NewCommandParameter(outputFieldName, itemRow[c]));
                                    }
                                }
                                else
                                    list.Add(NewCommandParameter(outputFieldName, 1));
                                break;
                            // The field is always written as DBNull, whatever the input holds.
                            case "NULL":
                                {
                                    list.Add(NewCommandParameter(outputFieldName, DBNull.Value));
                                }
                                break;
                            case "dictGraph":
                                {
                                    int newKey = 0;
                                    // Unlike the dictGraph case in ImportLicChargeAndDeducate,
                                    // this one matches the dictionary key, not GraphicMap.Num. The
                                    // NewCode of the match is written, or 0 when nothing matches.
                                    foreach (KeyValuePair<int, GraphicMap> p in dictGraphic)
                                    {
                                        if (p.Key == Convert.ToInt32(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][inputFieldName]))
                                        {
                                            GraphicMap per = (GraphicMap)p.Value;
                                            newKey = Convert.ToInt32(per.NewCode);
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newKey));
                                }
                                break;
                            case "dictVO":
                                {
                                    int newKey = 0;
                                    foreach (KeyValuePair<int, VoMap> p in dictZrpVO)
                                    {
                                        if (p.Key == Convert.ToInt32(table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][inputFieldName]))
                                        {
                                            VoMap per = (VoMap)p.Value;
                                            newKey = Convert.ToInt32(per.NewCode);
                                            break;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, newKey));
                                }
                                break;
                            // Stamps the field with the local time at the moment the row is built,
                            // so rows of one run can carry different times.
                            case "Now":
                                {
                                    list.Add(NewCommandParameter(outputFieldName, DateTime.Now));
                                }
                                break;
                            default:
                                // Any other modif_out value without a link table adds no
                                // parameter.
                                if (!string.IsNullOrEmpty(
                                    xTable.GetFieldBy("link_tab_out", "fld_out", outputFieldName)))
                                {
                                    #region Реализуем ссылки
                                    string tableName = xTable.GetFieldBy("link_tab_out",
                                                                "fld_out", outputFieldName);
                                    string linkField = xTable.GetFieldBy("link_fld_out",
                                        "fld_out", outputFieldName);
                                    string linkPKey = xTable.GetFieldBy("link_pk_out",
                                        "fld_out", outputFieldName);

                                    object keyValue = table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c];

                                    object value = null;
                                    // "withORG" lookups also pass linkPKey and newEdrpou, so the
                                    // linked record is looked up together with the new firm code.
                                    // Both paths write 0 when nothing is found.
                                    if (xTable.GetFieldBy("modif_out", "fld_out", outputFieldName) == "withORG")
                                    {
                                        value = GetFieldValue(FCode, linkPKey, newEdrpou, linkField, keyValue, tableName);

                                        if (value == null || value == DBNull.Value)
                                        {
                                            value = 0;
                                        }
                                    }
                                    else
                                    {
                                        value = GetFieldValue(FCode, linkField, keyValue, tableName);

                                        if (value == null || value == DBNull.Value)
                                        {
                                            value = 0;
                                        }
                                    }
                                    list.Add(NewCommandParameter(outputFieldName, value));
                                    #endregion
                                }
                                break;
                        }
                        // Every field with a modif_out rule stops here, so the FIRM, alt and
                        // plain-copy branches below never see it.
                        continue;
                    }
                    else if (inputFieldName == FFirm) // EDRPOU = FIRM
                    {
                        list.Add(NewCommandParameter(outputFieldName, newEdrpou));
                    }
                    else if (!string.IsNullOrEmpty(
                        xTable.GetFieldBy("alt", "fld_out", outputFieldName)))
                    {
                        // A constant integer from the mapping replaces the input value.
                        // Convert.ToInt32 on that text throws if it is not an integer.
                        list.Add(NewCommandParameter(outputFieldName, Convert.ToInt32(xTable.GetFieldBy("alt", "fld_out", outputFieldName))));
                    }
                    else
                    {
                        list.Add(NewCommandParameter(outputFieldName, table.Rows[itemRow.Table.Rows.IndexOf(itemRow)][c]));
                    }
                }
                #region Вставка в БД
                if (list.Count != 0)
                {
                    InsertRowCommand(xTable.nameOut, list);

                    i++;
                    list.Clear();

                    protocol.PerfomStep();
                }
                #endregion
            }

            TableBottomInfo(rows, i);
            table.Dispose();
        }


        public void ImportCalcFund(string tableNum, long oldEdrpou,
            long newEdrpou)
        {
            List<DbParameter> list = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);

            DataTable table = new DataTable();

            string strQuery = "";

            int count = 0;
            int i = 0;

            // Rows are read in pages of 5000 so that large fund tables are never loaded in one
            // select.
            int pageSize = 5000;

            // The total row count of the firm drives the progress bar and the end test of the
            // paging loop.
            strQuery = "Select Count(*) FROM " + xTable.nameIn + " WHERE \"FIRM\" = " + oldEdrpou.ToString();

            count = (int)GetFieldValue(strQuery, inConn);

            int rows = count;
            protocol.SetMaxProgress(rows);

            int pNewFrom = 1;
            int pTo = pageSize;
            TableHeaderInfo(xTable.nameOut, xTable.name);
            while (true)
            {
                strQuery = "";
                strQuery = "Select " + xTable.GetFieldsBy("fld_in");
                strQuery = strQuery + " From " + xTable.nameIn;
                strQuery = strQuery + " Where \"FIRM\" = " + oldEdrpou.ToString();
                // The ROWS m TO n clause takes 1-based inclusive positions, so the pages are rows
                // 1 to 5000, then 5001 to 10000, and so on.
                strQuery = strQuery + " rows " + pNewFrom.ToString() + " to " + pTo.ToString();

                if (SelectToTable(strQuery, table, inConn) <= 0)
                {
                    break;
                }

                foreach (DataRow row in table.Rows)
                {
                    // When ImportProcess turns false, the method returns at once. TableBottomInfo
                    // is not written and the table is not disposed.
                    if (!ImportProcess)
                    {
                        return;
                    }
                    foreach (DataColumn c in table.Columns)
                    {
                        string xmlColName = "";

                        string inputFieldName = "";
                        inputFieldName = c.Caption;
                        xmlColName = xTable.GetFieldBy("fld_out", "fld_in",
                            inputFieldName);

                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", xmlColName)))
                        {
                            switch (xTable.GetFieldBy("modif_out", "fld_out", xmlColName))
                            {
                                case "dictPers":
                                    {
                                        int newTabNum = 0;
                                        foreach (KeyValuePair<int, PersonMap> p in dictPerson)
                                        {
                                            PersonMap per = (PersonMap)p.Value;

                                            if (per.TabNum == Convert.ToInt32(row[inputFieldName]))
                                            {
                                                newTabNum = p.Key;
                                                break;
                                            }
                                        }
                                        list.Add(NewCommandParameter(xmlColName, newTabNum));
                                    }
                                    break;
                                case "dictFond":
                                    {
                                        int newKey;
                                        // A fund code missing from dictZrpFond is written as 0.
                                        if (!dictZrpFond.TryGetValue(Convert.ToInt32(row[inputFieldName]), out newKey))
                                            newKey = 0;
                                        
                                        list.Add(NewCommandParameter(xmlColName, newKey));
                                    }
                                    break;
                                default:
                                    // The month and year rules are looked up by input field name.
                                    // Both input columns map to the same output field and together
                                    // build one date.
                                    if (xTable.GetFieldBy("modif_out", "fld_in", inputFieldName) == "month")
                                    {
                                        // The month column adds a string such as "1.M": day 1,
                                        // then the month value.
                                        string month = "1" + "." + row[c].ToString();
                                        list.Add(NewCommandParameter(xmlColName, month));
                                    }
                                    else if (xTable.GetFieldBy("modif_out", "fld_in", inputFieldName) == "year")
                                    {
                                        // Finds the string added by the month column and appends
                                        // ".Y", so month M and year Y give "1.M.Y". The month
                                        // column must come before the year column, or Find returns
                                        // no parameter.
                                        string s = list.Find(p => p.ParameterName == xmlColName).Value.ToString();
                                        string ss = "." + row[c].ToString();
                                        string par = s + ss;

                                        // The year column adds no parameter of its own. It
                                        // replaces the month parameter's value with the date
                                        // parsed from "1.M.Y" using the current culture.
                                        list.Find(p => p.ParameterName == xmlColName).Value = Convert.ToDateTime(par);
                                    }
                                    break;
                            }
                        }
                        else
                            list.Add(NewCommandParameter(xmlColName, row[c]));
                    }

                    // Each source row is inserted once, and i counts the inserted rows across all
                    // pages.
                    if (list.Count != 0)
                    {
                        InsertRowCommand(xTable.nameOut, list);
                        i++;
                        list.Clear();
                        protocol.PerfomStep();
                    }
                }
                // Stops after the page that reaches the counted total; for example, with 12000
                // rows the pages end at 5000, 10000 and 15000, and the loop breaks after the
                // third. When count is an exact multiple of pageSize, one more select runs and
                // returns nothing, which ends the loop.
                if (count < pTo)
                    break;

                // Both page bounds move forward by one page size.
                pNewFrom = pNewFrom + pageSize;
                pTo = pTo + pageSize;

                // The rows of the finished page are removed before the next select fills the same
                // table.
                table.Clear();
            }

            // Reached only when the loop ends normally, and it reports the counted rows against
            // the rows inserted.
            TableBottomInfo(rows, i);
            table.Dispose();
        }
    }
}
