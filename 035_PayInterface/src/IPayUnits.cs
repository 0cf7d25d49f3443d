using static PayData.LicSchet;
using System;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Юниты в личном деле
    /// </summary>
    public interface IPayUnits
    {
        /// <summary>
        /// Получить список начислений
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        LICCHARGEDataTable GetCharges(long firm, int depart, int person);

        /// <summary>
        /// Получить список удержаний
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <returns>таблица удержаний</returns>
        LICDEDUCATEDataTable GetDeducates(long firm, int depart, int person);

        /// <summary>
        /// Получить список начислений
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <returns>таблица начислений</returns>
        LICFUNDDataTable GetFunds(long firm, int depart, int person);

        /// <summary>
        /// Получить список стаций
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <returns>таблица дат определения стажа</returns>
        LICSENIORITYDataTable GetSenioritis(long firm, int depart, int person);

        /// <summary>
        /// Получить список льгот
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <returns>таблица льгот</returns>
        LICPILGIDataTable GetPilgis(long firm, int depart, int person);

        /// <summary>
        /// Получить список категорий ЗО
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <returns>таблица ценовых категорий ЗО</returns>
        LICCATZODataTable GetCatZo(long firm, int depart, int person);

        /// <summary>
        /// Получить индивидуальные цены
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="depart">Подразделение</param>
        /// <param name="person">Код физ.лица</param>
        /// <returns>таблица индивидуальных цен</returns>
        INDPRICESDataTable GetIndPrices(long firm, int depart, int person);

        /// <summary>
        /// Добавить начисление
        /// </summary>
        /// <param name="idpers">Код физ.лица</param>
        /// <param name="dt_beg">Дата начисления</param>
        /// <param name="dt_end">Дата окончания</param>
        /// <param name="cdvo">Код начисления</param>
        /// <param name="class_vo">Класс начисления(плановое или не увязанное)</param>
        /// <param name="days">Кол-во дней</param>
        /// <param name="hours">Кол-во часов</param>
        /// <param name="rsum">Сумма</param>
        /// <returns>Код начисления</returns>
        int AddCharge(int cdvo, long idpers, DateTime dt_beg, DateTime dt_end,
            short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, int filltn, int intt, bool iscalcall, bool autoadd, short isuncheck);
        /// <summary>
        /// Обновить начисление
        /// </summary>
        /// <param name="code">Код начисления</param>
        /// <param name="dt_beg">Дата начисления</param>
        /// <param name="dt_end">Дата окончания</param>
        /// <param name="class_vo">Класс начисления(плановое или не увязанное)</param>
        /// <param name="days">Кол-во дней</param>
        /// <param name="hours">Кол-во часов</param>
        /// <param name="rsum">Сумма</param>
        void UpdCharge(int code, DateTime dt_beg, DateTime dt_end,
            short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, int filltn, int intt, bool iscalcall, bool autoadd);

        /// <summary>
        /// Добавить удержание
        /// </summary>
        /// <param name="idpers">Код физ.лица</param>
        /// <param name="dt_beg">Дата удержания</param>
        /// <param name="dt_end">Дата окончания</param>
        /// <param name="cdvo">Код удержания</param>
        /// <param name="class_vo">Класс удержания(плановое или не увязанное)</param>
        /// <param name="days">Кол-во дней</param>
        /// <param name="hours">Кол-во часов</param>
        /// <param name="rsum">Сумма</param>
        int AddDeducate(int cdvo, long idpers, DateTime dt_beg, DateTime dt_end,
            short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, string tinrecipient, string namerecipient, bool iscalcall, short isuncheck);

        /// <summary>
        /// Обновить удержания
        /// </summary>
        /// <param name="code">Код удержания</param>
        /// <param name="dt_beg">Дата удержания</param>
        /// <param name="dt_end">Дата окончания</param>
        /// <param name="class_vo">Класс удержания(плановое или не увязанное)</param>
        /// <param name="days">Кол-во дней</param>
        /// <param name="hours">Кол-во часов</param>
        /// <param name="rsum">Сумма</param>
        void UpdDeducate(int code, DateTime dt_beg, DateTime dt_end,
            short class_vo, short days, double hours, double rpercent, double rsum, string account, int graphic, bool iscalcall, string tinrecipient, string namerecipient);

        /// <summary>
        /// Обновить удержания (при производственной необходимости)
        /// </summary>
        /// <param name="code">Код удержания</param>
        /// <param name="days">Кол-во дней</param>
        /// <param name="hours">Кол-во часов</param>
        /// <param name="rsum">Сумма</param>
        void UpdDeducate(long code, short days, double hours, double rpercent, double rsum);

        /// <summary>
        /// Добавить тип НИ
        /// </summary>
        /// <param name="cdfd">Код НИ</param>
        /// <param name="idpers">Физ.лицо</param>
        int AddFund(int cdfd, long idpers);

        /// <summary>
        /// Добавить стаж
        /// </summary>
        /// <param name="cd_seniority">Код стажа</param>
        /// <param name="idpers">физ.лицо</param>
        /// <param name="dt_beg">Дата определения</param>
        /// <param name="years">года</param>
        /// <param name="months">месяца</param>
        /// <param name="days">дни</param>
        int AddSeniority(int cd_seniority, long idpers, DateTime dt_beg, int years,int months,int days);

        /// <summary>
        /// Получить список стажей по типу стажа
        /// </summary>
        /// <param name="num">Тип стажа</param>
        /// <param name="idpers">Физ.лицо</param>
        DataTable GetLicSeniorityByNum(long firm, long idpers, int num);

        /// <summary>
        /// Обновить стаж
        /// </summary>
        /// <param name="code">Код стажа</param>
        /// <param name="dt_beg">Дата определения</param>
        /// <param name="years">года</param>
        /// <param name="months">месяца</param>
        /// <param name="days">дни</param>
        void UpdSeniority(int code, DateTime dt_beg, int years, int months, int days);

        /// <summary>
        /// Добавить инжвидуальные цены
        /// </summary>
        /// <param name="idpers">Код планового задания</param>
        /// <param name="dt_beg">Дата определения</param>
        int AddIndPrices(long idpers, DateTime dt_beg);

        /// <summary>
        /// Обновить индивидуальные цены
        /// </summary>
        /// <param name="code">Код строки индивидуальной цены</param>
        /// <param name="dt_beg">Дата определения</param>
        void UpdIndPrices(int code, DateTime dt_beg);

        /// <summary>
        /// Добавить льготы
        /// </summary>
        /// <param name="cd_priv">Код льготы</param>
        /// <param name="idpers">Физ. лицо</param>
        /// <param name="dt_beg">Дата действия</param>
        /// <param name="dt_end">Дата действия по</param>
        int AddPilgi(int cd_priv, long idpers, DateTime dt_beg, DateTime dt_end);

        /// <summary>
        /// Добавить ценовую категорию ЗО
        /// </summary>
        /// <param name="ststrax">Код категории ЗО</param>
        /// <param name="idpers">Физ. лицо</param>
        /// <param name="dt_beg">Дата действия</param>
        /// <param name="dt_end">Дата действия по</param>
        int AddCatZo(int ststrax, long idpers, DateTime dt_beg, DateTime dt_end);

        /// <summary>
        /// Обновить льготы
        /// </summary>
        /// <param name="code">Код льготы</param>
        /// <param name="dt_beg">Дата действия</param>
        /// <param name="dt_end">Дата действия по</param>
        void UpdPilgi(int code, DateTime dt_beg, DateTime dt_end);

        /// <summary>
        /// Обновить ценовую категорию ЗО
        /// </summary>
        /// <param name="code">Код ценовой категории ЗО</param>
        /// <param name="ststrax">Код категории ЗО</param>
        /// <param name="dt_beg">Дата действия</param>
        /// <param name="dt_end">Дата действия по</param>
        void UpdCatZo(int code, int ststrax, DateTime dt_beg, DateTime dt_end);
        
        /// <summary>
        /// Удалить запись этапа личного дела
        /// </summary>
        /// <param name="item">Код этапа личного дела</param>
        /// <param name="code">Код записи</param>
        void DelUnitItem(int item, int code);

        /// <summary>
        /// Удалить неактуальные удержания / начисления
        /// </summary>
        /// <param name="item">Код этапа личного дела</param>
        /// <param name="idpers">Физ.лицо</param>
        /// <param name="cdvo">Код начисления / удержания</param>
        void DelUnitChrgDedUnCheck(int item, long idpers, int cdvo);

        /// <summary>
        /// Looks up a deduction's code by person and charge code.
        /// </summary>
        long GetDeducateCD(long idpers, int cdvo);

    }
}
