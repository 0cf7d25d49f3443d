/*
 * Supplies the messages, captions, progress texts and a file-dialog filter for the monthly
 * personification and ESV report documents. Each is a static read-only property whose getter
 * returns a fixed literal, so the class holds no state and every read gives the same text. Texts
 * with numbered places are composite format strings. The caller must pass at least one argument
 * more than the highest place number, or string.Format throws FormatException. A literal brace
 * added to any of these texts has to be written doubled. Texts without places are shown as they
 * are.
 */
namespace EvreTix.Properties
{
	/// <summary>
	/// Messages of the monthly personification (ESV) documents. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	internal static class MonthPers
	{
		/// <summary>
		/// AdditionalDocCrt, CancelDocCrt, DontCreateWithLiquidation and RetiredDocCrt share one
		/// sentence shape, each refusing to create a document for one kind of report.
		/// </summary>
		public static string AdditionalDocCrt
		{
			get { return "Для додаткового звіту створити документ неможливо."; }
		}

		public static string DuplicateImpFormType
		{
			get { return "У пачці є документи однакового типу форми."; }
		}

		public static string BlockDoc
		{
			get { return "Документ заблоковано: видалити його неможливо."; }
		}

		/// <summary>
		/// Takes two arguments in this order: the user who holds the document open, then the
		/// computer. String.Format(BlockDocNet, "user", "PC1") names the user first. LocalBlockMess
		/// is the variant with no places, for a document held open on this computer.
		/// </summary>
		public static string BlockDocNet
		{
			get { return "Документ відкрито для редагування користувачем {0} на комп'ютері {1}."; }
		}

		public static string BlockDocRes
		{
			get { return "Пачку або один з її документів заблоковано: видалити неможливо."; }
		}

		public static string CancelDocCrt
		{
			get { return "Для скасовуючого звіту створити документ неможливо."; }
		}

		public static string CantDelete
		{
			get { return "Видалити документ неможливо."; }
		}

		/// <summary>
		/// Holds the same text as Resources.CheckResult, just as NoErrors and WaitCheckDoc repeat
		/// Resources' texts word for word; each copy is a separate literal, so editing one leaves
		/// the other unchanged.
		/// </summary>
		public static string CheckResult
		{
			get { return "Результат перевірки"; }
		}

		public static string ConsolidateProcess
		{
			get { return "Консолідація..."; }
		}

		public static string ContainsShareholder
		{
			get { return "В організації є засновники. Скопіювати документ у новий рік?"; }
		}

		public static string CopiedDoc
		{
			get { return "Документ скопійовано в період {0}."; }
		}

		public static string CreatePackage
		{
			get { return "Створити пачку"; }
		}

		public static string DontCreateWithLiquidation
		{
			get { return "Для звіту при ліквідації створити документ неможливо."; }
		}

		public static string DontUseOldForm
		{
			get { return "Ця форма застаріла. Використовуйте актуальну форму звіту."; }
		}

		public static string ErrorInPackage
		{
			get { return "У пачці є помилки. Продовжити?"; }
		}

		public static string ExportError
		{
			get { return "Помилка експорту."; }
		}

		public static string ExportOk
		{
			get { return "Експорт виконано."; }
		}

		public static string FileNotFind
		{
			get { return "Файл не знайдено."; }
		}

		/// <summary>
		/// A file-dialog filter in description|pattern form with a single entry; another file type
		/// needs a further description|pattern pair joined with '|'.
		/// </summary>
		public static string MonthPersDBFImportFiles
		{
			get { return "Файли DBF (*.dbf)|*.dbf"; }
		}

		public static string NoConsolidate
		{
			get { return "Немає документів для консолідації."; }
		}

		public static string LocalBlockMess
		{
			get { return "Документ відкрито для редагування на цьому комп'ютері."; }
		}

		public static string NewESVCopyDeny
		{
			get { return "Звіт з ЄСВ за 2014 рік не можна скопіювати зі звіту за 2013 рік: форми звіту різні."; }
		}

		public static string NewESVTab2_5CopyDeny
		{
			get { return "Таблиці 2–5 звіту з ЄСВ за 2014 рік не копіюються зі звіту за 2013 рік: форми таблиць різні."; }
		}

		public static string NoCopyESVOldPeriod
		{
			get { return "Копіювати звіт з ЄСВ у попередній період не потрібно."; }
		}

		/// <summary>
		/// Takes three arguments: {0} before the parentheses and {1} inside them identify the
		/// worker, and {2} is the field's name between the « » quotes.
		/// </summary>
		public static string NoCyrillicFIO
		{
			get { return "Працівник {0} ({1}): у полі «{2}» повинні бути лише літери кирилиці."; }
		}

		public static string NoErrors
		{
			get { return "Помилок не знайдено"; }
		}

		public static string NoFilesForImport
		{
			get { return "Не вибрано файлів для імпорту."; }
		}

		public static string NoPackage
		{
			get { return "Пачку не створено."; }
		}

		public static string NoPackage5
		{
			get { return "Пачку додатка 5 за цей рік не створено."; }
		}

		public static string NoPackage6
		{
			get { return "Пачку додатка 6 за цей рік не створено."; }
		}

		public static string NoPackage7
		{
			get { return "Пачку додатка 7 за цей рік не створено."; }
		}

		public static string NoSelectedRows
		{
			get { return "Не вибрано жодного рядка."; }
		}

		public static string NotPFUPILGMsg
		{
			get { return "В організації не вказано пільгу ПФУ."; }
		}

		public static string OpenDoc
		{
			get { return "Відкриття документа..."; }
		}

		/// <summary>
		/// Takes two counts in order, updated rows then added rows: String.Format(RefreshRS, 3, 1)
		/// gives "Оновлено рядків: 3, додано рядків: 1."
		/// </summary>
		public static string RefreshRS
		{
			get { return "Оновлено рядків: {0}, додано рядків: {1}."; }
		}

		public static string RequiredField
		{
			get { return "Поле «{0}» обов'язкове для заповнення."; }
		}

		public static string RetiredDocCrt
		{
			get { return "Для звіту пенсіонера створити документ неможливо."; }
		}

		public static string RowExists
		{
			get { return "Такий рядок уже існує."; }
		}

		public static string SelectDir
		{
			get { return "Виберіть папку"; }
		}

		public static string SendESVWrongPeriod
		{
			get { return "Звіт з ЄСВ за {0} надсилається не в свій період. Продовжити?"; }
		}

		public static string SortSuccessed
		{
			get { return "Сортування виконано."; }
		}

		/// <summary>
		/// Tab05WrongDbfFile through Tab09WrongDbfFile differ only in the table number, and each
		/// takes the file name as {0}; WrongDbfFile takes the missing field's name instead.
		/// </summary>
		public static string Tab05WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 5 (DBF невірної структури)."; }
		}

