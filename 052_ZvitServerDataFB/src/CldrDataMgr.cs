/*
 * Serves calendar data from a Firebird database: holiday records, the report calendar and
 * generated filing dates. A single shared instance is created when the class is first used, and
 * GetCldrDataMgr returns it. Each method opens its own connection through DBConnect, attaches it
 * to a designer-built adapter or an ad hoc command, and disposes it before returning.
 * AutoCalculateCalendar builds the current year's CALFORMS rows from last year's rows. It does
 * this by combining GetFreeDays, which merges weekends with FRDAY = 1 holidays from
 * GetFreeHolidays, with GetWorkingDayFwd, which moves a date forward past free days.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataFB
{
    [System.ComponentModel.ToolboxItem(false), System.ComponentModel.DesignTimeVisible(false)]
    public class CldrDataMgr : ZvitServerData.DisposeBaseControl, ICldrData
    {
        /// <summary>
        /// Holds the instance the static constructor creates; it is set before any static or
        /// instance member of the class can run.
        /// </summary>
        static CldrDataMgr cdm = null;

        /// <summary>
        /// Повернути глобальний CldrDataMgr.
        /// </summary>
        public static CldrDataMgr GetCldrDataMgr
        {
            get { return cdm; }
        }

        /// <summary>
        /// Designer container released in Dispose; the adapters and commands below are created in
        /// InitializeComponent and kept for the object's lifetime, with a fresh connection assigned
        /// on every call.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private FirebirdSql.Data.FirebirdClient.FbDataAdapter daCALDATA;
		private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectCALDATA;
		private FbDataAdapter daGetHolidays;
		private FbCommand cmdSelectGetHolidays;
        private FirebirdSql.Data.FirebirdClient.FbDataAdapter daCALHOLIDAY;
        private FirebirdSql.Data.FirebirdClient.FbCommand cmdDeleteCALHOLIDAY;
        private FirebirdSql.Data.FirebirdClient.FbCommand cmdInsertCALHOLIDAY;
        private FirebirdSql.Data.FirebirdClient.FbCommand cmdSelectCALHOLIDAY;
        private FirebirdSql.Data.FirebirdClient.FbCommand cmdUpdateCALHOLIDAY;

        /// <summary>
        /// Статичний конструктор.
        /// Створюється один раз при першому зверненні до цього класу.
        /// Призначений для створення єдиного глобального об'єкту.
        /// </summary>
        static CldrDataMgr()
        {
            // The public constructor stays available, so other instances can still be built
            // besides this one.
            cdm = new CldrDataMgr();            
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public CldrDataMgr():base()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Loads every CALHOLIDAY row into a new CldrDS and returns that typed table; the
		/// connection is closed when the using block ends.
		/// </summary>
		public ZvitData.CldrDS.CALHOLIDAYDataTable GetCalHoliday()
		{
			ZvitData.CldrDS cldr = new ZvitData.CldrDS();

			using (FbConnection conn = DBConnect.NewConnect())
			{
                daCALHOLIDAY.SelectCommand.Connection = conn;
				daCALHOLIDAY.Fill(cldr.CALHOLIDAY);
            }
			return cldr.CALHOLIDAY;
		}
		public void UpdateCalHoliday(System.Data.DataTable drs)
		{
			// All three change commands need the connection, because the adapter picks Insert,
			// Update or Delete per row according to its RowState.
			using (FbConnection conn = DBConnect.NewConnect())
			{
                daCALHOLIDAY.UpdateCommand.Connection = conn;
                daCALHOLIDAY.InsertCommand.Connection = conn;
                daCALHOLIDAY.DeleteCommand.Connection = conn;
                // Called on the same connection with the key column and generator names, before
                // the adapter applies the row changes.
                DBConnect.UpdatePrepare(conn, drs, "CODE", "GEN_CALHOLIDAY_ID");
                daCALHOLIDAY.Update(drs);
			}
		}

        public void UpdateCalendarByFormCode()
        {
        }

        /// <summary>
        /// Только для ежегодного автомат-го гененрирования календаря.
        /// </summary>
        public void AutoCalculateCalendar(int currYear)
        {
             // Picks last year's rows whose form has no end date, or whose end date is at least
             // 365 days after PDATE, so forms that expire within the next year are not copied.
             string sql = " select c.* from CALFORMS c "
             + " left join FORM f on f.code = c.form "
             + " where extract(YEAR from c.PDATE) = @year and "
             + " COALESCE(f.dateend, '01.01.2222') >= c.pdate + 365 ";

            DataTable dt = new DataTable();
            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(sql, conn))
                {
                    // The query reads the previous year, while the delete below clears the current
                    // year.
                    cmd.Parameters.AddWithValue("year", currYear - 1);
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException ex)
                    {
                        // Rewraps the error as a plain Exception that keeps only the message.
                        throw new Exception(ex.Message);
                    }
                }
            }

            // Free days span the previous, current and next year, so shifted dates near year ends
            // still find neighbouring weekends and holidays.
            List<DateTime> fdays = GetFreeDays(new DateTime(currYear - 1, 1, 1), new DateTime(currYear + 1, 12, 31));

     
                     using (FbConnection conn = DBConnect.NewConnect())
                    {
                        FbTransaction tr = null;
                        FbCommand cmdu = null;
                        try
                        {
                            // The delete and all inserts share one transaction, so the current
                            // year is either fully replaced or left as it was.
                            tr = conn.BeginTransaction();
                            // Удалить старые дату
                            cmdu = new FbCommand("DELETE FROM CALFORMS "
                            + " WHERE EXTRACT(YEAR from PDATE) = @year");
                            cmdu.Transaction = tr;
                            cmdu.Connection = conn;
                            cmdu.Parameters.AddWithValue("year", currYear);
                            cmdu.ExecuteNonQuery();
                            // The same command object is reused for the insert, so the delete
                            // parameter is removed first.
                            cmdu.Parameters.RemoveAt("year");


                            cmdu.CommandText = "INSERT INTO CALFORMS (TYPE, PTYPE, PDATE, SDATE, STATUS, FORM, BDATE, IDTASK) "
                               + " VALUES(@TYPE, @PTYPE, @PDATE, @SDATE, @STATUS, @FORM, @BDATE, @IDTASK)";
                            cmdu.Parameters.Add("PTYPE", FbDbType.Integer);
                            cmdu.Parameters.Add("IDTASK", FbDbType.Integer);
                            
                            cmdu.Parameters.AddWithValue("TYPE", 0);
                            cmdu.Parameters.Add("FORM", FbDbType.Integer);
                            cmdu.Parameters.Add("PDATE", FbDbType.Date);
                            cmdu.Parameters.Add("SDATE", FbDbType.Date);
                            cmdu.Parameters.Add("BDATE", FbDbType.Date);
                            cmdu.Parameters.AddWithValue("STATUS", 0);
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Source rows without PTYPE are skipped and get no copy in the new
                                // year.
                                if (dr["PTYPE"] != DBNull.Value)
                                {
                                    cmdu.Parameters["PTYPE"].Value = dr["PTYPE"];
                                    cmdu.Parameters["FORM"].Value = dr["FORM"];
                                    cmdu.Parameters["IDTASK"].Value = dr["IDTASK"];

                                    // AddYears(1) keeps month and day; a 29 February becomes 28
                                    // February in a non-leap year. PDATE is not moved to a working
                                    // day, unlike SDATE and BDATE.
                                    DateTime pdt = Convert.ToDateTime(dr["PDATE"]).AddYears(1);
                                    DateTime sdt = Convert.ToDateTime(dr["SDATE"]).AddYears(1);
                                    DateTime bdt;
                                    if (dr["BDATE"] == DBNull.Value)
                                    {
                                        // Without BDATE, the shifted PDATE is used and then moved
                                        // off free days like SDATE.
                                        bdt = pdt;
                                    }
                                    else
                                    {
                                        bdt = Convert.ToDateTime(dr["BDATE"]).AddYears(1);
                                    }
                                    //Если сдача или прием пришлись на нерабочий день, их переностим на рабочий день
                                    sdt = GetWorkingDayFwd(fdays, sdt);
                                    bdt = GetWorkingDayFwd(fdays, bdt);
                                   
                                    cmdu.Parameters["PDATE"].Value = pdt;
                                    cmdu.Parameters["SDATE"].Value = sdt;
                                    cmdu.Parameters["BDATE"].Value = bdt;
                                    cmdu.Parameters["PTYPE"].Value = dr["PTYPE"];
                                    cmdu.ExecuteNonQuery();
                                }
                            }
                            // Commit runs only after every row has been inserted; on an
                            // FbException the catch rolls back and rethrows with the original
                            // stack.
                            tr.Commit();
                        }
                        catch (FbException)
                        {
                            if (tr != null)
                            {
                                tr.Rollback();
                            }
                            throw;
                        }
                        finally
                        {
                            // Runs on success and failure alike; the connection itself is closed
                            // by the using block.
                            if (cmdu != null) { cmdu.Dispose(); }
                            if (tr != null) { tr.Dispose(); }
                        }
                    }
          
        }

        /// <summary>
        /// Получить ближайший влево рабочий день для заданной даты
        /// </summary>
        public DateTime GetWorkingDay(List<DateTime> freeDays, DateTime sdt)
        {
            // freeDays must be sorted ascending, as GetFreeDays returns it. From the matching
            // entry the loop walks left while the previous entry is exactly one day earlier, then
            // returns the day before that run. Example: free days Sat 6 and Sun 7, sdt = Sun 7,
            // gives Fri 5. At index 0 the entry is compared with itself, which stops the loop.
            if (freeDays.Contains(sdt))
            {
                int idx = freeDays.IndexOf(sdt);
                if (idx > -1)
                {
                    while (freeDays[idx].AddDays(-1) == freeDays[idx == 0 ? idx : idx - 1])
                        idx--;
                }
                sdt = freeDays[idx].AddDays(-1);
            }
            return sdt;
        }
        /// <summary>
        /// Получить ближайший вправо рабочий день для заданной даты
        /// </summary>
        public DateTime GetWorkingDayFwd(List<DateTime> freeDays, DateTime sdt)
        {
            // Mirror of GetWorkingDay to the right. Example: free days Sat 6, Sun 7, Sun 14, sdt =
            // Sat 6: 7 follows 6, so idx moves to 7; 14 does not follow 7, so Mon 8 is returned.
            // At the last index the entry is compared with itself, which ends the loop. A date not
            // in the list is returned unchanged.
            if (freeDays.Contains(sdt))
            {
                int idx = freeDays.IndexOf(sdt);
                if (idx > -1)
                {
                    while (freeDays[idx].AddDays(1) == freeDays[idx == freeDays.Count - 1 ? idx : idx + 1])
                        idx++;
                }
                sdt = freeDays[idx].AddDays(1);
            }
            return sdt;
        }

        /// <summary>
        /// Получить календарь
        /// </summary>
        public DataTable GetHolidays(DateTime dbeg, DateTime dend)
        {
            DataTable dtr = new DataTable();

			using (FbConnection conn = DBConnect.NewConnect())
			{
                // The designer command's SQL comes from resources; only its connection and the
                // dbeg and dend values are set here.
                daGetHolidays.SelectCommand.Connection = conn;
				daGetHolidays.SelectCommand.Parameters["dbeg"].Value = dbeg;
                daGetHolidays.SelectCommand.Parameters["dend"].Value = dend;
                daGetHolidays.Fill(dtr);
            }

			return dtr;
        }

        /// <summary>
        /// Получить все свободные дни для заданного диапазона дат + сб + вс
        /// </summary>
        public List<DateTime> GetFreeDays(DateTime dbeg,  DateTime dend)
        {
            List<DateTime> sortHolid = new List<DateTime>();
            // Every Saturday and Sunday from dbeg to dend inclusive, in date order.
            for (DateTime dt = dbeg; dt <= dend; dt = dt.AddDays(1))
            {
                if ((dt.DayOfWeek == DayOfWeek.Sunday) || (dt.DayOfWeek == DayOfWeek.Saturday))
                {
                    sortHolid.Add(dt);
                }
            }

            foreach (DataRow dr in GetFreeHolidays(dbeg, dend).Rows)
            {
                List<DateTime> dayList = new List<DateTime>();
                // A holiday with DEND spans DBEG to DEND inclusive; without DEND it is the single
                // day DBEG.
                if (dr["DEND"] != DBNull.Value)
                {
                    for (DateTime dt = Convert.ToDateTime(dr["DBEG"]); dt <= Convert.ToDateTime(dr["DEND"]); dt = dt.AddDays(1))
                    {
                        dayList.Add(dt);
                    }
                }
                else
                {
                    dayList.Add(Convert.ToDateTime(dr["DBEG"]));
                }

                foreach (DateTime dt in dayList)
                {
                    // If any day of the holiday already is free (a weekend or an earlier holiday),
                    // one extra free day is added after the span. That is the span end plus two
                    // when the span ends on Saturday, otherwise plus one. Example: a holiday on
                    // Sunday adds Monday; a holiday on Saturday adds Monday, not Sunday. The extra
                    // day can fall after dend.
                    if (sortHolid.Contains(dt))
                    {
                        if (dayList[dayList.Count - 1].DayOfWeek == DayOfWeek.Saturday)
                        {
                            sortHolid.Add(dayList[dayList.Count - 1].AddDays(2));
                            break;
                        }
                        else
                        {
                            sortHolid.Add(dayList[dayList.Count - 1].AddDays(1));
                            break;
                        }
                    }
                }

                // Adds the holiday's own days that are not in the list yet.
                foreach (DateTime dt in dayList)
                {
                    if (!sortHolid.Contains(dt))
                        sortHolid.Add(dt);
                }        
            }
            // The sort makes the list usable by GetWorkingDay and GetWorkingDayFwd, which rely on
            // neighbouring entries being consecutive dates.
            sortHolid.Sort();
            return sortHolid;
        }

        /// <summary>
        /// Получить все свободные праздничные дни для заданного диапазона дат
        /// </summary>
        DataTable GetFreeHolidays(DateTime dbeg, DateTime dend)
        {
            DataTable dt = new DataTable();

            // Returns rows with FRDAY = 1 whose DEND lies in [dbeg, dend], or whose DEND is null
            // and DBEG lies in that range. DBEG and DEND are returned cast to DATE, which
            // GetFreeDays reads with Convert.ToDateTime.
            string sql = "SELECT CODE, \"NAME\", REPLY, FRDAY, " +
            "(case " +
            "  when CHAR_LENGTH(DBEG) < 6 THEN  CAST(DBEG AS DATE) " +
            "  else CAST(DBEG AS DATE) " +
            " end)" +
            " as DBEG, " +
            "(case " +
            " when CHAR_LENGTH(DEND) < 6 THEN  CAST(DEND AS DATE) " +
            "  else CAST(DEND AS DATE) " +
            " end) as DEND " + 
            " FROM CALHOLIDAY " +
            " WHERE FRDAY = 1 AND " +
            " ((case " +
            " when CHAR_LENGTH(DEND) < 6 THEN  CAST(DEND AS DATE) " +
            " else CAST(DEND AS DATE) " +
            " end >= @dbeg ) "  +
            " AND " +
            " (case " +
            " when CHAR_LENGTH(DEND) < 6 THEN  CAST(DEND AS DATE) " +
            " else CAST(DEND AS DATE) " +
            " end <= @dend ) " +
            " OR ((DEND IS NULL) AND " +
            " (case " +
            " when CHAR_LENGTH(DBEG) < 6 THEN  CAST(DBEG AS DATE) " +
            " else CAST(DBEG AS DATE) " +
            " end >= @dbeg ) AND "  +
            " (" +
            "  case " +
            " when CHAR_LENGTH(DBEG) < 6 THEN  CAST(DBEG AS DATE) " +
            " else CAST(DBEG AS DATE) " +
            " end <= @dend)" +
            "  ) ) ";

            using (FbConnection conn = DBConnect.NewConnect())
            {
                using (FbCommand cmd = new FbCommand(sql, conn))
                {
                    cmd.Parameters.AddWithValue("dbeg", dbeg);
                    cmd.Parameters.AddWithValue("dend", dend);
                    
                    try
                    {
                        FbDataReader reader = cmd.ExecuteReader();
                        dt.Load(reader);
                        reader.Close();
                    }
                    catch (FbException ex)
                    {
                        // Same rewrapping as in AutoCalculateCalendar: only the message survives.
                        throw new Exception(ex.Message);
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Получить CALDATA
        /// </summary>
        public ZvitData.CldrDS.CALDATADataTable GetCalData(DateTime StartDate, DateTime EndDate, int part, List<int> strSendSttList, long id_org)
        {
            ZvitData.CldrDS cldr = new ZvitData.CldrDS();

			using (FbConnection conn = DBConnect.NewConnect())
			{
                // The CALDATA command is shared by every call; its parameters and text are changed
                // here and the text is put back in the finally below.
                daCALDATA.SelectCommand.Connection = conn;
				daCALDATA.SelectCommand.Parameters["startdate"].Value = StartDate;
				daCALDATA.SelectCommand.Parameters["enddate"].Value = EndDate;
				daCALDATA.SelectCommand.Parameters["IDORG"].Value = id_org;
				// Saved so the filters added for this call can be removed again after the fill.
				string baseSql = daCALDATA.SelectCommand.CommandText;

				//Get filters
				StringBuilder sb = new StringBuilder();

				// A PART parameter left from an earlier call is dropped before deciding whether
				// this call needs one.
				if (daCALDATA.SelectCommand.Parameters.Contains("PART"))
				{
					daCALDATA.SelectCommand.Parameters.RemoveAt("PART");
				}
				// part = -1 means no PART filter.
				if (part != -1)
				{
					sb.Append(" (Prt.PART = @PART) ");
					daCALDATA.SelectCommand.Parameters.AddWithValue("PART", part);
				}


				// An empty list adds no status filter. A first element of -1 selects only cards
				// with a null SENDSTT and ignores the rest of the list. Otherwise the integers are
				// joined into an IN list; for [2, 5] it becomes "CARD.SENDSTT IN (2,5)". A null
				// list throws at Count.
				if (strSendSttList.Count > 0)
				{
					if (strSendSttList[0] == -1)
					{
						if (sb.Length > 0)
						{
							sb.Append(" AND (CARD.SENDSTT IS NULL) ");
						}
						else
						{
							sb.Append(" (CARD.SENDSTT IS NULL) ");
						}
					}
					else
					{
						StringBuilder sb1 = new StringBuilder();
						foreach (int i in strSendSttList)
						{
							sb1.Append(i + ",");
						}

						if (sb1.Length > 0)
						{
							string statusIn = sb1.ToString().TrimEnd(new char[] { ',' });
							if (sb.Length > 0)
							{
								sb.Append(" AND (CARD.SENDSTT IN (" + statusIn + "))");
							}
							else
							{
								sb.Append(" (CARD.SENDSTT IN (" + statusIn + ")) ");
							}
						}

					}
				}
                //Insert Filters

                if (sb.Length > 0)
                {
                    // Inserted only when at least one filter was built; a lone filter has no
                    // leading AND.
                    SQLTools.InsertFilters(daCALDATA.SelectCommand, sb.ToString());
                }

				try
				{
					daCALDATA.Fill(cldr.CALDATA);
				}
				finally
				{
					// Restores the base query even if Fill throws, so the next call does not
					// inherit this call's filters.
					daCALDATA.SelectCommand.CommandText = baseSql;
				}
            }
			return cldr.CALDATA;
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called from Dispose(), not from a finalizer; the
            // base class then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CldrDataMgr));
            this.daCALDATA = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdSelectCALDATA = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daGetHolidays = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdSelectGetHolidays = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.daCALHOLIDAY = new FirebirdSql.Data.FirebirdClient.FbDataAdapter();
            this.cmdDeleteCALHOLIDAY = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdInsertCALHOLIDAY = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdSelectCALHOLIDAY = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.cmdUpdateCALHOLIDAY = new FirebirdSql.Data.FirebirdClient.FbCommand();
            this.SuspendLayout();
            // 
            // daCALDATA
            // 
            this.daCALDATA.SelectCommand = this.cmdSelectCALDATA;
            this.daGetHolidays.SelectCommand = this.cmdSelectGetHolidays;
            // 
            // cmdSelectCALDATA
            // 
            this.cmdSelectCALDATA.CommandText = resources.GetString("cmdSelectCALDATA.CommandText");
            this.cmdSelectCALDATA.CommandTimeout = 30;
            this.cmdSelectCALDATA.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("IDORG", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, null, global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("startdate", FirebirdSql.Data.FirebirdClient.FbDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, null, global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("enddate", FirebirdSql.Data.FirebirdClient.FbDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, null, global::System.Data.DataRowVersion.Current, null)});
            // 
            // cmdSelectGetHolidays
            // 
            this.cmdSelectGetHolidays.CommandText = resources.GetString("cmdSelectGetHolidays.CommandText");
            this.cmdSelectGetHolidays.CommandTimeout = 30;
            this.cmdSelectGetHolidays.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("dbeg", FirebirdSql.Data.FirebirdClient.FbDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, null, global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("dend", FirebirdSql.Data.FirebirdClient.FbDbType.Date, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, null, global::System.Data.DataRowVersion.Current, null)});
            // 
            // daCALHOLIDAY
            // 
            this.daCALHOLIDAY.DeleteCommand = this.cmdDeleteCALHOLIDAY;
            this.daCALHOLIDAY.InsertCommand = this.cmdInsertCALHOLIDAY;
            this.daCALHOLIDAY.SelectCommand = this.cmdSelectCALHOLIDAY;
            this.daCALHOLIDAY.UpdateCommand = this.cmdUpdateCALHOLIDAY;
            // 
            // cmdDeleteCALHOLIDAY
            // 
            this.cmdDeleteCALHOLIDAY.CommandText = "DELETE FROM CALHOLIDAY\nWHERE CODE = @CODE";
            this.cmdDeleteCALHOLIDAY.CommandTimeout = 30;
            this.cmdDeleteCALHOLIDAY.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "CODE", global::System.Data.DataRowVersion.Current, null)});
            // 
            // cmdInsertCALHOLIDAY
            // 
            this.cmdInsertCALHOLIDAY.CommandText = "INSERT INTO CALHOLIDAY(CODE, \n NAME,\n DBEG,\n DEND,\n REPLY,\n FRDAY\n)\nVALUES(@CODE, \n " +
                "@NAME,\n @DBEG,\n @DEND,\n @REPLY,\n @FRDAY\n)";
            this.cmdInsertCALHOLIDAY.CommandTimeout = 30;
            this.cmdInsertCALHOLIDAY.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "NAME", SourceColumn = "NAME" },
            new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "DBEG", SourceColumn = "DBEG" },
            new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "DEND", SourceColumn = "DEND" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("REPLY", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "REPLY", global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("FRDAY", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "FRDAY", global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "CODE", global::System.Data.DataRowVersion.Current, null)});
            // 
            // cmdSelectCALHOLIDAY
            // 
            this.cmdSelectCALHOLIDAY.CommandText = "SELECT * FROM CALHOLIDAY";
            this.cmdSelectCALHOLIDAY.CommandTimeout = 30;
            // 
            // cmdUpdateCALHOLIDAY
            // 
            this.cmdUpdateCALHOLIDAY.CommandText = "UPDATE calholiday SET \n NAME = @NAME,\n DBEG = @DBEG,\n DEND = @DEND,\n REPLY = @REPLY" +
                ",\n FRDAY = @FRDAY\nWHERE CODE = @CODE\n";
            this.cmdUpdateCALHOLIDAY.CommandTimeout = 30;
            this.cmdUpdateCALHOLIDAY.Parameters.AddRange(new FirebirdSql.Data.FirebirdClient.FbParameter[] {
            new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "NAME", SourceColumn = "NAME" },
            new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "DBEG", SourceColumn = "DBEG" },
            new FirebirdSql.Data.FirebirdClient.FbParameter() { ParameterName = "DEND", SourceColumn = "DEND" },
            new FirebirdSql.Data.FirebirdClient.FbParameter("REPLY", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "REPLY", global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("FRDAY", FirebirdSql.Data.FirebirdClient.FbDbType.SmallInt, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "FRDAY", global::System.Data.DataRowVersion.Current, null),
            new FirebirdSql.Data.FirebirdClient.FbParameter("CODE", FirebirdSql.Data.FirebirdClient.FbDbType.Integer, 0, global::System.Data.ParameterDirection.Input, false, 0, 0, "CODE", global::System.Data.DataRowVersion.Current, null)});
            // 
            // CldrDataMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CldrDataMgr";
            this.Size = new System.Drawing.Size(235, 129);
            this.ResumeLayout(false);

		}
        #endregion

    }
}
