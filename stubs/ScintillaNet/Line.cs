// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>One line of the text; Number counts from 0.</summary>
    public class Line
    {
        internal Line(int number, int startPosition, int endPosition, string text)
        {
            Number = number;
            StartPosition = startPosition;
            EndPosition = endPosition;
            Text = text;
        }

        public int Number { get; private set; }

        public int StartPosition { get; private set; }

        public int EndPosition { get; private set; }

        public string Text { get; private set; }
    }
}
