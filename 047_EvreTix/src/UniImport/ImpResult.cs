/*
 * Three import outcomes; zero is plain success, so the default means ImpOK.
 */
namespace EvreTix.UniImport
{
    public enum ImpResult
    {
        ImpOK = 0, ImpOKWithResult = 1, ImpError = 2
    }
}