		public static string Tab06WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 6 (DBF невірної структури)."; }
		}

		public static string Tab07WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 7 (DBF невірної структури)."; }
		}

		public static string Tab08WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 8 (DBF невірної структури)."; }
		}

		public static string Tab09WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 9 (DBF невірної структури)."; }
		}

		public static string WaitCheckDoc
		{
			get { return "Перевірка документа..."; }
		}

		public static string Waiting
		{
			get { return "Зачекайте..."; }
		}

		public static string WaitingExportDBF
		{
			get { return "Експорт у DBF..."; }
		}

		public static string WaitingImportDBF
		{
			get { return "Імпорт з DBF..."; }
		}

		public static string WaitingSend
		{
			get { return "Надсилання..."; }
		}

		public static string WrongDbfFile
		{
			get { return "У файлі DBF немає поля {0}."; }
		}

		public static string WrongESVFormToSend
		{
			get { return "Цю форму звіту з ЄСВ надіслати неможливо."; }
		}

		/// <summary>
		/// The places stand in reverse order in the text, with {1}, the form in force, before {0}.
		/// So String.Format(WrongFormInPeriod, "A", "B") gives "У цьому періоді діє форма B, а не
		/// A." WrongFormMsg takes the arguments in the same order, {0} the form not in force and
		/// {1} the one to use, but its places follow the text order.
		/// </summary>
		public static string WrongFormInPeriod
		{
			get { return "У цьому періоді діє форма {1}, а не {0}."; }
		}

		public static string WrongFormMsg
		{
			get { return "Форма {0} у цьому періоді не діє, використовуйте форму {1}."; }
		}

		public static string WrongMPPeriod
		{
			get { return "Щомісячна персоніфікація подається лише за періоди 2010 року."; }
		}

		public static string WrongPeriod
		{
			get { return "Надсилання можливе лише за періоди 2010 року."; }
		}

		public static string WrongSCPeriod
		{
			get { return "Звіт з ЄСВ подається за періоди з 2011 року."; }
		}

		public static string WrongTab10Sum
		{
			get { return "Сума в таблиці 10 менша за мінімальну за повний місяць."; }
		}

		public static string WrongTAB1_DAYSVal
		{
			get { return "Кількість днів більша за кількість днів між датами початку й закінчення."; }
		}

		public static string DuplicateFormType
		{
			get { return "У пачці вже є документ цього типу форми."; }
		}

		public static string UpdateSysFields
		{
			get { return "Системні поля оновлено."; }
		}
	}
}
