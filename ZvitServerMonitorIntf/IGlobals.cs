namespace ZvitServerMonitorIntf
{
    /// <summary>
    /// The server's global settings that the monitor reads.
    /// </summary>
    public interface IGlobals
    {
        /// <summary>True when the server runs in 1C interop mode (INTEROPMODE "1C").</summary>
        bool Is1C { get; }
    }
}
