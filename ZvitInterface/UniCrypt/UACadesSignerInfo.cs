namespace ZvitInterface.UniCrypt
{
	/// <summary>A signer of a CAdES signature as the crypto engine gives it: the signer's certificate in the engine's memory.</summary>
	public struct UACadesSignerInfo
	{
		public UABlob signerCert;
	}
}
