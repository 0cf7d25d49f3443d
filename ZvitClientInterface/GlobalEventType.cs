namespace ZvitClientInterface
{
    /// <summary>
    /// The events about documents that the main window hands to every listener.
    /// </summary>
    public enum GlobalEventType
    {
        DocChange,
        DocChanged,
        DocSaved,
        AfterSave,
        DocClosed,
        BeforeDocDelete
    }
}
