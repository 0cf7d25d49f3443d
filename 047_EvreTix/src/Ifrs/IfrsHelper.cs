using System;
using ZvitInterface;

namespace EvreTix.Ifrs
{
    /// <summary>
    /// The IFRS partners' licence checks (the auditor's or asset manager's licence for the IFRS module). The licences are
    /// the vendor's licence server's, which is not rebuilt: every check refuses, and no licence is downloaded.
    /// </summary>
    public static class IfrsHelper
    {
        public enum CheckPtnResult
        {
            Success,
            Cancel,
            TransError
        }

        /// <summary>The partner's licence, downloaded from the licence server: refused, no key.</summary>
        public static CheckPtnResult DownloadLic(PartnerIfrsInfo info, long userId, PrgInteropMode interopMode, out string error, out byte[] licKey)
        {
            error = null;
            licKey = null;
            return CheckPtnResult.Cancel;
        }

        /// <summary>Whether the package's partner holds the licence: refused.</summary>
        public static CheckPtnResult CheckPtnIfrsLicByDoc(long cardCode, long firm, string firmEdrpou, long userId, PrgInteropMode interopMode, out bool isCurrentFirmDoc)
        {
            isCurrentFirmDoc = false;
            return CheckPtnResult.Cancel;
        }

        /// <summary>Whether the partner's stored licence allows a report: refused.</summary>
        public static CheckPtnResult CanCreateReport(PartnerIfrsInfo info, PrgInteropMode interopMode, out DateTime expiry)
        {
            expiry = DateTime.MinValue;
            return CheckPtnResult.Cancel;
        }
    }
}
