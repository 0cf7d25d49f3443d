// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.Drawing;

namespace ScintillaNet
{
    /// <summary>A way of marking ranges of text: marked ranges are shown in its colour.</summary>
    public class Indicator
    {
        internal Indicator(int number) { Number = number; }

        public int Number { get; private set; }

        public Color Color { get; set; } = Color.Green;
    }
}
