// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    /// <summary>The editor's low-level commands.</summary>
    public interface INativeScintilla
    {
        void DeleteBack();

        void IndicatorClearRange(int start, int length);
    }
}
