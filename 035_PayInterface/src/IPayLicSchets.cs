using PayData;
using static PayData.LicSchet;
using System;
using System.Data;

namespace PayInterface
{
    /// <summary>
    /// Лицевые счета
    /// </summary>
    public interface IPayLicSchets
    {
        /// <summary>
        /// Получить список физ.лиц
        /// </summary>
        /// <param name="firm">Фирма</param>
        /// <param name="depart">Подразделение</param>
        /// <returns>Список физ.лиц</returns>
        LICSCHETDataTable GetLicSchets(long firm, int depart, long idpers);

        /// <summary>
        /// Получить список адресов
        /// </summary>
        /// <param name="idpers">Код физ.лица</param>
        /// <returns>Адрес физ.лица</returns>
        LICSCHETADDRDataTable GetLicSchetsAddr(long idpers);

        /// <summary>
        /// Получить историментов
        /// </summary>
        /// <param name="firm">г.м.н.</param>
        /// <param name="dtRp">Период расчета</param>
        /// <param name="depart">Подразделение</param>
        /// <returns>Список историментов</returns>
        LICSCHETDataTable GetLicHistory(long firm, DateTime dt_rp, int depart, long idpers);

        /// <summary>
        /// Получить историментов
        /// </summary>
        /// <param name="firm">г.м.н.</param>
        /// <returns>Список историментов</returns>
        LICHISTORYDataTable GetLicHistory(long firm);

        /// <summary>
        /// Looks up history by tax identification number as of a period, not by person code.
        /// </summary>
        System.Data.DataTable GetHistoryTn(long firm, string sINN, DateTime period);

        /// <summary>
        /// Получить данные по банковским счетам
        /// </summary>
        /// <param name="idpers">физ.лицо</param>
        /// <returns>список историментов</returns>
        ACCOUNTDataTable GetAccount(long firm, DateTime dt_rp, long idpers);

        /// <summary>
        /// Получить историю ценовых категорий 
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="idpers">физ.лицо</param>
        /// <returns>Таблица ценовых категорий</returns>
        LICCATCHDataTable GetCatCh(long firm, long idpers);

        /// <summary>
        /// Добавить ценовую категорию
        /// </summary>
        /// <param name="idpers">физ. лицо</param>
        /// <param name="category">№ ценовой категории</param>
        /// <param name="serdoc">серия документа</param>
        /// <param name="numdoc">номер документа</param>
        /// <param name="vyddoc">выдан кем</param>
        /// <param name="dt_rp">дата начала</param>
        int AddCatCh(long idpers, short category, string serdoc, string numdoc, string vyddoc, DateTime dt_rp);
        /// <summary>
        /// Добавить ценовую категорию
        /// </summary>
        int AddCatCh(LICCATCHDataTable dataTable);
        /// <summary>
        /// Обновить ценовую категорию
        /// </summary>
        /// <param name="idpers">физ. лицо</param>
        /// <param name="category">№ ценовой категории</param>
        /// <param name="serdoc">серия документа</param>
        /// <param name="numdoc">номер документа</param>
        /// <param name="vyddoc">выдан кем</param>
        /// <param name="dt_rp">дата начала</param>
        void UpdCatCh(long idpers, short category, string serdoc, string numdoc, string vyddoc, DateTime dt_rp);
        /// <summary>
        /// Обновить ценовую категорию
        /// </summary>
        void UpdCatCh(LICCATCHDataTable dataTable);


        /// <summary>
        /// Добавить физ.лицо
        /// </summary>
        /// <param name="row">Данные физ.лица</param>
        /// <returns>Код физ.лица</returns>
        int AddLicSchet(PayInterface.Units.LicSchetItem row);

        /// <summary>
        /// Takes only a date, so it applies to all accounts rather than to one person.
        /// </summary>
        void UpdLicSchetPrivdox(DateTime date);

        /// <summary>
        /// Обновить данные физ.лица
        /// </summary>
        /// <param name="row">Данные физ.лица</param>
        void UpdLicSchet(PayInterface.Units.LicSchetItem row);

        /// <summary>
        /// Удалить физ.лицо
        /// </summary>
        /// <param name="code">Код физ.лица</param>
        void DelLicSchet(long code);

        /// <summary>
        /// Добавить адрес
        /// </summary>
        /// <param name="firm">Финансы</param>
        /// <param name="idpers">физ.лицо</param>
        /// <param name="addrtype">Тип адреса</param>
        /// <param name="country">Страна</param>
        /// <param name="zip">Почтовый индекс</param>
        /// <param name="region">Область</param>
        /// <param name="area">Район</param>
        /// <param name="locality">Населенный пункт</param>
        /// <param name="district">Район города</param>
        /// <param name="street">Улица</param>
        /// <param name="streetcat">Категория улицы</param>
        /// <param name="buildnum">Номер дома</param>
        /// <param name="buildlatter">Литера</param>
        /// <param name="corpsnum">Корпус</param>
        /// <param name="apartnum">Номер квартиры</param>
        /// <param name="addaddr">Дополнительный адрес</param>
        /// <param name="aparttype">Тип квартиры</param>
        /// <param name="strAdr">Сформированный адрес</param>
        int AddLicShetAddr(long firm, long idpers, short addrtype, int country, string zip, int region, int area, int locality, int district, int street, int streetcat,
            string buildnum, string buildlatter, string corpsnum, string apartnum, string addaddr, short aparttype, string strAdr);

