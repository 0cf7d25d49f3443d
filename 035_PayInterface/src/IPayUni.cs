using static PayData.Boards;
using static PayData.Calculate;
using static PayData.HB;
using static PayData.View;
using PayInterface.Envr;
using PayInterface.Units;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Прочее
    /// </summary>
    public interface IPayUni
    {
        /// <summary>
        /// Получить кол-во знаков сумм (Сатурн)
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <returns>Кол-во знаков сумм</returns>
        int GetSysTax(long firm);

        /// <summary>
        /// Reads the charge-code parameter types; it takes no firm.
        /// </summary>
        PayData.Vos.VOPARAMTYPEDataTable GetVoParamType();

        /// <summary>
        /// Reads charge codes for synchronisation.
        /// </summary>
        DataTable GetVoSync(long firm);

        /// <summary>
        /// Reads charge codes by sort code.
        /// </summary>
        DataTable GetVoBySortcode(long firm);
        
        /// <summary>
        /// Reads funds.
        /// </summary>
        DataTable GetFunds(long firm);
        
        // Документы

        /// <summary>
        /// Получить документы начислений
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="idpers">Код физ.лица</param>
        /// <param name="period">Период документа</param>
        /// <param name="type">Тип документа</param>
        /// <returns>Таблица документов начислений</returns>
        PayData.Calculate.CALCPAPEREXTDataTable GetCalcPaperExt(long firm, long idpers, DateTime period, VO_TYPE type);

        /// <summary>
        /// Получить документы для Произвольного начисления
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="idpers">Код физ.лица</param>
        /// <param name="period">Дата документа</param>
        /// <param name="cdvos">Коды начислений</param>
        PayData.Calculate.CALCPAPEREXTDataTable GetDocExt(long firm, long idpers, DateTime period, List<long> cdvos, bool check = false);

        /// <summary>
        /// Получить документы для Произвольного начисления
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="period">Дата документа</param>
        /// <param name="cdvos">Коды начислений</param>
        PayData.Calculate.CALCPAPEREXTDataTable GetDocExt(long firm, DateTime period, List<long> cdvos);

        /// <summary>
        /// Получить документы для Произвольного начисления
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="period">Дата документа</param>
        /// <param name="cdvo">Код начисления</param>
        PayData.Calculate.CALCPAPEREXTDataTable GetDocExt(long firm, DateTime period, long cdvo);

        /// <summary>
        /// Looks up one document by its code.
        /// </summary>
        PayData.Calculate.CALCPAPEREXTDataTable GetDocExtByCD(long firm, long code);

        /// <summary>
        /// Получить документы начислений Периодические
        /// </summary>
        /// <param name="idpers">Код физ.лица</param>
        /// <param name="period">Период документа</param>
        /// <param name="cdvo">Тип документа</param>
        CALCPAPEREXTDataTable GetCalcPeriodical(long idpers, DateTime period, int cdvo);

        /// <summary>
        /// Получить документы начислений Устранение долга
        /// </summary>
        /// <param name="idpers"></param>
        /// <param name="period"></param>
        /// <param name="type"></param>
        CALCPAPEREXTDataTable GetCalcPaperExtU(long idpers, DateTime period, VO_TYPE type);

        /// <summary>
        /// Reads unpaid documents for a person and period.
        /// </summary>
        PayData.Calculate.CALCPAPEREXTDataTable GetNotPay(long firm, long idpers, DateTime period);

        /// <summary>
        /// Reads remaining-balance documents for a list of charge codes.
        /// </summary>
        PayData.Calculate.CALCPAPEREXTDataTable GetDocRest(long firm, long idpers, DateTime period, List<long> cdvos);

        /// <summary>
        /// Returns the remaining sum for one document.
        /// </summary>
        double GetRestSum(long code);



        /// <summary>
        /// Получить список схем
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="sc_type">Тип схемы</param>
        /// <param name="sc_code">Код схемы</param>
        /// <returns>схемы</returns>
        SCHEMEDataTable GetSchemeViews(long firm, short sc_type, int sc_code);

        /// <summary>
        /// The schemes can be narrowed by type alone, or read for the whole firm.
        /// </summary>
        SCHEMEDataTable GetSchemeViews(long firm, short sc_type);

        /// <summary>
        /// Reads all schemes for the firm.
        /// </summary>
        SCHEMEDataTable GetSchemeViews(long firm);

        /// <summary>
        /// Reads the scheme parts.
        /// </summary>
        DataTable GetSchemeParts();

        /// <summary>
        /// Получить список полей схемы
        /// </summary>
        /// <param name="lstCode">Код схемы</param>
        /// <returns>поля схемы</returns>
        SCHEMEFLDDataTable GetSchemeFields(List<int> lstCode);

        /// <summary>
        /// Получить список полей схемы
        /// </summary>
        /// <param name="sc_code">Код схемы</param>
        /// <returns>поля схемы</returns>
        SCHEMEFLDDataTable GetSchemeFields(int sc_code);

        /// <summary>
        /// Returns the code of the export field at position num in the scheme.
        /// </summary>
        long GetSchemeExpFld(long scheme, int num);

        /// <summary>
        /// Добавить схему просмотра
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="sc_type">Тип схемы</param>
        /// <param name="name">Наименование схемы</param>
        /// <param name="col_del">Признак удаления столбца</param>
        /// <param name="col_frozen">Признак замораживания</param>
        /// <returns>Код схемы</returns>
        int AddSchemeView(long firm, short sc_type, string name, bool col_del, short col_frozen, bool autovo, int vo_num, 
            DateTime dt_beg, DateTime dt_end, DateTime dt_rp, double rpercent, double rsum);
        /// <summary>
        /// A shorter form without the generation parameters.
        /// </summary>
        int AddSchemeView(long firm, short sc_type, string name, bool col_del, short col_frozen, bool autovo);

        /// <summary>
        /// Обновить схему просмотра
        /// </summary>
        /// <param name="code">Код схемы</param>
        /// <param name="name">Наименование схемы</param>
        /// <param name="col_del">Признак удаления столбца</param>
        /// <param name="col_frozen">Признак замораживания</param>
        void UpdSchemeView(int code, string name, bool col_del, short col_frozen, bool autovo, int vo_num, DateTime dt_beg, DateTime dt_end,
            DateTime dt_rp, double rpercent, double rsum, bool isfixed);

        /// <summary>
        /// A short update without the generation parameters or the isfixed flag.
        /// </summary>
        void UpdSchemeView(int code, string name, bool col_del, short col_frozen, bool autovo);
        /// <summary>
        /// Обновить параметры формирования
        /// </summary>
        /// <param name="code"></param>
        void UpdSchemeView(long code, int vo_num, DateTime dt_beg, DateTime dt_end, DateTime dt_rp, double rpercent, double rsum);

        /// <summary>
        /// Удалить схему просмотра
        /// </summary>
        /// <param name="code">Код схемы</param>
        void DelSchemeView(int code);

        /// <summary>
        /// Returns schemes of the same shape, so results can be handled alike.
        /// </summary>
        SCHEMEDataTable FindLostZrpSchemes(long code);



        /// <summary>
        /// Получить необходимость добавления расчетных листков
        /// </summary>
        /// <param name="firm">Финасы</param>
        BOARDVIEWDataTable GetBoardView(long firm, int scheme);

        /// <summary>
        /// Задать необходимость добавления расчетных листков
        /// </summary>
        /// <param name="idOrg">Фирма</param>
        /// <param name="table">Таблица расчетных начислений</param>
        BOARDVIEWDataTable SetBoardView(long idOrg, BOARDVIEWDataTable table);

        /// <summary>
        /// Получить значки расчетных листков
        /// </summary>
        /// <param name="firm">Финасы</param>
        int GetBoardTool(long firm, int scheme, int cdvo);

        /// <summary>
        /// Добавить значек расчетных листков
        /// </summary>
        /// <param name="firm">Финасы</param>
        /// <param name="scheme">Код схемы</param>
        /// <param name="cdvo">Код начисления</param>
        /// <param name="symbol">Наименования значка</param>
        /// <param name="color">Цвет значка</param>
        int AddBoardTool(long firm, int scheme, int cdvo, string symbol, int color);

        /// <summary>
        /// Обновить значек расчетных листков
        /// </summary>
        /// <param name="code">Код значка</param>
        /// <param name="symbol">Наименования значка</param>
        /// <param name="color">Цвет значка</param>
        void UpdBoardTool(int code, string symbol, int color);

        /// <summary>
        /// Удлаить значек расчетных листков
        /// </summary>
        /// <param name="code">Код значка</param>
        void DelBoardTool(int code);

        /// <summary>
        /// Получить расчет код таблицы начислений
        /// </summary>
        /// <param name="scheme">Код таблицы</param>
        /// <param name="num">Номер столбца</param>
        int GetReestrView(int scheme, int num);

        /// <summary>
        /// Добавить расчет код таблицы начислений
        /// </summary>
        /// <param name="pscheme">Код таблицы</param>
        /// <param name="pnum">Номер столбца</param>
        /// <param name="pname">наименование столбца</param>
        /// <param name="pshortname">короткое наименование столбца</param>
        /// <param name="pcol_src">текст столбца</param>
        /// <param name="pcol_show">признак удаления столбца</param>
        /// <param name="pcol_sys">признак созадания столбца</param>
        /// <param name="pcol_width">ширина столбца</param>
        /// <param name="pcol_len">длинна столбца</param>
        /// <param name="pcol_type">тип столбца</param>
        /// <param name="pcol_group">группа (доп. информация)</param>
        /// <param name="pcol_sort">сортировка</param>
        /// <param name="pcol_allign">выравнивание результата</param>
        /// <param name="ppart_sort">сортировка в таблице</param>
        int AddReestrView(int pscheme, int pnum, string pname, string pshortname, string pcol_src,
            bool pcol_show, bool pcol_sys, int pcol_width, int pcol_len,
            short pcol_type, short pcol_group, short pcol_sort, short pcol_allign, short ppart_sort);

        /// <summary>
        /// Обновить короткое наименование и тип столбца
        /// </summary>
        /// <param name="code">Код таблицы</param>
        /// <param name="pcol_group">тип столбца</param>
        /// <param name="pshortname">короткое наименование столбца</param>
        void UpdReestrView(int code, string pshortname, short pcol_group);

        /// <summary>
        /// Удалить расчет код таблицы начислений
        /// </summary>
        /// <param name="code">Код таблицы</param>
        void DelReestrView(int code);

        /// <summary>
        /// Deletes from a table named by the caller, so only known table names should be passed.
        /// </summary>
        void DelByCode(string table, long code);
        /// <summary>
        /// The same, for a list of codes.
        /// </summary>
        void DelByCode(string table, List<long> codes);


        /// <summary>
        /// Records a date pair for the firm.
        /// </summary>
        void AddExpDate(long firm, DateTime dt_beg, DateTime dt_create);


        /// <summary>
        /// Reads the returns for a person.
        /// </summary>
        System.Data.DataTable GetCalcReturn(long idpers);

        /// <summary>
        /// Adds a return with charge code, sum and percent.
        /// </summary>
        void AddCalcReturn(long idpers, int cdvo, double rsum, double rpercent);
        /// <summary>
        /// Updates a return by its code.
        /// </summary>
        void UpdCalcReturn(long code, int cdvo, double rsum, double rpercent);
        /// <summary>
        /// Deletes a return by its code.
        /// </summary>
        void DelCalcReturn(long code);


        /// <summary>
        /// Reads operations in a group; isgroup on add and update marks group rows.
        /// </summary>
        ENTOPDataTable GetHBEntOper(long firm, long group);

        /// <summary>
        /// Returns the new operation's code.
        /// </summary>
        long AddHBEntOper(long firm, long parent, string cd_op, string name,
            double price, double sttime, int category, double rate, short isgroup);

        /// <summary>
        /// Updates an operation by its code.
        /// </summary>
        void UpdHBEntOper(long code, long parent, string cd_op, string name,
            double price, double sttime, int category, double rate, short isgroup);

        /// <summary>
        /// Deletes an operation by its code.
        /// </summary>
        void DelHBEntOper(long code);


        /// <summary>
        /// Reads job rows under a master code.
        /// </summary>
        JOBSDataTable GetJobs(long cd_master);

        /// <summary>
        /// Returns the new job row's code.
        /// </summary>
        long AddJobs(long cd_master, int schet, string num_order, DateTime dt_order,
            long cd_op, double quantity, double price, double sttime, double rkoef, double rsum, double normtime);

        /// <summary>
        /// Updates a job row; the master code can be changed.
        /// </summary>
        void UpdJobs(long code, long cd_master, int schet, string num_order, DateTime dt_order,
            long cd_op, double quantity, double price, double sttime, double rkoef, double rsum, double normtime);

        /// <summary>
        /// Deletes a job row by its code.
        /// </summary>
        void DelJobs(long code);


        /// <summary>
        /// Reads premium rows for a group code.
        /// </summary>
        JOBSPREMIUMDataTable GetPremium(long codegroup);


        /// <summary>
        /// Получить список фильтров
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="sc_type">Тип схемы</param>
        /// <param name="sc_code">Код схемы</param>
        /// <returns>список фильтров</returns>
        FILTERDataTable GetFilters(long firm, short sc_type, long sc_code);
        /// <summary>
        /// The filters can be narrowed by scheme type, or read for the whole firm.
        /// </summary>
        FILTERDataTable GetFilters(long firm, short sc_type);
        /// <summary>
        /// Reads all filters for the firm.
        /// </summary>
        FILTERDataTable GetFilters(long firm);


        /// <summary>
        /// Добавить фильтры
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="name">Наименование фильтра</param>
        /// <param name="sc_type">Тип схемы</param>
        long AddFilter(long firm, string name, short sc_type);

        /// <summary>
        /// Обновить фильтр
        /// </summary>
        /// <param name="code">Код фильтра</param>
        /// <param name="name">Наименование фильтра</param>
        void UpdFilter(long code, string name);

        /// <summary>
        /// Удалить фильтр
        /// </summary>
        /// <param name="code">Код фильтра</param>
        void DelFilter(long code);


        /// <summary>
        /// Получить поля фильтрации
        /// </summary>
        /// <param name="filter_id">Код фильтра</param>
        /// <returns>Поля фильтрации</returns>
        FILTERFLDDataTable GetFilterFld(long filter_id);

        /// <summary>
        /// Добавить поля фильтрации
        /// </summary>
        /// <param name="filter_id">Код фильтра</param>
        /// <param name="num">Номер фильтра</param>
        /// <param name="name">Наименование</param>
        /// <param name="col_src">Текст формулы</param>
        /// <param name="col_type">Тип поля (0-число,1-строка,2-дата)</param>
        /// <param name="col_group">Признак доп.информации</param>
        /// <param name="operation">Операция сравнения (0-'>',1-'<',2-'>=',3-'<=',4-'=',5-'<>',6-'Between' (until version .. - 5 - 'inc_BETWEEN(x1,x2)',6 - 'exc_BETWEEN(x1,x2)'))</param>
        /// <param name="sval">Значение фильтра</param>
        /// <param name="cond">Условие сравнения (0-или,1-и)</param>
        long AddFilterFld(long filter_id, int num, string name, string col_src, short col_type, short col_group, int operation, string sval, short cond);

        /// <summary>
        /// Обновить поля фильтрации схемы просмотра
        /// </summary>
        /// <param name="code">Код поля фильтрации</param>
        /// <param name="num">Номер фильтра</param>
        /// <param name="name">Наименование</param>
        /// <param name="col_src">Текст формулы</param>
        /// <param name="col_type">Тип поля (0-число,1-строка,2-дата)</param>
        /// <param name="col_group">Признак доп.информации</param>
        /// <param name="operation">Операция сравнения (0-'>',1-'<',2-'>=',3-'<=',4-'=',5-'<>',6-'Between' (until version .. - 5 - 'inc_BETWEEN(x1,x2)',6 - 'exc_BETWEEN(x1,x2)'))</param>
        /// <param name="sval">Значение фильтра</param>
        /// <param name="cond">Условие сравнения (0-или,1-и)</param>
        void UpdFilterFld(long code, int num, string name, string col_src, short col_type, short col_group, int operation, string sval, short cond);

        /// <summary>
        /// Удалить поля фильтрации
        /// </summary>
        /// <param name="code">Код поля фильтрации</param>
        void DelFilterFld(long code);

        /// <summary>
        /// Reads data for a person, period and charge code.
        /// </summary>
        DataTable GetDtVo(long idpers, DateTime period, int cdvo);

        /// <summary>
        /// Получить спсиок пересчетов
        /// </summary>
        /// <param name="idpers">Физ.лицо</param>
        /// <param name="dt_rp">Период расчета</param>
        /// <returns></returns>
        Dictionary<long, RecalcItem> GetRecalc(long idpers, DateTime dt_rp);
        /// <summary>
        /// Добавить пересчет
        /// </summary>
        /// <param name="idpers">Физ.лицо</param>
        /// <param name="dt_rp">Период расчета</param>
        /// <param name="dt_ev">Период для графика</param>
        /// <param name="dt_fund">Период для фондов</param>
        void AddRecalc(long idpers, DateTime dt_rp, DateTime dt_ev, DateTime dt_fund);
        /// <summary>
        /// Обновить пересчет
        /// </summary>
        /// <param name="idpers">Физ.лицо</param>
        /// <param name="dt_rp">Период расчета</param>
        /// <param name="dt_ev">Период для графика</param>
        /// <param name="dt_fund">Период для фондов</param>
        void UpdRecalc(long idpers, DateTime dt_rp, DateTime dt_ev, DateTime dt_fund);
        /// <summary>
        /// Удалить пересчет
        /// </summary>
        /// <param name="idpers">Физ.лицо</param>
        /// <param name="dt_rp">Период расчета</param>
        void DelRecalc(long idpers, DateTime dt_rp);




        /// <summary>
        /// Export schemes are read by type and code, by type alone, or for the whole firm.
        /// </summary>
        SCHEMEEXPDataTable GetSchemeExp(long firm, short sc_type, long sc_code);

        /// <summary>
        /// Reads export schemes by type.
        /// </summary>
        SCHEMEEXPDataTable GetSchemeExp(long firm, short sc_type);

        /// <summary>
        /// Reads all export schemes for the firm.
        /// </summary>
        SCHEMEEXPDataTable GetSchemeExp(long firm);

        /// <summary>
        /// Reads fields for several schemes at once, or for a single scheme.
        /// </summary>
        SCHEMEEXPFLDDataTable GetSchemeExpFld(List<long> lstCode);
        /// <summary>
        /// Reads fields for one scheme.
        /// </summary>
        SCHEMEEXPFLDDataTable GetSchemeExpFld(long sc_code);

        /// <summary>
        /// Returns the new scheme's code.
        /// </summary>
        long AddSchemeExp(long firm, short sc_type, string name, string exp_folder, string exp_file,
            short file_type, int vo_num, long bank);

        /// <summary>
        /// Returns the new field's code.
        /// </summary>
        long AddSchemeExpFld(long scheme_id, string tab, int num, string name, string col_src, string exp_src,
            short exp_type, int exp_len, int exp_dec, short part_sort, bool col_sys, int col_group, string pval);
        /// <summary>
        /// Обновить схему экспорта
        /// </summary>
        void UpdSchemeExp(long code, string name, string exp_folder, string exp_file,
            short file_type, int vo_num, long bank);
        /// <summary>
        /// Обновить поле схемы экспорта
        /// </summary>
        void UpdSchemeExpFld(long code, string exp_src, short exp_type, int exp_len, int exp_dec, int col_group, string val);
        /// <summary>
        /// isscheme chooses whether code names a scheme or one of its fields.
        /// </summary>
        void DelSchemeExp(long code, bool isscheme);




        /// <summary>
        /// Builds one document item by code, using the given grouping of codes.
        /// </summary>
        LicVoItem GetDoc(long code, Dictionary<int, List<int>> group);

        /// <summary>
        /// The two charge-code lists are passed separately.
        /// </summary>
        LICDIVDataTable GetLicDiv(long firm, long code, List<int> cdvo_pp, List<int> cdvo_ss);

        /// <summary>
        /// Returns a map from a long key to a double value for the code.
        /// </summary>
        Dictionary<long, double> GetTax(long code);
    }
}
