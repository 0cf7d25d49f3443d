namespace EvreTix.Doc
{
    public partial class FormSelectCert
    {
        /// <summary>The chosen key as the signer's key caches keep it, with whether its password outlives the crypto transaction.</summary>
        public DocSigner.CertSKeyInfo CertSKeyInfo
        {
            get { return CertSk == null ? null : new DocSigner.CertSKeyInfo(CertSk, SavePwd); }
        }
    }
}
