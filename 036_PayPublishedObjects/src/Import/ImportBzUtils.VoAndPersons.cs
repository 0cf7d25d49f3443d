/*
 * Copies payment types (ВО), their calculation methods and parameters, and employee records with
 * their accounts from an old payroll database, read over inConn, into the new one. The field
 * mappings come from an XML table description (XmlTable over xDoc). Each import selects source
 * rows, turns every column into a named DbParameter according to mapping attributes such as
 * fld_in, fld_out, alt, modif, modif_in, modif_out and link_tab_out, then inserts target rows
 * while advancing the protocol progress bar. ImportVO records old-to-new payment type codes
 * through AddToVODict, consults mapVO, calls ImportMethod when a method has no new counterpart and
 * re-keys dictZrpVO, which ImportParams then walks. ImportPhysPersons fills dictPerson keyed by
 * new person id and ImportPhysAccounts reads it, so persons must be imported before accounts.
 */
using PayData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace PayPublishedObjects.Import
{
    /// <summary>
    /// Вспомогательный класс импорта из старой базы (будущей резервной копии) в новую
    /// </summary>
    internal partial class ImportBzUtils : IDisposable
    {
        /// <summary>
        /// Импорт ВО заполнение словаря кодов ВО
        /// </summary>
        /// <param name="tableNum"></param>
        /// <param name="oldEdrpou"></param>
        /// <param name="newEdrpou"></param>
        public void ImportVO(string tableNum, long oldEdrpou, long newEdrpou)
        {
            // pars collects one DbParameter per target field of the current row. existFields lists
            // key fields already bound in that row, so a key field is bound only once. Both are
            // cleared after each row that produced parameters.
            List<DbParameter> pars = new List<DbParameter>();
            List<string> existFields = new List<string>();

            string sql = "";
            // xTable is a field shared with the other import methods here, so each of them points
            // it at its own mapping before use.
            xTable = new XmlTable(tableNum, xDoc);
            DataTable tab = new DataTable();

            // The select list is built from the fld_in attributes, so the column captions of tab
            // are source field names. Rows are limited to the old firm and read in code order.
            sql = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            sql += " Where \"" + FFirm + "\" = " + oldEdrpou.ToString() + " Order by \"" + FCode + "\"";


            // The overload with inConn reads from the old database.
            int rc = SelectToTable(sql, tab, inConn);

            // No source rows means nothing is imported and no header or footer is written to the
            // protocol.
            if (rc == 0) return;

            int currCols = tab.Rows.Count;
            int curtRow = 0;

            // The progress maximum is the source row count, but a step is taken only for rows that
            // produced parameters.
            protocol.SetMaxProgress(currCols);
            TableHeaderInfo(xTable.nameOut, xTable.name);

            string outFlag = "";
            // outFlag holds the target name of the field flagged prkey. The test below uses string
            // Contains on it, so it is a substring match.
            outFlag = xTable.GetFieldBy("fld_out", "flag_out", "prkey");

            // These are the target names of placeholder columns. A source column whose caption
            // contains FNill has no source field of its own, so it takes the next name from this
            // comma-separated list, in column order.
            string fldNills = xTable.GetFieldBy("fld_out", "fld_in", FNill);

            List<string> fldNillsList = new List<string>();
            foreach (string s in fldNills.Split(','))
            {
                fldNillsList.Add(s);
            }


            for (int r = 0; r < tab.Rows.Count; r++)
            {
                string fldName = "";
                // nillCounter restarts at -1 for every row, so the first placeholder column of
                // each row takes the first name in fldNillsList. A row with more placeholder
                // columns than list entries goes out of range.
                int nillCounter = -1;


                for (int c = 0; c < tab.Columns.Count; c++)
                {
                    string inName = "";
                    string outName = "";

                    // The naming is reversed here: outName is the source column caption and inName
                    // is the target field name, which is also used as the parameter name.
                    outName = tab.Columns[c].Caption;

                    if (outName.Contains(FNill))
                    {
                        nillCounter += 1;
                        inName = fldNillsList[nillCounter];
                    }
                    else
                    {
                        inName = xTable.GetFieldBy("fld_out", "fld_in", outName);
                    }



                    // Key fields are bound once per row. The firm field gets newEdrpou; any other
                    // key value is converted to int.
                    if (outFlag.Contains(inName) && !existFields.Contains(inName))
                    {
                        if (inName == FFirm || outName == FFirm)
                        {
                            pars.Add(NewCommandParameter(inName, newEdrpou));
                        }
                        else
                        {
                            pars.Add(NewCommandParameter(inName, System.Convert.ToInt32(tab.Rows[r][outName])));
                        }

                        existFields.Add(inName);
                    }
                    else
                    {
                        // Ordinary columns without a modif_in rule are copied as they are. A
                        // non-placeholder column that has a modif_in rule gets no parameter at
                        // this point.
                        if (string.IsNullOrEmpty(xTable.GetFieldBy("modif_in", "fld_in", outName)) && !outName.Contains(FNill))
                        {
                            pars.Add(NewCommandParameter(inName, tab.Rows[r][outName]));
                        }
                        else if (outName.Contains(FNill))
                        {
                            // Placeholder columns take, in this order of preference: the integer
                            // alt constant, or zero when a modif_out rule exists. For modif_in
                            // "setcode" they take the field's value in the template row (firm -1)
                            // whose getcode field equals the mapped new code of this row's payment
                            // type.
                            if (!String.IsNullOrEmpty(xTable.GetFieldBy("alt", "fld_out", inName)))
                            {
                                pars.Add(NewCommandParameter(inName, int.Parse(xTable.GetFieldBy("alt", "fld_out", inName))));
                            }
                            else if (!String.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", inName)))
                            {
                                pars.Add(NewCommandParameter(inName, 0));
                            }
                            else if (!String.IsNullOrEmpty(xTable.GetFieldBy("modif_in", "fld_out", inName)))
                            {
                                if (xTable.GetFieldBy("modif_in", "fld_out", inName) == "setcode")
                                {
                                    pars.Add(NewCommandParameter(inName, GetFieldValue(inName,
                                        "\"" + FFirm + "\"=-1 AND " + xTable.GetFieldBy("fld_out", "modif_in", "getcode"),
                                        mapVO.TryGetValue(System.Convert.ToInt32(tab.Rows[r][xTable.GetFieldBy("fld_in", "modif_in", "getcode")])),
                                        xTable.nameOut)));
                                }
                            }
                        }
                    }
                }

                #region ?

                //Выделние нужной записи ВО из базы xml
                if (pars.Count != 0)
                {
                    // fldName is the target field that carries the payment type code. voCode is
                    // the source code of this row.
                    fldName = xTable.GetFieldBy("fld_out", "modif_in", "getcode");
                    // Convert.ToInt16 limits source codes to the short range; larger values throw
                    // OverflowException.
                    int voCode = Convert.ToInt16(tab.Rows[r][xTable.GetFieldBy("fld_in", "modif_in", "getcode")]);
                    int rel_voCode = 0;

                    // A 0 from mapVO.TryGetValue is treated as "no mapping", in which case the old
                    // code itself is used for the lookup.
                    int newCode = mapVO.TryGetValue(voCode);
                    if (newCode == 0)
                    {
                        newCode = voCode;
                    }

                    // The code parameter holds the mapped code only while RowContains compares the
                    // key fields named in existFields against the target table.
                    pars.Find(p => p.ParameterName == fldName).Value = newCode;

                    // rel_voCode is positive when a target row with the same key values already
                    // exists; that row's code is then reused.
                    rel_voCode = RowContains(pars, existFields, xTable.nameOut);

                    // Because the old code is restored, a row inserted further down stores voCode
                    // and not the mapped code.
                    pars.Find(p => p.ParameterName == fldName).Value = voCode; //Возвращаем значение

                    // constraint is the link table of the key field. It is passed to ImportMethod
                    // as that method's table number.
                    string constraint = xTable.GetFieldBy("link_tab_out", "flag_out", "prkey");

                    // An existing row means only the code mapping is recorded; no insert happens.
                    if (rel_voCode > 0)
                    {
                        //Уже есть такая запись - просто вносим в словарь
                        AddToVODict(voCode, oldEdrpou, rel_voCode, newEdrpou);
                    }
                    else
                    {
                        //Нету
                        int outId = 0;

                        /// Добавлениефлага для ВБЗ 
                        string flag = xTable.GetFieldBy("fld_in", "flag_out", "constraint");
                        // stringFlag is the row's value of the constraint field. The ВБЗ branch
                        // below applies only to codes above 102.
                        string stringFlag = Convert.ToString(tab.Rows[r][flag]);

                        // For a code above 102 flagged ВБЗ, no row is inserted. When the check
                        // below passes, the code is mapped onto the base code below 103 that has
                        // the same CODESTRING.
                        if (voCode > 102 && stringFlag.ToUpper() == "ВБЗ")
                        {
                            int voBdzCode = voCode;
                            string flagName = xTable.GetFieldBy("fld_out", "flag_out", "constraint");

                            // Counts template rows (firm -1) in the target table that carry the
                            // ВБЗ flag. CheckFieldValue on this query decides whether the
                            // remapping is done; otherwise the row is neither inserted nor mapped.
                            string sqlCount = "SELECT COUNT(" + flagName + ") FROM " + xTable.nameOut + " WHERE "
                                + flagName + "='" + stringFlag.ToUpper() + "' AND \"" + FFirm + "\"=-1";

                            /// уже добавлен ставим запись 105 со всеми настройками(150),параметрами(151,152)

                            if (CheckFieldValue(sqlCount))
                            {
                                // Reads the base code below 103 with the same CODESTRING from the
                                // old database's template rows. voCode is overwritten with it,
                                // while voBdzCode keeps the original code.
                                string sqlSel = "SELECT " + FCode + " FROM " + xTable.nameIn + " WHERE CODESTRING='"
                                    + stringFlag.ToUpper() + "' AND \"" + FFirm + "\"=-1 AND  " + FCode + " < 103 ";
                                voCode = Convert.ToInt32(GetFieldValue(sqlSel, inConn));

                                // m is the code of the new firm's target row whose NUM equals the
                                // mapped base code. The base code is then recorded against m.
                                int m = Convert.ToInt32(GetFieldValue(FCode, FFirm, newEdrpou, "NUM", mapVO.TryGetValue(voCode), xTable.nameOut));

                                /// Замена обычной записи ВО 100ой на ВО 105 ВБЗ
                                AddToVODict(voCode, oldEdrpou, m, newEdrpou);
                                // Re-keys the dictZrpVO entry stored under the mapped base code to
                                // the original ВБЗ code. The break ends the foreach right after
                                // Add and Remove; continuing to enumerate a Dictionary that was
                                // changed would throw.
                                foreach (KeyValuePair<int, VoMap> zrpVO in dictZrpVO)
                                {
                                    if (zrpVO.Key == Convert.ToInt32(mapVO.TryGetValue(voCode)))
                                    {
                                        dictZrpVO.Add(voBdzCode, zrpVO.Value);
                                        dictZrpVO.Remove(zrpVO.Key);                                       
                                        break;
                                    }
                                }
                            }
                        }
                        else if (mapVO.TryGetValue(voCode) == 0)
                        {
                            int methodNum;

                            // Reads the payment type's calculation method from HBMETHOD of the old
                            // firm.
                            string sqlGetMeth = "SELECT DISTINCT \"" + "METHOD" + "\" FROM " +
                                "HBMETHOD WHERE \"" + FFirm + "\"=" + oldEdrpou.ToString() + " AND \"" + "CODEVO" + "\"=" + voCode.ToString();

                            object obj = GetFieldValue(sqlGetMeth, inConn);

                            // DBNull, meaning no method row, leaves method 0.
                            if (obj == DBNull.Value)
                            {
                                /// норма в часах - тогда оставляем метод начислений = 0
                                methodNum = 0;
                            }
                            else
                            {
                                methodNum = Convert.ToInt32(obj);
                            }

                            // The method number is mapped through mapVO as well; 0 means no new
                            // method is linked yet.
                            int methodCode = mapVO.TryGetValue(methodNum);

                            // fldMeth is the target field that receives the method id. It must be
                            // among the parameters: List.Find returns null for a missing name, and
                            // setting Value on null throws.
                            string fldMeth = xTable.GetFieldBy("fld_out", "modif_in", "setcode");

                            if (methodCode == 0)  // новый метод не привязался
                            {
                                /// Бывают курсовые разницы - ставим для них метод вычисления =0
                                string sqlGetPrg = "SELECT " + "\"PRG\"" + " FROM " + xTable.nameIn + " WHERE \"" + FFirm + "\"=" + oldEdrpou.ToString() +
                                    " AND \"" + FCode + "\"" + "=" + voCode.ToString();

                                // The method query is run again. A non-empty result imports the
                                // method rows through ImportMethod, filtered by the payment type
                                // field and code, and binds the id of the last inserted method
                                // row.
                                obj = GetFieldValue(sqlGetMeth, inConn);

                                if (obj != null && obj != DBNull.Value && !string.IsNullOrEmpty(obj.ToString()))
                                {
                                    outId = ImportMethod(constraint, oldEdrpou, xTable.GetFieldBy("fld_in", "modif_in", "getcode"), voCode, 0, newEdrpou);
                                    pars.Find(p => p.ParameterName == fldMeth).Value = outId;
                                }
                                else
                                {
                                    int idMethod;
                                    // With no method, the id of the ZRPCALCMETHOD row with NUM 0
                                    // is used, read through the overload without inConn.
                                    string sqlGetCode = "SELECT \"" + FCode + "\" FROM " + "ZRPCALCMETHOD" + " WHERE " + "NUM" + " = 0";
                                    idMethod = Convert.ToInt32(GetFieldValue(sqlGetCode));
                                    pars.Find(p => p.ParameterName == fldMeth).Value = idMethod;
                                }
                            }
                            else
                            {
                                // For a linked method, the method field and the group field are
                                // copied from the template row (firm -1) whose code field equals
                                // the mapped method code. The field whose alt is "0" receives the
                                // mapped code itself.
                                outId = methodCode;
                                string modifCode = xTable.GetFieldBy("fld_out", "modif_in", "getcode");

                                pars.Find(p => p.ParameterName == fldMeth).Value =
                                    GetFieldValue(fldMeth, "\"" + FFirm + "\"=-1 AND " + modifCode, outId, xTable.nameOut);

                                string cm_sys = xTable.GetFieldBy("fld_out", "alt", "0");
                                pars.Find(p => p.ParameterName == cm_sys).Value = outId;

                                string groupId = xTable.GetFieldBy("fld_out", "modif_out", "setgroup");

                                pars.Find(p => p.ParameterName == groupId).Value =
                                     GetFieldValue(groupId,
                                        "\"" + FFirm + "\"=-1 AND " + modifCode, outId, xTable.nameOut);
                            }

                            ////проставление вида выплаты 50=60
                            string typevo = xTable.GetFieldBy("fld_out", "modif", "50");
                            // cdgroup and groupId name the same setgroup field.
                            string cdgroup = xTable.GetFieldBy("fld_out", "modif_out", "setgroup");

                            // vOType is the method id plus the number stored as the modif of
                            // typevo. Since typevo is the field found by modif "50", method id 1
                            // gives 51 and method id 2 gives 52.
                            int vOType = System.Convert.ToInt32(pars.Find(p => p.ParameterName == fldMeth).Value) + int.Parse(
                                xTable.GetFieldBy("modif", "fld_out", typevo));
                            pars.Find(p => p.ParameterName == typevo).Value = vOType;



                            string cmsys = xTable.GetFieldBy("fld_out", "alt", "0");
                            // The group is forced only when the alt "0" field holds 0: type 51
                            // gets group 9, type 52 gets group 12, and any other type gets group
                            // 0.
                            if (System.Convert.ToInt32(pars.Find(p => p.ParameterName == cmsys).Value) == 0)
                            {
                                if (vOType == 51)
                                { /// подоходный - задаем группу "удержание НДФЛ"
                                    pars.Find(p => p.ParameterName == cdgroup).Value = 9;
                                }
                                else if (vOType == 52)
                                { /// военный сбор - задаем группу "удержание военного сбора"
                                    pars.Find(p => p.ParameterName == cdgroup).Value = 12;
                                }
                                else { /// остальные - задаем группу "не определено"
                                    pars.Find(p => p.ParameterName == cdgroup).Value = 0;
                                }

                            }
                            //----------проверка на совпадение какого кода ВО------------
                            string constraintFld = xTable.GetFieldBy("fld_out", "flag_out", "constraint");

                            // existValue is non-null when the new firm already has a row whose
                            // constraint field equals this source row's value.
                            object existValue = GetFieldValue(constraintFld, "\"" + FFirm + "\"=" + newEdrpou.ToString() + " AND " + constraintFld,
                                tab.Rows[r][xTable.GetFieldBy("fld_in", "flag_out", "constraint")],
                                xTable.nameOut);

                            if (existValue != null && existValue != DBNull.Value)
                            {
                                // The value is left-padded with $ to three characters: A becomes
                                // $$A, AB becomes $AB, and three characters stay as they are. A
                                // longer value leaves tempEnd empty.
                                string temp = tab.Rows[r][xTable.GetFieldBy("fld_in", "flag_out", "constraint")].ToString();
                                string tempEnd = "";

                                /// метод установки кода вида выплаты?
                                if (temp.Length == 1)
                                { tempEnd = "$$" + temp; }
                                else if (temp.Length == 2)
                                {
                                    tempEnd = "$" + temp;
                                }
                                else if (temp.Length == 3)
                                { tempEnd = temp; }

                                // The duplicate check below compares only the firm and CHARCODE
                                // parameters, still holding the source value.
                                List<string> charcode_fields = new List<string>();
                                charcode_fields.Add(FFirm);
                                charcode_fields.Add("CHARCODE");

                                if (RowContains(pars, charcode_fields, xTable.nameOut) != 0)
                                {
                                    // дублируется код ВО - ищем, какое значение выбрать взамен
                                    string constr = tempEnd;
                                    string tstr = string.Empty;
                                    string itstr = string.Empty;
                                    bool b = false;
                                    int i = 0;

                                    // Codes shorter than three characters, including the empty
                                    // result for long values, are searched starting from ???.
                                    // Every candidate takes substrings of the first three
                                    // characters.
                                    if (string.IsNullOrEmpty(constr) || constr.Length < 3)
                                        constr = "???";

                                    // Candidates keep part of the code and append a counter: i=0
                                    // keeps all three characters, 1..9 keep two ($AB gives $A1 to
                                    // $A9), 10..99 keep one ($10 to $99), and 100..999 use the
                                    // number alone. The first candidate that RowContains does not
                                    // find becomes tempEnd; past 999 the loop stops and tempEnd is
                                    // left as it was.
                                    while (string.IsNullOrEmpty(tstr))
                                    {
                                        b = false;
                                        if (i == 0)
                                        {
                                            itstr = constr.Substring(0, 3);
                                        }
                                        else if (i > 0 && i < 10)
                                        {
                                            itstr = constr.Substring(0, 2) + i.ToString();
                                        }
                                        else if (i >= 10 && i < 100)
                                        {
                                            itstr = constr.Substring(0, 1) + i.ToString();
                                        }
                                        else if (i >= 100 && i < 1000)
                                        {
                                            itstr = i.ToString();
                                        }
                                        else
                                        {
                                            break;
                                        }

                                        pars.Find(p => p.ParameterName == constraintFld).Value = itstr;

                                        int o = RowContains(pars, charcode_fields, xTable.nameOut);
                                        if (o != 0)
                                        {
                                            b = true;
                                        }

                                        if (!b)
                                        {
                                            tstr = itstr;
                                            tempEnd = tstr;
                                        }

                                        i += 1;
                                    } // while
                                }


                                // The chosen or padded code replaces the source value in the
                                // constraint parameter before the insert.
                                pars.Find(p => p.ParameterName == constraintFld).Value = tempEnd;
                            }
                            ///------------------------------------

                            outId = InsertRowCommand(xTable.nameOut, pars);
                            curtRow++;

                            // The id of the inserted row is recorded as the new code of voCode for
                            // this old and new firm.
                            AddToVODict(voCode, oldEdrpou, outId, newEdrpou);
                        }
                        else
                        {
                            // A payment type already mapped through mapVO is created from the base
                            // row via InsertBaseRowCommand with the mapped code, instead of from
                            // the parameters built above.
                            var getCode = xTable.GetFieldBy("fld_in", "modif_in", "getcode");
                            var setCode = xTable.GetFieldBy("fld_out", "modif_in", "getcode");

                            int rel_code = mapVO.TryGetValue(voCode);

                            outId = InsertBaseRowCommand(newEdrpou, xTable, setCode, rel_code);
                            curtRow++;

                            AddToVODict(voCode, oldEdrpou, outId, newEdrpou);
                        }
                    }

                    // The lists are reused for the next row, so they must be emptied here.
                    pars.Clear();
                    existFields.Clear();

                    protocol.PerfomStep();

                } //if есть значени  ВО

                #endregion

            }

            // The footer compares source rows with inserted rows; rows that were only mapped are
            // not counted in curtRow.
            TableBottomInfo(currCols, curtRow);
            tab.Dispose();
        }


        /// <summary>
        ///  Импорт методов начислений
        /// </summary>
        /// <param name="tableNum"></param>
        /// <param name="pOldEdrpou"></param>
        /// <param name="pOldFieldName"></param>
        /// <param name="pOldNum"></param>
        /// <param name="vo_type"></param>
        /// <param name="newEdrpou"></param>
        /// <returns></returns>
        public int ImportMethod(string tableNum, long pOldEdrpou, string pOldFieldName,
            long pOldNum, int vo_type, long newEdrpou)
        {
            // This method uses a local XmlTable, so the shared xTable a calling ImportVO is still
            // using keeps the payment type mapping.
            List<DbParameter> pars =
                new List<DbParameter>();

            XmlTable xtable;
            xtable = new XmlTable(tableNum, xDoc);

            DataTable tab =
                new DataTable();

            // Selects method rows of the old firm whose pOldFieldName column equals pOldNum, in
            // code order.
            string sql = "Select " + xtable.GetFieldsBy("fld_in") + " From " + xtable.nameIn;
            sql += " Where \"" + FFirm + "\" = " + pOldEdrpou.ToString() + " AND \"" + pOldFieldName + "\" = "
                + pOldNum.ToString() + " Order by \"" + FCode + "\"";

            int rc = SelectToTable(sql, tab, inConn);
            int newId = 0;

            // No rows returns 0, and ImportVO then binds 0 as the method id.
            if (rc == 0) return 0;

            string fldNills = xtable.GetFieldBy("fld_out", "fld_in", FNill);

            List<string> fldNillsList = new List<string>();
            foreach (string s in fldNills.Split(','))
            {
                fldNillsList.Add(s);
            }


            for (int r = 0; r < tab.Rows.Count; r++)
            {
                // The placeholder counter restarts for each row, the same way as in ImportVO.
                int nillCounter = -1;

                for (int c = 0; c < tab.Columns.Count; c++)
                {
                    string inName = "";
                    string outName = "";

                    outName = tab.Columns[c].Caption;
                    if (outName.Contains(FNill))
                    {
                        nillCounter += 1;
                        inName = fldNillsList[nillCounter];
                    }
                    else
                    {
                        inName = xtable.GetFieldBy("fld_out", "fld_in", outName);
                    }

                    // Non-placeholder columns without modif_out are copied. With a numeric modif
                    // they are shifted by it: modif 50 and source value 2 give 52.
                    if (string.IsNullOrEmpty(xtable.GetFieldBy("modif_out", "fld_in", outName)) && !outName.Contains(FNill))
                    {
                        if (!string.IsNullOrEmpty(xtable.GetFieldBy("modif", "fld_in", outName)) && !outName.Contains(FNill))
                        {
                            int t = int.Parse(xtable.GetFieldBy("modif", "fld_in", outName));
                            t += System.Convert.ToInt32(tab.Rows[r][outName]);

                            pars.Add(NewCommandParameter(inName, t));
                        }
                        else
                        {
                            pars.Add(NewCommandParameter(inName, tab.Rows[r][outName]));
                        }

                    }
                    else if (!string.IsNullOrEmpty(xtable.GetFieldBy("modif_out", "fld_out", inName)))
                    {
                        // With a modif_out rule on the target field, the bound value is that text
                        // concatenated in front of the source value, giving a string.
                        pars.Add(NewCommandParameter(inName,
                            xtable.GetFieldBy("modif_out", "fld_out", inName) + tab.Rows[r][outName]));
                    }
                    else if (outName.Contains(FNill) && !string.IsNullOrEmpty(xtable.GetFieldBy("alt", "fld_out", inName)))
                    {
                        // Placeholder columns with an alt take newEdrpou for the firm field and
                        // the integer alt otherwise. Placeholders without an alt get no parameter.
                        if (inName == FFirm)
                        {
                            pars.Add(NewCommandParameter(inName, newEdrpou));
                        }
                        else
                        {
                            pars.Add(NewCommandParameter(inName, int.Parse(xtable.GetFieldBy("alt", "fld_out", inName))));
                        }
                    }

                }

                if (pars.Count != 0)
                {
                    // Each source row with parameters becomes one target row. Only the last
                    // inserted id is returned, or 0 if no row had parameters.
                    newId = InsertRowCommand(xtable.nameOut, pars);
                    pars.Clear();
                }
            }

            tab.Dispose();
            return newId;
        }


        /// <summary>
        ///  Импорт параметров
        /// </summary>
        /// <param name="tableNum"></param>
        public void ImportParams(string tableNum)
        {
            XmlTable xtable;
            xtable = new XmlTable(tableNum, xDoc);


            protocol.AppendText("Імпорт параметрів видів оплат" + "\n", Color.Black);

            VoMap vi;
            // Progress counts every dictZrpVO entry; item counts only entries whose parameters
            // were inserted.
            int currRows = dictZrpVO.Count;
            int item = 0;

            protocol.SetMaxProgress(currRows);

            foreach (int v_num in dictZrpVO.Keys)
            {
                // The key comes from the dictionary's own key collection, so the lookup finds vi.
                dictZrpVO.TryGetValue(v_num, out vi);

                // outFlg is the key field name in the new table, inFlg the key field name in the
                // old one.
                string outFlg = xtable.GetFieldBy("fld_out", "flag_out", "prkey");  //fld_out="CODE" ycfdnsite?  т. е.:кодовые поля, имена в новой базе
                string inFlg = xtable.GetFieldBy("fld_in", "flag_in", "prkey");     //fld_in="CALCCODE" ycfdnsite?      имена в старой базе

                // For base codes, where both the key and BaseNum are up to 102, parameters are
                // copied from the base code's row in the target table. This happens only when the
                // new code has no rows yet and the base code has some.
                if (v_num <= 102 && vi.BaseNum <= 102)
                {
                    if (!CheckFieldValue(outFlg, vi.NewCode, xtable.nameOut)
                        && CheckFieldValue(outFlg, vi.BaseCode, xtable.nameOut))
                    {
                        InsertBaseVOParams(vi.NewEdrpou, vi.NewCode, xtable, outFlg, (int)vi.BaseCode);
                        item++;
                    }
                }
                else
                {
                    // Codes above 102 with a new code copy their parameters from the old database.
                    // This requires rows in the old table for the code and none in the target. A
                    // key up to 102 whose BaseNum is above 102 lands here and is skipped.
                    if (v_num > 102 && vi.NewCode != 0 && CheckFieldValue(inFlg, v_num, xtable.nameIn, inConn)
                        && !CheckFieldValue(outFlg, vi.NewCode, xtable.nameOut))
                    {
                        InsertVOParams(vi.NewEdrpou, vi.NewCode, xtable, inFlg, v_num, inConn);
                        item++;
                    }
                }

                protocol.PerfomStep();
            }

            TableBottomInfo(currRows, item);
        }


        /// <summary>
        /// Вспомогательная функция для разбиения строки на отдельные элементы
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private List<string> ToStringEx(string s)
        {
            // Splits on commas and drops empty pieces, unlike string.Split: "a,,b," gives a and b.
            // Spaces stay part of the items, an empty string gives an empty list, and a null
            // string throws when enumerated.
            List<string> stringList = new List<string>();

            /// разбитие строки на параметры
            string curString = string.Empty;

            foreach (char c in s)
            {
                if (c == ',')
                {
                    if (!string.IsNullOrEmpty(curString))
                    {
                        stringList.Add(curString);
                        curString = string.Empty;
                    }
                }
                else
                {
                    curString += c.ToString();
                }
            }

            if (!string.IsNullOrEmpty(curString))
            {
                /// последний параметр
                stringList.Add(curString);
            }

            return stringList;
        }

        public void DeleteAllPersons(string tableNum, long newEdrpou)
        {
            xTable = new XmlTable(tableNum, xDoc);

            // Deletion happens only when the target table has rows for the new firm's IDORG.
            if (CheckFieldValue("IDORG", newEdrpou, xTable.nameOut))
            {
                protocol.AppendText("Видалення історії співробітників з довідника..." + xTable.nameOut + "\n", Color.Orange);
                // History rows go first because the subquery finds them through the firm's
                // PHYSPERSONS rows. Deleting the persons first would leave the subquery with
                // nothing to match.
                SqlCommand(@"DELETE FROM ZRPLICHISTORY WHERE ZRPLICHISTORY.IDPERS IN
                (SELECT CODE FROM PHYSPERSONS WHERE PHYSPERSONS.IDORG =" + newEdrpou.ToString() + ")");

                protocol.AppendText("Видалення співробітників з довідника..." + xTable.nameOut + "\n", Color.Orange);
                // The table name comes from the mapping, while the history statement names
                // PHYSPERSONS directly.
                SqlCommand("DELETE FROM " + xTable.nameOut + " WHERE IDORG=" + newEdrpou.ToString());

                protocol.AppendText("Видалення співробітників закінчено." + xTable.nameOut + "\n", Color.Orange);
            }
            else
            {
                protocol.AppendText("У новій базі незаповнено довідник спвробітників " + xTable.nameOut + "\n", Color.Orange);
            }
        }

        public int ImportPhysPersons(string tableNum, long oldEdrpou, long newEdrpou)
        {
            List<DbParameter> pars = new List<DbParameter>();
            List<string> existFields = new List<string>();

            string sql;
            xTable = new XmlTable(tableNum, xDoc);
            DataTable tab = new DataTable();

            int rowsCount = tab.Rows.Count;
            int inRowCount = 0;
            int totalRows = 0;

            // Source rows are read in pages of 1000. k and k1 are the 1-based first and last row
            // numbers for the ROWS k TO k1 clause.
            int parts = 1000;

            sql = "Select Count(*) FROM " + xTable.nameIn + " WHERE \"" + FFirm + "\" = " + oldEdrpou.ToString();
            // totalRows sizes the progress bar and ends the paging loop.
            totalRows = Convert.ToInt32(GetFieldValue(sql, inConn));

            protocol.SetMaxProgress(totalRows);

            int k = 1;
            int k1 = parts;

            TableHeaderInfo(xTable.nameOut, xTable.name);

            sql = "Select * From " + xTable.nameOut;
            sql += " Where \"" + xTable.GetFieldBy("fld_out", "fld_in", FFirm) + "\" = " + newEdrpou.ToString();

            // This query runs on the target connection. A negative result stops the import with 0
            // before any page is read; the table it fills is replaced at the start of the loop.
            int rc = SelectToTable(sql, tab);
            if (rc < 0) return 0;

            while (true)
            {
                sql = string.Empty;
                tab.Dispose();
                tab = new System.Data.DataTable();
                sql = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
                sql += " Where \"" + FFirm + "\" = " + oldEdrpou.ToString();
                sql += " rows " + k.ToString() + " to " + k1.ToString();
                rc = SelectToTable(sql, tab, inConn);
                // An empty page returns 0 without writing the footer.
                if (rc == 0) return 0;

                string outFlag = "";
                outFlag = xTable.GetFieldBy("fld_out", "flag_out", "prkey");

                string fldNills = xTable.GetFieldBy("fld_out", "fld_in", FNill);
                List<string> fldNillsList = new List<string>();

                string[] splitFields = fldNills.Split(',');
                for (int i = 0; i < splitFields.Length; i++)
                {
                    string s = splitFields[i];
                    fldNillsList.Add(s);
                }

                foreach (DataRow inRow in tab.Rows)
                {
                    // ImportProcess set to false cancels between rows and returns 0. Rows already
                    // inserted stay in place.
                    if (!ImportProcess)
                    {
                        return 0;
                    }

                    int nillCounter = -1;

                    List<string> splitList = new List<string>();

                    // The field flagged split is cut at single spaces into name parts. lname,
                    // fname and mname take parts 0, 1 and 2; a missing part becomes an empty
                    // string, so two words leave mname empty. Double spaces produce empty parts.
                    foreach (string split in Convert.ToString(inRow[xTable.GetFieldBy("fld_out", "flag_out", "split")]).Split(' '))
                    {
                        splitList.Add(split);
                    }


                    foreach (DataColumn inCol in tab.Columns)
                    {
                        string inName = "";
                        string outName = "";

                        outName = inCol.Caption;
                        if (outName.Contains(FNill))
                        {
                            nillCounter += 1;
                            inName = fldNillsList[nillCounter];
                        }
                        else
                        {
                            inName = xTable.GetFieldBy("fld_out", "fld_in", outName);
                        }


                        // Key fields are bound once per row, with newEdrpou for the firm field.
                        if (outFlag.Contains(inName) && !existFields.Contains(inName))
                        {
                            if (inName == FFirm || outName == FFirm)
                            {
                                pars.Add(NewCommandParameter(inName, newEdrpou));
                            }
                            else
                            {
                                pars.Add(NewCommandParameter(inName, inRow[inCol]));
                            }

                            existFields.Add(inName);
                        }
                        else if (outName.Contains(FNill))
                        {
                            // When a placeholder's mapping has both an alt constant and a name
                            // modif, it gets two parameters of the same name.
                            if (!String.IsNullOrEmpty(xTable.GetFieldBy("alt", "fld_out", inName)))
                            {
                                pars.Add(NewCommandParameter(inName, int.Parse(xTable.GetFieldBy("alt", "fld_out", inName))));
                            }
                            if (!String.IsNullOrEmpty(xTable.GetFieldBy("modif", "fld_out", inName)))
                            {
                                string str = xTable.GetFieldBy("modif", "fld_out", inName);

                                switch (str)
                                {
                                    case "lname":
                                        string curStr;
                                        try
                                        {
                                            curStr = splitList[0];
                                        }
                                        catch (Exception)
                                        {
                                            curStr = "";
                                        }

                                        pars.Add(NewCommandParameter(inName, curStr));

                                        break;

                                    case "fname":
                                        try
                                        {
                                            curStr = splitList[1];
                                        }
                                        catch (Exception)
                                        {
                                            curStr = "";
                                        }
                                        pars.Add(NewCommandParameter(inName, curStr));
                                        break;

                                    case "mname":
                                        try
                                        {
                                            curStr = splitList[2];
                                        }
                                        catch (Exception)
                                        {
                                            curStr = "";
                                        }
                                        pars.Add(NewCommandParameter(inName, curStr));
                                        break;
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(xTable.GetFieldBy("link_tab_out", "fld_out", inName)))
                        {
                            string linkTab;
                            string linkFld;

                            linkTab = xTable.GetFieldBy("link_tab_out", "fld_out", inName);
                            linkFld = xTable.GetFieldBy("link_fld_out", "fld_out", inName);

                            object f = inRow[inCol];
                            object value;

                            // Linked fields are turned into target ids. withORG looks up the code
                            // by link field and new firm; withORGbyOldCode maps through
                            // dictGraphic by the old Num; getNUM reads the link field itself and
                            // trims it; any other rule looks up the code by the link field.
                            // Missing codes become 0, missing getNUM values DBNull.
                            if (xTable.GetFieldBy("modif_out", "fld_out", inName) == "withORG")
                            {
                                string constraint;
                                constraint = xTable.GetFieldBy("link_pk_out", "fld_out", inName);
                                value = GetFieldValue(FCode, constraint, newEdrpou, linkFld, f, linkTab);

                                if (value == null || value == DBNull.Value) { value = 0; }

                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", inName) == "withORGbyOldCode") //тарифно квалификационные разряды
                            {
                                int newValue = 0;

                                // Linear search for the dictGraphic entry whose Num equals the
                                // source value; if none is found, the value stays 0.
                                foreach (KeyValuePair<int, GraphicMap> graphic in dictGraphic)
                                {
                                    GraphicMap gm = graphic.Value;
                                    if (gm.Num == System.Convert.ToInt32(f))
                                    {
                                        gm = graphic.Value;
                                        newValue = System.Convert.ToInt32(gm.NewCode);
                                        break;
                                    }
                                }
                                value = newValue;
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", inName) == "getNUM") //биометрия, серия и номер т.д.
                            {
                                value = GetFieldValue(linkFld, linkFld, f, linkTab);
                                if (value != null && value != DBNull.Value)
                                {
                                    value = System.Convert.ToString(value).Trim();
                                }
                                else
                                {
                                    value = DBNull.Value;
                                }
                            }
                            else
                            {
                                value = GetFieldValue(FCode, linkFld, f, linkTab);
                                if (value == null || value == DBNull.Value) { value = 0; }
                            }

                            pars.Add(NewCommandParameter(inName, value));
                        }
                        else if (xTable.GetFieldBy("modif", "fld_out", inName) == "804") //флаг - физ.лицо
                        {
                            // For modif 804 the field is 1 when the source value is 804 and 0
                            // otherwise.
                            if (System.Convert.ToInt32(inRow[inCol]) == 804)
                            {
                                pars.Add(NewCommandParameter(inName, 1));
                            }
                            else
                            {
                                pars.Add(NewCommandParameter(inName, 0));
                            }
                        }
                        else if (xTable.GetFieldBy("modif", "fld_out", inName) == "notNull_Set_1") //дата смерти
                        {
                            // notNull_Set_1: null or 0 becomes 1; any other value is copied.
                            if (inRow[inCol] != null && inRow[inCol] != DBNull.Value)
                            {
                                if (System.Convert.ToInt32(inRow[inCol]) == 0)
                                {
                                    pars.Add(NewCommandParameter(inName, 1));
                                }
                                else
                                {
                                    pars.Add(NewCommandParameter(inName, inRow[inCol]));
                                }
                            }
                            else
                            {
                                pars.Add(NewCommandParameter(inName, 1));
                            }
                        }
                        else if (xTable.GetFieldBy("modif", "fld_out", inName) == "notNull_Set_0") //дата увольнения
                        {
                            // notNull_Set_0: null becomes 0; other values are copied.
                            if (inRow[inCol] != null && inRow[inCol] != DBNull.Value)
                            {
                                pars.Add(NewCommandParameter(inName, inRow[inCol]));
                            }
                            else
                            {
                                pars.Add(NewCommandParameter(inName, 0));
                            }
                        }
                        else
                        {
                            pars.Add(NewCommandParameter(inName, inRow[inCol]));

                        }
                    }

                    if (pars.Count != 0)
                    {
                        // The new id is the dictPerson key. Dictionary.Add throws
                        // ArgumentException if that id is already present.
                        int newId = InsertRowCommand(xTable.nameOut, pars);
                        inRowCount++;

                        ///сопоставление кодов старой базы новым

                        string flag = xTable.GetFieldBy("fld_in", "flag", "to_dict");
                        // tabnum is read from the CDVO parameter, so the mapping must produce a
                        // parameter with that name, or Find returns null.
                        int tabnum = Convert.ToInt32(
                        pars.Find(p => p.ParameterName == "CDVO").Value);

                        // Missing employment and dismissal dates are stored as DateTime.MinValue.
                        DateTime employ = DateTime.MinValue;
                        DateTime dissmiss = DateTime.MinValue;

                        if (inRow["EMPLOYMENT"] != null && inRow["EMPLOYMENT"] != DBNull.Value)
                        {
                            employ = Convert.ToDateTime(inRow["EMPLOYMENT"]);
                        }

                        if (inRow["DISMISS"] != null && inRow["DISMISS"] != DBNull.Value)
                        {
                            dissmiss = Convert.ToDateTime(inRow["DISMISS"]);
                        }

                        // PersonMap keeps the old firm, the old key read through the to_dict
                        // field, the CDVO value, both dates, TIN and SEX; ImportPhysAccounts reads
                        // OldEdrpou and TabNum from it. A DBNull SEX makes Convert.ToInt32 throw.
                        dictPerson.Add(newId,
                            new PersonMap(oldEdrpou,
                                System.Convert.ToInt32(inRow[flag]),
                                tabnum, employ, dissmiss,
                                System.Convert.ToString(inRow["TIN"]), System.Convert.ToInt32(inRow["SEX"]))); ;

                        pars.Clear();
                        existFields.Clear();

                        protocol.PerfomStep();
                    }
                }

                // Paging ends once the current page reaches totalRows. With 2500 rows, pages
                // 1–1000, 1001–2000 and 2001–3000 are read, then the loop stops.
                if (totalRows <= k1) break;

                k += parts;
                k1 += parts;
                tab.Clear();
            }

            TableBottomInfo(totalRows, inRowCount);
            tab.Dispose();

            // 1 means the whole import ran; 0 comes from a failed query, an empty page or
            // cancellation.
            return 1;
        }

        public void ImportPhysAccounts(string tableNum, long newEdrpou)
        {
            List<DbParameter> pars = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            DataTable inTab = new DataTable();

            string sql = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            // Rows are read through the overload without inConn and filtered by the new firm's
            // IDORG.
            sql += " Where \"IDORG\" = " + newEdrpou.ToString();

            int rc = SelectToTable(sql, inTab);

            if (rc == 0) return;

            int currLic = inTab.Rows.Count;
            int inRowCount = 0;

            protocol.SetMaxProgress(currLic);

            TableHeaderInfo(xTable.nameOut, xTable.name);

            string fldNills = xTable.GetFieldBy("fld_out", "fld_in", FNill);

            List<string> fldNillsList = new List<string>();
            foreach (string s in fldNills.Split(','))
            {
                fldNillsList.Add(s);
            }


            foreach (DataRow inRow in inTab.Rows)
            {
                // The placeholder counter restarts for each row, the same way as in the other
                // imports.
                int nillCounter = -1;

                foreach (DataColumn inCol in inTab.Columns)
                {
                    string inName = "";
                    string outName = "";

                    outName = inCol.Caption;
                    if (outName.Contains(FNill))
                    {
                        nillCounter += 1;
                        inName = fldNillsList[nillCounter];
                    }
                    else
                    {
                        inName = xTable.GetFieldBy("fld_out", "fld_in", outName);
                    }


                    // Only placeholder columns are transformed; every other column is copied
                    // unchanged.
                    if (outName.Contains(FNill))
                    {
                        if (!String.IsNullOrEmpty(xTable.GetFieldBy("alt", "fld_out", inName)))
                        {
                            pars.Add(NewCommandParameter(inName, int.Parse(xTable.GetFieldBy("alt", "fld_out", inName))));
                        }
                        // modif_out "MinValue" fills the field with DateTime.MinValue.
                        if (!String.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", inName)) &&
                            xTable.GetFieldBy("modif_out", "fld_out", inName) == "MinValue")
                        {
                            pars.Add(NewCommandParameter(inName, DateTime.MinValue));
                        }

                        if (!String.IsNullOrEmpty(xTable.GetFieldBy("link_tab_out", "fld_out", inName)))
                        {
                            string linkTab;
                            string linkFld;

                            linkTab = xTable.GetFieldBy("link_tab_out", "fld_out", inName);
                            linkFld = xTable.GetFieldBy("link_fld_out", "fld_out", inName);

                            // The row's prkey value is looked up in dictPerson, whose keys are the
                            // new person ids added by ImportPhysPersons. That import must
                            // therefore run first on the same instance.
                            string flag = xTable.GetFieldBy("fld_in", "flag_in", "prkey");

                            PersonMap perMap;
                            dictPerson.TryGetValue(Convert.ToInt32(inRow[flag]), out perMap);

                            object value = null;
                            // withORG reads the field from the old database by the person's old
                            // firm and CDVO value. Any other link rule binds null.
                            if (xTable.GetFieldBy("modif_out", "fld_out", inName) == "withORG")
                            {
                                string constraint;
                                constraint = xTable.GetFieldBy("link_pk_out", "fld_out", inName);

                                value = GetFieldValue(inName, constraint, perMap.OldEdrpou, linkFld, perMap.TabNum, linkTab, inConn);
                            }

                            pars.Add(NewCommandParameter(inName, value));
                        }
                    }
                    else
                    {
                        pars.Add(NewCommandParameter(inName, inRow[inCol]));
                    }
                }

                if (pars.Count != 0)
                {
                    // Each source row with parameters becomes one target row.
                    InsertRowCommand(xTable.nameOut, pars);
                    inRowCount++;

                    pars.Clear();

                    protocol.PerfomStep();
                }
            }

            // The footer compares the number of source rows with the number of inserted rows.
            TableBottomInfo(currLic, inRowCount);
            inTab.Dispose();
        }

    }
}
