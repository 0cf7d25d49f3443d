namespace ZvitClientInterface.Backup
{
    /// <summary>
    /// When a backup of the organisation is made on leaving it (0: never).
    /// </summary>
    public enum CreateOnExitEx
    {
        AFTER_CLOSE_DOC = 1
    }
}
