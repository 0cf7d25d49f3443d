namespace ZvitInterface
{
    /// <summary>The way a mail message is received or an answer is sent.</summary>
    public enum RcvMethod
    {
        Sender,
        Recipient,
        Filer,
        FTP,
        LocalFolder,
        Files,
        C,
        Internal,
        Postamt,
        BankSys
    }
}
