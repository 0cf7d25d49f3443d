using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Запрос на добавление приложений к документу
	/// </summary>
	[Serializable]
	public class AddAppendixReq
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
		/// Код отправителя, для кого предназначены сертификаты fileName.p7s
		/// </summary>
		[JsonProperty("CardCode")]
		public long CardCode { get; set; }

		/// <summary>
		/// Интернет-идентификатор документа отправителя
		/// </summary>
		[JsonProperty("ExDocID")]
		public string ExDocID { get; set; }

		/// <summary>
		/// Ид документа в бухгалтерии
		/// </summary>
		[JsonProperty("DocID")]
		public string DocID { get; set; }

		/// <summary>
		/// Приложения к документу (для сообщения 2-го уровня подтверждения квитанции 14)
		/// </summary>
		[JsonProperty("Appendixs")]
		public IList<Appendix> Appendixs { get; set; }
	}

	/// <summary>
	/// Приложение к документу (для сообщения 14)
	/// </summary>
	[Serializable]
	public class Appendix
	{
		/// <summary>
		/// Имя файла имя_файла_подписанного_документа + "_att_"+ наименование_приложения_к_документу + ".расширение" (например: "___8_att_FileName1.pdf")
		/// </summary>
		[JsonProperty("FileName")]
		public string FileName { get; set; }

		/// <summary>
		/// Сертификат в DER-представлении в односимвольной бинарной кодировке
		/// </summary>
		[JsonProperty("File")]
		public byte[] File { get; set; }

		/// <summary>
		/// Признак внедрения подписи
		///     true — приложение внедрено в контейнер
		///     false — приложение не внедрено в контейнер
		/// </summary>
		[JsonProperty("Attachment")]
		public bool Attachment { get; set; }
	}

	/// <summary>
	/// Result form of Appendix, returned per attachment. Code and Message are left out of the JSON
	/// when null.
	/// </summary>
	[Serializable]
	public class AppendixEx
	{
		/// <summary>
		/// Имя файла 
		/// </summary>
		[JsonProperty("FileName")]
		public string FileName { get; set; }

		/// <summary>
		/// Сертификат в DER-представлении в односимвольной бинарной кодировке
		/// </summary>
		[JsonProperty("File")]
		public byte[] File { get; set; }

		/// <summary>
		/// Признак внедрения подписи
		///     true — приложение внедрено в контейнер
		///     false — приложение не внедрено в контейнер
		/// </summary>
		[JsonProperty("Attachment")]
		public bool Attachment { get; set; }

		/// <summary>
		/// Код состояния контрактного документа
		///     0 — добавлено
		///	    -1 — произошла непредвиденная ошибка
		///	    -2 — подпись и контейнер не соответствуют форматам
		///	    -3 — подпись не верна
		///	    -4 — не удалось разобрать подпись
		///	    -5 — сертификат отозван
		///	    -6 — сертификат пока не действителен
		///	    -7 — истек срок действия сертификата
		///	    -8 — не удалось построить цепочку сертификатов к доверенному корневому центру сертификации
		///	    -14 — сертификат не предназначен для указанных в нем алгоритмов
		///     -15 — сертификат не подходит по параметрам для проставленной подписи
		///	    -16 — пустой сертификат
		///	    -255 — другие ошибки 
		///     -256 — код ошибки слишком сложный, смотрите поле message
		/// </summary>
		[JsonProperty("Code", NullValueHandling = NullValueHandling.Ignore)]
		[System.ComponentModel.DefaultValue(null)]
		public int? Code { get; set; }

		/// <summary>
		/// Подробное описание кода состояния
		/// </summary>
		[JsonProperty("Message", NullValueHandling = NullValueHandling.Ignore)]
		public string Message { get; set; }
	}
}
