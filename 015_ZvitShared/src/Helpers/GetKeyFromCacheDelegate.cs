using System;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>The key of one of the signers kept in the crypto session's cache, or null (Ctx.GetKeyFromCacheHandler).</summary>
	public delegate CertSk GetKeyFromCacheDelegate(Guid? cryptTrans, DocSignState signState, CertAppointment app, params string[] signers);
}