        /// <summary>
        /// Every level of the address is passed as a code; the names for those codes come back in
        /// the table.
        /// </summary>
        ADDRNAMEDataTable GetAddrName(long country, long region, long area, long locality, long district, long street, long streetcat);

        /// <summary>
        /// Обновить адрес
        /// </summary>
        /// <param name="code">Код адреса</param>
        /// <param name="country">Страна</param>
        /// <param name="zip">Почтовый индекс</param>
        /// <param name="region">Область</param>
        /// <param name="area">Район</param>
        /// <param name="locality">Населенный пункт</param>
        /// <param name="district">Район города</param>
        /// <param name="street">Улица</param>
        /// <param name="streetcat">Категория улицы</param>
        /// <param name="buildnum">Номер дома</param>
        /// <param name="buildlatter">Литера</param>
        /// <param name="corpsnum">Корпус</param>
        /// <param name="apartnum">Номер квартиры</param>
        /// <param name="addaddr">Дополнительный адрес</param>
        /// <param name="aparttype">Тип квартиры</param>
        /// <param name="strAdr">Сформированный адрес</param>
        void UpdLicShetAddr(long code, int country, string zip, int region, int area, int locality, int district, int street, int streetcat,
            string buildnum, string buildlatter, string corpsnum, string apartnum, string addaddr, short aparttype, string strAdr);


        /// <summary>
        /// Удалить адрес
        /// </summary>
        /// <param name="code">Код адреса</param>
        void DelLicShetAddr(long code);

        /// <summary>
        /// Returns the photo as raw bytes for one person.
        /// </summary>
        byte[] GetLicSchetPhoto(long idpers);

        /// <summary>
        /// Note the argument order: the photo comes first and the person code second, unlike most
        /// methods here.
        /// </summary>
        void SetLicShetPhoto(byte[] photo, long code);

        /// <summary>
        /// Добавить историю
        /// </summary>
        /// <param name="row">Реквизиты физ.лица</param>
        /// <param name="dt_rp">Дата истории</param>
        int AddLicHistory(PayInterface.Units.LicSchetItem row, DateTime dt_rp, short privdox);

        /// <summary>
        /// Обновить историю
        /// </summary>
        /// <param name="row">Реквизиты физ.лица</param>
        /// <param name="dt_rp">Дата истории</param>
        void UpdLicHistory(PayInterface.Units.LicSchetItem row, DateTime dt_rp, short privdox);

        /// <summary>
        /// Удалить историю
        /// </summary>
        /// <param name="idpers">Код физ.лиц</param>
        /// <param name="dt_rp">Дата истории</param>
        void DelLicHistory(long idpers, DateTime dt_rp);

        /// <summary>
        /// Удалить историю
        /// </summary>
        /// <param name="firm">Финансы</param>
        void DelLicHistory(long firm);

        /// <summary>
        /// Добавить банковский счет
        /// </summary>
        /// <param name="period"></param>
        /// <param name="bank"></param>
        /// <param name="rsum"></param>
        /// <param name="rpercent"></param>
        /// <param name="account"></param>
        int AddAccount(long idpers, DateTime period, int bank, double rsum, double rpercent, string account);

        /// <summary>
        /// Обновить банковский счет
        /// </summary>
        /// <param name="period"></param>
        /// <param name="bank"></param>
        /// <param name="rsum"></param>
        /// <param name="rpercent"></param>
        /// <param name="account"></param>
        void UpdAccount(long code, DateTime period, int bank, double rsum, double rpercent, string account);

        /// <summary>
        /// Удалить банковский счет
        /// </summary>
        /// <param name="code"></param>
        void DelAccount(int code);

        /// <summary>
        /// Positions are read by person and changed by row code; each row has a date range and
        /// professional classifier fields.
        /// </summary>
        PayData.HB.ZRPLICPOSTDataTable GetLicPost(long idpers);

        /// <summary>
        /// The person code can be changed on update because it is passed again.
        /// </summary>
        void UpdLicPost(int code, long idpers, DateTime dt_beg, DateTime dt_end, int post,
            string profName, string profKP, string profZKPP);

        /// <summary>
        /// Deletes one position row by code.
        /// </summary>
        void DelLicPost(int code);

        /// <summary>
        /// Returns the new row's code.
        /// </summary>
        int AddLicPost(long idpers, DateTime dt_beg, DateTime dt_end, int post, string profName, string profKP, string profZKPP);

        /// <summary>
        /// Stores a payslip PDF together with the send date and mail address for a person and
        /// period.
        /// </summary>
        int AddCalcPaperPDF(long idpers, DateTime dt_rp, DateTime dateSend, byte[] pdf, string mail);

        /// <summary>
        /// Replaces every stored field, including the PDF bytes.
        /// </summary>
        void UpdateCalcPaperPDF(int code, long idpers, DateTime dt_rp, DateTime dateSend, byte[] pdf, string mail);

        /// <summary>
        /// Deletes by row code.
        /// </summary>
        void DeleteCalcPaperPDF(int code);

        /// <summary>
        /// Lists stored PDFs for the whole firm for one period.
        /// </summary>
        DataTable GetCalcPaperPDF(long firm, DateTime dt_rp);
    }
}
