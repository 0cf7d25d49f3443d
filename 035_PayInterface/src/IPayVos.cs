using static PayData.Vos;
using System;
using System.Data;
namespace PayInterface
{
    //
    // Summary:
    //     Атрибуты методов работы с сущностью начислений
    public interface IPayVos
    {

        #region Методы получения данных из таблиц

        /// <summary>
        /// Pay-type catalog of a firm; the overload with code narrows it to one pay type.
        /// </summary>
        VOSDataTable GetVos(long firm);

        VOSDataTable GetVos(long firm, long code);

        VOGROUPDataTable GetVosGroup(long firm);

        VOPARAMDataTable GetVosParam(long firm);

        /// <summary>
        /// Multi-value parameter of a pay type; a value is saved per call of SaveVosMultyParam.
        /// </summary>
        VOPARAMDataTable GetVosMultyParam(long firm, int cdvo, short cd_param);

        /// <summary>
        /// Clearing before saving keeps a parameter from collecting old values.
        /// </summary>
        void DeleteVosMultyParam(long firm, int cdvo, short cd_param);
        void SaveVosMultyParam(long firm, int cdvo, short cd_param, string param_value);

        VOPARAMTYPEDataTable GetVosParamType();

        #endregion

        #region Методы Управления таблицей VOS

        /// <summary>
        /// вставляет запись CM_VO(auto) в таблицу, возварщает new код
        /// </summary>
        int AddVo(long firm, string charcode, string name, int method, int cm_sys, int type, int group, int sortcode, int param1, int param2, int param3, int param4, int makefuture, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end);

        /// <summary>
        /// вставляет запись CM_VO(auto) в таблицу, возварщает new код
        /// </summary>
        int AddVo(long firm, string charcode, string name, int num, int method, int cm_sys, int type, int group, int sortcode, int param1, int param2, int param3, int param4, int makefuture, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end);

        /// <summary>
        /// обновляет запись в таблице VOS
        /// </summary>
        void UpdVo(int code, string charcode, string name,  int method, int cm_sys, int type, int group, int sortcode, int param1, int param2, int param3, int param4, int makefuture, int typeposting, int useclass8, DateTime dt_beg, DateTime dt_end);

        /// <summary>
        /// удаляет запись из таблицы VOS
        /// </summary>
        void DelVo(int code);

        /// <summary>
        /// Проверяет на наличие выборок, где есть данное начисление
        /// </summary>
        bool ChkVoCalc(long firm, int code);

        #endregion Управление таблицей VOS

        #region Методы управления таблицей VOPARAM

        /// <summary>
        /// добавляет параметр к CSDependence записи из таблицы VOPARAM
        /// </summary>
        void AddVoParam(long firm, int code, short cd_param, double val);

        /// <summary>
        /// обновляет значение параметра в записи таблицы VOPARAM
        /// </summary>
        void UpdVoParam(long firm, int code, short cd_param, double val);

        /// <summary>
        /// удаляет запись из таблицы VOPARAM
        /// </summary>
        void DelVoParam(long firm, int code, short cd_param);

        /// <summary>
        /// Finds parameter rows and pay types that have lost their link, for cleanup.
        /// </summary>
        VOPARAMDataTable FindLostVOParams(long firm);

        VOSDataTable FindLostVOs(long firm);
        #endregion Управление таблицей VOPARAM

        #region Методы by firm

        /// <summary>
        /// Lists the orders that apply to the employee in the period dtRp.
        /// </summary>
        DataTable FindCommandsInPerios(long idpers, DateTime dtRp);

        /// <summary>
        /// Writes rsum20 to a record of the given firm and period.
        /// </summary>
        void UpdateRSUM20(long code, long firm, DateTime period, double rsum20);

        #endregion
    }
}
