using System.Collections.Generic;
using ZvitInterface.UniCrypt;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>
        /// A CAdES-signed block taken apart: the signed content (also as the one file of the list), the signers read
        /// from the signature's certificates; the crypto engine's answer, 0 when the signature was read.
        /// </summary>
        public static int CadesSkipSign(byte[] block, out byte[] content, out List<byte[]> files, out List<UAExtCertInfo> signers)
        {
            files = new List<byte[]>();
            signers = new List<UAExtCertInfo>();
            List<byte[]> certificates;
            List<UATSInfo> timeStamps;
            int hr = UniCryptWrapper.CadesCheckSign(block, out certificates, out timeStamps, out content);
            if (hr != 0)
                return hr;
            if (content != null)
                files.Add(content);
            foreach (byte[] cert in certificates ?? new List<byte[]>())
            {
                UAExtCertInfo info = default(UAExtCertInfo);
                if (UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info) == 0)
                    signers.Add(info);
            }
            return 0;
        }
    }
}
