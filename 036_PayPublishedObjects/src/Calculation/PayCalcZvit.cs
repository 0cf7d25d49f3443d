/*
 * Exposes report and form data builders as a MarshalByRefObject implementing IPayCalcZvit,
 * returning a DataTable or a list of DataTable. Every method creates a fresh CalcZvit, calls one
 * of its methods with its own arguments and returns the result directly. As a result, no CalcZvit
 * instance outlives a call and nothing is shared between calls. Several public names differ from
 * the CalcZvit method they reach. Two overloads fill in a fixed argument before delegating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PayInterface;
using PayInterface.Units;

namespace PayPublishedObjects.Calculation
{
    public class PayCalcZvit : MarshalByRefObject, IPayCalcZvit
    {
        public DataTable GetDSTableBody5(long firm, DateTime period)
        {
            // A new CalcZvit per call means any state it builds while filling a table is discarded
            // once the table is returned.
            var zvit = new CalcZvit();
            return zvit.GetDSTableBody5(firm, period);
        }

        public DataTable GetDSTableBody5_H(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            return zvit.GetDSTableBody5_H(firm, period);
        }

        public DataTable GetDSTableBody5_KV(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            return zvit.GetDSTableBody5_KV(firm, period);
        }

        public DataTable GetDSTableBodyEV6(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            // The public name is EV6 in upper case, while the CalcZvit method is spelled
            // GetDsTableBodyEv6.
            return zvit.GetDsTableBodyEv6(firm, period);
        }

        public DataTable GetDSTableBodyEV6_H(long firm, DateTime period, double coef)
        {
            var zvit = new CalcZvit();
            // The caller-supplied coef is forwarded as given.
            return zvit.GetDSTableBodyEV6_H(firm, period, coef);
        }

        public DataTable GetDSTableBodyEV6_H(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            // This overload supplies 0 for coef, so it returns exactly what the three-argument
            // overload returns when called with coef 0.
            return zvit.GetDSTableBodyEV6_H(firm, period, 0);
        }

        public DataTable GetDSTableBodyEV7(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            return zvit.GetDSTableBodyEV7(firm, period);
        }

        public DataTable GetDSTableBody8(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            return zvit.GetDSTableBody8(firm, period);
        }

        public DataTable GetDSTable1DF(long firm, DateTime period, List<int> Check, byte flag)
        {
            var zvit = new CalcZvit();
            // The 1DF table comes from FillForm2011. The Check list and flag byte are forwarded
            // without inspection, so null or empty lists reach CalcZvit unchanged.
            return zvit.FillForm2011(firm, period, Check, flag);
        }

        public DataTable GetDSTable4DF(long firm, DateTime period, List<int> Check, byte flag)
        {
            var zvit = new CalcZvit();
            // The 4DF table comes from FillForm4DF with the same Check and flag arguments as the
            // 1DF form.
            return zvit.FillForm4DF(firm, period, Check, flag);
        }

        public DataTable GetDSTable1PVm(long firm, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            // Monthly 1PV data comes from FillForm1PVmonth, which is the only 1PV variant that
            // receives a charcode.
            return zvit.FillForm1PVmonth(firm, period, charcode);
        }

        public DataTable GetDSTable1PVkv(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            // Quarterly 1PV data comes from FillForm1PVkvart and takes no charcode.
            return zvit.FillForm1PVkvart(firm, period);
        }

        public DataTable GetDSTableFSS(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormFSS(firm, period);
        }

        public DataTable GetDSTableAvgSalary(long firm, string ipn, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            // Unlike most methods here, this one also forwards an ipn string alongside firm and
            // period.
            return zvit.FillFormAvgSalary(firm, ipn, period, charcode);
        }

        public List<DataTable> GetDSTableFssTvp(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            // This overload passes string.Empty as charcode. It therefore matches calling the
            // three-argument FssTvp overload with an empty string.
            return zvit.FillFormFssTvp(firm, period, string.Empty);
        }

        public List<DataTable> GetDSTableFssTvp(long firm, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormFssTvp(firm, period, charcode);
        }

        public List<DataTable> GetDSTableFssTvp_02(long firm, DateTime period)
        {
            var zvit = new CalcZvit();
            // The _02 variant calls a separate builder that takes no charcode at all.
            return zvit.FillFormFssTvp_02(firm, period);
        }


        public DataTable GetDSTableProfit(long firm, string ipn, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormProfit(firm, ipn, period, charcode);
        }

        public DataTable GetDSTablePD010905(long firm, string ipn, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormPD010905(firm, ipn, period, charcode);
        }

        public DataTable GetDSTableF3001001(long firm, string ipn, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormF3001001(firm, ipn, period, charcode);
        }

        public DataTable GetDSTableKD000101(long firm, DateTime period, string charcode, long idpers)
        {
            var zvit = new CalcZvit();
            // This method and the KD000201 one below take idpers as long and pass it after
            // charcode.
            return zvit.FillFormKD000101(firm, period, charcode, idpers);
        }

        public DataTable GetDsTableKD000201(long firm, DateTime period, string charcode, long idpers)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormKD000201(firm, period, charcode, idpers);
        }

        public DataTable GetTableKD000201TAB6(long firm, DateTime period, long idpers)
        {
            var zvit = new CalcZvit();
            return zvit.GetTableKD000201TAB6(firm, period, idpers);
        }

        public DataTable GetTableKD000201TAB5(long firm, long idpers)
        {
            var zvit = new CalcZvit();
            // No period is passed, so this table depends only on firm and idpers.
            return zvit.GetTableKD000201TAB5(firm, idpers);
        }

        public DataTable GetDSTablePD011601(long firm, string ipn, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormPD011601(firm, ipn, period, charcode);
        }

        public DataTable GetDSTableFormNo3(long firm, string ipn, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormNo3(firm, ipn, period, charcode);
        }

        public DataTable GetDSTablePD012001(long firm, string ipn, DateTime period, string charcode, DateTime dtAdd)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormPD012001(firm, ipn, period, charcode, dtAdd);
        }

        public DataTable GetDSTablePD030304(long firm, string firmName, int codeVO)
        {
            var zvit = new CalcZvit();
            // No period is passed. The table is built from the firm id, a firm name string and an
            // integer codeVO.
            return zvit.FillFormPD030304(firm, firmName, codeVO);
        }

        public List<DataTable> GetTableC11001(long firm, DateTime period, string charcode)
        {
            var zvit = new CalcZvit();
            return zvit.FillFormC11001(firm, period, charcode);
        }

        public DataTable GetTableC11002(Dictionary<int, double> listVo)
        {
            var zvit = new CalcZvit();
            // Neither firm nor period is passed, so the table is built solely from the supplied
            // listVo dictionary.
            return zvit.FillFormC11002(listVo);
        }

        public DataTable GetTableKD000701TAB1(long firm)
        {
            var zvit = new CalcZvit();
            // This and the KD000801 method receive only the firm id.
            return zvit.GetTableKD000701TAB1(firm);
        }

        public DataTable GetTableKD000801TAB1(long firm)
        {
            var zvit = new CalcZvit();
            return zvit.GetTableKD000801TAB1(firm);
        }

        public DataTable GetTableKD000901Main(long firm, long idpers)
        {
            var zvit = new CalcZvit();
            return zvit.GetTableKD000901Main(firm, idpers);
        }

        public DataTable GetTablePD012402(long idpers, int codeDeducate, DateTime dtBeg, DateTime dtEnd)
        {
            var zvit = new CalcZvit();
            // No firm id is passed. The person id, an integer code and the dtBeg to dtEnd date
            // pair are forwarded in that order.
            return zvit.GetTablePD012402(idpers, codeDeducate, dtBeg, dtEnd);
        }

        /// <summary>
        /// Получить данные по персоне
        /// </summary>
        /// <param name="idpers"></param>
        /// <returns></returns>
        public DataTable GetPersInfoById(long idpers)
        {
            CalcZvit cz = new CalcZvit();
            // Only the person id is forwarded; no firm or period narrows the lookup here.
            return cz.GetPersInfoById(idpers);
        }

        /// <summary>
        /// Получить адрес по коду физлица
        /// </summary>
        /// <param name="idpers">код</param>
        /// <param name="addressType">тип адреса</param>
        /// <returns></returns>
        public DataTable GetPesonAddress(long idpers, int addressType)
        {
            CalcZvit cz = new CalcZvit();
            // Both idpers and addressType are forwarded unchanged, so which address kinds are
            // valid is decided by CalcZvit.
            return cz.GetPesonAddress(idpers, addressType);
        }
    }
}
