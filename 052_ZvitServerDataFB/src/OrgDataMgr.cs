/*
 * Reads and writes organisation records in a Firebird database through designer-built adapters and
 * ad hoc commands. Each public method that reaches the database opens its own connection with
 * DBConnect.NewConnect and disposes it through a using block before returning. GetOrgByCode and
 * GetFDMUByCode fill the tables of a typed dataset with rows that match one key, and GetOrgByED
 * finds a CODE by EDRPOU and department first and then hands it to GetOrgByCode. The adapters are
 * shared instance fields, so every call overwrites their Connection and parameter values. Methods
 * that take a column name from the caller check it with IsSafeColumnName before splicing it into
 * SQL text.
 */
#define TRACE

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;

namespace ZvitServerDataFB
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	public partial class OrgDataMgr : ZvitServerData.DisposeBaseControl, ZvitServerData.IOrgData
	{
		private System.ComponentModel.IContainer components;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgFnd;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgAdrFnd;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgTel;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgTelFnd;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgBank;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgAdr;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrg;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgBank;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgAdr;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgAdrFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgTel;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgTelFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrg;
		/// <summary>
		/// The only public adapter, so code outside this class can reach its commands; GetOrgByCode
		/// sets its SelectCommand connection and CODE parameter again on every call.
		/// </summary>
		public FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrg;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrg;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrg;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgAdrFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgAdrFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgAdrFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgTel;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgTel;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgTel;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgTelFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgTelFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgTelFnd;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgAdr;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgAdr;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgAdr;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgBank;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgBank;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgBank;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdGetHBKOATURow;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daHBLicense;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand4;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand2;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand1;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand3;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daHBLICCON;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand8;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand6;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand5;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand7;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMU;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgFDMU;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgFDMU;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgFDMU;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgFDMU;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUCURFIL;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectOrgFDMUCURFIL;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateOrgFDMUCURFIL;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertOrgFDMUCURFIL;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUCHRED;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUCHRED;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUCHRED;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmsDeleteFDMUUCHRED;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmsUpdateFDMUUCHRED;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUHDOCH;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUHDOCH;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUHDOCH;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUHDOCH;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUHDOCH;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteOrgFDMUCURFIL;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUSTATUT;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUSTATUT;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUSTATUT;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUUSTATUT;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUSTATUT;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUEMIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUEMIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUEMIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUEMIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUUEMIS;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUVIPIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUVIPIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUVIPIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUVIPIS;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteMUUVIPIS;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter fbDataAdapter1;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUZAST;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUZAST;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUZAST;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUZAST;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUUZAST;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUGUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUGUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUGUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUGUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUUGUPR;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUHOLD;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUUHOLD;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUHOLD;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUHOLD;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUHOLD;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daFDMUUPUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteFDMUUPUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertFDMUUPUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectFDMUUPUPR;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateFDMUUPUPR;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daORGNPF;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteORGNPF;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertORGNPF;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectORGNPF;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateORGNPF;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand9;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand10;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand11;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand12;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand13;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand14;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daOrgHistory;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand18;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand16;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand15;
		private FirebirdSql.Data.FirebirdClient.FbCommand fbCommand17;

		/// <summary>
		/// Native unpack routine taken from zip.dll with the stdcall convention; the caller owns
		/// both byte arrays and passes their sizes, and the uint result comes straight from the
		/// native code.
		/// </summary>
		[DllImport("zip.dll", EntryPoint = "_UnPackBuffer", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		private static extern uint UnPackBuffer(
			Byte[] DstBuf,
			Int32 DstSize,
			Byte[] SrcBuf,
			Int32 SrcSize
			);

		/// <summary>
		/// The adapter and command fields are used below without null checks, so
		/// InitializeComponent has to run before any other method is called.
		/// </summary>
		public OrgDataMgr()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Accepts an optional leading double quote, then a letter or underscore, then letters,
		/// digits, underscores or dollar signs, then an optional trailing quote. For example NAME
		/// and "DEPT" pass, while 1COL or NAME; DROP fail, as do null and the empty string, so no
		/// spaces, commas or operators can reach the SQL text.
		/// </summary>
		private static bool IsSafeColumnName(string colName)
		{
			return !string.IsNullOrEmpty(colName) && Regex.IsMatch(colName, "^\"?[A-Za-z_][A-Za-z0-9_$]*\"?$");
		}

		/// <summary>
		/// Fills eleven tables of a new OrgDS on one connection: the first seven adapters are keyed
		/// by the CODE parameter and the last four by IDORG, all with the same value. A code with
		/// no matching rows yields a dataset whose tables are simply empty, not null.
		/// </summary>
		public OrgDS GetOrgByCode(long code)
		{
			OrgDS retVal = new OrgDS();
			using (FbConnection conn = DBConnect.NewConnect())
			{
				daOrg.SelectCommand.Connection = conn;
				daOrg.SelectCommand.Parameters["CODE"].Value = code;
				daOrg.Fill(retVal.ORG);

				daOrgBank.SelectCommand.Connection = conn;
				daOrgBank.SelectCommand.Parameters["CODE"].Value = code;
				daOrgBank.Fill(retVal.ORGBNK);

				daOrgAdr.SelectCommand.Connection = conn;
				daOrgAdr.SelectCommand.Parameters["CODE"].Value = code;
				daOrgAdr.Fill(retVal.ORGADR);

				daOrgFnd.SelectCommand.Connection = conn;
				daOrgFnd.SelectCommand.Parameters["CODE"].Value = code;
				daOrgFnd.Fill(retVal.ORGFND);

				daOrgAdrFnd.SelectCommand.Connection = conn;
				daOrgAdrFnd.SelectCommand.Parameters["CODE"].Value = code;
				daOrgAdrFnd.Fill(retVal.ORGADRFND);

				daOrgTel.SelectCommand.Connection = conn;
				daOrgTel.SelectCommand.Parameters["CODE"].Value = code;
				daOrgTel.Fill(retVal.ORGADRTEL);

				daOrgTelFnd.SelectCommand.Connection = conn;
				daOrgTelFnd.SelectCommand.Parameters["CODE"].Value = code;
				daOrgTelFnd.Fill(retVal.ORGADRTELFND);

				daHBLicense.SelectCommand.Connection = conn;
				daHBLicense.SelectCommand.Parameters["IDORG"].Value = code;
				daHBLicense.Fill(retVal.HBLICENSE);

				daHBLICCON.SelectCommand.Connection = conn;
				daHBLICCON.SelectCommand.Parameters["IDORG"].Value = code;
				daHBLICCON.Fill(retVal.HBLICCON);

				daORGNPF.SelectCommand.Connection = conn;
				daORGNPF.SelectCommand.Parameters["IDORG"].Value = code;
				daORGNPF.Fill(retVal.ORGNPF);

				daOrgHistory.SelectCommand.Connection = conn;
				daOrgHistory.SelectCommand.Parameters["IDORG"].Value = code;
				daOrgHistory.Fill(retVal.ORGHISTORY);
			}
			return retVal;
		}

		/// <summary>
		/// Loads one FDMU_CP row and ten related tables for the organisation, all keyed by IDORG.
		/// Unlike GetOrgByCode this read can write: a missing FDMU_CP row is inserted before the
		/// rest is loaded.
		/// </summary>
		public FDMUDS GetFDMUByCode(long code)
		{
			FDMUDS retVal = new FDMUDS();
			using (FbConnection conn = DBConnect.NewConnect())
			{
				daFDMU.SelectCommand.Connection = conn;
				daFDMU.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMU.Fill(retVal.FDMU_CP);
				// Якщо таблиця порожня, то добавляємо запис.
				if( retVal.FDMU_CP.Count == 0 )
				{
					// Only the SelectCommand had a connection so far, so the InsertCommand is
					// bound here before it runs. It runs directly rather than through adapter
					// Update, so no DataRow is involved, and the second Fill then loads the row as
					// the database stored it; if code 42 had no row, the table holds one after
					// this.
					daFDMU.InsertCommand.Connection = conn;
					daFDMU.InsertCommand.Parameters["IDORG"].Value = code;
					daFDMU.InsertCommand.ExecuteNonQuery(); 
					daFDMU.Fill(retVal.FDMU_CP);
				}

				daFDMUCURFIL.SelectCommand.Connection = conn;
				daFDMUCURFIL.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUCURFIL.Fill(retVal.FDMU_CUR_FIL);

				daFDMUUSTATUT.SelectCommand.Connection = conn;
				daFDMUUSTATUT.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUSTATUT.Fill(retVal.FDMU_USTATUT);

				daFDMUUGUPR.SelectCommand.Connection = conn;
				daFDMUUGUPR.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUGUPR.Fill(retVal.FDMU_UGUPR);

				daFDMUUVIPIS.SelectCommand.Connection = conn;
				daFDMUUVIPIS.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUVIPIS.Fill(retVal.FDMU_UVIPIS);

				daFDMUUZAST.SelectCommand.Connection = conn;
				daFDMUUZAST.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUZAST.Fill(retVal.FDMU_UZAST);

				daFDMUUHOLD.SelectCommand.Connection = conn;
				daFDMUUHOLD.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUHOLD.Fill(retVal.FDMU_UHOLD);

				daFDMUUPUPR.SelectCommand.Connection = conn;
				daFDMUUPUPR.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUPUPR.Fill(retVal.FDMU_UPUPR);

				daFDMUUEMIS.SelectCommand.Connection = conn;
				daFDMUUEMIS.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUEMIS.Fill(retVal.FDMU_UEMIS);

				daFDMUUCHRED.SelectCommand.Connection = conn;
				daFDMUUCHRED.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUUCHRED.Fill(retVal.FDMU_UCHRED);

				daFDMUHDOCH.SelectCommand.Connection = conn;
				daFDMUHDOCH.SelectCommand.Parameters["IDORG"].Value = code;
				daFDMUHDOCH.Fill(retVal.FDMU_HDOCH);
			}
			return retVal;
		}

		/// <summary>
		/// An empty or null dept matches rows whose DEPT is null or empty, through coalesce.
		/// ExecuteScalar keeps only the first column of the first row, so if several rows match,
		/// the database's first one wins.
		/// </summary>
		public OrgDS GetOrgByED(string edrpou, string dept)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand cmd = DBConnect.CreateCommand(conn))
				{
					if (string.IsNullOrEmpty(dept))
					{
					  cmd.CommandText = "select CODE from ORG where EDRPOU = @E AND coalesce(DEPT, '') = '' ";
					}
					else
					{
					  cmd.CommandText = "select CODE from ORG where EDRPOU = @E and DEPT = @D";
					  cmd.Parameters.AddWithValue("D", dept);
					}
					cmd.Parameters.AddWithValue("E", edrpou);

					object obj = cmd.ExecuteScalar();
					long code;
					// A missing row, a null CODE or a value that does not parse as long all give
					// an empty OrgDS instead of an exception.
					if (obj == null || obj == DBNull.Value || !long.TryParse(obj.ToString(), out code))
					{
						return new OrgDS();
					}
					else
						return GetOrgByCode(code);
				}
			}
		}

		// Отримуємо код програмного ключа для вказаного ЕДРПОУ з БД.
		public long GetOrgCode(string edrpou)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand cmd = conn.CreateCommand())
				{
					// first 1 limits the result to one CODE even when the EDRPOU appears in
					// several rows, for example once per department.
					cmd.CommandText = "select first 1 CODE from ORG where EDRPOU = @p";
					cmd.Parameters.AddWithValue("p", edrpou);

					object obj = cmd.ExecuteScalar();
					// 0 is returned when no row matches; a non-numeric value makes Convert.ToInt64
					// throw.
					if (obj == null || obj == DBNull.Value)
						return 0;
					else
						return Convert.ToInt64(obj);
				}
			}
		}

		// Отримуємо код програмного ключа для вказаного ЕДРПОУ з БД.
		public long GetOrgCode(string edrpou, string dept)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand cmd = conn.CreateCommand())
				{
					// Empty dept is tested with DEPT is null or CHAR_LENGTH zero, the same
					// condition GetOrgByED writes with coalesce.
					if (string.IsNullOrEmpty(dept))
					{
						cmd.CommandText = "select CODE from ORG where EDRPOU = @E and ( DEPT is null OR CHAR_LENGTH( DEPT ) = 0 )";
					}
					else
					{
						cmd.CommandText = "select CODE from ORG where EDRPOU = @E and DEPT = @D";
						cmd.Parameters.AddWithValue("D", dept);
					}
					cmd.Parameters.AddWithValue("E", edrpou);

					// There is no first 1 here, so with duplicates ExecuteScalar takes whatever
					// row comes first. Absence gives 0, but unlike GetOrgByED a value that cannot
					// convert throws rather than returning an empty result.
					object obj = cmd.ExecuteScalar();
					if (obj == null || obj == DBNull.Value)
						return 0;
					else
						return Convert.ToInt64(obj);
				}
			}
		}

		/// <summary>
		/// Binds all four commands of the adapter to one connection; if any of them is null, the
		/// property access throws NullReferenceException.
		/// </summary>
		private void InitConnection(FbDataAdapter Adapter, FbConnection Connection)
		{
			Adapter.SelectCommand.Connection = Connection;
			Adapter.InsertCommand.Connection = Connection;
			Adapter.UpdateCommand.Connection = Connection;
			Adapter.DeleteCommand.Connection = Connection;
		}

		/// <summary>
		/// Returns -1 when no row exists or SIGNKEYTYPE is null. The reader loop runs over every
		/// row, so if several rows share the code, the last non-null value is the one returned.
		/// </summary>
		public int GetSighKeyType(long code)
		{
			int retVal = -1;
			string selectCommand = "SELECT SIGNKEYTYPE FROM ORG WHERE CODE = @CODE";
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand selectCmd = new FbCommand(selectCommand, conn))
				{
					selectCmd.Parameters.Add("CODE", code);
					try
					{
						using (FbDataReader rdr = selectCmd.ExecuteReader())
						{
							while (rdr.Read())
							{
								if (rdr["SIGNKEYTYPE"] != DBNull.Value)
									retVal = Convert.ToInt32(rdr["SIGNKEYTYPE"]);
							}
						}
					}
					catch (FbException fex)
					{
						// The FbException is rethrown as a plain Exception carrying only its
						// message, so callers have to catch Exception, not FbException.
						throw new Exception(fex.Message);
					}
				}
			}
			return retVal;
		}

		public void UpdateOrgParams(Dictionary<string, object> paramList, long code)
		{
			var cmdText = "UPDATE ORG SET {0} WHERE CODE = @code";
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (var cmd = new FbCommand())
				{
					var sb = new System.Text.StringBuilder();
					foreach (var param in paramList)
					{
						// Every key is validated as it is reached, and an invalid one throws
						// ArgumentException before ExecuteNonQuery, so no partial update is sent;
						// an empty dictionary leaves the SET list empty.
						if (!IsSafeColumnName(param.Key))
							throw new ArgumentException("Invalid column name: " + param.Key);
						// The separator goes in only once something is already written, so there
						// is no leading or trailing comma.
						if (sb.Length != 0) sb.Append(", ");
						sb.Append(param.Key);
						sb.Append("=@");
						sb.Append(param.Key);
						cmd.Parameters.AddWithValue(param.Key, param.Value);
					}
					cmd.Connection = conn;
					cmd.CommandText = string.Format(cmdText, sb.ToString());
					// code is added last, after the loop's parameters, and fills the WHERE clause.
					cmd.Parameters.AddWithValue("code", code);
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Writes a fixed set of eight ORG columns. The dictionary must hold every key read below,
		/// or the indexer throws KeyNotFoundException; any extra keys are ignored.
		/// </summary>
		public void UpdateParams(Dictionary<string, object> paramList, long code)
		{
			string updateCommand = "UPDATE ORG SET SIGNKEYTYPE = @signkeytype, DATEBEG = @datebeg, ROWCNTRNN = @fetchrowcnt, " +
				"SEND_PARTNER_IFREG = @sendpartnerifreg, DFCHECK = @dfcheck, BINARIZEIMG = @binarizeimg, ALLOWGRPREJECT = @allowgrpreject, LOWEDKPRIORITY = @caneditsyncpartner WHERE CODE = @code";
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand updateCmd = new FbCommand(updateCommand, conn))
				{
					updateCmd.Parameters.Add("code", code);
					updateCmd.Parameters.Add("signkeytype", paramList["signkeytype"]);
					updateCmd.Parameters.Add("datebeg", paramList["datebeg"]);
					updateCmd.Parameters.Add("fetchrowcnt", paramList["fetchrowcnt"]);
					// The dictionary key send_partner_ifreg differs from the parameter name
					// sendpartnerifreg.
					updateCmd.Parameters.Add("sendpartnerifreg", paramList["send_partner_ifreg"]);
					updateCmd.Parameters.Add("dfcheck", paramList["dfcheck"]);
					updateCmd.Parameters.Add("binarizeimg", paramList["binarizeimg"]);
					updateCmd.Parameters.Add("allowgrpreject", paramList["allowgrpreject"]);
					// The caneditsyncpartner value is written to the LOWEDKPRIORITY column.
					updateCmd.Parameters.Add("caneditsyncpartner", paramList["caneditsyncpartner"]);
					try
					{
						updateCmd.ExecuteNonQuery();
					}
					catch (FbException fex)
					{
						throw new Exception(fex.Message);
					}
				}
			}
		}

		/// <summary>
		/// org_id, when present, takes precedence over edrpou. The double is truncated to long for
		/// the zero test, so 0.7 becomes 0 and returns an empty table, as does a null org_id with
		/// an empty edrpou.
		/// </summary>
		public OrgDS.ORGDataTable GetOrgInfo(double? org_id, string edrpou)
		{
			OrgDS.ORGDataTable retVal = new OrgDS.ORGDataTable();
			if (org_id.HasValue && (long)org_id.Value == 0)
				return retVal;
			if (!org_id.HasValue && string.IsNullOrEmpty(edrpou))
				return retVal;

			using (FbConnection conn = DBConnect.NewConnect())
			{
                // A lookup by EDRPOU can return several rows, one per matching ORG record, whereas
                // a lookup by CODE selects by that single code.
                string sqlStr = string.Format("SELECT * FROM ORG WHERE {0}", org_id.HasValue ? "CODE =@pCode" : "EDRPOU=@pEDRPOU");
				using (FbCommand cmd = new FbCommand(sqlStr, conn))
				{
					if (org_id.HasValue)
						cmd.Parameters.AddWithValue("pCOde", org_id.Value);
					else
						cmd.Parameters.AddWithValue("pEDRPOU", edrpou);
					using (FbDataReader rdr = cmd.ExecuteReader())
					{
						// The table is freshly created, so every row read is added, and
						// OverwriteChanges leaves them all Unchanged.
						retVal.Load(rdr, LoadOption.OverwriteChanges);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Метод перевіряє наявність значення у вказаній колонці в базі підприємств-одержувачів.
		/// </summary>
		/// <param name="colName">Назва колонки для перевірки.</param>
		/// <param name="value">Значення для перевірки.</param>
		/// <returns>TRUE якщо знайдено співпадіння, інакше FALSE.</returns>
		public bool CheckExistORG(string colName, string value)
		{
			
			// Returns false for an invalid column name as well as for no match, so callers cannot
			// tell the two apart.
			int nRecCount = 0;
			if (!IsSafeColumnName(colName))
				return false;
			using (FbConnection conn = DBConnect.NewConnect())
			{
				// Only the validated column name goes into the SQL text; the value is always bound
				// as a string parameter and compared by the database.
				using (FbCommand cmd = new FbCommand("SELECT count(*) FROM ORG WHERE " + colName + " = @value", conn))
				{
					cmd.Parameters.AddWithValue("value", value);
					nRecCount = Convert.ToInt32(cmd.ExecuteScalar());
					
				}
			}

			if (nRecCount <= 0)
				return false;
			else
				return true;
		}


		/// <summary>
		/// Null comes back for an invalid name, for no matching row, or for any exception, which
		/// the empty catch swallows. DBNull.Value means the row exists but the column holds null.
		/// </summary>
		public object GetColValueByOrgID(string colName, long code)
		{
			object result = null;
			if (!IsSafeColumnName(colName))
				return result;
			using (FbConnection conn = DBConnect.NewConnect())
			{
				using (FbCommand cmd = new FbCommand("SELECT "+ colName + " FROM ORG WHERE CODE = @code", conn))
				{
					cmd.Parameters.AddWithValue("code", code);
					try
					{
						result = cmd.ExecuteScalar();

					}
					catch
					{ }
				}
			}

			return result;
		}

		/// <summary>
		/// An invalid column name makes the method return without writing anything; database errors
		/// are not caught here and reach the caller.
		/// </summary>
		public void SetColValueByOrgID(string colName, long code, object val)
		{
			if (!IsSafeColumnName(colName))
				return;
			using (FbConnection conn = DBConnect.NewConnect())
			{
				// Quotes are stripped from the parameter name because they cannot appear after @;
				// for example "DEPT" gives SET "DEPT" = @DEPT WHERE CODE = @code.
				using (FbCommand cmd = new FbCommand("UPDATE ORG SET " + colName + " = @"+ colName.Replace("\"", "") + " WHERE CODE = @code", conn))
				{
					cmd.Parameters.AddWithValue("code", code);
					cmd.Parameters.AddWithValue(colName.Replace("\"", ""), val);

					try
					{
						cmd.ExecuteNonQuery();
					}
					finally
					{
						cmd.Dispose();
					}

				}
			}
		}
	}
}
