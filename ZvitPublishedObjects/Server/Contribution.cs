using System;
using System.Data;
using System.Linq;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The contribution report (ЄСВ, appendix 4; the register UCContribution), published for IContribution over the data
	/// layers of the database that global.xml names: the firm's reports of the period with the forms of each. The
	/// members no job of the main window reaches yet throw NotImplementedException.
	/// </summary>
	public class Contribution : MarshalByRefObject, IContribution
	{
		/// <summary>
		/// The firm's reports of the period: the cards of the report's main form, or the form alone where there is none
		/// (IMonthPersData.GetDocByFormCode); the form as the register creates a report: 11766 before 2016, then the
		/// version in force for the period and the firm's kind (ContibutionFunc.GetYrl4ByPeriod).
		/// </summary>
		public DataTable GetDocByFormCode(long firm_code, int p2, DateTime perDate, object isCurrFirmJur)
		{
			int form = perDate >= ZMonthPersValidate.Date01_2016 ? ContibutionFunc.GetYrl4ByPeriod(perDate, Convert.ToBoolean(isCurrFirmJur)) : 11766;
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetDocByFormCode(form, firm_code, p2, perDate);
		}

		/// <summary>The report's forms under its card (flag: the register's mark of a card of an earlier version, the data layers' oldForms).</summary>
		public DataTable FormatingDocTreeNodes(long firm_code, int p2, DateTime perDate, long cardCode, bool flag, int formCode, long p7)
		{
			using (IContributionData data = DataFactory.GetZInterface<IContributionData>())
				return data.FormatingDocTreeNodes(firm_code, p2, perDate, cardCode, flag);
		}

		/// <summary>
		/// Консолідувати of the register's reports (its choice: of one form, their tables all initial): the others merge into
		/// the first, as the monthly packets do (MonthPers.ConsolidateMonthPers): a table's rows move into the first report's
		/// table of the same form, after its own (RECNO), the emptied table deleted; a table the first lacks moves with its
		/// card; the emptied reports deleted.
		/// </summary>
		public void ConsolidateContribution(System.Collections.Generic.List<long> mainCards)
		{
			IRepData data = DataFactory.GetZInterface<IRepData>();
			foreach (long report in mainCards.Skip(1))
			{
				foreach (DataRow card in data.GetCardCodesByIdParent(report).Rows)
				{
					long from = Convert.ToInt64(card["CODE"]), to = GetCardCodeByFormAndIDParent(Convert.ToInt32(card["FORM"]), mainCards[0]);
					if (to == 0)
						using (IMonthPersData cards = DataFactory.GetZInterface<IMonthPersData>())
							cards.UpdateCARDIdParent(from, mainCards[0]);
					else
					{
						foreach (string table in CardTables(data, from).Where(t => !t.EndsWith("_MAIN")))
						{
							object after = ZvData.DB.ExecuteScalarNC("SELECT MAX(RECNO) + 1 FROM " + table + " WHERE CARDCODE = @to", "to", to);
							ZvData.DB.ExecuteNC("UPDATE " + table + " SET CARDCODE = @to, RECNO = RECNO + @after WHERE CARDCODE = @from",
								"to", to, "after", after == null || after == DBNull.Value ? 0 : Convert.ToInt32(after), "from", from);
						}
						DeleteMAINByCardCode(from, 0);
					}
				}
				DeleteMAINByCardCode(report, 0);
			}
		}
		public void ConsolidateContributionForCorp(ConsolidationProperty cp) { throw new NotImplementedException(); }
		/// <summary>
		/// A report's card (or a table's, its rows gone), once the register has deleted the cards under it: its rows in its
		/// form's tables (F&lt;character code&gt;_&lt;table&gt;), then the card, as the data layers delete the monthly packet
		/// (IMonthPersData.DeleteFP0400B01_MAINByCardCode). The form is the card's own: the tables' grids name their table's
		/// form of 09/2013 (9888, ...) whatever the period, which is not the card's form of a later report.
		/// </summary>
		public void DeleteMAINByCardCode(long card_code, int formCode)
		{
			IRepData data = DataFactory.GetZInterface<IRepData>();
			foreach (string table in CardTables(data, card_code))
				ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE CARDCODE = @code", "code", card_code);
			data.DeleteDocument(card_code);
		}
		/// <summary>A table's rows (its form's TAB1) that its grid left empty, before DeleteMAINByCardCode; the form is the card's, as there.</summary>
		public void DeleteTab1ByCardCode(long fCardCode, int formCode)
		{
			foreach (string table in CardTables(DataFactory.GetZInterface<IRepData>(), fCardCode).Where(t => t.EndsWith("_TAB1")))
				ZvData.DB.ExecuteNC("DELETE FROM " + table + " WHERE CARDCODE = @code", "code", fCardCode);
		}
		private static System.Collections.Generic.List<string> CardTables(IRepData data, long card)
		{
			return data.GetCardTableNames(Convert.ToString(ZvData.DB.ExecuteScalarNC("SELECT F.CHARCODE FROM CARD C JOIN FORM F ON F.CODE = C.FORM WHERE C.CODE = @code", "code", card)));
		}
		/// <summary>A new table's persons (its TAB1) from the firm's staff of the period (IContributionData.FillNewBSVDoc).</summary>
		public void FillNewBSVDoc(long activeCardCode, long currOrgCode, DateTime perDate, DateTime p4, bool p5)
		{
			using (IContributionData data = DataFactory.GetZInterface<IContributionData>())
				data.FillNewBSVDoc(activeCardCode, currOrgCode, perDate, p4, p5);
		}
		/// <summary>The report's (IDPARENT's) card of the form, 0 where it has none.</summary>
		public long GetCardCodeByFormAndIDParent(int form6_4, object iDPARENT)
		{
			object code = ZvData.DB.ExecuteScalarNC("SELECT MAX(CODE) FROM CARD WHERE FORM = @form AND IDPARENT = @parent", "form", form6_4, "parent", Convert.ToInt64(iDPARENT));
			return code == null || code == DBNull.Value ? 0 : Convert.ToInt64(code);
		}
		/// <summary>The card's receipts (its journal operations 6, 7, 8), as the classic view's register lists them (IMonthPersData's).</summary>
		public DataTable GetKvtPersonification(long cardCode)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetKvtPersonification(cardCode);
		}
		/// <summary>Appendix 5's register: the firm's newest packet (formcode) of the period not sent yet, made after lastPerDate (IMonthPersData.GetLastYrl), 0 where there is none.</summary>
		public long GetLastE05Yrl(object currentFirm, int p2, DateTime perDate, int formcode, int fORMCODE, int p6, DateTime lastPerDate)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetLastYrl(Convert.ToInt64(currentFirm), p2, perDate, formcode, lastPerDate);
		}
		/// <summary>The columns of a form's table (F&lt;character code&gt;_&lt;table&gt;), typed, with no row, under the table's name.</summary>
		public DataTable GetTableSchema(string p1)
		{
			return DataFactory.GetZInterface<IRepData>().GetCardTable(-1, p1);
		}
		public void RefreshForm_Type(int formCode, long activeCardCode) { throw new NotImplementedException(); }
		/// <summary>
		/// Table 6 of the report (the card given, or the report's card of table 6): its persons' rows (TAB1) numbered anew
		/// (RECNO, the order the document reads them in) by surname, name and patronymic.
		/// </summary>
		public void SortTAB6(long shortCut)
		{
			var cards = new DataTable();
			ZvData.DB.FillTableNC(cards, "SELECT C.CODE, F.CHARCODE FROM CARD C JOIN FORM F ON F.CODE = C.FORM WHERE C.CODE = @code OR C.IDPARENT = @code", "code", shortCut);
			ZvData.DB.TabColsToUpper(cards);
			foreach (DataRow card in cards.Rows.Cast<DataRow>().Where(r => ContibutionFunc.IsTab6Contribution4(r["CHARCODE"] as string)))
			{
				string table = "F" + card["CHARCODE"] + "_TAB1";
				var rows = new DataTable();
				ZvData.DB.FillTableNC(rows, "SELECT CODE FROM " + table + " WHERE CARDCODE = @card ORDER BY LN, NM, FTN, RECNO", "card", card["CODE"]);
				for (int i = 0; i < rows.Rows.Count; i++)
					ZvData.DB.ExecuteNC("UPDATE " + table + " SET RECNO = @recno WHERE CODE = @code", "recno", i, "code", rows.Rows[i][0]);
			}
		}
		/// <summary>A report copied from the previous period with its tables (FormSelectCopyPeriod), as the joint report's copy is (IEsv1Df.UpdateCopiedDocs).</summary>
		public void UpdateCopiedESVDocs(object fCardCode, object cHARCODE, object pERDATE, DateTime prevPerDate, object isCurrFirmJur, object currentFirm)
		{
			Esv1Df.UpdateCopied(Convert.ToInt64(fCardCode), Convert.ToDateTime(pERDATE), prevPerDate);
		}
		/// <summary>
		/// The report's tables 1, 2 and 3 that the register reckons itself (autoCalcTab1..3) from their sources in the same
		/// report, tables 6, 8 and 9 (as the editor's reckoning, ESVDocEditParams, takes them): a table or a source the
		/// report lacks leaves nothing to reckon; the reckoning itself (RecalcTAB1..3Document) is not written yet.
		/// </summary>
		public void UpdateShortCutForPerson(long activeDocCardCode, bool autoCalcTab1, bool autoCalcTab2, bool autoCalcTab3, object currentFirm, bool recalTab1, bool recalTab2, bool recalTab3)
		{
			var tables = new Reps().GetCardCodesByIdParent(activeDocCardCode).Rows.Cast<DataRow>().Select(r => r["CHARCODE"] as string).ToList();
			if (autoCalcTab1 && tables.Any(ContibutionFunc.IsTab1Contribution4) && tables.Any(ContibutionFunc.IsTab6Contribution4)
				|| autoCalcTab2 && tables.Any(ContibutionFunc.IsTab2Contribution4) && tables.Any(ContibutionFunc.IsTab8Contribution4)
				|| autoCalcTab3 && tables.Any(ContibutionFunc.IsTab3Contribution4) && tables.Any(ContibutionFunc.IsTab9Contribution4))
				throw new NotImplementedException("RecalcTAB1..3Document");
		}
		/// <summary>
		/// A form's table (MAIN or TAB1 of the contribution report's tables, of the ESV/1DF appendixes) written as the client
		/// changed it: its added, changed and deleted rows, new rows' CODE from the table's generator (p4, as every caller
		/// asks); the rows come back with their codes.
		/// </summary>
		public DataTable UpdateTable(long fCardCode, DataTable tablechx, string tABName_FJ0510106_TAB1, bool p4)
		{
			ZvData.DB.UpdateTableWithProgress(tablechx, tABName_FJ0510106_TAB1, p4, null);
			return tablechx;
		}
		public MELVILIA.Document.VisualDocument RecalcTAB1Document(long tab6_4_code, long currentFirm, DateTime perDate, MELVILIA.Document.VisualDocument visualDoc) { throw new NotImplementedException(); }
		public MELVILIA.Document.VisualDocument RecalcTAB2Document(long tab8_4_code, DateTime perDate, long formCode, MELVILIA.Document.VisualDocument visualDoc) { throw new NotImplementedException(); }
		public MELVILIA.Document.VisualDocument RecalcTAB3Document(long tab9_4_code, DateTime perDate, MELVILIA.Document.VisualDocument visualDoc) { throw new NotImplementedException(); }
	}
}
