namespace ZvitInterface
{
    /// <summary>
    /// The form a document is exported in.
    /// </summary>
    public enum ZDocExportKind
    {
        DBF,
        XML,
        RTF,
        ZVFile,
        XmlFile,
        ExportToFile,
        FullReplace,
        OneFile,
        XmlP00012211Only
    }
}
