using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
    /// <summary>
    /// Serializable for binary or remoting transfer as well as JSON. The two [JsonIgnore] keys
    /// below are never read from or written to JSON, so after deserialization they stay 0 until the
    /// caller sets them.
    /// </summary>
    [Serializable]
    public class PARTNERCONTACTS
    {
        /// <summary>
        /// Not part of the JSON payload, so a deserialized contact always has CODE 0.
        /// </summary>
        [JsonIgnore]
        public long CODE { get; set; }

        /// <summary>
        /// Owner link kept only in memory; JSON carries the contact without its partner id.
        /// </summary>
        [JsonIgnore]
        public long IDPARTNER { get; set; }

        [JsonProperty("NAME")]
        public string NAME { get; set; }

        [JsonProperty("DESCRIPTION")]
        public string DESCRIPTION { get; set; }

        /// <summary>
        /// Null when the JSON omits the key, so callers must handle null as well as an empty list.
        /// </summary>
        [JsonProperty("PARTNERCONTACTSTEL")]
        public IList<PARTNERCONTACTSTEL> PARTNERCONTACTSTEL { get; set; }

        [JsonProperty("PARTNERCONTACTSEMAIL")]
        public IList<PARTNERCONTACTSEMAIL> PARTNERCONTACTSEMAIL { get; set; }
    }

    [Serializable]
    public class PARTNERCONTACTSEMAIL
    {
        [JsonProperty("EMAIL")]
        public string EMAIL { get; set; }

        /// <summary>
        /// Like CODE on the contact, this key and the contact link below are not in JSON and arrive
        /// as 0.
        /// </summary>
        [JsonIgnore]
        public long CODE { get; set; }

        [JsonIgnore]
        public long PARTNERCONTACT { get; set; }
    }

    [Serializable]
    public class PARTNERCONTACTSTEL
    {
        [JsonProperty("TELNUM")]
        public string TELNUM { get; set; }

        /// <summary>
        /// Same as the e-mail rows: the database keys are not in JSON and stay 0 after
        /// deserialization.
        /// </summary>
        [JsonIgnore]
        public long CODE { get; set; }

        [JsonIgnore]
        public long PARTNERCONTACT { get; set; }
    }

    [Serializable]
    public class PARTNEREXT
    {
        /// <summary>
        /// Database keys are excluded from JSON; only the agreement fields below travel.
        /// </summary>
        [JsonIgnore]
        public long CODE { get; set; }

        [JsonIgnore]
        public long IDPARTNER { get; set; }

        /// <summary>
        /// DateTime is not nullable, so a missing DOG_DATE deserializes as DateTime.MinValue, not
        /// null.
        /// </summary>
        [JsonProperty("DOG_DATE")]
        public DateTime DOG_DATE { get; set; }

        [JsonProperty("DOG_NUM")]
        public string DOG_NUM { get; set; }

        [JsonProperty("CHECKED")]
        public int CHECKED { get; set; }

        [JsonProperty("DOG_NAME")]
        public string DOG_NAME { get; set; }
    }

    [Serializable]
    public class PARTNERS
    {
        /// <summary>
        /// Wrapper so the list is serialized under the "PARTNER" key rather than as a bare array.
        /// </summary>
        [JsonProperty("PARTNER")]
        public IList<PARTNER> PARTNER { get; set; }
    }

    /// <summary>
    /// Request for sending signing links; Emails lists the recipients and Documents lists the
    /// documents. Any of the three ids in ShortDocument can identify a document.
    /// </summary>
    [Serializable]
    public class SendSignHrefReq
    {
        [JsonProperty("IdOrg")]
        public long IdOrg { get; set; }

        [JsonProperty("Edrpou")]
        public string Edrpou { get; set; }

        [JsonProperty("Dept")]
        public string Dept { get; set; }

        /// <summary>
        /// Null when the key is absent; an empty list and a missing key are different inputs.
        /// </summary>
        [JsonProperty("Emails")]
        public IList<string> Emails { get; set; }

        [JsonProperty("Documents")]
        public IList<ShortDocument> Documents { get; set; }

        [JsonProperty("CertKey")]
        public CertKeyGroup CertKey { get; set; }
    }

    [Serializable]
    public class ShortDocument
    {
        [JsonProperty("CardCode")]
        public long CardCode { get; set; }

        [JsonProperty("ExDocID")]
        public string ExDocID { get; set; }

        [JsonProperty("DocID")]
        public string DocID { get; set; }
    }

    /// <summary>
    /// Batch request. IdOrg, or Edrpou together with Dept, identifies the sender, and CertKeyGroup
    /// lists the keys used for signing.
    /// </summary>
    [Serializable]
    public class DocsCryptReq
    {   
        [JsonProperty("IdOrg")]
        public long IdOrg { get; set; }

        [JsonProperty("Edrpou")]
        public string Edrpou { get; set; }

        [JsonProperty("Dept")]
        public string Dept { get; set; }

        [JsonProperty("Documents")]
        public IList<Document> Documents { get; set; }

        [JsonProperty("CertKeyGroup")]
        public IList<CertKeyGroup> CertKeyGroup { get; set; }

        /// <summary>
        /// Set on the server side only; never read from or written to JSON, so a deserialized
        /// request has IdUser 0.
        /// </summary>
        [JsonIgnore]
        public int IdUser { get; set; }
    }

    /// <summary>
    /// One signer of a document. Members with a bare [JsonProperty] are serialized under their C#
    /// names.
    /// </summary>
    [Serializable]
    public class DocSigner
    {   
        [JsonProperty("SignState")]
        public int SignState { get; set; }

        [JsonProperty("Title")]
        public string Title { get; set; }

        [JsonProperty("EDRPOU")]
        public string EDRPOU { get; set; }

        [JsonProperty]
        public string DRFO { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Issuer { get; set; }

        [JsonProperty]
        public string Serial { get; set; }

        [JsonProperty]
        public string SN { get; set; }

        /// <summary>
        /// DateBeg, DateEnd and TSP are non-nullable, so missing values deserialize as
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty]
        public DateTime DateBeg { get; set; }

        [JsonProperty]
        public DateTime DateEnd { get; set; }

        [JsonProperty]
        public string Cert { get; set; }

        [JsonProperty]
        public int Verif { get; set; }

        [JsonProperty]
        public DateTime TSP { get; set; }
    }

    /// <summary>
    /// Has no JSON attributes, so Newtonsoft uses the public property names as keys. The explicit
    /// parameterless constructor is what the serializer calls.
    /// </summary>
    [Serializable]
    public class DocTableDesc
    {        
        public DocTableDesc()
        {

        }

        /// <summary>
        /// Номер реквізиту
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// Символьний код реквізиту
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Опис реквізиту
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Список полів таблиці 
        /// </summary>
        public List<DocFieldDesc> Fields { get; set; }
    }

    /// <summary>
    /// Base document reference; DocumentEx adds notification contacts and keeps these JSON keys.
    /// </summary>
    [Serializable]
    public class Document
    {
        [JsonProperty("CardCode")]
        public long CardCode { get; set; }

        [JsonProperty("ExDocID")]
        public string ExDocID { get; set; }

        [JsonProperty("DocID")]
        public string DocID { get; set; }

        [JsonProperty("DocRplInfo")]
        public DocRplInfo DocRplInfo { get; set; }

    }

    [Serializable]
    public class DocumentEx : Document
    {
        [JsonProperty("NotifyContacts")]
        public List<string> NotifyContacts { get; set; }
    }

    [Serializable]
    public class DocumentsDataSetResp
    {
        /// <summary>
        /// Typed as object because the value type depends on the data source; with Newtonsoft a
        /// JSON number usually arrives as long, so do not cast it blindly to int.
        /// </summary>
        [JsonProperty]
        public object CODE { get; set; }

        [JsonProperty]
        public object IDORG { get; set; }

        [JsonProperty]
        public object FORM { get; set; }

        [JsonProperty]
        public string CHARCODE { get; set; }

        [JsonProperty]
        public int PERTYPE { get; set; }

        [JsonProperty]
        public DateTime PERDATE { get; set; }

        [JsonProperty]
        public DateTime CRTDATE { get; set; }

        [JsonProperty]
        public DateTime MODDATE { get; set; }

        [JsonProperty]
        public int STATUS { get; set; }

        [JsonProperty]
        public int FLAGS { get; set; }

        [JsonProperty]
        public string NAME { get; set; }

        [JsonProperty]
        public int DELETED { get; set; }

        [JsonProperty]
        public int IDREPCODE { get; set; }

        /// <summary>
        /// The nullable members stay null when the column has no value, while the non-nullable ones
        /// default to 0 or DateTime.MinValue.
        /// </summary>
        [JsonProperty]
        public int? IDPARENT { get; set; }

        [JsonProperty]
        public string REPCODENUM { get; set; }

        [JsonProperty]
        public int SPECIF { get; set; }

        [JsonProperty]
        public int SENDSTT { get; set; }

        [JsonProperty]
        public int? SORTCOLLVAL { get; set; }

        [JsonProperty]
        public DateTime LASTUPDATE { get; set; }

        [JsonProperty]
        public DateTime? IMPDATE { get; set; }

        [JsonProperty]
        public DateTime? EXPDATE { get; set; }
    }

    /// <summary>
    /// Додаток rtf для передачі через REST API
    /// </summary>
    [Serializable]
    public class RtfAppendixeRestApi
    {
        /// <summary>
        /// Код додатка
        /// </summary>
        public long Code { get; set; }

        /// <summary>
        /// Ім'я файлу додатка
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Дані додатка
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// Підпис додатка
        /// </summary>
        public RtfSign Sign { get; set; }

        /// <summary>
        /// Картковий код документа
        /// </summary>
        public long CardCode { get; set; }

        /// <summary>
        /// Id функціональної організації
        /// </summary>
        public long IdOrg { get; set; }

        /// <summary>
        /// Дата імпорту додатка
        /// </summary>
        public DateTime ImpDate { get; set; }

        /// <summary>
        /// Вказує, чи використовується підпис формату cades
        /// </summary>
        public bool CadesUsed { get; set; }

        /// <summary>
        /// Вказує, чи додаток формату "pdf"
        /// </summary>
        public bool IsPDF { get; set; }

        /// <summary>
        /// Вказує, чи це додаток до виправлення помилки до вже переданого документа
        /// </summary>
        public bool IsSevAppendix { get; set; }

        /// <summary>
        /// Номер, що представляє чергу для відправлення цього додатка
        /// </summary>
        public int Batch { get; set; }

        /// <summary>
        /// Has no Json attributes; it serializes under its own name, as a number unless a
        /// StringEnumConverter is configured.
        /// </summary>
        public AppendixType AppendixType { get; set; }
    }

    /// <summary>
    /// Представляє підпис якоїсь частини документа (документа, додатка або протоколу)
    /// </summary>
    [Serializable]
    public class RtfSign
    {
        /// <summary>
        /// Код, на який вказує підпис
        /// </summary>
        public long AppendixCode { get; set; }
        /// <summary>
        /// Підписані дані
        /// </summary>
        public byte[] DataWithSign { get; set; }

        /// <summary>
        /// Тип підписанта. 
        /// </summary>
        public DocSignState SignState { get; set; }

        /// <summary>
        /// Порядковий номер підписанта серед інших підписантів документу того самого типу підпису
        /// </summary>
        public short SignNumber { get; set; }

        /// <summary>
        /// Ідентифікаційний код підписанта - цифрового підпису
        /// </summary>
        public string SignerDrfo { get; set; }

        /// <summary>
        /// ПІБ підписанта
        /// </summary>
        public string SignerName { get; set; }

        /// <summary>
        /// Конструктор для створення об'єкту RtfSign для вказаного додатка.
        /// </summary>
        /// <param name="appendixCode"></param>
        public RtfSign(long appendixCode)
        {
            // This is the only constructor, so Newtonsoft binds the JSON "AppendixCode" to the
            // appendixCode parameter by name. Renaming either one breaks deserialization.
            AppendixCode = appendixCode;
        }
    }


    /// <summary>
    /// Request to build signed ASiC-E packages; each Docs entry chooses which parts go into the
    /// package.
    /// </summary>
    [Serializable]
    public class SignedASICEReq
    {
        [JsonProperty("IdOrg")]
        public long IdOrg { get; set; }

        [JsonProperty("Edrpou")]
        public string Edrpou { get; set; }

        [JsonProperty("Dept")]
        public string Dept { get; set; }

        [JsonProperty("Documents")]
        public List<Docs> Documents { get; set; }

        [JsonProperty("CertKey")]
        public CertKeyGroup CertKey { get; set; }
    }

    [Serializable]
    public class Docs
    {
        [JsonProperty("CardCode")]
        public long CardCode { get; set; }

        [JsonProperty("ExDocID")]
        public string ExDocID { get; set; }

        [JsonProperty("DocID")]
        public string DocID { get; set; }

        /// <summary>
        /// PDF, XML and Attachment are int flags, not bool, so the JSON carries numbers.
        /// </summary>
        [JsonProperty("PDF")]
        public int PDF { get; set; }

        [JsonProperty("XML")]
        public int XML { get; set; }

        [JsonProperty("Attachment")]
        public int Attachment { get; set; }
    }

    [Serializable]
    public class SignedASICEResp
    {
        [JsonProperty("CardCode")]
        public long CardCode { get; set; }

        [JsonProperty("FileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Newtonsoft writes byte[] as a base64 string.
        /// </summary>
        [JsonProperty("File")]
        public byte[] File { get; set; }

        /// <summary>
        /// Когда все успешно - 0
        /// Когда ошибка - !=0
        /// </summary>
        [JsonProperty("Code")]
        public int? Code { get; set; }

        /// <summary>
        /// Сообщение с ошибкой
        /// </summary>
        [JsonProperty("Message", NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }
    }

    [Serializable]
    public class SingleResult
    {
        [JsonProperty]
        public int Code { get; set; }

        /// <summary>
        /// Name and Value are omitted from JSON when null; Message is always written, even as null.
        /// </summary>
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("Value", NullValueHandling = NullValueHandling.Ignore)]
        public string Value { get; set; }

        [JsonProperty]
        public string Message { get; set; }
    }

    [Serializable]
    public class StatusResult
    {
        [JsonProperty("Code")]
        public long Code { get; set; }

        [JsonProperty]
        public string Message { get; set; }

        [JsonProperty]
        public string Proto { get; set; }

        /// <summary>
        /// Protocol is omitted when null, so clients must treat a missing key as "no protocol".
        /// </summary>
        [JsonProperty("Protocol", NullValueHandling = NullValueHandling.Ignore)]
        public RcvProtocol Protocol { get; set; }
    }

    [Serializable]
    public class RcvProtocol
    {
        [JsonProperty("Documents")]
        public IList<ProtocolItem> Documents { get; set; }
    }

    [Serializable]
    public class ProtocolItem
    {
        /// <summary>
        /// With Populate, a CardCode missing from JSON becomes -1 rather than 0, so "not supplied"
        /// can be told apart from a real 0. The default is also skipped by DefaultValueHandling
        /// when serializing, according to that setting.
        /// </summary>
        [System.ComponentModel.DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public long CardCode { get; set; }

        [JsonProperty]
        public string CharCode { get; set; }

        /// <summary>
        /// A missing SendStt also deserializes as -1, which marks it as not reported.
        /// </summary>
        [System.ComponentModel.DefaultValue(-1)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public int SendStt { get; set; }

        [JsonProperty]
        public string Message { get; set; }
    }

    /// <summary>
    /// Code, Message and Proto have no attributes and are always serialized under their member
    /// names.
    /// </summary>
    [Serializable]
    public class ToPartnerResp
    {
        public long Code { get; set; }

        public string Message { get; set; }

        public string Proto { get; set; }

        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public RcvProtocol Protocol { get; set; }

        /// <summary>
        /// Ассоциированный с загруженным документом URL
        /// </summary>
        [JsonProperty(NullValueHandling=NullValueHandling.Ignore, DefaultValueHandling=DefaultValueHandling.Ignore)]
        public string Url { get; set; }

        /// <summary>
        /// Отправлять ли ссылку на документ на email партнера.
        /// Используется только при отправке корреспонденции на нескольких подписантов при выборе отправки корреспонденции подписанту-директору.
        /// 0(false) - не отправлять на email;
        /// 1(true) - отправить на email
        /// </summary>
        public int OnlyHref { get; set; }

        /// <summary>
        /// Email партнера, на который отправили ссылку на документ
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SendHrefTo { get; set; }
    }

    [Serializable]
    public class GetTokensResp
    {
        /// <summary>
        /// Токены. Если отсутствуют - общая ошибка
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<TokenInfo> Tokens { get; set; }

        /// <summary>
        /// Код ошибки. Если null - операция успешна
        /// </summary>
        [JsonProperty( NullValueHandling = NullValueHandling.Ignore)]
        public long? Code { get; set; }

        /// <summary>
        /// Always serialized, even when Tokens is present.
        /// </summary>
        [JsonProperty]
        public string Message { get; set; }
    }

    [Serializable]
    public class TokenInfo
    {
        /// <summary>
        /// Название CSP
        /// </summary>
        [JsonProperty]
        public string ProviderName { get; set; }
        /// <summary>
        /// Номер слота для локальных токенов
        /// </summary>
        [JsonProperty]
        public int SlotId { get; set; }
        /// <summary>
        /// Описание средства чтения токена
        /// </summary>
        [JsonProperty]
        public string SlotDescription { get; set; }
        /// <summary>
        /// Идентификатор производителя средства чтения
        /// </summary>
        [JsonProperty]
        public string SlotManufacturerID { get; set; }

        /// <summary>
        /// Удаленное ли это средство чтения
        /// </summary>
        [JsonProperty]
        public bool IsRemoteSlot { get; set; }

        /// <summary>
        /// Метка токена
        /// </summary>
        [JsonProperty]
        public string TokenLabel { get; set; }

        /// <summary>
        /// Идентификатор производителя токена
        /// </summary>
        [JsonProperty]
        public string TokenManufacturerID { get; set; }

        /// <summary>
        /// Модель токена
        /// </summary>
        [JsonProperty]
        public string TokenModel { get; set; }

        /// <summary>
        /// Серийный номер
        /// </summary>
        [JsonProperty]
        public string TokenSerialNumber { get; set; }

        /// <summary>
        /// Признак использования именованных закрытых ключей
        /// </summary>
        [JsonProperty]
        public bool UseNamedKeys { get; set; }

        /// <summary>
        /// Ключи токена
        /// </summary>
        [JsonProperty( NullValueHandling = NullValueHandling.Ignore)]
        public List<KeyInfo> Keys { get; set; }
    }

    /// <summary>
    /// A key inside a token; the whole list is dropped from TokenInfo JSON when null.
    /// </summary>
    [Serializable]
    public class KeyInfo
    {
        /// <summary>
        /// Отличительное имя ключа
        /// </summary>
        [JsonProperty]
        public string KeyId { get; set; }
        /// <summary>
        /// Идентификатор ключа
        /// </summary>
        [JsonProperty]
        public string KeyIndex { get; set; }
        /// <summary>
        /// Метка ключа
        /// </summary>
        [JsonProperty]
        public string KeyLabel { get; set; }
    }

    /// <summary>
    /// Identifies a token for signing. SlotId is nullable because remote slots have no local slot
    /// number.
    /// </summary>
    [Serializable]
    public class CryptoTokenId
    {
        /// <summary>
        /// Имя поставщика сервиса цифровой подписи
        /// </summary>
        [JsonProperty]
        public string ProviderName { get; set; }

        /// <summary>
        /// Идентификатор слота считывателя, если используется локальный считыватель
        /// </summary>
        [JsonProperty]
        public int? SlotId { get; set; }

        /// <summary>
        /// Серийный номер токена
        /// </summary>
        [JsonProperty]
        public string TokenSerialNumber { get; set; }

        /// <summary>
        /// Признак использования именованных ключей
        /// В случае, если true, Key заполнять не обязательно.
        /// В случае, если false, обязательно заполнить поле Key
        /// </summary>
        [JsonProperty]
        public bool UseNamedKeys { get; set; }

        /// <summary>
        /// Признак удаленного слота
        /// </summary>
        [JsonIgnore]
        public bool IsRemoteSlot { get; set; }

        /// <summary>
        /// Serialized as an ordinary JSON string with the rest of the object.
        /// </summary>
        [JsonProperty]
        public string TokenPassword { get; set; }

        /// <summary>
        /// IsRemoteSlot, IsDepository and the flag below exist only in memory; they are lost in a
        /// JSON round trip and come back false.
        /// </summary>
        [JsonIgnore]
        public bool IsDepository{ get; set; }

        [JsonIgnore]
        public bool PUMBSmartSign { get; set; }
    }

}
