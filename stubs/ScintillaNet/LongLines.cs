// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class LongLines
    {
        public EdgeMode EdgeMode { get; set; }
    }
}
