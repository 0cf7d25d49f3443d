using RestApiInterface.JsonClass;
using System;
using System.Collections.Generic;
using System.Data;


namespace RestApiInterface
{
    /// <summary>
    /// Operations of the plugin. Documents are addressed by cardCode, exDocID or docID together
    /// with idOrg.
    /// </summary>
    public interface IRestApi
    {
        /// <summary>
        /// Returns the template register as a DataTable; its columns are defined by the
        /// implementation.
        /// </summary>
        DataTable GetTemplatesReestr();

        /// <summary>
        /// Получить схему шаблона документа по символьному коду
        /// </summary>
        /// <param name="charCode"> символьный код документа</param>
        DocScheme GetTemplateScheme(string charCode);

        /// <summary>
        /// Сохранение полученного документа
        /// </summary>
        /// <param name="cryptReq">Запрос с данными</param>
        StatusResult ReceiveCorrespondence(CryptReq cryptReq);

        /// <summary>
        /// Отправка документов в Gov
        /// </summary>
        /// <param name="docsCryptReq">Запрос с документами одного типа и одного отправителя (orgID+dept)</param>
        List<StatusResult> SendToGov(DocsCryptReq docsCryptReq);

        /// <summary>
        /// Отправка накладных в Partner
        /// </summary>
        /// <param name="docsCryptReq">Запрос с накладными и ЭЦП</param>
        StatusResult SendNaklToPtn(DocsCryptReq docsCryptReq);

        /// <summary>
        /// Отправка документов rtf на электронный адрес
        /// </summary>
        /// <param name="docsCryptReq">Запрос с документами и ЭЦП</param>
        StatusResult SendRTF(DocsCryptReq docsCryptReq);

        /// <summary>
        /// Сохранить данные в документе
        /// </summary>
        /// <param name="id_user">Идентификатор пользователя в системе (idprcard R_PRCARDS)</param>
        /// <param name="cardCode">Картковый код документа</param>
        /// <param name="values">значения для сохранения</param>
        /// <param name="overwrite">перезаписать данные</param>
        /// <param name="check">проверить корректность данных</param>
        /// <returns></returns>
        SingleResult SetValues(long id_user, long cardCode, List<DocFieldValue> values, bool overwrite, bool check);

        /// <summary>
        /// Получить квитанцию документа
        /// </summary>
        /// <param name="cardCode">Картковый код документа</param>
        /// <param name="fileName">Ім'я файла КВТ</param>
        DataSet GetDocKvt(long cardCode, string exDocID, string fileName);

        /// <summary>
        /// Создать документ выбранного типа
        /// </summary>
        /// <param name="userLogin">Идентификатор пользователя в системе (idprcard R_PRCARDS)</param>
        /// <param name="edrpou">Edrpou организации</param>
        /// <param name="dept">Dept организации</param>
        /// <param name="shablonType">Тип документа согласно R_REPCODES</param>
        /// <param name="charCode">Тип документа согласно R_REPCODES</param>
        /// <param name="exDocId">Идентификатор обмениваемого документа</param>
        /// <param name="values">Значения доп. параметров</param>
        SingleResult MakeDoc(string userLogin, string edrpou, string dept, int shablonType,string charCode, string exDocId, List<DocFieldValue> values);
        /// <summary>
        /// Full overload of MakeDoc: adds the period type and date, the signing side, the document
        /// state (null means none given) and a validation switch.
        /// </summary>
        SingleResult MakeDoc(string userLogin, string edrpou, string dept, int shablonType, string charCode, string exDocId, List<DocFieldValue> values, int per_type, DateTime per_date, int sideSign, int? docStan, bool check);

