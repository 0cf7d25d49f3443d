using System;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The pension fund's personification data (the TELDANEX documents' tables), published for IPFU over the data layer's
	/// IPFUData of the database that global.xml names: a person's new names, tax number and dates written into the
	/// firm's personification rows (FINDANI, FFPEN6_TAB1, FFPEN5_TAB1) from the persons' card (PersonEdit's "refresh");
	/// the annual personification's register (UCPersonification) reads its tabs, packets and results, writes its records,
	/// imports, forms and exports its packets and deletes their documents, each through the data layer's method of its name.
	/// </summary>
	public class PFU : MarshalByRefObject, IPFU
	{
		public void UpdatePersonification(object currentFirm, object text, object p3, object p4, string tIN, string old_tin, DateTime dateBeggin, DateTime dateEnd)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdatePersonification(Convert.ToInt64(currentFirm), Convert.ToString(text), Convert.ToString(p3), Convert.ToString(p4), tIN, old_tin, dateBeggin, dateEnd);
		}

		/// <summary>The card's FFPEN5_MAIN rows (a packet's PFU form 5 documents, before the register deletes the card).</summary>
		public void DeleteFFPEN5_mainByCardCode(long p1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFFPEN5_mainByCardCode(p1);
		}
		/// <summary>The card's FFPEN5_TAB1 rows.</summary>
		public void DeleteFFPEN5_tab1ByCardCode(long p1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFFPEN5_tab1ByCardCode(p1);
		}
		public void DeleteFFPEN6_mainByCardCode(long cardCode)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFFPEN6_mainByCardCode(cardCode);
		}
		/// <summary>The individual data's rows (FINDANI) of the card, before the register deletes the card.</summary>
		public void DeleteFindaniByCardCode(long cardCode)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFindaniByCardCode(cardCode);
		}
		/// <summary>The card's FSPP_MAIN rows (a packet's FSPP documents, before the register deletes the card).</summary>
		public void DeleteFspp_mainByCardCode(long p1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFspp_mainByCardCode(p1);
		}
		/// <summary>The card's FSPP_TAB1 rows.</summary>
		public void DeleteFspp_tab1ByCardCode(long p1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFspp_tab1ByCardCode(p1);
		}
		/// <summary>The packet's description rows (FYR_ROZ_MAIN of its card), before the register deletes the card.</summary>
		public void DeleteFyr_Roz_Main(long cc)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteFyr_Roz_Main(cc);
		}
		public void DeleteYrlDoc(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.DeleteYrlDoc(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		public System.Data.DataTable ExportTELDANEX(int currentPeriodType, System.DateTime p2, object currentFirm, string sFormDate)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.ExportTELDANEX(currentPeriodType, p2, Convert.ToInt64(currentFirm), sFormDate);
		}
		public System.Data.DataTable FindBSVQuery(int formCode, System.DateTime rep_date, long docCode)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.FindBSVQuery(formCode, rep_date, docCode);
		}
		public System.Data.DataTable FindFSPPQuery(int formCode, System.DateTime rep_date, long docCode, string aStr3, string aStr4, string aStr2, string aspp, System.DateTime p8, System.DateTime p9)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.FindFSPPQuery(formCode, rep_date, docCode, aStr3, aStr4, aStr2, aspp, p8, p9);
		}
		public System.Data.DataTable FindIndQuery(int formCode, System.DateTime rep_date, long docCode, string pInn, string kEKV, string kPLG)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.FindIndQuery(formCode, rep_date, docCode, pInn, kEKV, kPLG);
		}
		public System.Data.DataTable GETFSSPP_MAINByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GETFSSPP_MAINByPN(currentPeriodType, currentPeriod, Convert.ToInt64(currentFirm), num_Reg);
		}
		public ZvitData.PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFFPEN5_MAINByCardcode(cardcode);
		}
		public System.Data.DataTable GetFFPEN5_TAB1PNIsNull(int perType, System.DateTime currentPeriod, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFFPEN5_TAB1PNIsNull(perType, currentPeriod, Convert.ToInt64(currentFirm));
		}
		public ZvitData.PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long docCd)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFFPEN6_MAINByCode(docCd);
		}
		public ZvitData.PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(int docCd)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFFPEN6_TAB1ByCode(docCd);
		}
		public System.Data.DataTable GetFFPEN6_TAB1PNIsNull(int perType, System.DateTime currentPeriod, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFFPEN6_TAB1PNIsNull(perType, currentPeriod, Convert.ToInt64(currentFirm));
		}
		public ZvitData.PFUDS.FINDANIDataTable GetFINDANIByCardCode(long tmpMainCode)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFINDANIByCardCode(tmpMainCode);
		}
		public System.Data.DataTable GetFINDANIByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFINDANIByPN(currentPeriodType, currentPeriod, Convert.ToInt64(currentFirm), num_Reg);
		}
		public System.Data.DataTable GetFINDANIPNIsNotNull(int perType, System.DateTime currentPeriod, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFINDANIPNIsNotNull(perType, currentPeriod, Convert.ToInt64(currentFirm));
		}
		/// <summary>The firm's PFU form 5 rows of the packet (pn) of the period.</summary>
		public System.Data.DataTable GetFPEN5_TAB1(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFPEN5_TAB1(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		public System.Data.DataTable GetFPEN5_TAB1ByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFPEN5_TAB1ByPN(currentPeriodType, currentPeriod, Convert.ToInt64(currentFirm), num_Reg);
		}
		/// <summary>The firm's FSPP documents of the packet (pn) of the period.</summary>
		public System.Data.DataTable GetFSPP_MAIN(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_MAIN(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		public System.Data.DataTable GetFSPP_MAINByCardCode(long x)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_MAINByCardCode(x);
		}
		public System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYear(object currentFirm, int yyyy)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_SRCByIDOrgAndRepYear(Convert.ToInt64(currentFirm), yyyy);
		}
		public System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(object currentFirm, int currentYear)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(Convert.ToInt64(currentFirm), currentYear);
		}
		/// <summary>The year's sources of the savings part of the types asked (FSPP_SRC), which the pickers of a form 6's line offer.</summary>
		public System.Data.DataTable GetFSPP_SRCByType(long currentFirm, int repPerYear, System.Collections.Generic.List<int> p3)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_SRCByType(currentFirm, repPerYear, p3);
		}
		public ZvitData.PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sPPCode)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_TAB1ByCardCode(sPPCode);
		}
		/// <summary>The firm's packets of the period (FYR_ROZ_MAIN), as the register's packets' tab lists them.</summary>
		public System.Data.DataTable GetFyr_Roz_MainPack(long pfucode, int currentPeriodType, System.DateTime currentPeriod)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFyr_Roz_MainPack(pfucode, currentPeriodType, currentPeriod);
		}
		/// <summary>The receipts of the packet's file (its journal operations 6, 7, 8).</summary>
		public System.Data.DataTable GetKvtPersonification(string filename)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetKvtPersonification(filename);
		}
		/// <summary>The highest packet numbers the organisation's stored documents of the period type hold, by kind (the
		/// packet's next numbers follow them: Package).</summary>
		public int GetMaxPNFSPP(int perType, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetMaxPNFSPP(perType, Convert.ToInt64(currentFirm));
		}
		public int GetMaxPNFromFFPEN5(int perType, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetMaxPNFromFFPEN5(perType, Convert.ToInt64(currentFirm));
		}
		public int GetMaxPNFromFFPEN6(int perType, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetMaxPNFromFFPEN6(perType, Convert.ToInt64(currentFirm));
		}
		public int GetMaxPNFromFINDANI(int perType, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetMaxPNFromFINDANI(perType, Convert.ToInt64(currentFirm));
		}
		/// <summary>The results of the month by person, the register's results tab.</summary>
		public System.Data.DataTable GetResultByPerson(int currentPerType, System.DateTime p2, object currentFirm, int month)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetResultByPerson(currentPerType, p2, Convert.ToInt64(currentFirm), month);
		}
		/// <summary>The results of the year, the register's results tab.</summary>
		public System.Data.DataTable GetResultByYear(int currentPerType, object currentFirm, int currentYear)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetResultByYear(currentPerType, Convert.ToInt64(currentFirm), currentYear);
		}
		public void UpdateFFPEN5PNByCode(int necw_ipn24, long p2)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN5PNByCode(necw_ipn24, p2);
		}
		public void UpdateFFPEN5_MAIN(object dtMain)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN5_MAIN((ZvitData.PFUDS.FFPEN5_MAINDataTable)dtMain);
		}
		public void UpdateFFPEN5_TAB1(object f51)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN5_TAB1((ZvitData.PFUDS.FFPEN5_TAB1DataTable)f51);
		}
		public void UpdateFFPEN6(object pFEN6MainDt, object pFEN6Tab1Dt)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN6((ZvitData.PFUDS.FFPEN6_MAINDataTable)pFEN6MainDt, (ZvitData.PFUDS.FFPEN6_TAB1DataTable)pFEN6Tab1Dt);
		}
		public void UpdateFFPEN6MAINPNByCode(int necw_27, long cc)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN6MAINPNByCode(necw_27, cc);
		}
		/// <summary>Form 6's header (FFPEN6_MAIN) as Додати запис of the insurance records' tab writes it.</summary>
		public void UpdateFFPEN6_MAIN(object dtMain)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN6_MAIN((ZvitData.PFUDS.FFPEN6_MAINDataTable)dtMain);
		}
		/// <summary>Form 6's lines (FFPEN6_TAB1) as the insurance records' tab adds and edits them.</summary>
		public void UpdateFFPEN6_TAB1(object p1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFFPEN6_TAB1((ZvitData.PFUDS.FFPEN6_TAB1DataTable)p1);
		}
		public void UpdateFINDANI(object mainDt)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFINDANI((ZvitData.PFUDS.FINDANIDataTable)mainDt);
		}
		public void UpdateFINDANIPNByCode(int necw_indani, long p2)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFINDANIPNByCode(necw_indani, p2);
		}
		/// <summary>The firm's individual data of the deleted packet (pn) of the period taken out of it.</summary>
		public void UpdateFINDANIWhenRemovePN(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFINDANIWhenRemovePN(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		/// <summary>The firm's PFU form 6 documents of the deleted packet (pn) of the period taken out of it.</summary>
		public void UpdateFPEN6_MAIN(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFPEN6_MAIN(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		public void UpdateFSPP(object mainDt, object mainDtT1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP((ZvitData.PFUDS.FSPP_MAINDataTable)mainDt, (ZvitData.PFUDS.FSPP_TAB1DataTable)mainDtT1);
		}
		public void UpdateFSPPPNNULL(long orgid, int currentPeriodType, System.DateTime perDate, int currentYear)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPPPNNULL(orgid, currentPeriodType, perDate, currentYear);
		}
		public void UpdateFSPP_MAIN(object fm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP_MAIN((ZvitData.PFUDS.FSPP_MAINDataTable)fm);
		}
		public void UpdateFSPP_SRC(ZvitData.PFUDS.FSPP_SRCDataTable dt)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP_SRC(dt);
		}
		public void UpdateFSPP_SRC(long orgid, int currentPeriodType, System.DateTime perDate)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP_SRC(orgid, currentPeriodType, perDate);
		}
		/// <summary>The firm's FSPP sources of the year taken out of the deleted packet (pn).</summary>
		public void UpdateFSPP_SRCPNNull(int pn, int currentYear, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP_SRCPNNull(pn, currentYear, Convert.ToInt64(currentFirm));
		}
		public void UpdateFSPP_TAB1(object f1)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP_TAB1((ZvitData.PFUDS.FSPP_TAB1DataTable)f1);
		}
		public void UpdateFSSP_MAINPNByCode(int reg_Num, int docCd)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSSP_MAINPNByCode(reg_Num, docCd);
		}
		public void UpdateFSSP_SRCPNByCode(int necw_spp, long p2)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSSP_SRCPNByCode(necw_spp, p2);
		}
		public void UpdateFyr_Roz_Main(object fm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFyr_Roz_Main((ZvitData.PFUDS.FYR_ROZ_MAINDataTable)fm);
		}
		public void UpdatePackageFileNamebyFormdate(string sFormDate, string zipfile)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdatePackageFileNamebyFormdate(sFormDate, zipfile);
		}
		public void UpdatePackageFileSizeByCardcode(int cardCode, long p2)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdatePackageFileSizeByCardcode(cardCode, p2);
		}
		public System.Data.DataTable GetFPEN6_MAINByPN(int currentPeriodType, System.DateTime currentPeriod, long currentFirm, int num_Reg)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFPEN6_MAINByPN(currentPeriodType, currentPeriod, currentFirm, num_Reg);
		}
		/// <summary>The documents of the packet formed at formDate.</summary>
		public System.Data.DataTable GetFyr_Roz_MainSubPack(long pfucode, int currentPeriodType, System.DateTime currentPeriod, string formDate)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFyr_Roz_MainSubPack(pfucode, currentPeriodType, currentPeriod, formDate);
		}
		/// <summary>The packet's documents of one form.</summary>
		public System.Data.DataTable GetFyr_Roz_MainSubSubPack(long pfucode, int currentPeriodType, System.DateTime currentPeriod, int num_Reg, int iDFORM)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFyr_Roz_MainSubSubPack(pfucode, currentPeriodType, currentPeriod, num_Reg, iDFORM);
		}
		/// <summary>The firm's individual data (FINDANI) of the period, the register's first tab.</summary>
		public System.Data.DataTable GetFINDANI(long currentFirm, int currentPerType, System.DateTime perDate)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFINDANI(currentFirm, currentPerType, perDate);
		}
		/// <summary>The firm's persons of the period, the register's second tab.</summary>
		public System.Data.DataTable GetPersonsWSPFU(long currentFirm, int currentPerType, System.DateTime perDate)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetPersonsWSPFU(currentFirm, currentPerType, perDate);
		}
		/// <summary>The savings part's sources of the year (FSPP_SRC), the register's third tab.</summary>
		public System.Data.DataTable GetFSPP_SRC(long currentFirm, int currentYear)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_SRC(currentFirm, currentYear);
		}
		/// <summary>The lines of form 6 of the type (FFPEN6_TAB1 under its FFPEN6_MAIN), the register's fourth tab.</summary>
		public System.Data.DataTable GetFFPEN6_TAB1(long currentFirm, int currentPerType, int bsvType, System.DateTime perDate)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFFPEN6_TAB1(currentFirm, currentPerType, bsvType, perDate);
		}
	}
}
