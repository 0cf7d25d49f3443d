// A stand-in for TidyManaged (HTML Tidy): cleans HTML into well-formed XHTML, without the native Tidy library.
namespace TidyManaged
{
    public enum AutoBool
    {
        No,
        Yes,
        Auto
    }
}
