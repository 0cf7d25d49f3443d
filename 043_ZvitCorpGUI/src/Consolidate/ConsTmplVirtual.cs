namespace ZvitCorpGUI.Consolidate
{
    /// <summary>
    /// The standard entries that FormSelectTmpl lists before the saved consolidation templates. Their codes are
    /// negative, so that they are told from a template's CODE (positive) and from no choice (0).
    /// </summary>
    public enum ConsTmplVirtual : long
    {
        /// <summary>Set up a new consolidation query (its properties are entered).</summary>
        ПобудуватиНовий = -1,

        /// <summary>Add consolidation by the current forms.</summary>
        ПоПоточнимФормам = -2,

        /// <summary>Choose the form to consolidate.</summary>
        ЗВідкритоїФорми = -3,
    }
}
