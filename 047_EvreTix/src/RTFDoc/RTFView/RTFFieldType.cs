namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The kind a template's field carries in its "etype" property (the designer copies it from the data column's
    /// "type"): ekstra, the fields the electronic form gathers apart from its groups.
    /// </summary>
    public enum RTFFieldType
    {
        ekstra
    }
}
