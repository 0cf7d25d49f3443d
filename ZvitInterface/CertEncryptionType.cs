namespace ZvitInterface
{
	/// <summary>
	/// The kind of a certificate's key by its issuer, as the register keeps it in CERTIF.CERTTYPE, that the
	/// prolongation of certificates tests (UCAsignCertReq): the keys kept by the Smart-ID service. Thin: no file shows
	/// its number; it takes the first one.
	/// </summary>
	public enum CertEncryptionType
	{
		SmartIdentity
	}
}
