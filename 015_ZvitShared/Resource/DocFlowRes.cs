namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the document flow's states that the actions' preparer (PossibleActionsPreparer) writes: what a
	/// document still waits for (signatures, the partner's certificate or licence, the tax service), where the callers'
	/// string.Format fills the signers and the partner. The first commit holds none of them: each is the plain wording
	/// its name and its place of use give.
	/// </summary>
	public static class DocFlowRes
	{
		public static string DOCNotSent
		{
			get { return "Документ не відправлено: потрібні підписи {0}. "; }
		}

		public static string DocMustBeSendPartner
		{
			get { return "Документ потрібно відправити контрагенту. "; }
		}

		public static string DocNeedApprove
		{
			get { return "Документ потребує погодження"; }
		}

		public static string INAccNN
		{
			get { return "Накладну прийнято"; }
		}

		public static string INReceived
		{
			get { return "Документ отримано"; }
		}

		public static string INRet
		{
			get { return "Документ повернуто контрагенту {0}"; }
		}

		public static string InReceivedForReg
		{
			get { return "Отримано накладну для реєстрації в ЄРПН"; }
		}

		public static string InReceivedForRegExcise
		{
			get { return "Отримано акцизну накладну для реєстрації в ЄРПН"; }
		}

		public static string NotAcceptedByDPA
		{
			get { return "ДПС не прийняла документ контрагента {0}"; }
		}

		public static string OUTDFDenied
		{
			get { return "Контрагент {0} відмовився від електронного документообігу. "; }
		}

		public static string OUTDelivered
		{
			get { return "Документ доставлено контрагенту {0}. "; }
		}

		public static string OUTDeliveredNew
		{
			get { return "Документ доставлено"; }
		}

		public static string OUTDocNotSentDPA
		{
			get { return "Документ не відправлено до ДПС: потрібні підписи {0}"; }
		}

		public static string OUTDocNotSignedBy
		{
			get { return "Документ не підписано: потрібен підпис {0}. "; }
		}

		public static string OUTDocNotSignedByPreErrorneoous
		{
			get { return "Документ містить помилки"; }
		}

		public static string OUTDocNotSignedByPreImported
		{
			get { return "Імпортований {0} потребує підписів: {1}"; }
		}

		public static string OUTDocNotSignedByReady
		{
			get { return "Перевірений {0} потребує підписів: {1}"; }
		}

		public static string OUTDocNotSignedByStamp
		{
			get { return "Документ не скріплено печаткою підприємства. "; }
		}

		public static string OUTDocNotSisnedByPre
		{
			get { return "Документ ще не підписано: далі підпис {0}. "; }
		}

		public static string OUTNotAcceptedDPA
		{
			get { return "ДПС не прийняла документ"; }
		}

		public static string OUTNotAcceptedDPAExcise
		{
			get { return "ДПС не прийняла акцизну накладну"; }
		}

		public static string OUTNotAcceptedDPAWaybill
		{
			get { return "ДПС не прийняла накладну"; }
		}

		public static string OUTNotDelivered
		{
			get { return "Документ не доставлено контрагенту. "; }
		}

		public static string OUTNotDeliveredDPA
		{
			get { return "Документ не доставлено до ДПС"; }
		}

		public static string OUTNotDeliveredDPAExcise
		{
			get { return "Акцизну накладну не доставлено до ДПС"; }
		}

		public static string OUTPartnerCertAbs
		{
			get { return "Відсутній сертифікат контрагента {0}. "; }
		}

		public static string OUTPartnerCertOutd
		{
			get { return "Сертифікат контрагента {0} прострочено. "; }
		}

		public static string OUTPartnerLicAbs
		{
			get { return "Контрагент {0} не має ліцензії на електронний документообіг. "; }
		}

		public static string OUTPartnerLicOutdated
		{
			get { return "Ліцензія контрагента {0} на електронний документообіг закінчилась. "; }
		}

		public static string OUTSendDocumentAgainToGov
		{
			get { return "Відправте документ до ДПС повторно"; }
		}

		public static string OUTSendDocumentAgainToGovAndPartner
		{
			get { return "Відправте документ до ДПС та контрагенту повторно"; }
		}

		public static string RegBreak
		{
			get { return "Реєстрацію перервано"; }
		}

		public static string RegCancel
		{
			get { return "Реєстрацію скасовано"; }
		}
	}
}
