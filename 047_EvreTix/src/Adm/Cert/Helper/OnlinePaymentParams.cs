using Newtonsoft.Json;
namespace EvreTix.Adm.Cert.Helper
{
    /// <summary>
    /// Request body for the online payment. The JSON names come from JsonProperty, so renaming a
    /// property does not change the payload. Only SN is omitted when null; other strings are sent
    /// as null, and unset ints as 0.
    /// </summary>
    public class OnlinePaymentParams
    {
        /// <summary>
        /// ОКПО организации
        /// </summary>
        [JsonProperty("edrpou")]
        public string Edrpou { get; set; }

        /// <summary>
        /// Наименование организации
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Тип организации
        /// </summary>
        [JsonProperty("org_type")]
        public int Org_type { get; set; }

        /// <summary>
        /// Стоимость сертификата для ИНГ.
        /// </summary>
        [JsonProperty("amount")]
        public int Amount { get; set; }

        /// <summary>
        /// Тип печати
        /// </summary>
        [JsonProperty("stamp")]
        public int Stamp { get; set; }

        /// <summary>
        /// Срок действия сертификата в месяцах для среднего носителя
        /// </summary>
        [JsonProperty("period")]
        public int Period { get; set; }

        /// <summary>
        /// ВЫдача сертификата в личном кабинете клиента (через ссылку)
        /// </summary>
        [JsonProperty("cloudKey")]
        public int CloudKey { get; set; }
        /// <summary>
        /// Флаг перевыпуска
        /// </summary>
        [JsonProperty("reissue")]
        public int Reissue { get; set; }

        /// <summary>
        /// Серийный номер перевыпускаемого сертификата
        /// </summary>
        [JsonProperty("sn",NullValueHandling = NullValueHandling.Ignore)]
        public string SN { get; set; }

        /// <summary>
        /// Тип сертификата
        /// </summary>
        [JsonProperty("type_cert")]
        public int Type_cert { get; set; }

        /// <summary>
        /// Срок действия сертификата в месяцах для высокого носителя
        /// </summary>
        [JsonProperty("time_cert")]
        public int Time_cert { get; set; }
    }
}
