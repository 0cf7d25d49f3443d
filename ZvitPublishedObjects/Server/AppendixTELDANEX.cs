using System;
using System.Data;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The pension fund's appendixes (the registers UCAppTELDANEX, "Додатки ПФУ", UCAppTELDANEX5, 6 and 7), published for
	/// IAppendixTELDANEX over the data layer's IAppendixTELDANEXData of the database that global.xml names: the firm's
	/// appendixes of the period with their receipts and the forms of each. The members no job of the main window reaches yet throw
	/// NotImplementedException.
	/// </summary>
	public class AppendixTELDANEX : MarshalByRefObject, IAppendixTELDANEX
	{
		/// <summary>The firm's cards of appendixes 6.1, 6.2 and 7 of the period.</summary>
		public DataTable GetAllTELDANEXAppendixes(long curFirmCode, int p2, DateTime perDate)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.GetAllTELDANEXAppendixes(curFirmCode, p2, perDate);
		}

		/// <summary>The card's receipts (its journal operations 6, 7, 8).</summary>
		public DataTable GetKvts(long cardCode)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.GetKvts(cardCode);
		}

		/// <summary>The appendix's own card and the cards of its forms.</summary>
		public DataTable FormatingDocTreeNodes(long curFirmCode, int perType, DateTime perDate, long cardCode)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.FormatingDocTreeNodes(curFirmCode, perType, perDate, cardCode);
		}

		/// <summary>The appendix's tables of the form (the cards of the form under the appendix's card).</summary>
		public void DeleteAllTabDocs(long cardCode, int formCode)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				data.DeleteAllTabDocs(cardCode, formCode);
		}

		/// <summary>The appendixes' cards with the cards under them.</summary>
		public void DeleteYrlByCardCode(System.Collections.Generic.List<long> details)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				data.DeleteYrlByCardCode(details);
		}
		/// <summary>Appendix 5's table of the form (p1: table 4 or 5 of the version) across the report's cards (iDParent), its rows of the form type.</summary>
		public DataTable GetAppendix5Table(decimal p1, long iDParent, int form_type)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.GetAppendix5Table(Convert.ToInt32(p1), iDParent, form_type);
		}
		/// <summary>
		/// Appendix 7's table 1: the persons' cards under the card with their rows (FE0701D_MAIN, the table of every version
		/// of the form, as the data layers' GetDocCountByFormType reads it); ERRKVT, which no table holds, stays empty.
		/// </summary>
		public DataTable GetAppendix7Table(long cardCode)
		{
			var table = new DataTable();
			ZvData.DB.FillTableNC(table, "SELECT C.CODE CARDCODE, C.FORM FORMCODE, C.STATUS, C.SENDSTT, CAST(NULL AS INTEGER) ERRKVT, T.NUMIDENT, T.LN, T.NM, T.FTN, T.START_DT, T.END_DT, T.SUM_D, T.SUMY_0" +
				" FROM CARD C JOIN FE0701D_MAIN T ON T.CARDCODE = C.CODE WHERE C.IDPARENT = @parent ORDER BY C.CODE", "parent", cardCode);
			ZvData.DB.TabColsToUpper(table);
			return table;
		}
		/// <summary>
		/// The appendix registers' reports (appendixes 5, 6, 7): the firm's cards of the report's form of the period, or the
		/// form alone where there is none, as the data layers' IMonthPersData.GetDocByFormCode gives a form's cards.
		/// </summary>
		public DataTable GetDocByFormCode(int rEPORT, long supplCode, int p3, DateTime perDate)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetDocByFormCode(rEPORT, supplCode, p3, perDate);
		}

		/// <summary>Appendix 5's forms under its card (the tables of the report's version, formCode; useNewCalcMethod, the register's flag of a card of another version, as the data layers' oldForms).</summary>
		public DataTable FormatingDocTreeNodesApp5(long appendixUnitCode, int p2, DateTime perDate, long cARDCODE, bool useNewCalcMethod, int formCode)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.FormatingDocTreeNodesApp5(appendixUnitCode, p2, perDate, cARDCODE, useNewCalcMethod, formCode);
		}

		/// <summary>Appendix 6's forms under its card (the tables of the report's version, formCode; emptydata for a card of an earlier one).</summary>
		public DataTable FormatingDocTreeNodesApp6(long supplCode, int perType, DateTime perDate, long cardCode, bool emptydata, int formCode)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.FormatingDocTreeNodesApp6(supplCode, perType, perDate, cardCode, emptydata, formCode);
		}

		/// <summary>Appendix 7's forms under its card (the tables of the report's version; oldForms for a card of an earlier one).</summary>
		public DataTable FormatingDocTreeNodesApp7(long idOrg, int perType, DateTime perDate, long cardCode, bool isOld, int formcode)
		{
			using (IAppendixTELDANEXData data = DataFactory.GetZInterface<IAppendixTELDANEXData>())
				return data.FormatingDocTreeNodesApp7(idOrg, perType, perDate, cardCode, isOld);
		}
		/// <summary>The report as it stands, as Appendix8.UpdateShortCutForPerson leaves its packet: which of its header's fields its tables would total is in no file.</summary>
		public void UpdateAppendixShortcut(long cardCode) { }
	}
}
