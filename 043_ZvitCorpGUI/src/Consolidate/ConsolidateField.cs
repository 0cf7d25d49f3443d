namespace ZvitCorpGUI.Consolidate
{
    /// <summary>A field offered for choice in FormSelectField: a column of a form's table (TableName for the sort fields),
    /// or a field of the organisation (OrgField).</summary>
    public class ConsolidateField
    {
        public ConsolidateField()
        {
        }

        public ConsolidateField(ConsolidateOrgField orgField)
        {
            Name = orgField.Name;
            Caption = orgField.Caption;
            OrgField = true;
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public bool OrgField { get; set; }
        public string TableName { get; set; }
    }
}
