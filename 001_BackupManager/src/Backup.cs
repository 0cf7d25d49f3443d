using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using MELVILIA.Config;
using PayInterface.Backup;
using ZipWrapper;
using ZvitInterface.Backup;
using ZvitServerData;

namespace BackupManager
{
    /// <summary>
    /// A backup of the program's main tables, made and read as the payroll backup of the server makes its own
    /// (PayPublishedObjects.Backup.Backup): the file starts with the Header and its organisations, then a zip
    /// archive holds the tree of tables (Backup.xml), the schema of each table and the records, table by table,
    /// each block as a 4-byte length and its bytes. The data layer's backup manager (ZvitServerData.IBackupData of
    /// the database that global.xml names) reads the schemas and rows and writes them back: a restore clears the
    /// tables, children first, and inserts the records, parents first; a table with a key and a generator gets new
    /// keys and the references to it follow them.
    /// </summary>
    public class Backup : IDisposable
    {
        public const string FileExtension = ".ZBF";
        private const string TREE_ENTRY = "tree";
        private const string SCHEMA_ENTRY = "schema";
        private const string DATA_ENTRY = "data";

        private readonly IBackupData _Data;

        /// <summary>
        /// The reports that the last restore put back (the form, period date and period type of each CARD record).
        /// </summary>
        public DataTable RestoredCards { get; } = NewCardsTable();

        public event ProgressHandler Progress;
        public event ProgressHandler2 Progress2;
        public event ProgressLable1 Lable1;
        public event ProgressLable2 Lable2;

        public Backup()
            : this(DataFactory.GetZInterface<IBackupData>())
        {
        }

        public Backup(IBackupData data)
        {
            _Data = data;
        }

        /// <summary>The tree of the main tables (the embedded Backup.xml).</summary>
        public static byte[] GetCfgData()
        {
            using (Stream strm = typeof(Backup).Assembly.GetManifestResourceStream("BackupManager.Backup.xml"))
            {
                byte[] data = new byte[strm.Length];
                strm.Read(data, 0, data.Length);
                return data;
            }
        }

        /// <summary>
        /// The backup folder: BACKUPDIR of the global settings, else the folder BACKUP of the program.
        /// </summary>
        public static string GetBackupDir(string prgDir)
        {
            string dir = ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(prgDir), "BACKUPDIR");
            return String.IsNullOrEmpty(dir) ? Path.Combine(prgDir, "BACKUP") : dir;
        }

        /// <summary>The backup files of the folder, newest first.</summary>
        public static List<string> ListBackups(string backupDir)
        {
            return new DirectoryInfo(backupDir).GetFiles("*" + FileExtension)
                .OrderByDescending(f => f.LastWriteTimeUtc).Select(f => f.FullName).ToList();
        }

