using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelleLia;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The firm's account opening and closing notices (041's view UCAccOpenClose), published for IAccOpenClose: the cards
	/// of the notices' forms DPI20101, DPI20201, DPI20301 of the firm (CARD.IDORG), a month's register by the period date,
	/// counted by the card's send state (CARD.SENDSTT) and, over a year, by the day the card was made; the banks' responses
	/// (DPI20401) are the cards made under a notice's card (CARD.IDPARENT), their rows in the form's table FDPI20401_TAB1.
	/// </summary>
	public class AccOpenClose : MarshalByRefObject, IAccOpenClose
	{
		private static readonly string[] DocTypes = { "DPI20101", "DPI20201", "DPI20301" };
		private const string RespType = "DPI20401";
		private const string RespTable = "FDPI20401_TAB1";
		/// <summary>The view's key of the unsent documents older than the reminder's hours (UCAccOpenClose.RemindHour).</summary>
		private const int RemindHour = 4444;
		private static readonly string[] MonthNames = { "Січень", "Лютий", "Березень", "Квітень", "Травень", "Червень", "Липень",
			"Серпень", "Вересень", "Жовтень", "Листопад", "Грудень" };

		private static IAccOpenCloseData Data
		{
			get { return DataFactory.GetZInterface<IAccOpenCloseData>(); }
		}

		/// <summary>
		/// A row a month and send state (a month with no notices: one row under the state of all, DocSendStt._NOT_DEFINED, the view's
		/// double-click picks from it), with the month's total of
		/// all states in MONTOTAL and the state's count of each day the cards were made in D1-D31.
		/// </summary>
		public void GetYearTotals(long firm, int year, out AccOpenDS repData, out AccOpenDS retData)
		{
			DataTable cards = Data.GetCards(firm, DocTypes, new DateTime(year, 1, 1), new DateTime(year + 1, 1, 1));
			repData = new AccOpenDS();
			int maxTotal = 0;
			for (int month = 1; month <= 12; month++)
			{
				List<DataRow> monthCards = cards.Rows.Cast<DataRow>().Where(c => Convert.ToDateTime(c["PERDATE"]).Month == month).ToList();
				maxTotal = Math.Max(maxTotal, monthCards.Count);
				if (monthCards.Count == 0)
				{
					DataRow empty = repData.YearTotals.NewRow();
					empty["MONTH"] = month;
					empty["STT"] = (int)DocSendStt._NOT_DEFINED;
					empty["MONTOTAL"] = 0;
					empty["MONNAME"] = MonthNames[month - 1];
					repData.YearTotals.Rows.Add(empty);
					continue;
				}
				foreach (IGrouping<int, DataRow> state in monthCards.GroupBy(c => SendStt(c)).OrderBy(g => g.Key))
				{
					DataRow row = repData.YearTotals.NewRow();
					row["MONTH"] = month;
					row["STT"] = state.Key;
					row["STTNAME"] = Convert.ToString(state.First()["SENDSTTNAME"]);
					row["MONTOTAL"] = monthCards.Count;
					row["MONNAME"] = MonthNames[month - 1];
					for (int day = 1; day <= 31; day++)
						row["D" + day] = 0;
					foreach (DataRow card in state)
					{
						object made = card["CRTDATE"] == DBNull.Value ? card["PERDATE"] : card["CRTDATE"];
						string day = "D" + Convert.ToDateTime(made).Day;
						row[day] = (int)row[day] + 1;
					}
					repData.YearTotals.Rows.Add(row);
				}
			}
			repData.AcceptChanges();
			retData = new AccOpenDS();
			DataRow total = retData.YearTotals.NewRow();
			total["MONTOTAL"] = maxTotal;
			retData.YearTotals.Rows.Add(total);
			retData.AcceptChanges();
		}

		/// <summary>
		/// The type's count table (Rst101Cnt, Rst201Cnt, Rst301Cnt): all the month's notices (under 32767, DocSendStt._NOT_DEFINED,
		/// the one row the monitor's state list shows even when empty), then each state's.
		/// </summary>
		public AccOpenCloseRstDS GetAccOpenCloseRstCnt(long firm, long userId, DateTime perDate, string docType)
		{
			AccOpenCloseRstDS ds = new AccOpenCloseRstDS();
			DataTable cnt = DocTypes.Contains(docType) ? ds.Tables["Rst" + docType.Substring(5) + "Cnt"] : null;
			if (cnt == null)
				return ds;
			List<DataRow> cards = MonthCards(firm, perDate, docType);
			cnt.Rows.Add((int)DocSendStt._NOT_DEFINED, "Усі", cards.Count);
			foreach (IGrouping<int, DataRow> state in cards.GroupBy(c => SendStt(c)).OrderBy(g => g.Key))
				cnt.Rows.Add(state.Key, Convert.ToString(state.First()["SENDSTTNAME"]), state.Count());
			ds.AcceptChanges();
			return ds;
		}

		public int GetAccOpenCloseRstCntRemindHour(long firm, long userId, DateTime perDate, string docType, int hours)
		{
			return MonthCards(firm, perDate, docType).Count(c => IsOverdue(c, hours));
		}

		/// <summary>
		/// The month's notices of the type in the state (ALL or the count table's 32767: every state; RemindHour: the unsent ones, made before now:
		/// the call names no hours, and the reminder's hours are the client's setting).
		/// </summary>
		public AccOpenCloseRstDS GetAccOpenCloseRst(long firm, long userId, DateTime perDate, string docType, int sendStt)
		{
			AccOpenCloseRstDS ds = new AccOpenCloseRstDS();
			foreach (DataRow card in MonthCards(firm, perDate, docType))
			{
				if (sendStt == RemindHour ? !IsOverdue(card, 0) : sendStt != (int)DocSendStt.ALL && sendStt != (int)DocSendStt._NOT_DEFINED && SendStt(card) != sendStt)
					continue;
				AccOpenCloseRstDS.RstRow row = ds.Rst.NewRstRow();
				row.CODE = Convert.ToInt64(card["CODE"]);
				row.FORM = Convert.ToInt64(card["FORM"]);
				row.CHARCODE = Convert.ToString(card["CHARCODE"]);
				row.NAME = Convert.ToString(card["NAME"]);
				if (card["PERTYPE"] != DBNull.Value)
					row.PERTYPE = Convert.ToInt32(card["PERTYPE"]);
				row.PERDATE = Convert.ToDateTime(card["PERDATE"]);
				if (card["CRTDATE"] != DBNull.Value)
					row.CRTDATE = Convert.ToDateTime(card["CRTDATE"]);
				row.SENDSTT = SendStt(card);
				row.SENDSTTNAME = Convert.ToString(card["SENDSTTNAME"]);
				if (card["STATUS"] != DBNull.Value)
					row.STATUS = Convert.ToInt32(card["STATUS"]);
				if (card["C_DOC_FNAME"] != DBNull.Value)
					row.C_DOC_FNAME = Convert.ToString(card["C_DOC_FNAME"]);
				row.INTRASH = card["INTRASH"] == DBNull.Value ? 0 : Convert.ToInt32(card["INTRASH"]);
				ds.Rst.AddRstRow(row);
			}
			ds.AcceptChanges();
			return ds;
		}

		public List<long> GetDocResponces(long cardCode)
		{
			return Data.GetChildCards(cardCode, RespType);
		}

		/// <summary>The rows of the response card's table TAB1 (an empty table when the database has no such form table).</summary>
		public AccOpenCloseRstDS.DPI20401_TABDataTable GetRespTable(long regNum)
		{
			AccOpenCloseRstDS.DPI20401_TABDataTable result = new AccOpenCloseRstDS().DPI20401_TAB;
			IRepData repData = DataFactory.GetZInterface<IRepData>();
			if (!repData.GetCardTableNames(RespType).Contains(RespTable))
				return result;
			foreach (DataRow source in repData.GetCardTable(regNum, RespTable).Rows)
			{
				DataRow row = result.NewRow();
				foreach (DataColumn column in result.Columns)
					if (source.Table.Columns.Contains(column.ColumnName) && source[column.ColumnName] != DBNull.Value)
						row[column] = Convert.ToString(source[column.ColumnName]);
				result.Rows.Add(row);
			}
			result.AcceptChanges();
			return result;
		}

		private static List<DataRow> MonthCards(long firm, DateTime perDate, string docType)
		{
			DateTime month = new DateTime(perDate.Year, perDate.Month, 1);
			return Data.GetCards(firm, new[] { docType }, month, month.AddMonths(1)).Rows.Cast<DataRow>().ToList();
		}

		/// <summary>A card's send state; a card never given one is being edited (DocSendStt.Edit).</summary>
		private static int SendStt(DataRow card)
		{
			return card["SENDSTT"] == DBNull.Value ? (int)DocSendStt.Edit : Convert.ToInt32(card["SENDSTT"]);
		}

		/// <summary>An unsent card (DocSendStt.UnSended) made more than the hours ago.</summary>
		private static bool IsOverdue(DataRow card, int hours)
		{
			return SendStt(card) == (int)DocSendStt.UnSended && card["CRTDATE"] != DBNull.Value
				&& Convert.ToDateTime(card["CRTDATE"]) < DateTime.Now.AddHours(-hours);
		}
	}
}
