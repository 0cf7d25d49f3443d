namespace ElreNor
{
    /// <summary>
    /// The native script proxy that FRScriptExecutor holds a pointer to.
    /// </summary>
    internal struct IFSProxy
    {
    }
}
