/*
 * Each read-only static property returns one fixed Ukrainian text, so the class holds no state and
 * every call gives the same string. Texts containing {0}, {1} or {2} are format patterns: the
 * caller's string.Format needs at least as many arguments as the highest index plus one, or it
 * throws FormatException. The name prefixes group the texts: AccessDenied refusals, DocBlocked and
 * DocUserBlocked lock messages, Import results, Wait progress texts, and RstNav and RstNavOne
 * state labels in plural and singular forms.
 */
namespace ZvitInterface
{
	/// <summary>
	/// Texts of the registers (lists of documents) and their messages. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian,
	/// with the places that the callers' string.Format fills.
	/// </summary>
	public static class GalsaRix
	{
		/// <summary>
		/// The AccessDenied texts have no slots, except the import one, and end with a full stop,
		/// so they can be shown as they are or have sentences appended.
		/// </summary>
		public static string AccessDeniedDelMess
		{
			get { return "Немає прав на видалення документа."; }
		}

		public static string AccessDeniedExpMess
		{
			get { return "Немає прав на експорт документа."; }
		}

		public static string AccessDeniedImpMess
		{
			// This text has two slots, {0} and then {1}. {1} sits between two words with no spaces
			// around it, so its argument must bring its own spaces; a single space alone gives
			// plain text.
			get { return "Немає прав на імпорт форми {0}: звіт{1}не імпортовано."; }
		}

		public static string AccessDeniedMess
		{
			get { return "Немає прав доступу до документів цієї форми."; }
		}

		public static string AccessDeniedPrintMess
		{
			get { return "Немає прав на друк документа."; }
		}

		public static string AccessDeniedSaveMess
		{
			get { return "Немає прав на збереження документа."; }
		}

		public static string AccessDeniedSendMess
		{
			get { return "Немає прав на відправлення документа."; }
		}

		public static string AccessDeniedSignMess
		{
			get { return "Немає прав на підписання документа."; }
		}

		/// <summary>
		/// Single-word captions such as Actions, Close, Errors, Export, Print and Properties carry
		/// no slots and no punctuation.
		/// </summary>
		public static string ActionsTabCaption
		{
			get { return "Дії"; }
		}

		public static string AllParts
		{
			get { return "Усі теги"; }
		}

		/// <summary>
		/// BalDuplBeg ends in a colon and BalDuplEnd completes the message, so the list of repeated
		/// documents goes between the two texts.
		/// </summary>
		public static string BalDuplBeg
		{
			get { return "З відправлення вилучено документи, що повторюються в комплекті:"; }
		}

		public static string BalDuplEnd
		{
			get { return "Решту документів буде відправлено."; }
		}

		public static string BalErrBeg
		{
			// {0} follows a line break, so a multi-line list of errors starts on its own line
			// under the opening sentence.
			get { return "Документи балансу містять помилки і не можуть бути відправлені:\r\n{0}"; }
		}

		public static string CloseCaption
		{
			get { return "Закрити"; }
		}

		/// <summary>
		/// The text reads "document {0} for {1} already exists", so swapping the two arguments
		/// garbles the sentence.
		/// </summary>
		public static string ClsDocExists
		{
			get { return "Документ {0} за {1} уже існує."; }
		}

		public static string CopyClsToSamePer
		{
			get { return "Не можна копіювати документ у той самий період."; }
		}

		public static string CopyDod5WrongPeriod
		{
			get { return "Цей додаток можна копіювати лише в річний період."; }
		}

		/// <summary>
		/// This has the same two slots as ClsDocExists, but it is phrased as a yes/no question
		/// about replacing the existing document with a new one.
		/// </summary>
		public static string CrtCheckDuplicateMess1
		{
			get { return "Документ {0} за {1} уже існує. Замінити його новим?"; }
		}

		/// <summary>
		/// DelQuery asks about one document and DelSomeQry about the selected records; both are
		/// yes/no questions with no slots.
		/// </summary>
		public static string DelQuery
		{
			get { return "Видалити документ?"; }
		}

		public static string DelSomeQry
		{
			get { return "Видалити вибрані записи?"; }
		}

		/// <summary>
		/// This text has one slot and says the document is already open on this computer, not that
		/// another user locked it.
		/// </summary>
		public static string DocBlockedLocMsg6
		{
			get { return "Документ {0} уже відкрито на цьому комп'ютері."; }
		}

		/// <summary>
		/// DocBlockedMsg1, 2 and 6 share one slot and differ only in their ending: sending
		/// impossible, signing impossible, or no consequence stated.
		/// </summary>
		public static string DocBlockedMsg1
		{
			get { return "Документ {0} заблоковано іншим користувачем, відправлення неможливе."; }
		}

		public static string DocBlockedMsg2
		{
			get { return "Документ {0} заблоковано іншим користувачем, підписання неможливе."; }
		}

