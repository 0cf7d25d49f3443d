using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Ответ на запрос справочника организации (на словарь)
	/// </summary>
	[Serializable]
	public class DictionaryResp
	{
		/// <summary>
		/// Словарь
		/// </summary>
		[JsonProperty("Dictionary")]
		public List<Dictionary<string, object>> Dictionary { get; set; }

		/// <summary>
		/// Код ошибки
		/// </summary>
		[JsonProperty("Code")]
		public int Code { get; set; }

		/// <summary>
		/// Имя словаря
		/// </summary>
		[JsonProperty("Name")]
		public string Name { get; set; }
		/// <summary>
		/// Если код 200 можно не возвращать
		/// </summary>
		[JsonProperty("Message")]
		public string Message { get; set; }
	}
}
