using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using ZvitInterface;
using static PayData.Boards;

namespace PayInterface
{
    /// <summary>
    /// Timesheet states of employees per period, and the per-day exceptions attached to them.
    /// </summary>
    public interface IPayBoards
    {
        #region "Boards"
        /// <summary>
        /// All states of a firm for the period dt_rp.
        /// </summary>
        BOARDSDataTable GetBoards(long firm, DateTime dt_rp);
        BOARDSDataTable GetBoard(DateTime dt_rp, long idpers, int cdvo, int graphic);
        /// <summary>
        /// The person's states for the period, of every kind of pay and schedule.
        /// </summary>
        BOARDSDataTable GetBoard(DateTime dt_rp, long idpers);
        /// <summary>
        /// Same selection as the overload above, further narrowed to a single state by idboard.
        /// </summary>
        BOARDSDataTable GetBoard(DateTime dt_rp, long idpers, int cdvo, int graphic, long idboard);
        #endregion

        #region "BoardsByDays"

        /// <summary>
        ///  Получить список рабочих состояний за месяц.
        /// </summary>
        /// <returns></returns>
        BOARDBYDAYDataTable GetBoardByDays(DateTime dt_rp);

        /// <summary>
        /// Получить список данных по рабочему состоянию сотрудника за месяц.
        /// </summary>
        /// <param name="idboard">Код рабочего состояния</param>
        /// <returns></returns>
        BOARDBYDAYDataTable GetBoardByDays(DateTime dt_rp, long idboard);

        #endregion

        #region Add

        /// <summary>
        /// porc_at_board
        /// Добабление рабочего состояния
        /// </summary>
        /// <param name="pcode">COLUMN_NAME: idauto</param>
        /// <param name="pidpers">Код сотрудника</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="pissum"></param>
        /// <param name="cdvo">Код начисления</param>
        /// <param name="pgraphic">Код графика работы</param>
        /// <param name="pisrecalcmn"></param>
        /// <param name="cdvos">Доп. режимы присутствия</param>
        /// <param name="hour">Доп. режимы часов</param>
        /// <param name="days">Фактически отработанно дней</param>
        /// <param name="hours">Фактически отработанно часов</param>
        /// <param name="handdays">Дни исправлены вручную</param>
        /// <param name="handhours">Часы исправлены вручную</param>
        /// <param name="pgraphicplan">Код графика работы по типу линии по плану</param>
        /// <returns></returns>
        int AddBoard(long pcode, long pidpers, DateTime pdt_rp, short pissum, int cdvo, int pgraphic, bool pisrecalcmn,
                                int[] cdvos, double[] hour, int days, double hours, bool handdays, bool handhours, int pgraphicplan);
        /// <summary>
        /// porc_at_boardbyday
        /// Добавление исключительных или с фиксированными часами на конкретную дату
        /// </summary>
        /// <param name="pidboard">код состояния, могут на одну дату несколько</param>
        /// <param name="pdt_rp">Дата на которую устанавливается</param>
        /// <param name="pdhour">Кол-во часов в день</param>
        /// <param name="phandvo">фиксированные часы, или начислением вручную дни и часы</param>
        void AddBoardByDay(long pidboard, DateTime pdt_rp, short ptype, double pdhour, bool phandvo);
        #endregion

        #region Upd

