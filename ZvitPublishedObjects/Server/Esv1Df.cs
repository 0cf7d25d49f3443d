using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The joint ESV/1DF reports (the register UCEsv1DfRst), published for IEsv1Df: the firm's reports of the period, each
	/// (group J05001, F05001 of a person) with its own row of the year's form and its appendixes 1-6 (groups J05101 ...
	/// J05106) below it, the cards of its own or, where it has none, the form in force this month (as Esv1DfFunctions
	/// takes a group's form) with no card, which the register creates when it is opened; the cards in the register's
	/// recycle bin are listed apart. The members no job of the main window reaches yet throw NotImplementedException.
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

		public void Consolidate(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, object p5, DateTime perDate, EPeriodType perType, long value) { throw new NotImplementedException(); }
		public void CopyOldEsvTable(int formCode, long cardCode, object value, DateTime perDate, int newFormCode, object currentFirmEDRPOU, object userID) { throw new NotImplementedException(); }
		public void FillDod6(object fCardCode, object currentFirm, DateTime dateBeg, DateTime p4, bool p5) { throw new NotImplementedException(); }
		public void FillYr(long value, int formCode, bool autoCalcEsv1DfDod1, bool autoCalcEsv1DfDod2) { throw new NotImplementedException(); }
		public void ResetOznValue(object fCardCode, object formCode) { throw new NotImplementedException(); }
		public void UpdateCopiedDocs(object fCardCode, int p2, object pERDATE, DateTime prevPerDate, object isCurrFirmJur, object currentFirm) { throw new NotImplementedException(); }
		public DataTable GetDod6Tab1(long fCardCode) { throw new NotImplementedException(); }
	}
}