		public static string DocBlockedMsg6
		{
			get { return "Документ {0} заблоковано іншим користувачем."; }
		}

		/// <summary>
		/// The cut-off date is written into the text, so it does not follow any argument; there are
		/// no slots.
		/// </summary>
		public static string DocFormIsObsolete20140301
		{
			get { return "Форма документа застаріла (не діє з 01.03.2014), документ не імпортовано."; }
		}

		public static string DocNameAdd2
		{
			get { return "Розрахунок коригування (додаток 2)"; }
		}

		public static string DocNamePN
		{
			get { return "Податкова накладна"; }
		}

		/// <summary>
		/// The DocUserBlocked texts take three slots in a fixed order: document, then user, then
		/// computer. string.Format therefore needs three arguments.
		/// </summary>
		public static string DocUserBlockedMsg1
		{
			get { return "Документ {0} заблоковано користувачем {1} на комп'ютері {2}, відправлення неможливе."; }
		}

		public static string DocUserBlockedMsg2
		{
			get { return "Документ {0} заблоковано користувачем {1} на комп'ютері {2}, підписання неможливе."; }
		}

		public static string DocUserBlockedMsg6
		{
			get { return "Документ {0} заблоковано користувачем {1} на комп'ютері {2}."; }
		}

		/// <summary>
		/// EditStt is a state label meaning "being drafted", with no slot.
		/// </summary>
		public static string EditStt
		{
			get { return "Оформлюються"; }
		}

		public static string ErrNNSignerCheckFailed
		{
			get { return "Не вдалося перевірити підписанта податкової накладної"; }
		}

		public static string ErrorsTabCaption
		{
			get { return "Помилки"; }
		}

		public static string ExportCaption
		{
			get { return "Експорт"; }
		}

		/// <summary>
		/// The file access texts have no slots, so the file name is not part of them.
		/// </summary>
		public static string FileAccessDenied
		{
			get { return "Немає доступу до файлу."; }
		}

		public static string FileUsedAnotherPrc
		{
			get { return "Файл використовується іншим процесом."; }
		}

		public static string FizName
		{
			get { return "Фізична особа"; }
		}

		/// <summary>
		/// This text has three slots: the mismatching tax number, the counterparty's code, and the
		/// number held in the directory. It ends with a yes/no question about updating the
		/// directory.
		/// </summary>
		public static string IPNMismatch
		{
			get { return "ІПН {0} контрагента з кодом {1} не збігається з ІПН {2} у довіднику контрагентів. Оновити довідник?"; }
		}

		/// <summary>
		/// ImportErrorMess ends in a colon after the file name, so the error detail is expected to
		/// follow it.
		/// </summary>
		public static string ImportErrorMess
		{
			get { return "Помилка імпорту файлу {0}:"; }
		}

		/// <summary>
		/// ImportMess1, 2, 2_2 and 3 are one-slot labels for a source file, a form, a document and
		/// a period.
		/// </summary>
		public static string ImportMess1
		{
			get { return "Імпорт з файлу {0}"; }
		}

		public static string ImportMess11
		{
			get { return "З файлу {0} нічого не імпортовано."; }
		}

		public static string ImportMess2
		{
			get { return "Форма: {0}"; }
		}

		public static string ImportMess2_2
		{
			get { return "Документ: {0}"; }
		}

		public static string ImportMess3
		{
			get { return "Період: {0}"; }
		}

		/// <summary>
		/// ImportMess5 names the file in {0}; ImportMess6 is the same refusal without the slot.
		/// </summary>
		public static string ImportMess5
		{
			get { return "Файл {0} не імпортовано: це не файл форми."; }
		}

		public static string ImportMess6
		{
			get { return "Файл не імпортовано: це не файл форми."; }
		}

		/// <summary>
		/// ImportMess7, 8 and 9 each take the file name. They give the reason as a duplicate, as
		/// none, or as rejection.
		/// </summary>
		public static string ImportMess7
		{
			get { return "Файл {0} не імпортовано: такий документ уже існує."; }
		}

		public static string ImportMess8
		{
			get { return "Файл {0} не імпортовано."; }
		}

		public static string ImportMess9
		{
			get { return "Файл {0} не імпортовано: документ відхилено."; }
		}

		public static string ImportSuccess
		{
			get { return "Імпорт завершено успішно."; }
		}

		/// <summary>
		/// Reports that an existing document was replaced rather than freshly imported; no slot.
		/// </summary>
		public static string ImportSuccessDup
		{
			get { return "Наявний документ замінено імпортованим."; }
		}

		/// <summary>
		/// {0} is a day count placed before the abbreviation "дн.", so it should be the bare
		/// number; for example, 3 gives "на 3 дн.".
		/// </summary>
		public static string NaklKvtRcvOutdated
		{
			get { return "Квитанцію про отримання прострочено на {0} дн."; }
		}

