// A stand-in for System.Security.Cryptography.X509Certificates.CertificateRequest, which Mono does not implement
// (its constructor throws PlatformNotSupportedException). It has only what ConnectionSetup's FormCreateSelfSigned
// calls; the served BouncyCastle package builds and signs the certificate.
using System.Collections.ObjectModel;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace System.Security.Cryptography.X509Certificates
{
    public sealed class CertificateRequest
    {
        private readonly string _SubjectName;
        private readonly RSA _Key;
        private readonly HashAlgorithmName _HashAlgorithm;

        /// <summary>
        /// The padding argument is ignored: the certificate is always signed with PKCS#1 v1.5
        /// through BouncyCastle's SHA…WITHRSA algorithm names, whereas .NET signs with the padding
        /// it is given, PSS included.
        /// </summary>
        public CertificateRequest(string subjectName, RSA key, HashAlgorithmName hashAlgorithm, RSASignaturePadding padding)
        {
            _SubjectName = subjectName;
            _Key = key;
            _HashAlgorithm = hashAlgorithm;
            AsymmetricKeyParameter publicKey = DotNetUtilities.GetRsaPublicKey(key.ExportParameters(false));
            byte[] keyInfo = SubjectPublicKeyInfoFactory.CreateSubjectPublicKeyInfo(publicKey).PublicKeyData.GetBytes();
            PublicKey = new PublicKey(new Oid("1.2.840.113549.1.1.1"), new AsnEncodedData(new byte[] { 5, 0 }), new AsnEncodedData(keyInfo));
        }

        public Collection<X509Extension> CertificateExtensions { get; } = new Collection<X509Extension>();

        public PublicKey PublicKey { get; }

        /// <summary>
        /// A certificate of the subject signed by its own key, valid from notBefore to notAfter, with the
        /// request's extensions.
        /// </summary>
        public X509Certificate2 CreateSelfSigned(DateTimeOffset notBefore, DateTimeOffset notAfter)
        {
            AsymmetricCipherKeyPair keyPair = DotNetUtilities.GetRsaKeyPair(_Key.ExportParameters(true));
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            X509Name name = new X509Name(_SubjectName);
            generator.SetSerialNumber(new BigInteger(64, new SecureRandom()).Add(BigInteger.One));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(notBefore.UtcDateTime);
            generator.SetNotAfter(notAfter.UtcDateTime);
            generator.SetPublicKey(keyPair.Public);
            foreach (X509Extension extension in CertificateExtensions)
                generator.AddExtension(extension.Oid.Value, extension.Critical, Asn1Object.FromByteArray(extension.RawData));
            string algorithm = _HashAlgorithm.Name + "WITHRSA";
            byte[] der = generator.Generate(new Asn1SignatureFactory(algorithm, keyPair.Private)).GetEncoded();
            // The certificate is loaded from DER alone, so it carries no private key, unlike
            // .NET's CreateSelfSigned, whose result has the key attached.
            return new X509Certificate2(der);
        }
    }
}
