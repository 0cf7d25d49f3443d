/*
 * Reads and writes organisation data in a Firebird database: organisation lookups, start dates,
 * flags, address-book folders and parent/child links between organisations, plus a
 * per-organisation flag in MEDOCONLINE. Most methods open their own connection through
 * DBConnect.NewConnect, run parameterised SQL and dispose the connection when their using block
 * ends, so no connection or transaction lasts beyond one call. The rest of the partial class
 * supplies shared state: the prepared command cmdGetHBKOATURow, the adapter daOrgBank and the
 * components container. The list overloads that take a user build their SQL from fixed text
 * fragments and add rights filtering only when the caller is not an administrator.
 */
using System;
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
	public partial class OrgDataMgr : DisposeBaseControl, IOrgData
	{
		/// <summary>
		/// Returns every ORG row matching both codes, loaded into a new typed table; the table is
		/// empty when nothing matches.
		/// </summary>
		public ZvitData.OrgDS.ORGDataTable GetOrgInfoByEdrpouAndTaxinsp(string edrpou,
			string taxinsnum)
		{
			ZvitData.OrgDS.ORGDataTable res = new OrgDS.ORGDataTable();
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand("SELECT * FROM ORG WHERE EDRPOU=@pEDRPOU AND TAXINSPNUM=@pTAXINSP", conn))
				{
					// Null and empty arguments both become an empty string, so they match only
					// rows whose column holds an empty string, never rows where it is NULL.
					cmd.Parameters.AddWithValue("pEDRPOU", string.IsNullOrEmpty(edrpou) ? "" : edrpou);
					cmd.Parameters.AddWithValue("pTAXINSP", string.IsNullOrEmpty(taxinsnum) ? "" : taxinsnum);
					using (IDataReader reader = cmd.ExecuteReader())
						res.Load(reader, System.Data.LoadOption.OverwriteChanges);
				}
			}
			return res;
		}

		/// <summary>
		/// Returns the first row the shared command finds for num, or null when there is none.
		/// </summary>
		public DataRow GetHBKoatuRowByNum(string num)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				// The command object belongs to the class and is reused, so its connection and
				// parameter value are overwritten on each call before it runs.
				cmdGetHBKOATURow.Connection = conn;
				cmdGetHBKOATURow.Parameters["pNum"].Value = num;
				using (IDataReader reader = cmdGetHBKOATURow.ExecuteReader())
				{
					DataTable dt = new DataTable();
					dt.Load(reader, System.Data.LoadOption.OverwriteChanges);
					if (dt.Rows.Count > 0)
						return dt.Rows[0];
					return null;
				}
			}
		}

		private void daOrg_RowUpdated(object sender,
			FbRowUpdatedEventArgs e)
		{

		}

		/// <summary>
		/// Starts from the current time and keeps it only when no row is found or every DATEBEG is
		/// NULL.
		/// </summary>
		public DateTime GetWorkDateBeg(long currentFirm)
		{
			DateTime retDate = DateTime.Now;

			string commandText = "SELECT DATEBEG FROM ORG WHERE CODE = @CODE";

			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand command = new FbCommand(commandText, conn))
			{
				command.Parameters.Add("CODE", currentFirm);
				try
				{
					// If several rows match, the last non-NULL value read wins; a value that
					// DateTime.TryParse rejects sets retDate to DateTime.MinValue, not back to the
					// current time.
					using (FbDataReader reader = command.ExecuteReader())
						while (reader.Read())
							if (reader["DATEBEG"] != DBNull.Value)
								DateTime.TryParse(reader["DATEBEG"].ToString(), out retDate);
				}
				catch (FbException ex)
				{
					// Only the message of the Firebird error is passed on, in a plain Exception;
					// its type and inner details are dropped.
					throw new Exception(ex.Message);
				}
			}
			return retDate;
		}

		public int GetRegionInLocality(int locality)
		{
			int ret = 0;

			string commandText = "SELECT REGION FROM HBLOCALITY WHERE CODE = @locality";

			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand command = new FbCommand(commandText, conn))
			{
				command.Parameters.AddWithValue("locality", locality);
				try
				{
					// With no matching row ExecuteScalar returns null and Convert gives 0. A NULL
					// REGION arrives as DBNull, and converting it throws InvalidCastException,
					// which the FbException handler below does not catch.
					ret = Convert.ToInt32(command.ExecuteScalar());
				}
				catch (FbException ex)
				{
					throw new Exception(ex.Message);
				}
			}
			return ret;
		}

		/// <summary>
		/// Получить БЕГИНДЕЙТ нашей организации
		/// </summary>
		/// <param name="idOrg"> 
		/// код организации в таблице ORG</param> 
		public void GetOrgDateBegAndReg(long idOrg, out DateTime dateBeg, out DateTime dateReg)
		{
			// получаем дату с которой вошли
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				// Both out values are set on every path: DateTime.MinValue stands for a missing
				// row or a NULL column.
				cmd.CommandText = "select DATEBEG, GOVREGDATE from ORG where CODE = @idorg";
				cmd.Parameters.AddWithValue("@idorg", idOrg);
				using (FbDataReader reader = cmd.ExecuteReader())
				{
					if (reader.Read())
					{
						dateBeg = reader.IsDBNull(0) ? DateTime.MinValue : reader.GetDateTime(0);
						dateReg = reader.IsDBNull(1) ? DateTime.MinValue : reader.GetDateTime(1);
					}
					else
					{
						dateBeg = DateTime.MinValue;
						dateReg = DateTime.MinValue;
					}
				}
			}
		}

		/// <summary>
		/// Reads the DATA blob of the FIRM row with CODE 1, unpacks it and builds a date from the
		/// unpacked bytes; DateTime.MinValue comes back for a missing row, a NULL blob, fewer than
		/// 16 stored bytes or an unexpected header.
		/// </summary>
		public DateTime GetLastUpdateDate()
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "select DATA from FIRM where CODE = 1";
				using (FbDataReader reader = cmd.ExecuteReader())
				{
					if (!reader.Read())
						return DateTime.MinValue;
					if (reader.IsDBNull(0))
						return DateTime.MinValue;
					byte[] buffer = new byte[1024];
					// At most 1024 bytes are read; length is the count actually copied into
					// buffer.
					long length = reader.GetBytes(0, 0, buffer, 0, 1024);
					if (length < 16)
						return DateTime.MinValue;
					byte[] SrcBuf = new byte[1024];
					// UnPackBuffer fills SrcBuf from the first length bytes of buffer.
					UnPackBuffer(SrcBuf, SrcBuf.Length, buffer, (int)length);
					// The first 32-bit value of the unpacked data must equal 4 before the date
					// bytes are used.
					if (BitConverter.ToInt32(SrcBuf, 0) != 4)
						return DateTime.MinValue;
					// Year is the 16-bit value at offset 6, month the byte at offset 5 and day the
					// byte at offset 4; out-of-range values make the DateTime constructor throw.
					return new DateTime(BitConverter.ToUInt16(SrcBuf, 6), (int)SrcBuf[5], (int)SrcBuf[4]);
				}
			}
		}

		public bool GetMultisend(long org_code)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "select MULTISEND from ORG where CODE = @CD";
				cmd.Parameters.AddWithValue("CD", org_code);
				object result = cmd.ExecuteScalar();
				// A missing row or a NULL column both give false; any non-zero number gives true.
				return result != null && result != DBNull.Value && Convert.ToInt32(result) != 0;
			}
		}

		/// <summary>
		/// Loads only the five listed columns into a typed ORG table, so the other columns of the
		/// returned row keep their table defaults; returns null when the code is not found.
		/// </summary>
		public OrgDS.ORGRow GetMainOrgParams(long orgCode)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"select MAINORGSEND, MAINORGMAIL, MAINORGXCHGSERT,
                             DEPTPDR, CHILDORGSEND
                      from ORG
                      where CODE = @CODE";
				cmd.Parameters.AddWithValue("CODE", orgCode);
				using (FbDataReader reader = cmd.ExecuteReader())
				{
					OrgDS.ORGDataTable table = new OrgDS.ORGDataTable();
					table.Load(reader);
					if (table.Count > 0)
						return table[0];
				}
			}
			return null;
		}

		/// <summary>
		/// A missing row, NULL or a value that does not parse as Int32 all give 0, meaning no flags
		/// set.
		/// </summary>
		public OrgFlags GetOrgFlags(long orgCode)
		{
			object flags = null;
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "select FLAGS from ORG where CODE = @CODE";
				cmd.Parameters.AddWithValue("CODE", orgCode);
				flags = cmd.ExecuteScalar();
			}
			int result;
			if (flags != null && flags != DBNull.Value && Int32.TryParse(flags.ToString(), out result))
				return (OrgFlags)result;
			return 0;
		}

		/// <summary>
		/// Overwrites the whole FLAGS value; callers that change one flag must read with
		/// GetOrgFlags, combine and write back.
		/// </summary>
		public void SetOrgFlags(long orgCode, OrgFlags flags)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "update ORG set FLAGS = @FLAGS where CODE = @CODE";
				cmd.Parameters.AddWithValue("CODE", orgCode);
				cmd.Parameters.AddWithValue("FLAGS", flags);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Loads the whole ABFOLDERS table into the ABFOLDERS table of a new OrgDS.
		/// </summary>
		public OrgDS GetOrgABFolders()
		{
			OrgDS ret = new OrgDS();
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "select * from ABFOLDERS";
				using (FbDataReader reader = cmd.ExecuteReader())
					ret.ABFOLDERS.Load(reader);
			}
			return ret;
		}

		public void SetOrgABFolders(OrgDS orgDS)
		{

		}

		public OrgDS GetOrgABLinks()
		{
			return null;
		}

		public void SetOrgABLinks(OrgDS orgDS)
		{

		}

		/// <summary>
		/// Lists organisations in one folder, or all organisations when IdFolder is below 1 (for
		/// example 0 returns all, 5 returns those with IDFOLDER 5); CHILDCOUNT counts the ABLINKS
		/// rows in which the organisation is the parent.
		/// </summary>
		public OrgDS GetFolderOrgsList(long IdFolder)
		{
			OrgDS orgds = new OrgDS();
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"SELECT 
                          ORG.CODE, 
                          ORG.EDRPOU, 
                          ORG.DEPT, 
                          ORG.NAME, 
                          ORG.SHORTNAME,
                          ( SELECT COUNT(*) FROM ABLINKS WHERE ABLINKS.IDPARENT = ORG.CODE ) CHILDCOUNT
                      FROM 
                          ORG 
                      WHERE 
                          (@IDFOLDER < 1
                      OR
                          IDFOLDER = @IDFOLDER ) 
                      ORDER BY CODE";
				cmd.Parameters.AddWithValue("@IDFOLDER", IdFolder);
				using (FbDataReader reader = cmd.ExecuteReader())
					orgds.OrgShortList.Load(reader);
			}
			return orgds;
		}
		/// <summary>
		/// Same listing as the single-argument overload, but a non-admin caller sees it without the
		/// organisations their roles exclude for the given subsystem.
		/// </summary>
		public OrgDS GetFolderOrgsList(long IdFolder, long UserID, long idorg, long idsubsys, bool isadm)
		{
			OrgDS orgds = new OrgDS();
			// vt0 holds the roles the user has in organisation idorg; vt counts, for each
			// organisation code in the subsystem's role settings, the settings rows belonging to
			// those roles.
			string withPart = "with vt0 as( select idrole from rel_user_role_org rel where   rel.iduser=@iduser  and rel.idorg = @idorg ),"
								+ @"
                             vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt
                                                    from rolesubsystem_settings rs 
                                                    where rs.idrole in (select idrole from vt0)  
                                                    and rs.idsubsystem = @idsubsystem
                                                    group by   RS.IDSV   ) ";
			// An organisation is excluded when its count equals the number of the user's roles.
			// Example: with two roles, code 17 listed under both gives cnt 2 = cntR 2 and is
			// excluded, while code 18 listed under one is kept. With no roles both sets are empty
			// and nothing is excluded.
			string orgcodeFilter = " and ORG.CODE not in (  select vt.orgcodes from vt,"
											 + @"
                                                      (select count(*) cntR from vt0) vtcnt  where vt.cnt=vtcnt.cntR) ";
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				string selPart = @"SELECT 
                          ORG.CODE, 
                          ORG.EDRPOU, 
                          ORG.DEPT, 
                          ORG.NAME, 
                          ORG.SHORTNAME,
                          ( SELECT COUNT(*) FROM ABLINKS WHERE ABLINKS.IDPARENT = ORG.CODE ) CHILDCOUNT
                      FROM 
                          ORG 
                      WHERE 
                          (@IDFOLDER < 1
                      OR
                          IDFOLDER = @IDFOLDER ) ";
				// The fragments are joined as WITH clause, then SELECT, then the AND filter right
				// after the WHERE, with ORDER BY added last so it follows the filter.
				if (!isadm)
				{
					selPart = withPart + selPart + orgcodeFilter;
					cmd.Parameters.AddWithValue("@iduser", UserID);
					cmd.Parameters.AddWithValue("@idorg", idorg);
					cmd.Parameters.AddWithValue("@idsubsystem", idsubsys);
				}
				selPart += @"  ORDER BY CODE";
				cmd.CommandText = selPart;
				cmd.Parameters.AddWithValue("@IDFOLDER", IdFolder);
				using (FbDataReader reader = cmd.ExecuteReader())
					orgds.OrgShortList.Load(reader);
			}
			return orgds;
		}
		/// <summary>
		/// Lists the child organisations linked to IdOrg through ABLINKS; here CHILDCOUNT comes
		/// from the ORG.CHILDCOUNT column with NULL shown as 0, not from counting links.
		/// </summary>
		public OrgDS GetLinksOrgList(long IdOrg)
		{
			OrgDS orgds = new OrgDS();
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"SELECT 
                          ORG.CODE, 
                          ORG.EDRPOU, 
                          ORG.DEPT,
                          ORG.NAME, 
                          ORG.SHORTNAME,
                          COALESCE(ORG.CHILDCOUNT, 0) CHILDCOUNT
                      FROM 
                          ORG , ABLINKS
                      WHERE 
                          ORG.CODE = ABLINKS.IDCHILD  
                      AND
                          ABLINKS.IDPARENT = @IDORG
                      ORDER BY CODE";
				cmd.Parameters.AddWithValue("@IDORG", IdOrg);
				using (FbDataReader reader = cmd.ExecuteReader())
					orgds.OrgShortList.Load(reader);
			}
			return orgds;
		}

		/// <summary>
		/// Функция получает все дочерние организации для подразделений в т.ч.
		/// исключая организации подчиненные данной(для обработки опрации вывод-вывести).     
		/// </summary>
		public OrgDS GetLinksOrgList(long IdOrg, long CurrIdOrg, long UserID, long idsubsys, bool isadm)
		{
			OrgDS orgds = new OrgDS();
			// формирующая выбор по правам
			string withPart = " with vt0 as( select idrole from rel_user_role_org rel where   rel.iduser=@iduser  " +
				@"and rel.idorg = @curridorg ),
                            vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt
                            from rolesubsystem_settings rs 
                            where rs.idrole in (select idrole from vt0)  
                            and rs.idsubsystem = @idsubsystem
                            group by   RS.IDSV   ) ";

			// Same exclusion rule as in GetFolderOrgsList: a child is hidden when it appears in
			// the subsystem settings as many times as the user has roles in CurrIdOrg.
			string orgcodeFilter = " AND ORG.CODE not in (  select vt.orgcodes from vt," +
				@"
                                               (select count(*) cntR from vt0) vtcnt  where vt.cnt=vtcnt.cntR) ";
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				string selPart = @" SELECT 
                          ORG.CODE, 
                          ORG.EDRPOU, 
                          ORG.DEPT,
                          ORG.NAME, 
                          ORG.SHORTNAME,
                          COALESCE(ORG.CHILDCOUNT, 0) CHILDCOUNT
                      FROM 
                          ORG , ABLINKS
                      WHERE 
                          ORG.CODE = ABLINKS.IDCHILD  
                      AND
                          ABLINKS.IDPARENT = @IDORG ";
				cmd.Parameters.AddWithValue("@IDORG", IdOrg);
				if (!isadm)
				{
					selPart = withPart + selPart + orgcodeFilter;
					cmd.Parameters.AddWithValue("@curridorg", CurrIdOrg);
					cmd.Parameters.AddWithValue("@iduser", UserID);
					cmd.Parameters.AddWithValue("@idsubsystem", idsubsys);
				}
				selPart += " ORDER BY CODE ";
				cmd.CommandText = selPart;
				using (FbDataReader reader = cmd.ExecuteReader())
					orgds.OrgShortList.Load(reader);
			}
			return orgds;
		}

		public void SetFolder(long IdOrg, long IdFolder)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = new FbCommand("UPDATE ORG SET IDFOLDER = @IDFOLDER WHERE CODE = @IDORG", conn))
			{
				cmd.Parameters.AddWithValue("@IDFOLDER", IdFolder);
				cmd.Parameters.AddWithValue("@IDORG", IdOrg);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Takes the new CODE from the GEN_ABFOLDERS_ID generator before inserting, so the caller
		/// receives the key of the folder it just created.
		/// </summary>
		public long AppendFolder(long IdParent, string FolderName)
		{
			long ret;
			using (FbConnection conn = DBConnect.NewConnect())
			{
				ret = Convert.ToInt64(DBConnect.Gen_Id(conn, "GEN_ABFOLDERS_ID"));
				using (FbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = @"INSERT INTO ABFOLDERS 
                      (CODE, IDPARENT, FOLDERNAME) 
                       VALUES (@CODE, @IDPARENT, @FOLDERNAME)";
					cmd.Parameters.AddWithValue("@CODE", ret);
					// A parent id of 0 or less is stored as NULL, making the folder a top-level
					// one.
					if (IdParent > 0)
						cmd.Parameters.AddWithValue("@IDPARENT", IdParent);
					else
						cmd.Parameters.AddWithValue("@IDPARENT", DBNull.Value);
					cmd.Parameters.AddWithValue("@FOLDERNAME", FolderName);
					cmd.ExecuteNonQuery();
				}
			}
			return ret;
		}

		public void UpdateFolder(long IdFolder, string FolderName)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"UPDATE ABFOLDERS 
                      SET FOLDERNAME = @FOLDERNAME  
                      WHERE CODE = @CODE";
				cmd.Parameters.AddWithValue("@CODE", IdFolder);
				cmd.Parameters.AddWithValue("@FOLDERNAME", FolderName);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Moves the folder's organisations to folder 0, which GetFolderOrgsList shows only in its
		/// all-organisations listing, and then deletes the folder row.
		/// </summary>
		public void DelFolder(long IdFolder)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"UPDATE ORG 
                      SET IDFOLDER = 0   
                      WHERE IDFOLDER = @IDFOLDER";
				cmd.Parameters.AddWithValue("@IDFOLDER", IdFolder);
				cmd.ExecuteNonQuery();

				// The two statements run without an explicit transaction, so if the delete fails
				// the organisations stay moved to folder 0.
				cmd.CommandText = @"DELETE FROM ABFOLDERS 
                      WHERE CODE = @CODE";
				cmd.Parameters.AddWithValue("@CODE", IdFolder);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// True when at least one ABLINKS row joins this parent and child; duplicate link rows also
		/// give true.
		/// </summary>
		public bool IsLinks(long IdParent, long IdOrg)
		{
			string commandText =
				"SELECT COUNT(*) FROM ABLINKS AB WHERE AB.IDPARENT = @IDPARENT AND AB.IDCHILD = @IDCHILD";

			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = new FbCommand(commandText, conn))
			{
				cmd.Parameters.AddWithValue("@IDPARENT", IdParent);
				cmd.Parameters.AddWithValue("@IDCHILD", IdOrg);
				object v = cmd.ExecuteScalar();
				if (v != DBNull.Value && v != null && Convert.ToInt32(v) > 0)
					return true;
				return false;
			}
		}

		/// <summary>
		/// Получить версию ДКС
		/// </summary>
		/// <returns>Версия ДКС</returns>
		public string GetDKSVersion()
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = DBConnect.CreateCommand(conn))
			{
				// The query has no WHERE, so the first row FIRM returns supplies the value; an
				// empty table or a NULL gives an empty string.
				cmd.CommandText = "select DKSVERSION from firm";
				object result = cmd.ExecuteScalar();
				return result == null || result == DBNull.Value ? string.Empty : result.ToString();
			}
		}

		/// <summary>
		/// Обновить банковские реквизиты
		/// </summary>
		/// <param name="table">Таблица в котрой содержится информация о банковских реквизитах</param>
		/// <returns>Таблица с банковскими реквизитами</returns>
		public OrgDS.ORGBNKDataTable UpdateOrgBnk(OrgDS.ORGBNKDataTable table)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				// The connection, the key column CODE and the generator GEN_ORGBNK_ID are handed
				// to DBConnect.UpdatePrepare before the adapter writes the table.
				DBConnect.UpdatePrepare(conn, table, "CODE", "GEN_ORGBNK_ID");
				try
				{
					daOrgBank.Update(table);
				}
				catch (System.Data.DBConcurrencyException)
				{
				}
			}
			// The same table instance that was passed in is returned.
			return table;
		}

		/// <summary>
		/// Performs a select, then either an insert or an update, inside one transaction. Any error
		/// is rolled back and passed on to the caller.
		/// </summary>
		public void SetMivenoOnlineFlag(long orgCode, bool flag)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				FbTransaction transaction = null;
				try
				{
					// Both commands are bound to this transaction, so the existence check and the
					// write that follows happen in one unit of work.
					transaction = conn.BeginTransaction();
					using (FbCommand cmdSelect = conn.CreateCommand())
					using (FbCommand cmdAddUpdate = conn.CreateCommand())
					{
						cmdSelect.Transaction = transaction;
						cmdAddUpdate.Transaction = transaction;
						cmdSelect.CommandText = "SELECT 1 FROM MEDOCONLINE WHERE ORGCODE = @ORGCODE";
						cmdSelect.Parameters.AddWithValue("ORGCODE", orgCode);
						object exists = cmdSelect.ExecuteScalar();
						// No MEDOCONLINE row for the organisation means an insert; otherwise the
						// existing row's flag is updated.
						if (exists == null || exists == DBNull.Value)
							cmdAddUpdate.CommandText = @"INSERT INTO MEDOCONLINE (ORGCODE, FLAG) VALUES(@ORGCODE, @FLAG)";
						else
							cmdAddUpdate.CommandText = @"UPDATE MEDOCONLINE SET FLAG = @FLAG WHERE ORGCODE = @ORGCODE";
						cmdAddUpdate.Parameters.AddWithValue("ORGCODE", orgCode);
						// Stored as 1 or 0. GetMivenoOnlineFlag reads any non-zero value as true.
						cmdAddUpdate.Parameters.AddWithValue("FLAG", flag ? 1 : 0);
						cmdAddUpdate.ExecuteNonQuery();
					}
					transaction.Commit();
				}
				catch
				{
					// transaction stays null when BeginTransaction itself failed, and then there
					// is nothing to roll back.
					if (transaction != null)
						transaction.Rollback();
					throw;
				}
				finally
				{
					// Disposes the transaction after either commit or rollback; the connection is
					// closed afterwards by the outer using block.
					if (transaction != null)
						transaction.Dispose();
				}
			}
		}
		/// <summary>
		/// A missing MEDOCONLINE row or a NULL FLAG gives false.
		/// </summary>
		public bool GetMivenoOnlineFlag(long orgCode)
		{
			bool ret = false;
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT FLAG FROM MEDOCONLINE WHERE ORGCODE = @ORGCODE";
				cmd.Parameters.AddWithValue("ORGCODE", orgCode);
				object result = cmd.ExecuteScalar();
				if (result != null && result != DBNull.Value)
					ret = Convert.ToBoolean(Convert.ToInt32(result));
			}
			return ret;
		}

		/// <summary>
		/// The components container is released only on an explicit Dispose, not from a finalizer,
		/// and the base class is always called afterwards.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
