using System;

namespace RestApiInterface.JsonClass
{
    /// <summary>
    /// Типы обрабатываемых файлов
    /// </summary>
    public enum AppendixType
    {
        /// <summary>
        /// Неопределенный тип
        /// </summary>
        Undef = 0,
        /// <summary>
        /// Документ
        /// </summary>
        Document = 1,
        /// <summary>
        /// Изображение
        /// </summary>
        Image = 2,
        /// <summary>
        /// КВТ
        /// </summary>
        Kvt = 3
    }


    #region DocSignState commited

    /// <summary>
    /// Numeric values are stored and exchanged as numbers, so existing members must never be
    /// renumbered. The gaps (9, 11–20, 24–29) are unused.
    /// </summary>
    [Serializable]
    public enum DocSignState
    {
        /// <summary>
        /// -1 means no signer type, so 0 (SignDir) is a real value and not "empty".
        /// </summary>
        SignNone = -1,
        /// <summary>
        /// Дірекція
        /// </summary>
        SignDir = 0,
        /// <summary>
        /// Бухгалтерія
        /// </summary>
        SignBuh = 1,
        /// <summary>
        /// Печать
        /// </summary>
        SignStamp = 2,
        /// <summary>
        /// Працівник
        /// </summary>
        SignEmployee = 3,
        /// <summary>
        /// Будь хто
        /// </summary>
        SignAnybody = 4,
        /// <summary>
        /// Водій, ТЕ
        /// </summary>
        SignRegistrator = 5,
        /// <summary>
        /// Будь хто без печатки
        /// </summary>
        SignAnybodyNotStamp = 6,
        /// <summary>
        /// Фізична особа
        /// </summary>
        SignFiz = 7,
        /// <summary>
        /// Відповідальна особа
        /// </summary>
        SignResp = 8,
        /// <summary>
        /// Підпис на відповідь
        /// </summary>
        ResponseOnly = 10,
        /// <summary>
        /// Печатка РРО
        /// </summary>
        SignPRROStamp = 21,
        /// <summary>
        /// Підпис старшого касира
        /// </summary>
        SignPRROSenCashier = 22,
        /// <summary>
        /// Підпис касира
        /// </summary>
        SignPRROCashier = 23,
        /// <summary>
        /// Підпис на погодження
        /// </summary>
        ToApprove = 30,
    }
    #endregion

    /// <summary>
    /// Типы полей документа
    /// </summary>
    [Serializable]
    public enum DocFieldType
    {
        /// <summary>
        /// Целочисленное значение
        /// </summary>
        Long = 1,
        /// <summary>
        /// Вещественное значение
        /// </summary>
        Float = 2,
        /// <summary>
        /// Строковое значение
        /// </summary>
        Text = 3,
        /// <summary>
        /// Логическое значение
        /// </summary>
        Bool = 4,
        /// <summary>
        /// Дата
        /// </summary>
        Date = 5,
        /// <summary>
        /// Время
        /// </summary>
        Time = 6,
        /// <summary>
        /// Дата и время 
        /// </summary>
        DateTime = 7,
        /// <summary>
        /// Ссылка на запись справочника. Используются два поля для хранения ссылки на справочник:
        /// Column_W - ссылка на запись
        /// Column_Wc - числовое представление записи
        /// </summary>
        Dictionary = 8,
    }

    /// <summary>
    /// Статусы файлов
    /// </summary>
    public enum FileStatusesRestApi
    {
        /// <summary>
        /// -1 means no status; default(FileStatusesRestApi) is 0, which is OK, so an uninitialised
        /// field reads as OK.
        /// </summary>
        None = -1,
        /// <summary>
        /// Под КЭП
        /// </summary>
        OK = 0,
        /// <summary>
        /// Имеет замечания
        /// </summary>
        Error = 1,
        /// <summary>
        /// Не является уполномоченым представителем
        /// </summary>
        FailPartner = 2,
        /// <summary>
        /// Не имеет лицензии на право работы с документом
        /// </summary>
        FailLicenz = 3
    }
}
