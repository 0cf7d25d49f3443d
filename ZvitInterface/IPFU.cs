/*
 * Declares the service contract for the FFPEN5, FFPEN6, FINDANI, FSPP and Fyr_Roz tables. It
 * covers reads by card code or by firm, period type and period date, PN reads and updates, and
 * whole-table updates. Card codes are long in some methods and int in others, and most Update
 * methods take their table as object, so the compiler checks neither the width of a code nor the
 * table type.
 */
using System;

namespace ZvitInterface
{
	public interface IPFU
	{
		void DeleteFFPEN5_mainByCardCode(long p1);
		void DeleteFFPEN5_tab1ByCardCode(long p1);
		void DeleteFFPEN6_mainByCardCode(long cardCode);
		void DeleteFindaniByCardCode(long cardCode);
		void DeleteFspp_mainByCardCode(long p1);
		void DeleteFspp_tab1ByCardCode(long p1);
		void DeleteFyr_Roz_Main(long cc);
		/// <summary>
		/// (firm as object, period type, date, pn) recurs in this order in GetFPEN5_TAB1,
		/// GetFSPP_MAIN, UpdateFINDANIWhenRemovePN and UpdateFPEN6_MAIN. The ByPN reads put the
		/// period type first and the firm third, and GetFPEN6_MAINByPN takes the firm as long.
		/// </summary>
		void DeleteYrlDoc(object currentFirm, int currentPerType, System.DateTime p3, int pn);
		System.Data.DataTable ExportTELDANEX(int currentPeriodType, System.DateTime p2, object currentFirm, string sFormDate);
		System.Data.DataTable FindBSVQuery(int formCode, System.DateTime rep_date, long docCode);
		System.Data.DataTable FindFSPPQuery(int formCode, System.DateTime rep_date, long docCode, string aStr3, string aStr4, string aStr2, string aspp, System.DateTime p8, System.DateTime p9);
		System.Data.DataTable FindIndQuery(int formCode, System.DateTime rep_date, long docCode, string pInn, string kEKV, string kPLG);
		System.Data.DataTable GETFSSPP_MAINByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg);
		ZvitData.PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode);
		System.Data.DataTable GetFFPEN5_TAB1PNIsNull(int perType, System.DateTime currentPeriod, object currentFirm);
		ZvitData.PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long docCd);
		/// <summary>
		/// GetFFPEN6_MAINByCode takes a long but this takes an int, so a long code must be cast and
		/// must fit in int range.
		/// </summary>
		ZvitData.PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(int docCd);
		System.Data.DataTable GetFFPEN6_TAB1PNIsNull(int perType, System.DateTime currentPeriod, object currentFirm);
		ZvitData.PFUDS.FINDANIDataTable GetFINDANIByCardCode(long tmpMainCode);
		System.Data.DataTable GetFINDANIByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg);
		System.Data.DataTable GetFINDANIPNIsNotNull(int perType, System.DateTime currentPeriod, object currentFirm);
		System.Data.DataTable GetFPEN5_TAB1(object currentFirm, int currentPerType, System.DateTime p3, int pn);
		System.Data.DataTable GetFPEN5_TAB1ByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg);
		System.Data.DataTable GetFSPP_MAIN(object currentFirm, int currentPerType, System.DateTime p3, int pn);
		System.Data.DataTable GetFSPP_MAINByCardCode(long x);
		System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYear(object currentFirm, int yyyy);
		System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(object currentFirm, int currentYear);
		System.Data.DataTable GetFSPP_SRCByType(long currentFirm, int repPerYear, System.Collections.Generic.List<int> p3);
		ZvitData.PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sPPCode);
		System.Data.DataTable GetFyr_Roz_MainPack(long pfucode, int currentPeriodType, System.DateTime currentPeriod);
		/// <summary>
		/// Takes a file name, while the IMonthPers method of the same name takes a long card code;
		/// both return DataTable.
		/// </summary>
		System.Data.DataTable GetKvtPersonification(string filename);
		int GetMaxPNFSPP(int perType, object currentFirm);
		int GetMaxPNFromFFPEN5(int perType, object currentFirm);
		int GetMaxPNFromFFPEN6(int perType, object currentFirm);
		int GetMaxPNFromFINDANI(int perType, object currentFirm);
		System.Data.DataTable GetResultByPerson(int currentPerType, System.DateTime p2, object currentFirm, int month);
		System.Data.DataTable GetResultByYear(int currentPerType, object currentFirm, int currentYear);
		void UpdateFFPEN5PNByCode(int necw_ipn24, long p2);
		void UpdateFFPEN5_MAIN(object dtMain);
		void UpdateFFPEN5_TAB1(object f51);
		void UpdateFFPEN6(object pFEN6MainDt, object pFEN6Tab1Dt);
		void UpdateFFPEN6MAINPNByCode(int necw_27, long cc);
		void UpdateFFPEN6_MAIN(object dtMain);
		void UpdateFFPEN6_TAB1(object p1);
		void UpdateFINDANI(object mainDt);
		void UpdateFINDANIPNByCode(int necw_indani, long p2);
		void UpdateFINDANIWhenRemovePN(object currentFirm, int currentPerType, System.DateTime p3, int pn);
		void UpdateFPEN6_MAIN(object currentFirm, int currentPerType, System.DateTime p3, int pn);
		void UpdateFSPP(object mainDt, object mainDtT1);
		void UpdateFSPPPNNULL(long orgid, int currentPeriodType, System.DateTime perDate, int currentYear);
		void UpdateFSPP_MAIN(object fm);
		/// <summary>
		/// One of two overloads. This one takes a typed FSPP_SRCDataTable. The other takes an org
		/// id, with currentPeriodType defaulting to 0 and perDate to default(DateTime), which is
		/// DateTime.MinValue.
		/// </summary>
		void UpdateFSPP_SRC(ZvitData.PFUDS.FSPP_SRCDataTable dt);
		void UpdateFSPP_SRC(long orgid, int currentPeriodType = default, System.DateTime perDate = default);
		void UpdateFSPP_SRCPNNull(int pn, int currentYear, object currentFirm);
		void UpdateFSPP_TAB1(object f1);
		/// <summary>
		/// Both arguments are int, reg_Num then docCd, while the other PN updates take an int value
		/// followed by a long code.
		/// </summary>
		void UpdateFSSP_MAINPNByCode(int reg_Num, int docCd);
		void UpdateFSSP_SRCPNByCode(int necw_spp, long p2);
		void UpdateFyr_Roz_Main(object fm);
		void UpdatePackageFileNamebyFormdate(string sFormDate, string zipfile);
		void UpdatePackageFileSizeByCardcode(int cardCode, long p2);
		void UpdatePersonification(object currentFirm, object text, object p3, object p4, string tIN, string old_tin, System.DateTime dateBeggin, System.DateTime dateEnd);
		System.Data.DataTable GetFPEN6_MAINByPN(int currentPeriodType, System.DateTime currentPeriod, long currentFirm, int num_Reg);
		System.Data.DataTable GetFyr_Roz_MainSubPack(long pfucode, int currentPeriodType, System.DateTime currentPeriod, string formDate);
		System.Data.DataTable GetFyr_Roz_MainSubSubPack(long pfucode, int currentPeriodType, System.DateTime currentPeriod, int num_Reg, int iDFORM);
		System.Data.DataTable GetFINDANI(long currentFirm, int currentPerType, System.DateTime perDate);
		System.Data.DataTable GetPersonsWSPFU(long currentFirm, int currentPerType, System.DateTime perDate);
		System.Data.DataTable GetFSPP_SRC(long currentFirm, int currentYear);
		System.Data.DataTable GetFFPEN6_TAB1(long currentFirm, int currentPerType, int bsvType, System.DateTime perDate);
	}
}
