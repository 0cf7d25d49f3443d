/*
 * Contribution reports and their tables. It consolidates the cards of a firm or a corporation and
 * fills or copies documents for a period. It builds tree nodes, reads and deletes MAIN and TAB1
 * rows, and sorts TAB6. It also recalculates TAB1, TAB2 and TAB3 into a VisualDocument.
 */
using System;

namespace ZvitInterface
{
	public interface IContribution
	{
		/// <summary>
		/// Takes the main cards as a list of card codes; the corporate variant takes a
		/// ConsolidationProperty instead.
		/// </summary>
		void ConsolidateContribution(System.Collections.Generic.List<long> mainCards);
		void ConsolidateContributionForCorp(ZvitInterface.ConsolidationProperty cp);
		void DeleteMAINByCardCode(long card_code, int formCode);
		void DeleteTab1ByCardCode(long fCardCode, int formCode);
		void FillNewBSVDoc(long activeCardCode, long currOrgCode, System.DateTime perDate, System.DateTime p4, bool p5);
		System.Data.DataTable FormatingDocTreeNodes(long firm_code, int p2, System.DateTime perDate, long cardCode, bool flag, int formCode, long p7);
		long GetCardCodeByFormAndIDParent(int form6_4, object iDPARENT);
		System.Data.DataTable GetDocByFormCode(long firm_code, int p2, System.DateTime perDate, object isCurrFirmJur);
		System.Data.DataTable GetKvtPersonification(long cardCode);
		long GetLastE05Yrl(object currentFirm, int p2, System.DateTime perDate, int formcode, int fORMCODE, int p6, System.DateTime lastPerDate);
		System.Data.DataTable GetTableSchema(string p1);
		void RefreshForm_Type(int formCode, long activeCardCode);
		void SortTAB6(long shortCut);
		void UpdateCopiedESVDocs(object fCardCode, object cHARCODE, object pERDATE, System.DateTime prevPerDate, object isCurrFirmJur, object currentFirm);
		/// <summary>
		/// Takes one autoCalc flag and one recal flag for each of TAB1, TAB2 and TAB3.
		/// </summary>
		void UpdateShortCutForPerson(long activeDocCardCode, bool autoCalcTab1, bool autoCalcTab2, bool autoCalcTab3, object currentFirm, bool recalTab1, bool recalTab2, bool recalTab3);
		System.Data.DataTable UpdateTable(long fCardCode, System.Data.DataTable tablechx, string tABName_FJ0510106_TAB1, bool p4);
		/// <summary>
		/// Each Recalc method takes a table code, the period date and a VisualDocument and returns
		/// a VisualDocument; TAB1 also takes the firm, and TAB2 the form code.
		/// </summary>
		MELVILIA.Document.VisualDocument RecalcTAB1Document(long tab6_4_code, long currentFirm, System.DateTime perDate, MELVILIA.Document.VisualDocument visualDoc);
		MELVILIA.Document.VisualDocument RecalcTAB2Document(long tab8_4_code, System.DateTime perDate, long formCode, MELVILIA.Document.VisualDocument visualDoc);
		MELVILIA.Document.VisualDocument RecalcTAB3Document(long tab9_4_code, System.DateTime perDate, MELVILIA.Document.VisualDocument visualDoc);
	}
}
