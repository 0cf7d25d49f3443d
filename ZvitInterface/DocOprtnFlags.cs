using System;

namespace ZvitInterface
{
	/// <summary>
	/// The flags a document is created with (DocCrtParam.Flags, stored in CARD.FLAGS). `NoDer`: the register's portion
	/// document that the invoices' register makes for itself, read as "not derived from a form's document"; no file shows
	/// its bit, so it takes the next free one after FormFlag's (0x100000).
	/// </summary>
	[Flags]
	public enum DocOprtnFlags
	{
		NoDer = 0x200000
	}
}
