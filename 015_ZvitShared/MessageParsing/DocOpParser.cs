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

        public static byte[] ParseOpBlock(byte[] block, bool is1C, SignCheckParams signCheckParams, long userId, out OpInfo opInfo,
            bool ignoreBlockInfoText)
        {
            return ParseOpBlock(block, is1C, signCheckParams, userId, out opInfo, ignoreBlockInfoText, false);
        }

        /// <summary>
        /// The document inside the block. Each transport header met becomes opInfo.TransHeader (the innermost wins),
        /// each signature's signers are added to opInfo.Signers; the text of the document (windows-1251, or UTF-8
        /// for 1C) goes to opInfo.Text unless ignoreBlockInfoText.
        /// </summary>
        public static byte[] ParseOpBlock(byte[] block, bool is1C, SignCheckParams signCheckParams, long userId, out OpInfo opInfo,
            bool ignoreBlockInfoText, bool skipRootCheck)
        {
            opInfo = new OpInfo();
            if (block == null)
                return null;
            byte[] data = block;
            while (true)
            {
                MailHeader header = new MailHeader();
                byte[] body;
                if (header.ParseBlock(data, out body))
                {
                    opInfo.TransHeader = header;
                    data = body;
                    continue;
                }
                if (UnpackBlock(data, out body))
                {
                    data = body;
                    continue;
                }
                if (UniCryptWrapper.Buffer_GetType(data) == VALRERELBuffType.VALREREL_PKCS7_DATA)
                {
                    opInfo.SignedBlock = data;
                    SkipCadesSign(data, out body, opInfo, signCheckParams, userId, false, skipRootCheck);
                    data = body;
                    continue;
                }
                break;
            }
            if (!ignoreBlockInfoText)
                opInfo.Text = (is1C ? Encoding.UTF8 : Encoding.GetEncoding(1251)).GetString(data);
            return data;
        }

        /// <summary>The archive that follows the packed-zip prefix, unpacked (its first file); false where no prefix stands.</summary>
        public static bool UnpackBlock(byte[] block, out byte[] data)
        {
            data = block;
            if (block == null || block.Length < PackedZipPrefix.Length)
                return false;
            for (int i = 0; i < PackedZipPrefix.Length; i++)
                if (block[i] != PackedZipPrefix[i])
                    return false;
            using (var zip = new ZipInputStream(new MemoryStream(block, PackedZipPrefix.Length, block.Length - PackedZipPrefix.Length)))
            {
                if (zip.GetNextEntry() == null)
                    return false;
                using (var unpacked = new MemoryStream())
                {
                    zip.CopyTo(unpacked);
                    data = unpacked.ToArray();
                }
            }
            return true;
        }

        /// <summary>
        /// The content of a CAdES signature, its signers added to opInfo; the crypto library's error is thrown as
        /// a CryptographicException with its text.
        /// </summary>
        public static int SkipCadesSign(byte[] block, out byte[] content, OpInfo opInfo, SignCheckParams signCheckParams, long userId,
            bool onlyContent = false, bool forceSkipRootCheck = false)
        {
            List<byte[]> certificates;
            List<UATSInfo> timeStamps;
            int result = UniCryptWrapper.CadesCheckSign(block, out certificates, out timeStamps, out content);
            if (result != 0)
                throw new System.Security.Cryptography.CryptographicException(UniCryptWrapper.GetCryptErrorString(result));
            if (opInfo != null && !onlyContent)
            {
                foreach (byte[] cert in certificates)
                    opInfo.Signers.Add(new OpSigner { Cert = cert });
            }
            return result;
        }
    }
}
