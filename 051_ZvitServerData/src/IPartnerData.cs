using System.Collections.Generic;
using System.Data;
using ZvitData;
using System;

namespace ZvitServerData
{
    /// <summary>
    /// Partner reference data: addresses, phones, bank details and change history. Callers must
    /// dispose the instance.
    /// </summary>
    public interface IPartnerData : IDisposable
    {
        /// <summary>
        /// Получить основные данные корреспондента по его коду
        /// </summary>
        PartnerDS.HBPARTNERDataTable GetPartnerByIdOrg(long idorg);
        /// <summary>
        /// Получить данные адресата корреспондента по его коду
        /// </summary>
        PartnerDS.HBPARTNERADRDataTable GetPartnerAdrByIdOrg(long idorg);

        /// <summary>
        /// Получить телефоны адресата корреспондента по коду корреспондента
        /// </summary>
        PartnerDS.HBPARTNERADRTELDataTable GetPartnerAdrTelByIdOrg(long idorg);

        /// <summary>
        /// Получить банковские реквизиты корреспондента по его коду
        /// </summary>
        PartnerDS.HBPARTNERBNKDataTable GetPartnerBnkByIdOrg(long idorg);

        /// <summary>
        /// Получить историю внесения изменений в данные корреспондента по коду корреспондента
        /// </summary>
        PartnerDS.HBPARTNERHISTORYDataTable GetPartnerHistoryByIdOrg(long idorg);

        /// <summary>
        /// Returns a group code; look at the result before creating a new group.
        /// </summary>
        long CheckExistsPartnerGrp(long idorg);
        /// <summary>
        /// The overload without Dept can match a partner in any branch.
        /// </summary>
        bool CheckPartnerDSByIPN(string IPN, long IDOrg);
        /// <summary>
        /// Проверка существования корреспондента по ИПН и IDOrg филиала
        /// </summary>
        bool CheckPartnerDSByIPN(string IPN, long IDOrg, string Dept);
        /// <summary>
        /// Dept comes back as an out value, taken from the partner record that was found.
        /// </summary>
        string GetEdrpouByIPN(string IPN, long IDOrg, out string Dept);
        /// <summary>
        /// Получить код ЕДПРОУ корреспондента по ИПН
        /// </summary>
        /// <param name="Dept">Филиал из данных периода</param>
        string GetEdrpouByIPN(string IPN, long IDOrg, string Dept);
        /// <summary>
        /// The bool result says whether a partner was found; the out values are only meaningful
        /// when it is true.
        /// </summary>
        bool GetCodeEdrpouByIPN(string IPN, long IDOrg, out string edrpou, out long code, out string Dept);

        /// <summary>
        /// Import order matters. Partners come first, because dictNewCodePartner maps old partner
        /// codes to new ones. The returned address map then feeds ImportPartnerRstAdrTel.
        /// </summary>
        Dictionary<long, long> ImportPartnerRstAdr(DataTable dtAdr, Dictionary<long, long> dictNewCodePartner);

        void ImportPartnerRstAdrTel(DataTable dtAdrTel, Dictionary<long, long> dictNewCodeAdr);

        void ImportPartnerRstBnk(DataTable dtBnk, Dictionary<long, long> dictNewCodePartner);

        void ImportPartnerRstHistory(DataTable dtHistory, Dictionary<long, long> dictNewCodePartner);

        /// <summary>
        /// Each dictionary in the list holds the address fields of one partner.
        /// </summary>
        void UpdateParnerAdrInfo(List<Dictionary<string, string>> lstPartner, long IDOrg);

        void CreateNewOrganizationPartnerGrp(long idorg);

    }
}
