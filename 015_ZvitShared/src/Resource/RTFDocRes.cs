/*
 * Supplies fixed Ukrainian texts for the primary documents' windows as static read-only
 * properties, each returning one string literal, so there is no state, setup or call order. Some
 * texts are fragments the caller completes: prefixes ending in a colon and space, a format string
 * with one placeholder, and an HTML line-break tag.
 */
namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the primary documents' windows that the callers read. The first commit holds none of them: each
	/// is the plain wording its name and its place of use give.
	/// </summary>
	public static class RTFDocRes
	{
		/// <summary>
		/// Confirmation question about deleting the selected, not-yet-sent documents from the
		/// register.
		/// </summary>
		public static string DelRtfDocInReestrWOSended
		{
			get { return "Видалити з реєстру обрані документи, які ще не надіслано?"; }
		}

		public static string DocumentRevokedForSomeReason
		{
			// Ends with a colon and a space so the revocation reason can be appended directly;
			// DocumentRevokedWithoutReason is the complete sentence for the case with no reason.
			get { return "Документ відкликано з причини: "; }
		}

		public static string DocumentRevokedWithoutReason
		{
			get { return "Документ відкликано без зазначення причини."; }
		}

		public static string Incoming
		{
			get { return "Вхідні"; }
		}

		public static string Incoming1
		{
			get { return "Вхідні документи"; }
		}

		public static string LnkRevoke
		{
			get { return "Відкликати"; }
		}

		public static string MoveRtfDocToTrash
		{
			get { return "Перемістити обрані документи до кошика?"; }
		}

		/// <summary>
		/// Singular form of NotRegisteredInDpa; the two texts differ only in the participle's
		/// ending, singular here and plural there.
		/// </summary>
		public static string NotRegisteredInDPAOne
		{
			get { return "Не зареєстрований в ДПС"; }
		}

		public static string NotRegisteredInDpa
		{
			get { return "Не зареєстровані в ДПС"; }
		}

		public static string Outgoing
		{
			get { return "Вихідні"; }
		}

		public static string Outgoing1
		{
			get { return "Вихідні документи"; }
		}

		public static string PQStatusCapt
		{
			// Prefix ending in a colon and a space; the PQStt*2 states below are lowercase, so
			// they read as the continuation of such a prefix.
			get { return "Стан запиту на друк: "; }
		}

		public static string PQSttDelivered2
		{
			get { return "доставлено"; }
		}

		public static string PQSttInproc2
		{
			get { return "опрацьовується"; }
		}

		public static string PQSttSent2
		{
			get { return "надіслано"; }
		}

		public static string PQSttWaitingForDoc2
		{
			// Composite format string with one placeholder after "до"; string.Format needs at
			// least one argument here, because with none it throws FormatException, and shown
			// unformatted the "{0}" appears literally.
			get { return "очікує документ до {0}"; }
		}

		public static string PSENt
		{
			get { return "Надіслано партнеру"; }
		}

		public static string PctType
		{
			get { return "Тип документа"; }
		}

		public static string RTFDocAccepted
		{
			get { return "Документ прийнято."; }
		}

		/// <summary>
		/// Variant of RTFDocAccepted for documents with several parties: accepted by all of them,
		/// whereas RTFDocReturnedMultiSided reports a return by just one party.
		/// </summary>
		public static string RTFDocAcceptedMutliSided
		{
			get { return "Документ прийнято всіма сторонами."; }
		}

		public static string RTFDocReturned
		{
			get { return "Документ повернуто."; }
		}

		public static string RTFDocReturnedMultiSided
		{
			get { return "Документ повернуто однією зі сторін."; }
		}

		public static string RTFRplResErr
		{
			get { return "Помилка надсилання відповіді на документ."; }
		}

		public static string RTFRplResErrOldVer
		{
			get { return "Відповідь не надіслано: документ має новішу версію."; }
		}

		public static string RTFRplResOKDirect
		{
			get { return "Відповідь на документ надіслано напряму."; }
		}

		public static string RTFRplResOKMail
		{
			get { return "Відповідь на документ надіслано поштою."; }
		}

		public static string RTFRplSentOkPostamt
		{
			get { return "Відповідь на документ передано до поштамту."; }
		}

		public static string Recycle
		{
			get { return "Кошик"; }
		}

		public static string RstNav16
		{
			// RstNav16 to RstNav21 return the same six texts as RstNavOne16 to RstNavOne21, pair
			// by pair; each property holds its own literal, so editing one wording leaves its twin
			// unchanged.
			get { return "Квитанцію надіслано"; }
		}

		public static string RstNav17
		{
			get { return "Помилка вхідного контролю"; }
		}

		public static string RstNav18
		{
			get { return "Відмову підтверджено"; }
		}

		public static string RstNav19
		{
			get { return "Підтвердження отримано"; }
		}

		public static string RstNav20
		{
			get { return "Отримано помилку"; }
		}

		public static string RstNav21
		{
			get { return "Помилка надсилання"; }
		}

		public static string RstNavAccPartn
		{
			get { return "Прийнято партнером"; }
		}

		public static string RstNavDeliveredPartn
		{
			get { return "Доставлено партнеру"; }
		}

		public static string RstNavOne16
		{
			get { return "Квитанцію надіслано"; }
		}

		public static string RstNavOne17
		{
			get { return "Помилка вхідного контролю"; }
		}

		public static string RstNavOne18
		{
			get { return "Відмову підтверджено"; }
		}

		public static string RstNavOne19
		{
			get { return "Підтвердження отримано"; }
		}

		public static string RstNavOne20
		{
			get { return "Отримано помилку"; }
		}

		public static string RstNavOne21
		{
			get { return "Помилка надсилання"; }
		}

		public static string RstNavRetPartn
		{
			get { return "Повернуто партнером"; }
		}

		public static string RtfDocTemplate
		{
			get { return "Шаблони первинних документів"; }
		}

		public static string SBR
		{
			// HTML line-break tag rather than readable text: it breaks a line only where the
			// joined string is rendered as HTML, and shows as the literal characters elsewhere.
			get { return "<br>"; }
		}

		public static string SendError
		{
			get { return "Надіслано (з помилками)"; }
		}

		public static string SentToDPA
		{
			get { return "Передано до ДПС"; }
		}

		public static string SentToPartner
		{
			get { return "Передано партнеру"; }
		}

		public static string StateAll
		{
			get { return "Усі"; }
		}

		// The SEVOVV documents' sending states (DocSendStt.ss*), worded from the states' names (the register's list
		// editor, 045's UCSprComboVert, names them ShRTFDocRes).
		public static string SevOvvSendSttName0
		{
			// State 0 is the only unsettled one; states 1 to 4 combine whether the term has passed
			// with whether all categories are covered, and 12 and 14 repeat 2 and 4 with
			// "cancelled" added.
			get { return "Не врегульовано"; }
		}

		public static string SevOvvSendSttName1
		{
			get { return "Врегульовано, строк не минув, не всі категорії"; }
		}

		public static string SevOvvSendSttName2
		{
			get { return "Врегульовано, строк не минув, всі категорії"; }
		}

		public static string SevOvvSendSttName3
		{
			get { return "Врегульовано, строк минув, не всі категорії"; }
		}

		public static string SevOvvSendSttName4
		{
			get { return "Врегульовано, строк минув, всі категорії"; }
		}

		public static string SevOvvSendSttName12
		{
			get { return "Врегульовано, строк не минув, всі категорії, скасовано"; }
		}

		public static string SevOvvSendSttName14
		{
			get { return "Врегульовано, строк минув, всі категорії, скасовано"; }
		}

		/// <summary>
		/// For states 16 and 20 the wording is the state and status numbers themselves, with one
		/// text each for status 1 and status 4.
		/// </summary>
		public static string SevOvvSendSttName16_Status1
		{
			get { return "Стан 16, статус 1"; }
		}

		public static string SevOvvSendSttName16_Status4
		{
			get { return "Стан 16, статус 4"; }
		}

		public static string SevOvvSendSttName19
		{
			get { return "Змінено реєстраційний номер"; }
		}

		public static string SevOvvSendSttName20_Status1
		{
			get { return "Стан 20, статус 1"; }
		}

		public static string SevOvvSendSttName20_Status4
		{
			get { return "Стан 20, статус 4"; }
		}
	}
}
