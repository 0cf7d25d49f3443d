/*
 * Declares a service contract over documents identified by long card codes, with no implementation
 * here. The FP0405B01 to FP0410B01 groups each get a delete-by-card-code method and a MAIN/TAB1
 * update pair taking object. FP0400B01 gets a delete alone. Tab05 to Tab10 get MAIN/TAB1 updates
 * that take a DataTable. Reads return DataTable or DataSet, and the object parameters accept any
 * value, so the compiler checks none of them.
 */
using System;

namespace ZvitInterface
{
	public interface IMonthPers
	{
		bool CheckExistsDocByIDParentAndForm_Type(int form_code, long lastYrl, object p3);
		void ConsolidateMonthPers(System.Collections.Generic.List<long> allCodes);
		void DeleteFP0400B01_MAINByCardCode(long cardCode);
		void DeleteFP0405B01_MAINByCardCode(long cARDCODE);
		void DeleteFP0406B01_MAINByCardCode(long cardCode);
		void DeleteFP0407B01_MAINByCardCode(long cardCode);
		void DeleteFP0408B01_MAINByCardCode(long cardCode);
		void DeleteFP0409B01_MAINByCardCode(long cardcode);
		void DeleteFP0410B01_MAINByCardCode(long cardCode);
		void DeleteTab1ByCardCode(long cardCode, int p2);
		System.Data.DataSet ExportToDBF(long p1);
		System.Data.DataTable GetDocByFormCode(long p1, long id_org, int p3, System.DateTime perDate);
		System.Data.DataTable GetKvtPersonification(long cardcode);
		long GetLastYrl(object currentFirm, int p2, System.DateTime perDate, long p4, System.DateTime crt_date);
		int GetMaxRECNO(int p1, long cardCode);
		/// <summary>
		/// A group's MAIN and TAB1 tables go in two separate calls. Because the parameter is
		/// object, passing the wrong table type is not caught at compile time.
		/// </summary>
		void UpdateFP0405B01_MAIN(object fP0405B01_MAINTable);
		void UpdateFP0405B01_TAB1(object fP0405B01_TAB1DataTable);
		void UpdateFP0406B01_MAIN(object fP0406B01_MAINTable);
		void UpdateFP0406B01_TAB1(object fP0406B01_TAB1DataTable);
		void UpdateFP0407B01_MAIN(object fP0407B01_MAINTable);
		void UpdateFP0407B01_TAB1(object fP0407B01_TAB1DataTable);
		void UpdateFP0408B01_MAIN(object fP0408B01_MAINTable);
		void UpdateFP0408B01_TAB1(object fP0408B01_TAB1DataTable);
		void UpdateFP0409B01_MAIN(object fP0409B01_MAINTable);
		void UpdateFP0409B01_TAB1(object fP0409B01_TAB1DataTable);
		void UpdateFP0410B01_MAIN(object fP0410B01_MAINTable);
		void UpdateFP0410B01_TAB1(object fP0410B01_TAB1DataTable);
		void UpdateShortCutForPerson(long yrlCardCode, bool autoCalcTab1);
		void UpdateSysFields(long cardcode, object currentFirm);
		/// <summary>
		/// The Tab05 to Tab10 updates take DataTable, so the compiler checks that a table is
		/// passed, though not which one.
		/// </summary>
		void UpdateTab05_MAIN(System.Data.DataTable mAIN);
		void UpdateTab05_TAB1(System.Data.DataTable tAB1);
		void UpdateTab06_MAIN(System.Data.DataTable newMAINRows);
		void UpdateTab06_TAB1(System.Data.DataTable newTAB1Rows);
		void UpdateTab07_MAIN(System.Data.DataTable dt_to_update);
		void UpdateTab07_TAB1(System.Data.DataTable dt_to_update);
		void UpdateTab08_MAIN(System.Data.DataTable changesMAIN);
		void UpdateTab08_TAB1(System.Data.DataTable changesTAB1);
		void UpdateTab09_MAIN(System.Data.DataTable changesTable);
		void UpdateTab09_TAB1(System.Data.DataTable changesTable);
		void UpdateTab10_MAIN(System.Data.DataTable dt_main);
		void UpdateTab10_TAB1(System.Data.DataTable dt_tab1);
		/// <summary>
		/// The firm comes in as long id_org here, while GetLastYrl takes it as object currentFirm,
		/// so a caller holding one form must convert it for the other.
		/// </summary>
		System.Data.DataTable FormatingDocTreeNodes(long id_org, int perType, System.DateTime perDate, long cardcode);
	}
}
