namespace ZvitInterface.UniCrypt
{
	/// <summary>The algorithm of a certificate's public key (UAExtCertInfo.pkAlg).</summary>
	public enum TenPublicKeyAlgorithm
	{
		Dstu
	}
}
