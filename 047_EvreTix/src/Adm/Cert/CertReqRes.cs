namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The texts of the certificates and their requests that the callers read. The first commit holds none of
    /// them: each is the plain wording its name and its place of use give.
    /// </summary>
    internal static class CertReqRes
    {
        public static string CertUniversal
        {
            get { return "загальний (для ЕЦП та ЕЗП)"; }
        }

        public static string CertIsForCrypt
        {
            get { return "для шифрування (ЕЗП)"; }
        }

        public static string CertIsForSign
        {
            get { return "для підпису (ЕЦП)"; }
        }
    }
}
