using EvreTix.Adm.Cert;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The certificates that a set of chosen requests asks for (SelectedCertReqTypes.CoutnCerts), as the invoice
    /// for the keys counts them: signing certificates by the signer's kind, and certificates for encryption.
    /// </summary>
    public class CertReqCountsTests
    {
        [Fact]
        public void ChosenRequestsCountSigningAndEncryptionCertificates()
        {
            var chosen = new SelectedCertReqTypes();
            foreach (var type in new[] { CertReqTypes.Dir, CertReqTypes.PairKeyBuh, CertReqTypes.EncipherStamp, CertReqTypes.Stamp, CertReqTypes.None })
                chosen.Add(new SelectedCertReqType { ReqType = type });

            var counts = chosen.CoutnCerts();

            Assert.Equal(3, counts.certCnt);
            Assert.Equal(1, counts.certCntDir);
            Assert.Equal(1, counts.certCntBuh);
            Assert.Equal(0, counts.certCntEmp);
            Assert.Equal(1, counts.certCntEnciph);
            Assert.Equal(2, counts.certCntCrypt);
        }
    }
}
