using System;
using System.Collections.Generic;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The server's side of signing by a mobile operator's key (Mobile ID): the certificates of a phone, and a signing
	/// transaction that is started and then polled until the owner confirms it on the phone.
	/// </summary>
	public interface IMobileId
	{
		MobileIdOperResult GetCertificates(long userID, MobileIdProvider provider, string phone, out IEnumerable<byte[]> certificates);

		MobileIdTransaction StatSignTrans(long userID, MobileIdProvider provider, string phone, MobileIdSignType signType, byte[] data);

		MobileIdOperResult EndSignTrans(long userID, MobileIdProvider provider, string phone, string transId, string msspTransId,
			MobileIdSignType signType, byte[] data, out List<byte[]> p7sBuffers, out byte[] m14Buffer, out byte[] signedData);
	}
}
