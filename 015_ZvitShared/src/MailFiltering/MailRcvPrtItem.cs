/*
 * A protocol line whose kind, operation id, caption and text are set once by the constructor,
 * while its comment and both display flags stay settable by whoever builds the protocol.
 */
namespace ZvitShared.MailFiltering
{
    public class MailRcvPrtItem : IMailRcvPrtItem
    {
        public MailRcvPrtItem(MailRcvPrtItemKind kind, long opId, string caption, string text)
        {
            Kind = kind;
            OpId = opId;
            Caption = caption;
            Text = text;
        }

        public MailRcvPrtItemKind Kind { get; private set; }

        public long OpId { get; private set; }

        public string Caption { get; private set; }

        public string Text { get; private set; }

        public string Comment { get; set; }

        public bool CheckForCrtModUser { get; set; }

        public bool NotShowInRegularProto { get; set; }
    }
}
