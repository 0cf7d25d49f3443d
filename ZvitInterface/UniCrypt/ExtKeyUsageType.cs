namespace ZvitInterface.UniCrypt
{
    /// <summary>
    /// Bits of a certificate's extended key usage (UAExtCertInfo.ExtKeyUsage) that the certificate requests test;
    /// TenExtKeyUsage holds the bits up to 0x80, and this one takes the next free bit.
    /// </summary>
    public static class ExtKeyUsageType
    {
        public const int PublicOrganizationService = 0x100;
    }
}
