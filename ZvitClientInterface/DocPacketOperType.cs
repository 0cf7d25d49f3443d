namespace ZvitClientInterface
{
    /// <summary>
    /// What is done with a document of a package.
    /// </summary>
    public enum DocPacketOperType
    {
        dpoInsert,
        dpoCopy,
        dpoDelete,
        New,
        NewFromExist,
        CreateFromOtherDoc,
        Crt,
        Copy,
        CopyPacket,
        Move,
        Import,
        UnpackDoc,
        RestorePacket,
        DoccEdit
    }
}
