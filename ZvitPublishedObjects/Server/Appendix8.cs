using System;
using System.Data;
using ZvData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// Appendix 8 of the contribution report (the register UCAppendix8Rst): the firm's packets of the period (form 8062,
	/// P0800B01) with their table (form 8063, P0801B01, whose rows its e-form UCTab1 keeps in FP0801B01_MAIN/_TAB1),
	/// published for IAppendix8. The members no job of the main window reaches yet throw NotImplementedException.
	/// </summary>
	public class Appendix8 : MarshalByRefObject, IAppendix8
	{
		/// <summary>The firm's packets of the period, or the packet's form alone where there is none (IMonthPersData.GetDocByFormCode).</summary>
		public DataTable GetDocByFormCode(int p1, long idOrg, int p3, DateTime perDate)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetDocByFormCode(p1, idOrg, p3, perDate);
		}

		/// <summary>The packet's tables (form 8063) with their FORM_TYPE, or the form alone where the packet has none.</summary>
		public DataTable FormatingDocTreeNodes(long idOrg, int p2, DateTime perDate, long crdCode)
		{
			var nodes = new DataTable();
			DB.FillTableNC(nodes, "SELECT f.CODE AS FORMCODE, f.NAME, f.CHARCODE, c.CODE AS CARDCODE, c.MODDATE, c.STATUS, m.FORM_TYPE, c.IDPARENT"
				+ " FROM FORM f JOIN CARD c ON c.FORM = f.CODE AND c.IDPARENT = @parent LEFT JOIN FP0801B01_MAIN m ON m.CARDCODE = c.CODE WHERE f.CODE = 8063"
				+ " UNION ALL SELECT f.CODE, f.NAME, f.CHARCODE, NULL, NULL, NULL, NULL, NULL FROM FORM f WHERE f.CODE = 8063"
				+ " AND NOT EXISTS (SELECT 1 FROM CARD WHERE FORM = 8063 AND IDPARENT = @parent)", "parent", crdCode);
			return nodes;
		}

		/// <summary>The packet as it stands: which of its header's fields the packet's tables would total is in no file.</summary>
		public void UpdateShortCutForPerson(long yrlCardcode, object currentFirm) { }

		/// <summary>The packet (8062) once its tables are deleted, or a table (8063) whose rows are gone: as IContribution's.</summary>
		public void DeleteMAINByCardCode(long cardCode, int formCode)
		{
			new Contribution().DeleteMAINByCardCode(cardCode, formCode);
		}

		/// <summary>The table's rows (FP0801B01_TAB1; its e-form UCTab1 left it empty).</summary>
		public void DeleteTab1ByCardCode(long cardCode, int p2)
		{
			DB.ExecuteNC("DELETE FROM FP0801B01_TAB1 WHERE CARDCODE = @code", "code", cardCode);
		}
		/// <summary>The card's receipts (its journal operations 6, 7, 8), as the classic view's register lists them (IMonthPersData's).</summary>
		public DataTable GetKvtPersonification(long crdCode)
		{
			using (IMonthPersData data = DataFactory.GetZInterface<IMonthPersData>())
				return data.GetKvtPersonification(crdCode);
		}
		/// <summary>The table's new or changed header rows (IContribution.GetTableSchema's FP0801B01_MAIN), a new one numbered from its GEN_&lt;table&gt;_ID.</summary>
		public void UpdateTab1_MAIN(DataTable dt)
		{
			dt.TableName = "FP0801B01_MAIN"; // the e-form's MAIN
			DB.Update(dt);
		}

		/// <summary>The table's new or changed rows (FP0801B01_TAB1), numbered as UpdateTab1_MAIN's; the rows as written.</summary>
		public DataTable UpdateTab1_TAB1(DataTable dtTab1)
		{
			dtTab1.TableName = "FP0801B01_TAB1"; // the e-form's TAB1
			DB.Update(dtTab1);
			return dtTab1;
		}
	}
}
