/*
 * Declares disposable data access for the PFUDS tables FINDANI, FFPEN5, FFPEN6, FSPP, FSPP_SRC and
 * FYR_ROZ_MAIN. Most come as MAIN and TAB1 parts with separate get, update and delete calls.
 * UpdateFSPP and UpdateFFPEN6 take both parts at once. Many calls are keyed by a pachka number or
 * work on PN. ExportTELDANEX's formdate string is the key UpdatePackageFileNamebyFormdate uses to
 * find packages.
 */
using System;
using System.Collections.Generic;
using System.Data;

using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    public interface IPFUData : IDisposable 
    {
        /// <summary>
        /// Возвращает строку-результат индвидуального расчета
        /// </summary>
        PFUDS.FINDANI2DataTable GetFINDANI(long idOrg, int pertype, DateTime perdate);

        /// <summary>
        /// Обновляет информацию по таблице индивидуальных расчетов
        /// </summary>
        void UpdateFINDANI(PFUDS.FINDANIDataTable dt);

        /// <summary>
        /// Получить главную таблицу детских пенсий
        /// </summary>
        PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAIN();

        /// <summary>
        /// Получить главную таблицу по распределению пенсий (баланс)
        /// </summary>
        PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAIN();

        /// <summary>
        /// This parameterless form returns the typed table. The overload taking organisation,
        /// period and pachka further down returns a plain DataTable.
        /// </summary>
        PFUDS.FSPP_MAINDataTable GetFSPP_MAIN();
        
        /// <summary>
        /// Получает таблицу расчетов по детским пенсиям
        /// </summary>
        PFUDS.FFPEN5_TAB1DataTable GetFFPEN5_TAB1();

        /// <summary>
        /// Unlike GetFFPEN5_TAB1, this one needs the organisation, period and a bsvtype.
        /// </summary>
        PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1(long idORG, int pertype, int bsvtype,DateTime perdate);

        /// <summary>
        /// Takes a long card code. GetFSPP_TAB1ByCardCode further down takes an int sppCode
        /// instead.
        /// </summary>
        PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1(long cardcode);

        /// <summary>
        /// Each update takes the typed PFUDS table of one part. UpdateFSPP and UpdateFFPEN6 below
        /// take the MAIN and TAB1 tables together.
        /// </summary>
        void UpdateFFPEN5_MAIN(PFUDS.FFPEN5_MAINDataTable dt);

        void UpdateFFPEN6_MAIN(PFUDS.FFPEN6_MAINDataTable dt);

        void UpdateFSPP_MAIN(PFUDS.FSPP_MAINDataTable dt);

        void UpdateFFPEN5_TAB1(PFUDS.FFPEN5_TAB1DataTable dt);

        void UpdateFFPEN6_TAB1(PFUDS.FFPEN6_TAB1DataTable dt);

        void UpdateFSPP_TAB1(PFUDS.FSPP_TAB1DataTable dt);

        /// <summary>
        /// Besides form, period and organisation, rows are matched by the strings kpuinn, ktsz and
        /// kplg1.
        /// </summary>
        DataTable FindIndQuery(int form, DateTime perdate, long idorg, string kpuinn, string ktsz, string kplg1);

        DataTable GetFSPP_SRCByIDOrgAndRepYear(long idorg, int repyear);

        void UpdateFSPP(PFUDS.FSPP_MAINDataTable mainTable, PFUDS.FSPP_TAB1DataTable tab1Table);
        
        void UpdateFFPEN6(PFUDS.FFPEN6_MAINDataTable mainTable, PFUDS.FFPEN6_TAB1DataTable tab1Table);
        
        DataTable FindBSVQuery(int form, DateTime perdate, long idorg);

        PFUDS.FFPEN6_MAINDataTable GetFFPEN6_MAINByCode(long cardcode);
       
        PFUDS.FFPEN6_TAB1DataTable GetFFPEN6_TAB1ByCode(long cardcode);

        /// <summary>
        /// Получить результат индивидуального расчета по коду
        /// </summary>
        PFUDS.FINDANIDataTable GetFINDANIByCardCode(long cardCode);

        /// <summary>
        /// Получить данные, относящиеся к документу накопительной части
        /// </summary>
        PFUDS.FSPP_TAB1DataTable GetFSPP_TAB1ByCardCode(int sppCode);

        DataTable GetFSPP_MAINByCardCode(long cardCode);

        /// <summary>
        /// The a2 to a5 arguments are strings, while a6 and a7 are dates.
        /// </summary>
        DataTable FindFSPPQuery(int formCode, DateTime perDate, long idORG, string a2, string a3, string a4, string a5, DateTime a6, DateTime a7);

        /// <summary>
        /// The maximum PN lookups take only the period type and the organisation, with no period
        /// date.
        /// </summary>
        int GetMaxPNFSPP(int pertype, long idorg);

        int GetMaxPNFromFFPEN6(int pertype, long idorg);

        int GetMaxPNFromFFPEN5(int pertype, long idorg);

        int GetMaxPNFromFINDANI(int pertype, long idorg);

        void UpdateFyr_Roz_Main(PFUDS.FYR_ROZ_MAINDataTable dt);

        PFUDS.FYR_ROZ_MAINDataTable GetFyr_Roz_Main();

        DataTable GetFSPP_SRCByIDOrgAndRepYearAndPNIsNull(long idorg, int repyear);

        /// <summary>
        /// Spelled FSSP here and in UpdateFSSP_MAINPNByCode, while the other names use FSPP.
        /// </summary>
        void UpdateFSSP_SRCPNByCode(int pachka, long code);

        void UpdateFINDANIPNByCode(int pachka, long cardcode);

        DataTable GetFINDANIPNIsNotNull(int pertype, DateTime perDate, long idorg);

        void UpdateFFPEN5PNByCode(int pachka, long code);

        DataTable GetFFPEN5_TAB1PNIsNull(int pertype, DateTime perDate, long idorg);

        void UpdateFFPEN6MAINPNByCode(int pachka, long code);

        DataTable GetFFPEN6_TAB1PNIsNull(int pertype, DateTime perDate, long idorg);

        /// <summary>
        /// formdate is a string. UpdatePackageFileNamebyFormdate finds packages by that same value,
        /// so it must be passed unchanged.
        /// </summary>
        DataTable ExportTELDANEX(int pertype, DateTime perDate, long idorg, string formdate);

        DataTable GETFSSPP_MAINByPN(int pertype, DateTime perDate, long idorg, int pn);

        DataTable GetFINDANIByPN(int pertype, DateTime perDate, long idorg, int pn);

        DataTable GetFPEN5_TAB1ByPN(int pertype, DateTime perDate, long idorg, int pn);

        DataTable GetFPEN6_MAINByPN(int pertype, DateTime perDate, long idorg, int pn);

        /// <summary>
        /// The document is identified by an int docCd, while most codes here are long.
        /// </summary>
        void UpdateFSSP_MAINPNByCode(int pachka, int docCd);

        PFUDS.PHYSPERSDataTable GetPersonsWSPFU(long idorg, int pertype, DateTime perdate);
        /// <summary>
        /// Three levels of Fyr_Roz reads: by period, then also by pformdate, then by pachka and
        /// form.
        /// </summary>
        DataTable GetFyr_Roz_MainPack(long idorg, int pertype, DateTime perdate);

        DataTable GetFyr_Roz_MainSubPack(long idorg, int pertype, DateTime perdate, string pformdate);

        DataTable GetFyr_Roz_MainSubSubPack(long idorg, int pertype, DateTime perdate, int pachka, int form);

        void UpdateFSPP_SRCPNNull(int pachka, int repyear, long idorg);

        /// <summary>
        /// Overload of UpdateFSPP_SRC. The other form takes a typed FSPP_SRC table instead of an
        /// organisation and a period.
        /// </summary>
        void UpdateFSPP_SRC(long idorg, int pertype, DateTime perdate);

        void UpdateFSPPPNNULL(long idorg, int pertype, DateTime perdate, int repyear);

        void DeleteFspp_mainByCardCode(long cardcode);

        void DeleteFspp_tab1ByCardCode(long cardcode);

        DataTable GetFSPP_MAIN(long idorg, int pertype, DateTime perdate, int pachka);

        void UpdateFPEN6_MAIN(long idorg, int pertype, DateTime perdate, int pachka);

        void UpdateFINDANIWhenRemovePN(long idorg, int pertype, DateTime perdate, int pachka);

        DataTable GetFPEN5_TAB1(long idorg, int pertype, DateTime perdate, int pachka);

        void DeleteFFPEN5_mainByCardCode(long cardcode);

        void DeleteFFPEN5_tab1ByCardCode(long cardcode);

        /// <summary>
        /// Takes both inn and old_inn, along with a dBeg to dEnd date range, for one organisation.
        /// </summary>
        void UpdatePersonification(long idorg, string fam, string imj, string otc, string inn, string old_inn, System.DateTime dBeg, System.DateTime dEnd);

        void DeleteFyr_Roz_Main(long cardcode);

        void DeleteFindaniByCardCode(long cardcode);

        PFUDS.FSPP_SRCDataTable GetFSPP_SRC(long idOrg, int repyear);

        /// <summary>
        /// Filters the FSPP_SRC rows by a list of int types.
        /// </summary>
        DataTable GetFSPP_SRCByType(long idOrg, int repyear, List<int> types);

        void UpdateFSPP_SRC(PFUDS.FSPP_SRCDataTable dt);

        DataTable GetResultByYear(int pertype, long idorg, int year);

        DataTable GetResultByPerson(int pertype, DateTime perdate, long idorg, int month);

        PFUDS.FFPEN5_MAINDataTable GetFFPEN5_MAINByCardcode(long cardcode);

        void DeleteYrlDoc(long idorg, int pertype, DateTime perdate, int pachka);

        void UpdatePackageFileSizeByCardcode(long cardcode, long size);

        /// <summary>
        /// Packages are found by formdate, the same value given to ExportTELDANEX.
        /// </summary>
        void UpdatePackageFileNamebyFormdate(string formdate, string filename);

        /// <summary>
        /// Looks up by file name, whereas IMonthPersData.GetKvtPersonification takes a card code.
        /// </summary>
        DataTable GetKvtPersonification(string filename);

        void DeleteFFPEN6_mainByCardCode(long cardcode);
    }
}
