/*
 * Describes a document layout as an ordered list of table descriptions plus header strings, and a
 * subclass that also carries check rules. Tables come either from TableInfo's file or stream
 * loaders or, in the subclass, from parsing an XML field description in which a template system
 * table can supply defaults for system fields. Name lookups go through IndexOf and the two
 * indexers, which return null rather than throwing, and GetDataSet, Pack and Unpack build on that
 * lookup. Both classes write themselves to a SerializationInfo under fixed keys, and the subclass
 * stores its rules after the tables under the same item_ prefix.
 */
using MELVILIA.Report;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using MELVILIA.Config;
using System.Collections.Generic;

namespace MELVILIA.Report.Info
{
    [Serializable]
    public class DocumentInfo : ISerializable
    {
        /// <summary>
        /// LoadFromXFldStream copies these header strings verbatim from the class element's
        /// attributes, with no date or version parsing.
        /// </summary>
        public string Version;
        public string XsdName;
        public string XsdType;
        public string CreateDate;
        public string UpdateDate;
        public string Descr;

        /// <summary>
        /// Stays null after the parameterless constructors, and every member that reads it assumes
        /// it has been set.
        /// </summary>
        public List<TableInfo> Tables;
        /// <summary>
        /// A linear, case-sensitive scan: with duplicate names the first match wins, and -1 means
        /// no table has that name.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Tables.Count; i++)
            {
                if (Tables[i].TableName == name)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Out-of-range indexes, including the -1 from IndexOf, yield null instead of throwing,
        /// which is what makes the name indexer return null for unknown names.
        /// </summary>
        public TableInfo this[int index]
        {
            get
            {
                if (index >= 0 && index < Tables.Count)
                {
                    return (TableInfo)Tables[index];
                }
                return null;
            }
        }
        public TableInfo this[string name]
        {
            get
            {
                return this[IndexOf(name)];
            }
        }
        public DocumentInfo()
        {
        }
        /// <summary>
        /// Loading is left to TableInfo, so the header strings stay null on this path.
        /// </summary>
        public DocumentInfo(string file)
        {
            Tables = TableInfo.LoadFromFile(file);
        }
        public DocumentInfo(Stream s)
        {
            Tables = TableInfo.LoadFromStream(s);
        }
        /// <summary>
        /// Builds an empty schema only: one DataTable per table in list order and one String column
        /// per field, with no rows or keys. A duplicate table or field name makes Add throw
        /// DuplicateNameException.
        /// </summary>
        public DataSet GetDataSet()
        {
            DataSet ds = new DataSet("document");
            for (int i = 0; i < Tables.Count; i++)
            {
                DataTable dt = new DataTable(this[i].TableName);
                ds.Tables.Add(dt);
                TableInfo ti = this[i];
                for (int j = 0; j < ti.Fields.Count; j++)
                {
                    DataColumn dc = new DataColumn(ti.Fields[j].FieldName, typeof(String));
                    dt.Columns.Add(dc);
                }
            }
            return ds;
        }
        /// <summary>
        /// Converts through the named table's field rules. For an unknown table the value comes
        /// back as its ToString().
        /// </summary>
        public string Pack(string table, string field, object val)
        {
            if (this[table] != null)
            {
                return this[table].Pack(field, val);
            }
            return val.ToString();
        }
        /// <summary>
        /// The mirror of Pack: for an unknown table the raw string is returned unchanged.
        /// </summary>
        public object Unpack(string table, string field, string val)
        {
            if (this[table] != null)
            {
                return this[table].Unpack(field, val);
            }
            return val;
        }




        //----------------------------------------------------------------------------------------
        //сериализация
        //----------------------------------------------------------------------------------------
        public DocumentInfo(SerializationInfo info, StreamingContext context)
        {
          
            Version = info.GetString("Version");
            XsdName = info.GetString("XsdName");
            XsdType = info.GetString("XsdType");
            CreateDate = info.GetString("CreateDate");
            UpdateDate = info.GetString("UpdateDate");
            Descr = info.GetString("Descr");

            // Tables are read back from item_0 through item_{Count-1}, in their original order.
            int cnt = info.GetInt32("Count");

            Tables = new List<TableInfo>();
            for (int i = 0; i < cnt; i++)
            {
                object o = info.GetValue("item_" + i.ToString(), typeof(TableInfo));
                TableInfo ti = o as TableInfo;
                Tables.Add(ti);
            }

        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Version", Version);
            info.AddValue("XsdName", XsdName);
            info.AddValue("XsdType", XsdType);
            info.AddValue("CreateDate", CreateDate);
            info.AddValue("UpdateDate", UpdateDate);
            info.AddValue("Descr", Descr);

            // Count is written first so the reading constructor knows how many item_ keys to
            // fetch.
            info.AddValue("Count", Tables.Count);
            for (int i = 0; i < Tables.Count; i++)
            {
                info.AddValue("item_" + i.ToString(), Tables[i]);
            }
        }
    }

