using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.MailFiltering
{
    /// <summary>The received files that were enciphered to one certificate.</summary>
    public class MailCertProtoItem
    {
        public List<ZMailFile> Files { get; } = new List<ZMailFile>();
    }
}
