namespace ZvitCorpGUI.GalsaRix
{
    /// <summary>The build's developer mode: the program runs under a debugger (the register then shows a failure in full).</summary>
    internal static class VerDesinCore
    {
        public static bool IsDeveloper()
        {
            return System.Diagnostics.Debugger.IsAttached;
        }
    }
}
