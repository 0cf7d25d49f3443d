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
	}
}
