using System;
using System.Data;
using MELVILIA.Document;
using MELVILIA.Config;
using MELVILIA.Document.Script.VB.Interfaces;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Класс установления соответствия запросу по взаимодействию с госорганом (класс запроса).
	/// </summary>
	[Serializable]
	public class ZGovRequest
	{
		/// <summary>
		/// Реализация запросов по взаимодействию с госорганом.
		/// </summary>
		internal static IZGovRequest _GovRequest = MELVILIAEnvironment.GetObject<IZGovRequest>();
		/// <summary>
		/// Метод получения документа со СКАНом и ответом на запрос по взаимодействию с госорганом (класс запроса).
		/// </summary>
		/// <param name="exDocIDRequest">Внешний идентификатор документа с запросом</param>
		/// <param name="docNumRequest">Номер документа с запросом</param>
		/// <param name="exDocIDNN">Внешний идентификатор документа с СКАНом и ответом на запрос</param>
		/// <returns></returns>
		public ZDocument GetNNResponse(string exDocIDRequest, string docNumRequest, string exDocIDNN)
		{
			VisualDocument doc = _GovRequest.GetNNResponse(exDocIDRequest, docNumRequest, exDocIDNN);
			if (doc != null)
			{
				// The caller receives the script wrapper of the found document, not the
				// VisualDocument itself.
				return doc.Script.ZDocumentObj;
			}
			return null;
		}

		/// <summary>
		/// Метод получения сведений по документам со СКАНом и ответом на запрос по взаимодействию с госорганом (класс запроса).
		/// </summary>
		/// <param name="idOrg">Внутреннй ID организации</param>
		/// <param name="datebeg">Дата начала интервала</param>
		/// <param name="dateend">Дата окончания интервала</param>
		/// <param name="num_beg">Начало интервала номеров</param>
		/// <param name="num_end">Окончание интервала номеров</param>
		/// <returns></returns>
		public ZDataset GetNNResponseList(long idOrg, DateTime datebeg, DateTime dateend, long num_beg, long num_end)
		{
			return _GovRequest.GetNNResponseList(idOrg, datebeg, dateend, num_beg, num_end);
		}

		/// <summary>
		/// Метод получения сведений по документам со СКАНом и ответом на запрос по взаимодействию с госорганом (класс запроса).
		/// </summary>
		/// <param name="idOrg">Внутреннй ID организации</param>
		/// <param name="nnDS">Сведения о документах со СКАНом и ответом на запрос в виде IDataset.Tables[0].
		/// Обязательные поля запроса: [DOCTYPE] Вид документа [DOCDATE] Дата документа [NN_NUM1] Номер документа</param>
		/// <returns></returns>
		public ZDocument GetNNResponseNN(long idOrg, DataSet nnDS)
		{
			// The request is sent only when the first table has DOCTYPE, DOCDATE and NN_NUM1;
			// otherwise the result is null without a call. A null nnDS throws.
			if (nnDS.Tables.Count > 0 && nnDS.Tables[0].Columns.Contains("DOCTYPE") &&
				nnDS.Tables[0].Columns.Contains("DOCDATE") &&
				nnDS.Tables[0].Columns.Contains("NN_NUM1"))
			{
				VisualDocument doc = _GovRequest.GetNNResponseNN(idOrg, nnDS);
				if (doc != null)
				{
					return doc.Script.ZDocumentObj;
				}
			}
			return null;
		}
	}
}
