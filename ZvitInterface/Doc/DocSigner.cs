namespace ZvitInterface.Doc
{
	/// <summary>
	/// Messages, captions and signer kinds of the signing of documents. The first commit holds no texts for them; each text is the plain wording of its name, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class DocSigner
	{
		public static string Accountant
		{
			get { return "Accountant"; }
		}

		public static string Anybody
		{
			get { return "Anybody"; }
		}

		public static string BadPath
		{
			get { return "Bad path"; }
		}

		public static string BadPwd
		{
			get { return "Bad pwd"; }
		}

		public static string BuhCaption
		{
			get { return "Buh caption"; }
		}

		public static string CrtUserCaption
		{
			get { return "Crt user caption"; }
		}

		public static string DirCaption
		{
			get { return "Dir caption"; }
		}

		public static string Directors
		{
			get { return "Directors"; }
		}

		public static string Employee
		{
			get { return "Employee"; }
		}

		public static string EmployeeCaption
		{
			get { return "Employee caption"; }
		}

		public static string ErrorCaption
		{
			get { return "Error caption"; }
		}

		public static string errorCertNotExistsInCERTIF
		{
			get { return "Error cert not exists in certif: {0}"; }
		}

		public static string ErrorText
		{
			get { return "Error text"; }
		}

		public static string GroupCaption
		{
			get { return "Group caption"; }
		}

		public static string Individual
		{
			get { return "Individual"; }
		}

		public static string ModifiedCaption
		{
			get { return "Modified caption"; }
		}

		public static string ModUserCaption
		{
			get { return "Mod user caption"; }
		}

		public static string NoErrorText
		{
			get { return "No error text"; }
		}

		public static string Not
		{
			get { return "Not"; }
		}

		public static string PagesCaption
		{
			get { return "Pages caption"; }
		}

		public static string pech
		{
			get { return "Pech"; }
		}

		public static string PerCaption
		{
			get { return "Per caption"; }
		}

		public static string RcvCaption
		{
			get { return "Rcv caption"; }
		}

		public static string Recorder
		{
			get { return "Recorder"; }
		}

		public static string SendTermCaption
		{
			get { return "Send term caption"; }
		}

		public static string SignError
		{
			get { return "Sign error"; }
		}

		public static string sot
		{
			get { return "Sot"; }
		}

		public static string Stamp
		{
			get { return "Stamp"; }
		}

		public static string StampCaption
		{
			get { return "Stamp caption"; }
		}

		public static string SttCaption
		{
			get { return "Stt caption"; }
		}

		public static string UMCaption
		{
			get { return "Um caption"; }
		}

		public static string UnknCertType
		{
			get { return "Unkn cert type"; }
		}

		public static string WarnGKSRepNoObl
		{
			get { return "Warn gks rep no obl: {0}"; }
		}

		public static string EditorCaption
		{
			get { return "Editor caption"; }
		}

		public static string VALRERELDirCaption
		{
			get { return "VALREREL dir caption"; }
		}

		public static string VALRERELStampCaption
		{
			get { return "VALREREL stamp caption"; }
		}
	}
}
