using System;

namespace ZvitInterface
{
	/// <summary>
	/// The kind of a primary document's template in the access rules: the RDACCESS row's ISSYSTMPL flag.
	/// </summary>
	public enum RDFormKind : short
	{
		User = 0,
		System = 1,
	}
}
