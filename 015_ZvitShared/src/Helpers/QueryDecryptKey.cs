using System.Collections.Generic;
using ZvitData;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>Asks for the keys that decrypt a received file, of the certificates given; false when none is had (Ctx.QueryDecryptKey).</summary>
	public delegate bool QueryDecryptKey(CertDS.CERTIFDataTable certif, out List<CertSk> certSk, ref bool ignoreCurrentFiles);
}
