using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The certificates that the automatic processing proposes to one organisation before it starts.
	/// </summary>
	[Serializable]
	public class ProposedCertList : List<CertData>
	{
	}
}
