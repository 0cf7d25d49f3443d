using Newtonsoft.Json;
using System;

namespace RestApiInterface.JsonClass
{
	[Serializable]
	public class DocFieldValue
	{
		/// <summary>
		/// A value is located by TAB, LINE and NAME together. Names are upper case to match the
		/// JSON keys exactly.
		/// </summary>
		[JsonProperty("TAB")]
		public int TAB { get; set; }
		[JsonProperty("LINE")]
		public int LINE { get; set; }
		[JsonProperty("NAME")]
		public string NAME { get; set; }
		[JsonProperty("VALUE")]
		public string VALUE { get; set; }
	}

	/// <summary>
	/// Same location and value as DocFieldValue, plus the per-field check result. Code and Message
	/// are omitted when null.
	/// </summary>
	[Serializable]
	public class DocFieldValueEx
	{
		[JsonProperty("TAB")]
		public int TAB { get; set; }
		[JsonProperty("LINE")]
		public int LINE { get; set; }
		[JsonProperty("NAME")]
		public string NAME { get; set; }
		[JsonProperty("VALUE")]
		public string VALUE { get; set; }

		/// <summary>
		/// Код ошибки поля
		/// 0 — поле проверено с успехом
		/// -1 — ошибка в структуре внешнего документа
		/// -2 — ошибка в структуре внутреннего документа
		/// -3 — разные кодировки контрактного и внешнего документов
		/// -4 — ошибка совпадения типов значений поля в документах
		/// -5 — несовпадение длин значений поля
		/// -6 — несовпадение добавленных значений поля
		/// -7 — пропущенный элемент внешнего документа (уровень 2)
		/// -8 - добавленный элемент внешнего документа (уровень 2)
		/// -255 — различные другие ошибки
		/// </summary>
		[JsonProperty("Code", NullValueHandling = NullValueHandling.Ignore)]
		[System.ComponentModel.DefaultValue(null)]
		public int? Code { get; set; }

		/// <summary>
		///  Информационное сообщение Может содержать описание ошибки поля Может отсутствовать, если код возврата 0
		/// </summary>
		[JsonProperty("Message", NullValueHandling = NullValueHandling.Ignore)]
		public string Message { get; set; }
	}
}
