using System.Drawing;

namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the tax invoices' windows that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class NaklResource
	{
		public static string DocPreparing
		{
			get { return "Підготовка документів..."; }
		}

		public static string DBFImportCancel
		{
			get { return "Перервати імпорт даних з DBF файлів?"; }
		}

		public static string WrongSelectedPeriod
		{
			get { return "Невірно обрано період: дата початку пізніша за дату закінчення."; }
		}

		public static string ThreeMonthLimit
		{
			get { return "Період не може перевищувати три місяці."; }
		}

		public static string ImportedJrnString
		{
			get { return "Накладну імпортовано"; }
		}

		public static string ReturnedJrnrString
		{
			get { return "Накладну повернуто"; }
		}

		public static string Waiting
		{
			get { return "Зачекайте, будь ласка..."; }
		}

		public static string AddRows
		{
			get { return "Додати рядки до вже наявних у реєстрі?"; }
		}

		public static string AskLoadAbsentDocs
		{
			get { return "У реєстрі бракує документів. Завантажити відсутні документи?"; }
		}

		public static string AutoSendDPA
		{
			get { return "Автоматичне надсилання до ДПС"; }
		}

		public static string BlockDocCopy
		{
			get { return "Копіювання неможливе: документ заблоковано."; }
		}

		public static string BlockGalsaRixMessage
		{
			get { return "Реєстр заблоковано для змін."; }
		}

		public static string CaptionRes
		{
			get { return "Результат"; }
		}

		public static string CheckDoc
		{
			get { return "Перевірити документ?"; }
		}

		public static string CheckNDSNoDifferences
		{
			get { return "Розбіжностей у сумах ПДВ не знайдено."; }
		}

		public static string CheckReg
		{
			get { return "Перевірка реєстрації"; }
		}

		public static string CopyDate
		{
			get { return "Дата копіювання"; }
		}

		public static string CopyExistsRNN
		{
			get { return "Реєстр за цей період уже існує. Продовжити копіювання?"; }
		}

		public static string CopyRNNSuccessed
		{
			get { return "Реєстр скопійовано."; }
		}

		public static string Copying
		{
			get { return "Копіювання"; }
		}

		public static string CreatePack
		{
			get { return "Створення пакета"; }
		}

		public static string CreateRNN
		{
			get { return "Створити реєстр"; }
		}

		public static string DelNaklRegPrevInfo
		{
			get { return "Видалити попередні відомості про реєстрацію накладних?"; }
		}

		public static string DelPortionErr
		{
			get { return "Помилка видалення порції: {0}\r\n{1}"; }
		}

		public static string ExpErr
		{
			get { return "Під час експорту сталася помилка."; }
		}

		public static string ExpWait
		{
			get { return "Відбувається експорт. Зачекайте..."; }
		}

		public static string ExportOk
		{
			get { return "Експорт виконано."; }
		}

		public static string ImpNaklProtocol
		{
			get { return "Оброблено записів: {0}\r\nДодано нових: {1}\r\nДодано наявних: {2}\r\nВилучено нових: {3}\r\nВилучено наявних: {4}\r\n"; }
		}

		public static string ImpWait
		{
			get { return "Відбувається імпорт. Зачекайте..."; }
		}

		public static string IsOkRegNakl
		{
			get { return "Накладні зареєстровано"; }
		}

		public static string NaklRegReq
		{
			get { return "Надіслати запит щодо реєстрації накладних?"; }
		}

		public static string InRstNav10
		{
			get { return "Згенерована"; }
		}

		public static string InRstNav11
		{
			get { return "Прийнята"; }
		}

		public static string InRstNav12
		{
			get { return "Не пройшла контроль"; }
		}

		public static string InRstNav13
		{
			get { return "Погоджена"; }
		}

		public static string Nav11
		{
			get { return "Прийнята"; }
		}

		public static string Nav12
		{
			get { return "Не пройшла контроль"; }
		}

		public static string Nav13
		{
			get { return "Погоджена"; }
		}

		public static string Nav1
		{
			get { return "На підпис бухгалтера"; }
		}

		public static string Nav10
		{
			get { return "Готово до формування"; }
		}

		public static string Nav2
		{
			get { return "На підпис директора"; }
		}

		public static string Nav3
		{
			get { return "На накладання печатки"; }
		}

		public static string Nav4
		{
			get { return "На підпис керівника"; }
		}

		public static string NoDataRegNakl
		{
			get { return "Немає даних про реєстрацію накладних"; }
		}

		public static string NoDataToSend
		{
			get { return "Немає даних для надсилання."; }
		}

		public static string NoError
		{
			get { return "Помилок не знайдено."; }
		}

		public static string NoQuarterlyRNN
		{
			get { return "Квартального реєстру за цей період немає."; }
		}

		public static string NoRNN
		{
			get { return "Реєстру за цей період немає"; }
		}

		public static string OpenExtractionAction
		{
			get { return "Відкрити витяг"; }
		}

		public static string PortionNum
		{
			get { return "Порція № "; }
		}

		public static string RNNCaption
		{
			get { return "Реєстр податкових накладних"; }
		}

		public static string RNNIsBloked
		{
			get { return "Реєстр заблоковано."; }
		}

		public static string RNNKvWarning
		{
			get { return "Реєстр квартальний."; }
		}

		public static string RNNSigned
		{
			get { return "Реєстр підписано: зміни неможливі."; }
		}

		public static string ReNumByDateProcess
		{
			get { return "Перенумерація за датою. Зачекайте..."; }
		}

		public static string ReNumProcess
		{
			get { return "Перенумерація. Зачекайте..."; }
		}

		public static string RepalceRows
		{
			get { return "Замінити рядки, наявні в реєстрі?"; }
		}

		public static string SaveDoc
		{
			get { return "Зберегти документ?"; }
		}

		public static string SearchWait
		{
			get { return "Відбувається пошук. Зачекайте..."; }
		}

		public static string SendPack
		{
			get { return "Надсилання пакета"; }
		}

		public static string SignDocCopy
		{
			get { return "Копіювання неможливе: документ підписано."; }
		}

		public static string SignPack
		{
			get { return "Підписання пакета"; }
		}

		public static string StuckedNaklDocs
		{
			get { return "Накладні, що не надіслано понад {0} хв."; }
		}

		public static string WaitReceivingRegNakl
		{
			get { return "Очікується отримання відомостей про реєстрацію"; }
		}

		public static string WaitingCheck
		{
			get { return "Відбувається перевірка. Зачекайте..."; }
		}

		public static string WaitingSave
		{
			get { return "Відбувається збереження. Зачекайте..."; }
		}

		public static string WrongDate
		{
			get { return "Невірна дата."; }
		}

		public static string WrongXmlStruct
		{
			get { return "Невірна структура XML файлу."; }
		}

		public static string delqStatus
		{
			get { return "Видалити стан запиту?"; }
		}

		public static string delrow
		{
			get { return "Видалити рядок?"; }
		}

		public static string delrows
		{
			get { return "Видалити виділені рядки?"; }
		}

		public static string rsttype0
		{
			get { return "Усі (2008)"; }
		}

		public static string rsttype1
		{
			get { return "Загальна система (2008)"; }
		}

		public static string rsttype2
		{
			get { return "Єдиний податок (2008)"; }
		}

		public static string rsttype3
		{
			get { return "Спрощена система (2008)"; }
		}

		public static string rsttype4
		{
			get { return "Єдиний податок (з березня 2009)"; }
		}

		public static string rsttype5
		{
			get { return "Усі (з червня 2010)"; }
		}

		public static string rsttype6
		{
			get { return "Загальна система (з червня 2010)"; }
		}

		public static string rsttype7
		{
			get { return "Єдиний податок (з червня 2010)"; }
		}

		public static string rsttype8
		{
			get { return "Спрощена система, платники ПДВ (з червня 2010)"; }
		}

		public static string rsttype9
		{
			get { return "Податкові накладні"; }
		}

		public static string rsttype10
		{
			get { return "Не платник податку"; }
		}

		public static string rsttype11
		{
			get { return "Посвідчення"; }
		}

		public static string rsttype12
		{
			get { return "Зведені"; }
		}

		public static string rsttype13
		{
			get { return "Не платник податку (юридична особа)"; }
		}

		public static string selectcode
		{
			get { return "Оберіть код."; }
		}

		/// <summary>The record has no certificate (or no name or code) to save.</summary>
		public static string NoCert
		{
			get { return "Не вказано сертифікат адресата."; }
		}

		public static string waittextopendoc
		{
			get { return "Відкривається документ. Зачекайте..."; }
		}

		/// <summary>The picture of the main window's "show" tool, drawn: an eye on a light tile.</summary>
		public static Image show
		{
			get
			{
				Bitmap image = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(image))
				{
					g.Clear(Color.Transparent);
					g.FillRectangle(Brushes.AliceBlue, 0, 0, 16, 16);
					g.DrawEllipse(Pens.SteelBlue, 1, 4, 13, 7);
					g.FillEllipse(Brushes.SteelBlue, 5, 5, 5, 5);
				}
				return image;
			}
		}

		/// <summary>The invoice is bound to a register: {0} its period, {1} its kind.</summary>
		public static string CheckBindNN
		{
			get { return "Податкову накладну вже включено до реєстру за {0} ({1})."; }
		}

		public static string ErrPartnerEDRPOUIsEmptySingle
		{
			get { return "Не вказано код ЄДРПОУ контрагента."; }
		}

		/// <summary>The reason of a rejection of a document sent twice.</summary>
		public static string RejectedDuplicate
		{
			get { return "Відхилено: документ надіслано повторно."; }
		}

		/// <summary>The register is open in the tax invoices' window, which sends it.</summary>
		public static string SendRNNFromOtherModule
		{
			get { return "Реєстр відкрито в модулі податкових накладних: відправте його звідти."; }
		}

		/// <summary>RNN forms of periods after NaklFunction.Date01122014 are not sent.</summary>
		public static string StopSendRNNbyDate
		{
			get { return "Реєстри податкових накладних за періоди після 01.12.2014 не відправляються."; }
		}

		/// <summary>No document is selected in the register.</summary>
		public static string NoDoc
		{
			get { return "Документ не обрано."; }
		}

		/// <summary>The second action on a delivered document: wait for the partner's answer.</summary>
		public static string ActDelivered2
		{
			get { return "Очікуйте на відповідь контрагента."; }
		}

		/// <summary>The state of a new document (a template not yet sent).</summary>
		public static string ActNew1
		{
			get { return "Новий документ."; }
		}

		/// <summary>The state of a received document.</summary>
		public static string ActionReceived1
		{
			get { return "Документ отримано."; }
		}

		/// <summary>The action on a received document: accept it.</summary>
		public static string ActionReceived
		{
			get { return "Прийняти документ"; }
		}

		/// <summary>The second action on a received document: reject it.</summary>
		public static string ActionReceived2
		{
			get { return "Відхилити документ"; }
		}

		/// <summary>The state of an imported received document.</summary>
		public static string ActionImported
		{
			get { return "Документ імпортовано."; }
		}

		/// <summary>The action on an accepted document: none is left.</summary>
		public static string ActAcepted
		{
			get { return "Документ прийнято, дії відсутні."; }
		}

		/// <summary>The state of a returned document.</summary>
		public static string ActionReturned1
		{
			get { return "Документ повернуто."; }
		}

		/// <summary>The action on a returned document: correct and send it again.</summary>
		public static string ActionReturned
		{
			get { return "Виправте документ та надішліть повторно"; }
		}

		public static string ActChecked
		{
			get { return "<a href=\"Sign\">Підписати документ</a>"; }
		}

		public static string ActChecked2
		{
			get { return "<a href=\"Sign\">Підписати документ</a>"; }
		}

		public static string ActDelivered
		{
			get { return "Очікуйте на реєстрацію документа в ЄРПН."; }
		}

		public static string ActError
		{
			get { return "Виправте помилки в документі та перевірте його знову."; }
		}

		public static string ActForBuhSign
		{
			get { return "<a href=\"Sign\">Підписати документ ЕП бухгалтера</a>"; }
		}

		public static string ActForDirSign
		{
			get { return "<a href=\"Sign\">Підписати документ ЕП керівника</a>"; }
		}

		public static string ActForEmployeeSign
		{
			get { return "<a href=\"Sign\">Підписати документ ЕП співробітника</a>"; }
		}

		public static string ActForStampSign
		{
			get { return "<a href=\"Sign\">Підписати документ ЕП печатки</a>"; }
		}

		public static string ActForVOSign
		{
			get { return "<a href=\"Sign\">Підписати документ ЕП відповідальної особи</a>"; }
		}

		public static string ActImported
		{
			get { return "Перевірте імпортований документ."; }
		}

		public static string ActSaveSignedDocGov
		{
			get { return "Збережіть підписаний документ для подання до ДПС."; }
		}

		public static string ActSendPartner
		{
			get { return "<a href=\"Send\">Відправити документ контрагенту</a>"; }
		}

		public static string ActSendPartnerAgain
		{
			get { return "<a href=\"SendAgain\">Відправити документ контрагенту повторно</a>"; }
		}

		public static string ActSent
		{
			get { return "Очікуйте на квитанцію."; }
		}

		public static string ActSent2
		{
			get { return "Очікуйте на квитанцію від ДПС."; }
		}

		public static string ActSent3
		{
			get { return "Очікуйте на відповідь контрагента."; }
		}

		public static string ActSetNaklEditForReSend
		{
			get { return "<a href=\"SetEditForReSent\">Повернути документ на редагування для повторної відправки</a>"; }
		}

		public static string ActSignAddAnybody
		{
			get { return "<a href=\"SignAddAnybody\">Додати підпис</a>"; }
		}

		public static string ActSigned
		{
			get { return "<a href=\"Send\">Відправити документ</a>"; }
		}

		public static string ActSigned2
		{
			get { return "<a href=\"Send\">Відправити документ до ДПС</a>"; }
		}

		public static string ActSigned3
		{
			get { return "<a href=\"Send\">Відправити документ контрагенту</a>"; }
		}

		public static string ActUnarchiveSendDpa
		{
			get { return "Поверніть документ з архіву, щоб відправити його до ДПС."; }
		}

		public static string ActionArchive2
		{
			get { return "Документ в архіві, дії відсутні."; }
		}

		public static string ActionImportedCanERP
		{
			get { return "Документ імпортовано; його можна зареєструвати в ЄРПН."; }
		}

		public static string OpenERPNExtraction
		{
			get { return "Відкрийте витяг з ЄРПН."; }
		}

		public static string OpenZvit
		{
			get { return "<a href=\"Open\">Відкрити документ</a>"; }
		}

		public static string ActAcceptedByPartner
		{
			get { return "Документ прийнято контрагентом."; }
		}

		public static string ActAcepted1
		{
			get { return "Документ прийнято."; }
		}

		public static string ActChecked1
		{
			get { return "Документ перевірено, помилок немає."; }
		}

		public static string ActError1
		{
			get { return "Документ містить помилки."; }
		}

		public static string ActForBuhSign1
		{
			get { return "Документ очікує на підпис бухгалтера."; }
		}

		public static string ActForDirSign1
		{
			get { return "Документ очікує на підпис керівника."; }
		}

		public static string ActForEmployeeSign1
		{
			get { return "Документ очікує на підпис співробітника."; }
		}

		public static string ActForStampSign1
		{
			get { return "Документ очікує на підпис печаткою."; }
		}

		public static string ActForVOSign1
		{
			get { return "Документ очікує на підпис відповідальної особи."; }
		}

		public static string ActImported1
		{
			get { return "Документ імпортовано."; }
		}

		public static string ActNeedSendToGov
		{
			get { return "Документ потрібно відправити на реєстрацію до ДПС."; }
		}

		public static string ActNeedSendToGovExcise
		{
			get { return "Акцизну накладну потрібно відправити на реєстрацію до ДПС."; }
		}

		public static string ActNeedSendToGovWaybill
		{
			get { return "Накладну потрібно відправити до ДПС."; }
		}

		public static string ActNeedSentToPartnerForRegister
		{
			get { return "Документ потрібно відправити контрагенту для реєстрації."; }
		}

		public static string ActNeedSentToPartnerRegistered
		{
			get { return "Зареєстрований документ потрібно відправити контрагенту."; }
		}

		public static string ActNeedToCheckWithGov
		{
			get { return "Перевірте реєстрацію документа в ДПС."; }
		}

		public static string ActNeedToCheckWithGovExcise
		{
			get { return "Перевірте реєстрацію акцизної накладної в ДПС."; }
		}

		public static string ActProcessingEnded
		{
			get { return "Обробку документа завершено."; }
		}

		public static string ActReceived2
		{
			get { return "Документ отримано від контрагента."; }
		}

		public static string ActRegisteredGov
		{
			get { return "Документ зареєстровано в ЄРПН."; }
		}

		public static string ActRegisteredGovExcise
		{
			get { return "Акцизну накладну зареєстровано в ДПС."; }
		}

		public static string ActRejectedByGov
		{
			get { return "ДПС відмовила в реєстрації документа."; }
		}

		public static string ActReturnedExplanationIncoming
		{
			get { return "Контрагент повернув документ з поясненням."; }
		}

		public static string ActReturnedPartner
		{
			get { return "Документ повернуто контрагентом."; }
		}

		public static string ActReturnedPartnerIncoming
		{
			get { return "Документ повернуто контрагенту."; }
		}

		public static string ActReturnedPartnerWithRegGov
		{
			get { return "Документ повернуто контрагентом після реєстрації в ЄРПН."; }
		}

		public static string ActReturnedPartnerWithoutRegGov
		{
			get { return "Документ повернуто контрагентом без реєстрації в ЄРПН."; }
		}

		public static string ActSent1
		{
			get { return "Документ відправлено ({0})."; }
		}

		public static string ActSent1ToGov
		{
			get { return "Документ відправлено до ДПС ({0})."; }
		}

		public static string ActSigned1
		{
			get { return "Документ підписано."; }
		}

		public static string ActSuggestionToSendToPartner
		{
			get { return "Документ можна відправити контрагенту."; }
		}

		public static string ActionArchive
		{
			get { return "Документ в архіві."; }
		}

		public static string ActionImported2
		{
			get { return "Документ імпортовано з іншої системи."; }
		}

		public static string CptAdd2DocFromOtherSystem
		{
			get { return "Розрахунок коригування отримано з іншої системи."; }
		}

		public static string CptPNDocFromOtherSystem
		{
			get { return "Податкову накладну отримано з іншої системи."; }
		}

		/// <summary>The answer to a partner's ban (revocation) of a tax invoice: refused.</summary>
		public static string NaklKvtBanFailed
		{
			get { return "Відкликання податкової накладної відхилено"; }
		}

		/// <summary>The answer to a partner's ban (revocation) of a tax invoice: accepted.</summary>
		public static string NaklKvtBanSuccess
		{
			get { return "Відкликання податкової накладної прийнято"; }
		}

		/// <summary>The receipt of a received tax invoice: {0} sender's code, {1} name, {2} mailbox (e-mail), {3} receiver's code, {4} name, {5} mailbox, {6} date, {7} time, {8} form, {9} document.</summary>
		public static string NaklKvt1
		{
			get { return "КВИТАНЦІЯ\r\nВідправник: {0} {1} ({2})\r\nОдержувач: {3} {4} ({5})\r\nДокумент {8} \"{9}\" отримано {6} о {7}"; }
		}

		/// <summary>The receipt of a received tax invoice in the tax office's short form (the arguments as NaklKvt1).</summary>
		public static string NaklKvt1Raw
		{
			get { return "{0};{1};{2};{3};{4};{5};{6};{7};{8};{9}"; }
		}

		/// <summary>The journal's comment of a receipt on a received tax invoice.</summary>
		public static string NaklIn
		{
			get { return "Отримано квитанцію на податкову накладну"; }
		}

		/// <summary>The error of an invoice received again while a request on it is open.</summary>
		public static string NaklAlreadyReceivedFromQry
		{
			get { return "Податкову накладну вже отримано за запитом."; }
		}

		/// <summary>The error of an excise invoice received again from the excise register.</summary>
		public static string NaklAlreadyReceivedFromERAN
		{
			get { return "Акцизну накладну вже отримано з Єдиного реєстру акцизних накладних."; }
		}

		/// <summary>The error of a document received again whose receipt has come ({0} the document).</summary>
		public static string DocReceivedKVT
		{
			get { return "Документ {0} уже отримано, на нього надійшла квитанція."; }
		}

		/// <summary>The error of a document received again while the tax office processes it ({0} the document).</summary>
		public static string DocInDPAProcessing
		{
			get { return "Документ {0} перебуває на обробці в ДПС."; }
		}

		/// <summary>The answer to a tax invoice imported (an invoice or an excise invoice): {0} sender's code, {1} name, {2} receiver's code, {3} name, {4} date, {5} time, {6} form, {7} document.</summary>
		public static string NaklRPLImportCont
		{
			get { return "Від {0} {1} до {2} {3}\r\n{4} {5} податковий документ {6} \"{7}\" отримано та прийнято до обробки."; }
		}

		/// <summary>The answer to a document imported (the arguments as NaklRPLImportCont).</summary>
		public static string NaklRPLImport
		{
			get { return "Від {0} {1} до {2} {3}\r\n{4} {5} документ {6} \"{7}\" отримано та імпортовано."; }
		}

		/// <summary>The answer to a document blocked: {0} the firm's code, {1} name, {2} the partner's code, {3} name, {4} date, {5} time, {6} form, {7} document, {8} reason.</summary>
		public static string NaklRPLBlocked
		{
			get { return "Від {0} {1} до {2} {3}\r\n{4} {5} документ {6} \"{7}\" заблоковано. Причина: {8}"; }
		}

		/// <summary>The answer to a document returned (the arguments as NaklRPLImportCont, {8} the reason).</summary>
		public static string NaklRPLReturned
		{
			get { return "Від {0} {1} до {2} {3}\r\n{4} {5} документ {6} \"{7}\" повернуто. Причина: {8}"; }
		}

		/// <summary>The answer to a document returned with no reason (the arguments as NaklRPLImportCont).</summary>
		public static string NaklRplReturedWithoutReason
		{
			get { return "Від {0} {1} до {2} {3}\r\n{4} {5} документ {6} \"{7}\" повернуто."; }
		}

		/// <summary>The reason of a return the user gave none of.</summary>
		public static string notset
		{
			get { return "не вказано"; }
		}

		/// <summary>The warning that in the demo mode the answer goes to the partner unsigned.</summary>
		public static string WarnReplDemoMode
		{
			get { return "Програма працює в демонстраційному режимі: відповідь не буде надіслано контрагенту."; }
		}
	}
}
