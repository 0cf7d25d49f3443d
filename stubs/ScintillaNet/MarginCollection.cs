// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.Collections.Generic;

namespace ScintillaNet
{
    /// <summary>The editor's margins by number; the text box draws none of them, their widths are kept.</summary>
    public class MarginCollection
    {
        private readonly List<Margin> _margins = new List<Margin> { new Margin(), new Margin(), new Margin() };

        public Margin this[int index] { get { return _margins[index]; } }
    }
}
