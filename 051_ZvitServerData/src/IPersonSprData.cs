using System.Collections.Generic;
using System.Data;
using ZvitData;
using System;
using System.Data.Common;

namespace ZvitServerData
{
    /// <summary>
    /// Reference data for individuals, keyed by organisation and personal tax number. Callers must
    /// dispose the instance.
    /// </summary>
    public interface IPersonSprData : IDisposable
    {
        /// <summary>
        /// Получить данные по физлицу по ИПН в филиале
        /// </summary>
        PersonDS.PHYSPERSONSDataTable GetPersonByINNAndIDORG(long idorg, string inn);

        /// <summary>
        /// получить строки из таблицы гранки для работника в документе
        /// </summary>
        DataTable GetPersonsSignDrfoMatrix(long idorg, string inn);
        /// <summary>
        /// Returns the persons whose SPFU is still unset; UpdatePhysPersonsSPFU then fills it in by
        /// num.
        /// </summary>
        DataTable GetPhysPersonsSPFUIsNull(long idorg);
        void UpdatePhysPersonsSPFU(long idorg, string num, int spfu);

        /// <summary>
        /// Проверяет наличие ошибок с ПФ в загружаемумых данных
        /// </summary>
        DataTable CheckPersons(long idorg, long code, string num);

        PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp(long code);

        /// <summary>
        /// This overload takes no code, so it returns rows without narrowing them to one person.
        /// </summary>
        PersonDS.PHYSPERSONSEXPDataTable GetPersonsExp();

        void UpdatePersonsExp(PersonDS.PHYSPERSONSEXPDataTable dt);

        void DeletePersonsExpByCode(long userCode);

        /// <summary>
        /// Import persons
        /// </summary>
        /// <param name="dtPers">таблица физлиц из загружаемого пакета</param>
        /// <param name="idorg">код организации</param>
        /// <param name="isOnlyNew">признак</param>
        /// <param name="errCnt">кол-во ошибочных данных</param>
        /// <param name="addCnt">кол-во добавленных</param>
        /// <param name="replaceCnt">кол-во замен</param>
        /// <returns>Null - в случае ошибок</returns>
        Dictionary<long, long> ImportPers(DataTable dtPers, long idorg, bool isOnlyNew, out int errCnt, out int addCnt, out int replaceCnt);

        void ImportPersExp(DataTable dtExp, Dictionary<long, long> dict);

        void DeletePersByCode(List<long> codes);

        /// <summary>
        /// Removes every person of the organisation, not just selected ones.
        /// </summary>
        void DeletePersByIdOrg(long idorg);

        /// <summary>
        /// Проверяет наличие физлиц по коду организации
        /// </summary>
        bool ExistsPersonsByOrg(long idOrg);

        DataTable GetPersonsVO(long idOrg);

        void DeletePersVOByCodes(List<long> codes);

        void UpdatePersVO(DataTable dt);

    }
}
