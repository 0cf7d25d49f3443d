/*
 * Reads and writes rows of the PFUDS typed dataset in a Firebird database through shared data
 * adapter fields such as daFSPP_MAIN and daFINDANI, plus one-off FbCommand queries. Every call
 * gets a fresh connection from DBConnect.NewConnect, attaches it to the commands it needs, and
 * disposes it before returning. The update methods run DBConnect.UpdatePrepare with a key column
 * and generator name before handing the table to the adapter. Other methods look up card codes,
 * find the largest stored PN or NUM_REG for one organisation and period type, and set or clear PN
 * values. Firebird errors are rethrown as plain Exception carrying only the message text.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;
using ZvitData;
using static ZvitData.PFUDS;

namespace ZvitServerDataFB
{
	public partial class TELDANEXDataMgr : DisposeBaseControl, IPFUData
	{
		/// <summary>
		/// Saves the pending changes of an FFPEN6 detail table on its own connection, with no
		/// transaction from the caller.
		/// </summary>
		public void UpdateFFPEN6_TAB1(FFPEN6_TAB1DataTable dt)
		{
			// GetChanges returns null when no row is added, modified or deleted, so an unchanged
			// table opens no connection at all.
			if(dt.GetChanges() != null)
			{
				FbConnection cnn = DBConnect.NewConnect();
				
				// All three commands get the connection because one Update call can meet deleted,
				// added and modified rows in the same table.
				daFFPEN6_TAB1.DeleteCommand.Connection = cnn;
				daFFPEN6_TAB1.InsertCommand.Connection = cnn;
				daFFPEN6_TAB1.UpdateCommand.Connection = cnn;
				
				try
				{
					// UpdatePrepare gets the new connection, the key column CODE and the generator
					// name before the adapter writes, so its work on the table is done before any
					// insert runs.
					DBConnect.UpdatePrepare(cnn, dt,"CODE","GEN_FFPEN6_TAB1_ID");

					daFFPEN6_TAB1.Update(dt);
				}
				catch(FbException e)
				{
					// Only the message survives the rethrow, so callers see a plain Exception, not
					// FbException with its error codes.
					throw new Exception(e.Message);
				}
				finally
				{				
					// The connection is disposed in finally, so it is released whether Update
					// succeeds or throws.
					cnn.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads every FSPP_MAIN row the adapter's current select text returns; Fill opens the
		/// closed connection itself and closes it after.
		/// </summary>
		public PFUDS.FSPP_MAINDataTable GetFSPP_MAIN()
		{ 
			PFUDS ds = new PFUDS();

			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFSPP_MAIN.SelectCommand.Connection = cnn;

				daFSPP_MAIN.Fill(ds.FSPP_MAIN);
			}

			return ds.FSPP_MAIN; 
		}

		/// <summary>
		/// Writes FSPP_MAIN changes inside a transaction the caller owns, so commit, rollback and
		/// disposing the connection are left to the caller.
		/// </summary>
		private void UpdateFSPP_MAIN(FSPP_MAINDataTable dt, FbTransaction tran)
		{
			if(dt.GetChanges() != null)
			{
				// Both Transaction and Connection are set on each command, so every delete, insert
				// and update joins the same transaction.
				daFSPP_MAIN.DeleteCommand.Transaction = tran;
				daFSPP_MAIN.DeleteCommand.Connection = tran.Connection;
				
				daFSPP_MAIN.InsertCommand.Transaction = tran;
				daFSPP_MAIN.InsertCommand.Connection = tran.Connection;
				
				daFSPP_MAIN.UpdateCommand.Transaction = tran;
				daFSPP_MAIN.UpdateCommand.Connection = tran.Connection;
				
				// Unlike the public overload, UpdatePrepare runs outside the try here, so an
				// FbException it raises reaches the caller unwrapped.
				DBConnect.UpdatePrepare(tran.Connection, dt, "CODE", "GEN_FSPP_MAIN_ID");
				
				try
				{
					daFSPP_MAIN.Update(dt);
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
			}
		}
		
		/// <summary>
		/// Saves FSPP_MAIN changes on a connection of its own; UpdateFSPP calls this overload.
		/// </summary>
		public void UpdateFSPP_MAIN(FSPP_MAINDataTable dt)
		{
			if(dt.GetChanges() != null)
			{
				FbConnection cnn = DBConnect.NewConnect();

				daFSPP_MAIN.DeleteCommand.Connection = cnn;
				daFSPP_MAIN.InsertCommand.Connection = cnn;
				daFSPP_MAIN.UpdateCommand.Connection = cnn;

				try
				{
					DBConnect.UpdatePrepare(cnn, dt,"CODE","GEN_FSPP_MAIN_ID");

					daFSPP_MAIN.Update(dt);
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
				finally
				{				
					cnn.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads the FSPP_TAB1 rows for one card; it sets the value of an existing CARDCODE
		/// parameter by name, so the adapter's select command must already hold that parameter.
		/// </summary>
		public PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1(long cardcode)
		{ 
			PFUDS ds = new PFUDS();

			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFSPP_TAB1.SelectCommand.Connection = cnn;
				daFSPP_TAB1.SelectCommand.Parameters["CARDCODE"].Value = cardcode;

				daFSPP_TAB1.Fill(ds.FSPP_TAB1);
			}

			return ds.FSPP_TAB1; 
		}

		/// <summary>
		/// Transaction-bound counterpart of the FSPP_TAB1 update below; it follows the same steps
		/// as the private FSPP_MAIN overload.
		/// </summary>
		private void UpdateFSPP_TAB1(FSPP_TAB1DataTable dt, FbTransaction tran)
		{
			if(dt.GetChanges() != null)
			{
				daFSPP_TAB1.DeleteCommand.Transaction = tran;
				daFSPP_TAB1.DeleteCommand.Connection = tran.Connection;
				
				daFSPP_TAB1.InsertCommand.Transaction = tran;
				daFSPP_TAB1.InsertCommand.Connection = tran.Connection;
				
				daFSPP_TAB1.UpdateCommand.Transaction = tran;
				daFSPP_TAB1.UpdateCommand.Connection = tran.Connection;

				DBConnect.UpdatePrepare(tran.Connection, dt,"CODE","GEN_FSPP_TAB1_ID");
				
				try
				{
					daFSPP_TAB1.Update(dt);
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
			}
		}
		
		/// <summary>
		/// Saves FSPP_TAB1 changes on a connection of its own; UpdateFSPP calls it after the main
		/// table.
		/// </summary>
		public void UpdateFSPP_TAB1(FSPP_TAB1DataTable dt)
		{
			if(dt.GetChanges() != null)
			{
				FbConnection cnn = DBConnect.NewConnect();
				daFSPP_TAB1.DeleteCommand.Connection = cnn;
				daFSPP_TAB1.InsertCommand.Connection = cnn;
				daFSPP_TAB1.UpdateCommand.Connection = cnn;

				try
				{
					DBConnect.UpdatePrepare(cnn, dt,"CODE","GEN_FSPP_TAB1_ID");

					daFSPP_TAB1.Update(dt);
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
				finally
				{				
					cnn.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns the largest nonzero NUM_REG among FYR_ROZ_MAIN rows matched by form id or N2 tag
		/// whose card has form 968 and the given period type and organisation. If matching rows
		/// hold 3, 7 and 0, the 0 is excluded and the result is 7; with no matching rows coalesce
		/// yields 0, not null.
		/// </summary>
		public int GetMaxPNFSPP(int pertype, long idorg)
		{
			int result = -1;

			string cmdText = @" SELECT coalesce(max(FYR_ROZ_MAIN.NUM_REG), 0) max_pn "
				+ " FROM FYR_ROZ_MAIN , CARD "
				+ " WHERE FYR_ROZ_MAIN.CARDCODE = CARD.CODE "
				+ " AND ((FYR_ROZ_MAIN.NUM_REG is not null) and (FYR_ROZ_MAIN.NUM_REG <> 0)) "
				+ " AND ((FYR_ROZ_MAIN.IDFORM = 899) OR (FYR_ROZ_MAIN.N2 = 'LAB_PLG') OR (FYR_ROZ_MAIN.N2 = 'PLG_LST')) "
				+ " AND CARD.FORM = 968 "
				+ " AND CARD.PERTYPE = @PerType "
				+ " AND CARD.IDORG = @IDOrg";

			FbConnection con = DBConnect.NewConnect();
			using(FbCommand cmd = new FbCommand(cmdText, con))
			{
				cmd.Parameters.AddWithValue("PerType", pertype);
				cmd.Parameters.AddWithValue("IDOrg", idorg);
				
				try
				{
					// Convert.ToInt32 throws OverflowException if the stored maximum exceeds the
					// int range; the initial -1 is never returned, because every failure leaves
					// through an exception.
					result = Convert.ToInt32(cmd.ExecuteScalar());
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
				finally
				{				
					cmd.Dispose();
					con.Dispose();
				}
			}

			return result;
		}

		/// <summary>
		/// Same scan as GetMaxPNFSPP over FYR_ROZ_MAIN and cards of form 968, but selects rows by
		/// IDFORM 948 or N2 equal to IND_BSV.TXT.
		/// </summary>
		public int GetMaxPNFromFFPEN6(int pertype, long idorg)
		{
			int result = -1;

			string cmdText = @" SELECT coalesce(max(FYR_ROZ_MAIN.NUM_REG), 0) max_pn "
				+ " FROM FYR_ROZ_MAIN , CARD "
				+ " WHERE FYR_ROZ_MAIN.CARDCODE =  CARD.CODE "
				+ " AND ((FYR_ROZ_MAIN.NUM_REG is not null) and (FYR_ROZ_MAIN.NUM_REG <> 0)) "
				+ " AND ((FYR_ROZ_MAIN.IDFORM = 948) OR (FYR_ROZ_MAIN.N2 = 'IND_BSV.TXT')) "
				+ " AND CARD.Form = 968 "
				+ " AND CARD.PERTYPE = @PerType "
				+ " AND CARD.IDORG = @IDOrg";

			FbConnection con = DBConnect.NewConnect();
			using(FbCommand cmd = new FbCommand(cmdText, con))
			{
				cmd.Parameters.AddWithValue("PerType", pertype);
				cmd.Parameters.AddWithValue("IDOrg", idorg);
				
				try
				{
					result = Convert.ToInt32(cmd.ExecuteScalar());
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
				finally
				{				
					cmd.Dispose();
					con.Dispose();
				}
			}

			return result;
		}

		/// <summary>
		/// Takes the maximum PN from FFPEN5_TAB1 for cards of form 947; rows with a null PN are
		/// skipped by max itself, and the result is 0 when nothing matches.
		/// </summary>
		public int GetMaxPNFromFFPEN5(int pertype, long idorg)
		{
			int result = -1;

			string cmdText = @" SELECT coalesce(max(FFPEN5_TAB1.PN), 0) max_pn "
				+ " FROM FFPEN5_TAB1 , CARD "
				+ " WHERE FFPEN5_TAB1.CARDCODE = CARD.CODE "
				+ " AND CARD.FORM = 947 "
				+ " AND CARD.PERTYPE = @PerType "
				+ " AND CARD.IDORG = @IDOrg";

			FbConnection con = DBConnect.NewConnect();
			using(FbCommand cmd = new FbCommand(cmdText, con))
			{
				cmd.Parameters.AddWithValue("PerType", pertype);
				cmd.Parameters.AddWithValue("IDOrg", idorg);
				
				try
				{
					result = Convert.ToInt32(cmd.ExecuteScalar());
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
				finally
				{				
					cmd.Dispose();
					con.Dispose();
				}
			}

			return result;
		}
		
		/// <summary>
		/// Takes the maximum nonzero PN from FINDANI rows whose card has form 946 or 3312, with 0
		/// returned when none match.
		/// </summary>
		public int GetMaxPNFromFINDANI(int pertype, long idorg)
		{
			int result = -1;

			string cmdText = @" SELECT coalesce(max(FINDANI.PN), 0) max_pn "
				+ " FROM FINDANI , CARD "
				+ " WHERE FINDANI.CARDCODE =  CARD.CODE "
				+ " AND ((FINDANI.PN is not null) and (FINDANI.PN <> 0)) "
				+ " AND (CARD.FORM = 946 OR CARD.Form = 3312 )"
				+ " AND CARD.PERTYPE = @PerType "
				+ " AND CARD.IDORG = @IDOrg";


			FbConnection con = DBConnect.NewConnect();
			using(FbCommand cmd = new FbCommand(cmdText, con))
			{
				cmd.Parameters.AddWithValue("PerType", pertype);
				cmd.Parameters.AddWithValue("IDOrg", idorg);
				
				try
				{
					result = Convert.ToInt32(cmd.ExecuteScalar());
				}
				catch(FbException e)
				{
					throw new Exception(e.Message);
				}
				finally
				{				
					cmd.Dispose();
					con.Dispose();
				}
			}

			return result;
		}

		/// <summary>
		/// Returns a one-column table of CARD codes whose form, period date and organisation all
		/// match exactly; the result is empty, not null, when none do.
		/// </summary>
		public DataTable FindBSVQuery(int form, DateTime perdate, long idorg)
		{
			DataTable dt = new DataTable();

			string query = 
				" SELECT CARD.CODE " + 
				" FROM CARD " + 
				" WHERE CARD.FORM = @Form AND " +
				" CARD.PERDATE = @PerDate AND " +
				" CARD.IDORG = @IDOrg ";
			
			FbConnection   conn = DBConnect.NewConnect();
			FbCommand      cmd  = new FbCommand(query, conn);

			cmd.Parameters.AddWithValue("Form",  form);
			cmd.Parameters.AddWithValue("PerDate",   perdate);
			cmd.Parameters.AddWithValue("IDOrg",  idorg);

			// ExecuteReader needs an open connection, so it is opened here only if NewConnect
			// returned one that is closed.
			if (conn.State != ConnectionState.Open) conn.Open();
			try
			{
				FbDataReader dr = cmd.ExecuteReader();
				// Load takes its columns from the reader, so the returned table has just the CODE
				// column.
				dt.Load(dr);
				dr.Close();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				conn.Dispose();
			}

			return dt;
		}

		public DataTable FindIndQuery(int form, DateTime perdate, long idorg, string kpuinn, string ktsz, string kplg1)
		{
			DataTable dt = new DataTable();

			// Joins FINDANI to CARD. COALESCE turns a null N12 or A14 into an empty string, so
			// passing "" for ktsz or kplg1 matches rows where that column is null; passing null
			// matches nothing, since a comparison with NULL is never true.
			string query = 
				"SELECT CARD.CODE " + 
				"FROM FINDANI,CARD  WHERE FORM = @Form " +
				"AND PERDATE = @PerDate " + 
				"AND IDORG = @IDOrg " +
				"AND FINDANI.CARDCODE = CARD.CODE " +
				"AND FINDANI.KPU_INN = @INN " +
				"AND COALESCE(FINDANI.N12,'') = @KTSZ " + 
				"AND COALESCE(FINDANI.A14,'') = @KPLG1";
			
			FbConnection   conn = DBConnect.NewConnect();
			FbCommand      cmd  = new FbCommand(query, conn);

			cmd.Parameters.AddWithValue("Form",  form);
			cmd.Parameters.AddWithValue("PerDate",   perdate);
			cmd.Parameters.AddWithValue("IDOrg",  idorg);
			cmd.Parameters.AddWithValue("INN",  kpuinn);
			cmd.Parameters.AddWithValue("KTSZ",  ktsz);
			cmd.Parameters.AddWithValue("KPLG1",  kplg1);

			
			if (conn.State != ConnectionState.Open) conn.Open();
			try
			{
				FbDataReader dr = cmd.ExecuteReader();
				dt.Load(dr);
				dr.Close();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				conn.Dispose();
			}

			return dt;
		}

		/// <summary>
		/// Returns every FSPP_SRC column for one organisation and report year as an untyped
		/// DataTable.
		/// </summary>
		public DataTable GetFSPP_SRCByIDOrgAndRepYear(long idorg, int repyear)
		{
			DataTable dt = new DataTable();

			string query = " SELECT * FROM FSPP_SRC "
				+ " WHERE FSPP_SRC.IDORG = @pIdOrg AND FSPP_SRC.REPYEAR = @prepyear ";
			
			FbConnection   conn = DBConnect.NewConnect();
			FbCommand      cmd  = new FbCommand(query, conn);

			cmd.Parameters.AddWithValue("pIdOrg",  idorg);
			cmd.Parameters.AddWithValue("prepyear",   repyear);


			if (conn.State != ConnectionState.Open) conn.Open();
			try
			{
				FbDataReader dr = cmd.ExecuteReader();
				dt.Load(dr);
				dr.Close();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				conn.Dispose();
			}

			return dt;
		}

		/// <summary>
		/// Stores the main FFPEN6 table first, then its detail rows; each call commits on its own,
		/// so a failure in the detail step leaves the main changes already written.
		/// </summary>
		public void UpdateFFPEN6(FFPEN6_MAINDataTable mainTable, FFPEN6_TAB1DataTable tab1Table)
		{
			try
			{
				UpdateFFPEN6_MAIN(mainTable);
				UpdateFFPEN6_TAB1(tab1Table);
			}
			catch(FbException e)
			{
				throw new Exception(e.Message);
			}
		}
		
		/// <summary>
		/// Stores FSPP_MAIN and then FSPP_TAB1 through their own-connection overloads, with no
		/// shared transaction between the two steps.
		/// </summary>
		public void UpdateFSPP(FSPP_MAINDataTable mainTable, FSPP_TAB1DataTable tab1Table)
		{
			try
			{
				UpdateFSPP_MAIN(mainTable);
				UpdateFSPP_TAB1(tab1Table);
			}
			catch(FbException e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// Loads the FFPEN6_MAIN rows of one card by adding a filter to the shared adapter's select
		/// text for this call only.
		/// </summary>
		public FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long cardcode)
		{
			PFUDS ds = new PFUDS();

			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFFPEN6_MAIN.SelectCommand.Connection = cnn;
				string selectText = daFFPEN6_MAIN.SelectCommand.CommandText;
				// Appending a WHERE clause assumes the stored select text has no WHERE of its own;
				// for example "SELECT ... FROM FFPEN6_MAIN" becomes "SELECT ... FROM FFPEN6_MAIN
				// WHERE CARDCODE = @CardCode".
				daFFPEN6_MAIN.SelectCommand.CommandText += " WHERE CARDCODE = @CardCode";
				FbParameter cardCodeParam = daFFPEN6_MAIN.SelectCommand.Parameters.AddWithValue("CardCode", cardcode);

				try
				{
					daFFPEN6_MAIN.Fill(ds.FFPEN6_MAIN);
				}
				finally
				{
					// Restoring the text and removing the added parameter stops a second call from
					// appending a second WHERE and a duplicate parameter.
					daFFPEN6_MAIN.SelectCommand.CommandText = selectText;
					daFFPEN6_MAIN.SelectCommand.Parameters.Remove(cardCodeParam);
				}
			}

			return ds.FFPEN6_MAIN;
		}


		/// <summary>
		/// Reads one card's FFPEN6_TAB1 rows with its own command, leaving the shared adapter's
		/// select command untouched.
		/// </summary>
		public FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(long cardcode)
		{
			PFUDS ds = new PFUDS();

			FbConnection cnn = DBConnect.NewConnect();

			FbCommand cmd = new FbCommand("SELECT * FROM FFPEN6_TAB1 WHERE CARDCODE = @Cardcode",cnn);
			cmd.Parameters.AddWithValue("CardCode", cardcode);

			try
			{
				FbDataReader dr = cmd.ExecuteReader();
				ds.FFPEN6_TAB1.Load(dr);
				dr.Close();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				cnn.Dispose();
			}
		
			return ds.FFPEN6_TAB1;
		}

		/// <summary>
		/// Fills FINDANI with the rows of a single card through the shared adapter.
		/// </summary>
		public FINDANIDataTable GetFINDANIByCardCode(long cardCode)
		{ 
			PFUDS ds = new PFUDS();

			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFINDANI.SelectCommand.Connection = cnn;
				// The text and the parameter objects are saved because Clear below drops the
				// parameters; the array keeps them so AddRange can put the same objects back.
				string selectText = daFINDANI.SelectCommand.CommandText;
				FbParameter[] selectParams = new FbParameter[daFINDANI.SelectCommand.Parameters.Count];
				daFINDANI.SelectCommand.Parameters.CopyTo(selectParams, 0);
				// Replaces the shared select text and parameters for this fill. The finally block
				// restores them, so a later GetFINDANI finds its IDORG and PerType parameters again.
				daFINDANI.SelectCommand.CommandText = "SELECT * FROM FINDANI WHERE CARDCODE = @CARDCODE";
				daFINDANI.SelectCommand.Parameters.Clear();
				daFINDANI.SelectCommand.Parameters.AddWithValue("CARDCODE", cardCode);

				try
				{
					daFINDANI.Fill(ds.FINDANI);
				}
				finally
				{
					daFINDANI.SelectCommand.CommandText = selectText;
					daFINDANI.SelectCommand.Parameters.Clear();
					daFINDANI.SelectCommand.Parameters.AddRange(selectParams);
				}
			}

			return ds.FINDANI; 
		}

		/// <summary>
		/// Loads FSPP_TAB1 rows for one card, taking the code as int and replacing the adapter's
		/// select text and parameters with a CARDCODE filter.
		/// </summary>
		public FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sppCode)
		{
			PFUDS ds = new PFUDS();

			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFSPP_TAB1.SelectCommand.Connection = cnn;
				daFSPP_TAB1.SelectCommand.CommandText = "SELECT * FROM FSPP_TAB1 WHERE CARDCODE = @CARDCODE";
				daFSPP_TAB1.SelectCommand.Parameters.Clear();
				daFSPP_TAB1.SelectCommand.Parameters.AddWithValue("CARDCODE", sppCode);

				daFSPP_TAB1.Fill(ds.FSPP_TAB1);
			}

			return ds.FSPP_TAB1;
		}

		/// <summary>
		/// Returns one card's FSPP_MAIN rows, typed as DataTable although the value is the typed
		/// FSPP_MAIN table.
		/// </summary>
		public DataTable GetFSPP_MAINByCardCode(long cardCode)
		{
			PFUDS ds = new PFUDS();

			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFSPP_MAIN.SelectCommand.Connection = cnn;
				string selectText = daFSPP_MAIN.SelectCommand.CommandText;
				FbParameter[] selectParams = new FbParameter[daFSPP_MAIN.SelectCommand.Parameters.Count];
				daFSPP_MAIN.SelectCommand.Parameters.CopyTo(selectParams, 0);
				// Replaces the shared select text and parameters for this fill. The finally block
				// restores them, so later fills through daFSPP_MAIN, including GetFSPP_MAIN, run
				// unfiltered again.
				daFSPP_MAIN.SelectCommand.CommandText = "SELECT * FROM FSPP_MAIN WHERE CARDCODE = @CARDCODE";
				daFSPP_MAIN.SelectCommand.Parameters.Clear();
				daFSPP_MAIN.SelectCommand.Parameters.AddWithValue("CARDCODE", cardCode);

				try
				{
					daFSPP_MAIN.Fill(ds.FSPP_MAIN);
				}
				finally
				{
					daFSPP_MAIN.SelectCommand.CommandText = selectText;
					daFSPP_MAIN.SelectCommand.Parameters.Clear();
					daFSPP_MAIN.SelectCommand.Parameters.AddRange(selectParams);
				}
			}

			return ds.FSPP_MAIN; 
		}

		/// <summary>
		/// Finds CARD codes by joining FSPP_TAB1 to CARD and matching six TAB1 columns. The join
		/// yields one row per matching detail row, so a card can appear more than once.
		/// </summary>
		public DataTable FindFSPPQuery(int formCode, DateTime perDate, long idORG, string a2, string a3, string a4, string a5, DateTime a6, DateTime a7)
		{
			DataTable dt = new DataTable();

			string query = 
				"SELECT CARD.CODE " + 
				"FROM FSPP_TAB1, CARD " +
				" WHERE FORM = @Form " +
				"AND PERDATE = @PerDate " + 
				"AND IDORG = @IDOrg " +
				"AND FSPP_TAB1.CARDCODE = CARD.CODE " +
				"AND FSPP_TAB1.TAB1_A2 = @A2 " +
				"AND FSPP_TAB1.TAB1_A3 = @A3 " +
				"AND FSPP_TAB1.TAB1_A4 = @A4 " +
				"AND FSPP_TAB1.TAB1_A5 = @A5 " +
				"AND FSPP_TAB1.TAB1_A6 = @A6 " +
				"  AND FSPP_TAB1.TAB1_A7 = @A7 ";
				
			
			FbConnection   conn = DBConnect.NewConnect();
			FbCommand      cmd  = new FbCommand(query, conn);

			cmd.Parameters.AddWithValue("Form",  formCode);
			cmd.Parameters.AddWithValue("PerDate",   perDate);
			cmd.Parameters.AddWithValue("IDOrg",  idORG);
			// Only the inputs are trimmed; stored columns are compared as they are, and a null a2
			// to a5 throws before the query runs.
			cmd.Parameters.AddWithValue("A2",  a2.Trim());
			cmd.Parameters.AddWithValue("A3",  a3.Trim());
			cmd.Parameters.AddWithValue("A4",  a4.Trim());
			cmd.Parameters.AddWithValue("A5",  a5.Trim());
			cmd.Parameters.AddWithValue("A6",  a6);
			cmd.Parameters.AddWithValue("A7",  a7);

			if (conn.State != ConnectionState.Open) conn.Open();
			try
			{
				FbDataReader dr = cmd.ExecuteReader();
				dt.Load(dr);
				dr.Close();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				conn.Dispose();
			}

			return dt;
		}

		/// <summary>
		/// Loads all FYR_ROZ_MAIN rows the adapter's select text returns, with no filter added.
		/// </summary>
		public FYR_ROZ_MAINDataTable GetFyr_Roz_Main()
		{
			PFUDS ds = new PFUDS();
			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFYR_ROZ_MAIN.SelectCommand.Connection = cnn;

				daFYR_ROZ_MAIN.Fill(ds.FYR_ROZ_MAIN);
			}

			return ds.FYR_ROZ_MAIN; 
		}

		/// <summary>
		/// Saves FYR_ROZ_MAIN changes; unlike the other updates it creates the connection before
		/// checking for changes, and the using block disposes it in either case.
		/// </summary>
		public void UpdateFyr_Roz_Main(FYR_ROZ_MAINDataTable dt)
		{
			using(FbConnection cnn = DBConnect.NewConnect())
			{
				daFYR_ROZ_MAIN.DeleteCommand.Connection = cnn;
				daFYR_ROZ_MAIN.InsertCommand.Connection = cnn;
				daFYR_ROZ_MAIN.UpdateCommand.Connection = cnn;

				if(dt.GetChanges() != null)
				{
					DBConnect.UpdatePrepare(cnn, dt, "CODE","GEN_FYR_ROZ_MAIN_ID");
					
					try
					{
						daFYR_ROZ_MAIN.Update(dt);
					}
					catch(FbException e)
					{
						throw new Exception(e.Message);
					}
				}
			}
		}

		/// <summary>
		/// Lists FSPP_SRC rows of one organisation and report year that have no PN yet, treating a
		/// null PN and 0 alike.
		/// </summary>
		public DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(long idorg, int repyear)
		{
			DataTable dt = new DataTable();

			string query = " SELECT s.*  FROM FSPP_SRC s  WHERE ((s.PN is null) or (s.PN = 0))" +
				" AND s.REPYEAR = @REPYEAR " + 
				" AND s.IDORG = @IDOrg ";
			
			
			FbConnection   conn = DBConnect.NewConnect();
			FbCommand      cmd  = new FbCommand(query, conn);

			cmd.Parameters.AddWithValue("REPYEAR",  repyear);
			cmd.Parameters.AddWithValue("IDOrg",  idorg);

			
			try
			{
				FbDataReader dr = cmd.ExecuteReader();
				dt.Load(dr);
				dr.Close();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				conn.Dispose();
			}

			return dt;
		}

		/// <summary>
		/// Sets PN to the given value on the single FSPP_SRC row with this key; a code that matches
		/// no row changes nothing and raises no error.
		/// </summary>
		public void UpdateFSSP_SRCPNByCode(int pachka, long code)
		{
			string query = " UPDATE FSPP_SRC SET FSPP_SRC.PN = @PACHKA " +
				" WHERE FSPP_SRC.CODE = @Code ";

			FbConnection cnn = DBConnect.NewConnect();

			FbCommand cmd  = new FbCommand(query, cnn);

			cmd.Parameters.AddWithValue("PACHKA",  pachka);
			cmd.Parameters.AddWithValue("Code",  code);
			
			
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				cnn.Dispose();
			}

		}

		/// <summary>
		/// Clears PN back to NULL on every FSPP_SRC row of the year and organisation that holds
		/// this value, the reverse of UpdateFSSP_SRCPNByCode for a whole group; rows with PN 0 are
		/// not touched.
		/// </summary>
		public void UpdateFSPP_SRCPNNull(int pachka, int repyear, long idorg)
		{
			string query = " UPDATE FSPP_SRC SET FSPP_SRC.PN = NULL " +
				" WHERE FSPP_SRC.PN = @PACHKA " +
				" AND FSPP_SRC.REPYEAR = @REPYEAR " +
				" AND FSPP_SRC.IDORG = @IDOrg ";

			FbConnection cnn = DBConnect.NewConnect();

			FbCommand cmd  = new FbCommand(query, cnn);

			cmd.Parameters.AddWithValue("PACHKA",  pachka);
			cmd.Parameters.AddWithValue("REPYEAR",  repyear);
			cmd.Parameters.AddWithValue("IDOrg",  idorg);
			
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				cnn.Dispose();
			}

		}

		/// <summary>
		/// Sets PN on one FSPP_MAIN row chosen by its CODE key, taken here as int.
		/// </summary>
		public void UpdateFSSP_MAINPNByCode(int pachka, int docCd)
		{
			string query = " UPDATE FSPP_MAIN SET FSPP_MAIN.PN = @PACHKA " +
				" WHERE FSPP_MAIN.CODE = @Code ";

			FbConnection cnn = DBConnect.NewConnect();

			FbCommand cmd  = new FbCommand(query, cnn);

			cmd.Parameters.AddWithValue("PACHKA",  pachka);
			cmd.Parameters.AddWithValue("Code",  docCd);
			
			
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				cnn.Dispose();
			}
		}

		/// <summary>
		/// Sets PN on every FINDANI row of the card, since the filter is CARDCODE rather than the
		/// row key.
		/// </summary>
		public void UpdateFINDANIPNByCode(int pachka, long cardcode)
		{
			string query = " UPDATE FINDANI SET FINDANI.PN = @PACHKA " +
				" WHERE FINDANI.CARDCODE = @CardCode ";

			FbConnection cnn = DBConnect.NewConnect();

			FbCommand cmd  = new FbCommand(query, cnn);

			cmd.Parameters.AddWithValue("PACHKA",  pachka);
			cmd.Parameters.AddWithValue("CardCode",  cardcode);
			
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (FbException e)
			{
				throw new Exception(e.Message);			
			}
			finally
			{	
				cmd.Dispose();
				cnn.Dispose();
			}
		}
	}
}
