// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>The marks in the margin: the text box has no margin, so there are none to remove.</summary>
    public class MarkerCollection
    {
        public void DeleteAll() { }
    }
}
