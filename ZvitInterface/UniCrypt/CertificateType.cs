namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The kind of a certificate's owner as the certificate reader gives it (UAExtCertInfo.Type) and the certificate
	/// register keeps it as SIGNLEVEL (FormCertContBanner): a physical person's document certificate (refused by the
	/// register), a private entrepreneur, and a physical person's signature (the level that a certificate whose DRFO and
	/// EDRPOU coincide takes). Numbered in the order the file names them; FYSOSPD_PSGP's 2 is the level that the
	/// automatic processing gives such certificates too.
	/// </summary>
	public enum CertificateType
	{
		FYSODOS,
		FOP,
		FYSOSPD_PSGP
	}
}
