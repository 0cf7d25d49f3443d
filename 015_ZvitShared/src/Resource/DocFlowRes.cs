/*
 * Serves the document flow's state messages as fixed Ukrainian strings, each from a static getter
 * with no state, so reading them in any order gives the same text. Some hold composite-format
 * places such as {0} and {1}, which a caller fills with string.Format, and the others are whole
 * sentences. If a text with places goes to string.Format with fewer arguments than its highest
 * index plus one, the call throws FormatException. A place added here therefore needs a matching
 * argument at every use.
 */
namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the document flow's states that the props tab shows for a document (PossibleActionsPreparer). The
	/// first commit holds none of them: each is the plain wording its name and its place of use give, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class DocFlowRes
	{
		/// <summary>
		/// {0} takes the signatures still missing: string.Format(DOCNotSent, "керівника") gives
		/// "Документ не відправлено: потрібні підписи керівника."
		/// </summary>
		public static string DOCNotSent
		{
			get { return "Документ не відправлено: потрібні підписи {0}."; }
		}

		public static string DocMustBeSendPartner
		{
			get { return "Документ потрібно відправити контрагенту."; }
		}

		public static string DocNeedApprove
		{
			get { return "Документ потребує погодження."; }
		}

		public static string INAccNN
		{
			get { return "Вхідний документ прийнято."; }
		}

		public static string INReceived
		{
			get { return "Документ отримано від контрагента."; }
		}

		public static string INRet
		{
			get { return "Документ повернуто контрагенту {0}."; }
		}

		public static string InReceivedForReg
		{
			get { return "Документ отримано від контрагента для реєстрації в ЄРПН."; }
		}

		public static string InReceivedForRegExcise
		{
			get { return "Акцизну накладну отримано від контрагента для реєстрації."; }
		}

		public static string NotAcceptedByDPA
		{
			get { return "ДПС не прийняла документ контрагента {0}."; }
		}

		public static string OUTDFDenied
		{
			get { return "Контрагент {0} відмовився від обміну документами."; }
		}

		public static string OUTDelivered
		{
			get { return "Документ доставлено контрагенту {0}."; }
		}

		/// <summary>
		/// Unlike OUTDelivered, this has no place for the partner. string.Format ignores extra
		/// arguments, so an argument passed here is simply dropped.
		/// </summary>
		public static string OUTDeliveredNew
		{
			get { return "Документ доставлено контрагенту."; }
		}

		public static string OUTDocNotSentDPA
		{
			get { return "Документ не відправлено до ДПС: потрібні підписи {0}."; }
		}

		public static string OUTDocNotSignedBy
		{
			get { return "Документ не підписано: {0}."; }
		}

		public static string OUTDocNotSignedByPreErrorneoous
		{
			get { return "Документ містить помилки і ще не підписаний."; }
		}

		/// <summary>
		/// Two places: {0} fills the word after "Імпортований" and {1} the signatures.
		/// string.Format(OUTDocNotSignedByPreImported, "акт", "бухгалтера") gives "Імпортований акт
		/// очікує на підписи: бухгалтера." OUTDocNotSignedByReady takes the same two arguments.
		/// </summary>
		public static string OUTDocNotSignedByPreImported
		{
			get { return "Імпортований {0} очікує на підписи: {1}."; }
		}

		public static string OUTDocNotSignedByReady
		{
			get { return "Готовий {0} очікує на підписи: {1}."; }
		}

		public static string OUTDocNotSignedByStamp
		{
			get { return "Документ не підписано печаткою."; }
		}

		/// <summary>
		/// One place for the missing signatures, as in OUTDocNotSignedBy. The name stands as
		/// spelled, and renaming it breaks every reference to it.
		/// </summary>
		public static string OUTDocNotSisnedByPre
		{
			get { return "Документ очікує на підписи: {0}."; }
		}

		public static string OUTNotAcceptedDPA
		{
			get { return "ДПС не прийняла документ."; }
		}

		public static string OUTNotAcceptedDPAExcise
		{
			get { return "ДПС не прийняла акцизну накладну."; }
		}

		public static string OUTNotAcceptedDPAWaybill
		{
			get { return "ДПС не прийняла накладну."; }
		}

		public static string OUTNotDelivered
		{
			get { return "Документ не доставлено контрагенту."; }
		}

		public static string OUTNotDeliveredDPA
		{
			get { return "Документ не доставлено до ДПС."; }
		}

		public static string OUTNotDeliveredDPAExcise
		{
			get { return "Акцизну накладну не доставлено до ДПС."; }
		}

		/// <summary>
		/// OUTPartnerCertAbs, OUTPartnerCertOutd, OUTPartnerLicAbs and OUTPartnerLicOutdated each
		/// take the partner in {0}, so one argument fills any of the four.
		/// </summary>
		public static string OUTPartnerCertAbs
		{
			get { return "У контрагента {0} немає сертифіката для обміну."; }
		}

		public static string OUTPartnerCertOutd
		{
			get { return "Сертифікат контрагента {0} прострочено."; }
		}

		public static string OUTPartnerLicAbs
		{
			get { return "У контрагента {0} немає ліцензії на обмін документами."; }
		}

		public static string OUTPartnerLicOutdated
		{
			get { return "Ліцензія контрагента {0} на обмін документами прострочена."; }
		}

		public static string OUTSendDocumentAgainToGov
		{
			get { return "Відправте документ до ДПС повторно."; }
		}

		public static string OUTSendDocumentAgainToGovAndPartner
		{
			get { return "Відправте документ до ДПС і контрагенту повторно."; }
		}

		/// <summary>
		/// RegBreak and RegCancel are whole sentences with no places, so no arguments are needed.
		/// </summary>
		public static string RegBreak
		{
			get { return "Реєстрацію документа зупинено."; }
		}

		public static string RegCancel
		{
			get { return "Реєстрацію документа скасовано."; }
		}
	}
}
