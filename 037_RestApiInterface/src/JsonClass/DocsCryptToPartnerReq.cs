using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RestApiInterface.JsonClass
{
	/// <summary>
	/// Запрос на обработку контрактного документа отправителя
	/// </summary>
	[Serializable]
	public class DocsCryptToPartnerReq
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
		/// Контрактные документы на обработку
		/// </summary>
		[JsonProperty("Documents")]
		public IList<DocumentEx> Documents { get; set; }

		/// <summary>
		/// Сертификаты и ключи
		/// </summary>
		[JsonProperty("CertKeyGroup")]
		public IList<CertKeyGroup> CertKeyGroup { get; set; }

		/// <summary>
		/// Пользователь
		/// </summary>
		[JsonIgnore]
		public int IdUser { get; set; }

		/// <summary>
		/// Only CardCode, ExDocID, DocID and DocRplInfo are carried per document. The CertKeyGroup
		/// list is passed by reference, not copied. IdUser is not in JSON, so the caller must set
		/// it before converting.
		/// </summary>
		public DocsCryptReq ToDocsCryptReq()
		{
			DocsCryptReq r = new DocsCryptReq { IdOrg = IdOrg, Edrpou = Edrpou, Dept = Dept, CertKeyGroup = this.CertKeyGroup, IdUser = IdUser };

			// A null or empty Documents list leaves r.Documents null rather than empty.
			if (Documents?.Count > 0)
			{
				r.Documents = new List<Document>();
				foreach (var doc in Documents)
				{
					var value = new Document
					{
						CardCode = doc.CardCode, ExDocID = doc.ExDocID, DocID = doc.DocID,
						DocRplInfo = doc.DocRplInfo
					};
					r.Documents.Add(value);
				}
			}

			return r;

		}
	}
}