        /// <summary>
        /// Создать документ на основе данных справочника
        /// </summary>
        /// <param name="char_code">Код документа</param>
        /// <param name="per_type">Тип периода документа</param>
        /// <param name="per_date">Дата начала периода документа</param>
        /// <param name="id_org">Id фун-организации</param>
        /// <param name="id_user">id пользователя СЭД</param>
        /// <param name="isConsoled">Признак, должен ли документ быть консолидирующим</param>
        /// <param name="idParent">Код родительского документа (эта информация обязательно берется с QLS входящего документа)</param>
        /// <param name="exDocID">Идентификатор обмениваемого документа</param>
        /// <returns></returns>
        SingleResult CreateDocumentByParam(string char_code, int per_type, DateTime per_date, long id_org, int id_user, bool isConsoled, long? idParent, string exDocID, int? docStan);

        /// <summary>
        /// Добавить к документу приложение
        /// </summary>
        /// <param name="req"></param>
        void AddAppendix(AddAppendixReq req);
        /// <summary>
        /// Переместить документ в корзину
        /// </summary>
        /// <param name="id_user">Идентификатор пользователя в системе (idprcard R_PRCARDS)</param>
        /// <param name="cardCode">Картковый код документа</param>
        /// <param name="exDocID">Идентификатор обмениваемого документа</param>
        /// <param name="docID">Идентификатор локального документа</param>
        /// <returns>Результат выполнения в формате JSON</returns>
        SingleResult MoveToTrash(int id_user, long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Получить поля документа
        /// </summary>
        /// <param name="cardCode">Картковый код документа</param>
        List<DocFieldValueEx> GetValues(long cardCode);

        /// <summary>
        /// Получить код функциональной организации
        /// </summary>
        /// <param name="edrpou">Код ЕДРПОУ функциональной организации</param>
        /// <param name="dept">Отдел функциональной организации</param>
        /// <returns>Код функциональной организации</returns>
        SingleResult GetOrgCode(long id_user, string edrpou, string dept);

        /// <summary>
        /// Получить Id пользователя в системе
        /// </summary>
        /// <param name="userLogin">Уникальный идентификатор пользователя в системе (idprcard R_PRCARDS)</param>
        /// <returns>Код R_PRCARDS</returns>
        SingleResult GetUserId(string userLogin);

        /// <summary>
        /// Получить данные о документе
        /// </summary>
        /// <param name="idOrg">Id фун-организации</param>
        /// <param name="cardCode">Символьный код</param>
        /// <param name="exDocID">Идентификатор обмениваемого документа</param>
        /// <param name="docID">Внутренний код в информационной базе СЭД-10</param>
        /// <returns>Таблица R_DOCUMENTS с информацией о документе</returns>
        DataTable GetDocInfo(long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Получить статус документа
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        /// <param name="cardCode">Символьный код</param>
        /// <param name="exDocID">Идентификатор обмениваемого документа</param>
        /// <param name="docID">Внутренний код в информационной базе СЭД-10</param>
        SingleResult GetDocStatus(long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Получить статус отправки документа
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        /// <param name="cardCode">Символьный код</param>
        /// <param name="exDocID">Идентификатор обмениваемого документа</param>
        /// <param name="docID">Внутренний код в информационной базе СЭД-10</param>
        SingleResult GetDocSendStt(long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Получить признак перемещения документа в корзину
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        /// <param name="cardCode">Символьный код</param>
        /// <param name="exDocID">Идентификатор обмениваемого документа</param>
        /// <param name="docID">Внутренний код в информационной базе СЭД-10</param>
        /// <returns></returns>
        SingleResult GetInTrashStatus(long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Получить реестр первички по диапазону дат 
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        /// <param name="docType">Тип обмениваемых документов</param>
        /// <param name="moveType">type документов
        /// 1 - отправленные документы
        /// 2 - полученные
        /// </param>
        /// <param name="dateFrom">Дата начала выбирки</param>
        /// <param name="dateEnd">Дата окончания выбирки</param>
        DataSet GetPrimaryReestr(long idOrg, int docType, int moveType, DateTime dateFrom, DateTime dateEnd);

        /// <summary>
        /// Получить информацию о проверках товарных накладных за определенный период
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        /// <param name="dpaStt">Тип проведения проверки</param>
        /// <param name="regDateFrom">Начальная дата периода регистраций</param>
        /// <param name="regDateEnd">Конечная дата периода регистраций</param>
        DataSet GetNaklRegInfo(long idOrg, int dpaStt, DateTime regDateFrom, DateTime regDateEnd);

        /// <summary>
        /// Получить доступные шаблоны для обмена первичкой
        /// </summary>
        /// <param name="orgId">ID фун-организации</param>
        /// <param name="partId">ID партнера</param>
        /// <param name="groupId">ID группы шаблонов</param>
        /// <returns></returns>
        DataTable GetPrimaryTemplates(long orgId, long partId, long groupId);

        /// <summary>
        /// Returns the template as a string for the given organisation, partner and template id.
        /// </summary>
        string GetTemplate(long orgId, long partId, string templateId);

        /// <summary>
        /// Получить версию СЭД-10 плагина
        /// </summary>
        /// <returns></returns>
        long GetPrgVersion();

        #region RestApiOnlyExport

        /// <summary>
        /// Отправить документы партнерам
        /// </summary>
        List<ToPartnerResp> SendToPartner(DocsCryptToPartnerReq docsCryptReq);

        /// <summary>
        /// Добавить e-mail для отправки ссылки на документ
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="email"></param>
        /// <returns></returns>
        StatusResult AddSendHref(long cardCode, string email);

        /// <summary>
        /// Подписать документы аналогично кнопке Подписать
        /// </summary>
        StatusResult SendSignHref(SendSignHrefReq docsCryptReq);

        /// <summary>
        /// Печать документов в PDF с QR кодом
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        /// <param name="cardCode">Символьный код</param>
        /// <param name="exDocID">Код документа</param>
        /// <param name="docID">doc_id документа</param>
        /// <param name="signerInfo">Послать информацию о подписантах (контрольные суммы и данные Public key)</param>
        /// <param name="facsimile">Напечатать подпись и печать в pdf в картинку (банковская)</param>
        /// <returns></returns>
        List<AppendixEx> PrintDocPDF(long idOrg, long cardCode, string exDocID, string docID, int signerInfo, bool facsimile);
        
        /// <summary>
        /// Получить подписанный в СТД документ
        /// </summary>
        AppendixEx GetSignedDoc(long idOrg, long cardCode, string exDocID, string docID, int dataType);

        /// <summary>
        /// Подписать asice пакет на токене или файловым ключом
        /// </summary>
        List<SignedASICEResp> GetSignedASICE(SignedASICEReq req, int id_user);

        /// <summary>
        /// Получить данные подписантов
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="cardCode"></param>
        /// <param name="exDocID"></param>
        /// <param name="docID"></param>
        /// <returns></returns>
        string GetDocSigners(long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Получить квитанцию на документ
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="cardCode"></param>
        /// <param name="exDocID"></param>
        /// <param name="docID"></param>
        /// <returns></returns>
        Appendix GetDocProtocol(long idOrg, long cardCode, string exDocID, string docID );

        /// <summary>
        /// Получить приложение, включая подписи/ приложение без подписи/ только подписи  для определенного документа из СТД-10
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="cardCode"></param>
        /// <param name="exDocID"></param>
        /// <param name="docID"></param>
        /// <param name="typeapp"> true - только подписи,
        /// false - само приложение без подписи</param>
        /// <param name="typesign">true - включая подписи</param>
        /// <returns></returns>
        string GetDocAppendix(long idOrg, long cardCode, string exDocID, string docID, bool typeapp,bool typesign);

        /// <summary>
        /// Получить версию Docking
        /// </summary>
        /// <returns></returns>
        string GetVerDocking();

        /// <summary>
        /// Получить путь на папку с приложением плагинов СТД-10
        /// </summary>
        /// <returns></returns>
        string GetAppFolder();

        /// <summary>
        /// Получить ссылку на веб-страницу просмотра документа
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="cardCode"></param>
        /// <param name="exDocID"></param>
        /// <param name="docID"></param>
        SingleResult GetDocWebAdr(long idOrg, long cardCode, string exDocID, string docID);

        #endregion

        /// <summary>
        /// Универсальный метод для доступа к таблице документов
        /// </summary>
        /// <param name="condString">Строка поиска</param>
        /// <param name="idOrg">Код фунциональной организации (R_ORGS)</param>
        /// <param name="inTrash">Признак нахождения документа в корзине или нет (null - все документы)</param>
        List<Dictionary<string, object>> DocumentsDataSet(string condString, long idOrg, bool? inTrash);

        /// <summary>
        /// group filters the partners returned for the organisation.
        /// </summary>
        List<PARTNER> GetPartners(long idOrg, string group);

        /// <summary>
        /// Получить код документа-ответа на документ с даным карточным кодом
        /// </summary>
        /// <param name="cardCode">Код документа</param>
        /// <returns></returns>
        long GetAnswer(long cardCode);

        /// <summary>
        /// moveType follows GetPrimaryReestr: 1 for sent and 2 for received documents within the
        /// date range.
        /// </summary>
        DataSet GetGovQLS(long idOrg, int moveType, DateTime dateFrom, DateTime dateEnd, string charCode);

        /// <summary>
        /// Writes the partner list for the organisation; the outcome is reported in SingleResult,
        /// not by an exception.
        /// </summary>
        SingleResult SetPartners(long idOrg, IList<PARTNER> partners);
        /// <summary>
        /// Returns whether the login succeeded; rcd receives the record code through the out
        /// parameter.
        /// </summary>
        bool CheckLogin(string login, string password, out long rcd);
        
        /// <summary>
        /// Получить данные из справочника
        /// </summary>
        /// <param name="hbName">наименование справочника (таблица R_SYS_REFERNCES)</param>
        /// <param name="idOrg">id функциональной организаци</param>
        DictionaryResp GetDictionary(string hbName, long idOrg);

        /// <summary>
        /// Получения редакций документов выбранного документа
        /// </summary>
        /// <param name="idOrg"></param>
        /// <param name="cardCode"></param>
        /// <param name="exDocID"></param>
        /// <param name="docID"></param>
        GetDocEditionsResp GetDocEditions(long idOrg, long cardCode, string exDocID, string docID);

        /// <summary>
        /// Записать данные в справочник
        /// </summary>
        /// <param name="hbName">наименование справочника (таблица R_SYS_REFERNCES)</param>
        /// <param name="idOrg">id функциональной организаци</param>
        /// <param name="overwrite">признак записи данных</param>
        /// <param name="dictionary">запись справочника или список записей справочника</param>
        SingleResult SetDictionary(string hbName, long idOrg, bool overwrite, List<Dictionary<string, object>> dictionary);

        /// <summary>
        /// Проверить документ или список документов
        /// </summary>
        List<SingleResult> Check(DocsReq req);
        /// <summary>
        /// Отримати список токенів та відповідних ключів
        /// </summary>
        /// <param name="idOrg">ID фун-организации</param>
        GetTokensResp GetTokens(long idOrg);

        /// <summary>
        /// Создание документа на основе документа. 
        /// Используется для создания документов отмены сформированных документов для передачи ее по СЭД
        /// </summary>
        /// <param name="userId">пользователь id</param>
        /// <param name="edrpou">Edrpou организации</param>
        /// <param name="dept">Dept организации</param>
        /// <param name="cardCode">код документа</param>
        /// <param name="exDocId">ИД документа в обмене</param>
        /// <param name="docID">ИД документа в системе</param>
        /// <param name="CTEXT">примечание</param>
        SingleResult CreateAgreementToCancelDoc(int userId, string edrpou, string dept, long cardCode, string exDocId, string docID, string CTEXT);

        /// <summary>
        /// Записыватет данные в лог компонента ClientLogger
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="evenType"></param>
        /// <param name="evenText"></param>
        /// <param name="idUser"></param>
        /// <param name="idOrg"></param>
        /// <param name="pcIp"></param>
        void CurrentEventRestApi(DateTime? dateTime, string evenType, string evenText, long idUser, long? idOrg, string pcIp);
    }
}
