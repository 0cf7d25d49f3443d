// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>A margin of the editor (the line numbers' and the marks' columns) and its width in pixels.</summary>
    public class Margin
    {
        public int Width { get; set; }
    }
}
