using System;
using System.Data;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The monthly personification's tables (the TELDANEX forms P0405B01 ... P0410B01), published for IMonthPers over the
	/// data layer's IMonthPersData of the database that global.xml names: each table's grid (opened by the document editor
	/// on a card of its form, UCDocEdit2.CreateEFormInstance) saves its changed rows of MAIN and TAB1 (UpdateTab05_MAIN ...
	/// UpdateTab10_TAB1), and the register UCMonthPers lists a period's packets with their forms. The members no job
	/// of the main window reaches yet throw NotImplementedException.
	/// </summary>
	public class MonthPers : MarshalByRefObject, IMonthPers
	{
		/// <summary>
		/// The grid's changed rows (its columns as the document gives them, untyped) as rows of the data layer's typed
		/// table, in the same state; the typed table takes the form's table's columns (ICardTablesData) it lacks.
		/// </summary>
		private static T Typed<T>(DataTable changes, string tableName) where T : DataTable, new()
		{
			T typed = new T();
			foreach (DataColumn column in DataFactory.GetZInterface<ICardTablesData>().GetCardTable(-1, tableName).Columns)
				if (!typed.Columns.Contains(column.ColumnName))
					typed.Columns.Add(column.ColumnName, column.DataType);
			foreach (DataRow row in changes.Rows)
			{
				DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
				DataRow to = typed.NewRow();
				foreach (DataColumn column in typed.Columns)
				{
					object value = changes.Columns.Contains(column.ColumnName) ? row[column.ColumnName, version] : DBNull.Value;
					to[column] = value == DBNull.Value || value == null ? DBNull.Value : Convert.ChangeType(value, column.DataType);
				}
				typed.Rows.Add(to);
				if (row.RowState == DataRowState.Added)
					continue;
				to.AcceptChanges();
				if (row.RowState == DataRowState.Deleted)
					to.Delete();
				else
					to.SetModified();
			}
			return typed;
		}

		public void UpdateTab06_MAIN(DataTable newMAINRows)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0406B01_MAIN(Typed<ZvitData.MonthPers.FP0406B01_MAINDataTable>(newMAINRows, "FP0406B01_MAIN"));
		}

		public void UpdateTab06_TAB1(DataTable newTAB1Rows)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0406B01_TAB1(Typed<ZvitData.MonthPers.FP0406B01_TAB1DataTable>(newTAB1Rows, "FP0406B01_TAB1"));
		}

		public void UpdateTab05_MAIN(DataTable mAIN)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0405B01_MAIN(Typed<ZvitData.MonthPers.FP0405B01_MAINDataTable>(mAIN, "FP0405B01_MAIN"));
		}

		public void UpdateTab05_TAB1(DataTable tAB1)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0405B01_TAB1(Typed<ZvitData.MonthPers.FP0405B01_TAB1DataTable>(tAB1, "FP0405B01_TAB1"));
		}

		public void UpdateTab07_MAIN(DataTable dt_to_update)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0407B01_MAIN(Typed<ZvitData.MonthPers.FP0407B01_MAINDataTable>(dt_to_update, "FP0407B01_MAIN"));
		}

		public void UpdateTab07_TAB1(DataTable dt_to_update)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0407B01_TAB1(Typed<ZvitData.MonthPers.FP0407B01_TAB1DataTable>(dt_to_update, "FP0407B01_TAB1"));
		}

		public void UpdateTab08_MAIN(DataTable changesMAIN)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0408B01_MAIN(Typed<ZvitData.MonthPers.FP0408B01_MAINDataTable>(changesMAIN, "FP0408B01_MAIN"));
		}

		public void UpdateTab08_TAB1(DataTable changesTAB1)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0408B01_TAB1(Typed<ZvitData.MonthPers.FP0408B01_TAB1DataTable>(changesTAB1, "FP0408B01_TAB1"));
		}

		public void UpdateTab09_MAIN(DataTable changesTable)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0409B01_MAIN(Typed<ZvitData.MonthPers.FP0409B01_MAINDataTable>(changesTable, "FP0409B01_MAIN"));
		}

		public void UpdateTab09_TAB1(DataTable changesTable)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0409B01_TAB1(Typed<ZvitData.MonthPers.FP0409B01_TAB1DataTable>(changesTable, "FP0409B01_TAB1"));
		}

		public void UpdateTab10_MAIN(DataTable dt_main)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0410B01_MAIN(Typed<ZvitData.MonthPers.FP0410B01_MAINDataTable>(dt_main, "FP0410B01_MAIN"));
		}

		public void UpdateTab10_TAB1(DataTable dt_tab1)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.UpdateFP0410B01_TAB1(Typed<ZvitData.MonthPers.FP0410B01_TAB1DataTable>(dt_tab1, "FP0410B01_TAB1"));
		}

		/// <summary>Whether the packet (lastYrl) holds a card of the form whose header (F&lt;character code&gt;_MAIN) is of the form type p3 (EFormType).</summary>
		public bool CheckExistsDocByIDParentAndForm_Type(int form_code, long lastYrl, object p3)
		{
			string table = "F" + ZvData.DB.ExecuteScalarNC("SELECT CHARCODE FROM FORM WHERE CODE = @form", "form", form_code) + "_MAIN";
			return Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM CARD c JOIN " + table + " m ON m.CARDCODE = c.CODE WHERE c.IDPARENT = @parent AND c.FORM = @form AND m.FORM_TYPE = @type",
				"parent", lastYrl, "form", form_code, "type", Convert.ToInt32(p3))) > 0;
		}
		/// <summary>
		/// Консолідувати of the period's packets (their forms all initial): the others merge into the first, as the data layer
		/// merges a form's cards (UpdateTab1CardCode: the rows move, the emptied header and card go); a form the first packet
		/// lacks moves with its card (UpdateCARDIdParent); the emptied packets are deleted.
		/// </summary>
		public void ConsolidateMonthPers(System.Collections.Generic.List<long> allCodes)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				foreach (long packet in allCodes.GetRange(1, allCodes.Count - 1))
				{
					foreach (DataRow card in DataFactory.GetZInterface<IRepData>().GetCardCodesByIdParent(packet).Rows)
					{
						int form = Convert.ToInt32(card["FORM"]);
						long to = new Contribution().GetCardCodeByFormAndIDParent(form, allCodes[0]);
						if (to != 0 && form >= 5859 && form <= 5864)
							data.UpdateTab1CardCode(to, Convert.ToInt64(card["CODE"]), form);
						else
							data.UpdateCARDIdParent(Convert.ToInt64(card["CODE"]), allCodes[0]);
					}
					data.DeleteFP0400B01_MAINByCardCode(packet);
				}
		}
		/// <summary>The packet's header (FP0400B01_MAIN) and then its card, once the register has deleted the packet's forms.</summary>
		public void DeleteFP0400B01_MAINByCardCode(long cardCode)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				data.DeleteFP0400B01_MAINByCardCode(cardCode);
		}
		public void DeleteFP0405B01_MAINByCardCode(long cARDCODE) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteFP0405B01_MAINByCardCode(cARDCODE); }
		public void DeleteFP0406B01_MAINByCardCode(long cardCode) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteFP0406B01_MAINByCardCode(cardCode); }
		public void DeleteFP0407B01_MAINByCardCode(long cardCode) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteFP0407B01_MAINByCardCode(cardCode); }
		public void DeleteFP0408B01_MAINByCardCode(long cardCode) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteFP0408B01_MAINByCardCode(cardCode); }
		public void DeleteFP0409B01_MAINByCardCode(long cardcode) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteFP0409B01_MAINByCardCode(cardcode); }
		public void DeleteFP0410B01_MAINByCardCode(long cardCode) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteFP0410B01_MAINByCardCode(cardCode); }
		public void DeleteTab1ByCardCode(long cardCode, int p2) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.DeleteTab1ByCardCode(cardCode, p2); }
		public DataSet ExportToDBF(long p1) { throw new NotImplementedException(); }
		/// <summary>The register's packets (UCMonthPers.RefreshGrid): the firm's cards of the form of the period, or the form alone.</summary>
		public DataTable GetDocByFormCode(long p1, long id_org, int p3, DateTime perDate)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetDocByFormCode(p1, id_org, p3, perDate);
		}
		/// <summary>The packet's receipts (the card's journal operations 6, 7, 8).</summary>
		public DataTable GetKvtPersonification(long cardcode)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetKvtPersonification(cardcode);
		}
		/// <summary>The firm's newest packet (form p4) of the period made after crt_date, 0 where there is none.</summary>
		public long GetLastYrl(object currentFirm, int p2, DateTime perDate, long p4, DateTime crt_date)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetLastYrl(Convert.ToInt64(currentFirm), p2, perDate, p4, crt_date);
		}
		/// <summary>The table's last row number (the DBF imports of ImportMonthPers number theirs after it).</summary>
		public int GetMaxRECNO(int p1, long cardCode)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return (int)data.GetMaxRECNO(p1, cardCode);
		}
		// The DBF imports' rows (ImportMonthPers), typed tables of the data layer, as they come.
		public void UpdateFP0405B01_MAIN(object fP0405B01_MAINTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0405B01_MAIN((ZvitData.MonthPers.FP0405B01_MAINDataTable)fP0405B01_MAINTable); }
		public void UpdateFP0405B01_TAB1(object fP0405B01_TAB1DataTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0405B01_TAB1((ZvitData.MonthPers.FP0405B01_TAB1DataTable)fP0405B01_TAB1DataTable); }
		public void UpdateFP0406B01_MAIN(object fP0406B01_MAINTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0406B01_MAIN((ZvitData.MonthPers.FP0406B01_MAINDataTable)fP0406B01_MAINTable); }
		public void UpdateFP0406B01_TAB1(object fP0406B01_TAB1DataTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0406B01_TAB1((ZvitData.MonthPers.FP0406B01_TAB1DataTable)fP0406B01_TAB1DataTable); }
		public void UpdateFP0407B01_MAIN(object fP0407B01_MAINTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0407B01_MAIN((ZvitData.MonthPers.FP0407B01_MAINDataTable)fP0407B01_MAINTable); }
		public void UpdateFP0407B01_TAB1(object fP0407B01_TAB1DataTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0407B01_TAB1((ZvitData.MonthPers.FP0407B01_TAB1DataTable)fP0407B01_TAB1DataTable); }
		public void UpdateFP0408B01_MAIN(object fP0408B01_MAINTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0408B01_MAIN((ZvitData.MonthPers.FP0408B01_MAINDataTable)fP0408B01_MAINTable); }
		public void UpdateFP0408B01_TAB1(object fP0408B01_TAB1DataTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0408B01_TAB1((ZvitData.MonthPers.FP0408B01_TAB1DataTable)fP0408B01_TAB1DataTable); }
		public void UpdateFP0409B01_MAIN(object fP0409B01_MAINTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0409B01_MAIN((ZvitData.MonthPers.FP0409B01_MAINDataTable)fP0409B01_MAINTable); }
		public void UpdateFP0409B01_TAB1(object fP0409B01_TAB1DataTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0409B01_TAB1((ZvitData.MonthPers.FP0409B01_TAB1DataTable)fP0409B01_TAB1DataTable); }
		public void UpdateFP0410B01_MAIN(object fP0410B01_MAINTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0410B01_MAIN((ZvitData.MonthPers.FP0410B01_MAINDataTable)fP0410B01_MAINTable); }
		public void UpdateFP0410B01_TAB1(object fP0410B01_TAB1DataTable) { using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>()) data.UpdateFP0410B01_TAB1((ZvitData.MonthPers.FP0410B01_TAB1DataTable)fP0410B01_TAB1DataTable); }
		/// <summary>The packet as it stands, as Appendix8.UpdateShortCutForPerson leaves its own: which of its header's fields its tables total is in no file.</summary>
		public void UpdateShortCutForPerson(long yrlCardCode, bool autoCalcTab1) { }
		/// <summary>The individual data's card (FINDANI) takes the system fields as they stand now (Reps.GetSysFields): the firm's EDRPOU and name, the year.</summary>
		public void UpdateSysFields(long cardcode, object currentFirm)
		{
			DataRow sys = new Reps().GetSysFields(cardcode).Tables["MAIN"].Rows[0];
			ZvData.DB.ExecuteNC("UPDATE FINDANI SET FIRM_EDRPOU = @edrpou, FIRM_NAME = @name, REP_NYEAR = @year WHERE CARDCODE = @card",
				"edrpou", sys["FIRM_EDRPOU"], "name", sys["FIRM_NAME"], "year", sys["REP_NYEAR"], "card", cardcode);
		}
		/// <summary>The packet's forms: each form's card under the packet, or the form alone where it has none.</summary>
		public DataTable FormatingDocTreeNodes(long id_org, int perType, DateTime perDate, long cardcode)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.FormatingDocTreeNodes(id_org, perType, perDate, cardcode);
		}
	}
}
