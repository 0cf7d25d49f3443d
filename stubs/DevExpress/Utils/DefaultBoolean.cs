// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
