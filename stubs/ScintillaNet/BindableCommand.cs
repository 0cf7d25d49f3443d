// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
namespace ScintillaNet
{
    public enum BindableCommand
    {
        DocumentStart,
        DocumentEnd,
        ParaDown,
        ParaUp
    }
}
