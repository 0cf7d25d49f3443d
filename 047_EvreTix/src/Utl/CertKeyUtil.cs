/*
 * Builds a CertSk from a certificate row and the secret-key buffer and password held in a
 * CertSKeyInfo.
 */
using ZvitData;
using EvreTix.Doc;
using ZvitInterface;


namespace EvreTix.Utl;

public static class CertKeyUtil
{
  public static CertSk GetCertSkFromCertSKInfo(DocSigner.CertSKeyInfo certSkInfo, CertDS.CERTIFRow certRow)
  {
    return new CertSk(certRow, certSkInfo.SKeyBuffer, certSkInfo.SKeyPwd);
  }
}
