namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The kinds of a certificate by its issuer (UniCryptWrapper.GetCertACSK) that the certificate register tests: the
	/// new certificates and the trial ones, whose owner kind is taken as the sign level. Numbered in the order the file
	/// names them (no stored value shows them).
	/// </summary>
	public enum CertificateTypes
	{
		New,
		Trial
	}
}
