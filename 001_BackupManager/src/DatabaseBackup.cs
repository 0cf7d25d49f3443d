using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using FirebirdSql.Data.FirebirdClient;
using ICSharpCode.SharpZipLib.Tar;
using MELVILIA.Config;
using Npgsql;

namespace BackupManager
{
    /// <summary>
    /// A backup of the program's database (config\global.xml: ConnectionType PG or FB, ConnectionString) as a tar
    /// file: header.xml (the program's version, the database type, when, the tables parents first, and the values of
    /// the generators that give the keys), then each table's rows with their schema as TABLE.xml. A restore empties
    /// the tables (children first), writes the rows back and sets the generators again, in one transaction.
    /// </summary>
    public class DatabaseBackup
    {
        public const string FileExtension = ".tar";
        private const string HEADER_ENTRY = "header.xml";

        private readonly string _ConnectionType;
        private readonly string _ConnectionString;

        public event ProgressHandler Progress;
        public event ProgressHandler2 Progress2;
        public event ProgressLable1 Lable1;
        public event ProgressLable2 Lable2;

        public DatabaseBackup(string connectionType, string connectionString)
        {
            _ConnectionType = (connectionType ?? String.Empty).ToUpper();
            _ConnectionString = connectionString;
        }

        /// <summary>The database of the global settings in the program's folder.</summary>
        public static DatabaseBackup FromConfig(string prgDir)
        {
            XmlDocument doc = ZvitConfig.GetGblConfig(prgDir);
            return new DatabaseBackup(ZvitConfig.GetGblValue(doc, "ConnectionType"), ZvitConfig.GetGblValue(doc, "ConnectionString"));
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
        /// The header of a backup file: VERSION, ConnectionType, CREATED and TABLES; InvalidDataException when the
        /// file is not a backup of this program.
        /// </summary>
        public static Dictionary<string, string> ReadHeader(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            using (TarInputStream tar = new TarInputStream(fs, Encoding.UTF8))
            {
                TarEntry entry;
                try
                {
                    entry = tar.GetNextEntry();
                }
                catch (Exception ex)
                {
                    throw new InvalidDataException("Файл " + file + " не є резервною копією програми.", ex);
                }
                if (entry == null || entry.Name != HEADER_ENTRY)
                    throw new InvalidDataException("Файл " + file + " не є резервною копією програми.");
                XmlDocument doc = new XmlDocument();
                doc.Load(new MemoryStream(ReadEntry(tar)));
                return doc.DocumentElement.ChildNodes.OfType<XmlElement>().ToDictionary(e => e.Name, e => e.InnerText);
            }
        }

        /// <summary>
        /// Writes every table of the database to a new backup file in backupDir; gives the file's path.
        /// </summary>
        public string Backup(string backupDir, string version)
        {
            string file = Path.Combine(backupDir, "backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + FileExtension);
            using (DbConnection connection = Connect())
            using (DbTransaction transaction = connection.BeginTransaction(IsolationLevel.RepeatableRead))
            using (FileStream fs = File.Create(file))
            using (TarOutputStream tar = new TarOutputStream(fs, Encoding.UTF8))
            {
                List<string> tables = OrderedTables(connection, transaction);
                XmlDocument header = new XmlDocument();
                header.AppendChild(header.CreateElement("backup"));
                AddValue(header, "VERSION", version);
                AddValue(header, "ConnectionType", _ConnectionType);
                AddValue(header, "CREATED", DateTime.Now.ToString("s"));
                AddValue(header, "TABLES", String.Join(",", tables));
                AddValue(header, "GENERATORS", String.Join(",", Generators(connection, transaction).Select(g => g.Key + "=" + g.Value)));
                MemoryStream ms = new MemoryStream();
                header.Save(ms);
                WriteEntry(tar, HEADER_ENTRY, ms.ToArray());

                for (int i = 0; i < tables.Count; i++)
                {
                    Progress?.Invoke(tables.Count, i);
                    Lable1?.Invoke(tables[i]);
                    DataTable table = new DataTable(tables[i]);
                    using (DbCommand cmd = connection.CreateCommand())
                    {
                        cmd.Transaction = transaction;
                        cmd.CommandText = "select * from " + Quote(tables[i]);
                        using (DbDataReader reader = cmd.ExecuteReader())
                            table.Load(reader);
                    }
                    Lable2?.Invoke(table.Rows.Count.ToString());
                    ms = new MemoryStream();
                    table.WriteXml(ms, XmlWriteMode.WriteSchema);
                    WriteEntry(tar, tables[i] + ".xml", ms.ToArray());
                }
                Progress?.Invoke(tables.Count, tables.Count);
                transaction.Commit();
            }
            return file;
        }

        /// <summary>
        /// Puts the rows of the backup file back into the database: the tables of the file are emptied, children
        /// first, and filled, parents first, in one transaction. InvalidDataException when the file is not a backup
        /// of this program or of another type of database.
        /// </summary>
        public void Restore(string file)
        {
            Dictionary<string, string> header = ReadHeader(file);
            if (header["ConnectionType"] != _ConnectionType)
                throw new InvalidDataException("Резервну копію зроблено з бази " + header["ConnectionType"] + ", а програма працює з " + _ConnectionType + ".");
            List<string> tables = header["TABLES"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            using (DbConnection connection = Connect())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                for (int i = tables.Count - 1; i >= 0; i--)
                    Execute(connection, transaction, "delete from " + Quote(tables[i]));

                using (FileStream fs = File.OpenRead(file))
                using (TarInputStream tar = new TarInputStream(fs, Encoding.UTF8))
                {
                    tar.GetNextEntry();
                    int done = 0;
                    TarEntry entry;
                    while ((entry = tar.GetNextEntry()) != null)
                    {
                        Progress?.Invoke(tables.Count, done++);
                        DataTable table = new DataTable();
                        table.ReadXml(new MemoryStream(ReadEntry(tar)));
                        Lable1?.Invoke(table.TableName);
                        InsertRows(connection, transaction, table);
                    }
                    Progress?.Invoke(tables.Count, tables.Count);
                }
                string generators;
                if (header.TryGetValue("GENERATORS", out generators))
                    foreach (string generator in generators.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] nameValue = generator.Split('=');
                        Execute(connection, transaction, _ConnectionType == "FB"
                            ? "select gen_id(" + Quote(nameValue[0]) + ", " + Int64.Parse(nameValue[1]) + " - gen_id(" + Quote(nameValue[0]) + ", 0)) from rdb$database"
                            : "select setval('" + Quote(nameValue[0]) + "', " + Int64.Parse(nameValue[1]) + ")");
                    }
                transaction.Commit();
            }
        }

        private void InsertRows(DbConnection connection, DbTransaction transaction, DataTable table)
        {
            if (table.Columns.Count == 0)
                return;
            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transaction;
                cmd.CommandText = "insert into " + Quote(table.TableName) + " ("
                    + String.Join(", ", table.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))) + ") values ("
                    + String.Join(", ", table.Columns.Cast<DataColumn>().Select(c => "@p" + c.Ordinal)) + ")";
                foreach (DataColumn column in table.Columns)
                {
                    DbParameter prm = cmd.CreateParameter();
                    prm.ParameterName = "@p" + column.Ordinal;
                    cmd.Parameters.Add(prm);
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    Progress2?.Invoke(table.Rows.Count, r);
                    foreach (DataColumn column in table.Columns)
                        cmd.Parameters[column.Ordinal].Value = table.Rows[r][column];
                    cmd.ExecuteNonQuery();
                }
                Lable2?.Invoke(table.Rows.Count.ToString());
            }
        }

        /// <summary>
        /// The database's own tables, each after the tables its foreign keys point at.
        /// </summary>
        private List<string> OrderedTables(DbConnection connection, DbTransaction transaction)
        {
            bool fb = _ConnectionType == "FB";
            List<string> names = Query(connection, transaction, fb
                ? "select trim(rdb$relation_name), '' from rdb$relations where coalesce(rdb$system_flag, 0) = 0 and rdb$view_blr is null order by 1"
                : "select table_name, '' from information_schema.tables where table_schema = 'public' and table_type = 'BASE TABLE' order by 1")
                .Select(p => p.Key).ToList();
            List<KeyValuePair<string, string>> references = Query(connection, transaction, fb
                ? "select trim(rc.rdb$relation_name), trim(uq.rdb$relation_name) from rdb$relation_constraints rc "
                  + "join rdb$ref_constraints r on r.rdb$constraint_name = rc.rdb$constraint_name "
                  + "join rdb$relation_constraints uq on uq.rdb$constraint_name = r.rdb$const_name_uq "
                  + "where rc.rdb$constraint_type = 'FOREIGN KEY'"
                : "select tc.table_name, ccu.table_name from information_schema.table_constraints tc "
                  + "join information_schema.constraint_column_usage ccu on ccu.constraint_name = tc.constraint_name "
                  + "and ccu.constraint_schema = tc.constraint_schema "
                  + "where tc.constraint_type = 'FOREIGN KEY' and tc.table_schema = 'public'");

            List<string> ordered = new List<string>();
            while (names.Count > 0)
            {
                string next = names.FirstOrDefault(n => !references.Any(r => r.Key == n && r.Value != n && names.Contains(r.Value))) ?? names[0];
                ordered.Add(next);
                names.Remove(next);
            }
            return ordered;
        }

        /// <summary>
        /// The database's own generators (sequences) with their current values.
        /// </summary>
        private List<KeyValuePair<string, string>> Generators(DbConnection connection, DbTransaction transaction)
        {
            List<KeyValuePair<string, string>> generators = new List<KeyValuePair<string, string>>();
            foreach (var name in Query(connection, transaction, _ConnectionType == "FB"
                ? "select trim(rdb$generator_name), '' from rdb$generators where coalesce(rdb$system_flag, 0) = 0 order by 1"
                : "select sequence_name, '' from information_schema.sequences where sequence_schema = 'public' order by 1"))
            {
                using (DbCommand cmd = connection.CreateCommand())
                {
                    cmd.Transaction = transaction;
                    cmd.CommandText = _ConnectionType == "FB"
                        ? "select gen_id(" + Quote(name.Key) + ", 0) from rdb$database"
                        : "select last_value from " + Quote(name.Key);
                    generators.Add(new KeyValuePair<string, string>(name.Key, Convert.ToInt64(cmd.ExecuteScalar()).ToString()));
                }
            }
            return generators;
        }

        private DbConnection Connect()
        {
            DbConnection connection;
            if (_ConnectionType == "PG")
                connection = new NpgsqlConnection(_ConnectionString);
            else if (_ConnectionType == "FB")
                connection = new FbConnection(_ConnectionString);
            else
                throw new NotSupportedException("Архів бази типу " + _ConnectionType + " не підтримується: лише PG і FB.");
            connection.Open();
            return connection;
        }

        private static List<KeyValuePair<string, string>> Query(DbConnection connection, DbTransaction transaction, string sql)
        {
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transaction;
                cmd.CommandText = sql;
                using (DbDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        rows.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
            }
            return rows;
        }

        private static void Execute(DbConnection connection, DbTransaction transaction, string sql)
        {
            using (DbCommand cmd = connection.CreateCommand())
            {
                cmd.Transaction = transaction;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The name as the database's catalogue spells it, quoted, so that reserved words pass.</summary>
        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private static void AddValue(XmlDocument doc, string name, string value)
        {
            doc.DocumentElement.AppendChild(doc.CreateElement(name)).InnerText = value ?? String.Empty;
        }

        private static void WriteEntry(TarOutputStream tar, string name, byte[] data)
        {
            TarEntry entry = TarEntry.CreateTarEntry(name);
            entry.Size = data.Length;
            entry.ModTime = DateTime.Now;
            tar.PutNextEntry(entry);
            tar.Write(data, 0, data.Length);
            tar.CloseEntry();
        }

        private static byte[] ReadEntry(TarInputStream tar)
        {
            MemoryStream ms = new MemoryStream();
            tar.CopyEntryContents(ms);
            return ms.ToArray();
        }
    }
}
