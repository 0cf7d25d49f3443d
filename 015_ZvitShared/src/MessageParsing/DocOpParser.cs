using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitInterface.UniCrypt;

namespace ZvitShared.MessageParsing
{
    /// <summary>
    /// Reads a block of a journal operation or a received message down to its document: the transport headers
    /// in front of it, the packed archive and the signatures around it, gathering the header, the signers and
    /// the text on the way.
    /// </summary>
    public static class DocOpParser
    {
        /// <summary>
        /// The reason an OCSP answer gives for a revoked certificate, in words, its code in front: 1 gives
        /// "(1) компрометація особистого ключа"; a code with no case of its own reads as 0 (as the invoice's PDF view
        /// words it).
        /// </summary>
        public static string OSCPCertSttToString(int stt)
        {
            string desc;
            switch (stt)
            {
                case 1: desc = "компрометація особистого ключа"; break;
                case 2: desc = "компрометація особистого ключа акредитованого центру"; break;
                case 3: desc = "зміна даних про власника сертифіката"; break;
                case 4: desc = "сертифікат ключа замінений"; break;
                case 5: desc = "припинення операцій"; break;
                case 6: desc = "сертифікат ключа блоковано"; break;
                case 8: desc = "сертифікат ключа поновлено"; break;
                case 9: desc = "повноваження скасовано"; break;
                default: desc = "причина не визначена"; break;
            }
            return "(" + stt + ") " + desc;
        }

        private static readonly byte[] PackedZipPrefix = Encoding.GetEncoding(1251).GetBytes("PACKED_ZIP\x0");

        public static byte[] ParseOpBlock(byte[] block, bool is1C, out OpInfo opInfo)
        {
            return ParseOpBlock(block, is1C, new SignCheckParams(), -1L, out opInfo, false, false);
        }

        public static byte[] ParseOpBlock(byte[] block, bool is1C, out OpInfo opInfo, bool ignoreBlockInfoText)
        {
            return ParseOpBlock(block, is1C, new SignCheckParams(), -1L, out opInfo, ignoreBlockInfoText, false);
        }

        public static byte[] ParseOpBlock(byte[] block, bool is1C, out OpInfo opInfo, bool ignoreBlockInfoText, bool skipRootCheck)
        {
            return ParseOpBlock(block, is1C, new SignCheckParams(), -1L, out opInfo, ignoreBlockInfoText, skipRootCheck);
        }

        /// <summary>
        /// The receipt's block as the primary documents' mail filter reads it (the parameters named as it names them):
        /// checked with the check's parameters, with no user's own settings; the file's size takes no part in it.
        /// </summary>
        public static byte[] ParseOpBlock(byte[] buff, bool isWeldanix, SignCheckParams oscp_vfp, int file_size, out OpInfo opItems)
        {
            return ParseOpBlock(buff, isWeldanix, oscp_vfp, 0, out opItems, false, false);
        }

        public static byte[] ParseOpBlock(byte[] block, bool is1C, SignCheckParams signCheckParams, long userId, out OpInfo opInfo,
            bool ignoreBlockInfoText)
        {
            return ParseOpBlock(block, is1C, signCheckParams, userId, out opInfo, ignoreBlockInfoText, false);
        }

        /// <summary>The text of the document inside the block (windows-1251, or UTF-8 for 1C).</summary>
        public static string ParseOpBlock(byte[] block)
        {
            OpInfo opInfo;
            ParseOpBlock(block, false, new SignCheckParams(), -1L, out opInfo, false, false);
            return opInfo.Text;
        }

        /// <summary>The document inside the block, with the file name its transport header gives.</summary>
        public static byte[] ParseOpBlock(byte[] block, bool is1C, ref string fileName, ref OpInfo opInfo)
        {
            byte[] data = ParseOpBlock(block, is1C, new SignCheckParams(), -1L, out opInfo, false, false);
            if (opInfo.TransHeader != null)
                fileName = opInfo.TransHeader.GetValue(MailHeader.HeaderKeys.FileName, fileName);
            return data;
        }

        /// <summary>The document inside the block, with the file name its transport header gives and its text.</summary>
        public static byte[] ParseOpBlock(byte[] block, bool is1C, out string fileName, out string docText)
        {
            byte[] data = ParseOpBlock(block, is1C, new SignCheckParams(), -1L, out OpInfo opInfo, false, false);
            fileName = opInfo.TransHeader?.GetValue(MailHeader.HeaderKeys.FileName, string.Empty) ?? string.Empty;
            docText = opInfo.Text;
            return data;
        }

        /// <summary>
        /// The document inside the block with its signers checked: by OCSP where checkByOcsp (the long-term OCSP
        /// interop mode), by the certificate lists otherwise.
        /// </summary>
        public static byte[] ParseOpBlockValidateSigners(byte[] block, bool checkByOcsp, ref OpInfo opInfo, bool ignoreBlockInfoText, bool skipRootCheck)
        {
            SignCheckParams signCheckParams = new SignCheckParams { CheckByOCSP = checkByOcsp, CheckByCRL = !checkByOcsp };
            return ParseOpBlock(block, false, signCheckParams, -1L, out opInfo, ignoreBlockInfoText, skipRootCheck);
        }

        /// <summary>
        /// ParseOpBlock of a block enciphered for the given key (the online service's answers): the block is
        /// deciphered with the certificate, key and password (on the device when a token is given) where it is
        /// enciphered, then parsed as ever.
        /// </summary>
        public static byte[] ParseOpBlock(byte[] block, bool is1C, SignCheckParams signCheckParams, long userId, ref OpInfo opInfo,
            byte[] cert, byte[] sKey, string sKeyPwd, bool ignoreBlockInfoText, bool skipRootCheck, bool onlyContent, UADongleId token)
        {
            byte[] data = ParseOpBlock(block, is1C, signCheckParams, userId, out opInfo, ignoreBlockInfoText, skipRootCheck);
            if (data != null || cert == null)
                return data;
            byte[] decrypted = null;
            if (UniCryptWrapper.CryptDecrypt(userId, block, ref decrypted, cert, sKey, token, sKeyPwd, null) != 0 || decrypted == null)
                return null;
            return ParseOpBlock(decrypted, is1C, signCheckParams, userId, out opInfo, ignoreBlockInfoText, skipRootCheck);
        }

