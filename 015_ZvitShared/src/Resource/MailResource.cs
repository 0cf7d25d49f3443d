namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the mail mechanics that the callers read. The first commit holds none of them: each is the plain
	/// wording its name and its place of use give.
	/// </summary>
	public static class MailResource
	{
		public static string WaitRcv
		{
			get { return "Отримання пошти..."; }
		}

		/// <summary>The mail was received and nothing new came.</summary>
		public static string NoIncomingMail
		{
			get { return "Нових повідомлень немає."; }
		}

		public static string WaitSend
		{
			get { return "Відправка пошти..."; }
		}

		/// <summary>The request for an extension of a certificate is being sent.</summary>
		public static string WaitSendCrtExtReq
		{
			get { return "Відправка запиту на продовження сертифіката..."; }
		}

		public static string WaitOpenDocument
		{
			get { return "Відкриття документа..."; }
		}

		public static string SendOk
		{
			get { return "Відправку завершено успішно."; }
		}

		/// <summary>The recipient of a document has no record in the address book.</summary>
		public static string ErrorNoAddrBookRecord
		{
			get { return "Отримувача не знайдено в адресній книзі."; }
		}

		/// <summary>The recipient's certificate for encryption is missing.</summary>
		public static string ErrNoRcvCertif
		{
			get { return "Відсутній сертифікат отримувача для шифрування."; }
		}

		/// <summary>The keys of the organisation's stamp (for encryption) are not loaded.</summary>
		public static string ErrNoStampKeys
		{
			get { return "Не завантажено ключі печатки підприємства."; }
		}

		public static string WaitChkMail
		{
			get { return "Перевірка пошти..."; }
		}

		public static string WaitConfigSett
		{
			get { return "Налаштування параметрів пошти..."; }
		}

		public static string ChkMailOk
		{
			get { return "Перевірку налаштувань пошти завершено успішно."; }
		}

		/// <summary>The check of the mail settings failed with the error ({0}).</summary>
		public static string ChkMailError
		{
			get { return "Помилка перевірки налаштувань пошти:\r\n{0}"; }
		}

		/// <summary>The switch that lets the program ({0}) delete the letters it received from the mailbox.</summary>
		public static string ClearMBox
		{
			get { return "Видаляти з поштової скриньки листи, отримані програмою {0}"; }
		}

		/// <summary>The mailbox's other letters are deleted too.</summary>
		public static string DeleteAllOtherELettersMessage
		{
			get { return "Увага! З поштової скриньки будуть видалені також усі інші листи."; }
		}

		/// <summary>The name of the program the mail is exchanged with (PrgInteropMode).</summary>
		public static string MIVENO
		{
			get { return "MIVENO"; }
		}

		/// <summary>The name of the program the mail is exchanged with (PrgInteropMode).</summary>
		public static string PCBEST
		{
			get { return "PCBEST"; }
		}

		public static string ProtoEmpty
		{
			get { return "Протокол обміну поштою порожній."; }
		}

		public static string DelMailLog
		{
			get { return "Видалити журнал поштового обміну?"; }
		}

		public static string FileDeleteSuccessed
		{
			get { return "Файл успішно видалено."; }
		}

		/// <summary>The mail's test mode sends to the test address ({0}) instead of the chosen one.</summary>
		public static string MailTestWarn
		{
			get { return "Увімкнено тестовий режим пошти: лист буде надіслано на тестову адресу {0}."; }
		}

		/// <summary>The partner has no code (EDRPOU), so it cannot become an address-book entry.</summary>
		public static string EmptyEdrpou
		{
			get { return "У контрагента не вказано код ЄДРПОУ."; }
		}

		/// <summary>The caption of the address book's tab.</summary>
		public static string AddrBookCaption
		{
			get { return "Адресна книга"; }
		}

		/// <summary>The address book's list of the exchange's participants (MailAddrType.AddrLocal).</summary>
		public static string AddrTypePart
		{
			get { return "Учасники обміну"; }
		}

		/// <summary>The address book's list of the partners (MailAddrType.AddrPartner).</summary>
		public static string AddrTypePartner
		{
			get { return "Контрагенти"; }
		}

		/// <summary>The address book's list of the firm's own addresses (MailAddrType.AddrFirm).</summary>
		public static string AddrTypePrivate
		{
			get { return "Власні адреси"; }
		}

		/// <summary>The address book's list of the subdivisions (MailAddrType.AddrPDV).</summary>
		public static string AddrTypePdr
		{
			get { return "Підрозділи"; }
		}

		/// <summary>The address book's list of the tax inspections (MailAddrType.AddrVATINSP).</summary>
		public static string AddrTypeTAXINSP
		{
			get { return "Податкові інспекції"; }
		}

		/// <summary>The address book's list of the addresses of MailAddrType.AddrETM.</summary>
		public static string AddrTypeUDK
		{
			get { return "УДК"; }
		}

		/// <summary>Asks whether to download the addressee's certificate.</summary>
		public static string PromptDowloadCert
		{
			get { return "Завантажити сертифікат адресата?"; }
		}

		/// <summary>The name field's caption for a partner address (type 2).</summary>
		public static string AddrCaptionPartner
		{
			get { return "Контрагент:"; }
		}

		/// <summary>The name field's caption for a PDR address (type 6).</summary>
		public static string AddrCaptionPdr
		{
			get { return "ПДР:"; }
		}

		public static string ErrCertNotExists
		{
			get { return "Сертифікат не знайдено."; }
		}

		/// <summary>The sending failed; {0} is the cause.</summary>
		public static string ErrSendMail
		{
			get { return "Помилка відправлення пошти: {0}"; }
		}

		/// <summary>The exchange certificate matches no stage of the firm's sign queue.</summary>
		public static string ErrXchgCertNoSigner
		{
			get { return "Сертифікат обміну не належить жодному з підписантів підприємства."; }
		}

		/// <summary>The invoice's sum exceeds the registration limit; OK sends it all the same.</summary>
		public static string NdsRegWarning
		{
			get { return "Сума податкової накладної перевищує ліміт реєстрації. Продовжити відправлення?"; }
		}

		public static string WaitMakeMsgBlock
		{
			get { return "Формування пакета повідомлення..."; }
		}

		/// <summary>The data is encrypted for recipients of which none is the firm.</summary>
		public static string WrongCertEDRPOU
		{
			get { return "Серед сертифікатів отримувачів немає сертифіката з кодом ЄДРПОУ підприємства."; }
		}
	}
}
