using static PayData.Calculate;
using static PayData.Funds;
using static PayData.LicSchet;
using static PayData.Vos;
using PayInterface.Envr;
using PayInterface.Units;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Реестр для расчета одного лицевого счета
    /// </summary>
    public interface IPayReestr
    {
        /// <summary>
        /// Получить список начислений
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <param name="period">Период расчета</param>
        /// <returns>Таблица начислений</returns>
        RESTDataTable GetCalculation(long firm, int depart, long person, DateTime period);
        /// <summary>
        /// Получить начисления по коду физика
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period"></param>
        /// <param name="lstCdVo"></param>
        /// <returns></returns>
        DataTable GetCalcVo(long person, DateTime period, List<int> lstCdVo);

        /// <summary>
        /// Получить расчетные графы
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <param name="period">Период расчета</param>
        /// <returns>Таблица расчетных графы</returns>
        RESTDataTable GetCalcRest(long firm, int depart, long person, DateTime period);

        /// <summary>
        /// Получить список доступных начислений
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <param name="period">Период расчета</param>
        /// <returns>Таблица начислений</returns>
        DataTable GetBoardGraphics(long firm, int depart, long person, DateTime period);
        /// <summary>
        /// Получить словарь доступных табелей + Сэкономленные часы (source="exp")
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <param name="period">Период расчета</param>
        /// <returns>Таблица начислений</returns>
        Dictionary<long, List<int>> GetBoardGraphicsList(long firm, int depart, long person, DateTime period);
        /// <summary>
        /// Получить список часов плана
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="dt_rp">Период расчет</param>
        /// <param name="user_id">Пользователь</param>
        /// <returns>Часы плана</returns>
        Dictionary<int, PlanItem> GetPlanTimes(long firm, DateTime dt_rp, string user_id);
        /// <summary>
        /// Получить список часов плана
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="tab">Список физ.лиц для фильтра</param>
        /// <param name="dt_rp">Период расчет</param>
        /// <param name="user_id">Пользователь</param>
        /// <returns>Часы плана</returns>
        Dictionary<int, PlanItem> GetPlanTimes(long firm, LICSCHETDataTable tab, DateTime dt_rp, string user_id);
        /// <summary>
        /// Получить часы плана
        /// </summary>
        /// <param name="graphic">Код графика</param>
        /// <param name="dt_rp">Период графика</param>
        /// <returns>Часы плана для графика за период</returns>
        PlanItem GetPlanTime(long firm, int graphic, DateTime dt_rp, string user_id);


        /// <summary>
        /// Получить список часов фактического графика
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="dt_rp">Период расчета</param>
        /// <param name="user_id">Пользователь</param>
        /// <returns>Часы факта</returns>
        Dictionary<long, FactItem> GetFactTimes(long firm, LICSCHETDataTable tab, DateTime dt_rp, string user_id);
        /// <summary>
        /// The extra flag controls whether data is read from the database; the overload without it
        /// leaves that choice to the implementation.
        /// </summary>
        Dictionary<long, FactItem> GetFactTimes(long firm, LICSCHETDataTable tab, DateTime dt_rp, string user_id, bool FromDB);
        /// <summary>
        /// Получить часы фактического графика + Сэкономленные часы (source="exp")
        /// </summary>
        /// <param name="person">Физ.лицо</param>
        /// <param name="cdvo">Тип начислений</param>
        /// <param name="graphic">График</param>
        /// <param name="dt_rp">Период графика</param>
        /// <param name="firm"></param>
        /// <returns>Часы факта для графика физ.лица за период</returns>
        FactItem GetFactTime(LicSchetItem person, int cdvo, int graphic, DateTime dt_rp, long firm, string user_id);
        /// <summary>
        /// Получить часы фактического графика + Сэкономленные часы (source="exp")
        /// </summary>
        /// <param name="person">Физ.лицо</param>
        /// <param name="cdvo">Тип начислений</param>
        /// <param name="graphic">График</param>
        /// <param name="dt_rp">Период графика</param>
        /// <param name="firm"></param>
        /// <returns>Часы факта для графика физ.лица за период</returns>
        FactItem GetFactTime(LICSCHETRow person, int cdvo, int graphic, DateTime dt_rp, long firm, string user_id);
        /// <summary>
        /// The same fromDB choice, for a single person.
        /// </summary>
        FactItem GetFactTime(LICSCHETRow person, int cdvo, int graphic, DateTime dt_rp, long firm, string user_id, bool fromDB);
        /// <summary>
        /// Получить список начислений
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <returns>Таблица начислений</returns>
        VOSDataTable GetVos(long firm);

        /// <summary>
        /// Получить НИ
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="idpers">Физ.лицо</param>
        /// <param name="dtRp">Период расчета</param>
        /// <param name="rsumcalc">Сумма за период</param>
        /// <returns></returns>
        double GetFund(long firm, long idpers, DateTime dtRp, int num, out double rsumcalc);

        /// <summary>
        /// Получить Рассчитанные РСВ
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="dtRp">Период расчета</param>
        /// <returns></returns>
        CALCFUNDDataTable GetCalcFunds(long firm, DateTime dtRp);
    }
}
