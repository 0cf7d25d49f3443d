/*
 * Builds a DataSet of the current firm's organization data for 1C and writes a DataSet edited in
 * 1C back into that organization. The table and column layout comes from an XML resource embedded
 * in the assembly, and each column either maps straight to an organization column or is resolved
 * through a reference book. On export, each configured table is filled row by row from the
 * matching organization table. On import, the ORG row is updated and child rows are deleted in a
 * first update, then the bank, fund and address tables are rebuilt from the 1C rows and saved in a
 * second update.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Xml;

using MELVILIA.Config;
using MELVILIA.Document;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Utl;

namespace ZvitClient1C
{
    /// <summary>
    /// Адаптер для формирования данных организации в формате
    /// 1Ц-платежки (dataset).
    /// </summary>
    public class Org1C
    {
        #region DataSet description structures

        /// <summary>
        /// Ties a column to a reference book: the book name, the field looked up or read in it, and
        /// two flags. IsKeyField makes the column a lookup key on export. Is1CKeyField makes it a
        /// lookup key on import, where a missing record may be created.
        /// </summary>
        private class SprDecs
        {
            public string SprName;
            public string SprField;
            public bool IsKeyField;
            public bool Is1CKeyField;

            public SprDecs(string name, string field, bool isKey, bool is1CKey)
            {
                this.SprName = name;
                this.SprField = field;
                this.IsKeyField = isKey;
                this.Is1CKeyField = is1CKey;
            }

            public SprDecs(string name, string field) : this(name, field, false, false)
            { }
        }

        /// <summary>
        /// One configured column. It is compared by Name, so CreateTable orders a table's columns
        /// alphabetically.
        /// </summary>
        private class ColumnDesc : IComparable<ColumnDesc>
        {
            public string Name;
            public Type DataType;
            /// <summary>
            /// Null when the column is copied directly rather than read from a reference book.
            /// </summary>
            public SprDecs Spr;

            public ColumnDesc(string nm, Type typ, SprDecs spr)
            {
                this.Name = nm;
                this.DataType = typ;
                this.Spr = spr;
            }

            public ColumnDesc(string nm, Type typ) : this(nm, typ, null)
            { }

            #region IComparable Members

            /// <summary>
            /// Uses the culture-sensitive string comparison of the names.
            /// </summary>
            public int CompareTo(ColumnDesc other)
            {
                return this.Name.CompareTo(other.Name);
            }

            #endregion
        }

        /// <summary>
        /// One configured table with its columns. Ordering by TableName lets FindSaveTarget run a
        /// binary search over a sorted list.
        /// </summary>
        private class TableDesc : IComparable, IComparable<TableDesc>
        {
            public string TableName;
            public List<ColumnDesc> Columns;

            #region IComparable Members

            public int CompareTo(object obj)
            {
                return this.CompareTo(obj as TableDesc);
            }

            #endregion

            #region IComparable<TableDesc> Members

            public int CompareTo(TableDesc other)
            {
                return this.TableName.CompareTo(other.TableName);
            }

            #endregion
        }

        /// <summary>
        /// One reference-book record as field name to value, keyed by the book field names.
        /// </summary>
        private class SprRow : Dictionary<string, object>
        {
            public SprRow()
                : base()
            { }

            public SprRow(Dictionary<string, object> p)
                : base(p)
            { }
        }

        /// <summary>
        /// Records already resolved for one source row, keyed by reference book name, so each book
        /// is looked up at most once per row.
        /// </summary>
        private class SprValues : Dictionary<string, SprRow>
        {
            public SprValues()
                : base()
            { }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Создает dataset - данные текущей организации в соответствии
        /// со структурой, описанной в конфигурации.
        /// </summary>
        /// <returns>Data set.</returns>
        public static DataSet ToDataSet()
        {
            // Returns null, not an empty DataSet, when the configuration resource is missing or
            // describes no usable table.
            List<TableDesc> dsDesc;
            DataSet ds1c;

            dsDesc = LoadDataSetConfig();
            if (dsDesc == null || dsDesc.Count == 0)
                return null;

            ds1c = new DataSet();
            foreach (TableDesc tdesc in dsDesc)
            {
                // Tables are created before LoadData runs, because LoadData finds each one by its
                // configured name.
                ds1c.Tables.Add(CreateTable(tdesc.TableName, tdesc.Columns));
            }
            LoadData(ds1c, dsDesc);

            return ds1c;
        }

        /// <summary>
        /// Откорректированный в 1Ц dataset сохраняет введенные в 1Ц данные
        /// в "родительскую" организацию.
        /// </summary>
        public static void FromDataSet(DataSet ds1C)
        {
            // The description is reloaded rather than cached, so each call reads the embedded
            // resource again.
            List<TableDesc> dsDesc;

            dsDesc = LoadDataSetConfig();
            if (dsDesc == null || dsDesc.Count == 0)
                return;
            // The sort is required: FindSaveTarget uses BinarySearch, which only finds entries in
            // a list ordered by TableName.
            dsDesc.Sort();

            SaveData(ds1C, dsDesc);
        }

        #endregion

        #region To dataset

        /// <summary>
        /// Parses the embedded OrgConfig.xml into table descriptions in document order. A table is
        /// kept only if it has a non-empty name attribute and at least one col element. Inside it,
        /// a column is kept only if it has both a non-empty name and a non-empty data-type.
        /// Reference-book data is attached only when both spr-name and spr-field are present. A
        /// missing resource gives an empty list.
        /// </summary>
        private static List<TableDesc> LoadDataSetConfig()
        {
            List<TableDesc> dsDesc = new List<TableDesc>();
            System.IO.Stream cfg = typeof(Org1C).Assembly.GetManifestResourceStream("ZvitClient1C.OrgConfig.xml");
            if (cfg == null)
                return dsDesc;
            XmlDocument xml;
            try
            {
                // The stream is disposed in finally, so it is released even when the XML fails to
                // load.
                xml = XmlUtils.Load(cfg);
            }
            finally
            {
                cfg.Dispose();
            }

            XmlNodeList tabs = xml.SelectNodes("/tables/table");
            if (tabs == null)
                return dsDesc;

            foreach (XmlNode tab in tabs)
            {
                TableDesc tableDesc;
                XmlAttribute atr;
                XmlNodeList cols = tab.SelectNodes("col");
                if (cols != null && cols.Count > 0)
                {
                    atr = tab.Attributes.GetNamedItem("name") as XmlAttribute;
                    if (atr != null && !string.IsNullOrEmpty(atr.Value))
                    {
                        tableDesc = new TableDesc();
                        tableDesc.Columns = new List<ColumnDesc>();
                        tableDesc.TableName = atr.Value;
                        foreach (XmlNode col in cols)
                        {
                            atr = col.Attributes.GetNamedItem("name") as XmlAttribute;
                            if (atr != null && !string.IsNullOrEmpty(atr.Value))
                            {
                                ColumnDesc colDesc;
                                string v;
                                v = atr.Value;
                                atr = col.Attributes.GetNamedItem("data-type") as XmlAttribute;
                                if (atr != null && !string.IsNullOrEmpty(atr.Value))
                                {
                                    // The data-type attribute holds a type name resolved by
                                    // Type.GetType, for example System.String.
                                    Type dtyp = Type.GetType(atr.Value);
                                    colDesc = new ColumnDesc(v, dtyp);

                                    atr = col.Attributes.GetNamedItem("spr-name") as XmlAttribute;
                                    if (atr != null && !string.IsNullOrEmpty(atr.Value))
                                    {
                                        v = atr.Value;
                                        atr = col.Attributes.GetNamedItem("spr-field") as XmlAttribute;
                                        if (atr != null && !string.IsNullOrEmpty(atr.Value))
                                        {
                                            colDesc.Spr = new SprDecs(v, atr.Value);
                                            atr = col.Attributes.GetNamedItem("spr-key") as XmlAttribute;
                                            if (atr != null && !string.IsNullOrEmpty(atr.Value))
                                            {
                                                // Any non-empty value other than "0" turns the flag
                                                // on, so "true", "1" and "yes" all set it. Only "0"
                                                // leaves it false.
                                                colDesc.Spr.IsKeyField = atr.Value == "true" || atr.Value != "0";
                                            }
                                            atr = col.Attributes.GetNamedItem("spr-1c-key") as XmlAttribute;
                                            if (atr != null && !string.IsNullOrEmpty(atr.Value))
                                            {
                                                colDesc.Spr.Is1CKeyField = atr.Value == "true" || atr.Value != "0";
                                            }
                                        }
                                    }

                                    tableDesc.Columns.Add(colDesc);
                                }
                            }
                        }
                        // Added even if none of its columns passed the checks, in which case the
                        // table gets no columns.
                        dsDesc.Add(tableDesc);
                    }
                }
            }

            return dsDesc;
        }

        /// <summary>
        /// Sorts a copy of the column list, so the configuration list keeps its document order
        /// while the DataTable gets its columns in name order.
        /// </summary>
        private static DataTable CreateTable(string name, List<ColumnDesc> columns)
        {
            DataTable table = new DataTable();
            ColumnDesc[] arr = new ColumnDesc[columns.Count];
            columns.CopyTo(arr, 0);
            Array.Sort(arr);

            table.TableName = name;
            foreach (ColumnDesc cd in arr)
            {
                table.Columns.Add(cd.Name, cd.DataType);
            }

            return table;
        }

        /// <summary>
        /// Loads the current firm's organization and copies each configured table from it. The
        /// target DataSet is emptied and its changes accepted first. If the firm has no ORG row, it
        /// stays empty.
        /// </summary>
        private static void LoadData(DataSet org1C, List<TableDesc> dsDesc)
        {
            OrgDS orgZvit = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Globals.CurrentFirm);
            org1C.Clear();
            org1C.AcceptChanges();
            if (orgZvit.ORG.Count < 1)
                return;

            foreach (TableDesc tableDesc in dsDesc)
            {
                // Source and target tables share a name, so every configured table name must also
                // exist in the organization data.
                LoadZvitTable(org1C.Tables[tableDesc.TableName], orgZvit.Tables[tableDesc.TableName],
                              tableDesc.Columns);
            }
        }

        /// <summary>
        /// Converts each organization row in two passes. The first pass looks up a reference-book
        /// record for every column marked as a spr key with a non-null value. The second pass fills
        /// each 1C column: a reference-book column takes its spr-field value from the record found
        /// for its book, and a plain column copies the same-named organization column. Anything
        /// missing becomes DBNull.
        /// </summary>
        private static void LoadZvitTable(DataTable table1C, DataTable tableZvit, List<ColumnDesc> columns)
        {
            IRefBook objSpr = MELVILIAEnvironment.GetObject<IRefBook>();
            foreach (DataRow rowZvit in tableZvit.Rows)
            {
                Dictionary<string, Dictionary<string, object>> sprs = new Dictionary<string, Dictionary<string, object>>();
                foreach (ColumnDesc col in columns)
                {
                    if (col.Spr != null && col.Spr.IsKeyField)
                    {
                        int ndx = tableZvit.Columns.IndexOf(col.Name);
                        if (ndx >= 0 && !rowZvit.IsNull(ndx))
                        {
                            // Only one key column per reference book can fire per row, because
                            // Dictionary.Add throws when the same book name is added twice.
                            sprs.Add(col.Spr.SprName,
                                     objSpr.GetRecord(col.Spr.SprName, col.Spr.SprField, rowZvit[ndx].ToString()) as Dictionary<string, object>);
                        }
                    }
                }

                DataRow row1C = table1C.NewRow();
                foreach (ColumnDesc col in columns)
                {
                    int ndx = table1C.Columns.IndexOf(col.Name);
                    if (ndx >= 0)
                    {
                        object val;
                        if (col.Spr != null)
                        {
                            val = DBNull.Value;
                            Dictionary<string, object> spr;
                            // If no record was looked up for this book, val stays DBNull. If the
                            // record lacks the field, TryGetValue resets val, and the assignment
                            // below sets DBNull again.
                            if (sprs.TryGetValue(col.Spr.SprName, out spr) &&
                                !spr.TryGetValue(col.Spr.SprField, out val))
                            {
                                val = DBNull.Value;
                            }
                        }
                        else
                        {
                            int ndxZvit = tableZvit.Columns.IndexOf(col.Name);
                            if (ndxZvit >= 0)
                                val = rowZvit[ndxZvit];
                            else
                                val = DBNull.Value;
                        }
                        row1C[ndx] = val;
                    }
                }
                table1C.Rows.Add(row1C);
            }

            // Accepting changes leaves the exported rows Unchanged, so any row state 1C sees later
            // reflects only its own edits.
            table1C.AcceptChanges();
        }

        #endregion

        #region From dataset

        /// <summary>
        /// Writes the 1C DataSet back into the current firm's organization in two UpdateOrg calls.
        /// The first saves the edited ORG row and the deletion of the old child rows. The second
        /// inserts the rebuilt ORGBNK, ORGFND, ORGADR and ORGADRTEL rows. Without an ORG row in
        /// both the organization and the configuration, nothing is saved.
        /// </summary>
        private static void SaveData(DataSet ds1C, List<TableDesc> tablesDesc)
        {
            IOrg objOrg = MELVILIAEnvironment.GetObject<IOrg>();

            OrgDS dstDS = objOrg.GetOrgByCode(Globals.CurrentFirm);
            if (dstDS == null || dstDS.ORG.Count == 0)
                return;

            // Starting from accepted changes means that, after the edits below, the row states
            // hold only what this method changes.
            dstDS.AcceptChanges();

            DataTable srcTable;
            DataTable dstTable;
            TableDesc tableDesc;

            if (!FindSaveTarget(ds1C, dstDS, tablesDesc, "ORG",
                                out srcTable, out dstTable, out tableDesc))
                return;

            // ORG TABLE
            SaveRow(srcTable.Rows[0], dstDS.ORG[0], tableDesc);

            // The Latin short name is always derived from the short name just copied from 1C, so
            // any SHORTLAT value from 1C is replaced.
            if (!dstDS.ORG[0].IsSHORTNAMENull())
                dstDS.ORG[0].SHORTLAT = TextUtil.ConvertCyrillicToLatin(dstDS.ORG[0].SHORTNAME);

            // Forces the ORG row to be sent by UpdateOrg even when the values copied from 1C match
            // the stored ones.
            if (dstDS.ORG[0].RowState == DataRowState.Unchanged)
                dstDS.ORG[0].SetModified();

            // Clear child tables updated in 1c
            for (int i = 2; i < 6; i++)
            {
                // Works on tables by position, 2 through 5 in the organization DataSet, rather
                // than by name. In the ORGADR table, rows with JUR equal to 0 are kept and every
                // other row is marked for deletion.
                DataTable tbl = dstDS.Tables[i];
                foreach (DataRow row in tbl.Rows)
                {
                    if (tbl.TableName == "ORGADR" &&
                        Convert.ToInt32(row["JUR"]) == 0)
                    {
                        continue;
                    }
                    row.Delete();
                }
            }

            // The first update commits the ORG row and the deletions. AcceptChanges then removes
            // the deleted rows from the local tables before they are rebuilt.
            objOrg.UpdateOrg(dstDS);
            dstDS.AcceptChanges();

            // ORGBNK TABLE
            if (FindSaveTarget(ds1C, dstDS, tablesDesc, "ORGBNK",
                               out srcTable, out dstTable, out tableDesc))
            {
                int code = -1;
                // Clear removes the remaining rows locally without marking them deleted, so the
                // second update sees only the new rows, and rows kept above stay in storage.
                dstTable.Clear();
                foreach (DataRow srcRow in srcTable.Rows)
                {
                    OrgDS.ORGBNKRow dstRow = dstDS.ORGBNK.NewORGBNKRow();
                    SaveRow(srcRow, dstRow, tableDesc);
                    dstRow["ORG"] = Globals.CurrentFirm;
                    // New bank rows get descending negative codes, -1, -2 and so on, one per 1C
                    // row.
                    dstRow["CODE"] = code;
                    dstDS.ORGBNK.AddORGBNKRow(dstRow);
                    --code;
                }
            }

            // ORGFND TABLE
            if (FindSaveTarget(ds1C, dstDS, tablesDesc, "ORGFND",
                               out srcTable, out dstTable, out tableDesc))
            {
                dstTable.Clear();
                foreach (DataRow srcRow in srcTable.Rows)
                {
                    DataRow dstRow;
                    dstRow = dstTable.NewRow();
                    SaveRow(srcRow, dstRow, tableDesc);
                    dstRow["ORG"] = Globals.CurrentFirm;
                    dstTable.Rows.Add(dstRow);
                }
            }

            // ORGADR & ORGADRTEL TABLES
            if (FindSaveTarget(ds1C, dstDS, tablesDesc, "ORGADR",
                               out srcTable, out dstTable, out tableDesc))
            {
                int code = -1;
                dstDS.ORGADRTEL.Clear();
                // Phone rows are cleared together with addresses, because each new phone row is
                // linked to its new address through the same negative code.
                dstTable.Clear();
                foreach (DataRow srcRow in srcTable.Rows)
                {
                    DataRow dstRow;
                    dstRow = dstTable.NewRow();
                    SaveRow(srcRow, dstRow, tableDesc);
                    dstRow["ORG"] = Globals.CurrentFirm;
                    dstRow["CODE"] = code;
                    dstTable.Rows.Add(dstRow);

                    OrgDS.ORGADRTELRow tel;
                    tel = dstDS.ORGADRTEL.NewORGADRTELRow();
                    // Links the phone row to the address row just added. For example, the second
                    // 1C address row gets CODE -2, and its phone row gets ORGADR -2.
                    tel.ORGADR = code;
                    // These three columns are read from the 1C address row by fixed name, so the
                    // 1C ORGADR table must contain TELNUM, FAX and CITYCODE.
                    tel["TELNUM"] = srcRow["TELNUM"];
                    tel["FAX"] = srcRow["FAX"];
                    tel["CITYCODE"] = srcRow["CITYCODE"];
                    dstDS.ORGADRTEL.AddORGADRTELRow(tel);

                    --code;
                }
            }

            objOrg.UpdateOrg(dstDS);
        }

        /// <summary>
        /// Returns true only when the table exists in the 1C DataSet, in the organization DataSet
        /// and in the configuration. It then returns the two tables and the configured description.
        /// The configuration list must already be sorted by name for the binary search.
        /// </summary>
        private static bool FindSaveTarget(DataSet srcDs, DataSet dstDs, List<TableDesc> tablesDesc, string tableName,
                                           out DataTable srcTable, out DataTable dstTable, out TableDesc tableDesc)
        {
            srcTable = null;
            dstTable = null;
            tableDesc = null;

            int ndx = srcDs.Tables.IndexOf(tableName);
            if (ndx < 0)
                return false;
            srcTable = srcDs.Tables[ndx];

            ndx = dstDs.Tables.IndexOf(tableName);
            if (ndx < 0)
                return false;
            dstTable = dstDs.Tables[ndx];

            // A temporary description with just the name serves as the search key, since TableDesc
            // compares only TableName.
            tableDesc = new TableDesc();
            tableDesc.TableName = tableName;

            ndx = tablesDesc.BinarySearch(tableDesc);
            if (ndx < 0)
                return false;

            tableDesc = tablesDesc[ndx];

            return true;
        }

        /// <summary>
        /// Copies each configured column into the destination row. A reference-book column takes
        /// its spr-field value from the record resolved by PrepareSaveSpr for its book. A plain
        /// column copies the same-named 1C column. Anything missing becomes DBNull, and columns
        /// that the destination lacks are skipped.
        /// </summary>
        private static void SaveRow(DataRow srcRow, DataRow dstRow, TableDesc tableDesc)
        {
            IRefBook objSpr = MELVILIAEnvironment.GetObject<IRefBook>();
            SprValues sprRows = PrepareSaveSpr(srcRow, tableDesc);

            foreach (ColumnDesc col in tableDesc.Columns)
            {
                object val;
                int ndx;
                if (col.Spr != null)
                {
                    SprRow sprRow;
                    if (!sprRows.TryGetValue(col.Spr.SprName, out sprRow))
                    {
                        val = DBNull.Value;
                    }
                    else if (!sprRow.TryGetValue(col.Spr.SprField, out val))
                    {
                        val = DBNull.Value;
                    }
                    else
                    {
                        // For the ORGLEGAL column, the record's CODE is stored instead of the
                        // configured field value.
                        if (col.Name == "ORGLEGAL" &&
                            sprRow != null)
                        {
                            val = sprRow["CODE"];
                        }
                    }
                }
                else
                {
                    ndx = srcRow.Table.Columns.IndexOf(col.Name);
                    if (ndx < 0)
                    {
                        val = DBNull.Value;
                    }
                    else
                    {
                        val = srcRow[ndx];
                    }
                }

                ndx = dstRow.Table.Columns.IndexOf(col.Name);
                if (ndx >= 0)
                    dstRow[ndx] = val;
            }
        }

        /// <summary>
        /// Resolves, for one 1C row, the reference-book records addressed by columns marked
        /// spr-1c-key with a non-null value. Each book is handled once: the record is looked up by
        /// the configured field and the 1C value. If none is found, one is inserted into the book
        /// and then read back. Books without a record after this are left out, so SaveRow writes
        /// DBNull for their columns.
        /// </summary>
        private static SprValues PrepareSaveSpr(DataRow srcRow, TableDesc tableDesc)
        {
            IRefBook objSpr = MELVILIAEnvironment.GetObject<IRefBook>();
            SprValues sprRows = new SprValues();

            foreach (ColumnDesc col in tableDesc.Columns)
            {
                if (col.Spr != null && col.Spr.Is1CKeyField && !srcRow.IsNull(col.Name))
                {
                    SprRow sprRow;
                    string SprName = col.Spr.SprName;
                    if (!sprRows.ContainsKey(SprName))
                    {
                        sprRow = new SprRow(objSpr.GetRecord(SprName, col.Spr.SprField,
                                                             srcRow[col.Name].ToString()) as Dictionary<string, object>);
                        if (sprRow == null || sprRow.Count == 0)
                        {
                            DataTable insSpr = new DataTable();
                            ZvitSprDesc zSpr = objSpr.GetZvitSprConfigByName(SprName);
                            // Books without configuration, read-only books and books without a
                            // schema get no new record. The continue leaves the book unresolved
                            // for this column only, so a later key column of the same book may try
                            // again.
                            if (zSpr == null || zSpr.ReadOnly)
                                continue;
                            DataTable tmpSpr = objSpr.GetSprTableSchema(SprName);
                            if (tmpSpr == null)
                                continue;

                            // Создание строки для вставки в справочник
                            insSpr.TableName = SprName;
                            foreach (ColumnDesc tcol in tableDesc.Columns)
                            {
                                // Compares SprDecs by reference. Because LoadDataSetConfig creates
                                // a separate SprDecs for each column, only the current column
                                // matches.
                                if (tcol.Spr == col.Spr)
                                {
                                    foreach (DataColumn sprCol in tmpSpr.Columns)
                                    {
                                        if (sprCol.ColumnName == tcol.Spr.SprField)
                                        {
                                            // The insert table copies the book's schema, but the
                                            // key field takes the 1C column's configured type
                                            // instead of the book's type.
                                            insSpr.Columns.Add(tcol.Spr.SprField, tcol.DataType);
                                        }
                                        else
                                        {
                                            insSpr.Columns.Add(sprCol.ColumnName, sprCol.DataType);
                                        }
                                    }
                                }
                            }
                            DataRow insRow = insSpr.NewRow();
                            foreach (ColumnDesc tcol in tableDesc.Columns)
                            {
                                if (tcol.Spr == col.Spr)
                                {
                                    foreach (ZvitSprField fld in zSpr.FieldList)
                                    {
                                        if (fld.Name == tcol.Spr.SprField)
                                        {
                                            // The key field gets the value typed in 1C, which is
                                            // the same value used for the failed lookup and for
                                            // the read-back after insertion.
                                            insRow[tcol.Spr.SprField] = srcRow[tcol.Name];
                                        }
                                        else if (fld.IsUnique)
                                        {
                                            // Every other unique field of the book gets a random
                                            // non-negative number as text. A new number is drawn
                                            // until a lookup on that field finds no existing
                                            // record.
                                            Random rnd = new Random();
                                            string val;
                                            Dictionary<string, object> dic = new Dictionary<string, object>();
                                            do
                                            {
                                                val = rnd.Next().ToString();
                                                dic = objSpr.GetRecord(SprName, fld.Name, val) as Dictionary<string, object>;
                                            }
                                            while (dic.Count > 0);
                                            insRow[fld.Name] = val;
                                        }
                                    }
                                }
                            }
                            insSpr.Rows.Add(insRow);
                            // After the insert, the record is read back by the same key, so sprRow
                            // holds the book's stored values.
                            objSpr.InsertRow(SprName, insSpr);
                            sprRow = new SprRow(objSpr.GetRecord(SprName, col.Spr.SprField,
                                                                 srcRow[col.Name].ToString()) as Dictionary<string, object>);
                        }
                        if (sprRow != null && sprRow.Count > 0)
                        {
                            sprRows.Add(SprName, sprRow);
                        }
                    }
                }
            }

            return sprRows;
        }
        #endregion
    }
}
