namespace ZvitCorpGUI.galsarix
{
    /// <summary>
    /// The texts of ZvitCorpGUI's registers. The first commit holds none of them: each text is the plain wording of its name in Ukrainian,
    /// as in the project's other resource classes.
    /// </summary>
    internal static class RstRes
    {
        internal static string IncRstCaption
        {
            get { return "Реєстр вхідних звітів"; }
        }
    }
}
