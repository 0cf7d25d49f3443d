using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Запрос на обработку электронного документа 
	/// </summary>
	[Serializable]
	public class DocsReq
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
		///  Документы на обработку
		/// </summary>
		[JsonProperty("Documents")]
		public IList<Document> Documents { get; set; }

		/// <summary>
		/// Пользователь
		/// </summary>
		[JsonIgnore]
		public int IdUser { get; set; }
	}
}
