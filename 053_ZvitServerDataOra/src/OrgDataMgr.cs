/*
 * Reads and writes organization records in an Oracle database, partly through prepared data
 * adapters held as fields and partly through commands built inside each method. Lookups by tax
 * number and department first resolve an organization CODE with a scalar query, then load every
 * related table for that CODE into one typed dataset. Each data method opens its own connection
 * with DBConnect.NewConnect and disposes it, while the shared adapter fields are pointed at that
 * new connection on every call. Methods that put a caller's table or column name into SQL first
 * check it with IsSafeIdentifier. Misses give defaults such as 0, -1, null or an empty table
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using ZvitData;
using ZvitServerData;

namespace ZvitServerDataOra
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class OrgDataMgr : DisposeBaseControl, IOrgData
    {
        /// <summary>
        /// The adapters and commands below are instance fields reused by every call; the methods
        /// only set their Connection and a named parameter (CODE, IDORG or pIDORG) before running
        /// them.
        /// </summary>
        private IContainer components;
        private OracleDataAdapter daOrgForLogin;
        private OracleCommand oracleCommand9;
        public OracleDataAdapter daOrg;
        private OracleCommand oracleSelectCommand1;
        public OracleDataAdapter daOrgBank;
        private OracleCommand oracleSelectCommand2;
        public OracleDataAdapter daOrgAdr;
        private OracleCommand oracleSelectCommand3;
        public OracleDataAdapter daOrgFnd;
        private OracleCommand oracleSelectCommand4;
        public OracleDataAdapter daOrgTel;
        private OracleCommand oracleSelectCommand5;
        public OracleDataAdapter daOrgAdrFnd;
        private OracleCommand oracleSelectCommand6;
        private OracleCommand oracleDeleteCommand1;
        private OracleCommand oracleInsertCommand1;
        private OracleCommand oracleUpdateCommand1;
        private OracleCommand oracleDeleteCommand2;
        private OracleCommand oracleInsertCommand2;
        private OracleCommand oracleUpdateCommand2;
        private OracleCommand oracleDeleteCommand3;
        private OracleCommand oracleInsertCommand3;
        private OracleCommand oracleUpdateCommand3;
        private OracleCommand oracleDeleteCommand4;
        private OracleCommand oracleInsertCommand4;
        private OracleCommand oracleUpdateCommand4;
        private OracleCommand oracleDeleteCommand5;
        private OracleCommand oracleInsertCommand5;
        private OracleCommand oracleUpdateCommand5;
        private OracleCommand oracleDeleteCommand6;
        private OracleCommand oracleUpdateCommand6;
        public OracleDataAdapter daOrgTelFnd;
        private OracleCommand oracleSelectCommand7;
        private OracleCommand oracleDeleteCommand7;
        private OracleCommand oracleInsertCommand7;
        private OracleCommand oracleUpdateCommand7;
        private OracleCommand cmdGetOrgInfo;
        private OracleDataAdapter daHBLicense;
        private OracleCommand oracleSelectCommand8;
        private OracleCommand oracleDeleteCommand8;
        private OracleCommand oracleUpdateCommand8;
        private OracleCommand oracleInsertCommand8;
        private OracleDataAdapter daHBLICCON;
        private OracleCommand oracleSelectCommand9;
        private OracleCommand oracleDeleteCommand9;
        private OracleCommand oracleUpdateCommand9;
        private OracleCommand oracleInsertCommand9;
        private OracleCommand cmdGetHBKOATURow;
        public OracleCommand oracleInsertCommand6;
        public OracleDataAdapter daFDMU;
        private OracleCommand oracleCommand1;
        private OracleCommand oracleCommand2;
        private OracleCommand oracleCommand3;
        private OracleCommand oracleCommand4;
        private OracleCommand cmdDeleteOrgFDMU;
        private OracleCommand cmdInsertOrgFDMU;
        private OracleCommand cmdUpdateOrgFDMU;
        private OracleCommand cmdSelectOrgFDMU;
        public OracleDataAdapter daFDMUCURFIL;
        private OracleCommand cmdUpdateOrgFDMUCURFIL;
        private OracleCommand cmdSelectOrgFDMUCURFIL;
        private OracleCommand cmdInsertOrgFDMUCURFIL;
        public OracleDataAdapter daFDMUUCHRED;
        public OracleDataAdapter daFDMUHDOCH;
        public OracleDataAdapter daFDMUUSTATUT;
        public OracleDataAdapter daFDMUUEMIS;
        public OracleDataAdapter daFDMUUVIPIS;
        public OracleDataAdapter daFDMUUZAST;
        public OracleDataAdapter daFDMUUGUPR;
        public OracleDataAdapter daFDMUUHOLD;
        public OracleDataAdapter daFDMUUPUPR;
        private OracleCommand cmdSelectFDMUUCHRED;
        private OracleCommand cmdSelectFDMUHDOCH;
        private OracleCommand cmdSelectFDMUUSTATUT;
        private OracleCommand cmdSelectFDMUUEMIS;
        private OracleCommand cmdSelectFDMUUVIPIS;
        private OracleCommand cmdSelectFDMUUZAST;
        private OracleCommand cmdSelectFDMUUGUPR;
        private OracleCommand cmdSelectFDMUUHOLD;
        private OracleCommand cmdSelectFDMUUPUPR;
        private OracleCommand cmdInsertFDMUUCHRED;
        private OracleCommand cmdInsertFDMUHDOCH;
        private OracleCommand cmdInsertFDMUUSTATUT;
        private OracleCommand cmdInsertFDMUUEMIS;
        private OracleCommand cmdInsertFDMUUVIPIS;
        private OracleCommand cmdInsertFDMUUZAST;
        private OracleCommand cmdInsertFDMUUGUPR;
        private OracleCommand cmdInsertFDMUUHOLD;
        private OracleCommand cmdInsertFDMUUPUPR;
        private OracleCommand cmsUpdateFDMUUCHRED;
        private OracleCommand cmdUpdateFDMUHDOCH;
        private OracleCommand cmdUpdateFDMUUSTATUT;
        private OracleCommand cmdUpdateFDMUUEMIS;
        private OracleCommand cmdUpdateFDMUUVIPIS;
        private OracleCommand cmdUpdateFDMUUZAST;
        private OracleCommand cmdUpdateFDMUUGUPR;
        private OracleCommand cmdUpdateFDMUUHOLD;
        private OracleCommand cmdUpdateFDMUUPUPR;
        private OracleCommand cmsDeleteFDMUUCHRED;
        private OracleCommand cmdDeleteFDMUHDOCH;
        private OracleCommand cmdDeleteFDMUUSTATUT;
        private OracleCommand cmdDeleteFDMUUEMIS;
        private OracleCommand cmdDeleteFDMUUVIPIS;
        private OracleCommand cmdDeleteFDMUUZAST;
        private OracleCommand cmdDeleteFDMUUGUPR;
        private OracleCommand cmdDeleteFDMUUHOLD;
        private OracleCommand cmdDeleteFDMUUPUPR;
        private OracleCommand cmdDeleteOrgFDMUCURFIL;
        public OracleDataAdapter daORGNPF;
        private OracleCommand cmdSelectORGNPF;
        private OracleCommand cmdInsertORGNPF;
        private OracleCommand cmdUpdateORGNPF;
        private OracleCommand cmdDeleteORGNPF;
        private OracleDataAdapter daOrgHistory;
        private OracleCommand oracleDeleteCommand10;
        private OracleCommand oracleInsertCommand10;
        private OracleCommand oracleSelectCommand10;
        private OracleCommand oracleUpdateCommand10;

        /// <summary>
        /// InitializeComponent has to run before any lookup, because the methods expect the
        /// adapters' SelectCommand objects and their named parameters to exist already.
        /// </summary>
        public OrgDataMgr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Accepts one or more parts joined by dots, where each part is either a double-quoted run
        /// of non-quote characters or a bare name that starts with a letter or underscore and goes
        /// on with letters, digits, _, $ or #. For example, ORG, SCHEMA.ORG and "My Col" pass,
        /// while 1ABC, A B, A; and null or empty input fail.
        /// </summary>
        private static bool IsSafeIdentifier(string name)
        {
            return !String.IsNullOrEmpty(name)
                && Regex.IsMatch(name, @"^(""[^""]+""|[A-Za-z_][A-Za-z0-9_$#]*)(\.(""[^""]+""|[A-Za-z_][A-Za-z0-9_$#]*))*$");
        }

        /// <summary>
        /// Writes the pending inserts, updates and deletes of one table in ds back to the database
        /// table of the same name. The select text only describes the table's columns to
        /// OracleCommandBuilder, which derives the other three commands from it. For table ORGADR
        /// the select becomes "select * from ORGADR where CODE=:CODE". The name is checked before
        /// it is put into the SQL.
        /// </summary>
        public void UpdateRaw(DataSet ds, string tableName, string genName)
        {
            DataTable dt = ds.Tables[tableName];
            if (!IsSafeIdentifier(dt.TableName))
                throw new ArgumentException("Invalid table name", "tableName");
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleDataAdapter da = new OracleDataAdapter())
                {
                    da.SelectCommand = cn.CreateCommand();
                    da.SelectCommand.CommandText = "select * from " + dt.TableName + " where CODE=:CODE";
                    using (OracleCommandBuilder cmbld = new OracleCommandBuilder(da))
                    {
                        da.InsertCommand = cmbld.GetInsertCommand();
                        da.UpdateCommand = cmbld.GetUpdateCommand();
                        da.DeleteCommand = cmbld.GetDeleteCommand();
                        // Update applies only the rows whose RowState is added, modified or
                        // deleted, and then marks the applied rows as unchanged in dt.
                        da.Update(dt);
                    }
                }
            }
        }

        /// <summary>
        /// Native entry point _UnPackBuffer in zip.dll, called with stdcall. It takes a destination
        /// buffer and its size and a source buffer and its size, and returns an unsigned integer.
        /// </summary>
        [DllImport("zip.dll", EntryPoint = "_UnPackBuffer", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        private static extern uint UnPackBuffer(byte[] DstBuf, int DstSize, byte[] SrcBuf, int SrcSize);


        /// <summary>
        /// Loads the organization row and its related tables into one new OrgDS, all over a single
        /// connection. The first seven adapters are keyed by the CODE parameter and the last four
        /// by IDORG, but each is given the same code. A code with no rows gives a dataset with
        /// empty tables.
        /// </summary>
        public OrgDS GetOrgByCode(Int64 code)
        {
            OrgDS _DT_ = new OrgDS();
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                daOrg.SelectCommand.Connection = cn;
                daOrg.SelectCommand.Parameters["CODE"].Value = code;
                daOrg.Fill(_DT_.ORG);

                daOrgBank.SelectCommand.Connection = cn;
                daOrgBank.SelectCommand.Parameters["CODE"].Value = code;
                daOrgBank.Fill(_DT_.ORGBNK);

                daOrgAdr.SelectCommand.Connection = cn;
                daOrgAdr.SelectCommand.Parameters["CODE"].Value = code;
                daOrgAdr.Fill(_DT_.ORGADR);

                daOrgFnd.SelectCommand.Connection = cn;
                daOrgFnd.SelectCommand.Parameters["CODE"].Value = code;
                daOrgFnd.Fill(_DT_.ORGFND);

                daOrgAdrFnd.SelectCommand.Connection = cn;
                daOrgAdrFnd.SelectCommand.Parameters["CODE"].Value = code;
                daOrgAdrFnd.Fill(_DT_.ORGADRFND);

                daOrgTel.SelectCommand.Connection = cn;
                daOrgTel.SelectCommand.Parameters["CODE"].Value = code;
                daOrgTel.Fill(_DT_.ORGADRTEL);

                daOrgTelFnd.SelectCommand.Connection = cn;
                daOrgTelFnd.SelectCommand.Parameters["CODE"].Value = code;
                daOrgTelFnd.Fill(_DT_.ORGADRTELFND);

                daHBLicense.SelectCommand.Connection = cn;
                daHBLicense.SelectCommand.Parameters["IDORG"].Value = code;
                daHBLicense.Fill(_DT_.HBLICENSE);

                daHBLICCON.SelectCommand.Connection = cn;
                daHBLICCON.SelectCommand.Parameters["IDORG"].Value = code;
                daHBLICCON.Fill(_DT_.HBLICCON);

                daORGNPF.SelectCommand.Connection = cn;
                daORGNPF.SelectCommand.Parameters["IDORG"].Value = code;
                daORGNPF.Fill(_DT_.ORGNPF);

                daOrgHistory.SelectCommand.Connection = cn;
                daOrgHistory.SelectCommand.Parameters["IDORG"].Value = code;
                daOrgHistory.Fill(_DT_.ORGHISTORY);
            }
            return _DT_;
        }

        /// <summary>
        /// Loads the FDMU data for one organization into a new FDMUDS, with every adapter keyed by
        /// pIDORG. If the main FDMU_CP table comes back empty, the adapter's insert command is run
        /// with the same code and the table is filled again, so the caller gets a main row even for
        /// an organization that had none. The child tables are read only after that step.
        /// </summary>
        public FDMUDS GetFDMUByCode(Int64 code)
        {
            FDMUDS _DT_ = new FDMUDS();
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                daFDMU.SelectCommand.Connection = cn;
                daFDMU.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMU.Fill(_DT_.FDMU_CP);
                if (_DT_.FDMU_CP.Count == 0)
                {
                    daFDMU.InsertCommand.Connection = cn;
                    daFDMU.InsertCommand.Parameters["pIDORG"].Value = code;
                    daFDMU.InsertCommand.ExecuteNonQuery();
                    // A second Fill into the same table adds the row that the insert just created.
                    // It runs only when the first Fill found no rows, so no row is loaded twice.
                    daFDMU.Fill(_DT_.FDMU_CP);
                }

                daFDMUCURFIL.SelectCommand.Connection = cn;
                daFDMUCURFIL.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUCURFIL.Fill(_DT_.FDMU_CUR_FIL);

                daFDMUUSTATUT.SelectCommand.Connection = cn;
                daFDMUUSTATUT.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUSTATUT.Fill(_DT_.FDMU_USTATUT);

                daFDMUUGUPR.SelectCommand.Connection = cn;
                daFDMUUGUPR.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUGUPR.Fill(_DT_.FDMU_UGUPR);

                daFDMUUVIPIS.SelectCommand.Connection = cn;
                daFDMUUVIPIS.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUVIPIS.Fill(_DT_.FDMU_UVIPIS);

                daFDMUUZAST.SelectCommand.Connection = cn;
                daFDMUUZAST.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUZAST.Fill(_DT_.FDMU_UZAST);

                daFDMUUHOLD.SelectCommand.Connection = cn;
                daFDMUUHOLD.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUHOLD.Fill(_DT_.FDMU_UHOLD);

                daFDMUUPUPR.SelectCommand.Connection = cn;
                daFDMUUPUPR.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUPUPR.Fill(_DT_.FDMU_UPUPR);

                daFDMUUEMIS.SelectCommand.Connection = cn;
                daFDMUUEMIS.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUEMIS.Fill(_DT_.FDMU_UEMIS);

                daFDMUUCHRED.SelectCommand.Connection = cn;
                daFDMUUCHRED.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUUCHRED.Fill(_DT_.FDMU_UCHRED);

                daFDMUHDOCH.SelectCommand.Connection = cn;
                daFDMUHDOCH.SelectCommand.Parameters["pIDORG"].Value = code;
                daFDMUHDOCH.Fill(_DT_.FDMU_HDOCH);
            }

            return _DT_;
        }

        /// <summary>
        /// Resolves edrpou plus dept to a CODE and returns the full OrgDS from GetOrgByCode, or an
        /// empty OrgDS when nothing matches. A null or empty dept matches only rows whose DEPT is
        /// empty or NULL. GetOrgByCode opens a second connection while this one is still held.
        /// </summary>
        public OrgDS GetOrgByED(String edrpou, string dept)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    if (String.IsNullOrEmpty(dept))
                    {
                        cmd.CommandText = @"select CODE
                          from ORG
                          where EDRPOU = :E
                          AND ( DEPT = '' OR DEPT IS NULL )";
                    }
                    else
                    {
                        cmd.CommandText = "select CODE from ORG where EDRPOU = :E and DEPT = :D";
                        cmd.Parameters.AddWithValue("D", dept);
                    }
                    cmd.Parameters.AddWithValue("E", edrpou);

                    // ExecuteScalar returns the first column of the first row, so if several rows
                    // share edrpou and dept, only one of their codes is used.
                    var value = cmd.ExecuteScalar();
                    long code;
                    // The value is turned into text and parsed, so a null, a DBNull or anything
                    // that does not parse as a long falls through to the empty dataset.
                    if (value != null && value != DBNull.Value && Int64.TryParse(value.ToString(), out code))
                    {
                        return GetOrgByCode(code);
                    }
                    else
                    {
                        return new OrgDS();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the CODE of a row with this EDRPOU whatever its DEPT, or 0 when there is none.
        /// When several rows share the EDRPOU, the code comes from the first row the database
        /// returns.
        /// </summary>
        public Int64 GetOrgCode(String edrpou)
        {
            Int64 res;
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "select CODE from ORG where EDRPOU = :p";
                    cmd.Parameters.AddWithValue("p", edrpou);
                    var value = cmd.ExecuteScalar();
                    
                    if (value == null || value == DBNull.Value)
                    {
                        return 0;
                    }
                    res = Convert.ToInt64(value);
                }
            }
            return res;
        }

        /// <summary>
        /// Like the single-argument overload, but limited by department. A null or empty dept
        /// matches only DEPT IS NULL, unlike GetOrgByED, which also tests DEPT = ''. Returns 0 when
        /// there is no match.
        /// </summary>
        public Int64 GetOrgCode(String edrpou, string dept)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    if (String.IsNullOrEmpty(dept))
                    {
                        cmd.CommandText = "select CODE from ORG where EDRPOU = :E AND DEPT IS NULL";
                    }
                    else
                    {
                        cmd.CommandText = "select CODE from ORG where EDRPOU = :E and DEPT = :D";
                        cmd.Parameters.AddWithValue("D", dept);
                    }
                    cmd.Parameters.AddWithValue("E", edrpou);

                    var value = cmd.ExecuteScalar();

                    if (value == null || value == DBNull.Value)
                    {
                        return 0;
                    }
                    return Convert.ToInt64(value);
                }
            }
        }

        /// <summary>
        /// Returns the organization's signkeytype, or -1 when there is no row or the column is
        /// NULL. If several rows matched, the value from the last row read would be kept.
        /// </summary>
        public int GetSighKeyType(long code)
        {
            int sighKeyType = -1;
            string sql = "SELECT signkeytype FROM ORG WHERE CODE = :CODE";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(sql, conn);
                cmd.Parameters.Add("CODE", code);
                try
                {
                    conn.Open();
                    OracleDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr["signkeytype"] != DBNull.Value)
                            sighKeyType = Convert.ToInt32(dr["signkeytype"]);
                    }
                }
                catch (OracleException ex)
                {
                    // The Oracle exception is rethrown as a plain Exception with only its message,
                    // so callers cannot catch OracleException here and the original stack trace is
                    // not kept.
                    throw new Exception(ex.Message);
                }
            }
            return sighKeyType;
        }

        /// <summary>
        /// Writes eight settings of one ORG row from paramList. Every key read below has to be
        /// present: a missing key makes the Dictionary indexer throw KeyNotFoundException before
        /// the connection is opened. Several keys differ from their columns: fetchrowcnt goes to
        /// ROWCNTRNN, send_partner_ifreg to SEND_PARTNER_IFREG and caneditsyncpartner to
        /// LOWEDKPRIORITY.
        /// </summary>
        public void UpdateParams(Dictionary<string, object> paramList, long code)
        {
            string sql =
                "UPDATE ORG SET " +
                "signkeytype = :signkeytype, " +
                "DATEBEG = :datebeg, " +
                "ROWCNTRNN = :fetchrowcnt, " +
                "SEND_PARTNER_IFREG = :sendpartnerifreg, " +
                "DFCHECK = :dfcheck, " +
                "BINARIZEIMG  = :BINARIZEIMG, " +
                "ALLOWGRPREJECT = :allowgrpreject, " +
                "LOWEDKPRIORITY = :caneditsyncpartner " +
                "WHERE code = :code";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(sql, conn);
                // The parameters are added in a different order from the placeholders in the SQL,
                // so they have to be matched by name, not by position.
                cmd.Parameters.Add("code", code);
                cmd.Parameters.Add("signkeytype", paramList["signkeytype"]);
                cmd.Parameters.Add("datebeg", paramList["datebeg"]);
                cmd.Parameters.Add("fetchrowcnt", paramList["fetchrowcnt"]);
                cmd.Parameters.Add("sendpartnerifreg", paramList["send_partner_ifreg"]);
                cmd.Parameters.Add("dfcheck", paramList["dfcheck"]);
                cmd.Parameters.Add("binarizeimg", paramList["binarizeimg"]);
                cmd.Parameters.Add("allowgrpreject", paramList["allowgrpreject"]);
                cmd.Parameters.Add("caneditsyncpartner", paramList["caneditsyncpartner"]);
                try
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Returns the ORG rows for an id or an EDRPOU as a typed table. When both are absent, it
        /// returns an empty table without querying. When org_id has a value, it wins and edrpou is
        /// ignored.
        /// </summary>
        public OrgDS.ORGDataTable GetOrgInfo(Double? org_id, string edrpou)
        {
            OrgDS.ORGDataTable Datatable = new OrgDS.ORGDataTable();
            if (!org_id.HasValue && string.IsNullOrEmpty(edrpou))
            {
                return Datatable;
            }

            using (OracleConnection conn = DBConnect.NewConnect())
            using (OracleCommand cmd = new OracleCommand(string.Format("SELECT * FROM ORG WHERE {0}", org_id.HasValue ? "CODE =:pCode" : "EDRPOU=:pEDRPOU"), conn))
            {
                if (org_id.HasValue)
                    cmd.Parameters.AddWithValue("pCOde", (int)org_id);
                else
                    cmd.Parameters.AddWithValue("pEDRPOU", edrpou);

                using (OracleDataReader dr = cmd.ExecuteReader())
                {
                    // OverwriteChanges loads the rows as unchanged, so a later adapter update
                    // treats them as already stored.
                    Datatable.Load(dr, LoadOption.OverwriteChanges);
                }
            }
            return Datatable;
        }

        /// <summary>
        /// Returns false for a rejected column name and for no matching rows. A database error is
        /// passed on to the caller.
        /// </summary>
        public bool CheckExistORG(string colName, string value)
        {
            int val = 0;
            if (!IsSafeIdentifier(colName)) return false;
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand("SELECT count(*) FROM ORG WHERE " + colName + " = :value", conn);
                cmd.Parameters.AddWithValue("value", value);
                val = Convert.ToInt32(cmd.ExecuteScalar());
            }
            if (val <= 0) return false;
            return true;
        }

        /// <summary>
        /// Returns the named column's value for one organization. The result is null for a rejected
        /// name, for a CODE with no row and for any error during the query, since the catch below
        /// discards every exception. It is DBNull when the row exists but the column is NULL.
        /// </summary>
        public object GetColValueByOrgID(string colName, long code)
        {
            object val = null;
            if (!IsSafeIdentifier(colName)) return val;
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand("SELECT " + colName + " FROM ORG WHERE CODE = :code", conn);
                cmd.Parameters.AddWithValue("code", code);
                try
                {
                    val = cmd.ExecuteScalar();
                }
                catch { }
            }
            return val;
        }

        /// <summary>
        /// Quotes are stripped from the parameter name because a bind name cannot contain them. For
        /// example, "Sign"."Key" becomes the parameter Sign.Key. Oracle errors are passed on to the
        /// caller.
        /// </summary>
        public void SetColValueByOrgID(string colName, long code, object val)
        {
            // A rejected name returns at once, so nothing is written and no error reaches the
            // caller. A code that matches no row updates nothing and also raises no error.
            if (!IsSafeIdentifier(colName)) return;
            using (OracleConnection conn = DBConnect.NewConnect())
            using (OracleCommand cmd = new OracleCommand("UPDATE ORG SET " + colName + " = :" + colName.Replace("\"", "") + " WHERE CODE = :code", conn))
            {
                cmd.Parameters.AddWithValue("code", code);
                cmd.Parameters.AddWithValue(colName.Replace("\"", ""), val);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns ORG rows where both EDRPOU and TAXINSPNUM match. A null argument is bound as an
        /// empty string, so null and empty input go through the same path.
        /// </summary>
        public OrgDS.ORGDataTable GetOrgInfoByEdrpouAndTaxinsp(string edrpou, string taxinsnum)
        {
            OrgDS.ORGDataTable Datatable = new OrgDS.ORGDataTable();
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand com = new OracleCommand("SELECT * FROM ORG WHERE EDRPOU=:pEDRPOU AND TAXINSPNUM=:pTAXINSP", conn);
                com.Parameters.AddWithValue("pEDRPOU", String.IsNullOrEmpty(edrpou) ? "" : edrpou);
                com.Parameters.AddWithValue("pTAXINSP", String.IsNullOrEmpty(taxinsnum) ? "" : taxinsnum);
                OracleDataReader dr = com.ExecuteReader();
                Datatable.Load(dr, LoadOption.OverwriteChanges);
            }
            return Datatable;
        }

        /// <summary>
        /// Looks up a row with the prepared cmdGetHBKOATURow command and returns the first row, or
        /// null when there is none. The returned row belongs to a DataTable made only for this
        /// call, and it stays readable after the reader and connection are disposed.
        /// </summary>
        public DataRow GetHBKoatuRowByNum(string num)
        {
            using (OracleConnection conn = DBConnect.NewConnect())
            {
                cmdGetHBKOATURow.Connection = conn;
                cmdGetHBKOATURow.Parameters["pNum"].Value = num;
                using (OracleDataReader dr = cmdGetHBKOATURow.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    dt.Load(dr, LoadOption.OverwriteChanges);

                    if (dt.Rows.Count > 0)
                    {
                        return dt.Rows[0];
                    }
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// Returns the organization's DATEBEG. When there is no row or the value is NULL, the
        /// current local time is returned instead.
        /// </summary>
        public DateTime GetWorkDateBeg(long currentFirm)
        {
            DateTime dateBeg = DateTime.Now;
            string sql = "SELECT DATEBEG FROM ORG WHERE CODE = :CODE";

            using (OracleConnection conn = DBConnect.NewConnect())
            {
                OracleCommand cmd = new OracleCommand(sql, conn);
                cmd.Parameters.Add("CODE", currentFirm);
                try
                {
                    OracleDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        if (dr["DATEBEG"] != DBNull.Value)
                            DateTime.TryParse(dr["DATEBEG"].ToString(), out dateBeg);
                    }
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return dateBeg;
        }
    }
}
