using System;
using MELVILIA.Config;
using System.Data;
using MELVILIA.Document.Script.VB;
using System.Reflection;
using MELVILIA.Document.Script.VB.Interfaces;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Класс работы с первичными документами
	/// </summary>
	[Serializable]
	public class ZPrimaryDocs
	{
		/// <summary>
		/// Ссылка на класс Первичных документов
		/// </summary>
		internal static IPrimaryDocsVB _PDocImpl = MELVILIAEnvironment.GetObject<IPrimaryDocsVB>();
		/// <summary>
		/// Код пользователя
		/// </summary>
		protected long _IdUser;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="idUser">Код пользователя</param>
		public ZPrimaryDocs(long idUser)
		{
			_IdUser = idUser;
		}

		/// <summary>
		/// Возвращает множество разделов регламентации отчетности
		/// </summary>
		/// <returns>Множество разделов регламентации отчетности</returns>
		public ZDataset GetParts()
		{
			return new ZDataset(_PDocImpl.GetParts());
		}

		/// <summary>
		/// Возвращает множество групп, к которым принадлежит организация
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <returns>Множество групп, к которым принадлежит организация</returns>
		public ZDataset GetGroups(long orgId)
		{
			return new ZDataset(_PDocImpl.GetGroups(orgId));
		}

		/// <summary>
		/// Возвращает множество форм первичных документов, к которым есть доступ у организации
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <param name="partId">Раздел регламентации отчетности</param>
		/// <param name="groupId">код группы, к которой принадлежит организация</param>
		/// <returns>Множество форм первичных документов, к которым есть доступ у организации</returns>
		public ZDataset GetTemplates(long orgId, long partId, long groupId)
		{
			return new ZDataset(_PDocImpl.GetTemplates(orgId, partId, groupId));
		}

		/// <summary>
		/// Возвращает форму первичного документа
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <param name="partId">Раздел регламентации отчетности</param>
		/// <param name="templateId">Внутренний код формы первичного документа</param>
		/// <returns>Форма первичного документа</returns>
		public string GetTemplate(long orgId, long partId, string templateId)
		{
			return _PDocImpl.GetTemplate(orgId, partId, templateId);
		}

		/// <summary>
		/// Возвращает форму первичного документа
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <returns>Форма первичного документа</returns>
		public string GetTemplatesXML(long orgId)
		{
			return _PDocImpl.GetTemplatesXML(orgId);
		}

		/// <summary>
		/// Создание нового первичного документа. 
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <param name="userId">Код пользователя, создавшего документ</param>
		/// <param name="partId">Раздел регламентации отчетности</param>
		/// <param name="templateId">Внутренний код формы первичного документа</param>
		/// <param name="docXML">XML-представление документа.</param>
		/// <param name="docId">Идентификатор документа. Если задан, то будет перезаписан существующий документ.</param>
		/// <param name="docDate">Дата документа.</param>
		/// <param name="protoText">Протокол, состоящий из множества сообщений разных типов (уровней)</param>
		/// <returns>0 - успешно</returns>
		public int ImportDoc(long orgId, long userId, long partId, string templateId, string docXML, long docId, DateTime docDate, out string protoText)
		{
			// When COM modules may not run, the method returns 0, the same code as success, and an
			// empty protocol text.
			if (!ZApplication.CanRunModuleCOM())
			{
				protoText = string.Empty;
				return 0;
			}
			return _PDocImpl.ImportDoc(orgId, userId, partId, templateId, docXML, docId, docDate, out protoText);
		}

		/// <summary>
		/// Импорт существующих отчетов.
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <param name="userId">Код пользователя, создавшего документ</param>
		/// <param name="templateId">Внутренний код формы первичного документа</param>
		/// <param name="docId">Идентификатор документа.</param>
		/// <param name="docDate">Дата документа.</param>
		/// <param name="isParent">Родительский или дочерний отчет</param>
		/// <param name="docXML">XML-представление документа.</param>
		/// <param name="protoText">Протокол - множество сообщений разных типов (уровней)</param>
		/// <returns>0 - успешно</returns>
		public int ImportReport(long orgId, long userId, string templateId, string docId, DateTime docDate, long isParent, string docXML, out string protoText)
		{
			if (!ZApplication.CanRunModuleCOM())
			{
				protoText = string.Empty;
				return 0;
			}
			return _PDocImpl.ImportReport(orgId, userId, templateId, docId, docDate, isParent, docXML, out protoText);
		}

		/// <summary>
		/// Возвращает множество документов первичной отчетности по различным критериям.
		/// </summary>
		/// <param name="orgId">ID организации</param>
		/// <param name="charCode">Аббревиатура</param>
		/// <param name="num">Номер документа</param>
		/// <param name="docDate">Дата документа</param>
		/// <returns>Множество документов первичной отчетности</returns>
		public ZDataset SeekDocumens(long orgId, string charCode, string num, DateTime docDate)
		{
			return new ZDataset(_PDocImpl.SeekDocumens(orgId, charCode, num, docDate));
		}

		/// <summary>
		/// Создает новый документ.
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <param name="charCode">Аббревиатура документа</param>
		/// <param name="num">Номер документа</param>
		/// <param name="docDate">Дата документа</param>
		/// <returns>Новый документ</returns>
		public ZDocument CreateDocument(long orgId, string charCode, string num, DateTime docDate)
		{
			if (!ZApplication.CanRunModuleCOM())
			{
				// Null is returned both when COM modules may not run and when no document is
				// produced.
				return null;
			}
			VisualDocument doc = _PDocImpl.CreateDocument(orgId, charCode, num, docDate);
			if (doc != null)
			{
				return doc.Script.ZDocumentObj;
			}
			return null;
		}

		/// <summary>
		/// Создает новый или открывает существующий документ.
		/// </summary>
		/// <param name="orgId">Внутренний код организации</param>
		/// <param name="userId">Код пользователя, создавшего документ</param>
		/// <param name="charCode">Аббревиатура документа</param>
		/// <param name="num">Номер документа</param>
		/// <param name="docDate">Дата документа</param>
		/// <param name="exDocID">Внешний идентификатор документа</param>
		/// <param name="reWrite">Признак перезаписи данных в документе</param>
		/// <remarks>
		/// reWrite = false - при создании нового документа открывать существующий документ на вкладке Создание документов
		///			 	   - в журнал из первичных создавать новый документ, если данных нет
		///			 	   - в документе при проведении документа создается новый относительно того, из которого проводим
		/// reWrite = true  - при открытии в журнале документа из панели ЭД создается новый документ
		///		 	   - в документе на вкладке Создание документов при открытии существующего документа идет перезапись его данных
		/// </remarks>
		/// <returns>Новый или открывает существующий документ</returns>
		public ZDocument OpenOrCreateDocument(long orgId, long userId, string charCode, string num, DateTime docDate, string exDocID, bool reWrite)
		{
			if (!ZApplication.CanRunModuleCOM())
			{
				return null;
			}
			VisualDocument doc = _PDocImpl.OpenOrCreateDocument(orgId, userId, charCode, num, docDate, exDocID, reWrite);
			if (doc != null)
			{
				return doc.Script.ZDocumentObj;
			}
			return null;
		}

		/// <summary>
		/// Метод, указывающий состояние отправки реквизита Накладная (часть первичного документа) в ДПА и партнеру
		/// </summary>
		/// <param name="ExDocID">Внешний идентификатор первичного документа</param>
		/// <param name="sendDPAStatus">Состояние отправки реквизита Накладная в ДПА</param>
		/// <param name="sendPartnerStatus">Состояние отправки реквизита Накладная партнеру</param>
		/// <returns></returns>
		public bool GetNaklSendStatuses(string ExDocID, out int sendDPAStatus, out int sendPartnerStatus)
		{
			return _PDocImpl.GetNaklSendStatuses(ExDocID, out sendDPAStatus, out sendPartnerStatus);
		}

		/// <summary>
		/// Метод, указывающий состояние отправки реквизитов Звітності/Окр_копії форм статистичної звітності (часть первичного документа) в ДПА и партнеру
		/// </summary>
		/// <param name="idOrg">Внутренний код организации</param>
		/// <param name="ExDocID">Внешний идентификатор первичного документа</param>
		/// <param name="SDoc">Тип реквизита 0 - Звітність, 1 - Окр_копії форм статистичної звітності</param>
		/// <param name="sendDPAStatus">Состояние отправки реквизита в ДПА</param>
		/// <param name="sendPartnerStatus">Состояние отправки реквизита партнеру</param>
		/// <returns></returns>
		public bool GetSDOCSendStatuses(long idOrg, string ExDocID, int SDoc, out int sendDPAStatus, out int sendPartnerStatus)
		{
			return _PDocImpl.GetSDOCSendStatuses(idOrg, ExDocID, SDoc, out sendDPAStatus, out sendPartnerStatus);
		}

		/// <summary>
		/// Метод, для получения данных для протокола по реквизиту Накладная (часть первичного документа)
		/// </summary>
		/// <param name="ExDocID">Внешний идентификатор первичного документа или другого документа с реквизитом Накладная (часть первичного документа)</param>
		/// <param name="cardCode">Код карточки журнала</param>
		/// <returns></returns>
		public ZDataset GetDocKVT(string ExDocID, long cardCode)
		{
			return _PDocImpl.GetDocKVT(ExDocID, cardCode);
		}

		/// <summary>
		/// Метод формирует дату уведомления об окончательной обработке документа из протокола
		/// </summary>
		/// <param name="ExDocID">Внешний идентификатор первичного документа или другого документа с реквизитом Накладная (часть первичного документа)</param>
		/// <param name="cardCode">Код карточки журнала</param>
		/// <returns></returns>
		public string GetDocProtocol(string ExDocID, long cardCode)
		{
			string res = string.Empty;
			// Loaded by reflection from EvreTix.dll at call time; the result is cast to string, so
			// a non-string return throws.
			res = (string)ZApplication.InvokeMethod("EvreTix.dll", "EvreTix.RTFDoc.RtfRstManager", "GetDocProtocol", BindingFlags.InvokeMethod, new object[] { ExDocID, cardCode });
			return res;
		}

		/// <summary>
		/// Проверка существования документа по указанным параметрам.
		/// </summary>
		/// <param name="doc_date">Дата документа</param>
		/// <param name="doc_num">Номер документа</param>
		/// <param name="doc_sum">Сумма документа</param>
		/// <param name="partner_edrpou">Код ЕГРПОУ партнера</param>
		/// <param name="datebeg">Начало интервала дат создания и регистрации документов</param>
		/// <param name="dateend">Конец интервала дат создания и регистрации документов</param>
		/// <returns>0 - не существует, >0 - ид существующего документа</returns>
		public long ExistRtfDoc(DateTime doc_date, string doc_num, double doc_sum, string partner_edrpou, DateTime datebeg, DateTime dateend)
		{
			return _PDocImpl.ExistRtfDoc(doc_date, doc_num, doc_sum, partner_edrpou, datebeg, dateend);
		}

		/// <summary>
		/// Метод получения сведений о документах-приложениях и [файлах ЭЦП] к основному документу
		/// </summary>
		/// <param name="cardCode">Регистрационный номер документа</param>
		/// <param name="exDocID">ИД первичного документа (Накладной)</param>
		/// <param name="typeapp">Тип результата: 0 - сведения о документах-приложениях, 1 - файлы документов-приложений</param>
		/// <param name="typesign">Тип результата: 0 - сведения о файлах ЭЦП, 1 - файлы ЭЦП</param>
		/// <returns></returns>
		public ZDataset GetAppendixSign(long cardCode, string exDocID, bool typeapp, bool typesign)
		{
			return _PDocImpl.GetAppendixSign(cardCode, exDocID, typeapp, typesign);
		}

		/// <summary>
		/// Метод получения pdf-документа
		/// </summary>
		/// <param name="cardCode">Регистрационный номер документа</param>
		/// <param name="exDocID">ИД первичного документа (Накладной)</param>
		/// <returns></returns>
		public ZDataset PrintDocPDF(long cardCode, string exDocID)
		{
			return (ZDataset)ZApplication.InvokeMethod("EvreTix.dll", "EvreTix.RTFDoc.RtfRstManager", "PrintDocPDF", BindingFlags.InvokeMethod, new object[] { cardCode, exDocID });
		}

		/// <summary>
		/// Метод очищения документа-приложения или [файла ЭЦП] из базы данных
		/// </summary>
		/// <param name="cardCode">Регистрационный номер документа</param>
		/// <param name="exDocID">ИД первичного документа (Накладной)</param>
		/// <returns></returns>
		public bool ClearAppendix(long cardCode, string exDocID)
		{
			return _PDocImpl.ClearAppendix(cardCode, exDocID);
		}

		/// <summary>
		/// Получить WEB-адрес документа в ДПА
		/// </summary>
		/// <param name="ExDocID">Внешний идентификатор первичного документа</param>
		/// <param name="cardCode">Код карточки журнала</param>
		/// <returns></returns>
		public string GetDocWebAdr(string ExDocID, long cardCode)
		{
			// The user id given to the constructor is passed along with this request.
			return _PDocImpl.GetDocWebAdr(_IdUser, ExDocID, cardCode);
		}

		/// <summary>
		/// Отбор первичных документов по реестру для представления сведений в ДПА.
		/// </summary>
		/// <param name="idOrg">Код организации из справочника</param>
		/// <param name="docType">Тип доумента. Возможные значения содержатся  в колонках T.DOCTYPE список доступных для регистрации документов</param>
		/// <param name="docMove">Признак направления. 1-исходящие, 0-входящие</param>
		/// <param name="dateBegin">Начало периода 23:59</param>
		/// <param name="dateEnd">Окончание периода 00:00</param>
		/// <returns>Записи, прошедшие по фильтру</returns>
		public ZDataset GetPrimaryReestr(long idOrg, int docType, int docMove, DateTime dateBegin, DateTime dateEnd)
		{
			// Null here means COM modules may not run, not that no records were found.
			if (!ZApplication.CanRunModuleCOM())
			{
				return null;
			}
			return _PDocImpl.GetPrimaryReestr(idOrg, docType, docMove, dateBegin, dateEnd);
		}

		/// <summary>
		/// Отбор первичных документов по реестру для представления сведений в ДПА с дополнительными параметрами.
		/// В System.OrgExData.XML_SERV_PARAMS - в табличке должны обязательно содержаться данные, 
		/// необходимые для реализации запроса (логин, Id организации через запятую)
		/// </summary>
		/// <param name="idOrg">Код организации из справочника (если idOrg=0, фильтрация по всем организациям с логином)</param>
		/// <param name="docType">Тип доумента. Возможные значения содержатся  в колонках T.DOCTYPE список доступных для регистрации документов</param>
		/// <param name="docMove">Признак направления. 1-исходящие, 0-входящие</param>
		/// <param name="dateBegin">Начало периода (дата создания документа в журнале)</param>
		/// <param name="dateEnd">Окончание периода (дата создания документа в журнале)</param>
		/// <param name="param">Дополнительные параметры запроса XML</param>
		/// <returns>Записи, прошедшие по фильтру</returns>
		public ZDataset GetPrimaryReestrEx(long idOrg, int docType, int docMove, DateTime dateBegin, DateTime dateEnd, string param)
		{
			if (!ZApplication.CanRunModuleCOM())
			{
				return null;
			}
			return _PDocImpl.GetPrimaryReestrEx(idOrg, docType, docMove, dateBegin, dateEnd, param);
		}

		/// <summary>
		/// Метод отправки простых XML-квитанций - для отправки в налоговую простыми квитанциями.
		/// </summary>
		/// <param name="idOrg">Внутренний код организации.</param>
		/// <param name="filterDS">Сведения о сопоставлениях - в виде IDataset.Tables[0].
		/// Обязательные поля запроса: [EXDOCID] Внешний идентификатор документа [SERIAL] Серия квитанции [NUMBER] Номер квитанции [TIMESTAMP] Дата.время создания XML-квитанции записи</param>
		/// <returns></returns>
		public ZDataset SentGetNDSPLTSTT(long idOrg, DataSet filterDS)
		{
			return _PDocImpl.SentGetNDSPLTSTT(idOrg, filterDS);
		}

		/// <summary>
		/// Получить регистрационную дату реквизита Накладная (часть первичного документа)
		/// </summary>
		/// <param name="ExDocID">Внешний идентификатор первичного документа или другого документа с реквизитом Накладная (часть первичного документа)</param>
		/// <returns></returns>
		public DateTime GetNaklRegDate(string ExDocID)
		{
			return _PDocImpl.GetNaklRegDate(ExDocID);
		}

		/// <summary>
		/// Прикрепление к докуменету приложений (файлов)
		/// </summary>
		/// <param name="fullFileName">Полное имя присоединяемого файла</param>
		/// <param name="ExDocID">Внешний идентификатор первичного документа</param>
		/// <param name="cardCode">Код карточки журнала</param>
		/// <returns></returns>
		public long AddAppendix(string fullFileName, string ExDocID, long cardCode)
		{
			if (!ZApplication.CanRunModuleCOM())
			{
				return 0;
			}
			// Return codes: 0 when COM modules may not run, 4 when the file name is longer than 50
			// characters, 8 when the file is missing or reading or storing it failed.
			if (System.IO.Path.GetFileName(fullFileName).Length > 50)
			{
				return 4;
			}
			if (!System.IO.File.Exists(fullFileName))
			{
				return 8;
			}
			try
			{
				// The file is read whole into memory before it is handed over.
				byte[] buffer;
				using (System.IO.FileStream fs = new System.IO.FileStream(fullFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					buffer = new byte[fs.Length];
					// A single Read call is assumed to fill the whole buffer.
					fs.Read(buffer, 0, buffer.Length);
					fs.Close();
					fs.Dispose();
				}
				return _PDocImpl.AddAppendix(fullFileName, buffer, ExDocID, cardCode);
			}
			catch
			{
			}
			return 8;
		}

		/// <summary>
		/// Получить внутренний номер регистрации реквизита Накладная (часть первичного документа)
		/// </summary>
		/// <param name="ExDocID">Внешний идентификатор первичного документа или другого документа с реквизитом Накладная (часть первичного документа)</param>
		/// <returns></returns>
		public string GetNaklRegNum(string ExDocID)
		{
			return _PDocImpl.GetNaklRegNum(ExDocID);
		}
	}
}
