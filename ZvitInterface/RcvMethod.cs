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
        BankSys,
        // the receive threads the ERAN and ERPN comparisons wait on before they send their requests (UCComparisonERAN)
        C12,
        C13
    }
}
