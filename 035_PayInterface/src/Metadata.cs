using System;

namespace PayInterface
{
    /// <summary>
    /// Структура с кодами (ндентификаторами) и 
    /// абривиатурами(аналогов) которых быть НЕ МОЖЕТ  
    /// в разных таблицах по программе
    /// </summary>
    [Serializable]
    public class MetaData
    {
        /// <summary>
        /// абривиатура измерения "рабочие дни"
        /// </summary>
        public const string ABBDAYS = "D";
        /// <summary>
        /// абривиатура измерения "часы"
        /// </summary>
        public const string ABBHOURS = "H";
        /// <summary>
        /// абривиатура "вид выплаты"
        /// </summary>
        public const string ABBVO = "SB"; //ABBREVIATURE
        /// <summary>
        /// код в колонке "четкий или не четкий учет фондов"
        /// </summary>
        public const string ACCOUNT = "ACCOUNT";
        /// <summary>
        /// Код , связанный с плательщиком
        /// </summary>
        public const string ASSOCIATED = "ASSOCIATED";
        /// <summary>
        ///  на доску
        /// </summary>
        public const string BOARD = "BOARD";
        /// <summary>
        /// комплекс процедур расчета сумм
        /// </summary>
        public const string CALC = "$CALC";
        /// <summary>
        /// Расчетчик, управляемый в ручную
        /// </summary>
        public const string ISHAND = "$HAND";
        /// <summary>
        /// коды колонки признака: "за счет каких средств выплачены суммы"
        /// </summary>
        public const string FUND = "$FUND";
        /// <summary>
        /// код колонки "с/без ограничений"
        /// </summary>
        public const string CDVO = "CDVO";
        /// <summary>
        /// код колонки "надежная ссылка" на лицевой счет - ФД
        /// </summary>
        public const string CDFD = "CDFD";
        /// <summary>
        /// код колонки "проверка" [отдельных выплат для графиков]
        /// </summary>
        public const string CHECK = "CHECK";
        /// <summary>
        /// код(идентифицирующий)  колонка проекции файла "расчетная таблица"
        /// </summary>
        public const string CODE = "CODE";
        /// <summary>
        /// код идентификатора "период расчета"
        /// </summary>
        public const string CD_PARAM = "CD_PARAM";
        /// <summary>
        /// Кодовая группа
        /// </summary>
        public const string CODEGROUP = "CODEGROUP";
        /// <summary>
        ///  код выплаты: "число дней по норме"
        /// </summary>
        public const string DAYS = "DAYS";
        /// <summary>
        /// дата записи
        /// </summary>
        public const string DT_RP = "DT_RP";
        /// <summary>
        /// дата обновления
        /// </summary>
        public const string DT_UP = "DT_UP";
        /// <summary>
        /// дата начала [периода]
        /// </summary>
        public const string DT_BEG = "DT_BEG";
        /// <summary>
        /// дата конца [периода]
        /// </summary>
        public const string DT_END = "DT_END";
        /// <summary>
        /// дата = следующий от даты начала [периода]
        /// </summary>
        public const string DT_BEGNEXT = "DT_BEGNEXT";
        /// <summary>
        /// дата = следующий от даты конца [периода]
        /// </summary>
        public const string DT_ENDNEXT = "DT_ENDNEXT";
        /// <summary>
        /// колон., отражающая время последнего редактирования
        /// </summary>
        public const string DT_EDIT= "DT_EDIT";
        /// <summary>
        /// код "предприятие"
        /// </summary>
        public const string FIRM = "FIRM";
        /// <summary>
        /// код единицы измерения: "фактически отработанные дни"
        /// </summary>
        public const string FACTDAYS = "FACTDAYS";
        /// <summary>
        /// код единицы измерения: ч фактически отработанные часы
        /// </summary>
        public const string FACTHOURS = "FACTHOURS";
        /// <summary>
        /// код факта не явки: "График работы"
        /// </summary>
        public const string GRAPHIC = "GRAPHIC";
        /// <summary>
        /// код факта не явки: "по графику"
        /// </summary>
        public const string GRAPHICPLAN = "GRAPHICPLAN";
        /// <summary>
        /// код группы для проведения выплат
        /// </summary>
        public const string GROUPPAY = "GROUPPAY";
        /// <summary>
        /// код колонки "признак ручного ввода сумм выплат"
        /// </summary>
        public const string HAND = "HAND";
        /// <summary>
        /// единица измерения:рабочие дни в ручную => клиент
        /// единица измерения:рабочие дни в ручную => сервер
        /// </summary>
        public const string HANDDAYS = "HANDDAYS";
        /// <summary>
        /// единица измерения:часы в ручную => клиент
        /// единица измерения:часы в ручную => сервер
        /// </summary>
        public const string HANDHOURS = "HANDHOURS";
        /// <summary>
        /// код единицы измерения: "часы по норме" //за текущий месяц по нормам труда
        /// </summary>
        public const string HOURS = "HOURS";
        /// <summary>
        /// код "работник"
        /// </summary>
        public const string IDPERS = "IDPERS";
        /// <summary>
        /// код измерения (выплат)
        /// </summary>
        public const string ISCHANGE = "ISCHANGE";
        /// <summary>
        /// код выплаты признак: "пересчет МН"
        /// </summary>
        public const string ISRECALCMN = "ISRECALCMN";
        /// <summary>
        /// код выплаты признак "суммировать/несуммирует",выплаты
        /// </summary>
        public const string ISSUM = "ISSUM";
        /// <summary>
        /// код "мед. Сертификат" - в банковских реквизитах
        /// </summary>
        public const string LIC = "LIC";
        /// <summary>
        /// код колонки "поряд. N-р"
        /// </summary>
        public const string NUM = "NUM";
        /// <summary>
        /// код "наименование"[предприятия]
        /// код колонки "наименование выплаты" [файл "отчет сист.Выпл."]
        /// код "наименование выплаты" [файл "отчет сист.Выпл."]
        /// </summary>
        public const string NAME = "NAME";
        /// <summary>
        /// кол-во дней с медиц сертификатом
        /// </summary>
        public const string NUMMEDCERTIF = "NUMMEDCERTIF";
        /// <summary>
        /// код выплаты единица измерения: "поминутно"
        /// </summary>
        public const string MONTH = "MONTH";
        /// <summary>
        /// код выплаты единица измерения: "за месяц"
        /// </summary>
        public const string PAYMENT = "PAYMENT";
        /// <summary>
        /// код "период"
        /// </summary>
        public const string PERIOD = "PERIOD";
        /// <summary>
        /// код единицы измерения: "дни по плану" //плановые рабочие дни
        /// </summary>
        public const string PLANDAYS = "PLANDAYS";
        /// <summary>
        /// код единицы измерения: "часы по плану" //плановые рабочие часы
        /// </summary>
        public const string PLANHOURS = "PLANHOURS";
        /// <summary>
        /// код в колонке "была проведена ПОВТОРНАЯ выплата"
        /// </summary>
        public const string PP = "_PP";
        /// <summary>
        /// код выплаты "потребление"
        /// </summary>
        public const string PRIVILAGE = "PRIVILAGE";
        /// <summary>
        /// код переменной "Результирующая сумма" 
        /// </summary>
        public const string RSUM = "RSUM";
        /// <summary>
        /// код переменной "Результирующая сумма" по часам
        /// </summary>
        public const string RSUM_H = "RSUM_H";
        /// <summary>
        /// код "contrl" : "результирующая сумма - расчётная"                           
        /// </summary>
        public const string RSUMCALC = "RSUMCALC";
        /// <summary>
        /// код выплаты "процент"  
        /// </summary>
        public const string RPERCENT = "RPERCENT";
        /// <summary>
        /// код выплаты: "на руки"
        /// выплата
        /// </summary>
        public const string SALARY = "SALARY";
        /// <summary>
        /// код в колонке "была проведена выплата"
        /// </summary>
        public const string SS = "_SS";
        /// <summary>
        /// код колонки "реквизит сторнирования"
        /// </summary>
        public const string STORNOREC = "STORNOREC";
        /// <summary>
        /// код "табельный N" в файле "Учет физ.лица националгной валюты"
        /// </summary>
        public const string TN = "TN";
        /// <summary>
        /// код "тип"
        /// </summary>
        public const string TYPE = "TYPE";
        /// <summary>
        /// код выплаты "год"
        /// </summary>
        public const string YEAR = "YEAR";
        /// <summary>
        /// виды выплат "бюджетное финансирование при превышении"
        /// </summary>
        public const string VO_BFP = "БФП";
        /// <summary>
        /// виды выплат "бюджетное финансирование при кредиторовке"
        /// </summary>
        public const string VO_BFK = "БФК";       
    }
}
