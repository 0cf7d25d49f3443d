namespace ZvitServerData
{
    /// <summary>
    /// A data interface that the data layers implement with no members of their own.
    /// </summary>
    public interface IMailData
    {
    }
}
