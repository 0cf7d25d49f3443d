// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class Folding
    {
        public FoldFlag Flags { get; set; }

        public bool IsEnabled { get; set; } = true;
    }
}
