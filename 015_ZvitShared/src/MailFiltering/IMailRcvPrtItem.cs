namespace ZvitShared.MailFiltering
{
    /// <summary>One line of the receipt protocol: a journal operation or a text.</summary>
    public interface IMailRcvPrtItem
    {
        MailRcvPrtItemKind Kind { get; }

        long OpId { get; }

        string Caption { get; }

        string Text { get; }

        string Comment { get; set; }

        bool CheckForCrtModUser { get; set; }

        bool NotShowInRegularProto { get; set; }
    }
}
