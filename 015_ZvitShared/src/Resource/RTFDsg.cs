/*
 * Supplies fixed Ukrainian texts for the template designer as static read-only properties, each
 * returning one string literal, with no state or call order. They cover confirmation questions,
 * error messages, group and data-type names, digit-separator names and field-property labels.
 */
namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the template designer that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class RTFDsg
	{
		public static string ColAlreadyExists
		{
			// Full-sentence message for a field identifier that already exists; ErrorIDExists says
			// much the same without a final period.
			get { return "Поле з таким ідентифікатором уже існує."; }
		}

		/// <summary>
		/// Names of the six field data types: Boolean, date, integer, number, string and time.
		/// </summary>
		public static string DTBool
		{
			get { return "Логічний"; }
		}

		public static string DTDate
		{
			get { return "Дата"; }
		}

		public static string DTLong
		{
			get { return "Ціле число"; }
		}

		public static string DTNum
		{
			get { return "Число"; }
		}

		public static string DTStr
		{
			get { return "Рядок"; }
		}

		public static string DTTime
		{
			get { return "Час"; }
		}

		public static string DelFldQry
		{
			get { return "Видалити обране поле?"; }
		}

		public static string DelImg
		{
			get { return "Видалити обране зображення?"; }
		}

		/// <summary>
		/// The group and table deletion questions say that every field inside is deleted too,
		/// unlike DelFldQry, which asks about a single field.
		/// </summary>
		public static string DelSimple
		{
			get { return "Видалити групу простих полів з усіма її полями?"; }
		}

		public static string DelSpr
		{
			get { return "Видалити групу полів довідника з усіма її полями?"; }
		}

		public static string DelSys
		{
			get { return "Видалити групу системних полів з усіма її полями?"; }
		}

		public static string DelTable
		{
			get { return "Видалити таблицю з усіма її полями?"; }
		}

		/// <summary>
		/// Names of the four digit-group separators, in order: space, apostrophe, backquote, comma.
		/// </summary>
		public static string DigitSep1
		{
			get { return "Пробіл"; }
		}

		public static string DigitSep2
		{
			get { return "Апостроф"; }
		}

		public static string DigitSep3
		{
			get { return "Зворотний апостроф"; }
		}

		public static string DigitSep4
		{
			get { return "Кома"; }
		}

		public static string ErrorIDExists
		{
			get { return "Ідентифікатор уже використано"; }
		}

		public static string IDError
		{
			// Only states the identifier rule, a Latin letter first and then Latin letters, digits
			// or underscores; this property performs no check.
			get { return "Ідентифікатор має починатися з латинської літери і містити лише латинські літери, цифри та знак підкреслення."; }
		}

		public static string ImageGroup
		{
			get { return "Зображення"; }
		}

		public static string ModuleGroup
		{
			get { return "Модулі"; }
		}

		public static string NeedValue
		{
			get { return "Вкажіть значення"; }
		}

		public static string SaveQueryMsg
		{
			get { return "Зберегти зміни в шаблоні?"; }
		}

		public static string SimpleGroup
		{
			get { return "Прості поля"; }
		}

		public static string SysGroup
		{
			get { return "Системні поля"; }
		}

		/// <summary>
		/// The TP labels ending in a colon read as label-and-value prompts; TPProps, without a
		/// colon, is the heading over them.
		/// </summary>
		public static string TPDataType
		{
			get { return "Тип даних:"; }
		}

		public static string TPDescr
		{
			get { return "Опис:"; }
		}

		public static string TPFormat
		{
			get { return "Формат:"; }
		}

		public static string TPFormula
		{
			get { return "Формула:"; }
		}

		public static string TPNm
		{
			get { return "Назва:"; }
		}

		public static string TPProps
		{
			get { return "Властивості поля"; }
		}

		public static string TableGroup
		{
			get { return "Таблиці"; }
		}
	}
}
