/*
 * Writes a backup of database tables into three zip entries and restores it: Create stores a
 * configuration tree ("tree_zrp"), one length-prefixed XML schema per tree table ("schema_zrp")
 * and length-prefixed records tagged with their table name ("data_zrp"), and the Restore overloads
 * read the same entries in the same order. On restore the tree is rebuilt, the schemas become
 * empty DataTables keyed by short name, each selected firm's existing rows are deleted through
 * ClearTables, and UploadTablesData decodes each record with LoadValues and sends it back through
 * PayBackupMgr. Because the target database gives rows new primary keys, the upload keeps a
 * per-table map from old to new keys and rewrites reference fields with OverwriteKeys before a row
 * is sent. Self-references that can't be resolved yet are collected in dictUdateOldKeys and
 * patched once their table is finished. Every length read from the archive is bounded by
 * CheckLength against the bytes left in its entry.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Threading;
using System.Linq;
using PayInterface.Backup;
using ZvitInterface;
using ZvitInterface.Backup;
using MELVILIA.Config;
using ZipWrapper;
using ZvitData;

namespace PayPublishedObjects.Backup
{
	public class Backup : IDisposable
	{
        /// <summary>
        /// Byte budget for one batch of a portion table: once the record bytes read since the last
        /// reset exceed 1,000,000, UploadTablesData flushes the batch it has collected and starts a
        /// new one.
        /// </summary>
        private const int MAX_READ_BYTES_PORTION = 1000000;

		/// <summary>
		/// Checked at every step of R_DownloadData; when it is set, the recursion writes nothing
		/// more and unwinds with false.
		/// </summary>
		private bool userCanceledCreateBackup;
        private bool _CreateOnServer = false;

        public PayPublishedObjects.Import.Protocol protocol;

        /// <summary>
        /// Progress scale handed to the OnProgressHandler as (max, current, secondary max,
        /// secondary current); current starts at the midpoint 102 and UploadTablesData moves it
        /// from 102 up to 202 as the data entry is read, while the secondary pair stays at 102 of
        /// 204.
        /// </summary>
        private int PrgsMax = 204;
        private int PrgsCur = 102;
        private int SecPrgsMax = 204;
        private int SecPrgsCur = 102;

        /// <summary>
        /// Column name to the old key values that referenced a row of their own table before that
        /// row had a new key; filled by OverwriteKeys and applied with UpdateFieldKey when
        /// UploadTablesData moves on from a table on its non-portion path.
        /// </summary>
        private Dictionary<string, List<long>> dictUdateOldKeys = new Dictionary<string, List<long>>();

        /// <summary>
        /// Short table names whose rows are gathered into a DataTable and sent in batches through
        /// UploadManyRecords instead of one UploadRecord call per row; for these the key map is
        /// replaced by the one UploadManyRecords returns.
        /// </summary>
        private List<string> PortionTables = new List<string>() { "ZRPCALCVO", "ZRPCALCREST", "ZRPCALCFUND", "ZRPCALCTAX", "ZRPVOPARAMS" , "ZRPPOSTING", "ZRPPOSTINGF", "ZRPLICHISTORY"};

        #region Construction & Destruction
        public Backup()
        {
            protocol = new Import.Protocol();

            _CreateOnServer = false;
            userCanceledCreateBackup = false;
        }
        #endregion

        /// <summary>
        /// Writes the three entries in the order Restore expects them. Errors are not rethrown: an
        /// exception ends the run and its message is left in prmsProgress.Error, so callers must
        /// check that field. The data entry holds the records of each organization visible to the
        /// login whose EDRPOU and department match a requested firm, with one download session per
        /// matching organization.
        /// </summary>
        public void Create(IProgressParam prmsProgress, BakFirms firms, ZipWriter zw)
        {
            PayBackupMgr BObj = new PayBackupMgr();
            try
            {
                byte[] cfgData = PayBackTree.GetCfgData();
                PayInterface.Backup.PayBackTree bakTree = new PayInterface.Backup.PayBackTree(cfgData);
                ZipEntry ze;
                List<Table> Tables = new List<Table>();
                Dictionary<string, TableSchema> tables = new Dictionary<string, TableSchema>();
                Dictionary<string, Table> backTabs = new Dictionary<string, Table>();

                // Entry layout: a 4-byte length followed by the raw configuration bytes, which
                // Restore reads back to rebuild the same tree.
                ze = new ZipEntry("tree_zrp") { Level = 1 };
                zw.AddEntry(ze);
                zw.Write(BitConverter.GetBytes(cfgData.Length), 0, 4);
                zw.Write(cfgData, 0, cfgData.Length);

                // Flattens the tree depth first so the schema entry lists tables in tree order;
                // the list is cleared afterwards because only the two dictionaries are passed on
                // to the download sessions.
                R_TreeTableList(Tables, bakTree);

                // загрузка схемы таблиц
                ze = new ZipEntry("schema_zrp") { Level = 1 };
                zw.AddEntry(ze);
                foreach (Table ti in Tables)
                {
                    TableSchema schm;
                    // Each schema goes out as a 4-byte length plus UTF-8 XML; adding to the
                    // dictionaries by short name throws if two tree tables share a short name.
                    byte[] data = System.Text.Encoding.UTF8.GetBytes(BObj.GetTableSchemaXML(ti.Name, ti.SName, out schm));

                    tables.Add(ti.SName, schm);
                    backTabs.Add(ti.SName, ti);

                    zw.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    zw.Write(data, 0, data.Length);
                }
                Tables.Clear();

                // Marked Zip64 so this entry may grow past the 4 GB limit of a classic zip entry.
                ze = new ZipEntry("data_zrp") { Level = 1, Zip64 = true };
                zw.AddEntry(ze);
                // A firm can match more than one organization code; each match gets its own
                // session, and all their records are appended to the same entry.
                foreach (BakFirm firm in firms)
                {
                    var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
                    var orgObj = provider.GetObject(typeof(IOrg)) as IOrg;
                    var orgList = orgObj.GetOrgListForLogin();

                    foreach (ZvitData.OrgDS.OrgShortListRow org in orgList.OrgShortList)
                    {
                        var orgCurr = orgObj.GetOrgByCode(org.CODE);
                        if (orgCurr.ORG.Rows.Count == 0)
                            continue;
                        // A null department is compared as an empty string, so a firm with an
                        // empty Dept matches organizations that have no department.
                        string DEPT = orgCurr.ORG[0].IsDEPTNull() ? string.Empty : orgCurr.ORG[0].DEPT;
                        if (firm.EDRPOU != orgCurr.ORG[0].EDRPOU || firm.Dept != DEPT)
                            continue;
                        Guid session = BObj.BeginDownload(tables, backTabs);
                        R_DownloadData(session, bakTree, org.CODE, zw, BObj, prmsProgress);
                        BObj.EndDownload(session, false);
                    }
                }
            }
            catch (Exception ex)
            {
                prmsProgress.Error = ex.Message;
            }
        }

        /// <summary>
        /// Walks the backup tree for one organization. On a node that carries a table it fetches
        /// one record from the session and appends it to the data entry, returning true so the
        /// caller asks again, and false once the session has no more records for that table. On a
        /// node without a table it calls itself for each child repeatedly until that call returns
        /// false. A set cancel flag or a Stop state returns false at once.
        /// </summary>
        private bool R_DownloadData(Guid session, TreeNode root, long firms, ZipWriter zw, IPayBackupMgr bakIntf, IProgressParam prmsProgress)
        {
            if (userCanceledCreateBackup)
                return false;

            if (root.BackTable != null)
            {
                byte[] data;
                byte[] buf = null;

                if (!bakIntf.GetNextTableRecord(session, root.BackTable.SName, firms, out data))
                    return false;

                // Progress moves by one per record but is held below ProgressMax: with max 100 and
                // current 98 it becomes 99, with current 99 the step is skipped.
                if ((prmsProgress == null) == false && prmsProgress.ProgressMax > prmsProgress.ProgressCur + 1)
                    prmsProgress.ProgressCur += 1;

                buf = System.Text.Encoding.UTF8.GetBytes(root.BackTable.SName);
                // Only the first byte of the two-byte value is written, which on little-endian
                // machines is the name length itself; the reader takes this single byte as the
                // length, so a short name must fit in 255 UTF-8 bytes.
                zw.Write(BitConverter.GetBytes((short)(byte)buf.Length), 0, 1);
                zw.Write(buf, 0, buf.Length);

                // Then a 4-byte record length and the record bytes; UploadTablesData reads the
                // same name, length, data sequence.
                buf = BitConverter.GetBytes(data.Length);
                zw.Write(buf, 0, buf.Length);
                zw.Write(data, 0, data.Length);
            }
            else
                foreach (var node in root.Nodes)
                {
                    // A stop request is checked before each child: while the state is Pause this
                    // thread spins without sleeping, and once it leaves Pause a Stop state ends
                    // the walk with false, while any other state lets it go on.
                    if ((prmsProgress == null) == false && prmsProgress.StopProcess)
                    {
                        while ((prmsProgress == null) == false && prmsProgress.State == ProgressState.Pause)
                        {
                        }

                        if ((prmsProgress == null) == false && prmsProgress.State == ProgressState.Stop)
                            return false;
                    }

                    while (R_DownloadData(session, node, firms, zw, bakIntf, prmsProgress))
                    {
                    }
                }

            return true;
        }

        /// <summary>
        /// Collects each table-bearing node in depth-first pre-order: a node's own table comes
        /// before the tables of its children.
        /// </summary>
        private void R_TreeTableList(List<ZvitInterface.Backup.Table> list, TreeNode root)
        {
            if (root.BackTable != null)
                list.Add(root.BackTable);

            foreach (var node in root.Nodes)
                R_TreeTableList(list, node);
        }

        /// <summary>
        /// Decodes one record buffer into the single row of dataTable, reading columns in the
        /// table's column order, so the schema must list columns in the order the record was
        /// encoded. Each column starts with a flag byte: non-zero means DBNull, zero means a value
        /// follows. Existing rows are cleared first, so afterwards Rows[0] is the decoded record
        /// with its changes accepted.
        /// </summary>
        private void LoadValues(IPayBackupMgr backIntf, System.Collections.Generic.List<System.Guid> blobStreamGuids, byte[] buf, DataTable dataTable)
        {
            int i = 0;

            dataTable.Rows.Clear();
            DataRow dr = dataTable.NewRow();

            try
            {
                foreach (DataColumn col in dataTable.Columns)
                {
                    // For an Int32 column holding 5 the bytes are 00 then 05 00 00 00: the flag at
                    // offset 0 and the value at offsets 1 to 4, leaving i at 5 for the next
                    // column.
                    if (buf[i++] != 0)
                        dr[col] = DBNull.Value;
                    else if (col.DataType == typeof(byte[]))
                    {
                        // Byte arrays carry a 4-byte length that must fit in the rest of the
                        // buffer.
                        int len = BitConverter.ToInt32(buf, i);
                        i += 4;
                        CheckLength(len, buf.Length - i);

                        // With a GUID list and a manager, the bytes are streamed to a server-side
                        // BLOB stream in 100 KB chunks and the stream GUID is kept for the later
                        // UploadRecord call, leaving the column itself unset; a 250,000-byte value
                        // goes out as 102400, 102400 and 45200 bytes.
                        if (blobStreamGuids != null && backIntf != null)
                        {
                            int buf_size = 1024 * 100;
                            byte[] bf = new byte[buf_size];
                            Guid guid = backIntf.CreateBlobStream(col.ColumnName, len);

                            blobStreamGuids.Add(guid);
                            int len_cnt = 0;
                            while (len_cnt < len)
                            {
                                int r_cnt;
                                if ((len - len_cnt) > buf_size)
                                    r_cnt = buf_size;
                                else
                                    r_cnt = len - len_cnt;

                                System.Array.Copy(buf, i, bf, 0, r_cnt);
                                backIntf.BlobStreamWriteChunk(guid, bf, r_cnt);

                                len_cnt += r_cnt;
                                i += r_cnt;
                            }
                        }
                        else
                        {
                            // Without a GUID list the bytes are copied into the row instead.
                            byte[] data = new byte[len];

                            System.Array.Copy(buf, i, data, 0, len);
                            dr[col] = data;

                            i += len;
                        }
                    }
                    else
                    {
                        switch (Type.GetTypeCode(col.DataType))
                        {
                            // Byte values take two bytes in the record: the first is the value and
                            // the second is skipped.
                            case TypeCode.Byte:
                                dr[col] = buf[i];
                                i += 2;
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
                            // Dates are an 8-byte OLE Automation date; if FromOADate rejects the
                            // stored double the column stays unset, while the cursor has already
                            // moved past the 8 bytes so later columns still line up.
                            case TypeCode.DateTime:
                                try
                                {
                                    var val = BitConverter.ToDouble(buf, i);
                                    i += 8;
                                    dr[col] = DateTime.FromOADate(val);
                                }
                                catch (Exception e)
                                {
                                }
                                break;
                            // Strings are a 4-byte byte count followed by that many bytes of UTF-8
                            // text.
                            case TypeCode.String:
                                int len = BitConverter.ToInt32(buf, i);
                                i += 4;
                                CheckLength(len, buf.Length - i);
                                dr[col] = System.Text.Encoding.UTF8.GetString(buf, i, len);
                                i += len;
                                break;
                            default:
                                throw new Exception("Unknown data type: " + col.DataType.Name);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }

            dataTable.Rows.Add(dr);
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// Restores from a reader already positioned on the zip data; the entries must come in the
        /// order tree, schema, data, and a missing or misnamed entry raises "Data corrupted!".
        /// Firms are resolved to organization codes through ObjHelper.GetOrg only, and each found
        /// firm's rows are deleted before any data is uploaded.
        /// </summary>
        public void Restore(string fileName, OnProgressHandler progress, ZvitInterface.Backup.BakFirms firms, FileStream inFS, ZipReader reader)
        {
            PayBackupMgr BObj = new PayBackupMgr();
            Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

            try
            {
                ZipEntry ze;

                //  Tables
                ze = reader.GetNextEntry();
                if (ze.Name != "tree_zrp")
                    throw new Exception("Data corrupted!");
                byte[] len = new byte[4];
                reader.Read(len, 0, 4);
                int tree_len = BitConverter.ToInt32(len, 0);
                // An entry of unknown (negative) length bounds the tree length only by
                // int.MaxValue; otherwise the 4 length bytes are subtracted, so an entry of 104
                // bytes allows a tree of at most 100.
                CheckLength(tree_len, ze.Length >= 0 ? ze.Length - 4 : int.MaxValue);

                byte[] tree_buf = new byte[tree_len];
                reader.Read(tree_buf, 0, tree_len);
                var t = new PayInterface.Backup.PayBackTree(tree_buf);

                ze = reader.GetNextEntry();
                if (ze.Name != "schema_zrp")
                    throw new Exception("Data corrupted!");

                LoadTableSchemas(reader, ze.Length, tables);

                System.Threading.Thread.Sleep(5);

                List<ZvitInterface.Backup.Table> Tables = new List<ZvitInterface.Backup.Table>();
                R_TreeTableList(Tables, t);

                // When IsFB reports false nothing is cleared or uploaded: progress is reported as
                // complete and the method returns.
                if (BObj.IsFB() == false)
                {
                    if (progress != null)
                    {
                        try
                        {
                            progress(this.PrgsMax, this.PrgsMax, this.SecPrgsMax, this.SecPrgsMax);
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    return;
                }
                
                foreach (var firm in firms)
                {
                    long organizationCode = ObjHelper.GetOrg.GetOrgCode(firm.EDRPOU, firm.Dept);
                    if (organizationCode == 0)
                        continue; // organization not found

                    // Clearing runs for every found firm before the data entry is read, so a
                    // selected firm loses its rows even if the archive holds none of its records.
                    this.ClearTables(BObj, t, organizationCode, Tables);
                }

                // load data
                ze = reader.GetNextEntry();
                // A data entry of unknown length is rejected because UploadTablesData counts the
                // entry size down to know where the records end.
                if (ze.Name != "data_zrp" || ze.Length == -1)
                    throw new Exception("Data corrupted!");

                UploadTablesData(firms, reader, t, ze.Length, tables, progress);
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                tables.Clear();
            }
        }

        /// <summary>
        /// Opens the backup file by name, skips its header and finds the tree entry by scanning the
        /// zip entries, then follows the same clear-then-upload sequence as the other overload.
        /// Here a missing entry makes the method return quietly, and firm codes are looked up first
        /// through PayBackupMgr.GetOrgCode and then through ObjHelper.GetOrg. Completion progress
        /// is also reported from the outer finally on every exit, so on success the handler
        /// receives the final values twice.
        /// </summary>
        public void Restore(string fileName, OnProgressHandler progress, ZvitInterface.Backup.BakFirms firms)
        {
            try
            {
                PayBackupMgr BObj = new PayBackupMgr();
                Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();
                System.IO.FileStream inFS = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                ZvitInterface.Backup.Header hdr;
                ZvitInterface.Backup.BakFirms firmsList;

                long pos;
                using (inFS)
                {
                    // GetBakInfo opens its own stream on the file and returns the offset just past
                    // the header; inFS is moved there and then closed by the using block.
                    pos = Backup.GetBakInfo(fileName, out hdr, out firmsList);
                    inFS.Position = pos;
                }

                ZipReader reader = null;

                try
                {
                    
                    ZipEntry ze = null;
                    bool isTreeAccess = false;
                    reader = new ZipWrapper.ZipReader(fileName);
                    //  Tables
                    ze = reader.GetNextEntry();
                    isTreeAccess = ze != null && ze.Name == "tree_zrp";

                    // Scanning stops at tree_zrp, when the reader returns null, or at an entry of
                    // unknown length (-1); in the last two cases the check below returns without
                    // restoring.
                    while (isTreeAccess == false && (ze == null || ze.Length != -1))
                    {
                        ze = reader.GetNextEntry();
                        if (ze != null && ze.Name == "tree_zrp")
                            isTreeAccess = true;

                        if (ze == null)
                            break;
                    }

                    if (ze == null || ze.Name != "tree_zrp")
                        return;

                    byte[] len = new byte[4];
                    reader.Read(len, 0, 4);
                    int tree_len = BitConverter.ToInt32(len, 0);
                    CheckLength(tree_len, ze.Length >= 0 ? ze.Length - 4 : int.MaxValue);

                    byte[] tree_buf = new byte[tree_len];
                    reader.Read(tree_buf, 0, tree_len);
                    var t = new PayInterface.Backup.PayBackTree(tree_buf);

                    ze = reader.GetNextEntry();
                    if (ze == null || ze.Name != "schema_zrp")
                        return;

                    LoadTableSchemas(reader, ze.Length, tables);

                    List<ZvitInterface.Backup.Table> Tables = new List<ZvitInterface.Backup.Table>();
                    R_TreeTableList(Tables, t);

                    if (BObj.IsFB() == false)
                    {
                        if (progress == null)
                            return;

                        try
                        {
                            progress(this.PrgsMax, this.PrgsMax, this.SecPrgsMax, this.SecPrgsMax);
                        }
                        catch (Exception e)
                        {
                        }
                        return;
                    }

                    foreach (var firm in firms)
                    {
                        long firmCode = BObj.GetOrgCode(firm.EDRPOU, firm.Dept);
                        if (firmCode == 0)
                        {
                            firmCode = ObjHelper.GetOrg.GetOrgCode(firm.EDRPOU, firm.Dept);
                        }
                        if (firmCode == 0)
                            continue;

                        this.ClearTables(BObj, t, firmCode, Tables);
                    }

                    // load data
                    ze = reader.GetNextEntry();
                    if (ze == null || ze.Name != "data_zrp" || ze.Length == -1)
                        return;

                    UploadTablesData(firms, reader, t, ze.Length, tables, progress);

                    if (progress == null)
                        return;

                    try
                    {
                        progress(this.PrgsMax, this.PrgsMax, this.SecPrgsMax, this.SecPrgsMax);
                    }
                    catch (Exception e)
                    {
                    }

                    return;
                }
                catch (Exception e)
                {
                    throw;
                }
                finally
                {
                    tables.Clear();
                    if (reader != null)
                        reader.Close();
                }
            }
            finally
            {
                if (progress != null)
                {
                    try
                    {
                        progress(this.PrgsMax, this.PrgsMax, this.SecPrgsMax, this.SecPrgsMax);
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads the header, a firm list of hdr.FirmCount entries and the remaining header
        /// parameters in that order, and returns the stream position just past them. Disposing the
        /// BinaryReader also closes backupStream, so the returned offset can only be used with a
        /// newly opened stream.
        /// </summary>
        public static long GetBakInfo(Stream backupStream, out ZvitInterface.Backup.Header hdr, out ZvitInterface.Backup.BakFirms firms)
        {
			using (var readerStream = new BinaryReader(backupStream))
			{
				hdr = ZvitInterface.Backup.Header.FromStream(readerStream, 0);
				firms = ZvitInterface.Backup.Header.ReadFirms(readerStream, hdr.FirmCount);
				hdr = ZvitInterface.Backup.Header.FromStream_OtherParams(readerStream, hdr);
				return backupStream.Position;
			}
		}

        /// <summary>
        /// Opens the file read-only and hands the stream to the overload above, which closes it.
        /// </summary>
        public static long GetBakInfo(string fileName, out ZvitInterface.Backup.Header hdr, out ZvitInterface.Backup.BakFirms firms)
        {
            return Backup.GetBakInfo(new FileStream(fileName, FileMode.Open, FileAccess.Read), out hdr, out firms);
        }

        /// <summary>
        /// Reads length-prefixed XML schemas until dataSize bytes of the schema entry are consumed,
        /// turning each into an empty DataTable. The dictionary key is the sname attribute when
        /// present and non-empty, otherwise the name, so UploadTablesData can find tables by the
        /// short name stored with each record; a repeated key throws. A datatype value gets a
        /// "System." prefix when it lacks one, so "Int32" and "System.Int32" resolve to the same
        /// type.
        /// </summary>
        private void LoadTableSchemas(ZipWrapper.ZipReader reader, long dataSize, Dictionary<string, DataTable> tables)
        {
            while (dataSize > 0)
            {
                byte[] buf = new byte[4];
                reader.Read(buf, 0, 4);

                int szXml = BitConverter.ToInt32(buf, 0);
                dataSize -= 4;
                // With 500 bytes left in the entry, reading the length leaves 496, so a schema of
                // up to 496 bytes passes.
                CheckLength(szXml, dataSize);

                buf = new byte[szXml];
                reader.Read(buf, 0, szXml);
                dataSize -= szXml;

                XmlDocument doc = XmlUtils.Load(buf);

                XmlNode node = doc.SelectSingleNode("//table");
                if (node == null)
                    throw new Exception("Data corrupted!");

                XmlNode atrNode = node.Attributes["name"];
                if (atrNode == null || String.IsNullOrEmpty(atrNode.Value))
                    throw new Exception("Data corrupted!");

                DataTable table = new DataTable(atrNode.Value);

                string tableName = table.TableName;
                atrNode = node.Attributes["sname"];
                if (atrNode != null && String.IsNullOrEmpty(atrNode.Value) == false)
                    tableName = atrNode.Value;

                foreach (XmlNode colNode in doc.SelectNodes("//table/column"))
                {
                    atrNode = colNode.Attributes["name"];
                    if (atrNode == null || String.IsNullOrEmpty(atrNode.Value))
                        throw new Exception("Data corrupted!");

                    string colName = atrNode.Value;

                    atrNode = colNode.Attributes["datatype"];
                    if (atrNode == null || String.IsNullOrEmpty(atrNode.Value))
                        throw new Exception("Data corrupted!");

                    string typeName = atrNode.Value;
                    if (typeName.StartsWith("System.") == false)
                        typeName = "System." + typeName;

                    table.Columns.Add(new DataColumn(colName, Type.GetType(typeName)));
                }

                tables.Add(tableName, table);
            }
        }

        /// <summary>
        /// Reads the data entry record by record, each as a one-byte name length, the UTF-8 short
        /// table name, a 4-byte length and the encoded row, until dataSize bytes are consumed. An
        /// ORG record decides whether the records after it are restored: only when its EDRPOU and
        /// DEPT match a selected firm that already has an organization code in the target database.
        /// Portion tables are gathered into dtmpTabl and sent in batches; other tables go one row
        /// at a time through UploadRecord, and their new keys are recorded so later references can
        /// be rewritten.
        /// </summary>
        private void UploadTablesData(BakFirms firms, ZipReader reader, PayInterface.Backup.PayBackTree bakTree, long dataSize, Dictionary<string, DataTable> tables, OnProgressHandler progress)
        {
            PayBackupMgr BObj = new PayBackupMgr();
            Table Tabl = new Table();
            Guid uploadSession;
            long datasize_total = dataSize;
            long datasize_prt = 0;
            PrgsCur = 102;
            string sTabName = string.Empty;

            DataTable dtmpTabl = new DataTable();
            uploadSession = BObj.BeginUpload();

            // Maps table short name to old key to new key for this upload; it starts empty and is
            // replaced by the map each UploadManyRecords call returns.
            Dictionary<string, Dictionary<long, long>> dictTabKeys = new Dictionary<string, Dictionary<long, long>>();

            bool isOrg = false;
            try
            {
                while (dataSize > 0)
                {
                    string tblName = null;
                    byte[] packetBuf = null;
                    int count;
                    DataTable dtTmp_Tab;
                    long cdatasize = dataSize;
                    // Progress before this record is the percentage of the entry consumed plus the
                    // midpoint 102: 750 of 1000 bytes read gives 75 + 102 = 177.
                    PrgsCur = System.Convert.ToInt32(Math.Floor(((datasize_total - dataSize) * 100.0) / datasize_total)) + PrgsMax / 2;

                    packetBuf = new byte[1];
                    reader.Read(packetBuf, 0, 1);
                    count = packetBuf[0];
                    dataSize -= 1;
                    CheckLength(count, dataSize);

                    packetBuf = new byte[count];
                    reader.Read(packetBuf, 0, count);
                    tblName = System.Text.Encoding.UTF8.GetString(packetBuf);
                    dataSize -= count;

                    packetBuf = new byte[4];
                    reader.Read(packetBuf, 0, 4);
                    count = BitConverter.ToInt32(packetBuf, 0);
                    dataSize -= 4;
                    CheckLength(count, dataSize);

                    packetBuf = new byte[count];
                    reader.Read(packetBuf, 0, count);
                    dataSize -= count;

                    // cdatasize becomes the size of this record including its name and length
                    // header, and datasize_prt adds it toward MAX_READ_BYTES_PORTION.
                    cdatasize = cdatasize - dataSize;
                    datasize_prt += cdatasize;

                    // Only direct children of the tree root are searched, so each record's table
                    // must be a top-level node.
                    var tab = R_FindTable(bakTree, tblName);
                    if (tab == null)
                        throw new Exception("Table not found in backup tree: " + tblName);

                    long dtSourceKey = 0; // старый первичный ключ для текущей записи
                    long dtOriginKey = 0; // новый первичный ключ  для текущей записи
                    // An ORG record resets isOrg; it becomes true only if a selected firm has the
                    // same EDRPOU and DEPT and GetOrgCode finds it, and the result then governs
                    // the following records until the next ORG record.
                    if (tblName == "ORG")
                    {
                        isOrg = false;
                        tables.TryGetValue(tblName, out dtTmp_Tab);
                        List<Guid> blobStreamGuids = new System.Collections.Generic.List<System.Guid>();
                        // BLOBs имеет смысл передавать только для текущей таблицы, в дальнейшем будут очищены
                        LoadValues(BObj, blobStreamGuids, packetBuf, dtTmp_Tab);
                        if ((tab.Key == null) == false)
                        {
                            dtSourceKey = System.Convert.ToInt64(dtTmp_Tab.Rows[0][tab.Key]);
                        }
                        string sEDRPOU = System.Convert.ToString(dtTmp_Tab.Rows[0]["EDRPOU"]);               // ЕДРПОУ
                        string sDEPR = System.Convert.ToString(dtTmp_Tab.Rows[0]["DEPT"]);
                        foreach (var firm in firms)
                        {
                            if (sEDRPOU == firm.EDRPOU && sDEPR == firm.Dept)
                            {
                                dtOriginKey = BObj.GetOrgCode(firm.EDRPOU, firm.Dept);
                                if(dtOriginKey != 0)
                                    isOrg = true;
                            }
                        }
                    }
                    if (isOrg)
                    {
                        // Batching path: a batch is flushed when the table changes, when the bytes
                        // read since the last flush pass MAX_READ_BYTES_PORTION, or at the last
                        // record of the entry; the current record is added only after the flush,
                        // so it starts the next batch.
                        if (PortionTables.Contains(tblName))
                        {
                            tables.TryGetValue(tblName, out dtTmp_Tab);
                            bool needLoad = false;
                            if (datasize_prt > MAX_READ_BYTES_PORTION)
                                needLoad = true;

                            if (sTabName != tblName || needLoad || dataSize <= 0)
                            {
                                if (progress != null)
                                {
                                    try
                                    {
                                        progress(this.PrgsMax, this.PrgsCur, this.SecPrgsMax, this.SecPrgsCur);
                                    }
                                    catch (Exception e)
                                    {
                                    }
                                }

                                if ((needLoad))
                                {
                                    datasize_prt = 0;
                                }

                                // The flush uses Tabl, the settings of the table the batch was
                                // built for, not those of the current record's table.
                                if (dtmpTabl.Rows.Count > 0 && (string.IsNullOrEmpty(sTabName) == false || needLoad))
                                {
                                    var tup = BObj.UploadManyRecords(uploadSession, dtmpTabl, Tabl.Key, Tabl.Gen, Tabl.OnlyNew, Tabl.OnlyNewKeys, ref dictTabKeys, progress);
                                    tables[sTabName] = tup.Item1;
                                    dictTabKeys = tup.Item2;
                                }

                                // sTabName and Tabl now switch to the current table and dtmpTabl
                                // becomes an empty clone of its schema.
                                sTabName = tblName;

                                dtTmp_Tab.Rows.Clear();
                                dtmpTabl = dtTmp_Tab.Clone();
                                Tabl = tab;
                            }

                            // Portion rows are decoded without BLOB streaming, so byte arrays stay
                            // inside the row.
                            LoadValues(BObj, null, packetBuf, dtTmp_Tab);

                            // When the table only accepts new rows, a row with a null value in any
                            // of its OnlyNewKeys columns is dropped.
                            if (tab.OnlyNew)
                            {
                                bool isnull = false;

                                foreach (var keyName in tab.OnlyNewKeys)
                                {
                                    if (dtTmp_Tab.Rows[0][keyName] == null || dtTmp_Tab.Rows[0][keyName] == DBNull.Value)
                                    {
                                        isnull = true;
                                        break;
                                    }
                                }

                                if (isnull)
                                    continue;
                            }

                            // References are rewritten to target-database keys before the row is
                            // copied into the batch.
                            if (tab.RefsTo != null && tab.RefsTo.Count() != 0)
                            {
                                OverwriteKeys(dtTmp_Tab, tab.RefsTo, dictTabKeys);
                            }

                            dtmpTabl.ImportRow(dtTmp_Tab.Rows[0]);
                        }
                        else
                        {

                            // Non-portion path: a batch left over from a preceding portion table
                            // is sent first, so batches and single-row uploads reach the server in
                            // the archive's order.
                            if (string.IsNullOrEmpty(sTabName) == false && dtmpTabl.Rows.Count > 0)
                            {
                                var tup = BObj.UploadManyRecords(uploadSession, dtmpTabl, Tabl.Key, Tabl.Gen, Tabl.OnlyNew, Tabl.OnlyNewKeys, ref dictTabKeys, progress);
                                tables[sTabName] = tup.Item1;
                                dictTabKeys = tup.Item2;
                                dtmpTabl.Rows.Clear();
                            }

                            // On a table change the follow-up work for the table just finished
                            // (sTabName) runs before sTabName moves on.
                            if (sTabName != tblName)
                            {
                                if (progress != null)
                                {
                                    try
                                    {
                                        progress(this.PrgsMax, this.PrgsCur, this.SecPrgsMax, this.SecPrgsCur);
                                    }
                                    catch (Exception e)
                                    {
                                    }
                                }

                                // Self-references queued by OverwriteKeys are patched now that the
                                // finished table's rows have their new keys; a key still unmapped
                                // is written back unchanged, since GetTabNewKey falls back to the
                                // old key.
                                if (dictUdateOldKeys.Count != 0)
                                {
                                    foreach (KeyValuePair<string, List<long>> pairTabl in dictUdateOldKeys)
                                    {
                                        string key = pairTabl.Key;
                                        foreach (long lKey in pairTabl.Value)
                                        {
                                            long lNewKey = 0;
                                            lNewKey = GetTabNewKey(sTabName, lKey, dictTabKeys);
                                            BObj.UpdateFieldKey(sTabName, key, lKey, lNewKey);
                                        }
                                    }

                                    dictUdateOldKeys.Clear();
                                }

                                #region ZRPBOARD
                                // After ZRPBOARD, each day column D01 to D31 holding an old ZRPVO
                                // key is updated to the new key; when an ORG key map exists the
                                // update runs once per mapped organization with its new code. For
                                // i = 7 the column is D07, for i = 12 it is D12.
                                if (sTabName == "ZRPBOARD")
                                {
                                    string d01 = string.Empty;
                                    foreach (KeyValuePair<long, long> tri in dictTabKeys["ZRPVO"])
                                    {
                                        for (int i = 1; i <= 31; i++)
                                        {
                                            if (i < 10)
                                                d01 = "D0" + i.ToString();
                                            else
                                                d01 = "D" + i.ToString();

                                            if (dictTabKeys.ContainsKey("ORG"))
                                            {
                                                foreach (KeyValuePair<long, long> tri_firm in dictTabKeys["ORG"])
                                                {
                                                    BObj.UpdateFieldKey(sTabName, d01, tri.Key, tri.Value, tri_firm.Value, true);
                                                }
                                            }
                                            else
                                            {
                                                BObj.UpdateFieldKey(sTabName, d01, tri.Key, tri.Value);
                                            }
                                        }
                                    }
                                }
                                #endregion

                                #region ZRPLICHISTORY
                                // After ZRPLICHISTORY, the IDORG column is moved from each
                                // archived organization key to its target code.
                                if (sTabName == "ZRPLICHISTORY")
                                {
                                    string s_idorg = "IDORG";
                                    foreach (KeyValuePair<long, long> tri_firm in dictTabKeys["ORG"])
                                    {
                                        BObj.UpdateFieldKey(sTabName, s_idorg, tri_firm.Key, tri_firm.Value);
                                    }
                                }
                                #endregion

                                sTabName = tblName;
                            }


                            // Single-row path: BLOBs are streamed and their GUIDs passed to
                            // UploadRecord, and the returned table replaces the schema table so
                            // its row carries the key the server assigned.
                            if (tblName != "ORG")
                            {
                                tables.TryGetValue(tblName, out dtTmp_Tab);

                                List<Guid> blobStreamGuids = new System.Collections.Generic.List<System.Guid>();
                                // BLOBs имеет смысл передавать только для текущей таблицы, в дальнейшем будут очищены
                                LoadValues(BObj, blobStreamGuids, packetBuf, dtTmp_Tab);
                                if ((tab.Key == null) == false)
                                {
                                    dtSourceKey = System.Convert.ToInt64(dtTmp_Tab.Rows[0][tab.Key]);
                                }

                                if (tab.RefsTo != null && tab.RefsTo.Count() != 0)
                                {
                                    OverwriteKeys(dtTmp_Tab, tab.RefsTo, dictTabKeys);
                                }

                                tables[tblName] = BObj.UploadRecord(uploadSession, dtTmp_Tab, blobStreamGuids,
                                    tab.Key, tab.Gen, tab.OnlyNew, tab.OnlyNewKeys);

                                // Only tables with both Key and Gen set get a mapping; references
                                // to other tables keep their archived values through
                                // GetTabNewKey's fallback.
                                if ((tab.Key == null) == false && (tab.Gen == null) == false)
                                {
                                    dtOriginKey = System.Convert.ToInt64(tables[tblName].Rows[0][tab.Key]);
                                    SetTabNewOldKey(tblName, dtSourceKey, dtOriginKey, dictTabKeys);
                                }
                            }
                            else // tblName == "ORG"
                            {
                                // The ORG row itself is never uploaded: its archived key is only
                                // mapped to the existing organization code found above.
                                SetTabNewOldKey(tblName, dtSourceKey, dtOriginKey, dictTabKeys);
                            }
                        }
                    }
                    else // ! isOrg
                    {
                        // Records after an ORG record that matched no selected firm, or before any
                        // ORG record, are skipped with only a progress report.
                        if (progress != null)
                        {
                            try
                            {
                                progress(this.PrgsMax, this.PrgsCur, this.SecPrgsMax, this.SecPrgsCur);
                            }
                            catch (Exception e)
                            {
                            }
                        }
                    }
                }

                // Sends whatever batch is still open when the entry ends.
                if (dtmpTabl.Rows.Count > 0 && string.IsNullOrEmpty(sTabName) == false)
                {
                    var tup = BObj.UploadManyRecords(uploadSession, dtmpTabl, Tabl.Key, Tabl.Gen, Tabl.OnlyNew, Tabl.OnlyNewKeys, ref dictTabKeys, progress);
                    tables[sTabName] = tup.Item1;
                    dictTabKeys = tup.Item2;
                }

                if (progress == null)
                    return;

                try
                {
                    progress(this.PrgsMax, this.PrgsCur, this.SecPrgsMax, this.SecPrgsCur);
                }
                catch (Exception e)
                {
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes one firm's existing rows from the tables directly under root before a restore.
        /// Top-level nodes are visited in reverse order, so tables later in the tree are cleared
        /// before earlier ones, and the order is put back in finally; root.Nodes must be a
        /// List&lt;TreeNode&gt; for this in-place reversal. Tables marked OnlyNew, ORG itself and
        /// tables without references are left untouched.
        /// </summary>
        public void ClearTables(IPayBackupMgr bakIntf, TreeNode root, long firm, List<ZvitInterface.Backup.Table> backTables)
        {
            Dictionary<string, ZvitInterface.Backup.Table> tables = new Dictionary<string, ZvitInterface.Backup.Table>();
            foreach(var tbl in backTables)
            {
                // Keyed by full table name; two tables with the same name make Add throw.
                tables.Add(tbl.Name, tbl);
            }
            ((List<TreeNode>)root.Nodes).Reverse();
            try
            {

            /// Отключаем Trigger ведения настроек сотрудников при сносе данных при загрузке из Бэкапа.
            bakIntf.ChangeTrigger("PHYSPERSONS_BD0", false);
            string sTables = string.Empty;

            foreach (TreeNode node in root.Nodes)
            {
                DateTime dtEvalTime = DateTime.Now;
                sTables += node.BackTable.Name;
                if (!node.BackTable.OnlyNew &&
                    node.BackTable.Name != "ORG" &&
                    node.BackTable.RefsTo != null &&
                    node.BackTable.RefsTo.Count() > 0)
                {
                    // A table referring to ORG is cleared by its own firm column, and if several
                    // references point to ORG the last one wins; other tables are cleared through
                    // their references, with the full table dictionary passed to
                    // TruncTableByRefTables.
                    bool isOrg = false;
                    string sFirmField = "FIRM";
                    foreach (ZvitInterface.Backup.TableRef tref in node.BackTable.RefsTo)
                    {
                        if (tref.SDstTable == "ORG")
                        {
                            sFirmField = tref.SrcField;
                            isOrg = true;
                        }
                    }

                    if (isOrg)
                    {
                        bakIntf.TruncTableByFirm(node.BackTable.Name, sFirmField, firm);
                    }
                    else
                    {
                        bakIntf.TruncTableByRefTables(node.BackTable, tables, firm);
                    }
                }

                sTables += " = " + (DateTime.Now - dtEvalTime).TotalSeconds.ToString() + " | ";
            }
            }
            finally
            {
            /// Включаем Trigger ведения настроек сотрудников после сноса данных при загрузке из Бэкапа.

            bakIntf.ChangeTrigger("PHYSPERSONS_BD0", true);

            ((List<TreeNode>)root.Nodes).Reverse();
            }
        }

        /// <summary>
        /// Linear search over the root's direct children by short name; nested nodes are not
        /// searched and a missing name yields null.
        /// </summary>
        ZvitInterface.Backup.Table R_FindTable(TreeNode root, string tableName)
        {
            foreach (TreeNode node in root.Nodes)
            {
                if (node.BackTable.SName == tableName)
                {
                    return node.BackTable;
                }
            }
            return null;
        }

        /// <summary>
        /// Rejects a length that is negative or larger than the bytes still available: a count of
        /// 300 with 200 bytes left throws "Data corrupted!", while a count equal to the remainder
        /// passes.
        /// </summary>
        private static void CheckLength(int length, long available)
        {
            if (length < 0 || length > available)
                throw new Exception("Data corrupted!");
        }

        /// <summary>
        /// Records old to new for a table; the first mapping for an old key wins and later ones are
        /// ignored.
        /// </summary>
        private void SetTabNewOldKey(string sTableName, long oldKey, long newKey, Dictionary<string, Dictionary<long, long>> dictTabKeys)
        {
            if (!dictTabKeys.ContainsKey(sTableName))
                dictTabKeys.Add(sTableName, new Dictionary<long, long>());
            if (!dictTabKeys[sTableName].ContainsKey(oldKey))
                dictTabKeys[sTableName].Add(oldKey, newKey);
        }

        /// <summary>
        /// Returns the old key unchanged when the table or key has no mapping, so an unmapped ZRPVO
        /// key 15 yields 15.
        /// </summary>
        private long GetTabNewKey(string sTableName, long oldKey, Dictionary<string, Dictionary<long, long>> dictTabKeys)
        {
            long resultKey = oldKey;
            if (dictTabKeys.ContainsKey(sTableName))
            {
                if (dictTabKeys[sTableName].ContainsKey(oldKey))
                {
                    resultKey = dictTabKeys[sTableName][oldKey];
                }
            }
            return resultKey;
        }

        /// <summary>
        /// Rewrites each reference column of row 0 to the key its target table received in this
        /// upload, leaving null and 0 values as they are. A reference into the same table with no
        /// mapping yet keeps its value and is queued in dictUdateOldKeys for patching after that
        /// table is done. A ZRPREPCFG reference to ZRPVO with no ZRPVO mapping falls back to the
        /// ZRPHBSPSOST map.
        /// </summary>
        private void OverwriteKeys(DataTable dtTable, IEnumerable<ZvitInterface.Backup.TableRef> tabRef, Dictionary<string, Dictionary<long, long>> dictTabKeys)
        {
            DataRow dr = dtTable.Rows[0];
            foreach (ZvitInterface.Backup.TableRef tr in tabRef)
            {
                long lCurrKey = dr[tr.SrcField] == DBNull.Value ? 0 : Convert.ToInt64(dr[tr.SrcField].ToString());
                if (lCurrKey == 0)
                    continue;

                long lNewKey = GetTabNewKey(tr.DstTable, lCurrKey, dictTabKeys);

                if (tr.DstTable == dtTable.TableName)
                {
                    if (lNewKey == lCurrKey)
                    {
                        if (!dictUdateOldKeys.ContainsKey(tr.SrcField))
                            dictUdateOldKeys.Add(tr.SrcField, new List<long>());
                        if (!dictUdateOldKeys[tr.SrcField].Contains(lCurrKey))
                            dictUdateOldKeys[tr.SrcField].Add(lCurrKey);
                    }
                }
                else
                {
                    if (lNewKey == lCurrKey && dtTable.TableName == "ZRPREPCFG" && tr.DstTable == "ZRPVO")
                    {
                        lNewKey = GetTabNewKey("ZRPHBSPSOST", lCurrKey, dictTabKeys);
                    }
                }

                dr[tr.SrcField] = lNewKey;
                // Accepting the change keeps the row in the unmodified state LoadValues left it
                // in.
                dr.AcceptChanges();
            }
        }
        #region IDisposable Member

        public void Disconnect()
        {
        }

		/// <summary>
		/// Releases nothing itself; it only tells the garbage collector not to run a finalizer for
		/// this instance.
		/// </summary>
		public void Dispose()
		{
			System.GC.SuppressFinalize(this);
		}
		
		#endregion
    };
}
