namespace PayInterface
{
    /// <summary>
    /// Импорт данных
    /// </summary>
    public interface IPayImport
    {
        /// <summary>
        /// Import runs one table at a time; the two flags choose whether existing schedules and
        /// postings are overwritten.
        /// </summary>
        void ImportBZ(string name, System.Data.DataTable table, bool bGraphicRewrite, bool bVOPostingRewrite);
        /// <summary>
        /// Called once after the last ImportBZ call.
        /// </summary>
        void EndImportBZ();

        /// <summary>
        /// Формирование протокола
        /// </summary>
        /// <returns>Протокол</returns>
        string getProtocol();

        /// <summary>
        /// Получит минимум progressBar
        /// </summary>
        /// <returns>Минимум</returns>
        int getMin();

        /// <summary>
        /// Получит максимум progressBar
        /// </summary>
        /// <returns>Максимум</returns>
        int getMax();

        /// <summary>
        /// Получит значение progressBar
        /// </summary>
        /// <returns>Значение</returns>
        int getVal();

        /// <summary>
        /// Получит значение processFlag
        /// </summary>
        /// <returns>processFlag</returns>
        bool getProcessFlag();

        /// <summary>
        /// These take the same name as ImportBZ, so they can be used before importing.
        /// </summary>
        int CheckImportBZ(string name);
        /// <summary>
        /// Returns the database version for the given import source name.
        /// </summary>
        int GetDbVersion(string name);
        /// <summary>
        /// Builds a table of organizations from that source.
        /// </summary>
        System.Data.DataTable BuildOrgTable(string name);
    }
}
