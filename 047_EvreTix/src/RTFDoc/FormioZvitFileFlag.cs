using System;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The bits of a document card's FLAGS as the state documents' views read them: Rezerv the card's lock, the bit
    /// (0x01, DocFlags.DOCFLAG_LOCK_DOC) set with ReadOnly on a document opened from the archive or out of its period,
    /// under which a document offers its read-only actions.
    /// </summary>
    [Flags]
    public enum FormioZvitFileFlag
    {
        None = 0,
        Rezerv = 0x01,
    }
}