        /// <summary>
        /// The header and organisations of a backup file; gives the position of its archive. InvalidDataException
        /// when the file is not a backup of the program.
        /// </summary>
        public static long GetBakInfo(string fileName, out Header hdr, out BakFirms firms)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                return GetBakInfo(fs, out hdr, out firms);
        }

        public static long GetBakInfo(Stream backupStream, out Header hdr, out BakFirms firms)
        {
            using (BinaryReader reader = new BinaryReader(backupStream, Encoding.UTF8, true))
            {
                hdr = Header.FromStream(reader, 0);
                firms = Header.ReadFirms(reader, hdr.FirmCount);
                hdr = Header.FromStream_OtherParams(reader, hdr);
                return backupStream.Position;
            }
        }

        /// <summary>
        /// Writes the main tables to a new backup file in backupDir, named by the time and the version; gives the
        /// file's path.
        /// </summary>
        public string Create(string backupDir, string version, BakFirms firms)
        {
            DateTime dt = DateTime.Now;
            string file = Path.Combine(backupDir, String.Format("{0:D4}-{1:D2}-{2:D2}-{3:D2}-{4:D2}_{5}{6}",
                dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, (version ?? String.Empty).Trim(), FileExtension));
            CreateFile(file, version, firms, dt);
            return file;
        }

        /// <summary>
        /// Writes the main tables to the backup file named (the client's backup, whose file the user chose).
        /// </summary>
        public void CreateFile(string file, string version, BakFirms firms)
        {
            CreateFile(file, version, firms, DateTime.Now);
        }

        private void CreateFile(string file, string version, BakFirms firms, DateTime dt)
        {
            byte[] cfgData = GetCfgData();
            List<Table> tables = new List<Table>();
            R_TreeTableList(tables, new PayBackTree(cfgData));

            using (FileStream fs = File.Create(file))
            {
                using (BinaryWriter writer = new BinaryWriter(fs, Encoding.UTF8, true))
                    new Header { BackupVersionStr = version, Created = dt }.ToStream(writer, firms);
                using (ZipWriter zw = new ZipWriter(fs))
                {
                    zw.AddEntry(new ZipEntry(TREE_ENTRY) { Level = 1 });
                    WriteBlock(zw, cfgData);

                    zw.AddEntry(new ZipEntry(SCHEMA_ENTRY) { Level = 1 });
                    Dictionary<string, TableSchema> schemas = new Dictionary<string, TableSchema>();
                    foreach (Table table in tables)
                    {
                        TableSchema schema;
                        WriteBlock(zw, Encoding.UTF8.GetBytes(_Data.GetTableSchemaXML(table.Name, table.SName, out schema)));
                        schemas.Add(table.SName, schema);
                    }

                    // Every record of the database can pass 4 GB.
                    zw.AddEntry(new ZipEntry(DATA_ENTRY) { Level = 1, Zip64 = true });
                    using (DbConnection connection = _Data.BuildDownloadConnection())
                    using (DbTransaction transaction = _Data.BuildDownloadTransaction(connection))
                    {
                        for (int i = 0; firms.FullBackup && i < tables.Count; i++)
                        {
                            Progress?.Invoke(tables.Count, i);
                            Lable1?.Invoke(tables[i].Name);
                            int rows = DownloadTable(connection, transaction, tables[i], schemas[tables[i].SName], zw);
                            Lable2?.Invoke(rows.ToString());
                        }
                        // A backup of chosen organisations, as the payroll's: for each organisation of the base that
                        // one of them names, its ORG record, then the records of the tables that belong to it; the
                        // tables that belong to none (users, roles, forms, ...) are left out.
                        foreach (BakFirm firm in firms)
                        {
                            long org = firms.FullBackup ? 0 : DataFactory.GetZInterface<IOrgData>().GetOrgCode(firm.EDRPOU, firm.Dept);
                            if (org == 0)
                                continue;
                            Dictionary<string, HashSet<long>> written = tables.SelectMany(t => t.RefsTo).Select(r => r.DstTable + "." + r.DstField)
                                .Distinct(StringComparer.OrdinalIgnoreCase).ToDictionary(k => k, k => new HashSet<long>(), StringComparer.OrdinalIgnoreCase);
                            foreach (Table table in tables)
                            {
                                TableRef owner = table.Name == "ORG" ? new TableRef { SrcField = table.Key, DstTable = "ORG" } : OwnerRef(table, tables);
                                if (owner != null)
                                    DownloadTable(connection, transaction, table, schemas[table.SName], zw, owner, org, written);
                            }
                        }
                        Progress?.Invoke(tables.Count, tables.Count);
                        transaction.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Writes each record of the table as the length of its short name in one byte, the name, the length of
        /// the record and the record; gives the count of records. With an owner, only the records of the organisation
        /// org: those whose reference to ORG is org, or, for a table reached through another, those that point at
        /// the records written of that table (written: the values of the written records that tables refer to).
        /// </summary>
        private int DownloadTable(DbConnection connection, DbTransaction transaction, Table table, TableSchema schema, ZipWriter zw,
            TableRef owner = null, long org = 0, Dictionary<string, HashSet<long>> written = null)
        {
            DbCommand cmd = null;
            DbDataReader reader;
            LoadFilter filter = new LoadFilter();
            if (owner != null && owner.DstTable == "ORG")
                filter.Add(new LoadFilterItem(owner.SrcField, org));
            _Data.BuildDataReader(connection, transaction, table.Name, String.Join(",", schema.Select(c => _Data.Quote(c.ColumnName))), filter, ref cmd, out reader);
            byte[] name = Encoding.UTF8.GetBytes(table.SName);
            int rows = 0;
            using (reader)
            {
                while (reader.Read())
                {
                    if (owner != null && owner.DstTable != "ORG" && (reader[owner.SrcField] == DBNull.Value
                        || !written[owner.DstTable + "." + owner.DstField].Contains(Convert.ToInt64(reader[owner.SrcField]))))
                        continue;
                    HashSet<long> values;
                    for (int i = 0; written != null && i < schema.Count; i++)
                        if (!reader.IsDBNull(i) && written.TryGetValue(table.Name + "." + schema[i].ColumnName, out values))
                            values.Add(Convert.ToInt64(reader.GetValue(i)));
                    byte[] record = EncodeRecord(reader, schema);
                    zw.Write(new[] { (byte)name.Length }, 0, 1);
                    zw.Write(name, 0, name.Length);
                    WriteBlock(zw, record);
                    rows++;
                }
            }
            return rows;
        }

        /// <summary>
        /// A record as the payroll backup writes it: for each column a byte that is 1 for a null, else 0 and the
        /// value (numbers in their size, dates as OLE Automation doubles, strings and binaries after their length).
        /// </summary>
        private static byte[] EncodeRecord(DbDataReader reader, TableSchema schema)
        {
            MemoryStream mstream = new MemoryStream();
            for (int i = 0; i < schema.Count; i++)
            {
                object obj = reader.GetValue(i);
                if (obj == DBNull.Value)
                {
                    mstream.WriteByte(1);
                    continue;
                }
                obj = Convert.ChangeType(obj, schema[i].DataType);
                byte[] data;
                if (obj is byte[])
                {
                    byte[] bytes = (byte[])obj;
                    data = BitConverter.GetBytes(bytes.Length).Concat(bytes).ToArray();
                }
                else
                {
                    switch (Convert.GetTypeCode(obj))
                    {
                        case TypeCode.Byte:
                            data = new[] { (byte)obj };
                            break;
                        case TypeCode.Int16:
                            data = BitConverter.GetBytes((short)obj);
                            break;
                        case TypeCode.Int32:
                            data = BitConverter.GetBytes((int)obj);
                            break;
                        case TypeCode.Int64:
                            data = BitConverter.GetBytes((long)obj);
                            break;
                        case TypeCode.Double:
                            data = BitConverter.GetBytes((double)obj);
                            break;
                        case TypeCode.DateTime:
                            data = BitConverter.GetBytes(((DateTime)obj).ToOADate());
                            break;
                        case TypeCode.String:
                            byte[] bytes = Encoding.UTF8.GetBytes((string)obj);
                            data = BitConverter.GetBytes(bytes.Length).Concat(bytes).ToArray();
                            break;
                        default:
                            throw new Exception("Unknown data type: " + schema[i].DataType.Name);
                    }
                }
                mstream.WriteByte(0);
                mstream.Write(data, 0, data.Length);
            }
            return mstream.ToArray();
        }

        /// <summary>
        /// Puts the main tables of a backup file back: the tables of its tree are cleared, children first, and its
        /// records inserted, parents first. InvalidDataException when the file is not a backup of the program.
        /// For chosen organisations (ByFirms, FullClean) only their records come back, as the payroll's backup puts
        /// them back: the other organisations and the tables that belong to none stay as they are; FullClean first
        /// clears the records of those of them that the base holds and keeps their codes, ByFirms adds them anew.
        /// </summary>
        public void Restore(string fileName, RestoreMode mode = RestoreMode.FUll, BakFirms chosen = null)
        {
            Header hdr;
            BakFirms firms;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                fs.Position = GetBakInfo(fs, out hdr, out firms);
                using (ZipReader reader = new ZipReader(fs))
                {
                    CheckEntry(reader, TREE_ENTRY);
                    PayBackTree tree = new PayBackTree(ReadBlock(reader));
                    List<Table> tables = new List<Table>();
                    R_TreeTableList(tables, tree);

                    CheckEntry(reader, SCHEMA_ENTRY);
                    Dictionary<string, DataTable> dataTables = new Dictionary<string, DataTable>();
                    byte[] block;
                    while ((block = ReadBlock(reader)) != null)
                        LoadTableSchema(block, dataTables);

                    CheckEntry(reader, DATA_ENTRY);
                    bool byFirms = chosen != null && chosen.Count > 0 && (mode == RestoreMode.ByFirms || mode == RestoreMode.FullClean);
                    bool keep = mode == RestoreMode.FullClean && byFirms;
                    List<long> kept = keep ? chosen.Select(f => DataFactory.GetZInterface<IOrgData>().GetOrgCode(f.EDRPOU, f.Dept)).Where(c => c != 0).ToList() : new List<long>();
                    for (int i = tables.Count - 1; i >= 0; i--)
                    {
                        if (!byFirms)
                            _Data.TruncTableByFirm(tables[i].Name, tables[i].Gen, null, 0);
                        foreach (long org in kept)
                            ClearTable(tables[i], tables, org);
                    }
                    UploadTables(reader, fs, tree, tables.Count, dataTables, byFirms ? chosen : null, keep);
                }
            }
        }

        /// <summary>
        /// Inserts the records of the data entry. With chosen organisations an ORG record decides whether the
        /// records after it, its organisation's, are restored; with keep (FullClean) an organisation that the base holds
        /// keeps its code, which becomes the new key of the ORG record, and no record is inserted for it.
        /// </summary>
        private void UploadTables(ZipReader reader, FileStream fs, PayBackTree tree, int tableCount, Dictionary<string, DataTable> dataTables,
            BakFirms chosen, bool keep)
        {
            object readTrans;
            _Data.BuildTransactions(0, out readTrans);
            Dictionary<string, Dictionary<long, long>> dictTabKeys = new Dictionary<string, Dictionary<long, long>>();
            Dictionary<string, DbCommand> insCmds = new Dictionary<string, DbCommand>();
            string sTabName = null;
            int done = 0;
            int rows = 0;
            byte[] nameLen = new byte[1];
            bool take = true;
            while (reader.Read(nameLen, 0, 1) == 1)
            {
                byte[] name = new byte[nameLen[0]];
                reader.Read(name, 0, name.Length);
                string tblName = Encoding.UTF8.GetString(name);
                byte[] record = ReadBlock(reader);
                DataTable dtTab;
                if (record == null || !dataTables.TryGetValue(tblName, out dtTab))
                    throw new InvalidDataException("Дані резервної копії пошкоджено.");
                if (sTabName != tblName)
                {
                    if (sTabName != null)
                        Lable2?.Invoke(rows.ToString());
                    Progress?.Invoke(tableCount, done++);
                    Lable1?.Invoke(tblName);
                    sTabName = tblName;
                    rows = 0;
                }
                Progress2?.Invoke((int)(fs.Length / 1024), (int)(fs.Position / 1024));

                Table tab = tree[tblName];
                LoadValues(record, dtTab);
                long org = 0;
                if (chosen != null && tab.Name == "ORG")
                {
                    string firm = FirmKey(dtTab.Rows[0]["EDRPOU"], dtTab.Rows[0]["DEPT"]);
                    take = chosen.Exists(f => FirmKey(f.EDRPOU, f.Dept) == firm);
                    if (take && keep)
                        org = DataFactory.GetZInterface<IOrgData>().GetOrgCode(Convert.ToString(dtTab.Rows[0]["EDRPOU"]), Convert.ToString(dtTab.Rows[0]["DEPT"]));
                    if (org != 0)
                        SetTabNewOldKey(tab.Name, Convert.ToInt64(dtTab.Rows[0][tab.Key]), org, dictTabKeys);
                }
                if (!take || org != 0)
                    continue;
                OverwriteKeys(dtTab, tab.RefsTo, dictTabKeys);
                bool newKeys = !String.IsNullOrEmpty(tab.Key) && !String.IsNullOrEmpty(tab.Gen);
                long dtSourceKey = newKeys ? Convert.ToInt64(dtTab.Rows[0][tab.Key]) : 0;
                DbCommand insCmd;
                if (!insCmds.TryGetValue(tblName, out insCmd))
                    insCmds.Add(tblName, insCmd = _Data.BuildInsCmd(dtTab));
                _Data.InsertRecord(dtTab, tab.Key, readTrans, insCmd, newKeys ? _Data.BuildGenCmd(tab.Gen) : null);
                if (newKeys)
                    SetTabNewOldKey(tab.Name, dtSourceKey, Convert.ToInt64(dtTab.Rows[0][tab.Key]), dictTabKeys);
                if (tab.Name == "CARD")
                    AddRestoredCard(dtTab.Rows[0]);
                rows++;
            }
            if (sTabName != null)
                Lable2?.Invoke(rows.ToString());
            Progress?.Invoke(tableCount, tableCount);
        }

        private static DataTable NewCardsTable()
        {
            DataTable table = new DataTable("CARD");
            table.Columns.Add("FORM", typeof(long));
            table.Columns.Add("PERDATE", typeof(DateTime));
            table.Columns.Add("PERTYPE", typeof(int));
            return table;
        }

        private void AddRestoredCard(DataRow card)
        {
            DataRow row = RestoredCards.NewRow();
            foreach (DataColumn col in RestoredCards.Columns)
                if (card.Table.Columns.Contains(col.ColumnName))
                    row[col] = card[col.ColumnName] == DBNull.Value ? DBNull.Value : Convert.ChangeType(card[col.ColumnName], col.DataType);
            RestoredCards.Rows.Add(row);
        }

        private static void CheckEntry(ZipReader reader, string name)
        {
            ZipEntry ze = reader.GetNextEntry();
            if (ze == null || ze.Name != name)
                throw new InvalidDataException("Дані резервної копії пошкоджено.");
        }

        private static void WriteBlock(ZipWriter zw, byte[] data)
        {
            zw.Write(BitConverter.GetBytes(data.Length), 0, 4);
            zw.Write(data, 0, data.Length);
        }

        /// <summary>The next block of the entry; null at the entry's end.</summary>
        private static byte[] ReadBlock(ZipReader reader)
        {
            byte[] len = new byte[4];
            if (reader.Read(len, 0, 4) < 4)
                return null;
            byte[] data = new byte[BitConverter.ToInt32(len, 0)];
            if (reader.Read(data, 0, data.Length) < data.Length)
                throw new InvalidDataException("Дані резервної копії пошкоджено.");
            return data;
        }

        /// <summary>The empty table of a schema block, under the table's short name.</summary>
        private static void LoadTableSchema(byte[] block, Dictionary<string, DataTable> tables)
        {
            XmlNode node = XmlUtils.Load(block).SelectSingleNode("//table");
            if (node == null || node.Attributes["name"] == null)
                throw new InvalidDataException("Дані резервної копії пошкоджено.");
            DataTable table = new DataTable(node.Attributes["name"].Value);
            foreach (XmlNode column in node.SelectNodes("column"))
                table.Columns.Add(column.Attributes["name"].Value, Type.GetType("System." + column.Attributes["datatype"].Value, true));
            tables[node.Attributes["sname"] != null ? node.Attributes["sname"].Value : table.TableName] = table;
        }

        /// <summary>
        /// Puts one record into dataTable, which is cleared first, as EncodeRecord wrote it.
        /// </summary>
        private static void LoadValues(byte[] buf, DataTable dataTable)
        {
            int i = 0;
            dataTable.Rows.Clear();
            DataRow dr = dataTable.NewRow();
            foreach (DataColumn col in dataTable.Columns)
            {
                if (buf[i++] != 0)
                {
                    dr[col] = DBNull.Value;
                    continue;
                }
                int len;
                switch (col.DataType == typeof(byte[]) ? TypeCode.Object : Type.GetTypeCode(col.DataType))
                {
                    case TypeCode.Object:
                        len = BitConverter.ToInt32(buf, i);
                        dr[col] = buf.Skip(i + 4).Take(len).ToArray();
                        i += 4 + len;
                        break;
                    case TypeCode.Byte:
                        dr[col] = buf[i];
                        i += 1;
                        break;
                    case TypeCode.Int16:
                        dr[col] = BitConverter.ToInt16(buf, i);
                        i += 2;
                        break;
                    case TypeCode.Int32:
                        dr[col] = BitConverter.ToInt32(buf, i);
                        i += 4;
                        break;
                    case TypeCode.Int64:
                        dr[col] = BitConverter.ToInt64(buf, i);
                        i += 8;
                        break;
                    case TypeCode.Double:
                        dr[col] = BitConverter.ToDouble(buf, i);
                        i += 8;
                        break;
                    case TypeCode.DateTime:
                        dr[col] = DateTime.FromOADate(BitConverter.ToDouble(buf, i));
                        i += 8;
                        break;
                    case TypeCode.String:
                        len = BitConverter.ToInt32(buf, i);
                        dr[col] = Encoding.UTF8.GetString(buf, i + 4, len);
                        i += 4 + len;
                        break;
                    default:
                        throw new Exception("Unknown data type: " + col.DataType.Name);
                }
            }
            dataTable.Rows.Add(dr);
            dataTable.AcceptChanges();
        }

        private static void R_TreeTableList(List<Table> list, TreeNode root)
        {
            if (root.BackTable != null)
                list.Add(root.BackTable);
            foreach (TreeNode node in root.Nodes)
                R_TreeTableList(list, node);
        }

        /// <summary>An organisation as the payroll's backup matches it: by EDRPOU and DEPT, a null DEPT counting as empty.</summary>
        private static string FirmKey(object edrpou, object dept)
        {
            return Convert.ToString(edrpou) + "/" + Convert.ToString(dept);
        }

        /// <summary>
        /// The reference by which the records of a table belong to an organisation: its reference to ORG (the last,
        /// as the payroll's ClearTables takes it), else one to a table whose records belong to one; null for the ORG
        /// table and the tables that belong to none.
        /// </summary>
        private static TableRef OwnerRef(Table table, List<Table> tables)
        {
            return table.RefsTo.LastOrDefault(r => r.DstTable == "ORG") ?? table.RefsTo.FirstOrDefault(r => r.DstTable != table.Name
                && OwnerRef(tables.First(t => t.Name == r.DstTable), tables) != null);
        }

        /// <summary>
        /// Deletes the records of a table that belong to the organisation org (FullClean): by its reference to ORG,
        /// else through the tables it is reached by (OrgSelect); the ORG records and the tables that belong to none stay.
        /// </summary>
        private void ClearTable(Table table, List<Table> tables, long org)
        {
            TableRef owner = OwnerRef(table, tables);
            if (owner != null && owner.DstTable == "ORG")
                _Data.TruncTableByFirm(table.Name, null, owner.SrcField, org);
            else if (owner != null)
                _Data.TruncTableByRefTables(table.Name, table.Gen, owner.SrcField, OrgSelect(tables.First(t => t.Name == owner.DstTable), owner.DstField, tables), org);
        }

        /// <summary>The query of a field of the table's records that belong to the organisation of the parameter p1.</summary>
        private string OrgSelect(Table table, string field, List<Table> tables)
        {
            TableRef owner = OwnerRef(table, tables);
            return String.Format("SELECT {0}.{1} FROM {0} WHERE {0}.{2} {3}", table.Name, _Data.Quote(field), _Data.Quote(owner.SrcField), owner.DstTable == "ORG"
                ? "= @p1" : "IN (" + OrgSelect(tables.First(t => t.Name == owner.DstTable), owner.DstField, tables) + ")");
        }

        private static void SetTabNewOldKey(string sTableName, long oldKey, long newKey, Dictionary<string, Dictionary<long, long>> dictTabKeys)
        {
            if (!dictTabKeys.ContainsKey(sTableName))
                dictTabKeys.Add(sTableName, new Dictionary<long, long>());
            if (!dictTabKeys[sTableName].ContainsKey(oldKey))
                dictTabKeys[sTableName].Add(oldKey, newKey);
        }

        /// <summary>
        /// The references of the record to tables that got new keys point at those keys; a null or zero reference,
        /// or one to a table whose keys stay, is left as it is.
        /// </summary>
        private static void OverwriteKeys(DataTable dtTable, IEnumerable<TableRef> tabRef, Dictionary<string, Dictionary<long, long>> dictTabKeys)
        {
            DataRow dr = dtTable.Rows[0];
            foreach (TableRef tr in tabRef)
            {
                long lCurrKey = dr[tr.SrcField] == DBNull.Value ? 0 : Convert.ToInt64(dr[tr.SrcField]);
                Dictionary<long, long> keys;
                long lNewKey;
                if (lCurrKey == 0 || !dictTabKeys.TryGetValue(tr.DstTable, out keys) || !keys.TryGetValue(lCurrKey, out lNewKey))
                    continue;
                dr[tr.SrcField] = lNewKey;
            }
            dtTable.AcceptChanges();
        }

        public void Dispose()
        {
            _Data.Dispose();
        }
    }
}
