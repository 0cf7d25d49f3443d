using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The register's list of the certificates of the cash registers (its tab ACTIVECERTPRRO): the certificate list
    /// (UCAsignCert) opened in the register's selection of those certificates (SelectMode.ForEdrpouPRRO), which the
    /// register hands to the list's data (UCCertReest.RefreshCertData).
    /// </summary>
    public class UCAsignCertPRRO : UCAsignCert
    {
        public UCAsignCertPRRO(UCCertReest cert_reestr_frm, IMainWindow w, SelectMode selMode, string filterInn, bool visible_toolbar,
            string positionInn, bool isPhysPers, DocSignState signState, bool showCertReq)
            : base(cert_reestr_frm, w, selMode, filterInn, visible_toolbar, positionInn, isPhysPers, signState, showCertReq)
        {
        }
    }
}
