/// <summary>
/// Module-level constants of the script dispatch code.
/// </summary>
internal static class Module1
{
    /// <summary>
    /// The COM dispatch id of an object's default member (DISPID_VALUE).
    /// </summary>
    internal const int DispIdValue = 0;
}
