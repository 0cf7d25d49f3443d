/*
 * Appendix data by card code: a firm's documents of a form and period, their tree nodes, and the
 * MAIN and TAB1 tables, which can be saved or deleted.
 */
using System;

namespace ZvitInterface
{
	public interface IAppendix8
	{
		void DeleteMAINByCardCode(long cardCode, int formCode);
		void DeleteTab1ByCardCode(long cardCode, int p2);
		System.Data.DataTable FormatingDocTreeNodes(long idOrg, int p2, System.DateTime perDate, long crdCode);
		System.Data.DataTable GetDocByFormCode(int p1, long idOrg, int p3, System.DateTime perDate);
		System.Data.DataTable GetKvtPersonification(long crdCode);
		void UpdateShortCutForPerson(long yrlCardcode, object currentFirm);
		void UpdateTab1_MAIN(System.Data.DataTable dt);
		/// <summary>
		/// Returns a DataTable, while UpdateTab1_MAIN returns nothing.
		/// </summary>
		System.Data.DataTable UpdateTab1_TAB1(System.Data.DataTable dtTab1);
	}
}
