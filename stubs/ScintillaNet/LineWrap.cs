// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class LineWrap
    {
        public WrapVisualFlag VisualFlags { get; set; }
    }
}
