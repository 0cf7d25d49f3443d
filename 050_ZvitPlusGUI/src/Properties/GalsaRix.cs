namespace ZvitPlusGUI.Properties
{
    /// <summary>
    /// The texts of the five-period view's questions and messages (its .resx is not in the first commit); the two
    /// delete questions are ZvitInterface.GalsaRix's.
    /// </summary>
    internal static class GalsaRix
    {
        internal static string DelQuery => ZvitInterface.GalsaRix.DelQuery;
        internal static string DelSomeQry => ZvitInterface.GalsaRix.DelSomeQry;
        internal static string FinalDelQuery => "Видалити документ остаточно?";
        internal static string SelectMoreRows => "Виділіть щонайменше два документи однієї форми";
        internal static string WaitExportDoc => "Експорт документів...";
        /// <summary>{0}: the form's code and the document's name.</summary>
        internal static string DocExpWithoutPacket => "Документ експортується без пакета:\n{0}";
    }
}
