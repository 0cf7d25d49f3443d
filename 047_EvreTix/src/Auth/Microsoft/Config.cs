using System.Collections.Generic;

namespace EvreTix.Auth.Microsoft
{
    /// <summary>
    /// The settings of the Microsoft sign-in of the mailboxes: the scopes asked for (mail by IMAP, POP and
    /// SMTP, kept signed in) and the attributes of the token cache's entry in the Linux keyring.
    /// </summary>
    internal static class Config
    {
        public static readonly string[] Scopes =
        {
            "https://outlook.office.com/IMAP.AccessAsUser.All",
            "https://outlook.office.com/POP.AccessAsUser.All",
            "https://outlook.office.com/SMTP.Send",
            "offline_access"
        };

        public static readonly KeyValuePair<string, string> LinuxKeyRingAttr1 = new KeyValuePair<string, string>("Version", "1");

        public static readonly KeyValuePair<string, string> LinuxKeyRingAttr2 = new KeyValuePair<string, string>("ProductGroup", "MiveNo");
    }
}
