/*
 * Implements the upgrade interface against Oracle, and each operation opens its own connection
 * through DBConnect.NewConnect and builds SQL text from table and column names. UploadTable fills
 * a code column from a sequence and inserts every row, keeping both commands on an UpgDataTable so
 * later calls reuse them, while UpdateTable builds its command anew each call. LoadBulk streams a
 * data reader into OracleLoader. It spools very large BLOB values to temp files, which UploadBlob
 * writes into the loaded rows afterwards, and the files are then deleted.
 */
using System.Collections.Generic;
using System.Text;

namespace ZvitServerDataOra
{
	using System;
	using System.Data;
	using Devart.Data.Oracle;
	using ZvitInterface;
	using ZvitServerData;
	using System.IO;
	using System.Globalization;

	internal class UpgFromPrevManager : IUpgFromPrev, IDisposable
	{
		/// <summary>
		/// Chunk size, 32 MB, for spooling a large BLOB to disk and for each read that UploadBlob
		/// writes to the LOB.
		/// </summary>
		private const int CHUNK_SIZE_MAX = 1024 * 1024 * 32;
		/// <summary>
		/// Chunk size, 1 MB, for the first in-memory reads of a large BLOB value in LoadBulk.
		/// </summary>
		private const int CHUNK_SIZE = 1024 * 1024;

		#region Конструктор/Деструктор

		public UpgFromPrevManager()
		{
		}
		#endregion

		/// <summary>
		/// The text is set only for a non-empty sql, so ClearTable passes null and sets CommandText
		/// itself.
		/// </summary>
		private OracleCommand CreateCmd(OracleConnection con, Guid session, string sql)
		{
			OracleCommand cmd = con.CreateCommand();
			if (!string.IsNullOrEmpty(sql))
			{
				cmd.CommandText = sql;
			}
			return cmd;
		}

		private void SetTrans(Guid session, OracleCommand cmd)
		{
		}

		private void ExecNonQuery(Guid session, OracleCommand cmd)
		{
			cmd.ExecuteNonQuery();
		}

		private object ExecScalar(Guid session, OracleCommand cmd)
		{
			return cmd.ExecuteScalar();
		}
		private void Commit(Guid session)
		{
		}

		private void CommitImmediate(Guid session)
		{
		}

		/// <summary>
		/// Chooses the parameter type for UploadTable and UpdateTable: short and int become
		/// Integer, long and decimal become Number, and any unlisted type, string included, falls
		/// back to VarChar.
		/// </summary>
		private OracleDbType GetOraDBType(Type columnType)
		{
			if ((columnType == typeof(short)) || (columnType == typeof(int)))
			{
				return OracleDbType.Integer;
			}
			else if ((columnType == typeof(long)) || (columnType == typeof(decimal)))
			{
				return OracleDbType.Number;
			}
			else if (columnType == typeof(float))
			{
				return OracleDbType.Float;
			}
			else if (columnType == typeof(double))
			{
				return OracleDbType.Double;
			}
			else if (columnType == typeof(DateTime))
			{
				return OracleDbType.Date;
			}
			else if (columnType == typeof(TimeSpan))
			{
				return OracleDbType.IntervalDS;
			}
			else if (columnType == typeof(bool))
			{
				return OracleDbType.Boolean;
			}
			else if (columnType == typeof(byte[]))
			{
				return OracleDbType.Blob;
			}
			else
			{
				return OracleDbType.VarChar;
			}
		}
		#region IUpgFromPrev Members

		public bool Init()
		{
			return true;
		}

		public bool Init(string scrDB, Stream logStream, UpgMode upgMode)
		{
			return true;
		}

		public bool Init(Byte[] scrBuff, string fileExtension, Stream logStream, UpgMode upgMode)
		{
			return true;
		}