		public static string NaklKvtRouteOutdated
		{
			get { return "Квитанцію маршруту прострочено на {0} дн."; }
		}

		/// <summary>
		/// This takes a day count the same way, for the period within which tax invoices must be
		/// registered; NaklNotProcessedNDays has no slot.
		/// </summary>
		public static string NaklNeedRstDays
		{
			get { return "Податкові накладні потрібно зареєструвати протягом {0} дн."; }
		}

		public static string NaklNotProcessedNDays
		{
			get { return "Є податкові накладні, не оброблені у встановлений строк."; }
		}

		/// <summary>
		/// Says the packet was not sent because one of its documents is not sent by email.
		/// </summary>
		public static string NoEmailablePacket
		{
			get { return "Пакет містить документ, який не відправляється електронною поштою; пакет не відправлено."; }
		}

		public static string NoFoxpro
		{
			get { return "Не встановлено драйвер FoxPro: імпорт неможливий."; }
		}

		/// <summary>
		/// {0} sits right before the full stop with no space, so its argument supplies any leading
		/// space. An empty string leaves a complete sentence.
		/// </summary>
		public static string NoSendTELDANEXYear2011
		{
			get { return "Звітність за періоди з 2011 року цим шляхом не подається{0}. Відправити все одно?"; }
		}

		/// <summary>
		/// PrepStt and PrepSttOne return identical text, and so do RstNavVO and RstNavOneVO;
		/// editing one of a pair does not change the other.
		/// </summary>
		public static string PrepStt
		{
			get { return "У підготовці"; }
		}

		public static string PrepSttOne
		{
			get { return "У підготовці"; }
		}

		public static string PrintCaption
		{
			get { return "Друк"; }
		}

		public static string PropertiesTabCaption
		{
			get { return "Властивості"; }
		}

		/// <summary>
		/// The single word "yes".
		/// </summary>
		public static string RDCPT_YES
		{
			get { return "Так"; }
		}

		public static string RemoveAllPacketDoc
		{
			get { return "Буде видалено всі документи пакета."; }
		}

		/// <summary>
		/// The report type labels are corrective, new reporting, and reporting.
		/// </summary>
		public static string RepTypeCorrect
		{
			get { return "Уточнюючий"; }
		}

		public static string RepTypeNewZ
		{
			get { return "Звітний новий"; }
		}

		public static string RepTypeZ
		{
			get { return "Звітний"; }
		}

		/// <summary>
		/// RstNav texts are plural labels, and the RstNavOne text with the same number gives the
		/// singular. The numbers are not contiguous: RstNav has no 5 or 21 to 23, and only
		/// RstNavOne has 22, 110 and 114.
		/// </summary>
		public static string RstNav1
		{
			get { return "Усі"; }
		}

		public static string RstNav10
		{
			get { return "Відправлені"; }
		}

		public static string RstNav11
		{
			get { return "Отримані сервером"; }
		}

		public static string RstNav12
		{
			get { return "Завантажені"; }
		}

		public static string RstNav13
		{
			get { return "Оброблені"; }
		}

		public static string RstNav14
		{
			get { return "В обробці"; }
		}

		public static string RstNav15
		{
			get { return "Видалені"; }
		}

		public static string RstNav16
		{
			get { return "Квитанцію отримано"; }
		}

		public static string RstNav17
		{
			get { return "Внутрішні надіслані"; }
		}

		public static string RstNav18
		{
			get { return "Отримання підтверджено"; }
		}

		public static string RstNav19
		{
			get { return "Доставлені"; }
		}

		public static string RstNav2
		{
			get { return "В роботі"; }
		}

		public static string RstNav20
		{
			get { return "Прийняті до реєстру"; }
		}

		public static string RstNav24
		{
			get { return "Пройшли контроль"; }
		}

		/// <summary>
		/// Here the plural and singular texts are the same, because the phrase is about documents
		/// created, not about the listed item.
		/// </summary>
		public static string RstNav25
		{
			get { return "Створено документи ДПС"; }
		}

		public static string RstNav26
		{
			get { return "Опрацьовані"; }
		}

		/// <summary>
		/// The singular "in archive" text is RstNavOne114.
		/// </summary>
		public static string RstNav27
		{
			get { return "В архіві"; }
		}

		public static string RstNav3
		{
			get { return "Завершені"; }
		}

		public static string RstNav4
		{
			get { return "Зафіксовані"; }
		}

		public static string RstNav6
		{
			get { return "Підготовлені до підпису"; }
		}

		public static string RstNav7
		{
			get { return "Підписані"; }
		}

		public static string RstNav8
		{
			get { return "Відхилені"; }
		}

