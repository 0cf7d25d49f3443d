using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// What CertReqDocEditParams.SmartId.cs calls on a request's row: the kind of the issuing centre's key, which the other
    /// pieces read as the row's ACSKTYPE.
    /// </summary>
    internal static class CertReqRowExtensions
    {
        public static CertReqACSKType GetTypeACSKFromAppointment(this CertDS.CERTREQRow row)
        {
            return (CertReqACSKType)row.ACSKTYPE;
        }
    }
}
