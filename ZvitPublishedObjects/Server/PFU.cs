using System;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The pension fund's personification data (the TELDANEX documents' tables), published for IPFU over the data layer's
	/// IPFUData of the database that global.xml names: a person's new names, tax number and dates written into the
	/// firm's personification rows (FINDANI, FFPEN6_TAB1, FFPEN5_TAB1) from the persons' card (PersonEdit's "refresh");
	/// the annual personification's register (UCPersonification) reads its tabs, packets and results.
	/// The members no job of the main window reaches yet throw NotImplementedException.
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
		public void DeleteFFPEN6_mainByCardCode(long cardCode) { throw new NotImplementedException(); }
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
		public void DeleteYrlDoc(object currentFirm, int currentPerType, System.DateTime p3, int pn) { throw new NotImplementedException(); }
		public System.Data.DataTable ExportTELDANEX(int currentPeriodType, System.DateTime p2, object currentFirm, string sFormDate) { throw new NotImplementedException(); }
		public System.Data.DataTable FindBSVQuery(int formCode, System.DateTime rep_date, long docCode) { throw new NotImplementedException(); }
		public System.Data.DataTable FindFSPPQuery(int formCode, System.DateTime rep_date, long docCode, string aStr3, string aStr4, string aStr2, string aspp, System.DateTime p8, System.DateTime p9) { throw new NotImplementedException(); }
		public System.Data.DataTable FindIndQuery(int formCode, System.DateTime rep_date, long docCode, string pInn, string kEKV, string kPLG) { throw new NotImplementedException(); }
		public System.Data.DataTable GETFSSPP_MAINByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg) { throw new NotImplementedException(); }
		public ZvitData.PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFFPEN5_TAB1PNIsNull(int perType, System.DateTime currentPeriod, object currentFirm) { throw new NotImplementedException(); }
		public ZvitData.PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long docCd) { throw new NotImplementedException(); }
		public ZvitData.PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(int docCd) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFFPEN6_TAB1PNIsNull(int perType, System.DateTime currentPeriod, object currentFirm) { throw new NotImplementedException(); }
		public ZvitData.PFUDS.FINDANIDataTable GetFINDANIByCardCode(long tmpMainCode) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFINDANIByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFINDANIPNIsNotNull(int perType, System.DateTime currentPeriod, object currentFirm) { throw new NotImplementedException(); }
		/// <summary>The firm's PFU form 5 rows of the packet (pn) of the period.</summary>
		public System.Data.DataTable GetFPEN5_TAB1(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFPEN5_TAB1(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		public System.Data.DataTable GetFPEN5_TAB1ByPN(int currentPeriodType, System.DateTime currentPeriod, object currentFirm, int num_Reg) { throw new NotImplementedException(); }
		/// <summary>The firm's FSPP documents of the packet (pn) of the period.</summary>
		public System.Data.DataTable GetFSPP_MAIN(object currentFirm, int currentPerType, System.DateTime p3, int pn)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_MAIN(Convert.ToInt64(currentFirm), currentPerType, p3, pn);
		}
		public System.Data.DataTable GetFSPP_MAINByCardCode(long x) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYear(object currentFirm, int yyyy) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(object currentFirm, int currentYear) { throw new NotImplementedException(); }
		/// <summary>The year's sources of the savings part of the types asked (FSPP_SRC), which the pickers of a form 6's line offer.</summary>
		public System.Data.DataTable GetFSPP_SRCByType(long currentFirm, int repPerYear, System.Collections.Generic.List<int> p3)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				return data.GetFSPP_SRCByType(currentFirm, repPerYear, p3);
		}
		public ZvitData.PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sPPCode) { throw new NotImplementedException(); }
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
		public void UpdateFFPEN5PNByCode(int necw_ipn24, long p2) { throw new NotImplementedException(); }
		public void UpdateFFPEN5_MAIN(object dtMain) { throw new NotImplementedException(); }
		public void UpdateFFPEN5_TAB1(object f51) { throw new NotImplementedException(); }
		public void UpdateFFPEN6(object pFEN6MainDt, object pFEN6Tab1Dt) { throw new NotImplementedException(); }
		public void UpdateFFPEN6MAINPNByCode(int necw_27, long cc) { throw new NotImplementedException(); }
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
		public void UpdateFINDANI(object mainDt) { throw new NotImplementedException(); }
		public void UpdateFINDANIPNByCode(int necw_indani, long p2) { throw new NotImplementedException(); }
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
		public void UpdateFSPP(object mainDt, object mainDtT1) { throw new NotImplementedException(); }
		public void UpdateFSPPPNNULL(long orgid, int currentPeriodType, System.DateTime perDate, int currentYear) { throw new NotImplementedException(); }
		public void UpdateFSPP_MAIN(object fm) { throw new NotImplementedException(); }
		public void UpdateFSPP_SRC(ZvitData.PFUDS.FSPP_SRCDataTable dt) { throw new NotImplementedException(); }
		public void UpdateFSPP_SRC(long orgid, int currentPeriodType, System.DateTime perDate) { throw new NotImplementedException(); }
		/// <summary>The firm's FSPP sources of the year taken out of the deleted packet (pn).</summary>
		public void UpdateFSPP_SRCPNNull(int pn, int currentYear, object currentFirm)
		{
			using (IPFUData data = DataFactory.GetZInterface<IPFUData>())
				data.UpdateFSPP_SRCPNNull(pn, currentYear, Convert.ToInt64(currentFirm));
		}
		public void UpdateFSPP_TAB1(object f1) { throw new NotImplementedException(); }
		public void UpdateFSSP_MAINPNByCode(int reg_Num, int docCd) { throw new NotImplementedException(); }
		public void UpdateFSSP_SRCPNByCode(int necw_spp, long p2) { throw new NotImplementedException(); }
		public void UpdateFyr_Roz_Main(object fm) { throw new NotImplementedException(); }
		public void UpdatePackageFileNamebyFormdate(string sFormDate, string zipfile) { throw new NotImplementedException(); }
		public void UpdatePackageFileSizeByCardcode(int cardCode, long p2) { throw new NotImplementedException(); }
		public System.Data.DataTable GetFPEN6_MAINByPN(int currentPeriodType, System.DateTime currentPeriod, long currentFirm, int num_Reg) { throw new NotImplementedException(); }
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
