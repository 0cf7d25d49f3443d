/*
 * Loads and saves, for one organisation, which departments submit which forms, whether each form
 * has arrived for a period, and when each form is due, all in a Firebird database. LoadDepts gives
 * GetDeptsForms and GetDeptReps their department rows and a map from department number to row
 * index; form columns are then added as query rows name them. SaveDeptsForms takes the
 * GetDeptsForms grid back, compares it with stored pairs and changes only the pairs that differ.
 * GetDeptsTerm builds one row per ALL_PERIODS entry, and SaveDeptsTerm replaces every stored term
 * from that grid. The only state shared between calls is the static ALL_PERIODS table.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using FirebirdSql.Data.FirebirdClient;

using MELVILIA.Config;

using ZvitData;
using ZvitInterface;
using ZvitServerData;


namespace ZvitServerDataFB
{
	public class CorpDeptDataMgr: ICorpDeptData
	{
		/// <summary>
		/// Maps a string key (department number, column name or period field name) to an integer
		/// position: a row index or a column ordinal.
		/// </summary>
		private class StrIntDict: Dictionary<string, int>
		{
			public StrIntDict(): base()
			{
			}
		}

		#region Загрузка списка підрозділів
		/// <summary>
		/// Appends one DEPTFORM row per HBDEPART record of the organisation and returns each
		/// department number's row index. A null NUM or NAME becomes an empty string. Duplicate
		/// numbers still add rows, but only the first row's index is kept, so later lookups mark
		/// only that row. Example: numbers "01", "02", "01" into an empty table give three rows and
		/// {"01": 0, "02": 1}.
		/// </summary>
		private void LoadDepts(long idOrg, CorpDept.DEPTFORMDataTable table, out StrIntDict deptRows)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				deptRows = new StrIntDict();
				cmd.CommandText = @"select NUM, NAME 
                      from HBDEPART
                      where IDORG = @IDORG";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("IDORG", idOrg);

				using (FbDataReader reader = cmd.ExecuteReader())
					while (reader.Read())
					{
						CorpDept.DEPTFORMRow dRow = table.NewDEPTFORMRow();

						dRow.DEPTNUM = reader.IsDBNull(0) ? String.Empty : reader.GetString(0);
						dRow.DEPTNAME = reader.IsDBNull(1) ? String.Empty : reader.GetString(1);

						table.Rows.Add(dRow);
						if (!deptRows.ContainsKey(dRow.DEPTNUM))
						{
							// The index is taken right after the add, so positions stay correct
							// even if the table already held rows.
							deptRows.Add(dRow.DEPTNUM, table.Rows.Count - 1);
						}
					}
			}
		}
		#endregion	// LoadDepts

		#region GetDeptsForms
		/// <summary>
		/// Builds the department-by-form grid: one row per department and one boolean column per
		/// form assigned to any department of the organisation. A cell is true where CORPDEPTFORM
		/// pairs that department with that form. The column is named "CC" plus the form code and
		/// captioned with CHARCODE; SaveDeptsForms parses the code back out of this name.
		/// </summary>
		public CorpDept.DEPTFORMDataTable GetDeptsForms(long idOrg)
		{
			CorpDept.DEPTFORMDataTable result = new CorpDept.DEPTFORMDataTable();
			StrIntDict deptRows;
			StrIntDict formCols = new StrIntDict();

			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				// Departments are loaded before any form column exists, so each new column can be
				// defaulted across every department row.
				LoadDepts(idOrg, result, out deptRows);

				cmd.CommandText = @"select df.FORM as FROMCODE,
                             f.CHARCODE as CHARCODE,
                             df.DEPTNUM as DEPTNUM
                      from CORPDEPTFORM df,
                           FORM f
                      where df.IDORG = @IDORG
                            and df.FORM = f.CODE";
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("IDORG", idOrg);

				using (FbDataReader reader = cmd.ExecuteReader())
					while (reader.Read())
					{
						// Example: form code 17 gives column "CC17". A null code gives plain "CC",
						// which SaveDeptsForms then ignores.
						string formCode = "CC" + (reader.IsDBNull(0) ? String.Empty :  reader.GetString(0));

						int colOrdinal;
						// A form's column is created on its first occurrence only; later rows for
						// the same form reuse the ordinal cached in formCols.
						if (!formCols.TryGetValue(formCode, out colOrdinal))
						{
							DataColumn col = result.Columns.Add(formCode, typeof(bool));
							col.Caption = reader.IsDBNull(1) ? String.Empty : reader.GetString(1);
							colOrdinal = col.Ordinal;
							// The loop below sets every existing row to false, so departments
							// without this form hold false instead of DBNull.
							formCols.Add(formCode, colOrdinal);
							// Устанавливаем значения по умолчанию в этой колонке
							foreach (CorpDept.DEPTFORMRow row in result)
								row[colOrdinal] = false;
						}

						string deptNum = reader.IsDBNull(2) ? String.Empty : reader.GetString(2);

						// A pair whose department number is not in HBDEPART is skipped. Its form
						// column still appears, with all cells left false.
						if (deptRows.ContainsKey(deptNum))
							result[deptRows[deptNum]][colOrdinal] = true;
					}
			}

			// AcceptChanges marks every row unchanged, so only the caller's later edits show up as
			// modifications.
			result.AcceptChanges();
			return result;
		}
		#endregion	// GetDeptForms

		#region SaveDeptsForms
		/// <summary>
		/// For each column named "CC" followed by an integer, reads the stored departments for that
		/// form. A row is deleted when it is stored but unchecked and inserted when it is checked
		/// but missing; unchanged cells issue no statement. A second pass deletes all pairs for
		/// stored forms that have no column in the table.
		/// </summary>
		public void SaveDeptsForms(long idOrg, CorpDept.DEPTFORMDataTable table)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmdSelInDB = conn.CreateCommand())
			using (FbCommand cmdDel = conn.CreateCommand())
			using (FbCommand cmdIns = conn.CreateCommand())
			{
				cmdSelInDB.CommandText = @"select DEPTNUM from CORPDEPTFORM
                      where IDORG = @IDORG and FORM = @FORM";
				cmdSelInDB.Parameters.AddWithValue("IDORG", idOrg);
				FbParameter pfSelInDB_FORM = cmdSelInDB.Parameters.Add("FORM", FbDbType.Integer);
				// The three commands are prepared once and reused; only the FORM and DEPTNUM
				// values change between executions.
				cmdSelInDB.Prepare();

				cmdDel.CommandText = @"delete from CORPDEPTFORM
                      where IDORG = @IDORG and FORM = @FORM and DEPTNUM = @DEPTNUM";
				cmdDel.Parameters.AddWithValue("IDORG", idOrg);
				FbParameter pfDel_FORM = cmdDel.Parameters.Add("FORM", FbDbType.Integer);
				FbParameter pfDel_DEPTNUM = cmdDel.Parameters.Add("DEPTNUM", FbDbType.VarChar);
				cmdDel.Prepare();

				cmdIns.CommandText = @"insert into CORPDEPTFORM ( IDORG, FORM, DEPTNUM )
                      values ( @IDORG, @FORM, @DEPTNUM )";
				cmdIns.Parameters.AddWithValue("IDORG", idOrg);
				FbParameter pfIns_FORM = cmdIns.Parameters.Add("FORM", FbDbType.Integer);
				FbParameter pfIns_DEPTNUM = cmdIns.Parameters.Add("DEPTNUM", FbDbType.VarChar);
				cmdIns.Prepare();

				foreach (DataColumn col in table.Columns)
				{
					int formCode;
					// Example: "CC17" yields 17. "DEPTNUM", "CC" or "CCX" fail the prefix or parse
					// test, so those columns are skipped.
					if (col.ColumnName.StartsWith("CC") &&
						Int32.TryParse(col.ColumnName.Substring(2), out formCode))
					{
						List<string> inDB = new List<string>();

						pfSelInDB_FORM.Value = formCode;
						using (FbDataReader reader = cmdSelInDB.ExecuteReader())
						{
							while (reader.Read())
								inDB.Add(reader.IsDBNull(0) ? String.Empty : reader.GetString(0));
						}
						// Sorting is required for BinarySearch, and both use the default string
						// comparer, so lookups match the sort order.
						inDB.Sort();

						foreach (CorpDept.DEPTFORMRow dRow in table)
						{
							string deptNum = dRow.DEPTNUM;

							bool inDBRow = inDB.BinarySearch(deptNum) >= 0;

							object tableValue = dRow[col.Ordinal];
							// A null or DBNull cell counts as unchecked, so a stored pair behind
							// such a cell is deleted.
							bool checkChekedInRow = (tableValue != null && tableValue != DBNull.Value && (bool)tableValue);

							if (inDBRow && !checkChekedInRow)
							{
								pfDel_FORM.Value = formCode;
								pfDel_DEPTNUM.Value = deptNum;
								cmdDel.ExecuteNonQuery();
							}
							else if (!inDBRow && checkChekedInRow)
							{
								pfIns_FORM.Value = formCode;
								pfIns_DEPTNUM.Value = deptNum;
								cmdIns.ExecuteNonQuery();
							}
						}
					}
				}

				// Удаляем старые соответствия. Таких в принципе, быть не должно, т.к.
				// при удалении формы эти записи уже удаляются. Но всё же сделаем это.
				cmdSelInDB.CommandText = @"select distinct FORM from CORPDEPTFORM
                      where IDORG = @IDORG";
				// Both commands are reused with new text. pfDel_FORM is rebound to the new FORM
				// parameter, because the earlier one belonged to the cleared collection.
				cmdSelInDB.Parameters.Clear();
				cmdSelInDB.Parameters.AddWithValue("IDORG", idOrg);

				cmdDel.CommandText = @"delete from CORPDEPTFORM
                      where IDORG = @IDORG and FORM = @FORM";
				cmdDel.Parameters.Clear();
				cmdDel.Parameters.AddWithValue("IDORG", idOrg);
				pfDel_FORM = cmdDel.Parameters.Add("FORM", FbDbType.Integer);
				cmdDel.Prepare();
				using (FbDataReader reader = cmdSelInDB.ExecuteReader())
					while (reader.Read())
					{
						// A null FORM is read as 0 and checked against column "CC0".
						int formCode = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
						string colName = "CC" + formCode.ToString();
						// The check is by column name in the same "CC" plus code form that
						// GetDeptsForms builds. A form whose column is absent loses every pair
						// stored for this organisation.
						if (!table.Columns.Contains(colName))
						{
							pfDel_FORM.Value = formCode;
							cmdDel.ExecuteNonQuery();
						}
					}
			}
		}
		#endregion	// SaveDeptsForms

		#region GetDeptReps
		/// <summary>
		/// Builds the status grid for one period. For each form assigned to the organisation it
		/// adds an int column "CC" plus CHARCODE holding a ReportTermState value, and an Int64
		/// column "CR" plus CHARCODE holding the received CARD code. Unlike GetDeptsForms, column
		/// names here use CHARCODE rather than the numeric code. The left join to CARD finds the
		/// department's card for the period; the left join to CORPDEPTTERM supplies an explicit due
		/// day and month.
		/// </summary>
		public CorpDept.DEPTFORMDataTable GetDeptReps(long idOrg, EPeriodType perType, DateTime perDate)
		{
			CorpDept.DEPTFORMDataTable result = new CorpDept.DEPTFORMDataTable();
			StrIntDict deptRows;
			StrIntDict formCols = new StrIntDict();
			// fieldName names a FORM column chosen by IReps for the period. When it is non-empty,
			// only forms with a positive value there are kept. It is appended to the SQL text
			// because it names a column and cannot be bound as a parameter.
			string fieldName = MELVILIAEnvironment.GetObject<IReps>().GetFormPerFieldByType(perType, perDate);

			LoadDepts(idOrg, result, out deptRows);

			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmd = conn.CreateCommand())
			{
				StringBuilder cmdWere = new StringBuilder(
					@"select df.DEPTNUM as DEPTNUM,
                             df.FORM as FORMCODE,
                             f.CHARCODE as CHARCODE,
                             c.CODE as CARDCODE,
                             c.CRTDATE as CRTDATE,
                             ft.TEMDAY,
                             ft.TERMMON
                      from CORPDEPTFORM df
                      inner join FORM f on f.CODE = df.FORM
                      left outer join CARD c on c.FORM = df.FORM
                                           and c.IDORG = df.IDORG
                                           and c.SRCADDRTYP = 6
                                           and c.SRCRCVPAR = df.DEPTNUM
                                           and c.PERTYPE = @PERTYPE
                                           and c.PERDATE = @PERDATE
                      left outer join CORPDEPTTERM ft on ft.FORM = df.FORM
                                                   and ft.IDORG = df.IDORG
                                                   and ft.PERTYPE = @PERTYPE
                                                   and ft.PERMON = @PERMON
                      where df.IDORG = @IDORG");
				if (!String.IsNullOrEmpty(fieldName))
				{
					cmdWere.Append(" and f.");
					cmdWere.Append(fieldName);
					cmdWere.Append(" is not null and f.");
					cmdWere.Append(fieldName);
					cmdWere.Append(" > 0");
				}
				cmd.CommandText = cmdWere.ToString();
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("IDORG", idOrg);
				cmd.Parameters.AddWithValue("PERTYPE", (int)perType);
				cmd.Parameters.AddWithValue("PERDATE", perDate);
				// PERMON is perDate's month, the key CORPDEPTTERM rows carry alongside PERTYPE.
				cmd.Parameters.AddWithValue("PERMON", perDate.Month);

				using (FbDataReader reader = cmd.ExecuteReader())
					while (reader.Read())
					{
						// FORM and CHARCODE are read without null checks; the inner join to FORM
						// guarantees a matching form row.
						int frmCode = reader.GetInt32(1);

						string frmChar = reader.GetString(2);

						string colName;
						int colOrder;
						int colOrderState = 0;
						CorpDept.DEPTFORMRow row;

						string deptNum = reader.IsDBNull(0) ? String.Empty : reader.GetString(0);

						// Добавляем колонку состояния для формы
						colName = "CC" + frmChar;
						// The first row for a form creates both columns. The state column defaults
						// to 0 in every row, while the CR column stays DBNull until a card is
						// found.
						if (!formCols.TryGetValue(colName, out colOrder))
						{
							DataColumn col = result.Columns.Add(colName, typeof(int));
							col.Caption = frmChar;
							colOrder = col.Ordinal;
							formCols.Add(colName, colOrder);
							// Устанавливаем значения по умолчанию в этой колонке
							foreach (CorpDept.DEPTFORMRow r in result)
								r[colOrder] = 0;

							colName = "CR" + frmChar;
							DataColumn col2 = result.Columns.Add(colName, typeof(Int64));
							col2.Caption = colName;
							colOrderState = col2.Ordinal;
							formCols.Add(colName, colOrderState);
						}
						else
						{
							colName = "CR" + frmChar;
							if (!formCols.TryGetValue(colName, out colOrderState))
								colOrderState = 0;
						}

						// Pairs whose department number is not in HBDEPART are skipped, as in
						// GetDeptsForms.
						if (deptRows.ContainsKey(deptNum))
						{
							row = result[deptRows[deptNum]];

							DateTime min;
							// Without both TEMDAY and TERMMON, the due date is the last day of the
							// month after the month of GetLastPeriod's result. Example: 15 Mar
							// becomes 1 Mar, then 1 May, then 30 Apr. Otherwise it is
							// TERMMON/TEMDAY in perDate's year, or in the next year when TERMMON
							// is before perDate's month. Example: perDate 1 Dec 2011 with TERMMON
							// 1 and TEMDAY 20 gives 20 Jan 2012.
							if (reader.IsDBNull(5) || reader.IsDBNull(6))
							{
								min = PeriodInfo.GetLastPeriod(perDate, (int)perType);
								min = min.AddDays(1 - min.Day);
								min = min.AddMonths(2);
								min = min.AddDays(-1);
							}
							else
								min = new DateTime(perDate.Year + ((int)reader.GetInt16(6) < perDate.Month ? 1 : 0),
									(int)reader.GetInt16(6), (int)reader.GetInt16(5));

							ReportTermState state;
							// With no card, the state is Absent once today's date passes the due
							// date and Waiting up to and including it. With a card, CRTDATE is
							// compared as a full timestamp against min at midnight.
							if (reader.IsDBNull(3))
							{
								if (DateTime.Now.Date > min.Date)
									state = ReportTermState.Absent;
								else
									state = ReportTermState.Waiting;
							}
							else
							{
								if (reader.GetDateTime(4) > min)
									state = ReportTermState.ReceivedOutsideTerm;
								else
									state = ReportTermState.ReceivedOnTerm;

								// Сохраняем код отчета
								row[colOrderState] = reader.GetInt64(3);
							}

							row[colOrder] = (int)state;
						}
					}
			}

			result.AcceptChanges();
			return result;
		}
#endregion

		#region Описание периодов
		/// <summary>
		/// Pairs a period type with a date whose month identifies the period. PerMon is that month
		/// (1 to 12); the mask only narrows it to a byte.
		/// </summary>
		private class PerDesc
		{
			public EPeriodType PerType;
			public DateTime PerDate;

			public byte PerMon
			{
				get { return (byte)(this.PerDate.Month & 0xFF); }
			}

			public PerDesc(EPeriodType pt, DateTime pd)
			{
				this.PerType = pt;
				this.PerDate = pd;
			}
		}

		/// <summary>
		/// Twenty periods of one year in calendar order. GetDeptsTerm uses each entry's index as
		/// its row index, and it rebuilds stored months in the same year 2011, so field names
		/// resolved from stored rows match these entries.
		/// </summary>
		private readonly static PerDesc[] ALL_PERIODS = new PerDesc[]
			{
				new PerDesc(EPeriodType.Month, new DateTime(2011, 1, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 2, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 3, 1)),
				new PerDesc(EPeriodType.Quarter, new DateTime(2011, 3, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 4, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 5, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 6, 1)),
				new PerDesc(EPeriodType.Quarter, new DateTime(2011, 6, 1)),
				new PerDesc(EPeriodType.HalfYear, new DateTime(2011, 6, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 7, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 8, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 9, 1)),
				new PerDesc(EPeriodType.Quarter, new DateTime(2011, 9, 1)),
				new PerDesc(EPeriodType.NineMonths, new DateTime(2011, 9, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 10, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 11, 1)),
				new PerDesc(EPeriodType.Month, new DateTime(2011, 12, 1)),
				new PerDesc(EPeriodType.Quarter, new DateTime(2011, 12, 1)),
				new PerDesc(EPeriodType.HalfYear, new DateTime(2011, 12, 1)),
				new PerDesc(EPeriodType.Year, new DateTime(2011, 12, 1))
			};
		#endregion	// Описание периодов

		#region GetDeptsTerm
		/// <summary>
		/// Builds the due-date grid, with one row per ALL_PERIODS entry. For each assigned form it
		/// adds four columns: F_ (the form code), E_ (whether FORM's flag for that period is at
		/// least 1), and D_ and M_ (due day and month). Due dates come first from CORPDEPTTERM,
		/// then from the calendar table for the current year, then from a default of the last day
		/// of the following month.
		/// </summary>
		public CorpDept.DEPTTERMDataTable GetDeptsTerm(long idOrg)
		{
			CorpDept.DEPTTERMDataTable result = new CorpDept.DEPTTERMDataTable();
			CorpDept.DEPTTERMRow row;

			StrIntDict periodRows = new StrIntDict();
			IReps repsObj = MELVILIAEnvironment.GetObject<IReps>();

			// Формируем строки
			for (int i = 0; i < ALL_PERIODS.Length; i++)
			{
				PerDesc pd = ALL_PERIODS[i];
				string calFieldName = repsObj.GetFormPerFieldByType(pd.PerType, pd.PerDate);
				row = result.NewDEPTTERMRow();
				row.PERTYPE = (int)pd.PerType;
				row.PERNAME = PeriodInfo.GetPeriodAnsiName(pd.PerDate, pd.PerType, false);
				row.PERMON = pd.PerMon;
				result.Rows.Add(row);
				// Dictionary.Add throws on a repeated key, so GetFormPerFieldByType must return a
				// distinct field name for each of the twenty periods.
				periodRows.Add(calFieldName, i);
			}

			using (FbConnection conn = DBConnect.NewConnect())
			using (FbCommand cmdForm = conn.CreateCommand())
			using (FbCommand cmdTerms = conn.CreateCommand())
			using (FbCommand cmdCalForms = conn.CreateCommand())
			{
				StrIntDict formCols = new StrIntDict();

				// The selected flag columns must cover every name GetFormPerFieldByType returns
				// for ALL_PERIODS, because each is looked up later with GetOrdinal. A form
				// assigned to several departments comes back once per department, and the order by
				// CHARCODE fixes the column order.
				cmdForm.CommandText = @"select df.FORM as FROMCODE,
                             f.CHARCODE as CHARCODE,
                             f.JAN, f.FEB, f.MAR, f.QUART1,
                             f.APR, f.MAY, f.JUN, f.QUART2, f.HALF1,
                             f.JUL, f.AUG, f.SEP, f.QUART3, f.MONTH9,
                             f.OKT, f.NOV, f.DECEMB, f.QUART4,
                             f.HALF2, f.ISYEAR
                      from CORPDEPTFORM df, FORM f
                      where df.IDORG = @IDORG and df.FORM = f.CODE
                      order by CHARCODE";
				cmdForm.Parameters.Clear();
				cmdForm.Parameters.AddWithValue("IDORG", idOrg);

				cmdTerms.CommandText = @"select PERTYPE, PERMON, TEMDAY, TERMMON
                          from CORPDEPTTERM
                          where IDORG = @IDORG and FORM = @FORM";
				cmdTerms.Parameters.AddWithValue("IDORG", idOrg);
				FbParameter pfTerms_FORM = cmdTerms.Parameters.Add("FORM", FbDbType.Integer);

				cmdCalForms.CommandText = @"select sdate, ptype, pdate
                          from calforms
                          where form = @FORM and pdate >= @PBEG and pdate < @PEND";
				// The calendar window runs from 1 January of the current year on the server clock,
				// inclusive, to the next 1 January, exclusive.
				DateTime s = DateTime.Now;
				DateTime s2 = new DateTime(s.Year, 1, 1);
				cmdCalForms.Parameters.AddWithValue("PBEG", s2);
				cmdCalForms.Parameters.AddWithValue("PEND", s2.AddYears(1));
				FbParameter pfCalForms_FORM = cmdCalForms.Parameters.Add("FORM", FbDbType.Integer);
				cmdCalForms.Prepare();

				DateTime min;

				#region Заполняем таблицу данными
				using (FbDataReader reader = cmdForm.ExecuteReader())
					while (reader.Read())
				{
					// Добавляем колонку для формы
					int formCode = reader.GetInt32(0);

					string formChar = reader.GetString(1);

					string colName = "F_" + formCode;
					// IndexOf returns -1 for a missing name, so a form repeated across departments
					// is filled only on its first row.
					int colOrder = result.Columns.IndexOf(colName);
					if (colOrder < 0)
					{
						DataColumn col = result.Columns.Add(colName, typeof(int));
						col.Caption = formChar;
						colOrder = col.Ordinal;

						colName = "E_" + formCode;
						DataColumn col2 = result.Columns.Add(colName, typeof(bool));
						col2.Caption = formChar;
						int colOrderEnabled = col2.Ordinal;

						colName = "D_" + formCode;
						DataColumn col3 = result.Columns.Add(colName, typeof(byte));
						col3.Caption = "День";
						int colOrderDay = col3.Ordinal;

						colName = "M_" + formCode;
						DataColumn col4 = result.Columns.Add(colName, typeof(byte));
						col4.Caption = "Місяць";
						int colOrderMon = col4.Ordinal;

						// Устанавливаем значения для нового столбца
						for (int r = 0; r < result.Count; r++)
						{
							// Row index r equals the ALL_PERIODS index, which is how the period
							// for each row is known. E_ becomes true only when the flag is
							// non-null and at least 1.
							CorpDept.DEPTTERMRow row1 = result[r];

							PerDesc pd = ALL_PERIODS[r];

							row1[colOrder] = formCode;
							string depCalFieldName = repsObj.GetFormPerFieldByType(pd.PerType, pd.PerDate);
							int depCalFieldOrdinal = reader.GetOrdinal(depCalFieldName);
							if (reader.IsDBNull(depCalFieldOrdinal))
								row1[colOrderEnabled] = false;
							else
							{
								if (reader.GetInt16(depCalFieldOrdinal) < 1)
									row1[colOrderEnabled] = false;
								else
									row1[colOrderEnabled] = true;
							}
						}

						// Считываем правила сроков сдачи этой формы
						pfTerms_FORM.Value = formCode;
						using (FbDataReader terms = cmdTerms.ExecuteReader())
							while (terms.Read())
							{
								try
								{
									if (!terms.IsDBNull(2) && !terms.IsDBNull(3))
									{
										// Enum.Parse of the numeric string turns PERTYPE into the
										// enum. The month is rebuilt in 2011 so the resolved field
										// name matches a periodRows key. A row that throws, for
										// example on a key missing from periodRows or an
										// out-of-range month, is passed over by the empty catch.
										EPeriodType pt = (EPeriodType)Enum.Parse(typeof(EPeriodType),
											terms.GetInt32(0).ToString());

										DateTime tsmons = new DateTime(2011, terms.GetInt32(1), 1);
										string calFieldName = repsObj.GetFormPerFieldByType(pt, tsmons);

										row = result[periodRows[calFieldName]];
										row[colOrderDay] = terms.GetByte(2);
										row[colOrderMon] = terms.GetByte(3);
									}
								}
								catch
								{
								}
							}

						// Считываем сроки сдачи из календаря
						pfCalForms_FORM.Value = formCode;
						using (FbDataReader calendarInfo = cmdCalForms.ExecuteReader())
						{
							while (calendarInfo.Read())
							{
								try
								{
									if (!calendarInfo.IsDBNull(0) &&
										!calendarInfo.IsDBNull(1) &&
										!calendarInfo.IsDBNull(2))
									{
										EPeriodType pt = (EPeriodType)Enum.Parse(typeof(EPeriodType),
											calendarInfo.GetInt32(1).ToString());

										DateTime ts = calendarInfo.GetDateTime(2);
										// Only the month of pdate is kept, again in 2011, to find
										// the period row. Calendar data fills a row only when an
										// explicit term has not set both day and month. Example:
										// sdate 20 Apr gives D_ = 20 and M_ = 4.
										DateTime tsmons = new DateTime(2011, ts.Month, 1);
										string calFieldName = repsObj.GetFormPerFieldByType(pt, tsmons);
										row = result[periodRows[calFieldName]];
										if (row.IsNull(colOrderDay) || row.IsNull(colOrderMon))
										{
											min = calendarInfo.GetDateTime(0);
											row[colOrderDay] = min.Day;
											row[colOrderMon] = min.Month;
										}
									}
								}
								catch
								{
								}
							}
						}
					}
				}
				#endregion	// Заполняем таблицу данными
			}

			// Заполняем меся/день сдачи отчета, которые не определены явно
			for (int k = 0; k < result.Count; k++)
			{
				row = result[k];
				// Default due date for the row: 1 PERMON 2011, plus two months, minus one day.
				// Example: PERMON 3 gives 30 Apr (D 30, M 4). PERMON 1 gives 28 Feb, and PERMON 12
				// gives 31 Jan.
				DateTime d = new DateTime(2011, row.PERMON, 1);
				DateTime s = d.AddMonths(2);
				d = s.AddDays(-1d);
				foreach (DataColumn col in result.Columns)
				{
					if (col.ColumnName.StartsWith("M_") ||
						col.ColumnName.StartsWith("D_"))
					{
						// Dropping the first character of "M_17" or "D_17" leaves "_17", so both
						// cells of the pair are written. A pair with only one value set is
						// replaced entirely by the default.
						if (row.IsNull(col.Ordinal))
						{
							string id = col.ColumnName;
							id = id.Remove(0, 1);
							row["M" + id] = d.Month;
							row["D" + id] = d.Day;
						}
					}
				}
			}

			result.AcceptChanges();
			return result;
		}	// GetDeptsTerm
		#endregion	// GetDeptsTerm

		#region SaveDeptsTerm
		/// <summary>
		/// Deletes every CORPDEPTTERM row of the organisation, then inserts one row per period and
		/// form whose E_ cell is true and whose D_ and M_ cells are both set. Disabled or
		/// incomplete cells therefore end up with no stored term, and GetDeptsTerm falls back to
		/// the calendar or the default for them.
		/// </summary>
		public void SaveDeptsTerm(long idOrg, CorpDept.DEPTTERMDataTable table)
		{
			using (FbConnection conn = DBConnect.NewConnect())
			{
				#region Удаление старых значений
				using (FbCommand cmd = conn.CreateCommand())
				{
					cmd.CommandText = "delete from CORPDEPTTERM where IDORG = @IDORG";
					cmd.Parameters.AddWithValue("IDORG", idOrg);
					cmd.ExecuteNonQuery();
				}
				#endregion	// Удаление старых значений

				#region INSERT
				using (FbCommand ins = conn.CreateCommand())
				{
					ins.CommandText = @"insert into CORPDEPTTERM
                      (IDORG, FORM, PERTYPE, PERMON, TEMDAY, TERMMON)
                      values
                      (@IDORG, @FORM, @PERTYPE, @PERMON, @TEMDAY, @TERMMON)";
					ins.Parameters.AddWithValue("IDORG", idOrg);
					FbParameter pfIns_FORM = ins.Parameters.Add("FORM", FbDbType.Integer);
					FbParameter pfIns_PERTYPE = ins.Parameters.Add("PERTYPE", FbDbType.Integer);
					FbParameter pfIns_PERMON = ins.Parameters.Add("PERMON", FbDbType.SmallInt);
					FbParameter pfIns_TEMDAY = ins.Parameters.Add("TEMDAY", FbDbType.SmallInt);
					FbParameter pfIns_TERMMON = ins.Parameters.Add("TERMMON", FbDbType.SmallInt);
					foreach (CorpDept.DEPTTERMRow row in table)
					{
						pfIns_PERTYPE.Value = row.PERTYPE;
						pfIns_PERMON.Value = row.PERMON;

						foreach (DataColumn col in table.Columns)
						{
							// -- Только включенные
							if (col.ColumnName.StartsWith("E_") && (bool)row[col])
							{
								// The suffix after "E_" is the form code that the matching D_ and
								// M_ columns share. The (bool) cast above needs non-null E_ cells,
								// and GetDeptsTerm sets every one of them.
								string colId = col.ColumnName.Substring(2);
								if (!row.IsNull("M_" + colId) &&
									!row.IsNull("D_" + colId))
								{
									// Convert.ToInt32 accepts both the byte values read from the
									// database and the int values written by the default filling
									// in GetDeptsTerm.
									pfIns_FORM.Value = Convert.ToInt32(colId);
									pfIns_TEMDAY.Value = Convert.ToInt32(row["D_" + colId]);
									pfIns_TERMMON.Value = Convert.ToInt32(row["M_" + colId]);

									ins.ExecuteNonQuery();
								}
							}
						}
					}	// foreach
				}
				#endregion	// INSERT
			}
		}
		#endregion	// SaveDeptsTerm
	}
}
