/*
 * NotProcessed-style default: Normal, the first member, is the zero value.
 */
namespace ZvitShared.MailFiltering
{
    public enum MailRcvPrtItemKind
    {
        Normal,
        Operation,
        Text
    }
}
