// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public class StyleCollection
    {
        public Style Default { get; } = new Style();
        public Style LineNumber { get; } = new Style();
        public Style BraceLight { get; } = new Style();
        public Style BraceBad { get; } = new Style();
        public Style ControlChar { get; } = new Style();
        public Style IndentGuide { get; } = new Style();
        public Style CallTip { get; } = new Style();
        public Style LastPredefined { get; } = new Style();
        public Style Max { get; } = new Style();
    }
}
