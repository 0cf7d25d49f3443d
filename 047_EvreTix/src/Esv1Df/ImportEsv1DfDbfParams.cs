using System;
using ZvitInterface;

namespace EvreTix.Esv1Df
{
    /// <summary>
    /// Параметры загрузки из DBF. Заполняется в представлении и передается в контроллер.
    /// </summary>
    public class ImportEsv1DfDbfParams
    {
        /// <summary>Признак ошибки загрузки секции Дод.5</summary>
        public bool dod5ImportError;

        #region Параметры для заполнения в View

        /// <summary>Файл для загрузки секции Дод.1 м.1 в формате DBF</summary>
        public string Dod1M1Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.1 м.2 в формате DBF</summary>
        public string Dod1M2Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.1 м.3 в формате DBF</summary>
        public string Dod1M3Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.2 м.1 в формате DBF</summary>
        public string Dod2M1Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.2 м.2 в формате DBF</summary>
        public string Dod2M2Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.2 м.3 в формате DBF</summary>
        public string Dod2M3Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.3 м.1 в формате DBF</summary>
        public string Dod3M1Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.3 м.2 в формате DBF</summary>
        public string Dod3M2Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.3 м.3 в формате DBF</summary>
        public string Dod3M3Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.4 м.1 в формате DBF</summary>
        public string Dod4M1Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.4 м.2 в формате DBF</summary>
        public string Dod4M2Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.4 м.3 в формате DBF</summary>
        public string Dod4M3Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.5 в формате DBF</summary>
        public string Dod5Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.6 м.1 в формате DBF</summary>
        public string Dod6M1Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.6 м.2 в формате DBF</summary>
        public string Dod6M2Path { get; set; }

        /// <summary>Файл для загрузки секции Дод.6 м.3 в формате DBF</summary>
        public string Dod6M3Path { get; set; }

        #endregion

        #region Параметры для передачи в контроллер

        /// <summary>Guid DatManagerParameter для обновления прогресса загрузки. Устанавливается контроллером перед вызовом</summary>
        public Guid ProgressParamId { get; set; }

        /// <summary>Кодировка DBF</summary>
        public CodePage Encoding { get; set; }

        /// <summary>Дата периода для вновь создаваемого документа</summary>
        public DateTime PerDate { get; set; }

        /// <summary>Тип периода для вновь создаваемого документа</summary>
        public EPeriodType PerType { get; set; }

        /// <summary>
        /// Признак автоматического заполнения года №1 ('%' - сумма за календарный год,
        /// '3' - сумма за 3 месяца для месячных документов и за 3 квартала для квартальных, и т.д.)
        /// </summary>
        public bool AutoCalcYr1 { get; set; }

        /// <summary>Признак автоматического заполнения года №2</summary>
        public bool AutoCalcYr2 { get; set; }

        /// <summary>Итоговое сообщения об ошибке загрузки (выходной параметр)</summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// Код существующего документа. Используется для перезагрузки данных в документ.
        /// Должен быть равен null при первом вызове функции загрузки из DBF.
        /// </summary>
        public long? ExistingYrCode { get; set; }

        /// <summary>
        /// Флаги созданного нового документа. После первого вызова функции загрузки
        /// из DBF параметр ExistingYrCode содержит код созданного документа.
        /// Используется для перезагрузки данных в документ.
        /// </summary>
        public DocFlags NewFlags { get; set; }

        /// <summary>
        /// Код (примечание документа), присваемый созданному документу
        /// при загрузки из DBF в первый раз. Если значение равно null, -
        ///  примечание не задается.
        /// При последующих вызовах функции для перезагрузки также не используется.
        /// </summary>
        public long? PNum { get; set; }

        /// <summary>Максимальное значение прогресса загрузки</summary>
        public int ProgressMax { get; set; } = 1;

        #endregion

        /// <summary>Конструктор. Принимает только обязательные параметры</summary>
        public ImportEsv1DfDbfParams(DateTime perdate, bool autoCalcYr1, bool autoCalcYr2)
        {
            // Only the period date and the two auto-fill flags are set here; every section path
            // stays null and Encoding, PerType and ProgressParamId keep their default values until
            // the view or controller assigns them, so the import step must treat a null path as a
            // section the user did not pick.
            PerDate = perdate;
            // Auto-fill of year 1 is taken as given by the caller and is not checked against
            // PerType, so a quarterly period with this flag on relies on the import step to choose
            // the quarterly sums.
            AutoCalcYr1 = autoCalcYr1;
            // Year 2 auto-fill is independent of year 1; both flags may be true, both false, or
            // either one alone. ExistingYrCode must still be null on the first import and is
            // filled with the new document code afterwards, so reusing one instance for a reload
            // keeps that code, while PNum is applied only on the first import. ProgressMax starts
            // at 1 rather than 0, so progress can be shown as a fraction before the real maximum
            // is known without dividing by zero.
            AutoCalcYr2 = autoCalcYr2;
        }
    }
}
