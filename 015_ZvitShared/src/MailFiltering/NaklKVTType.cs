namespace ZvitShared.MailFiltering
{
    /// <summary>The kind of the answer sent to a received tax invoice or to its revocation.</summary>
    public enum NaklKVTType
    {
        Undefined,
        NO_KVT,
        NO,
        OK,
        Failed,
        Reject,
        RejectNakl,
        Inverted,
        Block,
        UseFileNameGenerationForKvt
    }
}
