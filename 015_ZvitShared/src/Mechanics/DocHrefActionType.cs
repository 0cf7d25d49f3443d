namespace ZvitShared.Mechanics
{
    /// <summary>What an action of a document's route asks of its side.</summary>
    public enum DocHrefActionType
    {
        Reply,
        Sign,
        Approve,
        AllowSigningForSigner,
        AllowSigningForNextSigner
    }
}
