using System;

namespace ZvitInterface
{
	/// <summary>
	/// The card's flags (CARD.FLAGS) of a form's document. `cffPostOnlyPos`: a tax invoice copied as an internal
	/// incoming move, which is posted only (its lines give postings, it is not sent); no file shows its bit, so it takes
	/// the next free bit above the highest the tree tests (0x80000).
	/// </summary>
	[Flags]
	public enum FormFlag
	{
		cffPostOnlyPos = 0x100000
	}
}
