using System;
using ZvitInterface;
using static PayData.Funds;


namespace PayInterface
{
    /// <summary>
    /// Funds of a firm and their calculated amounts.
    /// </summary>
    public interface IPayFunds
    {
        #region "Infomation"

        /// <summary>
        /// Reads the same fund list that IPayEnvr.GetFunds also exposes.
        /// </summary>
        FUNDSDataTable GetFunds(long firm);

        #endregion

        #region "Funds"

        #region Add

        /// <summary>
        /// На добавление фонда
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="charcode"></param>
        /// <param name="name"></param>
        /// <param name="method"></param>
        /// <param name="cm_sys"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="typeposting"></param>
        /// <param name="useclass8"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <returns></returns>
        int AddFund(long firm, string charcode, string name, int method, 
                                int cm_sys, int param1, int param2, int typeposting,
                                int useclass8,
                                DateTime dt_beg, DateTime dt_end);

        #endregion
        #region Upd

        /// <summary>
        /// На обновлении фонда
        /// </summary>
        /// <param name="code"></param>
        /// <param name="charcode"></param>
        /// <param name="name"></param>
        /// <param name="method"></param>
        /// <param name="cm_sys"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="typeposting"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        void UpdFund(int code,  string charcode, string name, int method,
                            int cm_sys, int param1, int param2, int typeposting,
                            int useclass8, DateTime dt_beg, DateTime dt_end);

        #endregion
        #region Del

        /// <summary>
        /// На удаление фонда
        /// </summary>
        /// <param name="code">код фонда</param>
        void DelFund(int code);

        #endregion
        #region Other

        /// <summary>
        /// Проверка на существование фонда среди начислений
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="code"></param>
        /// <returns>*true* если фонд существует, иначе *false*</returns>
        bool ChkFundCalc(long firm, int code);

        #endregion
        #endregion

        #region "CalcFUnds"

        /// <summary>
        /// person is an int here while other interfaces use long idpers.
        /// </summary>
        CALCFUNDDataTable GetCalcFunds(int person, DateTime dt_rp);

        #endregion
    }
}
