using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The parts of a document's state that a register's status condition (RDStatusGroup.UnwrapStatus) is made of for
	/// one section of the query: the card's send state (NAJ), the state's code (ByCode), the group's code (ByGrpCode),
	/// the kind's char code (ByCharCode) and the state's worded name (L10N); None asks for no condition at all.
	/// </summary>
	[Flags]
	public enum RDStatusUnwrapParts
	{
		None = 0,
		NAJ = 1,
		ByCode = 2,
		ByGrpCode = 4,
		ByCharCode = 8,
		L10N = 16
	}
}
