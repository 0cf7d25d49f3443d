using System;
using System.Collections.Generic;
using System.Data;
using ZvData;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The comparison of an organisation's tax invoices with the register of tax invoices (ERPN), published for
	/// IComparison, over the database that global.xml names (ZvData.DB over the data layer of
	/// ZvitServerData.DataFactory): by day the tax invoices registered (FJ1201002_MAIN and FJ1201202_MAIN, SEND_DPA 12
	/// at SEND_DPA_DATE) are counted into DOCREGCOUNTER, beside the count the register's answer gives and when a query
	/// by date or by list was last sent for the day; the day's query is the organisation's last card of GOVQRY whose
	/// form is of the tax invoices' query kind (GOVQRYKIND 1) for that date, its answer the card under it. The counters
	/// are not split by the department's route (ISFILL stays empty), so a route names no row of its own. The excise
	/// registers' documents (the flags of ERAN: p4 fuel, p5 ethyl alcohol) and their registration have no table, nor
	/// have the stopped registrations (SMKOR): their lists are empty, and what would count or stamp them throws
	/// NotImplementedException. The details are exported to Excel as the view shows them.
	/// </summary>
	public class Comparison : MarshalByRefObject, IComparison
	{
		/// <summary>The kind of the tax invoices' query in GOVQRYKIND.</summary>
		internal const int NaklQryType = 1;

		/// <summary>Counts the organisation's registered tax invoices of each day of the period into its counters.</summary>
		public void UpdateDocRegCounter(long firmCode, DateTime date, DateTime p3, bool p4 = default, bool p5 = default, bool isSMKOR = default, long item2 = default)
		{
			if (p4 || p5 || isSMKOR)
				throw new NotImplementedException();
			for (DateTime day = date.Date; day <= p3.Date; day = day.AddDays(1))
			{
				long cnt = 0;
				foreach (string table in new[] { "FJ1201002_MAIN", "FJ1201202_MAIN" })
					cnt += TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM " + table +
						" WHERE IDORG = @org AND SEND_DPA = 12 AND SEND_DPA_DATE >= @day AND SEND_DPA_DATE < @next",
						"org", firmCode, "day", day, "next", day.AddDays(1)));
				if (DB.ExecuteNC("UPDATE DOCREGCOUNTER SET CNTREAL = @cnt WHERE IDORG = @org AND FORDATE = @day",
					"cnt", (int)cnt, "org", firmCode, "day", day) == 0 && cnt > 0)
					DB.ExecuteNC("INSERT INTO DOCREGCOUNTER (IDORG, FORDATE, CNTREAL) VALUES (@org, @day, @cnt)",
						"org", firmCode, "day", day, "cnt", (int)cnt);
			}
		}

		/// <summary>
		/// The counters of the period's days with the day's query (REQCODE, QRYCODE, SENDDATE, RCVDATE), its answer
		/// (ANSWERCODE) and whether the answer's count is the organisation's (CNTACTUAL).
		/// </summary>
		public DataTable GetRegStatCountersDetail(object currentFirm, DateTime date_beg, DateTime date_end, bool p4 = default, bool p5 = default, bool p6 = default)
		{
			if (p6)
				throw new NotImplementedException();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT R.FORDATE, R.ISFILL, R.CNTREAL, R.CNTREQ, CASE WHEN R.CNTREQ = R.CNTREAL THEN 1 ELSE 0 END AS CNTACTUAL, " +
				"R.CHKBYDATE, R.CHKBYLIST, G.CARDCODE AS REQCODE, G.CODE AS QRYCODE, G.SNDDATE AS SENDDATE, G.RCVDATE, " +
				"(SELECT MAX(A.CODE) FROM CARD A WHERE A.IDPARENT = G.CARDCODE) AS ANSWERCODE FROM DOCREGCOUNTER R " +
				"LEFT JOIN GOVQRY G ON G.CODE = (SELECT MAX(Q.CODE) FROM GOVQRY Q JOIN CARD C ON C.CODE = Q.CARDCODE " +
				"WHERE Q.IDORG = R.IDORG AND C.PERDATE = R.FORDATE AND Q.FORMCODE IN (SELECT K.FORMCODE FROM GOVQRYKIND K WHERE K.QRYTYPE = @type)) " +
				"WHERE R.IDORG = @org AND R.FORDATE >= @beg AND R.FORDATE <= @end ORDER BY R.FORDATE",
				"type", NaklQryType, "org", Convert.ToInt64(currentFirm), "beg", date_beg.Date, "end", date_end.Date);
			// the excise registers' documents have no counters: no day of theirs
			if (p4 || p5)
				rows.Clear();
			return rows;
		}

		/// <summary>
		/// The period's totals of the day counters (REALCNT the registered tax invoices, REQCNT those the answers count)
		/// in one row of route 0 ("-", as the days' ISFILL shows it), the counters not being split by route; the stopped
		/// registrations' totals (REALCNT1, REQCNT1) stay empty. The excise registers' documents: no row.
		/// </summary>
		public DataTable GetRegStatCounters(object currentFirm, DateTime date_beg, DateTime date_end, bool p4, bool p5)
		{
			var totals = new DataTable();
			DB.FillTableNC(totals, "SELECT 0 AS ROUTE, '-' AS ROUTENAME, COALESCE(SUM(CNTREAL), 0) AS REALCNT, COALESCE(SUM(CNTREQ), 0) AS REQCNT, " +
				"CAST(NULL AS INTEGER) AS REALCNT1, CAST(NULL AS INTEGER) AS REQCNT1 FROM DOCREGCOUNTER " +
				"WHERE IDORG = @org AND FORDATE >= @beg AND FORDATE <= @end",
				"org", Convert.ToInt64(currentFirm), "beg", date_beg.Date, "end", date_end.Date);
			if (p4 || p5)
				totals.Clear();
			return totals;
		}

		/// <summary>Whether the stopped registrations are to be checked (and some unlocked): no table holds them, so no.</summary>
		public bool CheckDocSMKOR(object currentFirm, out bool hasUnlocked)
		{
			hasUnlocked = false;
			return false;
		}

		/// <summary>Marks the period's stopped registrations whose documents are in production: no table holds them, so
		/// nothing to update.</summary>
		public void UpdateStopAtRegInProd(object currentFirm, DateTime date_beg, DateTime date_end, long p4) { }

		/// <summary>The documents of the period whose tables are to be saved again before the count: no table marks them,
		/// so none.</summary>
		public List<long> GetCardcodesToConvert(object currentFirm, DateTime date_beg, DateTime date_end) { return new List<long>(); }

		/// <summary>The period's stopped registrations (the view's details): no table holds them, so none.</summary>
		public DataTable GetStopAtRegDetail(object currentFirm, DateTime date_beg, DateTime date_end) { return new DataTable(); }

		/// <summary>A query by date was sent for the day now.</summary>
		public void UpdateCHKBYDATE(long currentFirm, DateTime dateupd, bool p3 = default, bool p4 = default, RTFDocRoute undefined = default, bool isSMKOR = default)
		{
			Stamp("CHKBYDATE", currentFirm, dateupd, p3 || p4 || isSMKOR);
		}

		/// <summary>A query by list was sent for the day now.</summary>
		public void UpdateCHKBYLIST(long currentFirm, DateTime dateupd, bool p3 = default, bool p4 = default, RTFDocRoute undefined = default)
		{
			Stamp("CHKBYLIST", currentFirm, dateupd, p3 || p4);
		}

		private static void Stamp(string column, long firm, DateTime day, bool other)
		{
			if (other)
				throw new NotImplementedException();
			DB.ExecuteNC("UPDATE DOCREGCOUNTER SET " + column + " = @now WHERE IDORG = @org AND FORDATE = @day",
				"now", DateTime.Now, "org", firm, "day", day.Date);
		}

		/// <summary>
		/// The details the view shows (the days' counters, or the stopped registrations) as an .xls workbook, the grid's visible
		/// columns in its order with their captions (a column the rows lack stays empty), kept as a temporary file that the
		/// client reads and deletes through IProgress: its id.
		/// </summary>
		public Guid ExportExcelRegStatCountersDetail(object currentFirm, DateTime date_beg, DateTime date_end, Dictionary<ExportingColumn, string> columns, bool isSMKOR, bool exportAll)
		{
			DataTable rows = isSMKOR ? GetStopAtRegDetail(currentFirm, date_beg, date_end) : GetRegStatCountersDetail(currentFirm, date_beg, date_end);
			var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
			NPOI.SS.UserModel.ICellStyle date = book.CreateCellStyle();
			date.DataFormat = book.CreateDataFormat().GetFormat("dd.mm.yyyy");
			NPOI.SS.UserModel.ISheet sheet = book.CreateSheet("Звірка");
			NPOI.SS.UserModel.IRow top = sheet.CreateRow(0);
			var keys = new List<string>();
			foreach (KeyValuePair<ExportingColumn, string> column in columns)
			{
				top.CreateCell(keys.Count).SetCellValue(column.Value);
				keys.Add(column.Key.Key);
			}
			for (int r = 0; r < rows.Rows.Count; r++)
			{
				NPOI.SS.UserModel.IRow line = sheet.CreateRow(r + 1);
				for (int i = 0; i < keys.Count; i++)
				{
					object value = rows.Columns.Contains(keys[i]) ? rows.Rows[r][keys[i]] : DBNull.Value;
					if (value == DBNull.Value)
						continue;
					NPOI.SS.UserModel.ICell cell = line.CreateCell(i);
					if (value is DateTime)
					{
						cell.SetCellValue((DateTime)value);
						cell.CellStyle = date;
					}
					else if (value is string)
						cell.SetCellValue((string)value);
					else
						cell.SetCellValue(Convert.ToDouble(value));
				}
			}
			Guid id = Guid.NewGuid();
			using (var file = new System.IO.FileStream(System.IO.Path.Combine(System.IO.Path.GetTempPath(), id.ToString()), System.IO.FileMode.Create))
				book.Write(file);
			return id;
		}
	}
}
