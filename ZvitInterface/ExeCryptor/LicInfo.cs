namespace ZvitInterface.ExeCryptor
{
    /// <summary>
    /// The licence of the workplace as the main window shows it.
    /// </summary>
    public class LicInfo
    {
    }
}
