namespace ZvitCorpGUI.Consolidate
{
    /// <summary>A field of the organisation (a column of its short list) that a consolidation can section or filter by.</summary>
    public class ConsolidateOrgField
    {
        public ConsolidateOrgField(string name, string caption)
        {
            Name = name;
            Caption = caption;
        }

        public string Name { get; private set; }
        public string Caption { get; private set; }
    }
}
