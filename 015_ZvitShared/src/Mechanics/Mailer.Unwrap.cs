using System.Collections.Generic;
using ZvitInterface.UniCrypt;
using ZvitShared.MessageParsing;

namespace ZvitShared.Mechanics
{
    public partial class Mailer
    {
        /// <summary>The archive behind the packed-zip prefix, unpacked: 0; else 1 and the block unchanged.</summary>
        public static int UnpackBlock(byte[] block, out byte[] data)
        {
            return DocOpParser.UnpackBlock(block, out data);
        }

        /// <summary>The content of a timestamped block: the crypto library's result, 0 where it is read.</summary>
        public static int SkipTimestamp(byte[] block, out byte[] content)
        {
            return DocOpParser.SkipTimestamp(block, out content, out _);
        }

        /// <summary>
        /// The content of a signed (PKCS#7) block, the signer's name as the message of the check and the signature
        /// (the signed block itself): the library's result of the check, 0 where the signature is valid.
        /// </summary>
        public static int SkipSign(byte[] block, out byte[] content, out string signMsg, out byte[] signature)
        {
            return SkipSign(block, out content, out signMsg, out signature, out UAExtCertInfo? _);
        }

        /// <summary>As the four-argument form, with the signer's certificate's details (null where the check failed).</summary>
        public static int SkipSign(byte[] block, out byte[] content, out string signMsg, out byte[] signature, out UAExtCertInfo? signer)
        {
            signMsg = null;
            signature = null;
            signer = null;
            int result = UniCryptWrapper.SignCheckValid(block, out content, out byte[] cert, out int _);
            if (result != 0)
                return result;
            signature = block;
            UAExtCertInfo info = default(UAExtCertInfo);
            if (cert != null && UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info) == 0)
            {
                signer = info;
                signMsg = info.Name;
            }
            return 0;
        }

        /// <summary>
        /// The content of a CAdES (S/MIME) signature with its signers' certificates and their details: the library's
        /// result, 0 where the signature is checked.
        /// </summary>
        public static int CadesSkipSign(byte[] block, out byte[] content, out List<byte[]> certificates, out List<UAExtCertInfo> signers)
        {
            signers = new List<UAExtCertInfo>();
            int result = UniCryptWrapper.CadesCheckSign(block, out certificates, out List<UATSInfo> _, out content);
            if (result != 0)
                return result;
            foreach (byte[] cert in certificates)
            {
                UAExtCertInfo info = default(UAExtCertInfo);
                if (UniCryptWrapper.UCL_Cert_GetExtStructB(cert, ref info) == 0)
                    signers.Add(info);
            }
            return 0;
        }
    }
}
