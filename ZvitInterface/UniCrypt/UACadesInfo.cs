namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// What the crypto engine reads of a CAdES signature: one entry a signer, and the engine's common buffer the
	/// entries point into (the caller frees it).
	/// </summary>
	public class UACadesInfo
	{
		public UACadesSignerInfo[] infos;
		public UABlob comBuf;
	}
}
