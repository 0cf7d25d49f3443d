// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System;

namespace ScintillaNet
{
    [Flags]
    public enum WrapVisualFlag
    {
        None = 0,
        End = 1,
        Start = 2,
        Margin = 4
    }
}
