using Newtonsoft.Json;
using System;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Ответ с описанием документов
	/// </summary>
	[Serializable]
	public class DocInfoResp
	{
		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("EDRPOU")]
		public string EDRPOU { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("ORGNAME")]
		public string ORGNAME { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("DEPT")]
		public string DEPT { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("IDORG")]
		public object IDORG { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("CARDCODE")]
		public object CARDCODE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("PERTYPE")]
		public int PERTYPE { get; set; }

		/// <summary>
		///  дата
		/// </summary>
		[JsonProperty("PERDATE")]
		public DateTime PERDATE { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("FORMCODE")]
		public object FORMCODE { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("CHARCODE")]
		public string CHARCODE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("STATUS")]
		public int STATUS { get; set; }

		/// <summary>
		/// статус документа, текст
		/// </summary>
		[JsonProperty("STATUSNAME")]
		public string STATUSNAME { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("SENDSTT")]
		public int SENDSTT { get; set; }

		/// <summary>
		/// статус отправки, текст
		/// </summary>
		[JsonProperty("SENDSTTNAME")]
		public string SENDSTTNAME { get; set; }

		/// <summary>
		///  дата
		/// </summary>
		[JsonProperty("CRTDATE")]
		public DateTime CRTDATE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("UM")]
		public int UM { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("CRTUSER")]
		public int CRTUSER { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("CRTUNAME")]
		public string CRTUNAME { get; set; }

		/// <summary>
		///  дата
		/// </summary>
		[JsonProperty("MODDATE")]
		public DateTime MODDATE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("MODUSER")]
		public object MODUSER { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("MODUNAME")]
		public string MODUNAME { get; set; }

		/// <summary>
		///  дата
		/// </summary>
		[JsonProperty("IMPDATE")]
		public object IMPDATE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("IMPUSER")]
		public object IMPUSER { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("IMPUNAME")]
		public object IMPUNAME { get; set; }

		/// <summary>
		///  дата
		/// </summary>
		[JsonProperty("REGDATE")]
		public object REGDATE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("CONSOLED")]
		public int CONSOLED { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("DOCNAME")]
		public string DOCNAME { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("DOCID")]
		public string DOCID { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("IDPARENT")]
		public object IDPARENT { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("EXDOCID")]
		public object EXDOCID { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("NOTES")]
		public string NOTES { get; set; }

		/// <summary>
		///  строка
		/// </summary>
		[JsonProperty("NOTATION")]
		public string NOTATION { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("MOVETYPE")]
		public int MOVETYPE { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("INTRASH")]
		public int INTRASH { get; set; }

		/// <summary>
		///  Дата
		/// </summary>
		[JsonProperty("LASTUPDATE")]
		public DateTime LASTUPDATE { get; set; }

		/// <summary>
		///  строка 
		/// </summary>
		[JsonProperty("IMPFILENAME")]
		public object IMPFILENAME { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("KVTSTT")]
		public object KVTSTT { get; set; }

		/// <summary>
		///  Дата
		/// </summary>
		[JsonProperty("EXPDATE")]
		public object EXPDATE { get; set; }

		/// <summary>
		///  Дата документа
		/// </summary>
		[JsonProperty("DOCDATE")]
		public DateTime DOCDATE { get; set; }

		/// <summary>
		///  строка, номер документа
		/// </summary>
		[JsonProperty("DOCNUM")]
		public string DOCNUM { get; set; }

		/// <summary>
		///  число
		/// </summary>
		[JsonProperty("SIDESIGN")]
		public int SIDESIGN { get; set; }
	}
}
