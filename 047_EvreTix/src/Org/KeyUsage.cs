namespace EvreTix.Org
{
    /// <summary>
    /// The bits of a certificate's key usage (UAExtCertInfo.KeyUsage), as the X.509 key usage's first byte holds them
    /// and as KeyUsages and the organisation wizard read them (0x80 signing, 0x38 the three kinds of encryption).
    /// </summary>
    public static class KeyUsage
    {
        public const int digitalSignature = 0x80;
        public const int keyEncipherment = 0x20;
        public const int dataEncipherment = 0x10;
        public const int keyAgreement = 0x08;
    }
}