        public static byte[] ParseOpBlock(byte[] block, bool is1C, SignCheckParams signCheckParams, long userId, ref OpInfo opInfo)
        {
            return ParseOpBlock(block, is1C, signCheckParams, userId, out opInfo, false, false);
        }

        /// <summary>
        /// The document inside the block: each layer is stripped in turn (a transport header, a packed archive, a
        /// CAdES signature) until none is left or a step fails, which ends the reading and leaves what that step
        /// gave (null where a signature could not be checked). Each transport header met becomes
        /// opInfo.TransHeader (the innermost wins) and each signature's signers are added to opInfo.Signers; the
        /// text of what is left (windows-1251, or UTF-8 for 1C) goes to opInfo.Text unless ignoreBlockInfoText.
        /// </summary>
        public static byte[] ParseOpBlock(byte[] block, bool is1C, SignCheckParams signCheckParams, long userId, out OpInfo opInfo,
            bool ignoreBlockInfoText, bool skipRootCheck)
        {
            opInfo = new OpInfo();
            byte[] data = block;
            int retCode = 0;
            while (retCode == 0 && data != null)
            {
                MailHeader header = new MailHeader();
                byte[] body;
                if (header.ParseBlock(data, out body))
                    opInfo.TransHeader = header;
                else if (UnpackBlock(data, out body) != 0)
                {
                    if (UniCryptWrapper.Buffer_GetType(data) != VALRERELBuffType.VALREREL_PKCS7_DATA)
                        break;
                    retCode = SkipCadesSign(data, out body, opInfo, signCheckParams, userId, false, skipRootCheck);
                    // The outermost signed block is kept.
                    if (retCode == 0 && opInfo.SignedBlock == null)
                        opInfo.SignedBlock = data;
                }
                data = body;
            }
            if (!ignoreBlockInfoText && data != null)
                opInfo.Text = (is1C ? Encoding.UTF8 : Encoding.GetEncoding(1251)).GetString(data);
            return data;
        }

        /// <summary>
        /// The archive that follows the packed-zip prefix, unpacked (its first file): 0; 1, and the data unchanged,
        /// where no packed archive stands there.
        /// </summary>
        public static int UnpackBlock(byte[] block, out byte[] data)
        {
            data = block;
            if (block == null || block.Length < PackedZipPrefix.Length)
                return 1;
            for (int i = 0; i < PackedZipPrefix.Length; i++)
                if (block[i] != PackedZipPrefix[i])
                    return 1;
            using (var zip = new ZipInputStream(new MemoryStream(block, PackedZipPrefix.Length, block.Length - PackedZipPrefix.Length)))
            {
                if (zip.GetNextEntry() == null)
                    return 1;
                using (var unpacked = new MemoryStream())
                {
                    zip.CopyTo(unpacked);
                    data = unpacked.ToArray();
                }
            }
            return 0;
        }

        /// <summary>The body under a transport header (ZPostTrans): 0; 1, and the data unchanged, where no header stands there.</summary>
        public static int SkipZPostTrans(byte[] block, out byte[] data)
        {
            MailHeader header = new MailHeader();
            if (header.ParseBlock(block, out data))
                return 0;
            data = block;
            return 1;
        }

        /// <summary>
        /// The content of a timestamped block and its time (the block's first timestamp, as the crypto library reads
        /// it): the library's result, 0 where the block is read (the time is DateTime.MinValue where it holds none).
        /// </summary>
        public static int SkipTimestamp(byte[] block, out byte[] content, out DateTime timestamp)
        {
            List<byte[]> certificates;
            List<UATSInfo> timeStamps;
            int result = UniCryptWrapper.CadesCheckSign(block, out certificates, out timeStamps, out content);
            timestamp = result == 0 && timeStamps != null && timeStamps.Count > 0 ? timeStamps[0].GetGenTime : DateTime.MinValue;
            return result;
        }

        /// <summary>
        /// The content of a signed (PKCS#7) block and its signer: the crypto library's result of the check, 0 where the
        /// signature is valid (the signer is null where it is not).
        /// </summary>
        public static int SkipSign(byte[] block, out byte[] content, out OpSigner signer, DateTime timestamp,
            SignCheckParams signCheckParams, long userId)
        {
            int result = UniCryptWrapper.SignCheckValid(block, out content, out byte[] cert, out int confirmDegree);
            signer = result == 0 ? new OpSigner { Cert = cert } : null;
            return result;
        }

        /// <summary>
        /// The content of a CAdES signature, its signers added to opInfo: the crypto library's result, 0 where the
        /// signature is checked (the content is null where it is not).
        /// </summary>
        public static int SkipCadesSign(byte[] block, out byte[] content, OpInfo opInfo, SignCheckParams signCheckParams, long userId,
            bool onlyContent = false, bool forceSkipRootCheck = false)
        {
            List<byte[]> certificates;
            List<UATSInfo> timeStamps;
            int result = UniCryptWrapper.CadesCheckSign(block, out certificates, out timeStamps, out content);
            if (result == 0 && opInfo != null && !onlyContent)
            {
                foreach (byte[] cert in certificates)
                    opInfo.Signers.Add(new OpSigner { Cert = cert });
            }
            return result;
        }
    }
}
