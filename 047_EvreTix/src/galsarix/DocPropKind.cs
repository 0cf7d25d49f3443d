namespace EvreTix.galsarix
{
    /// <summary>
    /// Explicit values from zero keep each category's number stable.
    /// </summary>
    public enum DocPropKind
    {
        Actions = 0, Props = 1, Errors = 2, Operation = 3, Notes = 4,
        // the names ZvitCorpGUI's incoming register (UCIncRst) gives its properties tabs
        ActionsTab = Actions, PropsTab = Props, ErrorsTab = Errors, OperationsTab = Operation, NotesTab = Notes,
        // the search data of the accounts' opening and closing view (BrineLorDoc.AccOpenClose)
        AccOpenClose = 5
    }
    /// <summary>
    /// Numbering is explicit, so reordering members keeps each action's value.
    /// </summary>
    public enum EAccessTypeMess
    {
        Delete = 0, Send = 1, Sign = 2, Export = 3, Print = 4, Save = 5,
        // the names of ZvitCorpGUI's incoming register (UCIncRst): its delete, send to the tax office and print
        Clear = Delete, amSendGov = Send, amPrint = Print,
        // the bank income register's names: the send, the encryption (signed and crypted, the signing's message) and
        // a change of the document's properties
        DocumentSend = Send, DocumentEncript = Sign, DocumentProp = 6,
        // the five-period view's (ZvitPlusGUI) names: delete, export, save as; and the showing (printing) of a document
        emtDel = Delete, MessExport = Export, MessSaveAs = Save, emtShow = Print
    }
}