        /// <summary>
        /// porc_upd_board
        /// Обновление информации рабочего состояния
        /// </summary>
        /// <param name="code">Код рабочего состояния</param>
        /// <param name="pidpers">Код сотрудника</param>
        /// <param name="pdtRp">Дата периода</param>
        /// <param name="pissum"></param>
        /// <param name="cdvo">Код начислеия</param>
        /// <param name="pgraphic">Код графика работы</param>
        /// <param name="pisrecalcmn"></param>
        /// <param name="cdvos">Доп. режимы присутствия</param>
        /// <param name="hour">Доп. режимы часов</param>
        /// <param name="days">Фактически отработанно дней</param>
        /// <param name="hours">Фактически отработанно часов</param>
        /// <param name="handdays">Дни исправлены вручную</param>
        /// <param name="handhours">Часы исправлены вручную</param>
        /// <param name="pgraphicplan">Код графика работы по типу линии по плану</param>
        void UpdBoard(long code, long pidpers, DateTime pdtRp, short pissum, int cdvo, int pgraphic, bool pisrecalcmn,
                                int[] cdvos, double[] hour, int days, double hours, bool handdays, bool handhours, int pgraphicplan);
        /// <summary>
        /// porc_upd_board
        /// Обновление информации рабочего состояния
        /// </summary>
        /// <param name="code">Код рабочего состояния</param>
        /// <param name="days">Фактически отработанно дней</param>
        /// <param name="hours">Фактически отработанно часов</param>
        /// <param name="handdays">Дни исправлены вручную</param>
        /// <param name="handhours">Часы исправлены вручную</param>
        void UpdFactTime(long code, int days, double hours, bool handdays, bool handhours);

        /// <summary>
        /// Changes one per-day record, identified by state, date and type.
        /// </summary>
        void UpdBoardByDay(long pidboard, DateTime pdt_rp, short ptype, double pdhour, bool phandvo);
        /// <summary>
        /// Changes a per-day record by its own code, leaving state, date and type unchanged.
        /// </summary>
        void UpdBoardByDay(long code, double pdhour, bool phandvo);
        /// <summary>
        /// Applies the handvo flag over a date range from pdt_beg to pdt_end of one state.
        /// </summary>
        void UpdBoardByDay(long pidboard, DateTime pdt_beg, DateTime pdt_end, bool phandvo);

        #endregion

        #region Del

        /// <summary>
        /// porc_del_board
        /// Удаление информации рабочего состояния
        /// </summary>
        /// <param name="code">Код рабочего состояния</param>
        void DelBoard(long code);

        /// <summary>
        /// porc_del_board
        /// Удаление информации рабочего состояния
        /// </summary>
        /// <param name="pidpers">Код сотрудника</param>
        /// <param name="pdt_rp">Дата периода</param>
        /// <param name="cdvo">Код начислеия</param>
        /// <param name="graphic">Код графика работы</param>
        void DelBoard(long pidpers, DateTime pdt_rp, long cdvo, int graphic);

        /// <summary>
        /// Removes one per-day record by its own code.
        /// </summary>
        void DelBoardByDay(long code);
        void DelBoardByDay(long pidboard, DateTime pdt_rp, short ptype);
        /// <summary>
        /// Without a type, this removes the records of the date irrespective of type.
        /// </summary>
        void DelBoardByDay(long pidboard, DateTime pdt_rp);
        /// <summary>
        /// Removes the records of the given types only, for one state and date.
        /// </summary>
        void DelBoardByDays(long pidboard, DateTime pdt_rp, List<short> ptype);

        void DelBoardByDays(long pidboard, DateTime pdt_rp);
        
        #endregion

        #region Exists

        /// <summary>
        /// The int return is a count or code of matches; callers that test existence should compare
        /// it with zero.
        /// </summary>
        int ExistBoardByDay(long pidboard, DateTime pdt_rp, short ptype, bool phandvo);
        int ExistBoardByDay(long pidboard, DateTime pdt_rp, short ptype);

        #endregion

        #region "Reports"

        /// <summary>
        /// Employee figures between dt_beg and dt_end.
        /// </summary>
        DataTable GetSumCalcByPeriod(long idpers, DateTime dt_beg, DateTime dt_end);
        DataTable GetCalcVoPeriodical(long idpers, DateTime dt_beg, DateTime dt_end);
        /// <summary>
        /// Overload with only a start date; the period's end is decided by the implementation.
        /// </summary>
        DataTable GetCalcVoPeriodical(long idpers, DateTime dt_beg);
        #endregion
    }
}
