namespace ZvitShared.MessageParsing
{
    /// <summary>
    /// The texts of the signatures' check results that the properties' signers tab and the invoice's PDF view show
    /// (no resource file of theirs is in the tree: worded from their names).
    /// </summary>
    public static class DocSignSttRes
    {
        /// <summary>The OCSP answer that the certificate was revoked: {0} the date, {1} the reason.</summary>
        public static string OSCPCertInvalid
        {
            get { return "сертифікат недійсний за відповіддю OCSP з {0}, причина: {1}"; }
        }
    }
}
