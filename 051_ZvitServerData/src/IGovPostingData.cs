using System;

using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// Contract for exchanges with the tax office. A file name serves as the key for a stored
    /// exchange: Exists, GetData and DeletePosting all look it up by name.
    /// </summary>
    public interface IGovPostingData
    {
        /// <summary>
        /// Проверить, существует ли данный файл в БД.
        /// </summary>
        bool Exists(string fileName);

        /// <summary>
        /// Сохранить данные обмена с ГНС
        /// </summary>
        void Save(GovPostingDS ds);

        /// <summary>
        /// Получить записи обмена по диапазонам дат
        /// </summary>
        /// <param name="org">код организации (0 - для всех)</param>
        GovPostingDS GetByPerWithoutData(DateTime dateBeg, DateTime dateEnd, long org);

        /// <summary>
        /// Получить массив байтов из БД
        /// </summary>
        byte[] GetData(string fileName);

        /// <summary>
        /// Получить наименование типа обмена с ГНС по коду
        /// </summary>
        string GetPostingTypeName(int code);

        /// <summary>
        /// Получить остатки обменов с ГНС
        /// </summary>
        /// <param name="year">отчетный год</param>
        /// <param name="org">код организации (ID_ORG)</param>
        GovPostingDS GetPostingRst(int year, long org);

        /// <summary>
        /// Удалить обмен с ГНС по имени файла
        /// </summary>
        void DeletePosting(string fileName);

    }
}
