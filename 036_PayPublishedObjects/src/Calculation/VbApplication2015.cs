/*
 * Computes contribution-category splits and average-earnings figures for scripted payroll on top
 * of a wrapped VBApplication, whose Params, Envr, helpers and explanation buffer every method
 * reads or writes. Two dictionaries hold named integer and date parameters that scripts set and
 * read. The date parameter "checkDateBeginVo" chooses between the older and newer averaging rules.
 * GetCatZoPercentSb turns the person's category rows into a table of days, percents and shares.
 * The nine-argument GetTabSumForAvg asks the wrapped object for monthly earnings, rebuilds
 * _origin._sTmpExplan as readable text, then applies maximum and minimum bounds. The
 * fifteen-argument overload builds its monthly rows from GetUnitTimes, GetSumVoOnPeriod and the
 * wrapped object's sum and schedule helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Document.Script.VB;
using MELVILIA.Report;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;
using static PayData.LicSchet;
using ZvitInterface;

namespace PayPublishedObjects.Calculation
{
	/// <summary>
	/// The class keeps no state of its own beyond the wrapped object and two parameter
	/// dictionaries. Because it is marked Serializable, all three fields go into its serialized
	/// form.
	/// </summary>
	[Serializable]
	internal class VbApplication2015
	{
		/// <summary>
		/// Shared mutable state: methods here overwrite _origin._sTmpExplan,
		/// _origin.Params.dtEmploy, _origin.Params.iFirm and, when it is null, _origin.Envr, so
		/// call order matters for anything that reads those afterwards.
		/// </summary>
		private readonly VBApplication _origin;
		/// <summary>
		/// Only IsAvgMinCalc and strax exist at construction. GetParam2015 indexes the dictionary
		/// directly, so any other name throws KeyNotFoundException until SetParam2015 has added it.
		/// </summary>
		private readonly Dictionary<string, int> _param;
		/// <summary>
		/// Starts empty, so every date lookup returns default(DateTime) until a script stores a
		/// value.
		/// </summary>
		private readonly Dictionary<string, DateTime> _paramDate;

		public VbApplication2015(VBApplication origin)
		{
			_origin = origin;
			_param = new Dictionary<string, int> { { "IsAvgMinCalc", 0 }, { "strax", 0 } };
			_paramDate = new Dictionary<string, DateTime>();
		}


		/// <summary>
		/// Throws KeyNotFoundException for a name that was neither seeded in the constructor nor
		/// stored through SetParam2015.
		/// </summary>
		public int GetParam2015(string name)
		{
			return _param[name];
		}

		/// <summary>
		/// Adds a new name or overwrites an existing one, so a name set here can later be read back
		/// through GetParam2015.
		/// </summary>
		public void SetParam2015(string name, int val)
		{
			_param[name] = val;
		}

		/// <summary>
		/// A missing name yields default(DateTime). The averaging methods compare the result with
		/// new DateTime() and fall back to the vacation start date in that case.
		/// </summary>
		public DateTime GetDateParam2015(string name)
		{
			return _paramDate.ContainsKey(name)
				? _paramDate[name]
				: new DateTime();
		}

		public void SetDateParam2015(string name, DateTime val)
		{
			_paramDate[name] = val;
		}


		/// <summary>
		/// Same check as the two-argument overload, evaluated for the period currently being
		/// calculated.
		/// </summary>
		public int IsZo(string arrZo)
		{
			return IsZo(arrZo, _origin.Params.dtCalcPeriod);
		}

		/// <summary>
		/// Returns 1 when the category that applies on calcPeriod is in the comma-separated list,
		/// otherwise 0. Example: arrZo "3,29" with one category row of code 29 covering calcPeriod
		/// gives 1; with that row coded 5 it gives 0, even if the account's own code is 29.
		/// </summary>
		public int IsZo(string arrZo, DateTime calcPeriod)
		{
			// int.Parse accepts surrounding spaces, but an empty token, as in "3,,29", or a
			// non-numeric one throws FormatException before any lookup.
			var arrZoList = arrZo.Split(',').Select(int.Parse).ToList();
			var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
			var payEnvr = provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
			// Without the environment service, only the account-level code iStStrax is checked.
			if (payEnvr == null)
			{
				return arrZoList.Contains(_origin.Params.iStStrax) ? 1 : 0;
			}
			var zos = payEnvr.GetUnits(_origin.Params.iFirm, _origin.Params.iPerson, 0, UNITITEM.ZO) as LICCATZODataTable;
			var dtLsBeg = _origin.Params.dtEmploy;
			var dtLsEnd = _origin.Params.dtDismiss;
			// A dismissal date outside the range checked here counts as unset. It becomes
			// calcPeriod, so rows with no end date still cover the period being tested.
			if (dtLsEnd < new DateTime(5, 1, 1) || dtLsEnd > new DateTime(9000, 1, 1)) { dtLsEnd = calcPeriod; }
			var isZo = false;
			if (zos != null)
			{
				// Rows with no DT_BEG start at the employment date and rows with no DT_END end at
				// dtLsEnd. Only rows whose range contains calcPeriod, inclusive at both ends, are
				// visited.
				foreach (var row in zos.Rows.Cast<LICCATZORow>()
						.Select(row => new { row, dtBegZo = (row["DT_BEG"] != DBNull.Value ? (DateTime)row["DT_BEG"] : dtLsBeg) })
						.Select(h => new { h, dtEndZo = (h.row["DT_END"] != DBNull.Value ? (DateTime)h.row["DT_END"] : dtLsEnd) })
						.Where(h => calcPeriod <= h.dtEndZo && calcPeriod >= h.h.dtBegZo).Select(h => h.h.row))
				{
					// The first active row whose code is in the list decides the answer. isZo then
					// records that at least one active row existed.
					if (arrZoList.Contains(row.STSTRAX)) { return 1; }
					isZo = true;
				}
			}
			// When rows cover the period but none matched, the answer is 0 without consulting
			// iStStrax. The account-level fallback below runs only when no row covers the period.
			if (isZo) { return 0; } //людина вилучена з пільгового
			return arrZoList.Contains(_origin.Params.iStStrax) ? 1 : 0;
		}

		/// <summary>
		/// Same as GetCatZoPercentSb with the correction coefficient enabled. That coefficient only
		/// affects periods before the cut-over date checked there.
		/// </summary>
		public ZDataset GetCatZoPercentS(DateTime period, int type)
		{
			return GetCatZoPercentSb(period, type, 1);
		}

		/// <summary>
		/// Returns a table with columns Num, Days, Percent and Kof: a category number, its days,
		/// its rate, and its share of the month. It returns null when a required service is
		/// missing. Types 2 and 3 split days by calculated items of methods 8 and 38. Other types
		/// split working days of the month between the category rows.
		/// </summary>
		public ZDataset GetCatZoPercentSb(DateTime period, int type, int useCorrCoef)
		{
			// Category codes listed here are exempt from the fixed rate of 22 that types 0, 2 and
			// 4 apply after the cut-over date. In the type 2 and 3 branch, they are mapped to item
			// number 36.
			var skipZo = new List<int> { 2, 201, 32, 36, 43, 27, 30, 37, 38, 44, 41, 28, 39, 45 };
			var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
			var payEnvr = provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
			if (payEnvr == null) { return null; }
			var zos = payEnvr.GetUnits(_origin.GetFirm(), (long)_origin.GetPerson(), 0, UNITITEM.ZO) as LICCATZODataTable;
			// An empty category list yields an empty table at once. A null list goes on but adds
			// no rows in either branch, so it also ends in an empty table.
			if (zos != null && zos.Rows.Count == 0)
			{
				return new ZDataset(new ZPlusDataSet(new DataTable
				{ Columns = { { "Num", typeof(int) }, { "Days", typeof(int) }, { "Percent", typeof(double) }, { "Kof", typeof(double) } } }));
			}

			var dtLsBeg = _origin.GetLsDateBegin(); //Дата початку трудовіх відносин
			var dtLsEnd = _origin.GetLsDateEnd(); //Дата кінця трудовіх відносин
			// The window starts at the later of the period and the employment date, then runs to
			// that month's last day, cut at the dismissal date when one is set. Example: period at
			// day 1, hired on day 10, dismissed on day 20 gives a window from day 10 to day 20.
			var newDt = period;
			if (dtLsBeg > newDt) { newDt = dtLsBeg; }
			var newDtEnd = _origin.GetLastDay(newDt);
			if (dtLsEnd != DateTime.MinValue && dtLsEnd < newDtEnd) { newDtEnd = dtLsEnd; }
			int calendarDays;
			int spentDays;
			if (type == 2 || type == 3)
			{
				DataTable tableZo;
				var apl = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
				if (apl == null) return null;
				// Loads the person's calculated items of methods 8 and 38 for the whole month:
				// from the period start to one second before the next month.
				var dataTableZo = apl.GetCalcVoByMethodList((long)_origin.Params.iPerson, period, period.AddMonths(1).AddSeconds(-1), false, "8, 38");
				tableZo = new DataTable();
				tableZo.Columns.Add("Num", typeof(int));
				tableZo.Columns.Add("Days", typeof(int));
				tableZo.Columns.Add("Percent", typeof(double));
				tableZo.Columns.Add("Kof", typeof(double));
				// Total days across all those items. It is the divisor for each row's Kof, so the
				// Kof values of one call sum to 1 when every item gets a row.
				var countWorkDays = dataTableZo.Rows.Cast<DataRow>()
						.Sum(row =>
							row["DAYS"] != DBNull.Value
									? int.Parse(row["DAYS"].ToString())
									: 0);
				foreach (DataRow br in dataTableZo.Rows)
				{
					var dtVoUp = br["DT_UP"] != DBNull.Value ? (DateTime)br["DT_UP"] : period;
					// Each item is matched to a category by DT_BEGNEXT. When that is empty it uses
					// DT_UP, and when that is also empty it uses the period start.
					var dtVoNext = br["DT_BEGNEXT"] != DBNull.Value ? (DateTime)br["DT_BEGNEXT"] : dtVoUp;

					if (zos != null)
					{
						// Scans the category rows in order, and the first row covering dtVoNext
						// produces the item's row and stops the scan. A non-covering row is
						// skipped unless it is the last one, which then adds a fallback row. So
						// each item yields exactly one row when categories exist.
						foreach (LICCATZORow zo in zos.Rows)
						{
							// An empty start date means open from the beginning and an empty end
							// date means open to the end, so such a row covers any date on that
							// side.
							var dtBeg = zo["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(zo["DT_BEG"].ToString());
							var dtEnd = zo["DT_END"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(zo["DT_END"].ToString());
							var chevItem = (ChevItem)null;
							var num = 0;
							var days = br["DAYS"] != DBNull.Value ? int.Parse(br["DAYS"].ToString()) : 0;
							var newRow = tableZo.NewRow();
							if ((dtBeg <= dtVoNext || dtBeg == DateTime.MinValue)
							  && (dtEnd >= dtVoNext || dtEnd == DateTime.MaxValue))
							{
								// Listed codes take item 36 from the reference for the period.
								// Other codes get their item number and reference item from
								// getNumByType for this type and date.
								if (skipZo.Contains(zo.STSTRAX))
								{
									num = 36;
									chevItem = _origin.Envr._HotSpr.GetChevByNum(period, num);
								}
								else
								{
									(int newRow2, PayInterface.Envr.ChevItem kvitemex) tuple = _origin.getNumByType(type, ref num, ref chevItem, dtVoNext, zo.STSTRAX);
									num = tuple.newRow2;
									chevItem = tuple.kvitemex;
								}
								// Type 2 takes the KoefNar rate of the reference item, and type 3
								// takes KoefUtr.
								var percent = type == 2 ? chevItem.KoefNar : chevItem.KoefUtr;
								newRow["Num"] = num;
								newRow["Days"] = days;
								newRow["Percent"] = percent;
								newRow["Kof"] = days / (double)countWorkDays;
								tableZo.Rows.Add(newRow);
								break;
							}
							else
							{
								// Only the last row can produce the fallback, and only after every
								// row before it has failed to cover the date.
								if (!ReferenceEquals(zo, zos.Rows[zos.Rows.Count - 1])) continue;
								newRow["Num"] = num;
								newRow["Days"] = days;
								// The fallback keeps Num 0. Its rate comes from GetCatZOPercent at
								// the item's DT_BEG when that is later than dtVoNext, otherwise at
								// dtVoNext.
								if ((br["DT_BEG"] == DBNull.Value
										? DateTime.MinValue
										: DateTime.Parse(br["DT_BEG"].ToString()))
								> dtVoNext)
								{
									newRow["Percent"] = _origin.GetCatZOPercent(DateTime.Parse(br["DT_BEG"].ToString()), type);
								}
								else
								{
									newRow["Percent"] = _origin.GetCatZOPercent(dtVoNext, type);
								}
								newRow["Kof"] = days / (double)countWorkDays;
								tableZo.Rows.Add(newRow);
							}
						}
					}
				}
				// Merges rows that have the same Percent, comparing doubles exactly. Days and Kof
				// are added and Num becomes the number of the last merged row. Example: (36, 10
				// days, 22, 0.5) and (29, 10 days, 22, 0.5) give (29, 20 days, 22, 1.0).
				var tableZo2 = new DataTable();
				tableZo2.Columns.Add("Num", typeof(int));
				tableZo2.Columns.Add("Days", typeof(int));
				tableZo2.Columns.Add("Percent", typeof(double));
				tableZo2.Columns.Add("Kof", typeof(double));
				var j = 0;
				// Maps each distinct percent to its row index in tableZo2. j stays equal to the
				// number of rows added, so the index lookup stays valid.
				var percDict = new Dictionary<double, int>();
				foreach (DataRow row in tableZo.Rows)
				{
					var perc = (double)row["Percent"];
					if (percDict.ContainsKey(perc))
					{
						var r = tableZo2.Rows[percDict[perc]];
						r["Num"] = (int)row["Num"];
						r["Days"] = (int)r["Days"] + (int)row["Days"];
						r["Percent"] = perc;
						r["Kof"] = (double)r["Kof"] + (double)row["Kof"];
						continue;
					}
					var nRow = tableZo2.NewRow();
					nRow["Num"] = (int)row["Num"];
					nRow["Days"] = (int)row["Days"];
					nRow["Percent"] = perc;
					nRow["Kof"] = (double)row["Kof"];
					tableZo2.Rows.Add(nRow);
					percDict.Add(perc, j);
					j++;
				}
				var z2 = new ZPlusDataSet(tableZo2);
				return new ZDataset(z2);
			}
			// Working days from the window start to the window end are the base for Kof. spentDays
			// is the pool still to hand out, and every row added below takes days from it.
			calendarDays = _origin.GetWorkDaysTn(_origin.Params.iPerson, newDt, newDtEnd);
			spentDays = calendarDays;
			using (var tableZo1 = new DataTable())
			{
				tableZo1.Columns.Add("Num", typeof(int));
				tableZo1.Columns.Add("Days", typeof(int));
				tableZo1.Columns.Add("Percent", typeof(double));
				tableZo1.Columns.Add("Kof", typeof(double));
				if (zos != null)
				{
					// First pass: a row is used only when its start or end falls strictly inside
					// the window, that is, partial coverage. Example: window days 1 to 30 and a
					// row starting on day 11 gives the sub-range from day 11 to day 30.
					foreach (LICCATZORow zo in zos.Rows)
					{
						var voDtBeg = newDt;
						var voDtEnd = newDtEnd;
						if (zo["DT_BEG"] != DBNull.Value && newDt < ((LICCATZORow)zo).DT_BEG && ((LICCATZORow)zo).DT_BEG < newDtEnd)
						{
							voDtBeg = ((LICCATZORow)zo).DT_BEG;
						}
						if (zo["DT_END"] != DBNull.Value && newDt < ((LICCATZORow)zo).DT_END && ((LICCATZORow)zo).DT_END < newDtEnd)
						{
							voDtEnd = ((LICCATZORow)zo).DT_END;
						}
						// Rows that leave both bounds unchanged are skipped here. That covers rows
						// spanning the whole window as well as rows outside it. The second pass
						// deals with whole-window rows.
						if (voDtBeg == newDt && voDtEnd == newDtEnd) continue;
						double percent = 0;
						var voDays = _origin.GetWorkDaysTn(_origin.Params.iPerson, voDtBeg, voDtEnd);
						var chevItem = _origin.Envr._HotSpr.GetChevByNum(period, ((LICCATZORow)zo).STSTRAX);
						if (chevItem != null)
						{
							// Types 0, 2 and 4 use KoefNar. From the cut-over date on, any code
							// outside skipZo is forced to 22. Every other type uses KoefUtr
							// without an override.
							switch (type)
							{
								case 0:
								case 2:
								case 4:
									percent = chevItem.KoefNar;
									if ((skipZo.Contains(chevItem.Num) == false) & (period >= Convert.ToDateTime("01.01.16")))
									{
										percent = 22;
									}
									break;
								default:
									percent = chevItem.KoefUtr;
									break;
							}
						}
						// A row is added only when the rate and both day counts are non-zero and
						// days remain. voDays is capped at the remaining pool. Example: 22 working
						// days, a first row of 15 days, then a second of 10, which is cut to 7,
						// leaving 0.
						if (calendarDays > 0 && percent != 0 && voDays != 0 && spentDays > 0)
						{
							if (spentDays < voDays) { voDays = spentDays; }
							spentDays = spentDays - voDays;
							// The correction coefficient applies only when requested and only for
							// periods before the date parsed from the literal. The operator &
							// evaluates both operands.
							if ((useCorrCoef == 1) & (period < Convert.ToDateTime("01.01.16")))
							{
								percent = _origin.UseCorrCoef(percent, type, period, ((LICCATZORow)zo).STSTRAX);
							}
							var newRow = tableZo1.NewRow();
							newRow["Num"] = ((LICCATZORow)zo).STSTRAX;
							newRow["Days"] = voDays;
							newRow["Percent"] = percent;
							newRow["Kof"] = voDays / (double)calendarDays;
							tableZo1.Rows.Add(newRow);
						}
					}
					// Commits the added rows so they show as unchanged in the returned data set.
					tableZo1.AcceptChanges();

					//Додаємо решту днів за основним місцем роботи (якщо є)
					var wasAdded = false;
					// Second pass: the first row whose range covers the whole window, with open
					// ends allowed, takes all remaining days. The loop stops there, so at most one
					// such row is added.
					foreach (LICCATZORow zo in zos.Rows)
					{
						var dtBeg = zo["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(zo["DT_BEG"].ToString());
						var dtEnd = zo["DT_END"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(zo["DT_END"].ToString());
						if (newDt < dtBeg && dtBeg != DateTime.MinValue) continue;
						if (newDtEnd > dtEnd && dtEnd != DateTime.MaxValue) continue;
						double percent = 0;
						var chevItem = _origin.Envr._HotSpr.GetChevByNum(period, ((LICCATZORow)zo).STSTRAX);
						if (chevItem != null)
						{
							switch (type)
							{
								case 0:
								case 2:
								case 4:
									percent = chevItem.KoefNar;
									if ((skipZo.Contains(chevItem.Num) == false) & (period >= Convert.ToDateTime("01.01.16")))
									{
										percent = 22;
									}
									break;
								default:
									percent = chevItem.KoefUtr;
									break;
							}
						}
						// With no days left, the loop keeps scanning but can add nothing, so
						// wasAdded stays false. The next block then also adds nothing, because it
						// needs spentDays above zero.
						if (spentDays <= 0) continue;
						if ((useCorrCoef == 1) & (period < Convert.ToDateTime("01.01.16")))
						{
							percent = _origin.UseCorrCoef(percent, type, period, ((LICCATZORow)zo).STSTRAX);
						}
						var nRow = tableZo1.NewRow();
						nRow["Num"] = ((LICCATZORow)zo).STSTRAX;
						nRow["Days"] = spentDays;
						nRow["Percent"] = percent;
						nRow["Kof"] = spentDays / (double)calendarDays;
						tableZo1.Rows.Add(nRow);
						wasAdded = true;
						break;
					}
					tableZo1.AcceptChanges();

					//Якщо невизнано основного місця роботи
					if (!wasAdded && tableZo1.Rows.Count > 0)
					{
						double percent = 0;
						var numZo = _origin.Params.iStStrax;
						var chevItem = _origin.Envr._HotSpr.GetChevByNum(period, numZo);
						if (chevItem != null)
						{
							switch (type)
							{
								case 0:
								case 2:
								case 4:
									percent = chevItem.KoefNar;
									break;
								default:
									percent = chevItem.KoefUtr;
									break;
							}
						}
						if (spentDays > 0)
						{
							// Unlike the passes above, the override to 22 here tests neither the
							// type nor the period. It applies whenever the correction branch is
							// not taken and the code is outside skipZo. A code with no reference
							// item goes through UseCorrCoef instead.
							if ((useCorrCoef == 1) & (period < Convert.ToDateTime("01.01.16")))
							{
								percent = _origin.UseCorrCoef(percent, type, period, numZo);
							}
							else
							{
								if (chevItem != null && skipZo.Contains(chevItem.Num) == false)
								{
									percent = 22;
								}
								else
								{
									percent = _origin.UseCorrCoef(percent, type, period, numZo);
								}

							}
							var newRow = tableZo1.NewRow();
							newRow["Num"] = numZo;
							newRow["Days"] = spentDays;
							newRow["Percent"] = percent;
							newRow["Kof"] = spentDays / (double)calendarDays;
							tableZo1.Rows.Add(newRow);
						}
					}
				}
				// The same table backs the returned ZDataset in every path of this branch,
				// including when it has no rows.
				tableZo1.AcceptChanges();
				var z1 = new ZPlusDataSet(tableZo1);
				return new ZDataset(z1);
			}
		}

		/// <summary>
		/// Returns an average daily or hourly wage for the current item and rebuilds
		/// _origin._sTmpExplan to explain it. Monthly data come from the wrapped object's
		/// GetTabSumForAvg. Types 0 and 2 then cap the average at the maximum contribution base and
		/// apply minimum-wage floors.
		/// </summary>
		public double GetTabSumForAvg(double person, DateTime dtEmployee, DateTime dtBegVo, int countMonth, int typeCalc, int part, int subpart, bool isMidDays, double fpercent)
		{
			// A stored checkDateBeginVo replaces dtBegVo only when comparing against the cut-over
			// date. The month arithmetic below still uses dtBegVo.
			var dtCheck = GetDateParam2015("checkDateBeginVo");
			if (dtCheck == new DateTime()) { dtCheck = dtBegVo; }
			var resVo = new DataTable();
			double rSum = 0;
			double outDays = 0;
			var outHours = 0.0;
			double midDays = 0;
			var midHours = 0.0;
			// A zero percentage means full seniority, so the percentage line shows the average at
			// 100%.
			if (fpercent == 0) { fpercent = 100; }

			var stb = new System.Text.StringBuilder();
			var dtTemp = DateTime.Now;
			// The Charcode of the current item selects the explanation layout and some limits
			// below. МСЗ and ЛКБ are the two codes tested.
			var vo = _origin.Envr._Vo.GetVo(_origin.ParamsVo.iCdVo);
			try
			{
				// The maximum base is enforced month by month for every code except МСЗ. If the
				// call throws, the table becomes empty and the totals keep whatever the call had
				// already written, starting from 0.
				resVo = _origin.GetTabSumForAvg(person, dtEmployee, dtBegVo, countMonth, typeCalc, part, subpart, vo.Charcode != "МСЗ",
					isMidDays, out rSum, out outDays, out outHours, out midDays, out midHours);
			}
			catch
			{
				resVo = new DataTable();
			}
			stb.Append("dt = " + (DateTime.Now - dtTemp).TotalMilliseconds);
			// Discards any text the wrapped call left in the buffer, leaving a single newline to
			// append to.
			_origin._sTmpExplan = string.Empty;
			_origin._sTmpExplan = "\n";
			// The window is the twelve months before dtBegVo's month. Example: a start in month 5
			// gives month 5 of the previous year through month 4 of the current year.
			var dtCountBeg = dtBegVo.AddMonths(-12);
			var dtCountEnd = dtBegVo.AddMonths(-1);
			if (vo.Charcode == "МСЗ" && resVo.Rows.Count != 0)
			{
				_origin._sTmpExplan += String.Format(
					" - Для розрахунку середнього заробітку розрахунковим періодом є 12 календарних місяців, які передують місяцю нарахування матеріальної допомоги \n" +
					" - Розрахунковий період визначений з " + _origin.GetNameMonthR(dtCountBeg.Month) + " " +
					dtCountBeg.Year + " по " + _origin.GetNameMonth(dtCountEnd.Month) + " " +
					dtCountEnd.Year + " \n" +
					" - Заробіток за попередній період : {0} \n",
					_origin.FrmNum(rSum)
					);
			}
			// One line per monthly row: month name, year, then days or hours for codes other than
			// МСЗ, then the sum. For МСЗ the same sum appears twice, as the "for calculation"
			// figure.
			foreach (DataRow row in resVo.Rows)
			{
				var rPeriod = row["PERIOD"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["PERIOD"]);
				var rSum1 = row["RSUM"] == DBNull.Value ? 0 : Convert.ToDouble(row["RSUM"]);
				var ndays = row["NDAYS"] == DBNull.Value ? 0 : Convert.ToInt32(row["NDAYS"]);
				var fhours = row["FHOURS"] == DBNull.Value ? 0 : Convert.ToDouble(row["FHOURS"]);
				var explan = row["EXPLAN"] == DBNull.Value ? "" : row["EXPLAN"].ToString();
				_origin._sTmpExplan += String.Format(" - {0} {1} - " + (vo.Charcode == "МСЗ" ? string.Empty : isMidDays ? ndays + " дн. " : fhours + " год. ") + "{2}" + (vo.Charcode == "МСЗ" ? "\n   - для розрахунку : {3}" : string.Empty) + "{4} \n",
					_origin.GetNameMonth(rPeriod.Month), rPeriod.Year, _origin.FrmNum(rSum1), _origin.FrmNum(rSum1), explan
					);
			}
			if (vo.Charcode == "МСЗ")
			{
				// Working days across the twelve-month window, from its first day to the last day
				// of its final month.
				int workdaysCount = _origin.GetWorkDaysEx(dtCountBeg, dtCountEnd.AddMonths(1).AddDays(-1), 1);
				if (resVo.Rows.Count != 0)
				{
					_origin._sTmpExplan += String.Format("\nРОЗРАХУНОК СЕРЕДНЬОДЕННОГО ЗАРОБІТКУ \n" +
						" - В період з {0} по {1} враховується {2} робочих днів \n",
						_origin.GetNameMonthR(dtCountBeg.Month) + " " +
						dtCountBeg.Year, _origin.GetNameMonth(dtCountEnd.Month) + " " + dtCountEnd.Year,
						outDays
						);
				}
				else
				{
					// Without monthly rows, the daily average comes from the sum the call
					// returned. Example: 6000 over 250 working days gives 6000 * 12 / 250 = 288.
					midDays = rSum * 12 / workdaysCount;
					_origin._sTmpExplan += String.Format("\n - РОЗРАХУНКОВИЙ ПЕРІОД НЕ ВИЗНАЧЕНО \n" +
						" - Розрахунок виконується виходячи з планового заробітку \n" +
						" - Сума : {0} \n",
						_origin.FrmNum(rSum)
						);
				}
				_origin._sTmpExplan += String.Format(" - Кількість днів для розрахунку : {0} \n" +
					" - Середньоденний заробіток : {1} = {2} \n" +
					" - Середньомісячне число робочих днів : {3} = {4} / 12\n",
					resVo.Rows.Count != 0 ? outDays.ToString() : workdaysCount.ToString(), _origin.FrmNum(midDays),
					resVo.Rows.Count != 0 ? _origin.FrmNum(rSum) + " / " + outDays.ToString() : "(" + _origin.FrmNum(rSum) + " * 12) / " + workdaysCount,
					_origin.FrmNum(workdaysCount / 12.0), workdaysCount);
			}
			else
			{
				// For other codes, the text shows the sum, the divisor in days or hours, and the
				// average the call already computed.
				_origin._sTmpExplan += String.Format("\n Сума: {0} \n" + (isMidDays ? " Днів: {1}" : " Годин: {1}") + "\n",
					_origin.FrmNum(rSum), _origin.FrmNum(isMidDays ? outDays : outHours)
					);
				_origin._sTmpExplan += String.Format(" Середня: {0} = {1} / {2}\n",
					_origin.FrmNum(isMidDays ? midDays : midHours), _origin.FrmNum(rSum),
					isMidDays ? _origin.FrmNum(outDays) : _origin.FrmNum(outHours)
					);
			}
			// The seniority-percentage product is shown only in the text. The value returned below
			// is not multiplied by fpercent.
			if (vo.Charcode != "ЛКБ" && vo.Charcode != "МСЗ")
			{
				_origin._sTmpExplan += String.Format(" Середня помножена на % страхового стажу: {0} = {1} * {2}% \n",
					_origin.FrmNum(isMidDays ? midDays * fpercent / 100 : midHours * fpercent / 100),
					_origin.FrmNum(isMidDays ? midDays : midHours), fpercent
					);
			}
			// Only types 0 and 2 apply bounds. Every other type returns the unrounded average from
			// the call.
			switch (typeCalc)
			{
				case 0:
				case 2:
					double bMinMidDays = 0;
					double bMinMidHours = 0;
					var newBegVo = new DateTime(dtBegVo.Year, dtBegVo.Month, 1);
					// maxFot is the maximum base for the start month. By default it is divided by
					// the planned work days and hours of the previous month. Example: 30440 over
					// 30.44 days gives a ceiling of 1000 per day.
					var maxFot = _origin.GetSumMaxFot(newBegVo.AddMonths(0));
					int workDaysTemp;
					double workHoursTemp;
					_origin.getWorkTimes((long)person, newBegVo.AddMonths(-1), _origin.GetLastDay(newBegVo.AddMonths(-1)), CALC_DAYS.WRKPLAN, out workDaysTemp, out workHoursTemp);
					double totalDays = workDaysTemp;
					var totalHours = workHoursTemp;
					// Type 2, and any start on or after the cut-over date, use 30.44 days and
					// 30.44 * 8 hours instead of the schedule.
					if (typeCalc == 2)
					{
						totalDays = 30.44;
						totalHours = totalDays * 8;
					}
					if (dtCheck >= new DateTime(2015, 7, 4))
					{
						totalDays = 30.44;
						totalHours = totalDays * 8;
					}

					if (totalDays != 0) { bMinMidDays = maxFot / totalDays; }
					if (totalHours != 0) { bMinMidHours = maxFot / totalHours; }
					// An average above the ceiling is replaced by the rounded ceiling, and rSum
					// and the divisor are reset to match. The daily text is written only in days
					// mode, and the hourly check below mirrors this.
					if (bMinMidDays != 0 && bMinMidDays < midDays)
					{
						rSum = maxFot;
						outDays = totalDays;
						midDays = _origin.RoundEx(bMinMidDays);
						if (isMidDays)
						{
							_origin._sTmpExplan +=
								" Розрахована середньоденна заробітна плата перевищує максимальну середньоденну заробітну плату, тому приймається для розрахунку: \n";
							_origin._sTmpExplan +=
								String.Format(
									" Середня (макс. ФОТ): {0} = {1} / {2}\n",
									_origin.FrmNum(midDays), _origin.FrmNum(rSum), _origin.FrmNum(outDays));
						}
					}
					if (bMinMidHours != 0 && bMinMidHours < midHours)
					{
						rSum = maxFot;
						outHours = totalHours; midHours = _origin.RoundEx(bMinMidHours);
						if (!isMidDays)
						{
							_origin._sTmpExplan +=
								" Розрахована середньогодинна заробітна плата перевищує максимальну середньогодинну заробітну плату: \n";
							_origin._sTmpExplan +=
								String.Format(
									" Середня (макс. ФОТ): {0} = {1} / {2}\n", _origin.FrmNum(midHours), _origin.FrmNum(rSum),
									_origin.FrmNum(outHours));
						}
					}


					// Planned work time of the start month itself is the divisor for the
					// minimum-wage average. From the cut-over date the day count becomes 30.44,
					// while the hour count stays as planned.
					_origin.getWorkTimes((long)person, newBegVo, _origin.GetLastDay(newBegVo), CALC_DAYS.WRKPLAN,
						out workDaysTemp, out workHoursTemp);
					double workDay = workDaysTemp;
					totalHours = workHoursTemp;
					if (dtCheck >= new DateTime(2015, 7, 4))
					{
						workDay = 30.44;
					}
					// Seniority is compared with 6, counted in months as the explanation text
					// states.
					var workSeniority = _origin.GetMaxSens(dtBegVo);

					// With at least six months, and on or after the cut-over date, only ЛКБ gets a
					// minimum-wage floor, and the rounded daily figure is returned even in hours
					// mode. Before that date, the rounded days or hours figure is returned as the
					// mode asks.
					if (workSeniority >= 6)
					{
						if (dtCheck >= new DateTime(2015, 7, 4))
						{
							if (vo.Charcode == "ЛКБ")
							{
								workDay = 30.44;
								var newBeg = new DateTime(dtBegVo.Year, dtBegVo.Month, 1);
								var minzp = _origin.GetSumMinZpEx(person, newBeg);
								var minzp2 = minzp / workDay;
								if (midDays < minzp2)
								{
									_origin._sTmpExplan +=
										String.Format(
											" Середня від мінімальної зп: {0} = {1} / {2}\n",
											_origin.FrmNum(minzp2), minzp, isMidDays ? workDay : totalHours);
									_origin._sTmpExplan +=
										" Стандартний розрахунок середньої: менше за середню від мінімальної зп, застосовано буде розрахунок середньої від мінімальної зп.\n";
									midDays = minzp2;
								}
							}
							midDays = _origin.RoundEx(midDays);
							return midDays;
						}
						if (!isMidDays)
						{
							return _origin.RoundEx(midHours);
						}
						return _origin.RoundEx(midDays);
					}
					// Under six months, the average is compared with averages of the minimum wage
					// for the start month.
					_origin._sTmpExplan += String.Format("\n Стаж менше 6ти місяців. ({0} міс.) \n", workSeniority);
					var minsalary = _origin.GetSumMinZpEx(person, newBegVo);
					_origin._sTmpExplan += String.Format(" Мінімальна заробітна плата: {0} грн. \n", minsalary);
					if (vo.Charcode == "ЛКБ")
					{
						_origin._sTmpExplan += " Середньомісячна кількість календарних днів 30,44 \n";
					}
					else
					{
						_origin._sTmpExplan += String.Format(" Норма робочого часу згідно графіку: {0}\n", (isMidDays ? workDay + " дн. " : totalHours + " год. "));
					}

					// Minimum averages over the schedule: days from workDay and hours from the
					// start month's planned hours.
					var midDays2 = minsalary / workDay;
					var midHours2 = minsalary / totalHours;
					// ЛКБ recomputes both over 30.44 days and 243.52 hours, then clamps the
					// unscaled average between one and two minimum averages. Example: a minimum
					// wage of 6000 gives 197.11 and 394.22 per day, so a standard 450 becomes
					// 394.22.
					if (vo.Charcode == "ЛКБ")
					{
						totalDays = 30.44;
						totalHours = 30.44 * 8;
						midDays2 = minsalary / totalDays;
						midHours2 = minsalary / totalHours;
						{
							var midDays3 = midDays2 * 2;
							var midHours3 = midHours2 * 2;
							_origin._sTmpExplan += String.Format(
															" Середня від мінімальної зп: {0} = {1} / {2}\n",
															_origin.FrmNum(isMidDays ? midDays2 : midHours2), minsalary, isMidDays ? totalDays : totalHours);
							_origin._sTmpExplan += String.Format(
															" Середня від 2x мінімальних зп: {0} = {1} * 2 / {2}\n",
															_origin.FrmNum(isMidDays ? midDays3 : midHours3), minsalary, isMidDays ? totalDays : totalHours);

							//2x minSalary
							var rMid = isMidDays ? midDays : midHours;
							var rMin1 = isMidDays ? midDays2 : midHours2;
							var rMin2 = isMidDays ? midDays3 : midHours3;
							if (rMid > rMin2)
							{
								_origin._sTmpExplan += " Стандартний розрахунок середньої: більше за середню від 2x мінімальних зп, застосовано буде середню від 2x мінімальних.\n";
								midDays = midDays3;
								midHours = midHours3;
							}
							else if (rMid < rMin1)
							{
								_origin._sTmpExplan += " Стандартний розрахунок середньої: менше за середню від мінімальної зп, застосовано буде розрахунок середньої від мінімальної зп.\n";
								midDays = midDays2;
								midHours = midHours2;
							}
							else
							{
								_origin._sTmpExplan += " Стандартний розрахунок середньої: в межах середньої від мінімальної зп, та середньої від 2х мінімальних зп, застосовано буде стандартний розрахунок.\n";
							}

						}
					}
					else
					{
						_origin._sTmpExplan +=
							String.Format(
								" Середня від мінімальної ЗП: {0} = {1} / {2}\n", _origin.FrmNum(isMidDays ? midDays2 : midHours2),
								minsalary, isMidDays ? workDay : totalHours);
						var rMid = isMidDays ? (midDays * fpercent / 100) : (midHours * fpercent / 100);
						var rMin1 = isMidDays ? (midDays2) : (midHours2);
						if (rMid > rMin1)
						{
							_origin._sTmpExplan +=
								String.Format(" Стандартний розрахунок середньої ({0}): більше за середню від мінімальної ЗП ({1}), застосовано буде середню від мінімальної.\n", _origin.FrmNum(rMid), _origin.FrmNum(rMin1));
							midDays = midDays2;
							midHours = midHours2;
							_param["IsAvgMinCalc"] = 1;
						}
						else
						{
							_origin._sTmpExplan +=
							String.Format(" Стандартний розрахунок середньої ({0}): менше за середню від мінімальної ЗП ({1}), застосовано буде стандартний розрахунок.\n", _origin.FrmNum(rMid), _origin.FrmNum(rMin1));
							_param["IsAvgMinCalc"] = 0;

						}

					}
					if (!isMidDays)
					{
						return _origin.RoundEx(midHours);
					}
					return _origin.RoundEx(midDays);
				// Types other than 0 and 2 return the call's figures unchanged, without rounding
				// or bounds.
				default:
					if (!isMidDays)
					{
						return midHours;
					}
					return midDays;
			}
		}

		/// <summary>
		///  Порахуати базу нарахування ЄСВ на попередній період (середню)
		/// </summary>
		public double GetFondBaseOnPeriod(double person, DateTime dtRp, DateTime dtUp, int cdfd)
		{
			// Adds up RSUMCALC over the rows GetFondInPeriods returns for this person, fund code
			// and dates. It returns 0 when the service is missing. Each value must be a boxed
			// decimal, and a DBNull makes the cast throw.
			var app = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
			if (app == null) { return 0; }
			var fondinperiods = app.GetFondInPeriods((long)person, dtUp, cdfd, dtRp);
			return fondinperiods.Rows.Cast<DataRow>().Select(fund => (double)(decimal)fund["RSUMCALC"]).Sum();
		}

		/// <summary>
		/// Counts days and hours from timesheet boards, month by month from dtBeg's month through
		/// dtEnd's month, clipped at dtEnd. It also writes one explanation line per month. num 0
		/// counts allowed, non-working and excluded-item days and then subtracts the excluded ones.
		/// num 1 counts allowed days without the norm-hour flag, with hours taken from the
		/// calendar.
		/// </summary>
		public void GetUnitTimes(double idpers, DateTime dtBeg, DateTime dtEnd, int part, int subpart, int num, out int days, out double hours, List<int> exVoList, List<int> includeVoList = null)
		{
			if (includeVoList == null) { includeVoList = new List<int>(); } //for MC description see GetTabSumForAvg
			days = 0;
			hours = 0;
			long pidoper;
			var tableNumPers = 0;
			var tableGraphic = 0;
			var tableCDVO = 0;
			var pdateAdd = DateTime.MinValue;
			var pdateEnd = DateTime.MinValue;
			// Days with any item code listed by the table entries for part and subpart count, as
			// do days with codes from includeVoList.
			var allowedItems = _origin.Envr._TableEntriece.GetVoFromTE(part, subpart);
			allowedItems.AddRange(includeVoList);
			// Clears the explanation buffer, so any caller's text written before this call is
			// lost.
			_origin._sTmpExplan = string.Empty;
			var dateBeg = new DateTime(dtBeg.Year, dtBeg.Month, 1);
			var dateEnd = new DateTime(dtEnd.Year, dtEnd.Month, 1);
			var licSchets = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;

			// For the loaded person, account data come from Params. Otherwise they come from the
			// first matching account row, and the method returns with zero days and hours if tab
			// number, graphic, payment system or start date is missing.
			if (_origin.Params.iPerson == (long)idpers)
			{
				pidoper = _origin.Params.iPerson;
				tableNumPers = _origin.Params.iTn;
				tableGraphic = _origin.Params.iGraphic;
				tableCDVO = _origin.Params.iSysPayment;
				pdateAdd = _origin.Params.dtEmploy;
				pdateEnd = _origin.Params.dtDismiss;
			}
			else
			{
				pidoper = (long)idpers;
				if (licSchets != null)
				{
					var tableLs = licSchets.GetLicSchets(_origin.Envr.IDOrg, 0, pidoper);
					foreach (LICSCHETRow row in tableLs.Rows)
					{
						if (row.CODE != pidoper) continue;
						tableNumPers = row[tableLs.TNColumn.ColumnName] == DBNull.Value ? 0 : row.TN;
						tableGraphic = row[tableLs.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
						tableCDVO = row[tableLs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
						pdateAdd = row[tableLs.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEADD;
						pdateEnd = row[tableLs.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DATEEND;
						break;
					}
				}

				if ((tableNumPers == 0) || (tableGraphic == 0) || (tableCDVO == 0) || (pdateAdd == DateTime.MinValue)) { return; }
			}

			while (dateBeg <= dateEnd)
			{
				var monthDays = 0;
				var monthHours = 0.0;
				List<BoardItem> boardItems;
				// The month being calculated uses the in-memory board. Other months rebuild boards
				// from the account history of that month.
				if (dateBeg == _origin.Params.dtCalcPeriod)
				{
					boardItems = _origin.Board;
				}
				else
				{
					var tableLs = licSchets.GetLicHistory(_origin.Envr.IDOrg, dateBeg, 0, pidoper);
					// For months other than the environment's calculation period, the last history
					// row supplies the payment system and graphic. If both end up 0, the current
					// account rows are used instead.
					if (dateBeg != _origin.Envr._Params.CalcPeriod)
					{
						foreach (LICSCHETRow row in tableLs.Rows)
						{
							tableCDVO = row[tableLs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
							tableGraphic = row[tableLs.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
						}
					}

					if (tableCDVO == 0 && tableGraphic == 0)
					{
						foreach (LICSCHETRow row in licSchets.GetLicSchets(_origin.Envr.IDOrg, 0, pidoper).Rows)
						{
							tableCDVO = row[tableLs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
							tableGraphic = row[tableLs.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
						}
					}

					boardItems = EnvrManager.Instance()._EnvrBoard.GetPersonBoards(_origin.Envr.IDOrg,
						pidoper, tableNumPers, tableCDVO,
						tableGraphic, pdateAdd, pdateEnd,
						dateBeg, RB_TYPE.RB_CALC, false, _origin.Params._UserID); //select all week and without VoNorm
				}
				var addedItem = new List<int>();
				DateTime newDt;
				DateTime newLast;
				foreach (var item in boardItems)
				{
					newDt = dateBeg;
					newLast = _origin.GetLastDay(dateBeg);
					if (newLast > dtEnd) { newLast = dtEnd; }
					// With more than one board item, only the first item of each code is counted,
					// so repeated entries do not double the days.
					if (boardItems.Count > 1 && addedItem.Contains(item.Code)) { continue; }
					addedItem.Add(item.Code); //if record already in table, calc work days only from 1-st
					var regIllogIncl = _origin.Envr._Vo.GetParamAsBool(item.CdVo, 108); //implicit inclusion of register illness in a number of days
					// Items whose code lacks parameter 108 add no days or hours at all.
					if (!regIllogIncl) { continue; }
					while (newDt <= newLast)
					{
						switch (num)
						{
							// A day counts when its code is allowed, when Period.IsDayNoWork marks
							// it as a non-working day, or when its code is in exVoList. Its hours
							// come from the board.
							case 0:
								if (allowedItems.Contains(item.get_vo(newDt.Day)) || Period.IsDayNoWork(item.get_vo(newDt.Day)) || exVoList.Contains(item.get_vo(newDt.Day)))
								{
									++monthDays;
									monthHours += item.get_hour(newDt.Day);
								}
								break;
							case 1:
								// A day counts only when its code is allowed and the board has no
								// norm-hour flag for it. Its hours come from the graphic's
								// calendar for that year, and a date missing from the calendar
								// adds days but no hours.
								if (!item.ExistNormHour(newDt, NORM_HOUR.lZPPDSkor, false) && allowedItems.Contains(item.get_vo(newDt.Day)))
								{
									++monthDays;
									var cal = _origin.Envr._Graphics.getCalendar(item.Graphic, item.Dt_rp.Year);
									if (cal != null && cal.ArrDays.ContainsKey(newDt))
									{
										monthHours += cal.ArrDays[newDt].Hour;
									}
								}
								break;
						}
						newDt = newDt.AddDays(1);
					}
				}
				// In mode 0, the days and hours that the wrapped object reports for exVoList codes
				// over the same range are taken away again. Example: 20 allowed days plus 3 listed
				// sick days counts 23, and removing 3 leaves 20.
				if (num == 0)
				{
					newDt = dateBeg;
					newLast = _origin.GetLastDay(dateBeg);
					if (newLast > dtEnd) { newLast = dtEnd; }
					int nDays = _origin.GetCountDaysVos(pidoper, newDt, newLast, exVoList);
					double nHours = _origin.GetCountHoursVos(pidoper, newDt, newLast, exVoList);
					monthDays -= nDays;
					monthHours -= nHours;
				}
				// Negative results after the subtraction are floored at 0 so one month cannot
				// reduce the total.
				if (monthDays < 0) { monthDays = 0; }
				if (monthHours < 0) { monthHours = 0; }

				days = days + monthDays;
				hours = hours + monthHours;
				_origin._sTmpExplan += "  - " + _origin.GetNameMonth(dateBeg.Month) + ": " + monthDays + "\n";
				dateBeg = dateBeg.AddMonths(1);
			}
		}

		/// <summary>
		/// Builds monthly earnings rows (PERIOD, RSUM, NDAYS, FHOURS, EXPLAN) and the totals and
		/// averages, in one of three ways chosen by typeCalc: 0, 2 or 4. Any other type returns an
		/// empty table with all outputs at 0. Each branch covers full months, then partial hire and
		/// start months, then a planned-salary fallback when the average is still 0.
		/// </summary>
		public DataTable GetTabSumForAvg(double person, DateTime dtEmployee, DateTime dtBegVo, int countMonth, int typeCalc, int part, int subpart, bool usemaxFot, bool isMidDays, out double rSum, out double outDays, out double outHours, out double midDays, out double midHours, int firm)
		{
			// Writes the employment date and firm into the shared Params, so later calls on the
			// wrapped object see these values.
			if (_origin.Envr == null && firm > 0) { _origin.Envr = EnvrManager.Instance().GetEnvr(firm); }
			_origin.Params.dtEmploy = dtEmployee;
			_origin.Params.iFirm = firm;
			var codeVo = _origin.GetCodeVo();
			// True when the current item matches item 8, 9, 39, 44 or 59. In type 0 it zeroes the
			// sum of months that have no counted time.
			var isSick = codeVo == _origin.Envr._Vo.GetVoByNum(8).Code || codeVo == _origin.Envr._Vo.GetVoByNum(9).Code ||
				  codeVo == _origin.Envr._Vo.GetVoByNum(39).Code || codeVo == _origin.Envr._Vo.GetVoByNum(44).Code ||
				  codeVo == _origin.Envr._Vo.GetVoByNum(59).Code;
			var useMaxPremium = false;
			var dontConsiderAmount = false;
			var app = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
			var tableVo = new DataTable();
			tableVo.Columns.Add("PERIOD", typeof(DateTime));
			tableVo.Columns.Add("RSUM", typeof(Double));
			tableVo.Columns.Add("NDAYS", typeof(Double));
			tableVo.Columns.Add("FHOURS", typeof(Double));
			tableVo.Columns.Add("EXPLAN", typeof(String));
			midDays = 0;
			midHours = 0;
			rSum = 0;
			outDays = 0;
			outHours = 0;
			switch (typeCalc)
			{
				case 0: //business trip
					{
					var dtCheck = GetDateParam2015("checkDateBeginVo");
					if (dtCheck == new DateTime()) { dtCheck = dtBegVo; }
					// From the cut-over date, type 0 forces the days mode and calendar-day
					// counting, whatever isMidDays was passed in.
					var calc_days = CALC_DAYS.WRKPLAN;
					if (dtCheck >= new DateTime(2015, 7, 4))
					{
						isMidDays = true;
						calc_days = CALC_DAYS.CALENDAR;
					}
					// The item codes listed here are passed to GetUnitTimes as exclusions.
					// decreaseDaysForTravelCodeVoList, item 10, is passed as an extra allowed
					// code.
					var codeNoInclSickList = new List<int>{
					_origin.GetCodeVoByNum(8),//лікарняний
					_origin.GetCodeVoByNum(9),//карантин
					_origin.GetCodeVoByNum(39),//лікарняний треьої стадії
                    _origin.GetCodeVoByNum(43),//лікарняний з догляду за хворим
                    _origin.GetCodeVoByNum(44),//лікарняний прост
                    _origin.GetCodeVoByNum(497),//посвідчення з доглядом за хворим
                    _origin.GetCodeVoByNum(499),//посвідчення з доглядом за хворим 3 ст.
                     _origin.GetCodeVoByNum(52)//Постраждалим внаслідок СЕ - на період лікування
                };
					var decreaseDaysForTravelCodeVoList = new List<int> { _origin.GetCodeVoByNum(10) };
					var endOfFirstMonth = new DateTime(dtBegVo.Year, dtBegVo.Month, 1);
					// Despite its name, endOfFirstMonth is the first day of the start month. Full
					// averaging needs employment on or before that day countMonth months earlier.
					var fullMidSalary = dtEmployee <= endOfFirstMonth.AddMonths(-countMonth);
					var beginOfFirstMonth = countMonth;
					// Otherwise the largest i from countMonth-1 down to 0 with employment on or
					// before the start month minus i months wins. Example: countMonth 12, hired on
					// day 15 four months back gives i = 3. A hire in the previous month after its
					// first day gives 0.
					if (!fullMidSalary)
					{
						beginOfFirstMonth--;
						var startMonth = beginOfFirstMonth;
						beginOfFirstMonth = 0;
						for (int i = startMonth; i >= 0; i--)
						{
							if (dtEmployee <= endOfFirstMonth.AddMonths(-i))
							{
								beginOfFirstMonth = i;
								i = 0;
							}
						}
					}
					var voSickVo = _origin.Envr._Vo.GetVoByNum(59);//прогул
					if (voSickVo != null)
					{
						// Item 59's parameter 316 feeds the premium flag passed to getCountTimeTE.
						// Its parameter 239 decides whether extra sums need counted time in that
						// month.
						useMaxPremium = _origin.getParamBool(voSickVo.Code, 316);
						dontConsiderAmount = _origin.getParamBool(voSickVo.Code, 239);
					}
					if ((fullMidSalary) || (beginOfFirstMonth >= 1))
					{
						var endDate = endOfFirstMonth.AddMonths(-1);
						var beginDate = endOfFirstMonth.AddMonths(-beginOfFirstMonth);
						// Monthly sums come from GetSumPer in mode 1 for the full months found
						// above.
						var vo = app.GetSumPer((long)person, beginDate, endDate, part, subpart, 1, firm);
						foreach (DataRow row in vo.Rows)
						{
							var addinfo = string.Empty;
							var daysTemp = 0;
							var hoursTemp = 0.0;
							var period = row["PERIOD"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["PERIOD"].ToString());
							var rsum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
							var rsumDop = row["RSUM_DOP"] == DBNull.Value ? 0 : double.Parse(row["RSUM_DOP"].ToString());
							_origin.getCountTimeTE((long)person, period, part, subpart, out daysTemp, out hoursTemp, firm, useMaxPremium);
							if (dtCheck >= new DateTime(2015, 7, 4))
							{
								// From the cut-over date, the counts from getCountTimeTE are
								// replaced by board counts over the calendar month.
								GetUnitTimes((long)person, period, period.AddMonths(1).AddDays(-1), part, subpart, 0, out daysTemp, out hoursTemp, codeNoInclSickList, decreaseDaysForTravelCodeVoList);
							}
							// For item 10, charges of item 10 in that month are added. Passing
							// endDate as dtEndPeriod switches GetSumVoOnPeriod to its dt_up query,
							// here for the exact period date.
							if (_origin.GetCodeVo() == _origin.Envr._Vo.GetVoByNum(10).Code)
							{
								rsum += GetSumVoOnPeriod(person, period, period, _origin.GetCodeVoByNum(10).ToString(), endDate);
							}

							outDays += daysTemp;
							outHours += hoursTemp;

							// With dontConsiderAmount set, RSUM_DOP is added only for months that
							// have counted days or hours. Otherwise it is always added.
							if (dontConsiderAmount)
							{
								if (daysTemp != 0 || hoursTemp != 0)
								{
									rsum += rsumDop;
								}
							}
							else { rsum += rsumDop; }
							addinfo = "";
							if (usemaxFot)
							{
								var maxFot = _origin.GetSumMaxFot(period);
								if (rsum > maxFot)
								{
									rsum = maxFot;
									addinfo = " (в межах макс. бази нарах. ЄСВ)";
								}
							}
							// A sick item zeroes a month that has no counted time, but the month's
							// row is still added with a sum of 0.
							if (isSick && daysTemp == 0 && hoursTemp == 0) { rsum = 0; }
							rSum += rsum;
							var newRow = tableVo.NewRow();
							newRow["PERIOD"] = period;
							newRow["RSUM"] = rsum;
							newRow["NDAYS"] = daysTemp;
							newRow["FHOURS"] = hoursTemp;
							newRow["EXPLAN"] = addinfo;
							tableVo.Rows.Add(newRow);
						}
						var tempDays = 0.0;
						if (outDays > 0)
						{
							tempDays = rSum / outDays;
						}
						var tempHours = 0.0;
						if (outHours > 0)
						{
							tempHours = rSum / outHours;
						}

						// The daily figure here uses Math.Round to two places, which rounds
						// midpoints to even. The hourly figure goes through RoundEx.
						midDays = Math.Round(tempDays, 2);
						midHours = _origin.RoundEx(tempHours);
					}
					// When not even one full month qualifies and the hire date differs from
					// dtBegVo, the hire month, if different, and the start month up to dtBegVo are
					// added as partial months.
					if (beginOfFirstMonth == 0 && dtEmployee != dtBegVo)
					{
						if (dtEmployee.Month != dtBegVo.Month)
						{
							var emMonthBegDays = _origin.GetFirstDay(dtEmployee);
							var emMonthBegEnd = _origin.GetLastDay(emMonthBegDays);

							int tmpDay;
							double tmpHour;
							_origin.getWorkTimes((long)person, emMonthBegDays, emMonthBegEnd, calc_days, out tmpDay, out tmpHour);
							var workDaysTemp = 0;
							var workHoursTemp = 0.0;
							GetUnitTimes((long)person, dtEmployee, emMonthBegEnd, part, subpart, 0, out workDaysTemp, out workHoursTemp, codeNoInclSickList, decreaseDaysForTravelCodeVoList);
							// The hire month's sum covers the whole calendar month, with item 10
							// charges added by their dt_rp. Days, however, are counted only from
							// the hire date.
							var summa = _origin.GetSumPregnPeriod(person, emMonthBegDays, emMonthBegEnd, part, subpart, true,
								1);
							summa += GetSumVoOnPeriod(person, emMonthBegDays, emMonthBegEnd, _origin.GetCodeVoByNum(10).ToString(), new DateTime(), false, "");
							outDays = outDays + workDaysTemp;
							outHours = outHours + workHoursTemp;
							var addinfoTemp = "";
							if (usemaxFot)
							{
								var maxFot = _origin.GetSumMaxFot(emMonthBegDays);
								if (summa > maxFot)
								{
									summa = maxFot;
									addinfoTemp = " (в межах макс. бази нарах. ЄСВ)";
								}
							}
							rSum = rSum + _origin.RoundEx(summa);
							var newRowTemp = tableVo.NewRow();
							newRowTemp["PERIOD"] = emMonthBegDays;
							newRowTemp["RSUM"] = summa;
							newRowTemp["NDAYS"] = workDaysTemp;
							newRowTemp["FHOURS"] = workHoursTemp;
							newRowTemp["EXPLAN"] = addinfoTemp;
							tableVo.Rows.Add(newRowTemp);
						}
						var noCalcBegDt = endOfFirstMonth; //(dateBeg - 01)
						var noCalcEndDt = dtBegVo.AddDays(-1); //(dateMMdd)
						var days = 0;
						var hours = 0.0;
						GetUnitTimes((long)person, noCalcBegDt, noCalcEndDt, part, subpart, 0, out days, out hours, codeNoInclSickList, decreaseDaysForTravelCodeVoList);
						int noCalcDays; double noCalcHours;
						_origin.getWorkTimeTn((long)person, noCalcBegDt, noCalcEndDt, part, subpart, true, out noCalcDays, out noCalcHours, true);
						var calcSum = _origin.GetSumPregnPeriod(person, noCalcBegDt, noCalcEndDt, part, subpart, true,
							1);
						outDays = outDays + days;
						outHours = outHours + hours;
						int workDays, iCalendar;
						double workHours, iCalHours;
						_origin.getWorkTimeTn((long)person, noCalcBegDt, noCalcBegDt.AddMonths(1).AddDays(-1), part, subpart, true, out workDays, out workHours, true);
						iCalendar = workDays;
						iCalHours = workHours;
						// The start-month sum is prorated by worked over scheduled time. Example:
						// 10000 with 10 of 20 days gives 5000. The divisor, however, uses the
						// board days counted above.
						if (isMidDays)
						{
							if (iCalendar != 0)
							{
								calcSum = calcSum * noCalcDays / iCalendar;
							}
						}
						else
						{
							if (iCalHours != 0)
							{
								calcSum = calcSum * noCalcHours / iCalHours;
							}
						}
						var addinfo = "";
						if (usemaxFot)
						{
							var maxFot = _origin.GetSumMaxFot(noCalcBegDt);
							if (calcSum > maxFot)
							{
								calcSum = maxFot;
								addinfo = " (в межах макс. бази нарах. ЄСВ)";
							}
						}
						rSum = rSum + _origin.RoundEx(calcSum);
						var newRow = tableVo.NewRow();
						newRow["PERIOD"] = noCalcBegDt;
						newRow["RSUM"] = calcSum;
						newRow["NDAYS"] = days;
						newRow["FHOURS"] = hours;
						newRow["EXPLAN"] = addinfo;
						tableVo.Rows.Add(newRow);

						var tempDays = 0.0;
						if (outDays != 0)
						{
							tempDays = rSum / outDays;
						}
						var tempHours = 0.0;
						if (outHours != 0)
						{
							tempHours = rSum / outHours;
						}
						midDays = _origin.RoundEx(tempDays);
						midHours = _origin.RoundEx(tempHours);
					}
					// Fallback to planned earnings when hired on the start date or when either
					// average is 0. A loaded person uses the plan helpers. With no loaded person,
					// the last account row supplies the payment system and graphic for the plan.
					if (dtEmployee == dtBegVo || (midDays == 0 || midHours == 0))
					{
						var sys = _origin.GetSysPaymentEx(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1));
						var payEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
						if (_origin.Params.iPerson == 0)
						{
							var graph = 0;
							var tableLs = payEnvr.GetLicSchets(firm, 0, (long)person);
							foreach (LICSCHETRow row in tableLs.Rows)
							{
								sys = row[tableLs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
								graph = row[tableLs.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
							}
							var planShedule = EnvrManager.Instance()._EnvrBoard.GetPlanTime(graph, new DateTime(dtBegVo.Year, dtBegVo.Month, 1),
								 _origin.Envr._Graphics, _origin.Params._UserID);
							if (planShedule != null)
							{
								outDays = planShedule.DAYS;
								outHours = planShedule.HOURS;
								rSum = _origin.GetUnitPlanSumByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
							}
						}
						else
						{
							outDays = _origin.GetUnitPlanDaysByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
							outHours = _origin.GetUnitPlanHoursByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
							rSum = _origin.GetUnitPlanSumByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
						}
						// From the cut-over date, the divisor is 30.44 days and 243.52 hours,
						// whatever the plan says.
						if (dtCheck >= new DateTime(2015, 7, 4))
						{
							outDays = 30.44;
							outHours = outDays * 8;
						}
						if (usemaxFot)
						{
							var maxFot = _origin.GetSumMaxFot(new DateTime(dtBegVo.Year, dtBegVo.Month, 1));
							if (rSum > maxFot) { rSum = maxFot; }
						}

						var tempDays = 0.0;
						if (outDays != 0)
						{
							tempDays = rSum / outDays;
						}
						var tempHours = 0.0;
						if (outHours != 0)
						{
							tempHours = rSum / outHours;
						}
						midDays = _origin.RoundEx(tempDays);
						midHours = _origin.RoundEx(tempHours);
					}
					break;
					}
				case 2:
					{
						var dtCheck2 = GetDateParam2015("checkDateBeginVo");
						if (dtCheck2 == new DateTime()) { dtCheck2 = dtBegVo; }
						// The calendar-day choice affects only the hire-month schedule lookup
						// below, whose result is not used in the sum.
						var calc_days = CALC_DAYS.WRKPLAN;
						if (dtCheck2 >= new DateTime(2015, 7, 4))
						{
							calc_days = CALC_DAYS.CALENDAR;
						}
						double workHoursTemp;
						var endMonthBegVo = new DateTime(dtBegVo.Year, dtBegVo.Month, 1);
						var fullMidSalary = dtEmployee <= endMonthBegVo.AddMonths(-countMonth);
						var beginOfFirstMonth = countMonth;
						var codeNoInclSickList = new List<int>{
								_origin.GetCodeVoByNum(8),//лікарняний
								_origin.GetCodeVoByNum(9),//карантин
								_origin.GetCodeVoByNum(39),//лікарняний треьої стадії
								_origin.GetCodeVoByNum(43),//лікарняний з догляду за хворим
								_origin.GetCodeVoByNum(44),//лікарняний прост
								_origin.GetCodeVoByNum(497),//посвідчення з доглядом за хворим
								_origin.GetCodeVoByNum(499),//посвідчення з доглядом за хворим 3 ст.
								 _origin.GetCodeVoByNum(52)//Постраждалим внаслідок СЕ - на період лікування
							 };
						if (!fullMidSalary)
						{
							beginOfFirstMonth--;
							var startMonth = beginOfFirstMonth;
							beginOfFirstMonth = 0;
							for (int i = startMonth; i >= 0; i--)
							{
								if (dtEmployee <= endMonthBegVo.AddMonths(-i))
								{
									beginOfFirstMonth = i;
									i = 0;
								}
							}
						}
						if ((fullMidSalary) || (beginOfFirstMonth >= 1))
						{
							var endDate = endMonthBegVo.AddMonths(-1);
							var beginDate = endMonthBegVo.AddMonths(-beginOfFirstMonth);
							// Monthly sums come from GetSumPer in mode 0. FHOURS is written as 0
							// and tempHours is never set, so midHours in this branch is
							// RoundEx(0.0).
							var vo = app.GetSumPer((long)person, beginDate, endDate, part, subpart, 0, firm);
							foreach (DataRow row in vo.Rows)
							{
								var addinfo = "";
								var period = row["PERIOD"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["PERIOD"].ToString());
								var sumTemp = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());

								var daysTemp = 0;
								// Days come from boards with the sick exclusions and no extra
								// allowed codes.
								GetUnitTimes((long)person, period, period.AddMonths(1).AddDays(-1), part, subpart, 0, out daysTemp, out workHoursTemp, codeNoInclSickList);
								outDays += daysTemp;
								outHours += workHoursTemp;
								var rsumDop = row["RSUM_DOP"] == DBNull.Value ? 0 : double.Parse(row["RSUM_DOP"].ToString());
								sumTemp += rsumDop;
								if (usemaxFot)
								{
									var maxFot = _origin.GetSumMaxFot(period);
									if (sumTemp > maxFot)
									{
										sumTemp = maxFot;
										addinfo = " (в межах макс. бази нарах. ЄСВ)";
									}
								}
								rSum += sumTemp;
								var newRow = tableVo.NewRow();
								newRow["PERIOD"] = period;
								newRow["RSUM"] = sumTemp;
								newRow["NDAYS"] = daysTemp;
								newRow["FHOURS"] = 0;
								newRow["EXPLAN"] = addinfo;
								tableVo.Rows.Add(newRow);
							}
							var tempDays = 0.0;
							if (outDays > 0)
							{
								tempDays = rSum / outDays;
							}
							var tempHours = 0.0;
							midDays = _origin.RoundEx(tempDays);
							midHours = _origin.RoundEx(tempHours);
						}
						if ((beginOfFirstMonth == 0) && (dtEmployee != dtBegVo))
						{
							// The partial-month path starts its divisor from zero.
							outDays = 0;
							outHours = 0;
							if (dtEmployee.Month != dtBegVo.Month)
							{
								var emMonthBeg = _origin.GetFirstDay(dtEmployee);
								var emMonthEnd = _origin.GetLastDay(emMonthBeg);
								int tmpDay; double tmpHour;
								_origin.getWorkTimes((long)person, emMonthBeg, emMonthEnd, calc_days, out tmpDay, out tmpHour);
								int workDaysTemp; double workHoursTemp2;
								_origin.getWorkTimeTn((long)person, dtEmployee, emMonthEnd, part, subpart, true, out workDaysTemp, out workHoursTemp2, true);
								var summaTemp = _origin.GetSumPregnPeriod(person, emMonthBeg, emMonthEnd, part, subpart, false,
									1);
								if (tmpDay != 0 && dtEmployee < emMonthBeg)
								{
									summaTemp = summaTemp * workDaysTemp / tmpDay;
								}
								// This board count replaces the getWorkTimeTn days fetched just
								// above, so the divisor uses board days.
								GetUnitTimes((long)person, dtEmployee, emMonthEnd, part, subpart, 0, out workDaysTemp, out workHoursTemp2, codeNoInclSickList);
								outDays = outDays + workDaysTemp;
								outHours = outHours + workHoursTemp2;
								var addinfoTemp = "";
								if (usemaxFot)
								{
									var maxFot = _origin.GetSumMaxFot(emMonthBeg);
									if (summaTemp > maxFot)
									{
										summaTemp = maxFot;
										addinfoTemp = " (в межах макс. бази нарах. ЄСВ)";
									}
								}
								rSum = rSum + _origin.RoundEx(summaTemp);
								var newRowTemp = tableVo.NewRow();
								newRowTemp["PERIOD"] = emMonthBeg;
								newRowTemp["RSUM"] = summaTemp;
								newRowTemp["NDAYS"] = workDaysTemp;
								newRowTemp["FHOURS"] = 0; //07.04.2015 was workHoursTemp2; now because for MS salary calculated from days
								newRowTemp["EXPLAN"] = addinfoTemp;
								tableVo.Rows.Add(newRowTemp);
							}
							int workDays;
							double workHours;
							// The start-month sum up to the day before dtBegVo is prorated by
							// worked over scheduled days. Example: 9000 with 5 of 21 days gives
							// about 2142.86.
							_origin.getWorkTimeTn((long)person, endMonthBegVo, dtBegVo.AddDays(-1), part, subpart, true, out workDays, out workHours, true);
							var summa = _origin.GetSumPregnPeriod(person, endMonthBegVo, dtBegVo.AddDays(-1), part, subpart, false,
								1);
							int iCalendar; double iCalHours;
							_origin.getWorkTimeTn((long)person, endMonthBegVo, endMonthBegVo.AddMonths(1).AddDays(-1), part, subpart, true, out iCalendar, out iCalHours, true);
							if (iCalendar != 0)
							{
								summa = summa * workDays / iCalendar;
							}
							outDays = outDays + workDays;
							outHours = outHours + workHours;
							var addinfo = "";
							if (usemaxFot)
							{
								var maxFot = _origin.GetSumMaxFot(endMonthBegVo);
								if (summa > maxFot)
								{
									summa = maxFot;
									addinfo = " (в межах макс. бази нарах. ЄСВ)";
								}
							}
							rSum = rSum + _origin.RoundEx(summa);
							var newRow = tableVo.NewRow();
							newRow["PERIOD"] = endMonthBegVo;
							newRow["RSUM"] = summa;
							newRow["NDAYS"] = workDays;
							newRow["FHOURS"] = 0;
							newRow["EXPLAN"] = addinfo;
							tableVo.Rows.Add(newRow);
							if (dtCheck2 >= new DateTime(2015, 7, 4))
							{
								outDays = outDays - workDays;
								GetUnitTimes((long)person, endMonthBegVo, dtBegVo.AddDays(-1), part, subpart, 0, out workDays, out workHours, codeNoInclSickList);
								// From 04.07.2015 the days of the start month are recounted here
								// and replace those added above, while the days of the hire month
								// collected above stay in the divisor.
								outDays = outDays + workDays;
								outHours = outHours + workHours;
							}

							var tempDays = 0.0;
							if (outDays != 0)
							{
								tempDays = rSum / outDays;
							}
							var tempHours = 0.0;
							midDays = _origin.RoundEx(tempDays);
							midHours = _origin.RoundEx(tempHours);
						}
						// Fallback: the planned sum, or the first account row's SALARY when that
						// is 0. It is capped at the maximum base and divided by 30.44 days. On the
						// cut-over date itself both the minimum-wage floor and the calendar rules
						// apply, since this test uses <=.
						if ((dtEmployee == dtBegVo) || (midDays == 0))
						{
							var sys = _origin.GetSysPaymentEx(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1));
							var payEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
							var tableLs = payEnvr.GetLicSchets(firm, 0, (long)person);
							if (_origin.Params.iPerson == 0)
							{
								foreach (LICSCHETRow row in tableLs.Rows)
								{
									sys = row[tableLs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
								}
								rSum = _origin.GetUnitPlanSumByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
							}
							else
							{
								rSum = _origin.GetUnitPlanSumByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
							}
							if (rSum == 0 && tableLs.Rows.Count != 0)
							{
								rSum = ((LICSCHETRow)tableLs.Rows[0]).SALARY;
							}
							if (usemaxFot)
							{
								var maxFot = _origin.GetSumMaxFot(new DateTime(dtBegVo.Year, dtBegVo.Month, 1));
								if (rSum > maxFot) { rSum = maxFot; }
							}
							if (dtCheck2 <= new DateTime(2015, 7, 4))
							{
								var minZp = _origin.GetSumMinZp(new DateTime(dtBegVo.Year, dtBegVo.Month, 1));
								if (rSum < minZp) { rSum = minZp; }
							}
							outDays = 30.44;
							var tempDays = 0.0;
							if (outDays != 0)
							{
								tempDays = rSum / outDays;
							}
							midDays = _origin.RoundEx(tempDays);
						}
						break;
					}
				case 4:
					{
						// Type 4 uses GetSumPer mode 4 and always passes the premium flag to
						// getCountTimeTE.
						var beginDateTemp = new DateTime(dtBegVo.Year, dtBegVo.Month, 1);
						var fullMidSalary = dtEmployee <= beginDateTemp.AddMonths(-countMonth);
						var begMonthTemp = countMonth;
						if (!fullMidSalary)
						{
							begMonthTemp--;
							var startMonth = begMonthTemp;
							begMonthTemp = 0;
							// As in the branches for types 0 and 2, begMonthTemp is reset to 0
							// before this loop, so when no month matches it falls to 0.
							for (int i = startMonth; i >= 0; i--)
							{
								if (dtEmployee <= beginDateTemp.AddMonths(-i))
								{
									begMonthTemp = i;
									i = 0;
								}
							}
						}
						useMaxPremium = true;
						if ((fullMidSalary) || (begMonthTemp >= 1))
						{
							var endDate = beginDateTemp.AddMonths(-1);
							var beginDate = beginDateTemp.AddMonths(-begMonthTemp);
							var vo = app.GetSumPer((long)person, beginDate, endDate, part, subpart, 4, firm);
							foreach (DataRow row in vo.Rows)
							{
								var addinfo = "";
								var period = row["PERIOD"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["PERIOD"].ToString());
								var sumTemp = 0.0;
								sumTemp = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());

								var daysTemp = 0;
								var hoursTemp = 0.0;
								_origin.getCountTimeTE((long)person, period, part, subpart, out daysTemp, out hoursTemp, firm, useMaxPremium);
								outDays += daysTemp;
								outHours += hoursTemp;

								var rsumDop = row["RSUM_DOP"] == DBNull.Value ? 0 : double.Parse(row["RSUM_DOP"].ToString());
								// When the month has days of item 8, 38 or 43, extra sums are
								// prorated by counted days, capped at planned days. Example: 3000
								// over 20 planned days with 15 counted gives 150 * 15 = 2250.
								if (rsumDop != 0)
								{
									var spentDaysTemp = 0;
									var spentHoursTemp = 0.0;
									_origin.getWorkTimes((long)person, period, _origin.GetLastDay(period), CALC_DAYS.WRKPLAN,
										out spentDaysTemp, out spentHoursTemp);
									var daysRsum = daysTemp;
									if (daysRsum > spentDaysTemp) { daysRsum = spentDaysTemp; }
									if (((_origin.GetDaysVo((long)person, period, _origin.GetLastDay(period), 8) > 0) ||
											(_origin.GetDaysVo((long)person, period, _origin.GetLastDay(period), 38) > 0) ||
											(_origin.GetDaysVo((long)person, period, _origin.GetLastDay(period), 43) > 0)) &&
											(spentDaysTemp != 0 && daysRsum != 0))
									{
										addinfo = "(" + _origin.FrmNum(rsumDop) + " / " + spentDaysTemp + " * " + daysRsum + ")";
										rsumDop = _origin.RoundEx(rsumDop / spentDaysTemp) * daysRsum;
										addinfo = " = " + _origin.FrmNum(sumTemp) + "(осн.н.) + " +
												  _origin.FrmNum(rsumDop) + addinfo + "(інші н.(мат.доп., премія тощо)";
									}
									else
									{
										addinfo = " = " + _origin.FrmNum(sumTemp) + "(осн.н.) + " +
												  _origin.FrmNum(rsumDop) + addinfo + "(інші н.(мат.доп., премія тощо)";
									}
								}
								var addind = "";
								// The premium for the month is added to the extra sum and noted in
								// EXPLAN, before the maximum-base cap.
								var sPremium = _origin.GetSumPremiumPeriod(person, period, part, subpart);
								if (sPremium > 0)
								{
									addind = " (в т.ч. премія " + _origin.FrmNum(sPremium) + ")";
									rsumDop = rsumDop + sPremium;
								}
								sumTemp = sumTemp + rsumDop;
								var addinfo2 = "";
								if (usemaxFot)
								{
									var maxFot = _origin.GetSumMaxFot(period);
									if (sumTemp > maxFot)
									{
										sumTemp = maxFot;
										addinfo2 = " (в межах макс. бази нарах. ЄСВ)";
									}
								}
								rSum += sumTemp;
								var newRow = tableVo.NewRow();
								newRow["PERIOD"] = period;
								newRow["RSUM"] = sumTemp;
								newRow["NDAYS"] = daysTemp;
								newRow["FHOURS"] = hoursTemp;
								newRow["EXPLAN"] = addinfo + addinfo2 + addind;
								tableVo.Rows.Add(newRow);
							}
							var tempDays = 0.0;
							if (outDays > 0)
							{
								tempDays = rSum / outDays;
							}
							var tempHours = 0.0;
							if (outHours > 0)
							{
								tempHours = rSum / outHours;
							}
							midDays = _origin.RoundEx(tempDays);
							midHours = _origin.RoundEx(tempHours);
						}
						if ((begMonthTemp == 0) && (dtEmployee != dtBegVo))
						{
							if (dtEmployee.Month != dtBegVo.Month)
							{
								var emMonthBeg = _origin.GetFirstDay(dtEmployee);
								var emMonthEnd = _origin.GetLastDay(emMonthBeg);
								int tmpDay;
								double tmpHour;
								_origin.getWorkTimes((long)person, emMonthBeg, emMonthEnd, CALC_DAYS.WRKPLAN, out tmpDay, out tmpHour);
								int daysTemp;
								double hoursTemp;
								_origin.getWorkTimeTn((long)person, dtEmployee, emMonthEnd, part, subpart, true, out daysTemp, out hoursTemp, true);
								// Here usemaxFot is passed straight to GetSumPregnPeriod, and the
								// hire-month sum is not prorated.
								var summaTemp = _origin.GetSumPregnPeriod(person, emMonthBeg, emMonthEnd, part, subpart, usemaxFot,
									1);
								outDays = outDays + daysTemp;
								outHours = outHours + hoursTemp;
								rSum = rSum + _origin.RoundEx(summaTemp);
								var newRow = tableVo.NewRow();
								newRow["PERIOD"] = emMonthBeg;
								newRow["RSUM"] = summaTemp;
								newRow["NDAYS"] = daysTemp;
								newRow["FHOURS"] = hoursTemp;
								newRow["EXPLAN"] = "";
								tableVo.Rows.Add(newRow);
							}
							int tmpDay2, workDaysTemp;
							double tmpHour2, workHoursTemp;
							_origin.getWorkTimes((long)person, beginDateTemp, beginDateTemp.AddMonths(1).AddDays(-1), CALC_DAYS.WRKPLAN,
								out tmpDay2, out tmpHour2);
							_origin.getWorkTimeTn((long)person, beginDateTemp, dtBegVo.AddDays(-1), part, subpart, true, out workDaysTemp,
								out workHoursTemp, true);
							var summaTemp2 = _origin.GetSumPregnPeriod(person, beginDateTemp, dtBegVo.AddDays(-1), part, subpart,
								true, 1);
							outDays = outDays + workDaysTemp;
							outHours = outHours + workHoursTemp;
							// The start-month part is prorated by worked days over planned days of
							// the whole start month.
							if (tmpDay2 != 0)
							{
								summaTemp2 = summaTemp2 * workDaysTemp / tmpDay2;
							}
							rSum = rSum + _origin.RoundEx(summaTemp2);
							var newRow2 = tableVo.NewRow();
							newRow2["PERIOD"] = beginDateTemp;
							newRow2["RSUM"] = summaTemp2;
							newRow2["NDAYS"] = workDaysTemp;
							newRow2["FHOURS"] = workHoursTemp;
							newRow2["EXPLAN"] = "";
							tableVo.Rows.Add(newRow2);
							var tempDays = 0.0;
							if (outDays != 0)
							{
								tempDays = rSum / outDays;
							}
							var tempHours = 0.0;
							if (outHours != 0)
							{
								tempHours = rSum / outHours;
							}
							midDays = _origin.RoundEx(tempDays);
							midHours = _origin.RoundEx(tempHours);
						}
						// Same fallback as type 0, but without the 30.44 divisor and without a
						// cap. For a loaded person only days and sum are refreshed, so outHours
						// keeps its earlier value.
						if ((dtEmployee == dtBegVo) || (midDays == 0 || midHours == 0))
						{
							var sys = _origin.GetSysPaymentEx(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1));
							var payEnvr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
							if (_origin.Params.iPerson == 0)
							{
								var graph = 0;
								var tableLs = payEnvr.GetLicSchets(firm, 0, (long)person);
								foreach (LICSCHETRow row in tableLs.Rows)
								{
									sys = row[tableLs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
									graph = row[tableLs.GRAPHICColumn.ColumnName] == DBNull.Value ? 0 : row.GRAPHIC;
								}
								var planShedule = EnvrManager.Instance()._EnvrBoard.GetPlanTime(graph, new DateTime(dtBegVo.Year, dtBegVo.Month, 1),
									_origin.Envr._Graphics, _origin.Params._UserID);
								if (planShedule != null)
								{
									outDays = planShedule.DAYS;
									outHours = planShedule.HOURS;
									rSum = _origin.GetUnitPlanSumByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
								}
							}
							else
							{
								outDays = _origin.GetUnitPlanDaysByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
								rSum = _origin.GetUnitPlanSumByPeriod(person, new DateTime(dtBegVo.Year, dtBegVo.Month, 1), sys);
							}
							var tempDays = 0.0;
							if (outDays != 0)
							{
								tempDays = rSum / outDays;
							}
							midDays = _origin.RoundEx(tempDays);
						}
						break;
					}
			}
			return tableVo;
		}

		/// <summary>
		/// Returns 1 when the summed iscancelsocpriv flag over the person's privileges active on
		/// the calculation period is positive, otherwise 0. Active means started on or before the
		/// period and ending after it or open.
		/// </summary>
		public int GetCancelSocPriv()
		{
			var nCanselSocPriv = 0;
			DataTable reader = null;
			var query = string.Empty;
			var reports = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
			query = "select p.idpers,  sum(hb.iscancelsocpriv) as iscancelsocpriv  from ZRPLICPILGI p left join zrphbfopriv hb on p.cd_priv = hb.code where idpers = :IDPERS " +
						" and p.dt_beg <= :DT_RP and (p.dt_end > :DT_RP or (p.dt_end is null) ) group by p.idpers";
			var arrParams = new Dictionary<string, object>();
			arrParams.Add("IDPERS", _origin.Params.iPerson);
			arrParams.Add("DT_RP", _origin.Params.dtCalcPeriod);
			reader = reports.GetData(query, arrParams);
			if ((reader != null) && (reader.Rows.Count > 0))
			{
				if (reader.Rows[0]["iscancelsocpriv"] != DBNull.Value && Convert.ToInt16(reader.Rows[0]["iscancelsocpriv"]) > 0) { nCanselSocPriv = 1; }
			}
			return nCanselSocPriv;
		}

		/// <summary>
		/// Sums rsum for the given item codes. By default it filters on dt_rp between dtBeg and
		/// dtEnd. A non-default dtEndPeriod only switches to a dt_up window with dt_rp &lt;= dt_up,
		/// and its own value is not a query parameter.
		/// </summary>
		public double GetSumVoOnPeriod(double idpers, DateTime dtBeg, DateTime dtEnd, string cdvo, DateTime dtEndPeriod = default(DateTime),
			bool Check = false, string cdvo_in = "")
		{
			double sumRsum = 0;
			DataTable reader = null;
			var query = string.Empty;
			double rsum;
			// Both code lists are reduced to numeric tokens before they are joined into the SQL
			// text.
			cdvo = ToCodeList(cdvo);
			cdvo_in = ToCodeList(cdvo_in);
			var reports = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
                query = "select sum(rsum) as rsum from zrpcalcvo where idpers = :idpers and cdvo in(" + cdvo + ") and dt_rp >= :dt_beg and dt_rp<= :dt_End";
            var arrParams = new Dictionary<string, object>();
			arrParams.Add("IDPERS", idpers);
			arrParams.Add("dt_beg", dtBeg);
			arrParams.Add("dt_End", dtEnd);
			if (dtEndPeriod != new DateTime()) {
                query = "select sum(rsum) as rsum from zrpcalcvo where idpers = :idpers and cdvo in(" + cdvo + ") and dt_up >= :dt_beg and dt_up<= :dt_End and dt_rp<= dt_up";

			}
			if (dtEndPeriod == new DateTime())
			{
				//якщо центральна обчислювальна, входить ОНІШС 
				if (Check == true)
				{
					// In this form, cdvo lists calculation methods counted only when RSUM20 is 0,
					// while cdvo_in lists item codes, both filtered on dt_up.
					query = "select sum(rsum) as rsum from zrpcalcvo where idpers = :idpers and (((cdmethod in(" + cdvo + ") ) and RSUM20=0)or (cdvo in(" + cdvo_in + ")) ) and dt_up >= :dt_beg and dt_up<= :dt_End";
				}
		}
			reader = reports.GetData(query, arrParams);
			if ((reader != null) && (reader.Rows.Count > 0))
			{
				// A null sum turns into an empty string that TryParse rejects, so an empty result
				// returns 0.
				double.TryParse((reader.Rows[0]["rsum"] == DBNull.Value) ? "" : reader.Rows[0]["rsum"].ToString(), out rsum);
				sumRsum = rsum;
			}
			return sumRsum;
		}
		/// <summary>
		/// Same date-window sum as the default form above, but over the rsum1 column. It returns 0
		/// when the reports service or any result is missing.
		/// </summary>
		public double GetSumRSUM1OnPeriod(double idpers, DateTime dtBeg, DateTime dtEnd, string cdvo)
		{
			double sumRsum = 0;
			DataTable reader = null;
			var query = string.Empty;
			double rsum;
			cdvo = ToCodeList(cdvo);
			var reports = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;
            query = "select sum(rsum1) as rsum from zrpcalcvo where idpers = :idpers and cdvo in(" + cdvo + ") and dt_rp >= :dt_beg and dt_rp<= :dt_End";
            var arrParams = new Dictionary<string, object>();
			arrParams.Add("IDPERS", idpers);
			arrParams.Add("dt_beg", dtBeg);
			arrParams.Add("dt_End", dtEnd);
			if (reports != null) { reader = reports.GetData(query, arrParams); }
			if ((reader != null) && (reader.Rows.Count > 0))
			{
				double.TryParse((reader.Rows[0]["rsum"] == DBNull.Value) ? "" : reader.Rows[0]["rsum"].ToString(), out rsum);
				sumRsum = rsum;
			}
			return sumRsum;
		}

		/// <summary>
		/// Trims every comma-separated token and keeps only those that parse as long. Example: " 8,
		/// x, 38 " becomes "8,38". A null or empty input gives an empty string.
		/// </summary>
		private static string ToCodeList(string codes)
		{
			if (string.IsNullOrEmpty(codes)) { return string.Empty; }
			return string.Join(",", codes.Split(',')
				.Select(code => code.Trim())
				.Where(code => long.TryParse(code, out var value)));
		}
	}
}
