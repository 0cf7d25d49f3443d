// A stand-in for System.Security.Cryptography.X509Certificates.SubjectAlternativeNameBuilder: the .NET Framework
// reference assemblies place it in System.Core, where Mono does not have it (TypeLoadException). It has only what
// ConnectionSetup's FormCreateSelfSigned calls; the served BouncyCastle package encodes the extension.
using System.Collections.Generic;
using Org.BouncyCastle.Asn1.X509;

namespace System.Security.Cryptography.X509Certificates
{
    public sealed class SubjectAlternativeNameBuilder
    {
        private readonly List<GeneralName> _Names = new List<GeneralName>();

        public void AddDnsName(string dnsName)
        {
            _Names.Add(new GeneralName(GeneralName.DnsName, dnsName));
        }

        public void AddIpAddress(System.Net.IPAddress ipAddress)
        {
            _Names.Add(new GeneralName(GeneralName.IPAddress, new Org.BouncyCastle.Asn1.DerOctetString(ipAddress.GetAddressBytes())));
        }

        /// <summary>The subjectAltName extension (2.5.29.17) of the names added.</summary>
        public X509Extension Build(bool critical = false)
        {
            return new X509Extension("2.5.29.17", new GeneralNames(_Names.ToArray()).GetDerEncoded(), critical);
        }
    }
}
