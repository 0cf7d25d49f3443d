// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System;

namespace ScintillaNet
{
    [Flags]
    public enum FoldFlag
    {
        None = 0,
        LineBeforeExpanded = 2,
        LineBeforeContracted = 4,
        LineAfterExpanded = 8,
        LineAfterContracted = 16,
        Box = 1
    }
}
