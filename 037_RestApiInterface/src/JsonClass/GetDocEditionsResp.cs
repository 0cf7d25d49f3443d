using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Each edition arrives as a loose column-to-value map. Code is always serialised, even on
	/// success.
	/// </summary>
	[Serializable]
	public class GetDocEditionsResp
	{
		/// <summary>
		///  Справочник
		/// </summary>
		[JsonProperty("Docs")]
		public List<Dictionary<string, object>> Docs { get; set; }

		/// <summary>
		///  Код ошибки
		/// </summary>
		[JsonProperty("Code")]
		public int Code { get; set; }

		/// <summary>
		/// Сообшение
		/// </summary>
		[JsonProperty("Message")]
		public string Message { get; set; }
	}
}
