using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Запрос на подготовку документов к шифрованию
	/// </summary>
	[Serializable]
	public class CryptReq
	{
		/// <summary>
		/// Ид организации
		/// </summary>
		[JsonProperty("IdOrg")]
		public long IdOrg { get; set; }

		/// <summary>
		/// ЕДРПОУ
		/// </summary>
		[JsonProperty("Edrpou")]
		public string Edrpou { get; set; }

		/// <summary>
		/// Отдел
		/// </summary>
		[JsonProperty("Dept")]
		public string Dept { get; set; }

		/// <summary>
		/// Полный протокол с подробностями ошибок
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
		public bool FullProtocol { get; set; }
	
		/// <summary>
		/// Сертификаты и ключи
		/// </summary>
		[JsonProperty("CertKeyGroup")]
		public IList<CertKeyGroup> CertKeyGroup { get; set; }
	}
}
