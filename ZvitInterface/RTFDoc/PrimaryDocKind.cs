using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>The kind of a primary document that an export or send takes (PrimaryDocInfoMin.ExpKind).</summary>
	public enum PrimaryDocKind
	{
		Unknown,
		Usual,
		PN,
		NPN,
		D2,
		NVr,
		NOM,
		NormReports,
		NoXml,
		CryptMetaInfo,
		All,
	}
}
