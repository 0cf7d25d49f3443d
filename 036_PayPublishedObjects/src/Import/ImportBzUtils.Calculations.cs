/*
 * Imports calculation data for one firm from the source database into the target tables. Each
 * public method loads an XmlTable column map for the given table number into the shared xTable
 * field, selects the firm's rows through inConn and builds one DbParameter list per output row.
 * Coded values in that list are replaced by codes looked up in the shared maps dictZrpCalcVO,
 * dictZrpVO and dictPerson, so those maps must be filled before these methods run. Progress goes
 * to the shared protocol object, between a TableHeaderInfo call before the rows and a
 * TableBottomInfo call after them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace PayPublishedObjects.Import
{
    partial class ImportBzUtils : IDisposable
    {
        /// <summary>
        /// Mapped payment-type record held in dictZrpVO; the import reads NewCode as the target
        /// code, BaseNum to pick the entries numbered 32 and 48, and BaseMethod for the dictVoMeth
        /// column.
        /// </summary>
        private struct VoMap
        {
            private long newCode;
            private long newEdrpou;
            private long baseCode;
            private long baseNum;
            private long baseMethod;

            public VoMap(long oldEdrpou, long newCode, long newEdrpou, long baseCode, long baseNum, long baseMethod, long cdGroup, string charCode)
            {
                this.newCode = newCode;
                this.newEdrpou = newEdrpou;
                this.baseCode = baseCode;
                this.baseNum = baseNum;
                this.baseMethod = baseMethod;
            }

            public long NewCode
            {
                get { return newCode; }
            }

            public long NewEdrpou
            {
                get { return newEdrpou; }
            }

            public long BaseCode
            {
                get { return baseCode; }
            }

            public long BaseNum
            {
                get { return baseNum; }
            }

            public long BaseMethod
            {
                get { return baseMethod; }
            }
        }

        /// <summary>
        /// Calculation map record held in dictZrpCalcVO under the source calculation code; NewCode
        /// replaces dictCalcVo.Code columns, and NewVoCode supplies dictCalcVo.Vo columns and the
        /// currentVo amount rows.
        /// </summary>
        private struct CalcVoMap
        {
            private readonly long newCode;
            private readonly long newVoCode;

            public CalcVoMap(long oldStornoCode, long newCode, long newVoCode)
            {
                this.newCode = newCode;
                this.newVoCode = newVoCode;
            }

            public long NewCode
            {
                get { return newCode; }
            }

            public long NewVoCode
            {
                get { return newVoCode; }
            }
        }

        /// <summary>
        /// Person record held in dictPerson; the import searches the values for a matching TabNum
        /// and writes the dictionary key in its place, so the key is the code written to the
        /// target.
        /// </summary>
        private struct PersonMap
        {
            private readonly long _oldEdrpou;
            private long tabNum;
            private long idVo;
            private DateTime dtBeg;
            private DateTime dtEnd;
            private string persEdrpou;
            private int sex;

            public PersonMap(long oldEdrpou, long tabNum, long idVo, DateTime dtBeg, DateTime dtEnd, string persEdrpou, int sex)
            {
                _oldEdrpou = oldEdrpou;
                this.tabNum = tabNum;
                this.idVo = idVo;
                this.dtBeg = dtBeg;
                this.dtEnd = dtEnd;
                this.persEdrpou = persEdrpou;
                this.sex = sex;
            }

            public long OldEdrpou
            {
                get { return _oldEdrpou; }
            }

            public long TabNum
            {
                get { return tabNum; }
            }

            public long IdVo
            {
                get { return idVo; }
            }

            public DateTime DtBeg
            {
                get { return dtBeg; }
            }

            public DateTime DtEnd
            {
                get { return dtEnd; }
            }

            public string PersEdrpou
            {
                get { return persEdrpou; }
            }

            public int Sex
            {
                get { return sex; }
            }
        }

        /// <summary>
        /// Immutable pair of a new code and a number, exposed read-only.
        /// </summary>
        private struct GraphicMap
        {
            private long newCode;
            private long num;

            public GraphicMap(long newCode, long num)
            {
                this.newCode = newCode;
                this.num = num;
            }

            public long NewCode
            {
                get { return newCode; }
            }

            public long Num
            {
                get { return num; }
            }
        }

        /// <summary>
        /// Импорт сторнировок
        /// </summary>
        /// <param name="tableNum"></param>
        /// <param name="oldEdrpou"></param>
        public void ImportStorno(string tableNum, long oldEdrpou)
        {
            // One parameter list is reused for every row and is cleared after each row, whether or
            // not the row was inserted.
            List<DbParameter> lstCmdPrmtr = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            DataTable dataTable = new DataTable();
            // These column names come from the map entries tagged by modif_in and are used in the
            // counterpart query and in the Vo lookups below.
            string cdm = xTable.GetFieldBy("fld_in", "modif_in", "cdmaster"); //CDMASTER
            string cdvoMaster = xTable.GetFieldBy("fld_in", "modif_in", "cdvomaster");
            string cdd = xTable.GetFieldBy("fld_in", "modif_in", "cddetail"); //cdDetail
            string cdvodetail = xTable.GetFieldBy("fld_in", "modif_in", "cdvodetail");

            string storno = xTable.GetFieldBy("fld_out", "modif_out", "dictCalcVo.StornoCode");
            string flag = xTable.GetFieldBy("fld_in", "modif_out", "flag");
            string sqlSelect = "";
            // Prefixes every input field with the table name so the join with zrpcalculate stays
            // unambiguous; with fields a,b,'null' and table T it gives T.a,T.b,T.'null', and the
            // next line turns the literal back into 'null'.
            string fldsIn = $"{xTable.nameIn}.{xTable.GetFieldsBy("fld_in").Replace(",", "," + xTable.nameIn + ".")}";
            fldsIn = fldsIn.Replace($"{xTable.nameIn}.'null'", "'null'");
            // The join keeps only rows whose master calculation belongs to the old firm.
            sqlSelect = $"Select {fldsIn} From {xTable.nameIn}, zrpcalculate ";
            sqlSelect += $@" WHERE {xTable.nameIn}.codemaster = zrpcalculate.code ";
            sqlSelect += $@" AND zrpcalculate.firm ={oldEdrpou}";

            // With a flag column configured, only rows with flag 0 are sources; their counterparts
            // are looked up below with flag 1.
            if (!string.IsNullOrEmpty(flag))
                sqlSelect += $" AND {xTable.nameIn}.{flag}=0 ";

            // When nothing is selected the method returns before any header or bottom info is
            // written.
            if (SelectToTable(sqlSelect, dataTable, inConn) <= 0)
                return;

            int rowsCount = dataTable.Rows.Count;
            protocol.SetMaxProgress(rowsCount);
            int rowsInsert = 0;
            TableHeaderInfo(xTable.nameOut, xTable.name);
            foreach (DataRow row in dataTable.Rows)
            {
                foreach (DataColumn col in dataTable.Columns)
                {
                    string xmlColName = "";
                    string fldName = "";
                    fldName = col.Caption;
                    // The output column for this input column, taken from the map by its caption;
                    // its modif_out entry decides how the value is converted.
                    xmlColName = xTable.GetFieldBy("fld_out", "fld_in", fldName);
                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out",
                            "fld_out", xmlColName)))
                    {
                        if (xTable.GetFieldBy("modif_out",
                                "fld_out", xmlColName) == "dictCalcVo.Code")
                        {
                            int num = 0;
                            // Linear scan for the entry keyed by the column value; if no key
                            // matches, 0 is written.
                            foreach (KeyValuePair<int, CalcVoMap> pair in dictZrpCalcVO)
                            {
                                if (pair.Key == Convert.ToInt32(row[fldName]))
                                {
                                    CalcVoMap map1 = pair.Value;
                                    num = Convert.ToInt32(map1.NewCode);
                                    break;
                                }
                            }
                            lstCmdPrmtr.Add(NewCommandParameter(xmlColName, num));
                        }
                        else if (xTable.GetFieldBy("modif_out",
                                     "fld_out", xmlColName) == "dictCalcVo.Vo")
                        {
                            int num = 0;
                            // The key comes from the master code column for the master Vo column
                            // and from the detail code column for the detail Vo column, not from
                            // the Vo column itself; any other column mapped this way gets 0.
                            if (fldName == cdvoMaster)
                            {
                                foreach (KeyValuePair<int, CalcVoMap> pair in dictZrpCalcVO)
                                {
                                    if (pair.Key == Convert.ToInt32(row[cdm]))
                                    {
                                        CalcVoMap map1 = pair.Value;
                                        num = Convert.ToInt32(map1.NewVoCode);
                                        break;
                                    }
                                }
                            }
                            else if (fldName == cdvodetail)
                            {
                                foreach (KeyValuePair<int, CalcVoMap> pair in dictZrpCalcVO)
                                {
                                    if (pair.Key == Convert.ToInt32(row[cdd]))
                                    {
                                        CalcVoMap map1 = pair.Value;
                                        num = Convert.ToInt32(map1.NewVoCode);
                                        break;
                                    }
                                }
                            }
                            lstCmdPrmtr.Add(NewCommandParameter(xmlColName, num));
                        }
                        else
                        {
                            if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictCalcVo.StornoCode")
                            {
                                // Looks for the counterpart row with the same master code and Vo
                                // codes and flag 1; its detail code becomes the storno code of the
                                // output row.
                                string sqlSelectCode =
                                    $"SELECT {cdd} FROM {xTable.nameIn} WHERE {cdm}={row[cdm]} AND {cdvoMaster}={row[cdvoMaster]} AND {cdvodetail}={row[cdvodetail]} AND {flag}=1";

                                object oSelectCode = GetFieldValue(sqlSelectCode, inConn);
                                // Null, DBNull or 0 means there is no counterpart. The parameters
                                // collected so far are then dropped and the remaining columns are
                                // skipped. The row is then neither inserted nor counted in
                                // rowsInsert.
                                if (oSelectCode != null && oSelectCode != DBNull.Value &&
                                    Convert.ToInt32(oSelectCode) != 0)
                                {
                                    int stornoCode = (int)GetFieldValue(sqlSelectCode, inConn);
                                    lstCmdPrmtr.Add(NewCommandParameter(xmlColName, stornoCode));
                                }
                                else
                                {
                                    lstCmdPrmtr.Clear();
                                    break;
                                }
                            }
                            else
                            {
                                if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "flag")
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        // Columns without a modification are copied as they are, except the FCode
                        // column, which is never passed on.
                        if(fldName != FCode)
                            lstCmdPrmtr.Add(NewCommandParameter(xmlColName, row[col]));
                    }
                }
                // An empty list means either a skipped row (no counterpart) or no mapped columns,
                // and nothing is written.
                if (lstCmdPrmtr.Count != 0)
                {
                    InsertRowCommand(xTable.nameOut, lstCmdPrmtr);
                    rowsInsert += 1;
                }
                lstCmdPrmtr.Clear();
                protocol.PerfomStep();
            }
            TableBottomInfo(rowsCount, rowsInsert);
            dataTable.Dispose();
        }

        /// <summary>
        /// Imports calculation rows of TYPE 1 and 2 for the old firm in pages of 5000; one source
        /// row can produce several output rows, one per positive vo32, vo48 or currentVo amount,
        /// each inserted with the parameters collected up to that column.
        /// </summary>
        public void ImportCalcTax(string tableNum, long oldEdrpou, long newEdrpou)
        {
            List<DbParameter> lstCmdPrmtr = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            DataTable dataTable = new DataTable();
            int rowCount = 0;
            // Page size; the pages are requested with bagin and end as inclusive row numbers.
            int stepLoad = 5000;

            // The total drives the progress maximum and decides when paging stops.
            rowCount = (int)GetFieldValue($"Select Count(*) FROM {xTable.nameIn} WHERE \"FIRM\" = {oldEdrpou} AND TYPE IN (1,2) ", inConn);

            protocol.SetMaxProgress(rowCount);
            int bagin = 1;
            int end = stepLoad;
            int rowsInsert = 0;

            TableHeaderInfo(xTable.nameOut, xTable.name);
            do
            {
                string sqlSelect = "";
                sqlSelect = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
                sqlSelect = sqlSelect + " Where \"FIRM\" = " + oldEdrpou.ToString() + " AND TYPE IN (1,2) ";
                // Firebird ROWS m TO n clause, counted from 1; the first pass asks for rows 1 to
                // 5000, the second for 5001 to 10000.
                sqlSelect = sqlSelect + " rows " + bagin.ToString() + " to " + end.ToString();

                // An empty page, or an empty first page when the firm has no rows, returns without
                // writing the bottom info.
                if (SelectToTable(sqlSelect, dataTable, inConn) <= 0)
                    return;

                // Declared once per page, so a row that sets no new value keeps the vo left by the
                // previous row of the same page, and the vo column parameter starts with that
                // value.
                int vo = 0;

                foreach (DataRow row in dataTable.Rows)
                {
                    // Clearing ImportProcess stops the import at the next row, leaving the rows
                    // already inserted in place.
                    if (!ImportProcess)
                        return;
                    int countParam = 0;
                    foreach (DataColumn col in dataTable.Columns)
                    {
                        string xmlColName = "";
                        string fldName = "";
                        fldName = col.Caption;
                        xmlColName = xTable.GetFieldBy("fld_out", "fld_in", fldName);
                        // Only columns with a modification become parameters here; plain columns
                        // are not passed on in this method.
                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out",
                                "fld_out", xmlColName)))
                        {
                            if (xTable.GetFieldBy("modif_out",
                                    "fld_in", fldName) == "dictCalcVo.Code")
                            {
                                int num = 0;
                                foreach (KeyValuePair<int, CalcVoMap> pair in dictZrpCalcVO)
                                {
                                    if (pair.Key == Convert.ToInt32(row[fldName]))
                                    {
                                        CalcVoMap map1 = pair.Value;
                                        num = Convert.ToInt32(map1.NewCode);
                                        break;
                                    }
                                }
                                lstCmdPrmtr.Add(NewCommandParameter(xmlColName, num));
                            }
                            else if (xTable.GetFieldBy("modif_out",
                                         "fld_in", fldName) == "vo")
                            {
                                // Placeholder for the vo output column; each amount case below
                                // overwrites its value before inserting, so this column must come
                                // before the amount columns in the selection.
                                lstCmdPrmtr.Add(NewCommandParameter(xmlColName, vo));
                            }
                            else if (xTable.GetFieldBy("modif_out",
                                         "fld_in", fldName) == "vo32")
                            {
                                // Zero or negative amounts produce no output row; a positive one
                                // takes the NewCode of the first dictZrpVO entry whose BaseNum is
                                // 32, or keeps the current vo if there is none.
                                if (Convert.ToInt32(row[fldName]) > 0)
                                {
                                    foreach (KeyValuePair<int, VoMap> pair in dictZrpVO)
                                    {
                                        VoMap map1 = pair.Value;
                                        if (map1.BaseNum == 32)
                                        {
                                            map1 = pair.Value;
                                            vo = (int)map1.NewCode;
                                            break;
                                        }
                                    }

                                    string fldVo = xTable.GetFieldBy("fld_out", "modif_out", "vo");
                                    // Find returns null when no parameter carries the vo output
                                    // name, and the Value access then throws, so the vo column
                                    // must already have been added.
                                    lstCmdPrmtr.Find(p => p.ParameterName == fldVo).Value = vo;
                                    lstCmdPrmtr.Add(NewCommandParameter(xmlColName, Convert.ToDouble(row[fldName])));
                                    countParam++;
                                    InsertRowCommand2(xTable.nameOut, lstCmdPrmtr);
                                    rowsInsert++;
                                    // Removes the amount just inserted so the next amount column
                                    // is inserted with the same shared parameters but its own
                                    // amount and vo.
                                    lstCmdPrmtr.RemoveAt(lstCmdPrmtr.Count - 1);
                                    countParam = 0;
                                }
                            }
                            else if (xTable.GetFieldBy("modif_out",
                                         "fld_in", fldName) == "vo48")
                            {
                                if (Convert.ToInt32(row[fldName]) > 0)
                                {
                                    foreach (KeyValuePair<int, VoMap> pair in dictZrpVO)
                                    {
                                        VoMap map1 = pair.Value;
                                        if (map1.BaseNum == 48)
                                        {
                                            map1 = pair.Value;
                                            vo = (int)map1.NewCode;
                                            break;
                                        }
                                    }

                                    lstCmdPrmtr.Add(NewCommandParameter(xmlColName, Convert.ToDouble(row[fldName])));
                                    countParam++;
                                    string fldVo = xTable.GetFieldBy("fld_out", "modif_out", "vo");
                                    lstCmdPrmtr.Find(p => p.ParameterName == fldVo).Value = vo;
                                    InsertRowCommand2(xTable.nameOut, lstCmdPrmtr);
                                    rowsInsert++;
                                    lstCmdPrmtr.RemoveAt(lstCmdPrmtr.Count - 1);
                                    countParam = 0;
                                }
                            }
                            else if (xTable.GetFieldBy("modif_out",
                                     "fld_in", fldName) == "currentVo")
                            {
                                // The vo for this amount comes from the NewVoCode of the
                                // dictZrpCalcVO entry keyed by the row's FCode column.
                                if (Convert.ToInt32(row[fldName]) > 0)
                                {
                                    foreach (KeyValuePair<int, CalcVoMap> pair in dictZrpCalcVO)
                                    {
                                        if (pair.Key == Convert.ToInt32(row[FCode]))
                                        {
                                            CalcVoMap map1 = pair.Value;
                                            vo = Convert.ToInt32(map1.NewVoCode);
                                            break;
                                        }
                                    }

                                    lstCmdPrmtr.Add(NewCommandParameter(xmlColName, Convert.ToDouble(row[fldName])));
                                    countParam++;
                                    string fldVo = xTable.GetFieldBy("fld_out", "modif_out", "vo");
                                    lstCmdPrmtr.Find(p => p.ParameterName == fldVo).Value = vo;
                                    InsertRowCommand2(xTable.nameOut, lstCmdPrmtr);
                                    rowsInsert++;
                                    lstCmdPrmtr.RemoveAt(lstCmdPrmtr.Count - 1);
                                    countParam = 0;
                                }
                            }
                        }
                    }

                    lstCmdPrmtr.Clear();
                    protocol.PerfomStep();
                }

                // Stops after the page that reaches the count; with 12000 rows the pages end at
                // 5000, 10000 and 15000, and the loop breaks after the third because 12000 <=
                // 15000.
                if (rowCount <= end)
                {
                    break;
                }
                else
                {
                    bagin = bagin + stepLoad;
                    end = end + stepLoad;
                    dataTable.Clear();
                }
            } while (true);
            TableBottomInfo(rowCount, rowsInsert);
            dataTable.Dispose();
        }

        /// <summary>
        /// Импорт остатков
        /// </summary>
        /// <param name="tableNum"></param>
        /// <param name="oldEdrpou"></param>
        public void ImportCalcRest(string tableNum, long oldEdrpou, long newEdrpou)
        {
            List<DbParameter> lstCmdPrmtr = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            DataTable dataTable = new DataTable();
            int rowCount = 0;
            int rowsCountAll = 0;
            int stepLoad = 5000;
            // Rest rows are TYPE 3, counted once for progress, the paging end and the bottom info.
            rowCount = (int)GetFieldValue($"Select Count(*) FROM {xTable.nameIn} WHERE \"FIRM\" = {oldEdrpou} AND TYPE = 3", inConn);
            rowsCountAll = rowCount;
            protocol.SetMaxProgress(rowCount);

            int bagin = 1;
            int end = stepLoad;

            int rowsInsert = 0;

            TableHeaderInfo(xTable.nameOut, xTable.name);
            do
            {
                string sqlSelect = "";
                sqlSelect = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
                sqlSelect = sqlSelect + " Where \"FIRM\" = " + oldEdrpou.ToString() + " AND TYPE = 3 ";
                sqlSelect = sqlSelect + " rows " + bagin.ToString() + " to " + end.ToString();

                if (SelectToTable(sqlSelect, dataTable, inConn) <= 0)
                    return;

                foreach (DataRow row in dataTable.Rows)
                {
                    if (!ImportProcess)
                        return;

                    foreach (DataColumn col in dataTable.Columns)
                    {
                        string xmlColName = "";
                        string fldName = "";
                        fldName = col.Caption;
                        xmlColName = xTable.GetFieldBy("fld_out", "fld_in", fldName);
                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out",
                                "fld_out", xmlColName)))
                        {
                            if (xTable.GetFieldBy("modif_out",
                                    "fld_out", xmlColName) == "dictPers")
                            {
                                int tabNum = 0;
                                // Reverse lookup: the person whose TabNum equals the column value
                                // gives its dictionary key, or 0 when none matches.
                                foreach (KeyValuePair<int, PersonMap> pair in dictPerson)
                                {
                                    PersonMap map1 = pair.Value;
                                    if (map1.TabNum == Convert.ToInt32(row[fldName]))
                                    {
                                        tabNum = pair.Key;
                                        break;
                                    }
                                }
                                lstCmdPrmtr.Add(NewCommandParameter(xmlColName, tabNum));
                            }
                            if (xTable.GetFieldBy("modif_out",
                                     "fld_out", xmlColName) == "dictVO")
                            {
                                int num = 0;
                                foreach (KeyValuePair<int, VoMap> pair in dictZrpVO)
                                {
                                    if (pair.Key == Convert.ToInt32(row[fldName]))
                                    {
                                        VoMap map1 = pair.Value;
                                        num = Convert.ToInt32(map1.NewCode);
                                        break;
                                    }
                                }
                                lstCmdPrmtr.Add(NewCommandParameter(xmlColName, num));
                            }
                            else if (xTable.GetFieldBy("modif_out",
                                     "fld_out", xmlColName) == "dictVoMeth")
                            {
                                int intVoMeth = 0;
                                foreach (KeyValuePair<int, VoMap> pair in dictZrpVO)
                                {
                                    // The method key is read from the ZRPSPLATA column, not from
                                    // the mapped column, so ZRPSPLATA must be among the selected
                                    // fields.
                                    if (pair.Key == Convert.ToInt32(row["ZRPSPLATA"]))
                                    {
                                        VoMap map1 = pair.Value;
                                        intVoMeth = Convert.ToInt32(map1.BaseMethod);
                                        break;
                                    }
                                }
                                lstCmdPrmtr.Add(NewCommandParameter(xmlColName, intVoMeth));
                            }
                            else if (xTable.GetFieldBy("modif_out",
                                         "fld_in", fldName) == "month")
                            {
                                // Month and year map to the same output column; the month step
                                // stores "1.<month>" as a string, so month 3 gives "1.3".
                                string month = "1." + row[col].ToString();
                                lstCmdPrmtr.Add(NewCommandParameter(xmlColName, month));

                            }
                            else if (xTable.GetFieldBy("modif_out",
                                     "fld_in", fldName) == "year")
                            {
                                // The year step needs the month parameter already added under the
                                // same name; it appends "." and the year and converts the string
                                // with Convert.ToDateTime, which follows the current culture's
                                // date order.
                                string day = lstCmdPrmtr.Find(p => p.ParameterName == xmlColName).Value.ToString();
                                string year = "." + row[col].ToString();
                                string result = day + year;
                                lstCmdPrmtr.Find(p => p.ParameterName == xmlColName).Value = Convert.ToDateTime(result);
                            }
                        }
                        else
                        {
                            lstCmdPrmtr.Add(NewCommandParameter(xmlColName, row[col]));
                        }
                    }
                    // Progress moves only for inserted rows, so the bar can stop short of its
                    // maximum when rows produce no parameters.
                    if (lstCmdPrmtr.Count != 0)
                    {
                        InsertRowCommand(xTable.nameOut, lstCmdPrmtr);
                        rowsInsert++;
                        lstCmdPrmtr.Clear();
                        protocol.PerfomStep();
                    }
                }

                if (rowCount <= end)
                {
                    break;
                }
                else
                {
                    bagin = bagin + stepLoad;
                    end = end + stepLoad;
                    dataTable.Clear();
                }
            } while (true);
            // The bottom info reports the TYPE 3 count taken before paging against the inserted
            // rows.
            TableBottomInfo(rowsCountAll, rowsInsert);
            dataTable.Dispose();
        }

        /// <summary>
        /// Импорт фиксированных начислений
        /// </summary>
        /// <param name="tableNum"></param>
        /// <param name="oldEdrpou"></param>
        public void ImportIndFix(string tableNum, long oldEdrpou, long newEdrpou)
        {
            // Imports fixed accruals of the old firm in one pass without paging, with the same
            // person and month/year conversions as the rest import.
            List<DbParameter> lstCmdPrmtr = new List<DbParameter>();
            xTable = new XmlTable(tableNum, xDoc);

            // Looks the input table up in the Firebird RDB$RELATIONS system table and returns
            // silently when it does not exist in the source database.
            if (!CheckFieldValue("RDB$RELATION_NAME", xTable.nameIn, "RDB$RELATIONS", inConn))
                return;

            DataTable dataTable = new DataTable();
            string sqlSelect = "";
            sqlSelect = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            sqlSelect = sqlSelect + " Where \"FIRM\" = " + oldEdrpou.ToString();

            if (SelectToTable(sqlSelect, dataTable, inConn) <= 0)
                return;

            int rowsCount = dataTable.Rows.Count;
            int rowsInsert = 0;
            protocol.SetMaxProgress(rowsCount);
            TableHeaderInfo(xTable.nameOut, xTable.name);
            foreach (DataRow row in dataTable.Rows)
            {
                if (!ImportProcess)
                    return;

                foreach (DataColumn col in dataTable.Columns)
                {
                    string xmlColName = "";
                    string fldName = "";
                    fldName = col.Caption;
                    xmlColName = xTable.GetFieldBy("fld_out", "fld_in", fldName);
                    if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out",
                            "fld_out", xmlColName)))
                    {
                        if (xTable.GetFieldBy("modif_out",
                                "fld_out", xmlColName) == "dictPers")
                        {
                            int tabNum = 0;
                            foreach (KeyValuePair<int, PersonMap> pair in dictPerson)
                            {
                                PersonMap map1 = pair.Value;
                                if (map1.TabNum == Convert.ToInt32(row[fldName]))
                                {
                                    tabNum = pair.Key;
                                    break;
                                }
                            }
                            lstCmdPrmtr.Add(NewCommandParameter(xmlColName, tabNum));
                        }
                        else if (xTable.GetFieldBy("modif_out",
                                     "fld_in", fldName) == "month")
                        {
                            string month = "1." + row[col].ToString();
                            lstCmdPrmtr.Add(NewCommandParameter(xmlColName, month));
                        }
                        else if (xTable.GetFieldBy("modif_out",
                                     "fld_in", fldName) == "year")
                        {
                            string day = lstCmdPrmtr.Find(p => p.ParameterName == xmlColName).Value.ToString();
                            string year = "." + row[col].ToString();
                            string result = day + year;
                            lstCmdPrmtr.Find(p => p.ParameterName == xmlColName).Value = Convert.ToDateTime(result);
                        }
                    }
                    else
                    {
                        lstCmdPrmtr.Add(NewCommandParameter(xmlColName, row[col]));
                    }
                }
                if (lstCmdPrmtr.Count != 0)
                {
                    // Rows are inserted through InsertRowCommand2, as the tax import does, not
                    // through InsertRowCommand.
                    InsertRowCommand2(xTable.nameOut, lstCmdPrmtr);
                    rowsInsert++;
                    lstCmdPrmtr.Clear();
                    protocol.PerfomStep();
                }
            }
            TableBottomInfo(rowsCount, rowsInsert);
            dataTable.Dispose();
        }

    }
}
