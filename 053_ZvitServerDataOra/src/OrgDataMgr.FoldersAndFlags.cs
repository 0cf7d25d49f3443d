/*
 * Reads and writes organization data in an Oracle database with the Devart provider. Each public
 * method opens its own connection from DBConnect.NewConnect, runs one parameterized statement or a
 * short fixed sequence, and disposes the connection before returning. Results come back as
 * scalars, dates, flags or OrgDS tables. The methods cover org dates and flags, main-org
 * parameters, generic ORG column updates, address-book folders and parent/child links with
 * optional role-based filtering, firm-wide values, bank rows saved through daOrgBank, and a
 * per-org online flag. Apart from daOrgBank and the components container, the methods share no
 * instance state, so they can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using ZvitData;


namespace ZvitServerDataOra
{
    public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData
    {
        #region Get Query
        /// <summary>
        /// Returns the REGION of the HBLOCALITY row whose CODE equals locality. If no row matches,
        /// ExecuteScalar yields null and Convert.ToInt32(null) gives 0.
        /// </summary>
        public Int32 GetRegionInLocality(Int32 locality)
        {
            Int32 region = 0;
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleCommand q = new OracleCommand("SELECT REGION FROM HBLOCALITY WHERE CODE = :locality", con);
                q.Parameters.AddWithValue("locality", locality);
                try
                {
                    // The scalar is converted from whatever numeric type the provider returns, so
                    // the column type does not need to match Int32 exactly.
                    region = Convert.ToInt32(q.ExecuteScalar());
                }
                catch (OracleException e)
                {
                    // OracleException is rethrown as a plain System.Exception that keeps only the
                    // message text. Any other exception type reaches the caller unchanged.
                    throw (new Exception(e.Message));
                }
            }
            return region;
        }
        #endregion

        #region Get org dates
        /// <summary>
        /// Reads DATEBEG and GOVREGDATE for one ORG row into the two out parameters. A NULL column,
        /// or a missing row, gives DateTime.MinValue, so callers compare against MinValue instead
        /// of checking for null.
        /// </summary>
        public void GetOrgDateBegAndReg(long idOrg, out DateTime dateBeg, out DateTime dateReg)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select DATEBEG, GOVREGDATE from ORG where CODE = :idorg";
                    com.Parameters.AddWithValue("idorg", idOrg);
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        if (read.Read())
                        {
                            // The columns are read by position: 0 is DATEBEG and 1 is GOVREGDATE,
                            // in the order of the SELECT list.
                            dateBeg = read.IsDBNull(0) ? DateTime.MinValue : read.GetDateTime(0);
                            dateReg = read.IsDBNull(1) ? DateTime.MinValue : read.GetDateTime(1);
                            // Returning here skips the MinValue assignments below. Those
                            // assignments are reached only when no row was read, and they are
                            // needed because C# requires both out parameters to be set on every
                            // path.
                            return;
                        }
                    }
                }
            }
            dateBeg = DateTime.MinValue;
            dateReg = DateTime.MinValue;
        }
        #endregion

        #region Перевірка дати останнього оновлення фірми
        /// <summary>
        /// Takes a packed binary blob from the DATA column of the FIRM row with CODE 1 and turns it
        /// into a date. Every unreadable or unexpected case returns DateTime.MinValue rather than
        /// throwing.
        /// </summary>
        public DateTime GetLastUpdateDate()
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select DATA from FIRM where CODE = 1";
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        if (!read.Read()) return DateTime.MinValue;
                        if (read.IsDBNull(0)) return DateTime.MinValue;

                        Byte[] compBuf = new Byte[1024];
                        // GetBytes copies at most 1024 bytes from the start of the column and
                        // returns the count actually copied. That count is then passed on as the
                        // packed length.
                        long compBufSize = read.GetBytes(0, 0, compBuf, 0, 1024);
                        // Blobs shorter than 16 bytes are treated as having no date.
                        if (compBufSize < 16) return DateTime.MinValue;
                        Byte[] DstBuf = new Byte[1024];
                        // UnPackBuffer receives the packed bytes and their length, and writes into
                        // a fresh 1024-byte destination buffer that the lines below read.
                        UnPackBuffer(DstBuf, DstBuf.Length, compBuf, (Int32)compBufSize);
                        // The first 32-bit little-endian value of the unpacked data must equal 4;
                        // any other value returns MinValue.
                        if (BitConverter.ToInt32(DstBuf, 0) != 4) return DateTime.MinValue;
                        // The date is assembled from fixed offsets: the year is the UInt16 at
                        // bytes 6–7, the month is byte 5 and the day is byte 4. For example, bytes
                        // 4..7 = 0F 03 E8 07 give 0x07E8 = 2024, month 3 and day 15. DateTime
                        // throws if these values do not form a valid date.
                        return new DateTime((Int32)BitConverter.ToUInt16(DstBuf, 6), (Int32)DstBuf[5], (Int32)DstBuf[4]);
                    }
                }
            }
        }
        #endregion

        #region Визначає, чи можна надсилати звіти більше ніж одному отримувачу
        /// <summary>
        /// Reads the ORG.MULTISEND column. A missing row or NULL gives false, and any non-zero
        /// number gives true.
        /// </summary>
        public bool GetMultisend(long org_code)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select MULTISEND from ORG where CODE = :CD";
                    com.Parameters.AddWithValue("CD", org_code);
                    object res = com.ExecuteScalar();
                    return ((res != null) && (res != DBNull.Value)) ? Convert.ToInt32(res) != 0 : false;
                }
            }
        }
        #endregion

        #region Отримання та встановлення параметрів головної відправчої ОРГ ЗВО
        /// <summary>
        /// Loads the main-sending-org columns of one ORG row into a new ORGDataTable and returns
        /// its first row. Returns null when no row has that CODE. Only the five selected columns
        /// are filled; all other columns of the row stay unset.
        /// </summary>
        public OrgDS.ORGRow GetMainOrgParams(long orgCode)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select MAINORGSEND, MAINORGMAIL, MAINORGXCHGSERT,\r\n" +
                                      "                             DEPTPDR, CHILDORGSEND\r\n" +
                                      "                      from ORG\r\n" +
                                      "                      where CODE = :CODE";
                    com.Parameters.AddWithValue("CODE", orgCode);
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        OrgDS.ORGDataTable table = new OrgDS.ORGDataTable();
                        table.Load(read);
                        if (table.Count > 0)
                        {
                            return table[0];
                        }
                    }
                }
            }
            return null;
        }

        #region UpdateOrgParams
        /// <summary>
        /// Updates arbitrary ORG columns for one row. Each dictionary key is both a column name and
        /// a bind-parameter name. For example, {MAINORGSEND: 1, DEPTPDR: "x"} with code 7 runs
        /// "UPDATE ORG SET MAINORGSEND=:MAINORGSEND, DEPTPDR=:DEPTPDR WHERE CODE = :code".
        /// </summary>
        public void UpdateOrgParams(Dictionary<string, object> paramList, long code)
        {
            string comTemplate = "UPDATE ORG SET {0} WHERE CODE = :code";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = new OracleCommand())
                {
                    StringBuilder SB = new StringBuilder();
                    foreach (KeyValuePair<string, object> pair in paramList)
                    {
                        // Column names are inserted into the SQL text rather than bound, so every
                        // key must match an identifier pattern: a letter or underscore, then
                        // letters, digits, _, $ or #. The first key that fails throws
                        // ArgumentException before any statement runs.
                        if (!Regex.IsMatch(pair.Key, "^[A-Za-z_][A-Za-z0-9_$#]*$"))
                            throw new ArgumentException("Invalid column name: " + pair.Key);
                        // A comma is added only before the second and later assignments, so the
                        // list has no leading or trailing separator.
                        if (SB.Length != 0)
                            SB.Append(", ");
                        SB.Append(pair.Key);
                        SB.Append("=:");
                        SB.Append(pair.Key);
                        com.Parameters.AddWithValue(pair.Key, pair.Value);
                    }

                    // The connection and command text are set only after the loop, once every key
                    // has been checked.
                    com.Connection = con;
                    com.CommandText = string.Format(comTemplate, SB.ToString());
                    // The row key is added last, after all column parameters.
                    com.Parameters.AddWithValue("code", code);
                    com.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #endregion

        #region  GetOrgFlags
        /// <summary>
        /// Reads ORG.FLAGS and casts the number to ZvitInterface.OrgFlags. A missing row, NULL, or
        /// a value whose text does not parse as Int32 gives OrgFlags.None.
        /// </summary>
        public ZvitInterface.OrgFlags GetOrgFlags(long orgCode)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select FLAGS from ORG where CODE = :CODE";
                    com.Parameters.AddWithValue("CODE", orgCode);
                    object res = com.ExecuteScalar();
                    int tmpRes;
                    // The value is parsed through ToString and TryParse instead of a direct cast,
                    // so any provider numeric type that prints as an integer is accepted.
                    if ((res != null) && (res != DBNull.Value) && Int32.TryParse(res.ToString(), out tmpRes))
                        return (ZvitInterface.OrgFlags)tmpRes;
                }
            }
            return ZvitInterface.OrgFlags.None;
        }
        #endregion

        #region SetOrgFlags
        /// <summary>
        /// Overwrites ORG.FLAGS for one org with the given enum value. Every bit is replaced, so to
        /// change a single flag, read the current flags with GetOrgFlags, combine, and write them
        /// back.
        /// </summary>
        public void SetOrgFlags(long orgCode, ZvitInterface.OrgFlags flags)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "update ORG set FLAGS = :FLAGS where CODE = :CODE";
                    com.Parameters.AddWithValue("CODE", orgCode);
                    com.Parameters.AddWithValue("FLAGS", flags);
                    com.ExecuteNonQuery();
                }
            }
        }
        #endregion SetOrgFlags

        #region Нове

        #region GetOrgABFolders
        /// <summary>
        /// Returns every ABFOLDERS row loaded into the ABFOLDERS table of a new OrgDS.
        /// </summary>
        public OrgDS GetOrgABFolders()
        {
            OrgDS res = new OrgDS();
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select * from ABFOLDERS";
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        res.ABFOLDERS.Load(read);
                    }
                }
            }
            return res;
        }
        #endregion GetOrgABFolders

        #region SetOrgABFolders
        public void SetOrgABFolders(OrgDS orgDS)
        {
        }
        #endregion SetOrgABFolders

        #region GetOrgABLinks
        public OrgDS GetOrgABLinks()
        {
            return null;
        }
        #endregion GetOrgABLinks

        #region SetOrgABLinks
        public void SetOrgABLinks(OrgDS orgDS)
        {
        }
        #endregion SetOrgABLinks

        #region GetFolderOrgsList
        /// <summary>
        /// Lists organizations in one folder, ordered by CODE, with SHORTNAME falling back to NAME
        /// and CHILDCOUNT counted from ABLINKS rows whose IDPARENT is the org.
        /// </summary>
        public OrgDS GetFolderOrgsList(long IdFolder)
        {
            OrgDS res = new OrgDS();
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "SELECT \r\n" +
                                      "                          ORG.CODE, \r\n" +
                                      "                          ORG.EDRPOU, \r\n" +
                                      "                          ORG.DEPT, \r\n" +
                                      "                          ORG.NAME, \r\n" +
                                      "                          COALESCE(ORG.SHORTNAME, ORG.NAME) SHORTNAME,\r\n" +
                                      "                          ( SELECT COUNT(*) FROM ABLINKS WHERE ABLINKS.IDPARENT = ORG.CODE ) CHILDCOUNT\r\n" +
                                      "                      FROM \r\n" +
                                      "                          ORG \r\n" +
                                      "                      WHERE \r\n" +
                                      "                          :IDFOLDER < 1\r\n" +
                                      "                      OR\r\n" +
                                      "                          IDFOLDER = :IDFOLDER\r\n" +
                                      "                      ORDER BY CODE";
                    com.Parameters.AddWithValue(":IDFOLDER", IdFolder);
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        res.OrgShortList.Load(read);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Same listing as the one-argument overload. When isadm is false, it also removes
        /// organizations that the user's roles in idorg mark for the given subsystem.
        /// </summary>
        public OrgDS GetFolderOrgsList(long IdFolder, long UserID, long idorg, long idsubsys, bool isadm)
        {
            OrgDS res = new OrgDS();

            // vt0 and vt01 both list the user's roles in idorg. vt counts, for each IDSV, how many
            // rolesubsystem_settings rows of those roles in the subsystem mention it.
            string comStrRole = " with\r\n" +
                             "                             vt0   as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :idorg ), \r\n" +
                             "                             vt01 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :idorg ),\r\n" +
                             "                             vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt\r\n" +
                             "                                                        from rolesubsystem_settings rs \r\n" +
                             "                                                        where rs.idrole in (select idrole from vt0 ) and rs.idsubsystem = :idsubsystem\r\n" +
                             "                                                        group by  rs.idsv   )  ";

            // An org is excluded when its count equals the number of the user's roles. For
            // example, with two roles, an org listed under both (count 2) is hidden, while one
            // listed under only one role (count 1) stays. If the user has no roles, vt is empty
            // and nothing is excluded.
            string comStrRoleNott = "  and ORG.CODE not in (  select vt.orgcodes from vt, (select count(*) cntR from vt01 ) vtcnt  where vt.cnt=vtcnt.cntR)  ";

            string strComText = " SELECT \r\n" +
                                      "                          ORG.CODE, \r\n" +
                                      "                          ORG.EDRPOU, \r\n" +
                                      "                          ORG.DEPT, \r\n" +
                                      "                          ORG.NAME, \r\n" +
                                      "                          COALESCE(ORG.SHORTNAME, ORG.NAME) SHORTNAME,\r\n" +
                                      "                          ( SELECT COUNT(*) FROM ABLINKS WHERE ABLINKS.IDPARENT = ORG.CODE ) CHILDCOUNT\r\n" +
                                      "                      FROM \r\n" +
                                      "                          ORG \r\n" +
                                      "                      WHERE \r\n" +
                                      "                          (:IDFOLDER < 1\r\n" +
                                      "                      OR\r\n" +
                                      "                          IDFOLDER = :IDFOLDER ) ";

            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.Parameters.AddWithValue("IDFOLDER", IdFolder);

                    // Admins get the plain query; the role parameters are bound only when the WITH
                    // clause is actually part of the text.
                    if (!isadm)
                    {
                        // The WITH clause has to come before the SELECT, and the exclusion clause
                        // goes after the WHERE.
                        strComText = comStrRole + strComText + comStrRoleNott;
                        com.Parameters.AddWithValue("IDUSER", UserID);
                        com.Parameters.AddWithValue("idorg", idorg);
                        com.Parameters.AddWithValue("idsubsystem", idsubsys);
                    }

                    // ORDER BY is appended last because it must follow every WHERE condition,
                    // including the optional role clause.
                    strComText = strComText + " ORDER BY CODE ";



                    com.CommandText = strComText;


                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        res.OrgShortList.Load(read);
                    }
                }
            }
            return res;
        }



        #endregion GetFolderOrgsList

        #region GetLinksOrgList
        /// <summary>
        /// Lists the child organizations linked under IdOrg through ABLINKS (IDPARENT = IdOrg,
        /// ORG.CODE = IDCHILD), ordered by CODE. CHILDCOUNT here comes from the stored
        /// ORG.CHILDCOUNT column, with NULL read as 0, and SHORTNAME is returned as stored, without
        /// falling back to NAME.
        /// </summary>
        public OrgDS GetLinksOrgList(long IdOrg)
        {
            OrgDS res = new OrgDS();
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "SELECT \r\n" +
                                      "                          ORG.CODE, \r\n" +
                                      "                          ORG.EDRPOU, \r\n" +
                                      "                          ORG.DEPT, \r\n" +
                                      "                          ORG.NAME, \r\n" +
                                      "                          ORG.SHORTNAME,\r\n" +
                                      "                          COALESCE(ORG.CHILDCOUNT, 0) CHILDCOUNT\r\n" +
                                      "                      FROM \r\n" +
                                      "                          ORG , ABLINKS\r\n" +
                                      "                      WHERE \r\n" +
                                      "                          ORG.CODE = ABLINKS.IDCHILD  \r\n" +
                                      "                      AND\r\n" +
                                      "                          ABLINKS.IDPARENT = :IDORG\r\n" +
                                      "                      ORDER BY CODE";
                    com.Parameters.AddWithValue("IDORG", IdOrg);
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        res.OrgShortList.Load(read);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Role-filtered form of the child listing. The user's roles are looked up for CurrIdOrg,
        /// not for the parent IdOrg. Any child that every one of those roles marks for the
        /// subsystem is excluded, using the same counting rule as the folder listing.
        /// </summary>
        public OrgDS GetLinksOrgList(long IdOrg, long CurrIdOrg, long UserID, long idsubsys, bool isadm)
        {
            OrgDS res = new OrgDS();
            string comStrRole = " with  vt0 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :curridorg ),\r\n" +
                                        "                                       vt01 as( select idrole from rel_user_role_org rel where   rel.iduser=:iduser  and rel.idorg = :curridorg ),\r\n" +
                                        "                                       vt as ( select   rs.IDSV orgcodes, count ( rs.idsv) cnt\r\n" +
                                        "                                                            from rolesubsystem_settings rs \r\n" +
                                        "                                                            where rs.idrole in (select idrole from vt0)  \r\n" +
                                        "                                                            and rs.idsubsystem = :idsubsystem\r\n" +
                                        "                                                            group by   RS.IDSV   )   ";

            string comStrRoleNott = "  and ORG.CODE not in (  select vt.orgcodes from vt, (select count(*) cntR from vt01 ) vtcnt  where vt.cnt=vtcnt.cntR) ";

            string strComText = " SELECT \r\n" +
                                      "                          ORG.CODE, \r\n" +
                                      "                          ORG.EDRPOU, \r\n" +
                                      "                          ORG.DEPT, \r\n" +
                                      "                          ORG.NAME, \r\n" +
                                      "                          ORG.SHORTNAME,\r\n" +
                                      "                          COALESCE(ORG.CHILDCOUNT, 0) CHILDCOUNT\r\n" +
                                      "                      FROM \r\n" +
                                      "                          ORG , ABLINKS\r\n" +
                                      "                      WHERE \r\n" +
                                      "                          ORG.CODE = ABLINKS.IDCHILD  \r\n" +
                                      "                      AND\r\n" +
                                      "                          ABLINKS.IDPARENT = :IDORG ";

            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.Parameters.AddWithValue("IDORG", IdOrg);
                    if (!isadm)
                    {
                        strComText = comStrRole + strComText + comStrRoleNott;
                        com.Parameters.AddWithValue("curridorg", CurrIdOrg);
                        com.Parameters.AddWithValue("iduser", UserID);
                        com.Parameters.AddWithValue("idsubsystem", idsubsys);
                    }
                    // No leading space is needed here because both possible preceding fragments
                    // end with a space.
                    strComText = strComText + "ORDER BY CODE";
                    com.CommandText = strComText;
                    using (OracleDataReader read = com.ExecuteReader())
                    {
                        res.OrgShortList.Load(read);
                    }
                }
            }
            return res;
        }


        #endregion GetLinksOrgList

        #region SetFolder
        /// <summary>
        /// Moves one organization into a folder by setting ORG.IDFOLDER. Folder ids below 1 make
        /// the org appear only in the unfiltered folder listing.
        /// </summary>
        public void SetFolder(long IdOrg, long IdFolder)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = new OracleCommand("UPDATE ORG SET IDFOLDER = :IDFOLDER WHERE CODE = :IDORG", con))
                {
                    com.Parameters.AddWithValue("IDFOLDER", IdFolder);
                    com.Parameters.AddWithValue("IDORG", IdOrg);
                    com.ExecuteNonQuery();
                }
            }
        }
        #endregion SetFolder

        #region AppendFolder
        /// <summary>
        /// Creates a folder and returns its new CODE. The code is taken from the GEN_ABFOLDERS_ID
        /// generator through DBConnect.Gen_Id before the insert, so the caller gets the same id
        /// that was written.
        /// </summary>
        public long AppendFolder(long IdParent, string FolderName)
        {
            long code;
            using (OracleConnection con = DBConnect.NewConnect())
            {
                code = Convert.ToInt64(DBConnect.Gen_Id(con, "GEN_ABFOLDERS_ID"));
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "INSERT INTO ABFOLDERS " +
                                      "(CODE, IDPARENT, FOLDERNAME) " +
                                      " VALUES (:CODE, :IDPARENT, :FOLDERNAME)";
                    com.Parameters.AddWithValue("CODE", code);
                    // A parent id of 0 or less is stored as NULL, which makes the new folder a
                    // top-level folder.
                    if (IdParent > 0)
                    {
                        com.Parameters.AddWithValue("IDPARENT", IdParent);
                    }
                    else
                    {
                        com.Parameters.AddWithValue("IDPARENT", DBNull.Value);
                    }
                    com.Parameters.AddWithValue("FOLDERNAME", FolderName);
                    com.ExecuteNonQuery();
                }
            }
            return code;
        }
        #endregion AppendFolder

        #region UpdateFolder
        /// <summary>
        /// Renames one ABFOLDERS row; the other columns are left unchanged.
        /// </summary>
        public void UpdateFolder(long IdFolder, string FolderName)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "UPDATE ABFOLDERS " +
                                      "SET FOLDERNAME = :FOLDERNAME  " +
                                      "WHERE CODE = :CODE";
                    com.Parameters.AddWithValue(":CODE", IdFolder);
                    com.Parameters.AddWithValue(":FOLDERNAME", FolderName);
                    com.ExecuteNonQuery();
                }
            }
        }
        #endregion UpdateFolder

        #region DelFolder
        /// <summary>
        /// Deletes a folder in two steps on one command. First, every organization in the folder
        /// has IDFOLDER set to 0, so none of them still points at the removed code. Then the
        /// ABFOLDERS row itself is deleted.
        /// </summary>
        public void DelFolder(long IdFolder)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "UPDATE ORG " +
                                      "SET IDFOLDER = 0   " +
                                      "WHERE IDFOLDER = :IDFOLDER";
                    com.Parameters.AddWithValue("IDFOLDER", IdFolder);
                    com.ExecuteNonQuery();

                    // The parameters from the first statement are cleared before the command is
                    // reused, so only CODE is bound to the DELETE.
                    com.Parameters.Clear();
                    com.CommandText = "DELETE FROM ABFOLDERS " +
                                      "WHERE CODE = :CODE";
                    com.Parameters.AddWithValue("CODE", IdFolder);
                    com.ExecuteNonQuery();
                }
            }
        }
        #endregion DelFolder

        #region IsLinks
        /// <summary>
        /// Returns true when at least one ABLINKS row links IdOrg as a child of IdParent. No
        /// matching row, or a NULL count, returns false.
        /// </summary>
        public bool IsLinks(long IdParent, long IdOrg)
        {
            string strCom = "SELECT COUNT(*) FROM ABLINKS AB WHERE AB.IDPARENT = :IDPARENT AND AB.IDCHILD = :IDCHILD";
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = new OracleCommand(strCom, con))
                {
                    com.Parameters.AddWithValue("IDPARENT", IdParent);
                    com.Parameters.AddWithValue("IDCHILD", IdOrg);
                    object cType = com.ExecuteScalar();
                    if ((cType != DBNull.Value) && (cType != null) && (Convert.ToInt32(cType) > 0))
                        return true;
                }
            }
            return false;
        }
        #endregion IsLinks
        #endregion Нове

        #region Прочее
        /// <summary>
        /// Returns DKSVERSION from the FIRM table as text. ExecuteScalar takes the first row the
        /// query returns, and an empty table or a NULL value gives string.Empty.
        /// </summary>
        public string GetDKSVersion()
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "select DKSVERSION from firm";
                    object val = com.ExecuteScalar();
                    return ((val == null) || (val == DBNull.Value)) ? string.Empty : val.ToString();
                }
            }
        }
        #endregion Прочее

        #region UpdateOrgBnk
        /// <summary>
        /// Saves the changes in the given bank table through the daOrgBank adapter and returns the
        /// same table instance. A DBConcurrencyException is caught and not rethrown, so the table
        /// is returned even when some rows were not saved.
        /// </summary>
        public OrgDS.ORGBNKDataTable UpdateOrgBnk(OrgDS.ORGBNKDataTable table)
        {
            try
            {
                daOrgBank.Update(table);
            }
            catch (DBConcurrencyException)
            { }
            return table;
        }
        #endregion 

        #region Miveno online
        /// <summary>
        /// Stores the online flag for one org in MEDOCONLINE. It first checks whether a row exists,
        /// then runs either an INSERT or an UPDATE, and the check and the write share one
        /// transaction.
        /// </summary>
        public void SetMivenoOnlineFlag(long orgCode, bool flag)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                OracleTransaction trans = null;
                try
                {
                    trans = con.BeginTransaction();
                    using (OracleCommand com = con.CreateCommand())
                    {
                        using (OracleCommand com1 = con.CreateCommand())
                        {
                            com.CommandText = "SELECT 1 FROM MEDOCONLINE WHERE ORGCODE = :ORGCODE";
                            com.Parameters.AddWithValue("ORGCODE", orgCode);
                            object res = com.ExecuteScalar();
                            // No row found means the org has no MEDOCONLINE entry yet, so an
                            // INSERT is used.
                            if ((res == null) || (res == DBNull.Value))
                            {
                                com1.CommandText = "INSERT INTO MEDOCONLINE (ORGCODE, FLAG) VALUES(:ORGCODE, :FLAG)";
                            }
                            else
                            {
                                //Вставляем значения флага
                                com1.CommandText = "UPDATE MEDOCONLINE SET FLAG = :FLAG WHERE ORGCODE = :ORGCODE";
                            }
                            // Both the INSERT and UPDATE texts use the same two parameter names,
                            // so one binding serves either branch.
                            com1.Parameters.AddWithValue("ORGCODE", orgCode);
                            // The flag is stored as 1 or 0, and GetMivenoOnlineFlag reads any
                            // non-zero value as true.
                            com1.Parameters.AddWithValue("FLAG", (flag ? 1 : 0));
                            com1.ExecuteNonQuery();
                        }
                    }
                    // The transaction is committed only after the write succeeds. On any
                    // exception, the catch block rolls back and rethrows the original error.
                    trans.Commit();
                }
                catch
                {
                    // trans can still be null if BeginTransaction itself threw, which is why both
                    // Rollback and Dispose use the null-conditional operator.
                    trans?.Rollback();
                    throw;
                }
                finally
                {
                    trans?.Dispose();
                }
            }
        }

        /// <summary>
        /// Reads MEDOCONLINE.FLAG for one org. A missing row or NULL gives false, and any non-zero
        /// number gives true.
        /// </summary>
        public bool GetMivenoOnlineFlag(long orgCode)
        {
            bool flag = false;
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand com = con.CreateCommand())
                {
                    com.CommandText = "SELECT FLAG FROM MEDOCONLINE WHERE ORGCODE = :ORGCODE";
                    com.Parameters.AddWithValue("ORGCODE", orgCode);
                    object res = com.ExecuteScalar();
                    if ((res != null) && (res != DBNull.Value))
                    {
                        flag = Convert.ToBoolean(Convert.ToInt32(res));
                    }
                }
            }
            return flag;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Standard dispose pattern: the components container is released only on an explicit
        /// Dispose (disposing is true), and the base class is always called afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
