using ZvitInterface;
using ZvitInterface.Mail;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The state bodies' receipts as the mail filters read them. Only what the files call is written.
	/// </summary>
	public static class GovMailFilterHelper
	{
		/// <summary>The document of a state body's message as it stands without its wrapping (transport header, archive, signature).</summary>
		public static byte[] GetNakedData(byte[] data)
		{
			ZvitInterface.MessageParsingData.OpInfo opInfo;
			return ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(data, false, out opInfo, true);
		}

		/// <summary>
		/// A receipt of a state body on a document: its transport header and the document's sending state it gives.
		/// </summary>
		public class KvtDataGov
		{
			public MailHeader MailHeader { get; set; }

			public DocSendStt SendStt { get; set; }
		}

		/// <summary>The document of a state body's message without its wrapping, the root of its signers' chain unchecked where skipRootCheck.</summary>
		public static byte[] GetNakedData(byte[] data, bool skipRootCheck)
		{
			ZvitInterface.MessageParsingData.OpInfo opInfo;
			return ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(data, false, null, 0, out opInfo, true, skipRootCheck);
		}

		/// <summary>Whether the data is a ZIP archive (a bundle of the state body's files, each with its line in the archive's comment).</summary>
		public static bool CheckIfBlobZip(ref byte[] data)
		{
			return ZvitInterface.UniCrypt.UniCryptWrapper.Buffer_GetType(data) == ZvitInterface.UniCrypt.VALRERELBuffType.ZIP;
		}

		/// <summary>The unpacked content of the archive's entry.</summary>
		public static byte[] UnpackZip(ICSharpCode.SharpZipLib.Zip.ZipFile zip, ICSharpCode.SharpZipLib.Zip.ZipEntry entry)
		{
			using (System.IO.Stream input = zip.GetInputStream(entry))
			using (var output = new System.IO.MemoryStream())
			{
				input.CopyTo(output);
				return output.ToArray();
			}
		}
	}
}
