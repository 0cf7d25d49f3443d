/*
 * Lets a holder hand out its certificate register view (UCCertReest) through one read-only
 * property, CertReesrtCtrl.
 */
namespace EvreTix.Adm.Cert
{
    public interface ICertRefreshCtrl
    {
        UCCertReest CertReesrtCtrl { get; }
    }
}
