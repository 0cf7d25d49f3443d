/*
 * Declares the data sources for report forms. Most members return one DataTable built from a firm
 * and a period, while forms made of several tables return a list of them. Other members narrow the
 * data by a tax number, a character code or a person id, and a few take no period at all.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    public interface IPayCalcZvit
    {
        #region "Формы СЗВ"

        DataTable GetDSTableBody5(long firm, DateTime period);
        DataTable GetDSTableBody5_H(long firm, DateTime period);
        DataTable GetDSTableBody5_KV(long firm, DateTime period);
        DataTable GetDSTableBodyEV6(long firm, DateTime period);
        DataTable GetDSTableBodyEV6_H(long firm, DateTime period);
        /// <summary>
        /// Overload that adds a coefficient; the two-argument form takes none.
        /// </summary>
        DataTable GetDSTableBodyEV6_H(long firm, DateTime period, double coef);
        DataTable GetDSTableBodyEV7(long firm, DateTime period);
        DataTable GetDSTableBody8(long firm, DateTime period);

        /// <summary>
        /// Both of these sources take the same extra list of ints and a flag byte besides the firm
        /// and the period.
        /// </summary>
        DataTable GetDSTable1DF(long firm, DateTime period, List<int> Check, byte flag);
        DataTable GetDSTable4DF(long firm, DateTime period, List<int> Check, byte flag);

        #endregion

        #region "Форма ПВ-1"

        DataTable GetDSTable1PVm(long firm, DateTime period, string charcode);
        DataTable GetDSTable1PVkv(long firm, DateTime period);

        #endregion
        #region "Форма ФСС"

        DataTable GetDSTableFSS(long firm, DateTime period);
        DataTable GetDSTableAvgSalary(long firm, string ipn, DateTime period, string charcode);

        /// <summary>
        /// Returns several tables; the second overload adds a character code.
        /// </summary>
        List<DataTable> GetDSTableFssTvp(long firm, DateTime period);
        List<DataTable> GetDSTableFssTvp(long firm, DateTime period, string charcode);

        #endregion
        #region "Таблица проверки 1ДФ"

        List<DataTable> GetDSTableFssTvp_02(long firm, DateTime period);
        DataTable GetDSTableProfit(long firm, string ipn, DateTime period, string charcode);
        DataTable GetDSTablePD010905(long firm, string ipn, DateTime period, string charcode);
        DataTable GetDSTableF3001001(long firm, string ipn, DateTime period, string charcode);
        DataTable GetDSTablePD011601(long firm, string ipn, DateTime period, string charcode);
        DataTable GetDSTableFormNo3(long firm, string ipn, DateTime period, string charcode);
        /// <summary>
        /// The only member here that takes a second date besides the period.
        /// </summary>
        DataTable GetDSTablePD012001(long firm, string ipn, DateTime period, string charcode, DateTime dtAdd);
        DataTable GetDSTableKD000101(long firm, DateTime period, string charcode, long idpers);
        DataTable GetDsTableKD000201(long firm, DateTime period, string charcode, long idpers);
        DataTable GetTableKD000201TAB6(long firm, DateTime period, long idpers);
        /// <summary>
        /// Takes no period, only a firm and a person.
        /// </summary>
        DataTable GetTableKD000201TAB5(long firm, long idpers);
        DataTable GetDSTablePD030304(long firm, string firmName, int codeVO);
        List<DataTable> GetTableC11001(long firm, DateTime period, string charcode);
        /// <summary>
        /// Built from a supplied map of int keys to double values rather than from a firm or a
        /// period.
        /// </summary>
        DataTable GetTableC11002(Dictionary<int, double> listVo);
        DataTable GetTableKD000701TAB1(long firm);
        DataTable GetTableKD000801TAB1(long firm);
        DataTable GetTableKD000901Main(long firm, long idpers);
        DataTable GetTablePD012402(long idpers, int codeDeducate, DateTime dtBeg, DateTime dtEnd);


        /// <summary>
        /// Person lookups by id alone, with no firm or period; the address lookup also takes an
        /// address type code.
        /// </summary>
        DataTable GetPersInfoById(long idpers);
        DataTable GetPesonAddress(long idpers, int addressType);

        #endregion
    }
}
