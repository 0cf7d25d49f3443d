namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The unwrapping of signed buffers before their encryption is read (DocManager's decryption of an envelope): the
	/// signature layer removed with the crypto library's check, the content, the signer's name and certificate handed
	/// back.
	/// </summary>
	public static class UnwrapUtils
	{
		/// <summary>The signed buffer's content, the signer's name and certificate; 0 on success, else the library's error.</summary>
		public static int SkipSign(byte[] data, ref byte[] content, ref string signerName, ref byte[] signerCert)
		{
			int confirmDegree;
			int result = UniCryptWrapper.SignCheckValid(data, out content, out signerCert, out confirmDegree);
			if (result != 0)
				return result;
			UACertInfo info = null;
			if (signerCert != null && UniCryptWrapper.UCL_Cert_GetStructB(signerCert, ref info) == 0 && info != null)
				signerName = info.Name;
			return 0;
		}
	}
}