    [Serializable]
    public class DocumentXInfo : DocumentInfo, ISerializable
    {
        /// <summary>
        /// Collects the rules from every checks element that LoadFromXFldStream reads. Every
        /// constructor of this class creates the list, and since only a getter is exposed, callers
        /// edit it in place.
        /// </summary>
        protected List<CheckScriptItem> _CheckItems = null;
        public List<CheckScriptItem> CheckItems
        {
            get { return _CheckItems; }
        }

        public DocumentXInfo()
        {
            _CheckItems = new List<CheckScriptItem>();
        }

        /// <summary>
        /// Parses sysfile first and uses its first table as the template for system fields in file.
        /// Both parses write into the same header fields and the same check list, so header
        /// attributes in file overwrite those from sysfile, and the rules from both are kept. For
        /// any extension other than .xfld nothing is loaded and Tables stays null.
        /// </summary>
        public DocumentXInfo(string file, string sysfile) : this()
        {
            // The test ignores case and surrounding spaces, so .XFLD, .xfld and .Xfld all pass.
            if (Path.GetExtension(file).ToUpper().Trim() == ".XFLD")
            {
                FileStream sysStream = null;
                FileStream fldStream = null;
                try
                {
                    sysStream = File.OpenRead(sysfile);
                    List<TableInfo> dtSys = this.LoadFromXFldStream(sysStream, null);
                    TableInfo tiSys = null;
                    if (dtSys.Count > 0)
                    {
                        tiSys = dtSys[0];
                    }

                    fldStream = File.OpenRead(file);
                    this.Tables = this.LoadFromXFldStream(fldStream, tiSys);
                }
                finally
                {
                    // The streams are closed here because XmlReader.Create with default settings
                    // does not close its input stream.
                    if (sysStream != null)
                    {
                        sysStream.Close();
                    }

                    if (fldStream != null)
                    {
                        fldStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same order as the file constructor, but the caller owns both streams and
        /// must close them.
        /// </summary>
        public DocumentXInfo(Stream fldFileStream, Stream sysFldFileStream) : this()
        {
            List<TableInfo> dtSys = this.LoadFromXFldStream(sysFldFileStream, null);
            TableInfo tiSys = null;
            if (dtSys.Count > 0)
            {
                tiSys = dtSys[0];
            }
            this.Tables = this.LoadFromXFldStream(fldFileStream, tiSys);
        }
        /// <summary>
        /// Skips parsing a system file and uses the given table, which may be null, as the field
        /// template.
        /// </summary>
        public DocumentXInfo(Stream fldFileStream, TableInfo sysFldTable) : this()
        {
            this.Tables = this.LoadFromXFldStream(fldFileStream, sysFldTable);
        }

        /// <summary>
        /// Walks the XML once. The class element sets the header strings, checks elements add
        /// rules, and every other element is treated as a table whose field children are parsed.
        /// Fields inside sysfields go to a pending list, which is appended to the table whose
        /// tabnum is 0 once one has been seen; if no such table appears, those fields are not added
        /// to any table.
        /// </summary>
        public List<TableInfo> LoadFromXFldStream(Stream fldInStream, TableInfo sysTable)
        {
            List<TableInfo> lstTables = new List<TableInfo>();

            XmlReader r = XmlReader.Create(fldInStream);
            List<FieldInfo> lstSysFlds = new List<FieldInfo>();
            // Set when a table with tabnum 0 is read, and it stays set, so sysfields read later
            // also join that table.
            TableInfo tiSys = null;
            while (r.Read())
            {
                if (r.NodeType == XmlNodeType.Element)
                {
                    if (r.Name == "class")
                    {
                        if (r.MoveToFirstAttribute())
                        {
                            do
                            {
                                switch (r.Name)
                                {
                                    case "version":
                                        {
                                            this.Version = r.Value;
                                        }
                                        break;
                                    case "xsdname":
                                        {
                                            this.XsdName = r.Value;
                                        }
                                        break;
                                    case "xsdtype":
                                        {
                                            this.XsdType = r.Value;
                                        }
                                        break;
                                    case "create-date":
                                        {
                                            this.CreateDate = r.Value;
                                        }
                                        break;
                                    case "update-date":
                                        {
                                            this.UpdateDate = r.Value;
                                        }
                                        break;
                                    case "descr":
                                        {
                                            this.Descr = r.Value;
                                        }
                                        break;
                                }
                            } while (r.MoveToNextAttribute());
                        }
                    }
                    else
                    {
                        // Decided before the checks test. A sysfields element that carries
                        // attributes still gets a TableInfo below, but its fields never go into
                        // that TableInfo.
                        bool tableIsSystem = r.Name == "sysfields";
                        if (r.Name == "checks")
                        {
                            // The continue skips the system-field merge at the end of the loop
                            // body for this pass, so that merge waits for the next node.
                            XmlReader rr = r.ReadSubtree();
                            this._CheckItems.AddRange(FieldXInfo.ExtractCheckItemsFromReader(rr));
                            continue;
                        }

                        TableInfo ti = null;
                        // A table element without attributes produces no TableInfo, so ordinary
                        // fields inside it are dropped.
                        if (r.MoveToFirstAttribute())
                        {
                            ti = new TableInfo();
                            int tableNum = -1;
                            do
                            {
                                switch (r.Name)
                                {
                                    case "name":
                                        {
                                            ti.TableName = r.Value;
                                        }
                                        break;
                                    case "tabnum":
                                        {
                                            // tabnum must be an integer string, otherwise
                                            // Convert.ToInt32 throws FormatException.
                                            tableNum = Convert.ToInt32(r.Value);
                                            ti.TableNum = tableNum;
                                        }
                                        break;
                                    case "descr":
                                        {
                                            ti.Descr = r.Value;
                                        }
                                        break;
                                    case "grpfldname":
                                        {
                                            ti.GrpFldName = r.Value;
                                        }
                                        break;

                                }
                            } while (r.MoveToNextAttribute());
                            // Only tabnum 0 marks the system table; a missing tabnum leaves
                            // tableNum at -1.
                            if (tableNum == 0)
                            {
                                tiSys = ti;
                            }
                            if (ti != null)
                            {
                                lstTables.Add(ti);
                            }
                        }
                        // ReadSubtree needs the reader on an element node rather than on an
                        // attribute.
                        r.MoveToElement();
                        XmlReader xfldR = r.ReadSubtree();
                        while (xfldR.Read())
                        {
                            if (xfldR.NodeType == XmlNodeType.Element)
                            {
                                if (xfldR.Name == "field")
                                {
                                    FieldXInfo fi = null;
                                    // For a system field with a template, the field's name
                                    // attribute is looked up in sysTable, and a clone of the match
                                    // becomes the starting object; the attribute loop stops at the
                                    // first name attribute found.
                                    if (tableIsSystem && sysTable != null)
                                    {
                                        string fldName = string.Empty;
                                        if (xfldR.MoveToFirstAttribute())
                                        {
                                            do
                                            {
                                                if (xfldR.Name == "name")
                                                {
                                                    fldName = xfldR.Value;
                                                }
                                            } while (fldName == string.Empty && xfldR.MoveToNextAttribute());
                                        }
                                        // Puts the reader back on the field element, as it is on
                                        // the non-system path.
                                        xfldR.MoveToElement();
                                        if (fldName != string.Empty)
                                        {
                                            FieldXInfo tempSys = sysTable[fldName] as FieldXInfo;
                                            if (tempSys != null)
                                            {
                                                fi = (FieldXInfo)tempSys.Clone();
                                            }
                                        }
                                        if (fi == null)
                                        {
                                            fi = new FieldXInfo();
                                        }
                                    }
                                    else
                                    {
                                        fi = new FieldXInfo();
                                    }
                                    fi.ExtractFromReader(xfldR);
                                    fi.IsSysFiled = tableIsSystem;
                                    if (!tableIsSystem)
                                    {
                                        // Fields from ordinary tables are added to the table
                                        // currently being read, if there is one.
                                        if (ti != null)
                                        {
                                            ti.Fields.Add(fi);
                                        }
                                    }
                                    else
                                    {
                                        lstSysFlds.Add(fi);
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs after every node. Once the tabnum 0 table exists, the pending system fields
                // are appended to it and the list is cleared, so no field is added twice.
                if (tiSys != null)
                {
                    tiSys.Fields.AddRange(lstSysFlds);
                    lstSysFlds.Clear();
                }
            }
            r.Close();

            return lstTables;
        }






        //----------------------------------------------------------------------------------------
        //сериализация
        //----------------------------------------------------------------------------------------
        public DocumentXInfo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            _CheckItems = new List<CheckScriptItem>();
            // The rule count is under "count" (lower case), separate from the base class's
            // "Count". The rules share the "item_" key prefix with the tables and are numbered
            // after them, so both key sets go into the same SerializationInfo.
            int cnt = info.GetInt32("count");
            for (int i = 0; i < cnt; i++)
            {
                // Tables must already be filled by the base constructor, because its count fixes
                // the first rule key. For example, with 3 tables the rules are read from item_3,
                // item_4 and so on.
                _CheckItems.Add((CheckScriptItem)info.GetValue("item_" + (Tables.Count + i).ToString(), typeof(CheckScriptItem)));
            }
        }

        /// <summary>
        /// Re-implementing ISerializable explicitly makes the formatter call this method. The
        /// unqualified GetObjectData call resolves to the base class's public method, which writes
        /// the header and tables before the rules are added.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
            info.AddValue("count", _CheckItems.Count);
            for (int i = 0; i < _CheckItems.Count; i++)
            {
                info.AddValue("item_" + (Tables.Count + i).ToString(), _CheckItems[i]);
            }
        }
    }
}