		public static string RstNav9
		{
			get { return "Готові до відправлення"; }
		}

		public static string RstNavOne10
		{
			get { return "Відправлений"; }
		}

		public static string RstNavOne11
		{
			get { return "Отриманий сервером"; }
		}

		public static string RstNavOne110
		{
			get { return "Попередження опрацьовано"; }
		}

		public static string RstNavOne114
		{
			get { return "В архіві"; }
		}

		public static string RstNavOne12
		{
			get { return "Завантажений"; }
		}

		public static string RstNavOne13
		{
			get { return "Оброблений"; }
		}

		public static string RstNavOne14
		{
			get { return "Обробляється"; }
		}

		public static string RstNavOne15
		{
			get { return "Видалений"; }
		}

		public static string RstNavOne17
		{
			get { return "Внутрішній надісланий"; }
		}

		public static string RstNavOne19
		{
			get { return "Доставлений"; }
		}

		public static string RstNavOne2
		{
			get { return "В роботі"; }
		}

		public static string RstNavOne20
		{
			get { return "Прийнятий до реєстру"; }
		}

		public static string RstNavOne22
		{
			get { return "Вихідний документ"; }
		}

		public static string RstNavOne24
		{
			get { return "Пройшов контроль"; }
		}

		public static string RstNavOne25
		{
			get { return "Створено документи ДПС"; }
		}

		public static string RstNavOne3
		{
			get { return "Завершений"; }
		}

		public static string RstNavOne4
		{
			get { return "Зафіксований"; }
		}

		public static string RstNavOne6
		{
			get { return "Підготовлений до підпису"; }
		}

		public static string RstNavOne7
		{
			get { return "Підписаний"; }
		}

		public static string RstNavOne8
		{
			get { return "Відхилений"; }
		}

		public static string RstNavOne9
		{
			get { return "Готовий до відправлення"; }
		}

		public static string RstNavOneVO
		{
			get { return "Помилка вхідного контролю"; }
		}

		public static string RstNavVO
		{
			get { return "Помилка вхідного контролю"; }
		}

		/// <summary>
		/// Same text as RstNav10.
		/// </summary>
		public static string SentStt
		{
			get { return "Відправлені"; }
		}

		/// <summary>
		/// One slot for the file name that could not be passed for signing.
		/// </summary>
		public static string SetToSignFileNameError
		{
			get { return "Не вдалося передати на підпис файл {0}: неправильне ім'я файлу."; }
		}

		/// <summary>
		/// Signer role titles: chief accountant, director and employee.
		/// </summary>
		public static string SignBuh
		{
			get { return "Головний бухгалтер"; }
		}

		public static string SignDir
		{
			get { return "Директор"; }
		}

		public static string SignEmp
		{
			get { return "Працівник"; }
		}

		public static string StAllUread
		{
			get { return "Усі непрочитані"; }
		}

		public static string ToTrashQuery
		{
			get { return "Перемістити документ до кошика?"; }
		}

		/// <summary>
		/// Wait texts end in an ellipsis to mark an action in progress; the singular and plural
		/// variants, such as Doc and Docs or Org and Orgs, are separate properties.
		/// </summary>
		public static string WaitDocCheck
		{
			get { return "Перевірка документа..."; }
		}

		public static string WaitDocCrt
		{
			get { return "Створення документа..."; }
		}

		public static string WaitDocImport
		{
			get { return "Імпорт документа..."; }
		}

		public static string WaitDocLoad
		{
			get { return "Завантаження документа..."; }
		}

		public static string WaitDocPrint
		{
			get { return "Друк документа..."; }
		}

		public static string WaitDocSave
		{
			get { return "Збереження документа..."; }
		}

		public static string WaitDocsImport
		{
			get { return "Імпорт документів..."; }
		}

		public static string WaitDocsLoad
		{
			get { return "Завантаження документів..."; }
		}

		public static string WaitOrgImport
		{
			get { return "Імпорт організації..."; }
		}

		public static string WaitOrgsImport
		{
			get { return "Імпорт організацій..."; }
		}

		/// <summary>
		/// {0} follows a line break, so the list of forms lands under the heading sentence.
		/// </summary>
		public static string WarningCreateDocs
		{
			get { return "Документи цих форм не створено:\r\n{0}"; }
		}

		/// <summary>
		/// One slot for the file name, ending in a yes/no question about continuing the import.
		/// </summary>
		public static string WrongEDRPOU
		{
			get { return "Код ЄДРПОУ у файлі {0} не збігається з кодом підприємства. Продовжити імпорт?"; }
		}

		/// <summary>
		/// One slot for the file name whose structure is wrong.
		/// </summary>
		public static string WrongFileStruct
		{
			get { return "Неправильна структура файлу {0}."; }
		}
	}
}
