using System;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The answers of the partner mismatch dialog. The dialog offers a set of them (its buttons, one bit each) and
	/// gives back the one chosen; Close is the answer of a dialog dismissed without a button. Replacing the
	/// document's data by the directory's is the caller's UpdateDocToCentralRefBook, replacing the directory's by
	/// the document's its UpdateCentralRefBookByDoc.
	/// </summary>
	[Flags]
	public enum ResolveMismatchOptions
	{
		Close = 0,
		Cancel = 1,
		Yes = 2,
		Ok = 4,
		LeaveUnchanged = 8,
		ChangeInRefBook = 16,
		ChangeInDocument = 32,
		UpdateDocToCentralRefBook = ChangeInDocument,
		UpdateCentralRefBookByDoc = ChangeInRefBook
	}
}
