using static PayData.Reports;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Отчет
    /// </summary>
    public interface IPayReports
    {
        /// <summary>
        /// Получить список отчетов
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <returns>Список отчетов</returns>
        ZRPZVITDataTable GetReports(long firm);

        /// <summary>
        /// Returns a table of the same shape as GetReports, so results can be handled alike.
        /// </summary>
        ZRPZVITDataTable FindLostReports(long firm);

        /// <summary>
        /// Получить шаблон отчета
        /// </summary>
        /// <param name="code">Код отчета</param>
        /// <returns>Шаблон в XML</returns>
        string GetTmpl(long code);

        /// <summary>
        /// Добавить отчет
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="name">Наименование отчета</param>
        /// <param name="param1">Параметр 1</param>
        /// <param name="param2">Параметр 2</param>
        /// <param name="zvitzrp">Отчет расчетчика</param>
        /// <param name="notdeleted">Не отображается</param>
        /// <param name="needcalcs">Требуется расчет</param>
        /// <param name="needfunds">Требуются фонды</param>
        /// <param name="needpostings">Требуется проводки</param>
        /// <param name="part">Часть системы</param>
        /// <returns>Код отчета</returns>
        int AddReport(long firm, string charcode, string name, short param1, short param2, short zvitzrp,
            short notdeleted, short needcalcs, short needfunds, short needpostings, string part, short expanded);

        /// <summary>
        /// Обновить отчет
        /// </summary>
        /// <param name="code">Код отчета</param>
        /// <param name="name">Наименование отчета</param>
        /// <param name="param1">Параметр 1</param>
        /// <param name="param2">Параметр 2</param>
        /// <param name="zvitzrp">Отчет расчетчика</param>
        /// <param name="notdeleted">Не отображается</param>
        /// <param name="needcalcs">Требуется расчет</param>
        /// <param name="needfunds">Требуются фонды</param>
        /// <param name="needpostings">Требуется проводки</param>
        /// <param name="part">Часть системы</param>
        void UpdReport(int code, string charcode, string name, short param1, short param2, short zvitzrp,
            short notdeleted, short needcalcs, short needfunds, short needpostings, string part, short expanded);

        /// <summary>
        /// Обновить шаблон отчета
        /// </summary>
        /// <param name="code">Код отчета</param>
        /// <param name="tmpl">Шаблон отчета</param>
        void UpdReport(int code, string tmpl);

        /// <summary>
        /// Обновить признак доступа пользователю
        /// </summary>
        void UpdReport(int code, short expanded);

        /// <summary>
        /// Applies to all reports; it takes no firm or code.
        /// </summary>
        void HideReports();

        /// <summary>
        /// ExistReport can be checked first.
        /// </summary>
        void DelReport(int code);

        /// <summary>
        /// Reports whether a report with this code exists.
        /// </summary>
        bool ExistReport(int code);

        /// <summary>
        /// Looks up a report code by its character code within a firm.
        /// </summary>
        long GetReportCD(long firm, string charcode);

        /// <summary>
        /// Runs caller-supplied SQL with named parameters and returns only the column schema.
        /// </summary>
        System.Data.DataTable GetSchema(string sql, Dictionary<string, Object> param);

        /// <summary>
        /// Runs the same kind of query and returns the rows.
        /// </summary>
        System.Data.DataTable GetData(string sql, Dictionary<string, Object> param);

        /// <summary>
        /// Reports whether the data source can be reached.
        /// </summary>
        bool TestConnection();

        /// <summary>
        /// Lists the available forms.
        /// </summary>
        System.Data.DataTable FillFormsList();
        /// <summary>
        /// возвращает таблицу с кодом начисления, кодом родителя и ссылкой на таблицу
        /// </summary>
        /// <param name="charcode"></param>
        /// <returns></returns>
        System.Data.DataTable FillFormParentTabsCfg(string charcode);

        /// <summary>
        /// Num selects the node of the configuration tree for the form.
        /// </summary>
        List<int> FillCodesListFromCfgTree(long orgId, string formCode, int Num);

        /// <summary>
        /// Uses the same tree key as FillCodesListFromCfgTree and returns rows instead of codes.
        /// </summary>
        System.Data.DataTable FillDsFromCfgTree(long orgId, string formCode, int Num);

        /// <summary>
        /// Charge codes are passed as one string, not as a list.
        /// </summary>
        DataTable FillTbByVoList(string cdvoList, string tabKey);

        /// <summary>
        /// Returns the parent charge codes from the same configuration tree.
        /// </summary>
        System.Data.DataTable FillParentCdvosFromCfg(long orgId, string formCode, int Num);

        /// <summary>
        /// Builds the tree table for the same key.
        /// </summary>
        System.Data.DataTable BuildTbTree(long orgId, string formCode, int Num);

        /// <summary>
        /// Codes are again passed as one string, here scoped by firm.
        /// </summary>
        System.Data.DataTable FillTbByCodeList(long firm, string cdvoList);

        /// <summary>
        /// Checks whether the pair already exists, so AddRepTool can avoid adding it twice.
        /// </summary>
        bool DoubleRepTool(int hbRepCode, int itemCode, long firm);

        /// <summary>
        /// Adds a report-to-item link for the firm.
        /// </summary>
        void AddRepTool(int hbRepCode, int itemCode, long firm);

        /// <summary>
        /// Removes the link for the given charge code.
        /// </summary>
        void DeleteRepTool(int hbRepCode, int cdvo, long firm);

        /// <summary>
        /// Reads the stored type for the pair.
        /// </summary>
        int GetRepToolEVN(int hbRepCode, int itemCode, long firm);

        /// <summary>
        /// Sets that type.
        /// </summary>
        void SetRepToolEVN(int hbRepCode, int itemCode, long firm, int type);

        /// <summary>
        /// Returns a nested map keyed first by a long and then by an int.
        /// </summary>
        Dictionary<long, Dictionary<int, int>> GetVoFR(long firm);
    }
}
