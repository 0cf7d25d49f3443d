// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport
{
    public enum Language
    {
        CSharp,
        Vb
    }
}
