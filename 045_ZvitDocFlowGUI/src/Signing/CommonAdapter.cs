using System.Net.NetworkInformation;
using EvreTix.Doc;
using ZvitInterface;

namespace ZvitDocFlowGUI
{
    /// <summary>What the IFRS register's signing asks of the machine and the user: the network, and the certificate to sign with.</summary>
    public static class CommonAdapter
    {
        /// <summary>True while a network connection is up.</summary>
        public static bool InternetIsAvailable
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        public static class CertificateDialog
        {
            /// <summary>
            /// The choice of the certificate, shown: the firm's certificates of automatic purpose (as the register's
            /// iXBRL signing offers them); the form is given back with its result for the caller to read and dispose.
            /// </summary>
            public static FormSelectCert EHSelectCert
            {
                get
                {
                    FormSelectCert form = new FormSelectCert(new SignInfo(DocSignState.NotSigned), ObjHelper.GetCert.GetOrgCertReestr(ZvitClientInterface.Client.Globals.CurrentFirm, sign: CertAppointment.Auto));
                    form.ShowDialog();
                    return form;
                }
            }
        }
    }
}
