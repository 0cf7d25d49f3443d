using System;
using System.Data;
using Devart.Data.Oracle;
using ZvitData;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Работа с данными отчетности (TELDANEX).
    /// </summary>
    public partial class TELDANEXDataMgr : System.Windows.Forms.UserControl, ZvitServerData.IPFUData
    {
        #region UserCode

        ///<summary>
        ///Выбирает суммы за год по месяцам и кварталам
        ///</summary>
        public DataTable GetResultByYear(int pertype, long idorg, int year)
        {
            // The table is filled straight from the reader, so its columns follow the SELECT list:
            // CODE, NAME and A to E.
            DataTable dt = new DataTable();
            // The query is seventeen UNION ALL branches. Months 1 to 12 carry CODE 1 to 12, and
            // each sums A{m}, B{m}, C{m} and D{m} over FINDANI rows joined to CARD for the given
            // PerType and IDOrg. The constant rows CODE 21 to 24, read from DUAL, carry all zeros
            // and follow months 3, 6, 9 and 12. CODE 13 sums the A13 to D13 columns. Column E sums
            // N13 in every data branch. The inner NVL counts null cells as 0, and the outer NVL
            // turns an empty join into 0 rather than null. For example, April values A4 = 100,
            // null and 50 give A = 150.
            string cmdtxt = @" " + 
                @"SELECT  1 as CODE, " +
                @"CAST('Січень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A1,0)),0) AS A, " +
                @"NVL(SUM(NVL(B1,0)),0) AS B, " +
                @"NVL(SUM(NVL(C1,0)),0) AS C, " +
                @"NVL(SUM(NVL(D1,0)),0) AS D, " +
 				@"NVL(SUM(NVL(N13,0)),0) AS E " + 
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"      FINDANI.CARDCODE = C.CODE AND " +
                @"      C.IDORG = :IDOrg /*AND_FILTER*/ " + 
                @"UNION ALL " +
                @"SELECT  2 as CODE, " +
                @"CAST('Лютий' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A2,0)),0) AS A, " +
                @"NVL(SUM(NVL(B2,0)),0) AS B, " +
                @"NVL(SUM(NVL(C2,0)),0) AS C, " +
                @"NVL(SUM(NVL(D2,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " + 
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " + 
                @"/*AND_FILTER*/ " + 
                @"UNION ALL " +
                @"SELECT  3 as CODE, " + 
                @"CAST('Березень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A3,0)),0) AS A, " +
                @"NVL(SUM(NVL(B3,0)),0) AS B, " +
                @"NVL(SUM(NVL(C3,0)),0) AS C, " +
                @"NVL(SUM(NVL(D3,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " + 
                @"/*AND_FILTER*/ " + 
                @"UNION ALL " +
                @"SELECT 21 as CODE, " + 
                @"CAST('I квартал' AS VARCHAR(20)) as NAME, " +
                @"0 AS A, " +
                @"0 AS B, " +
                @"0 AS C, " +
                @"0 AS D, " +
				@"0 AS E " +
                @"from DUAL " +
                @"UNION ALL " +
                @"SELECT  4 as CODE, " +
                @"CAST('Квітень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A4,0)),0) AS A, " +
                @"NVL(SUM(NVL(B4,0)),0) AS B, " +
                @"NVL(SUM(NVL(C4,0)),0) AS C, " +
                @"NVL(SUM(NVL(D4,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " + 
                @"from FINDANI, Card C " +
                @"where C.PerType = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " + 
                @"UNION ALL " +
                @"SELECT  5 as CODE, " +
                @"CAST('Травень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A5,0)),0) AS A, " +
                @"NVL(SUM(NVL(B5,0)),0) AS B, " +
                @"NVL(SUM(NVL(C5,0)),0) AS C, " +
                @"NVL(SUM(NVL(D5,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " + 
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT  6 as CODE, " +
                @"CAST('Червень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A6,0)),0) AS A, " +
                @"NVL(SUM(NVL(B6,0)),0) AS B, " +
                @"NVL(SUM(NVL(C6,0)),0) AS C, " +
                @"NVL(SUM(NVL(D6,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.Code AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT 22 as CODE, " + 
                @"CAST('II квартал' AS VARCHAR(20)) as NAME, " +
                @"0 AS A, " +
                @"0 AS B, " +
                @"0 AS C, " +
                @"0 AS D, " +
				@"0 AS E " +
                @"from DUAL " +
                @"UNION ALL " +
                @"SELECT  7 as CODE, " +
                @"CAST('Липень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A7,0)),0) AS A, " +
                @"NVL(SUM(NVL(B7,0)),0) AS B, " +
                @"NVL(SUM(NVL(C7,0)),0) AS C, " +
                @"NVL(SUM(NVL(D7,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT  8 as CODE, " +
                @"CAST('Серпень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A8,0)),0) AS A, " +
                @"NVL(SUM(NVL(B8,0)),0) AS B, " +
                @"NVL(SUM(NVL(C8,0)),0) AS C, " +
                @"NVL(SUM(NVL(D8,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT  9 as CODE, " +
                @"CAST('Вересень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A9,0)),0) AS A, " +
                @"NVL(SUM(NVL(B9,0)),0) AS B, " +
                @"NVL(SUM(NVL(C9,0)),0) AS C, " +
                @"NVL(SUM(NVL(D9,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT 23 as CODE, " +
                @"CAST('III квартал' AS VARCHAR(20)) as NAME, " +
                @"0 AS A, " +
                @"0 AS B, " +
                @"0 AS C, " +
                @"0 AS D, " +
				@"0 AS E " +
                @"from DUAL " +
                @"UNION ALL " +
                @"SELECT  10 as CODE, " +
                @"CAST('Жовтень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A10,0)),0) AS A, " +
                @"NVL(SUM(NVL(B10,0)),0) AS B, " +
                @"NVL(SUM(NVL(C10,0)),0) AS C, " +
                @"NVL(SUM(NVL(D10,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
				@"      FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT 11 as CODE, " +
                @"CAST('Листопад' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A11,0)),0) AS A, " +
                @"NVL(SUM(NVL(B11,0)),0) AS B, " +
                @"NVL(SUM(NVL(C11,0)),0) AS C, " +
                @"NVL(SUM(NVL(D11,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT 12 as CODE, " +
                @"CAST('Грудень' AS VARCHAR(20)) as NAME, " +
                @"NVL(SUM(NVL(A12,0)),0) AS A, " +
                @"NVL(SUM(NVL(B12,0)),0) AS B, " +
                @"NVL(SUM(NVL(C12,0)),0) AS C, " +
                @"NVL(SUM(NVL(D12,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ " +
                @"UNION ALL " +
                @"SELECT 24 as CODE, " +
                @"CAST('IV квартал' AS VARCHAR(20)) as NAME, " +
                @"0 AS A, " +
                @"0 AS B, " +
                @"0 AS C, " +
                @"0 AS D, " +
				@"0 AS E " +
                @"from DUAL " +
                @"UNION ALL " +
                @"SELECT 13 as CODE, " +
				@"CAST('Всього' AS VARCHAR(20)) as NAME, " +
				@"NVL(SUM(NVL(A13,0)),0) AS A, " +
                @"NVL(SUM(NVL(B13,0)),0) AS B, " +
                @"NVL(SUM(NVL(C13,0)),0) AS C, " +
                @"NVL(SUM(NVL(D13,0)),0) AS D, " +
				@"NVL(SUM(NVL(N13,0)),0) AS E " +
                @"from FINDANI, CARD C " +
                @"where C.PERTYPE = :PerType AND " +
                @"FINDANI.CARDCODE = C.CODE AND " +
                @"C.IDORG = :IDOrg " +
                @"/*AND_FILTER*/ ";
            
            
            // The connection lives only for this call and is closed when the using block ends,
            // after the reader has been loaded.
            using (OracleConnection cn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand(cmdtxt, cn);
                cmd.Parameters.AddWithValue("PerType", pertype);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
                // The year condition is added only for years after 1900. With year = 0, rows of
                // every REP_NYEAR are summed together. The pYear parameter is added before
                // InsertFilters receives the condition that refers to it.
                if (year > 1900)
                {
                    cmd.Parameters.AddWithValue("pYear", year);
                    SQLTools.InsertFilters(cmd, "FINDANI.REP_NYEAR = :pYear");
                 }

                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    // OverwriteChanges loads the rows as unchanged, so a later change check on
                    // this table sees no pending edits.
                    dt.Load(reader, LoadOption.OverwriteChanges);
                    reader.Close();
                    // Columns loaded from a reader may come back read-only, for example the
                    // computed NVL/SUM columns here. Clearing the flag lets callers write into the
                    // table, such as filling the zero quarter rows.
                    foreach (DataColumn column in dt.Columns)
                    {
                        column.ReadOnly = false;
                    }
                    return dt;
                }
                catch (OracleException ex)
                {
                    // Only the message survives the rethrow; the OracleException type and its
                    // error code are not passed on to callers.
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Выбирает суммы за месяц по сотрудникам
        /// </summary>
        public DataTable GetResultByPerson(int pertype, DateTime perdate, long idorg, int month)
        {
            // The result has KPU_INN, the full name as PIB, and A to D for the chosen month, one
            // row per matching FINDANI row.
            DataTable dt = new DataTable();
            // The month number is put into the column names as text, so month 3 reads A3 to D3 and
            // month 13 reads A13 to D13. Only cards with FORM 946 or 3312 are included. PIB joins
            // the three KPU name columns with single spaces.
            string cmdtxt = @" " +
                @"SELECT  FINDANI.KPU_INN, " +
                @" FINDANI.KPU_FAM || ' ' || FINDANI.KPU_IMJ || ' ' || FINDANI.KPU_OTC as PIB, " +
                @"NVL(FINDANI.A" + month.ToString() + ", 0) as A, " +
                @" NVL(FINDANI.B" + month.ToString() + ", 0) as B, " +
                @" NVL(FINDANI.C" + month.ToString() + ", 0) as C, " +
                @" NVL(FINDANI.D" + month.ToString() + ", 0) as D " +
                @" FROM FINDANI " +
                @" INNER JOIN CARD ON CARD.CODE = FINDANI.CARDCODE " +
                @" WHERE CARD.IDORG = :IDORG " +
                @" AND ( CARD.""FORM"" = 946" +
                @" or CARD.""FORM"" = 3312" + " )" +
                @" AND CARD.PERTYPE = :PerType " +
                @" /*AND_FILTER*/ ";

            using (OracleConnection cn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand(cmdtxt, cn);
                cmd.Parameters.AddWithValue("PerType", pertype);
                // The period filter is applied only for dates after 1 January 1900. Passing
                // default(DateTime) therefore returns rows for every CARD.PERDATE.
                if (perdate > new DateTime(1900, 1, 1))
                {
                    cmd.Parameters.AddWithValue("PerDate", perdate);
                    SQLTools.InsertFilters(cmd, "CARD.PERDATE = :PerDate");
                }
                // IDORG is bound in every case, because the WHERE clause always refers to :IDORG.
                cmd.Parameters.AddWithValue("IDORG", idorg);

                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader, LoadOption.OverwriteChanges);
                    reader.Close();
                    return dt;
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }
        
        /// <summary>
        /// Выбирает строки FFPEN5_MAIN по коду карточки
        /// </summary>
        public ZvitData.PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode)
        {
			// A new typed dataset is created on each call, and only its FFPEN5_MAIN table is
			// filled and returned.
			ZvitData.PFUDS ds = new ZvitData.PFUDS();
            using (OracleConnection cn = DBConnect.NewConnect(null))
            {
                // The designer adapter daFFPEN5_MAIN is instance state. Its select command is
                // pointed at this call's connection and its text is extended for this one query.
                this.daFFPEN5_MAIN.SelectCommand.Connection = cn;
                string baseText = this.daFFPEN5_MAIN.SelectCommand.CommandText;
                // The WHERE clause is appended to the stored base text, so the base text has to be
                // restored before the next call. Otherwise a second call would append the clause
                // twice.
                this.daFFPEN5_MAIN.SelectCommand.CommandText += " WHERE CARDCODE = :CARDCODE";
                this.daFFPEN5_MAIN.SelectCommand.Parameters.AddWithValue("CARDCODE", cardcode);
                try
                {
                    this.daFFPEN5_MAIN.Fill(ds.FFPEN5_MAIN);
                }
                finally
                {
                    // The finally block restores the text and removes the CARDCODE parameter even
                    // when Fill throws, so the next call starts from the same base command.
                    this.daFFPEN5_MAIN.SelectCommand.CommandText = baseText;
                    this.daFFPEN5_MAIN.SelectCommand.Parameters.RemoveAt("CARDCODE");
                }
            }
            return ds.FFPEN5_MAIN;
        }

        /// <summary>
        /// Удаляет документы пачки за период
        /// </summary>
        public void DeleteYrlDoc(long idorg, int pertype, DateTime perdate, int pachka)
        {
            // The table collects every card of the batch together with its form id, and drives
            // both the cleanup by form and the final deletes.
            DataTable dt = new DataTable();
            // The query selects cards of the organisation, period type and period date whose
            // FYR_ROZ_MAIN row has NUM_REG equal to the batch number pachka.
            string cmdtxt = @" " +
				@" select  c.CODE, frm.IDFORM from CARD c " +
                @" inner join FYR_ROZ_MAIN frm on frm.CARDCODE = c.CODE " +
				@" where " +
                @"   IDORG = :IDOrg and " +
                @"   PERTYPE = :PerType and " + 
                @"   PerDate = :PerDate and " +
                @"   frm.NUM_REG = :PN";

			using (OracleConnection cn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand(cmdtxt, cn);
                cmd.Parameters.AddWithValue("IDOrg", idorg);
				cmd.Parameters.AddWithValue("PerType", pertype);
				cmd.Parameters.AddWithValue("PerDate", perdate);
                cmd.Parameters.AddWithValue("PN", pachka);

                OracleDataReader reader = null;
                try
                {
                    reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                }
                catch (OracleException ex)
                {
                 	throw new Exception(ex.Message);
                }
				// The command is disposed only when the read succeeds; on an OracleException
				// control leaves through the rethrow.
				cmd.Dispose();
            }

            // The list builds a comma-separated set of card codes for the IN clauses below. Codes
            // 10 and 12, for example, become "10,12". Each code goes through Convert.ToInt64, so
            // the list holds only digits, signs and commas.
            System.Text.StringBuilder lst = new System.Text.StringBuilder();
            if (dt.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    if (lst.Length > 0) lst.Append(",");
                    lst.Append(Convert.ToInt64(row["CODE"]).ToString());
                    // A row with a null IDFORM still adds its code to the list but skips every
                    // case below. The switch runs once per row, so two cards with the same form id
                    // run that form's cleanup twice with the same arguments.
                    if (row["IDFORM"] != System.DBNull.Value)
                    switch (Convert.ToInt32(row["IDFORM"]))
                    {
                        case 899:
                            // нужно обновить та5 в соответствии с таблицей FSPP_SRCP, т.к. FSPP_SRCP содержит роспись для кодов уникальных до всех пачек
                            // и когда мы удаляем спешел автоматически падают ссылки на коды в таблице FSPP_SRCP
                            UpdateFSPP_SRCPNNull(pachka, perdate.Year, idorg);
							// For each FSPP_MAIN card of the batch, the main row, the tab1 rows
							// and then the document through RepDataMgr are deleted. This runs
							// after the FSPP_SRCP update above.
							DataTable fsppDt = GetFSPP_MAIN(idorg, pertype, perdate, pachka);
							foreach (DataRow row1 in fsppDt.Rows)
							{
							    RepDataMgr repDataMgr = new RepDataMgr();
                                DeleteFspp_mainByCardCode(Convert.ToInt64(row1["CARDCODE"]));
								DeleteFspp_tab1ByCardCode(Convert.ToInt64(row1["CARDCODE"]));
								repDataMgr.DeleteDocument(Convert.ToInt64(row1["CARDCODE"]));
							}
							fsppDt.Dispose();
                            break;

                        case 946:
                        case 3312:
                        case 3660:
                            // For forms 946, 3312 and 3660, FINDANI is updated for this batch and
                            // no form rows are deleted here.
                            UpdateFINDANIWhenRemovePN(idorg, pertype, perdate, pachka);
                            break;

                        case 947:
                            RepDataMgr rdmc = new RepDataMgr();
                            PersonSprDataMgr psdmc = new PersonSprDataMgr();
							// For each FPEN5_TAB1 row of the batch, the person record for its
							// KPU_INN is first updated with 0. Then the FFPEN5 tab1 rows, the main
							// row and the document are deleted, in that order.
							DataTable dt947 = GetFPEN5_TAB1(idorg, pertype, perdate, pachka);
							foreach (DataRow row1 in dt947.Rows)
							{
								psdmc.UpdatePhysPersonsSPFU(idorg, row1["KPU_INN"].ToString(), 0);
							    DeleteFFPEN5_tab1ByCardCode(Convert.ToInt64(row1["CARDCODE"]));
								DeleteFFPEN5_mainByCardCode(Convert.ToInt64(row1["CARDCODE"]));
								rdmc.DeleteDocument(Convert.ToInt64(row1["CARDCODE"]));
							}
							dt947.Dispose();
							psdmc.Dispose();
                            break;

						case 948:
							// For form 948, only UpdateFPEN6_MAIN runs for the batch.
							UpdateFPEN6_MAIN(idorg, pertype, perdate, pachka);
							break;
					}
                }
            }
            // The final deletes run only when at least one card was found, so an empty batch
            // issues no DELETE with an empty IN list.
            if (lst.Length > 0)
            {
                using (OracleConnection cn = DBConnect.NewConnect(null))
                {
                    OracleCommand cmd = new OracleCommand();
                    cmd.CommandText = @"delete from FYR_ROZ_MAIN WHERE CARDCODE in (" + lst.ToString() + ")";
                    cmd.Connection = cn;
                    OracleCommand cmd2 = new OracleCommand();
                    cmd2.CommandText = @"delete from CARD WHERE CODE in (" + lst.ToString() + ")";
                    cmd2.Connection = cn;
                    try
                    {
                        // CARD rows are deleted before the FYR_ROZ_MAIN rows. If the first
                        // statement throws, the second never runs. No transaction is opened here,
                        // so the cleanup done above by form stays in place.
                        cmd2.ExecuteNonQuery();
                        cmd.ExecuteNonQuery();
						cmd2.Dispose();
						cmd.Dispose();
                    }
                    catch (OracleException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
        }

		/// <summary>
		/// апдейтит размер файла документу (незаполненные пачки)
		/// </summary>
		public void UpdatePackageFileSizeByCardcode(long cardcode, long size)
		{
			// N4 receives the size for every FYR_ROZ_MAIN row of the card; when no row matches,
			// the statement changes nothing and raises no error.
			string cmdtext = "UPDATE FYR_ROZ_MAIN SET N4 = :sz WHERE CARDCODE = :cardcode";
			using (OracleConnection cn = DBConnect.NewConnect(null))
			{
				OracleCommand cmd = new OracleCommand(cmdtext, cn);
				cmd.Parameters.AddWithValue("cardcode", cardcode);
				cmd.Parameters.AddWithValue("sz", size);
				try
				{
					cmd.ExecuteNonQuery();
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
        }
		
		/// <summary>
		/// апдейтит FILENAME
		/// </summary>
		public void UpdatePackageFileNamebyFormdate(string formdate, string filename)
		{
			// Every FYR_ROZ_MAIN row whose FORMDATE equals the given string gets the same file
			// name. FORMDATE is compared with a string parameter, not a DateTime.
			string cmdtext = "UPDATE FYR_ROZ_MAIN SET FILENAME = :filename WHERE FORMDATE = :formdate";
			using (OracleConnection cn = DBConnect.NewConnect(null))
			{
				OracleCommand cmd = new OracleCommand(cmdtext, cn);
				cmd.Parameters.AddWithValue("filename", filename);
                cmd.Parameters.AddWithValue("formdate", formdate);
                try
				{
					cmd.ExecuteNonQuery();
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}

		/// <summary>
		/// Выбирает KVT персонифікації за файлом
		/// </summary>
		public DataTable GetKvtPersonification(string filename)
		{
			// The table holds CODE, OPERTYPE and OPERDATE of the journal operations recorded for
			// the file.
			DataTable dt = new DataTable();
			// Only journal rows with OPERTYPE 6, 7 or 8 are returned; an unknown file name gives
			// an empty table.
			string cmdtxt = @" " +
				@" select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE " +
				@" from CARDJOURNALOPER " +
				@" where CARDJOURNALOPER.FILENAME = :filename " + 
				@" and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";

			using (OracleConnection cn = DBConnect.NewConnect(null))
			{
				OracleCommand cmd = new OracleCommand(cmdtxt, cn);
				cmd.Parameters.AddWithValue("filename", filename);

				try
				{
					OracleDataReader reader = cmd.ExecuteReader();
					dt.Load(reader);
					reader.Close();
					return dt;
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}

        /// <summary>
        /// Выбирает KVT персонифікації за кодом документу
        /// </summary>
        public DataTable GetKvtPersonification(long cardCode)
        {
            // This overload runs the same selection as the file-name version but matches on
            // CARDCODE, so both return the same three columns.
            DataTable dt = new DataTable();
            string cmdtxt = @" " +
                @" select CARDJOURNALOPER.CODE, CARDJOURNALOPER.OPERTYPE, CARDJOURNALOPER.OPERDATE " +
                @" from CARDJOURNALOPER " +
                @" where CARDJOURNALOPER.CARDCODE = :CD " +
                @" and CARDJOURNALOPER.OPERTYPE in (6, 7, 8)";

            // The card code is bound as :CD; a card with no matching journal rows gives an empty
            // table, not an exception.
            using (OracleConnection cn = DBConnect.NewConnect(null))
            {
                OracleCommand cmd = new OracleCommand(cmdtxt, cn);
                cmd.Parameters.AddWithValue("CD", cardCode);

                try
                {
                    OracleDataReader reader = cmd.ExecuteReader();
                    dt.Load(reader);
                    reader.Close();
                    return dt;
                }
                catch (OracleException ex)
                {
                    throw new Exception(ex.Message);
                }
            }
        }

		/// <summary>
		/// Удаляет отчет из FFPEN6_MAIN по коду карточки
		/// </summary>
		public void DeleteFFPEN6_mainByCardCode(long cardcode)
		{
			// FFPEN6_MAIN is deleted only when the card has no FFPEN6_TAB1 rows. The same
			// :CardCode name appears twice but is bound once by name. A card that still has tab1
			// rows keeps both its main row and its CARD row.
			string cmdtxt = @" DELETE FROM FFPEN6_MAIN WHERE (FFPEN6_MAIN.CARDCODE = :CardCode) " +
						"AND NOT EXISTS (SELECT 1 FROM FFPEN6_TAB1 WHERE FFPEN6_TAB1.CARDCODE = :CardCode)";

			using (OracleConnection cn = DBConnect.NewConnect(null))
			{
				OracleCommand cmd = new OracleCommand(cmdtxt, cn);
				cmd.Parameters.AddWithValue("CardCode", cardcode);
				try
				{
					// The return value r counts the deleted main rows. The CARD row is removed
					// only when r > 0, so the card is never orphaned from a main row that
					// survived.
					int r = cmd.ExecuteNonQuery();
					if (r > 0)
					{
						// The command and its bound CardCode parameter are reused; only the text
						// changes, so the second statement sees the same card code.
						cmd.CommandText = "DELETE FROM CARD WHERE CODE = :CardCode";
						cmd.ExecuteNonQuery();
					}
				}
				catch (OracleException ex)
				{
					throw new Exception(ex.Message);
				}
			}
		}

        #endregion UserCode

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, before the
            // base UserControl releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Component Designer generated code
    }
}
