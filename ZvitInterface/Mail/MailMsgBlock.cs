using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using ZvitInterface.UniCrypt;

namespace ZvitInterface.Mail
{
	/// <summary>
	/// The block a mail message carries: the transport header in front, then the document, packed (the packed-zip
	/// prefix and an archive of one file), signed with the sender's key and encrypted for the recipients'
	/// certificates, each step where its part is given. ZvitShared's DocOpParser reads such a block back.
	/// </summary>
	[Serializable]
	public class MailMsgBlock
	{
		private static readonly byte[] PackedZipPrefix = Encoding.GetEncoding(1251).GetBytes("PACKED_ZIP\x0");

		/// <summary>The block for one recipient, signed with a key file (no device).</summary>
		public static byte[] MakeBlock(long userId, MailHeader header, byte[] data, byte[] rcvCert, byte[] senderCert, byte[] sKeyBuffer,
			string sKeyPwd)
		{
			return MakeBlock(userId, header, data, rcvCert, senderCert, sKeyBuffer, null, sKeyPwd);
		}

		/// <summary>
		/// The block for one recipient (none: only signed; no key either: only packed); null where the signing or the
		/// encryption fails.
		/// </summary>
		public static byte[] MakeBlock(long userId, MailHeader header, byte[] data, byte[] rcvCert, byte[] senderCert, byte[] sKeyBuffer,
			UADongleId token, string sKeyPwd, bool useOcspTsp = false, bool pack = true, bool useCades = false)
		{
			List<byte[]> rcvCerts = new List<byte[]>();
			if (rcvCert != null && rcvCert.Length != 0)
				rcvCerts.Add(rcvCert);
			return MakeBlock(userId, header, data, rcvCerts, senderCert, sKeyBuffer, token, sKeyPwd, useOcspTsp, pack);
		}

		/// <summary>
		/// The block of a certificate request: signed and encrypted as any other; the key usages the request asks
		/// for travel in its own document, so they do not change the block.
		/// </summary>
		public static byte[] MakeBlock(long userId, MailHeader header, byte[] data, byte[] rcvCert, byte[] senderCert, byte[] sKeyBuffer,
			UADongleId token, string sKeyPwd, bool digitalSignature, bool keyEncipherment, bool keyAgreement, bool dataEncipherment,
			bool createSelfSignedCertificate)
		{
			return MakeBlock(userId, header, data, rcvCert, senderCert, sKeyBuffer, token, sKeyPwd);
		}

		/// <summary>The block encrypted for every certificate of the list (a register's certificates).</summary>
		public static byte[] MakeMULTIBlock(long userId, MailHeader header, byte[] data, List<byte[]> rcvCerts, byte[] senderCert,
			byte[] sKeyBuffer, UADongleId token, string sKeyPwd, bool pack, bool useCades)
		{
			return MakeBlock(userId, header, data, rcvCerts, senderCert, sKeyBuffer, token, sKeyPwd, false, pack);
		}

		private static byte[] MakeBlock(long userId, MailHeader header, byte[] data, List<byte[]> rcvCerts, byte[] senderCert,
			byte[] sKeyBuffer, UADongleId token, string sKeyPwd, bool useOcspTsp, bool pack)
		{
			byte[] body = pack ? Pack(data ?? new byte[0], header?.GetValue(MailHeader.HeaderKeys.FileName, null)) : data ?? new byte[0];
			if (senderCert != null && (sKeyBuffer != null || token != null))
			{
				byte[] signed;
				if (UniCryptWrapper.MakeSign(body, out signed, sKeyBuffer, token, senderCert, sKeyPwd, useOcspTsp, userId, false, false, false,
					default(PrgInteropMode)) != 0 || signed == null)
					return null;
				body = signed;
			}
			foreach (byte[] rcvCert in rcvCerts)
			{
				byte[] crypt = null;
				if (UniCryptWrapper.CryptEncrypt(userId, body, ref crypt, rcvCert, senderCert, sKeyBuffer, token, sKeyPwd) != 0 || crypt == null)
					return null;
				body = crypt;
			}
			return Join(header == null ? new byte[0] : header.GetBlock(), body);
		}

		/// <summary>The packed-zip prefix and an archive holding the data as its one file.</summary>
		public static byte[] Pack(byte[] data, string fileName)
		{
			using (MemoryStream packed = new MemoryStream())
			{
				packed.Write(PackedZipPrefix, 0, PackedZipPrefix.Length);
				using (ZipArchive zip = new ZipArchive(packed, ZipArchiveMode.Create, true))
				using (Stream entry = zip.CreateEntry(string.IsNullOrEmpty(fileName) ? "data" : Path.GetFileName(fileName)).Open())
					entry.Write(data, 0, data.Length);
				return packed.ToArray();
			}
		}

		private static byte[] Join(byte[] first, byte[] second)
		{
			byte[] result = new byte[first.Length + second.Length];
			Buffer.BlockCopy(first, 0, result, 0, first.Length);
			Buffer.BlockCopy(second, 0, result, first.Length, second.Length);
			return result;
		}
	}
}
