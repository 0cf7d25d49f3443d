using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZvData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The joint ESV/1DF reports (the register UCEsv1DfRst), published for IEsv1Df: the firm's reports of the period, each
	/// (group J05001, F05001 of a person) with its own row of the year's form and its appendixes 1-6 (groups J05101 ...
	/// J05106) below it, the cards of its own or, where it has none, the form in force this month (as Esv1DfFunctions
	/// takes a group's form) with no card, which the register creates when it is opened; the cards in the register's
	/// recycle bin are listed apart. FillYr (the year form's own fields, which no file names) and CopyOldEsvTable (no view
	/// starts the migration that calls it) throw NotImplementedException.
	/// </summary>
	public class Esv1Df : MarshalByRefObject, IEsv1Df
	{
		public List<Esv1DfRstReportLevel1> GetRst(long currentFirm, bool isCurrFirmJur, DateTime perDate, EPeriodType perType, bool p5, long userID)
		{
			return Rst(currentFirm, isCurrFirmJur, perDate, perType, false);
		}

		/// <summary>
		/// The register's recycle bin: the firm's cards of the period put into it (Reps.SaveInTrashStatus; the register
		/// moves a report or an appendix there alone, the appendix taken from its report), each with the cards under it.
		/// </summary>
		public List<Esv1DfRstReportLevel1> GetRstInTrash(long currentFirm, bool isCurrFirmJur, DateTime perDate, EPeriodType perType, bool p5, long userID)
		{
			return Rst(currentFirm, isCurrFirmJur, perDate, perType, true);
		}

		/// <summary>The reports as GetRst lists them, or (trash) the cards in the bin, with no form in force in place of a missing card.</summary>
		private static List<Esv1DfRstReportLevel1> Rst(long currentFirm, bool isCurrFirmJur, DateTime perDate, EPeriodType perType, bool trash)
		{
			string[] groups = new[] { "05001", "05101", "05102", "05103", "05104", "05105", "05106" }.Select(g => (isCurrFirmJur ? "J" : "F") + g).ToArray();
			var cards = new DataTable();
			DB.FillTableNC(cards, "SELECT c.CODE, c.FORM, f.CHARCODE, f.GRPCODE, c.IDPARENT, c.STATUS, c.SENDSTT, c.FLAGS, c.CONSOLED, c.MODDATE, c.NOTATION, COALESCE(c.INTRASH, 0) AS INTRASH"
				+ " FROM CARD c JOIN FORM f ON f.CODE = c.FORM WHERE c.IDORG = @org AND c.PERTYPE = @type AND c.PERDATE = @date"
				+ " AND f.GRPCODE IN (@g0, @g1, @g2, @g3, @g4, @g5, @g6) ORDER BY c.CODE", "org", currentFirm, "type", (int)perType, "date", perDate,
				"g0", groups[0], "g1", groups[1], "g2", groups[2], "g3", groups[3], "g4", groups[4], "g5", groups[5], "g6", groups[6]);
			DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			Func<string, long> actual = g => new Reps().GetFormCodeByGrpCode(g, false, false, month);
			Func<DataRow, long, Esv1DfRstReport, Esv1DfRstReport> fill = (row, form, rep) =>
			{
				rep.PerDate = perDate;
				rep.PerType = perType;
				rep.FormCode = (int)(row == null ? form : Convert.ToInt64(row["FORM"]));
				if (row == null) return rep;
				rep.CardCode = Convert.ToInt64(row["CODE"]);
				rep.CharCode = row["CHARCODE"] as string;
				rep.Status = row["STATUS"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["STATUS"]);
				rep.SendStt = row["SENDSTT"] == DBNull.Value ? (DocSendStt?)null : (DocSendStt)Convert.ToInt32(row["SENDSTT"]);
				rep.RepType = row["FLAGS"] == DBNull.Value ? (DocFlags?)null : (DocFlags)Convert.ToInt32(row["FLAGS"]);
				rep.Consoled = row["CONSOLED"] == DBNull.Value ? (ConsolidateStatus?)null : (ConsolidateStatus)Convert.ToInt32(row["CONSOLED"]);
				rep.ModDate = row["MODDATE"] as DateTime?;
				rep.Notes = row["NOTATION"] as string;
				return rep;
			};
			List<DataRow> rows = cards.Rows.Cast<DataRow>().ToList();
			Func<DataRow, bool> inBin = r => Convert.ToInt32(r["INTRASH"]) == 1;
			var reports = rows.Where(r => trash ? inBin(r) : (string)r["GRPCODE"] == groups[0] && !inBin(r)).Select(r => (Esv1DfRstReportLevel1)fill(r, 0, new Esv1DfRstReportLevel1())).ToList();
			if (!trash && reports.Count == 0 && actual(groups[0]) > 0)
				reports.Add((Esv1DfRstReportLevel1)fill(null, actual(groups[0]), new Esv1DfRstReportLevel1()));
			foreach (Esv1DfRstReportLevel1 report in reports)
			{
				// first the report's own row of the year's form, which the register looks for among the report's rows (FindCurrentYr)
				DataRow yr = rows.FirstOrDefault(r => report.CardCode.HasValue && Convert.ToInt64(r["CODE"]) == report.CardCode.Value);
				report.ChildReps = new List<Esv1DfRstReport> { fill(yr, report.FormCode, new Esv1DfRstReportLevel2()) };
				foreach (string group in groups.Skip(1))
				{
					List<DataRow> own = rows.Where(r => (string)r["GRPCODE"] == group && report.CardCode.HasValue && r["IDPARENT"] != DBNull.Value
						&& Convert.ToInt64(r["IDPARENT"]) == report.CardCode.Value && (trash || !inBin(r))).ToList();
					report.ChildReps.AddRange(own.Select(r => fill(r, 0, new Esv1DfRstReportLevel2())));
					if (!trash && own.Count == 0 && actual(group) > 0)
						report.ChildReps.Add(fill(null, actual(group), new Esv1DfRstReportLevel2()));
				}
			}
			return reports;
		}

		/// <summary>
		/// The register's Об'єднати звіти of the period's reports ticked (p5, their cards): a new report of the form in force, of
		/// the first one's flags and the number (PNUM) the add's dialog gave, marked consolidated (CONSOLED, shown bold), as
		/// DBFImport.ImportEsv1Df makes one; under it a card of each appendix form of theirs with their appendixes' rows one
		/// after another (the first one's MAIN), renumbered.
		/// </summary>
		public void Consolidate(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, object p5, DateTime perDate, EPeriodType perType, long value)
		{
			var reports = (List<long>)p5;
			var reps = new Reps();
			IRepData data = DataFactory.GetZInterface<IRepData>();
			var crt = new DocCrtParam { PerType = perType, PerDate = perDate, IDOrg = Convert.ToInt64(currentFirm), OrgEDRPOU = Convert.ToString(currentFirmEDRPOU), CrtUserId = Convert.ToInt64(userID),
				CtrlSum = -1, Consoled = ConsolidateStatus.All, Flags = Convert.ToInt32(DB.ExecuteScalarNC("SELECT COALESCE(FLAGS, 0) FROM CARD WHERE CODE = @code", "code", reports[0])),
				FormCode = (int)Esv1DfFunctions.GetActualYrFomCode(Convert.ToBoolean(isCurrFirmJur), perType) };
			long report = reps.CreateDocument(crt);
			using (ZDocumentImplData doc = reps.OpenDocument(report, false))
			{
				doc.GetDocumentInstance().SetValue("PNUM", value);
				reps.Save(doc, false);
			}
			foreach (var form in reports.SelectMany(r => data.GetCardCodesByIdParent(r).Rows.Cast<DataRow>()).GroupBy(r => Convert.ToInt32(r["FORM"])))
			{
				crt.FormCode = form.Key;
				crt.IDParent = report;
				crt.CtrlSum = Esv1DfFunctions.IsDod4Form(form.Key) ? 0 : -1;
				long card = reps.CreateDocument(crt);
				var rows = new DataSet();
				foreach (string table in CardTables(data, card))
				{
					DataTable all = data.GetCardTable(-1, table);
					all.TableName = all.Namespace = table;
					foreach (DataRow source in table.EndsWith("_MAIN") ? form.Take(1) : form)
						foreach (DataRow r in data.GetCardTable(Convert.ToInt64(source["CODE"]), table).Rows)
						{
							DataRow row = all.Rows.Add(r.ItemArray);
							row["CARDCODE"] = card;
							foreach (var number in new[] { Tuple.Create("CODE", (object)DBNull.Value), Tuple.Create("RECNO", (object)(all.Rows.Count - 1)), Tuple.Create("ROWNUM", (object)all.Rows.Count) })
								if (all.Columns.Contains(number.Item1) && (number.Item1 == "CODE" || !table.EndsWith("_MAIN")))
									row[number.Item1] = number.Item2;
						}
					rows.Tables.Add(all);
				}
				data.SaveCardTableData(rows, true, card);
			}
		}
		public void CopyOldEsvTable(int formCode, long cardCode, object value, DateTime perDate, int newFormCode, object currentFirmEDRPOU, object userID) { throw new NotImplementedException(); }
		/// <summary>
		/// Appendix 6 (the persons' special service) made anew for the month dateBeg..p4, as the contribution report's table 7
		/// is (IContributionData.FillNewBSVDoc): a row for each insurance period (PHYSPERSONSEXP, its ground's number in HBPFU04
		/// as C_PID) of the firm's persons in use and not registered apart (SPD) that overlaps the month and the person's own
		/// dates, in the order of their names, with its first and last day in the month; p5: the number formatted for the fund.
		/// </summary>
		public void FillDod6(object fCardCode, object currentFirm, DateTime dateBeg, DateTime p4, bool p5)
		{
			long card = Convert.ToInt64(fCardCode);
			var persons = new DataTable();
			DB.FillTableNC(persons, "SELECT P.NUM, P.LASTNAME, P.FIRSTNAME, P.MIDDLENAME, P.UKR_GROMAD, P.DATEADD, P.DATEEND, E.DATEBEG AS EXPBEG, E.DATEEND AS EXPEND,"
				+ " H.NUM AS C_PID, E.DT_NAK, E.NUM_NAK FROM PHYSPERSONS P JOIN PHYSPERSONSEXP E ON E.PERSCODE = P.CODE JOIN HBPFU04 H ON H.CODE = E.PFUEXPCODE"
				+ " WHERE P.IDORG = @org AND COALESCE(P.NOTUSED, 0) = 0 AND COALESCE(P.SPD, 0) = 0 AND E.DATEBEG < @dend AND (E.DATEEND > @dbeg OR E.DATEEND IS NULL)"
				+ " AND (P.DATEADD < @dend OR P.DATEADD IS NULL) AND (P.DATEEND > @dbeg OR P.DATEEND IS NULL) ORDER BY P.LASTNAME, P.FIRSTNAME, P.MIDDLENAME",
				"org", Convert.ToInt64(currentFirm), "dbeg", dateBeg, "dend", p4);
			DB.TabColsToUpper(persons);
			IRepData data = DataFactory.GetZInterface<IRepData>();
			string name = CardTables(data, card).First(t => t.EndsWith("_TAB1"));
			DataTable tab1 = data.GetCardTable(-1, name);
			tab1.TableName = tab1.Namespace = name;
			Func<object, string> upper = v => v == DBNull.Value ? null : Convert.ToString(v).ToUpper();
			Func<object, DateTime, DateTime> or = (v, d) => v == DBNull.Value ? d : Convert.ToDateTime(v);
			foreach (DataRow p in persons.Rows)
			{
				DataRow row = tab1.Rows.Add();
				var values = new Dictionary<string, object> { { "CARDCODE", card }, { "RECNO", tab1.Rows.Count - 1 }, { "ROWNUM", tab1.Rows.Count },
					{ "NUMIDENT", p5 ? ZMonthPersValidate.FormatINN(upper(p["NUM"])) : upper(p["NUM"]) }, { "LN", upper(p["LASTNAME"]) }, { "NM", upper(p["FIRSTNAME"]) },
					{ "FTN", upper(p["MIDDLENAME"]) }, { "UKR_GROMAD", p["UKR_GROMAD"] }, { "C_PID", p["C_PID"] }, { "DT_NAK", p["DT_NAK"] }, { "NUM_NAK", p["NUM_NAK"] },
					{ "START_DT", new[] { dateBeg, or(p["EXPBEG"], dateBeg), or(p["DATEADD"], dateBeg) }.Max().Day },
					{ "STOP_DT", new[] { p4, or(p["EXPEND"], p4), or(p["DATEEND"], p4) }.Min().Day } };
				foreach (var value in values.Where(v => tab1.Columns.Contains(v.Key)))
					row[value.Key] = value.Value ?? DBNull.Value;
			}
			var rows = new DataSet();
			rows.Tables.Add(tab1);
			data.SaveCardTableData(rows, true, card);
		}
		public void FillYr(long value, int formCode, bool autoCalcEsv1DfDod1, bool autoCalcEsv1DfDod2) { throw new NotImplementedException(); }

		/// <summary>The rows' marks (OZN: 1 a row cancelled, 0 charged), which a corrective report alone takes, cleared in the card's tables.</summary>
		public void ResetOznValue(object fCardCode, object formCode)
		{
			IRepData data = DataFactory.GetZInterface<IRepData>();
			foreach (string table in CardTables(data, Convert.ToInt64(fCardCode)).Where(t => data.GetCardTable(-1, t).Columns.Contains("OZN")))
				DB.ExecuteNC("UPDATE " + table + " SET OZN = NULL WHERE CARDCODE = @code", "code", Convert.ToInt64(fCardCode));
		}

		/// <summary>
		/// A report or appendix copied from the previous period (FormSelectCopyPeriod), with the cards under it: its rows paid in
		/// the previous period's months (PAY_YEAR, PAY_MNTH) move to the same months of its new period, and its rows' marks are
		/// reset (ResetOznValue), the copy being a report of its period, not a correction.
		/// </summary>
		public void UpdateCopiedDocs(object fCardCode, int p2, object pERDATE, DateTime prevPerDate, object isCurrFirmJur, object currentFirm)
		{
			UpdateCopied(Convert.ToInt64(fCardCode), Convert.ToDateTime(pERDATE), prevPerDate);
		}

		/// <summary>UpdateCopiedDocs' work, which the contribution report's copy shares (IContribution.UpdateCopiedESVDocs).</summary>
		internal static void UpdateCopied(long card, DateTime perDate, DateTime prevPerDate)
		{
			IRepData data = DataFactory.GetZInterface<IRepData>();
			var perType = (EPeriodType)Convert.ToInt32(DB.ExecuteScalarNC("SELECT PERTYPE FROM CARD WHERE CODE = @code", "code", card));
			int shift = (perDate.Year - prevPerDate.Year) * 12 + perDate.Month - prevPerDate.Month;
			var months = new List<DateTime>();
			for (DateTime m = PeriodInfo.GetPerBeg(perType, prevPerDate); shift != 0 && m <= PeriodInfo.GetPerEnd(perType, prevPerDate); m = m.AddMonths(1))
				months.Insert(shift > 0 ? 0 : months.Count, m); // the latest first where they move on, so that none moves twice
			foreach (long code in new[] { card }.Concat(data.GetCardCodesByIdParent(card).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["CODE"]))))
			{
				foreach (string table in CardTables(data, code).Where(t => data.GetCardTable(-1, t).Columns.Contains("PAY_MNTH")))
					foreach (DateTime m in months)
						DB.ExecuteNC("UPDATE " + table + " SET PAY_YEAR = @ny, PAY_MNTH = @nm WHERE CARDCODE = @code AND PAY_YEAR = @y AND PAY_MNTH = @m",
							"ny", m.AddMonths(shift).Year, "nm", m.AddMonths(shift).Month, "code", code, "y", m.Year, "m", m.Month);
				new Esv1Df().ResetOznValue(code, null);
			}
		}

		/// <summary>Appendix 6's rows (its TAB1), as FillDod6 made them.</summary>
		public DataTable GetDod6Tab1(long fCardCode)
		{
			IRepData data = DataFactory.GetZInterface<IRepData>();
			return data.GetCardTable(fCardCode, CardTables(data, fCardCode).First(t => t.EndsWith("_TAB1")));
		}

		/// <summary>The tables of the card's form (F&lt;character code&gt;_&lt;table&gt;).</summary>
		private static List<string> CardTables(IRepData data, long card)
		{
			return data.GetCardTableNames(Convert.ToString(DB.ExecuteScalarNC("SELECT F.CHARCODE FROM CARD C JOIN FORM F ON F.CODE = C.FORM WHERE C.CODE = @code", "code", card)));
		}
	}
}
