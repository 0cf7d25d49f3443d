namespace ZvitShared.Mechanics
{
    /// <summary>What the sending of one block tells back to whoever asked for it: the errors and warnings.</summary>
    public interface ISendRecipient
    {
        string FileName { get; }

        string ErrorMessage { get; set; }

        string WarnMessage { get; set; }
    }
}
