namespace ZvitInterface.Cert
{
	/// <summary>
	/// Messages of the certificate requests. The first commit holds no texts for them; each text is the plain wording of its name, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class CertReqDocEditAction
	{
		public static string AcceptReq
		{
			get { return "Accept req"; }
		}

		public static string CertReqResBlocked
		{
			get { return "Cert req res blocked: {0}"; }
		}

		public static string ChangeSKPwdMsg
		{
			get { return "Change sk pwd msg: {0}"; }
		}

		public static string DelDocCheckMess
		{
			get { return "Del doc check mess"; }
		}

		public static string DelQuery
		{
			get { return "Del query"; }
		}

		public static string DelSomeQry
		{
			get { return "Del some qry"; }
		}

		public static string ErrWriteFile
		{
			get { return "Err write file: {0}"; }
		}

		public static string OpenFileDlgTitle
		{
			get { return "Open file dlg title"; }
		}

		public static string RejectReq
		{
			get { return "Reject req"; }
		}

		public static string ReqTitleName
		{
			get { return "Req title name"; }
		}
	}
}
