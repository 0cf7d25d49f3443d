using System;
using System.Collections.Generic;
using System.Data;
using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// Contract for VAT accounting records, their actuality flags and the sums recalculated from
    /// VAT invoice registers. Methods are keyed by organisation, period type and period date, or by
    /// a card code.
    /// </summary>
    public interface IFiscalAccData
    {
        /// <summary>
        /// Создать запись в FA_VAT
        /// </summary>
        FiscalAccDS.FAVATDataTable CreateVATRecord(long idOrg, EPeriodType perType, DateTime perDate, FAVATDocKind docKind, int userId);

        /// <summary>
        /// Прочитать запись в FA_VAT
        /// </summary>
        FiscalAccDS.FAVATDataTable ReadVATRecord(long idOrg, EPeriodType perType, DateTime perDate, FAVATDocKind docKind);

        /// <summary>
        /// Удалить запись в FA_VAT
        /// </summary>
        void DeleteVATRecord(long code);

        /// <summary>
        /// Получить код документа учета ЭСНН
        /// </summary>
        long GetVATDocCardCode(long idOrg, long formCode, EPeriodType perType, DateTime perDate);

        /// <summary>
        /// Сбросить Актуальность для метки "Документ актуален" в документах форм 103, 201 для предприятия и периода, отчетной формы
        /// </summary>
        void MarkVATDocsNotActual(WellKnownFormCodes[] forms, long srcCardCode);

        /// <summary>
        /// Установить метку "Документ актуален" для Отчетной формы в UF_YR_REESTR
        /// </summary>
        /// <param name="srcCardCode">Код записи в UF_YR_REESTR Документа источника который гененрирует строки в FA* таблицы</param>
        void MarkVATDocActual(long srcCardCode);

        /// <summary>
        /// Получить статус выполнения документа. Актуален или нет
        /// </summary>
        bool IsVATDocActual(long srcCardCode);

        /// <summary>
        /// Получить коды строк документов ЭСНН формы 103 и 201, которые используются документами РОВД И РК (с установленными суммами операций)
        /// </summary>
        List<string> GetDocRkWithAmounts(long docCode);

        /// <summary>
        /// Вычислить резульируюущие суммы в главной табличной части
        /// </summary>
        /// <param name="cardCode">Код карточки вычисляемого документа ЭСНН</param>
        /// <param name="rnnCode">Код карточки Документа основания для вычисления</param>
        /// <param name="docMainTableRow">Строка из главной табличной части документа РОВД или РК</param>
        void CalcVATMainDoc(long cardCode, long rnnCode, DataRow docMainTableRow);

        /// <summary>
        /// Вычислить резульируюущие суммы в главной табличной части
        /// </summary>
        /// <param name="cardCode">Код карточки вычисляемого документа ЭСНН (зарезервирован)</param>
        /// <param name="IDOrg">Код организации (ИД)</param>
        /// <param name="PerDate">Дата отчетного периода</param>
        /// <param name="PerType">Тип периода</param>
        /// <param name="RstType">Тип документа</param>
        /// <param name="docMainTableRow">Строка из главной табличной части документа РОВД или РК, РНН</param>
        /// <param name="isJur">Признак юрлица</param>
        void CalcVATMainDoc(long cardCode, long IDOrg, DateTime PerDate, EPeriodType PerType,
            NaklGalsaRixType RstType, DataRow docMainTableRow, bool isJur);

        /// <summary>
        /// Удалить документ, записанный в запись с признаком "Документ ЭСНН. Данные для просмотра.” в поле “Отчитан”
        /// </summary>
        /// <param name="cardCode">код записи</param>
        /// <param name="perType">Тип периода</param>
        /// <param name="perDate">дата периода</param>
        void DelVATDOCSRec(long cardCode, EPeriodType perType, DateTime perDate);

        /// <summary>
        /// Проверка ссылной целостности между мастер документом и ФА_VAT документом
        /// </summary>
        bool IsVATDoc(long cardCode);

        /// <summary>
        /// Получить сведения о документах ЭСНН предприятия за период
        /// </summary>
        List<VATDocInfoItem> GetVATDocsInfo(long idOrg, bool isOrgJur, EPeriodType perType, DateTime perDate);
    }
}