		/// <summary>
		/// With orgCol given, only rows whose orgCol equals orgId are deleted, and the column name
		/// also serves as the bind parameter name; without it the whole table is emptied.
		/// </summary>
		public void ClearTable(Guid session, string table, string orgCol, long orgId)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				using (OracleCommand cmd = CreateCmd(con, session, null))
				{
					string sql = "delete from " + table;
					if (!string.IsNullOrEmpty(orgCol))
					{
						sql += " where " + orgCol + " = :" + orgCol;
					}

					cmd.Connection = con;
					cmd.CommandText = sql;

					if (!string.IsNullOrEmpty(orgCol))
					{
						cmd.Parameters.AddWithValue(orgCol, orgId);
					}

					this.ExecNonQuery(session, cmd);
				}
			}
		}

		/// <summary>
		/// The always-false condition makes Oracle return no rows, so Fill only builds the columns
		/// of the target table into an empty DataTable.
		/// </summary>
		public DataTable BuildTable(Guid session, string name)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				using (OracleCommand cmd = 
					this.CreateCmd(con, session, "select * from " + name + " where 1 = 0"))
				{
					using (OracleDataAdapter adapter = new OracleDataAdapter(cmd))
					{
						DataTable table = new DataTable(name);
						adapter.Fill(table);
						return table;
					}
				}
			}
		}

		/// <summary>
		/// Inserts every row into the table named by table.TableName. When codeCol matches a column
		/// case-insensitively and genName is set, each row first gets the next value of sequence
		/// genName. Commands held on an UpgDataTable are attached to this call's connection and
		/// stored back after use, while for a plain DataTable they are disposed.
		/// </summary>
		public DataTable UploadTable(Guid session, ref DataTable table, string codeCol, string genName)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				// -1 means no code column was found, which skips numbering from the sequence.
				int codeID = -1;
				OracleCommand gen = null;
				OracleCommand ins = null;
				if (table is UpgDataTable)
				{
					gen = ((UpgDataTable)(table)).GenCmd;
					ins = ((UpgDataTable)(table)).InsCmd;
					// A held command may still point at a connection from an earlier call, so it
					// is attached to this one.
					if (gen != null) gen.Connection = con;
					if (ins != null) ins.Connection = con;
				}
				OracleCommand cmd;
				if (!string.IsNullOrEmpty(codeCol))
				{
					int j = 0;
					foreach (DataColumn col in table.Columns)
					{
						if (string.Compare(col.ColumnName, codeCol, true) == 0)
						{
							codeID = j;
							break;
						}
						j++;
					}
				}
				if ((codeID >= 0) && !string.IsNullOrEmpty(genName))
				{
					if (gen == null)
					{
						// For example, genName SEQ_X gives SELECT SEQ_X.NEXTVAL FROM DUAL, run
						// once per row.
						gen = new OracleCommand(
							"SELECT " + genName + ".NEXTVAL FROM DUAL", con);
					}
					try
					{
						foreach (DataRow row in table.Rows)
						{
							row[codeID] = Convert.ToInt64(
								this.ExecScalar(session, gen));
						}
					}
					finally
					{
						// The finally keeps or disposes the generator even when a row fails part
						// way, and rows numbered before the failure keep their new codes.
						if (table is UpgDataTable)
						{
							((UpgDataTable)(table)).GenCmd = gen;
						}
						else
						{
							gen.Dispose();
						}
					}
				}
				cmd = ins;
				if (cmd == null)
				{
					// first turns true after the first column, so a separator goes before every
					// later one. For example, columns A and B give insert into T ( "A", "B" )
					// values ( :"A", :"B" ), and the quoted names keep their case in Oracle.
					bool first = false;
					string sql = "insert into " + table.TableName + " ( ";
					string values = " ) values ( ";
					for (int i = 0; i < table.Columns.Count; i++)
					{
						if (first)
						{
							sql += ", ";
							values += ", ";
						}
						else
						{
							first = true;
						}
						DataColumn col = table.Columns[i];
						sql += "\"" + col.ColumnName + "\"";
						values += ":\"" + col.ColumnName + "\"";
					}
					cmd = new OracleCommand(sql + values + " )", con);
					for (int i = 0; i < table.Columns.Count; i++)
					{
						DataColumn col = table.Columns[i];
						cmd.Parameters.Add("\"" + col.ColumnName + "\"", this.GetOraDBType(col.DataType));
					}
				}
				// Parameters are filled by position, so their order must match the column order,
				// and a held InsCmd only fits a table whose columns have not changed.
				foreach (DataRow row in table.Rows)
				{
					int j = 0;
					for (int i = 0; i < table.Columns.Count; i++)
					{
						cmd.Parameters[j++].Value = row[i];
					}

					this.ExecNonQuery(session, cmd);
				}
				if (table is UpgDataTable)
				{
					((UpgDataTable)(table)).InsCmd = cmd;
				}
				else
				{
					cmd.Dispose();
				}
			}
			return table;
		}

		public void UploadTableAndCommit(Guid session, ref DataTable table, string codeCol, string genName)
		{
			UploadTable(session, ref table, codeCol, genName);
			CommitImmediate(session);
		}


		/// <summary>
		/// Sets every column except codeCol and filters on codeCol. The update command is built on
		/// each call; the table caches only its generator and insert commands (GenCmd, InsCmd).
		/// </summary>
		public void UpdateTable(Guid session, DataTable table, string codeCol)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				if (!string.IsNullOrEmpty(codeCol))
				{
					int k = 0;
					foreach (DataColumn col in table.Columns)
					{
						if (string.Compare(col.ColumnName, codeCol, true) == 0)
						{
							break;
						}
						k++;
					}
				}
				bool first = false;
				string sql = "update " + table.TableName + " set ";
				for (int i = 0; i < table.Columns.Count; i++)
				{
					DataColumn col = table.Columns[i];
					// This exact, case-sensitive match decides which column is left out of the set
					// list.
					if (col.ColumnName == codeCol)
					{
						continue;
					}
					if (first)
					{
						sql += ", ";
					}
					else
					{
						first = true;
					}
					sql += "\"" + col.ColumnName + "\"=:\"" + col.ColumnName + "\"";
				}
				// Without codeCol there is no where clause, so each row's values are written to
				// every row of the table.
				if (!string.IsNullOrEmpty(codeCol))
				{
					sql += " where " + codeCol + " = :\"" + codeCol + "\"";
				}
				OracleCommand upd = CreateCmd(con, session, sql);
				// Every column, codeCol included, gets a parameter in column order, and each row's
				// values are then assigned by position.
				for (int i = 0; i < table.Columns.Count; i++)
				{
					DataColumn col = table.Columns[i];
					upd.Parameters.Add("\"" + col.ColumnName + "\"", this.GetOraDBType(col.DataType));
				}
				foreach (DataRow row in table.Rows)
				{
					int j = 0;
					for (int i = 0; i < table.Columns.Count; i++)
					{
						upd.Parameters[j++].Value = row[i];
					}
					this.ExecNonQuery(session, upd);
				}
				upd.Dispose();
			}
		}

		/// <summary>
		/// Each call returns a new Guid, and this class records no state for it.
		/// </summary>
		public Guid BeginUpdate()
		{
			return Guid.NewGuid();
		}

		public void EndUpdate(Guid session)
		{
		}

		/// <summary>
		/// Replaces idOrg's rows in formprtusr. It first deletes them, then inserts every formprt
		/// row whose part also occurs in some form that has a card for idOrg.
		/// </summary>
		public void FillFormPrtByPart(Guid session, long idOrg)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				using (OracleCommand cmd = CreateCmd(con, session, "delete from formprtusr where idorg = :p"))
				{
					cmd.Parameters.AddWithValue("p", idOrg);
					cmd.ExecuteNonQuery();
				}
				using (OracleCommand cmd = CreateCmd(con, session, "insert into formprtusr (form, part, grp, idorg ) "
					 + "select p.form, p.part, p.grp, cast( :idorg1 as int )"
					 + " from formprt p where exists "
					 + " ( select null "
					 + " from card c inner join formprt p2 on c.form = p2.form"
					 + " where p.part = p2.part and c.idorg = :idorg2)"))
				{
					// The same id is bound under two names because the statement uses it twice.
					cmd.Parameters.AddWithValue("idorg1", idOrg);
					cmd.Parameters.AddWithValue("idorg2", idOrg);
					cmd.ExecuteNonQuery();
				}
				CommitImmediate(session);
			}
		}

		public void CloseConnection()
		{
		}

		public void Term()
		{
		}

		#endregion

		/// <summary>
		/// массовая загрузка данных
		/// </summary>
		/// <param name="con">Connection</param>
		/// <param name="rdr">DataReader</param>
		/// <param name="DestTblName">Целевая таблица, например WI</param>
		public bool IsORA()
		{
			return true;
		}

		public bool IsPg()
		{
			return false;
		}

		/// <summary>
		/// Connects to the database with the given credentials in place of the configured ones;
		/// a failed connection returns false with the driver's message.
		/// </summary>
		public bool CheckSuperuserLogin(string login, string password, out string sError)
		{
			using (OracleConnection cn = DBConnect.NewConnect())
			{
				// The configured connection string is copied and only its user and password keys
				// are overridden, so every other option stays as configured.
				System.Data.Common.DbConnectionStringBuilder sb = new System.Data.Common.DbConnectionStringBuilder();
				sb.ConnectionString = cn.ConnectionString;
				sb["User Id"] = login;
				sb["Password"] = password;
				sError = null;
				try
				{
					using (OracleConnection su = new OracleConnection(sb.ConnectionString))
						su.Open();
					return true;
				}
				catch (OracleException ex)
				{
					// Only an OracleException becomes false with its message, and any other
					// exception reaches the caller.
					sError = ex.Message;
					return false;
				}
			}
		}

		/// <summary>
		/// Loads every reader row into DestTblName through OracleLoader and returns the number of
		/// rows. LOB columns get a loader size from blobSizes, with 32 KB as the default. Values of
		/// a column whose blobSizes entry exceeds 50 MB are read in chunks. Any such value still
		/// over 50 MB is left out of the loader row, written to a temp file, and pushed later by
		/// UploadBlob through an UPDATE that finds the row by its other numeric values.
		/// </summary>
		public int LoadBulk(string DestTblName, System.Data.Common.DbConnection con, System.Data.Common.DbDataReader rdr, Dictionary<string, int> blobSizes)
		{
			// con must be an OracleConnection, since the cast result is used directly on the next
			// line.
			OracleConnection oraCon = con as OracleConnection;
			oraCon.AutoCommit = true;
			int DefaultBlobSize = 1024 * 32;
			int BigBlobSize = 1024 * 1024 * 50;

			int gettedFileSize = DefaultBlobSize;
			var updateCommands = new Dictionary<string, string>();
			var rows = 0;

			// The field types, keyed by name, later pick the typed loader setter for each value.
			var columnTypes = new Dictionary<string, Type>();

			for (int i = 0; i < rdr.FieldCount; i++)
			{
				columnTypes.Add(rdr.GetName(i), rdr.GetFieldType(i));
			}

			try
			{
				using (OracleLoader bl = new OracleLoader(DestTblName, (OracleConnection)con))
				{
					bl.CreateColumns();

					foreach (OracleLoaderColumn lc in bl.Columns)
					{
						if (lc.OracleDbType == OracleDbType.Blob || lc.OracleDbType == OracleDbType.Clob)
						{
							// The shared size is reset for each LOB column so that one column's
							// entry in blobSizes does not carry over to the next.
							gettedFileSize = DefaultBlobSize;
							if (blobSizes.ContainsKey(lc.Name))
								gettedFileSize = blobSizes[lc.Name];

							lc.Size = gettedFileSize;
						}
					}

					bl.Open();

					var rowCount = 0;

					while (rdr.Read())
					{
						for (int i = 0; i < rdr.FieldCount; i++)
						{
							var columnName = rdr.GetName(i);
							object val = null;

							if (rdr.IsDBNull(i) == false)
							{
								// Only columns declared larger than 50 MB take the chunked path,
								// and all others are read whole with GetValue.
								if (blobSizes.ContainsKey(columnName) && blobSizes[columnName] > BigBlobSize)
								{
									var buffer = new Byte[CHUNK_SIZE];
									long readed;
									long startIndex = 0;
									bool ToDisk = false;

									// A first read shorter than CHUNK_SIZE means the whole value
									// fit in one chunk, so it is copied out directly.
									readed = rdr.GetBytes(i, startIndex, buffer, 0, CHUNK_SIZE);

									if (readed == CHUNK_SIZE)
									{
										using (var memoryStream = new MemoryStream())
										{
											// For example, a 3.5 MB value reads 1 MB three times,
											// then 0.5 MB, which ends the loop, and that last part
											// is appended before ToArray.
											while (readed == CHUNK_SIZE)
											{
												memoryStream.Write(buffer, 0, (int)readed);
												startIndex += CHUNK_SIZE;

												//Если данных больше 50 мб - нет смысла считать их в память
												//сразу записываем на диск
												if (startIndex > BigBlobSize)
												{
													ToDisk = true;
													break;
												}
												readed = rdr.GetBytes(i, startIndex, buffer, 0, CHUNK_SIZE);
											}

											//Если данных не так уж и много - оставляем их в памяти
											if (!ToDisk)
											{
												memoryStream.Write(buffer, 0, (int)readed);
												val = memoryStream.ToArray();
											}
										}
									}
									else if (readed > 0)
									{
										// A first read of 0 bytes leaves val null.
										val = new Byte[readed];
										Array.Copy(buffer, 0, val as Byte[], 0, readed);
									}
									if (ToDisk)
									{
										// The value is read again from offset 0 in 32 MB chunks,
										// and the bytes already held in memory are not reused.
										buffer = new Byte[CHUNK_SIZE_MAX];
										var fileName = Path.GetTempFileName();

										var where = new StringBuilder();
										// The row is matched by every non-null Int32, Int64 or
										// Decimal column other than this one, formatted with the
										// invariant culture. For example, ID 7 and ORG 3 give ID =
										// 7 AND ORG = 3.
										for (int j = 0; j < rdr.FieldCount; j++)
										{
											var type = rdr.GetFieldType(j);
											var isNumeric = (type == typeof(Int32) || type == typeof(Int64) || type == typeof(Decimal));
											if (j != i && rdr.IsDBNull(j) == false && isNumeric)
											{
												if (string.IsNullOrEmpty(where.ToString()))
													where.Append(string.Format(" {0} = {1}", rdr.GetName(j), Convert.ToString(rdr.GetValue(j), CultureInfo.InvariantCulture)));
												else
													where.Append(string.Format(" AND {0} = {1}", rdr.GetName(j), Convert.ToString(rdr.GetValue(j), CultureInfo.InvariantCulture)));
											}
										}

										// The updated column itself is returned as the LOB locator.
										string updateString = string.Format("UPDATE {0} SET {1} = EMPTY_BLOB() WHERE {2} RETURNING {1} INTO :tempblob", DestTblName, columnName, where.ToString());
										// Keyed by temp file name, which GetTempFileName makes
										// unique, so keys do not collide.
										updateCommands.Add(fileName, updateString);

										using (var fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write))
										{
											using (var binaryWriter = new BinaryWriter(fileStream))
											{
												readed = startIndex = 0;

												readed = rdr.GetBytes(i, startIndex, buffer, 0, CHUNK_SIZE_MAX);
												// Full chunks are written whole, and the last
												// partial read, possibly 0 bytes, is written with
												// its exact length.
												while (readed == CHUNK_SIZE_MAX)
												{
													binaryWriter.Write(buffer);

													startIndex += CHUNK_SIZE_MAX;
													readed = rdr.GetBytes(i, startIndex, buffer, 0, CHUNK_SIZE_MAX);
												}
												binaryWriter.Write(buffer, 0, (int)readed);
												binaryWriter.Flush();
											}
										}
									}
								}
								else
									val = rdr.GetValue(i);

							}
							else
								bl.SetNull(columnName);

							if (val != null)
							{
								// Int16 values go through SetInt and doubles through SetDouble,
								// and every other type uses SetValue.
								var type = columnTypes[columnName];
								if (type == typeof(short))
									bl.SetInt(columnName, Convert.ToInt32(val));
								else if (type == typeof(double))
									bl.SetDouble(columnName, (Double)val);
								else
									bl.SetValue(columnName, val);
							}

							if (columnName.ToUpper() == "TEST" && val == null)
								rowCount++;
						}
						rows++;
						bl.NextRow();
					}

					// The BLOB updates run only after the loader is closed, since each UPDATE must
					// find the row the loader wrote.
					bl.Close();
				}

				foreach (var update in updateCommands)
				{
					UploadBlob(update.Key, update.Value);
				}
			}
			finally
			{
				// Temp files are deleted whether the load and the BLOB uploads succeed or fail.
				foreach (var update in updateCommands)
				{
					File.Delete(update.Key);
				}
			}
			return rows;
		}

		/// <summary>
		/// Streams the file into the LOB returned by updateSQL in 32 MB batches inside a single
		/// transaction. Any failure rolls back and is rethrown.
		/// </summary>
		private void UploadBlob(string FileName, string updateSQL)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				OracleTransaction tran = null;
				FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
				BinaryReader br = new BinaryReader(fs);
				con.Open();
				try
				{
					tran = con.BeginTransaction();
					using (OracleCommand cmd = new OracleCommand(updateSQL, con))
					{
						// The UPDATE sets the column to an empty BLOB and returns its locator
						// through this output parameter.
						cmd.Parameters.Add(new OracleParameter("tempblob", OracleDbType.Blob)).Direction = ParameterDirection.Output;

						cmd.ExecuteNonQuery();

						OracleLob lob = (OracleLob)cmd.Parameters[0].OracleValue;
						lob.Cached = false;

						long fileSize = fs.Length;

						Byte[] buffer = br.ReadBytes(CHUNK_SIZE_MAX);

						int BytesRead = buffer.Length;

						// ReadBytes returns an empty array at end of file, which ends the loop.
						// The writes are grouped between BeginBatch and EndBatch, and the commit
						// follows EndBatch.
						lob.BeginBatch(OracleLobOpenMode.ReadWrite);
						while (BytesRead > 0)
						{
							lob.Write(buffer, 0, BytesRead);

							buffer = br.ReadBytes(CHUNK_SIZE_MAX);
							BytesRead = buffer.Length;
						}
						lob.EndBatch();

						tran.Commit();
					}
				}
				catch
				{
					// tran is null when BeginTransaction itself failed, so there is nothing to
					// roll back.
					if (tran != null)
						tran.Rollback();
					throw;
				}
				finally
				{
					br.Close();
					fs.Close();
				}
			}
		}

        public void Dispose()
        {
        }

		public  void UpdateRDINPROC(long IDOrg)
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				using (OracleCommand cmd = new OracleCommand("RD_MIGRATION_PROC_1", con))
				{
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.Add("IDORG", IDOrg);
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Rebuilds every non-LOB index of the connected schema with one generated ALTER INDEX
		/// statement per index, then gathers schema statistics for the connected user. A failing
		/// rebuild is skipped and the rest continue, and a failure of the statistics call is
		/// ignored.
		/// </summary>
		public void RebuildIndexes()
		{
			using (OracleConnection con = DBConnect.NewConnect())
			{
				using (OracleCommand cmd = new OracleCommand())
				{
					using (OracleCommand selIndexBuild = new OracleCommand(
						"select 'alter index '||index_name ||' rebuild online nologging' " +
						"as val\r\n" +
						"                                    from user_indexes where index_type!='LOB'", con))
					{
						// A second command runs the rebuilds because selIndexBuild's reader stays
						// open while rows are read.
						cmd.Connection = con;
						using (OracleDataReader rd = selIndexBuild.ExecuteReader())
						{
							while (rd.Read())
							{
								try
								{
									cmd.CommandText = rd.GetString(0);
									cmd.ExecuteNonQuery();
								}
								catch
								{
									continue;
								}

							}

						}
						try
						{
							// selIndexBuild is reused only after its reader has been disposed.
							selIndexBuild.CommandText = "begin\n dbms_stats.gather_schema_stats(:USERID);\n end;";
							selIndexBuild.Parameters.Add("USERID", con.UserId);
							selIndexBuild.ExecuteNonQuery();
						}
						catch
						{
						}
					}
				}
			}
		}
	}
}
