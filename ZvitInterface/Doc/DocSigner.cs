/*
 * Static read-only properties that return fixed Ukrainian texts for captions, signer kinds and
 * signing messages. Each getter returns its own literal on every call, with no state, lookup or
 * culture switch, so the order of calls never matters.
 */
namespace ZvitInterface.Doc
{
	/// <summary>
	/// Messages, captions and signer kinds of the signing of documents. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class DocSigner
	{
		/// <summary>
		/// Accountant and BuhCaption return the same text but are separate literals, so changing
		/// one leaves the other as it was.
		/// </summary>
		public static string Accountant
		{
			get { return "Бухгалтер"; }
		}

		public static string Anybody
		{
			get { return "Будь-хто"; }
		}

		public static string BadPath
		{
			get { return "Неправильний шлях до файлу."; }
		}

		public static string BadPwd
		{
			get { return "Неправильний пароль."; }
		}

		public static string BuhCaption
		{
			get { return "Бухгалтер"; }
		}

		public static string CrtUserCaption
		{
			get { return "Створив"; }
		}

		/// <summary>
		/// DirCaption and Directors hold the same text; a change has to be made in both to keep
		/// them equal.
		/// </summary>
		public static string DirCaption
		{
			get { return "Керівник"; }
		}

		public static string Directors
		{
			get { return "Керівник"; }
		}

		/// <summary>
		/// Employee and EmployeeCaption return identical text from two separate literals.
		/// </summary>
		public static string Employee
		{
			get { return "Співробітник"; }
		}

		public static string EmployeeCaption
		{
			get { return "Співробітник"; }
		}

		public static string ErrorCaption
		{
			get { return "Помилки"; }
		}

		/// <summary>
		/// The text has one placeholder, {0}, which the caller fills through string.Format; shown
		/// without formatting, it displays the braces as they are.
		/// </summary>
		public static string errorCertNotExistsInCERTIF
		{
			get { return "Не знайдено сертифіката підписанта ({0}) серед сертифікатів підприємства."; }
		}

		public static string ErrorText
		{
			get { return "Документ містить помилки"; }
		}

		public static string GroupCaption
		{
			get { return "Група"; }
		}

		public static string Individual
		{
			get { return "Фізична особа"; }
		}

		public static string ModifiedCaption
		{
			get { return "Змінено"; }
		}

		public static string ModUserCaption
		{
			get { return "Змінив"; }
		}

		public static string NoErrorText
		{
			get { return "Помилок немає"; }
		}

		public static string Not
		{
			get { return "Немає"; }
		}

		public static string PagesCaption
		{
			get { return "Сторінок"; }
		}

		public static string pech
		{
			get { return "Pech"; }
		}

		public static string PerCaption
		{
			get { return "Період"; }
		}

		public static string RcvCaption
		{
			get { return "Отримувач"; }
		}

		public static string Recorder
		{
			get { return "Реєстратор"; }
		}

		public static string SendTermCaption
		{
			get { return "Строк подання"; }
		}

		public static string SignError
		{
			get { return "Помилка підписання."; }
		}

		public static string sot
		{
			get { return "Sot"; }
		}

		/// <summary>
		/// Stamp, StampCaption and VALRERELStampCaption all return the same word, each from its own
		/// literal.
		/// </summary>
		public static string Stamp
		{
			get { return "Печатка"; }
		}

		public static string StampCaption
		{
			get { return "Печатка"; }
		}

		public static string SttCaption
		{
			get { return "Стан"; }
		}

		public static string UMCaption
		{
			get { return "Одиниця виміру"; }
		}

		public static string UnknCertType
		{
			get { return "Невідомий тип сертифіката"; }
		}

		/// <summary>
		/// The {0} placeholder sits inside the quotation marks, where the wording puts the report's
		/// name.
		/// </summary>
		public static string WarnGKSRepNoObl
		{
			get { return "У звіті «{0}» не вказано область."; }
		}

		public static string EditorCaption
		{
			get { return "Редактор"; }
		}

		public static string VALRERELDirCaption
		{
			get { return "Підпис керівника"; }
		}

		public static string VALRERELStampCaption
		{
			get { return "Печатка"; }
		}
	}
}
