using static PayData.Params;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Интерфейс, который необходимо использовать для инициализации данных ZRP
    /// </summary>
    public interface IZrpInit
    {
        /// <summary>
        /// Инизиализация фирмы, создает/удаляет таблицы в зависимости от типа
        /// Запрашивает разрешения у пользователя в случае, если прилагаются действия о счете реестра
        /// </summary>
        bool InitFirm(long pFirm);
        /// <summary>
        /// Проверяет на значения pFirm
        /// </summary>
        bool IsCurrFirmJur(long pFirm);
        /// <summary>
        /// Проверка наличия firm в ZRPPARAMS
        /// </summary>
        bool ExistFirm(long pFirm);
        /// <summary>
        /// Добавление записи в ZRPPARAMS
        /// </summary>
        /// <returns>Успешное добавление записи в таблицу или нет</returns>
        bool CreateFirm(long pFirm);
        /// <summary>
        /// Возвращает значение записи в таблице ZRPPARAMS по firm
        /// </summary>
        ZRPPARAMSDataTable GetParams(long pFirm);

        /// <summary>
        /// column names the ZRPPARAMS column to write; the value is passed as text.
        /// </summary>
        void SetParam(long pFirm, string column, string param);

        /// <summary>
        /// Чтение справочников
        /// </summary>
        DataTable GetHB(string pName, List<string> pColumn, Dictionary<string, string> pFilter);
        /// <summary>
        /// Tells whether the firm has its own version of the reference book pName.
        /// </summary>
        bool IsCustomSpr(string pName, long firm);
        /// <summary>
        /// Установка значения генератора
        /// </summary>
        void SetGenerator(string pName, int value);
        /// <summary>
        /// Чтение историчности справочника
        /// </summary>
        DataTable GetHistory(string pName, DateTime date);
        /// <summary>
        /// Удаление записи из хардбука
        /// </summary>
        void DeleteHB(string pName, Dictionary<string, string> pFilter);
        /// <summary>
        /// Проверка наличия значения в любой таблице БД
        /// </summary>
        bool ExistValue(string table, Dictionary<string, string> pFilter);
        /// <summary>
        /// Вставка записи в hardbook
        /// </summary>
        void InsertHB(string table, Dictionary<string, string> columns);
        /// <summary>
        /// Вставка записи в Справочник, и Таблицу Исторических записей
        /// </summary> 
        /// <param name="row">
        /// Запись для вставки
        /// но в ней же отсутствует код временной записи
        /// </param>
        long InsRec(DataRow row);

        /// <summary>
        /// Обновление записи Справочника, и Таблицу Исторических записей
        /// </summary>
        /// <param name="columns">Список обновляемых колонок</param>
        /// <param name="condition">Условие обновления записи</param>
        void UpdRec(DataRow row, List<string> columns, Dictionary<string, string> condition);

        /// <summary>
        /// Обновление записи Справочника, и Таблицу Исторических записей
        /// </summary>
        /// <param name="condition">Условие обновления записи</param>
        void UpdRec(string table, string code, Dictionary<string, string> condition);

        /// <summary>
        /// Удаление записи из Справочника, и Таблицы Исторических записей
        /// </summary>
        /// <param name="tab">Таблица для удаления</param>
        /// <param name="condition">Условие удаления записи</param>
        void DelRec(DataTable tab, Dictionary<string, string> condition);

        /// <summary>
        /// Удаление записей справочника и исторических записей по условию коду учреждения и коду учреждения
        /// </summary>
        void DelRecByFirm(long firm, string tab, string col);

    }

    /// <summary>
    /// Enum с передаваемыми в метод GetParam параметрами
    /// </summary>
    public enum PARAM_NDX : int
    {
        /// <summary>
        /// Дата для обновления информации в VOS
        /// </summary>
        DT_UPDVO = 0,

        /// <summary>
        /// Дата закрытия расчета
        /// </summary>
        DATETIMEEXIT = 1,

        /// <summary>
        /// Расчетная дата
        /// </summary>
        DT_RP = 2,

        /// <summary>
        /// Дата начала экспорта
        /// </summary>
        DT_STARTEXP = 3,

        /// <summary>
        /// период выплаты
        /// 0 : Не заполнять
        /// 1 : Декада (кв. 3,4)/половина (кв. 2)/Полно-мес (кв. 1)
        /// 2 : 1 - я декада
        /// 3 : ≥ 25 числа
        /// 4 : На начале посл. декады
        /// 5 : На следующий месяц
        /// </summary>
        PERIODPAYMENT = 4,

        /// <summary>
        /// Сумма для последовательной генерации отчетов
        /// </summary>
        EXTSUMREPORTS = 5,

        /// <summary>
        /// Типы округлений для выплат по методу платы *
        /// </summary>
        ROUNDWORKER = 6,

        /// <summary>
        /// Типы округлений для ДОУ(удержаний)
        /// </summary>
        ROUNDDISCARD = 7,

        /// <summary>
        /// Тип печати платежных поручений
        /// </summary>
        COPYOFPLAT = 8,

        /// <summary>
        /// Префикс для платежных поручений
        /// </summary>
        PLATPREFICS = 9,

        /// <summary>
        /// Период, за который платится
        /// </summary>
        PLATPERIOD = 10,

        /// <summary>
        /// Автоназначение платежных поручений
        /// </summary>
        PLATAVTO = 11,

        /// <summary>
        /// Автоконтроль назначения платежного поручения
        /// </summary>
        PLATCONTROL = 12,

        /// <summary>
        /// Профиль в зависимости от типа учреждения
        /// </summary>
        PROFIL = 13,

        /// <summary>
        /// Полное название
        /// </summary>
        NOTSHORTNAME = 14,

        /// <summary>
        /// "Закрыт ввод отработанного времени: <place period>"
        /// </summary>
        PERIODENTERVO = 15,

        /// <summary>
        /// Год начислений
        /// </summary>
        CALCYEAR = 16,

        /// <summary>
        /// Месяц начислений
        /// </summary>
        CALCMONTH = 17,

        /// <summary>
        /// Перерасчетная ведомость. Расчет: 0-нет, 1-полный, 2-ежедневный,3-только если есть
        /// </summary>
        RECALCBOARD = 18,

        /// <summary>
        /// Период выплаты аванса
        /// </summary>
        PERIODAVANS = 19,

        /// <summary>
        /// Процент аванса
        /// </summary>
        PERCENTAVANS = 20,
        /// <summary>
        /// The names the server's environment and calculation use for the same parameters.
        /// </summary>
        CALC_PERIOD = DT_RP, PARAM_PERIOD = DT_RP, START_EXP = DT_STARTEXP, PAYMENT_PERIOD = PERIODPAYMENT,
        SUMREPORTSTRING = EXTSUMREPORTS, WORKERROUND = ROUNDWORKER, CUT_OFF_ROUND = ROUNDDISCARD, PROFILE = PROFIL,
        FIRMACHAR = NOTSHORTNAME, LIMIT_INPUT = PERIODENTERVO, AVANS_DAY = PERIODAVANS, AVANS_PERCENT = PERCENTAVANS,
        IS_RECALC_BOARD = RECALCBOARD
    }
}
