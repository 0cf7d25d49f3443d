/*
 * Checks that a mail header block written in front of a body is split off again by ParseBlock,
 * with its values, and that data without a header passes through unchanged.
 */
using System.Linq;
using System.Text;
using Xunit;
using ZvitInterface.Mail;

namespace Tests.ZvitInterface
{
	public class MailHeaderTests
	{
		[Fact]
		public void BlockWrittenInFrontOfBodyIsReadBackWithTheBody()
		{
			MailHeader sent = new MailHeader(false, false);
			sent.Add(MailHeader.HeaderKeys.FileName, "Звіт.xml");
			sent.Add(MailHeader.HeaderKeys.SenderEDRPOU, "12345678");
			sent.HdrKvtDocType = MailHeader.KvtDocType.RTFDocument;
			byte[] body = Encoding.UTF8.GetBytes("<doc/>");

			MailHeader received = new MailHeader();
			byte[] rest;
			// ParseBlock parses the header from the front of the bytes and returns the body that
			// follows through rest.
			Assert.True(received.ParseBlock(sent.GetBlock().Concat(body).ToArray(), out rest));

			Assert.Equal(body, rest);
			Assert.Equal("Звіт.xml", received.GetValue(MailHeader.HeaderKeys.FileName));
			Assert.Equal("12345678", received.GetValue(MailHeader.HeaderKeys.SenderEDRPOU));
			Assert.Equal(MailHeader.KvtDocType.RTFDocument, received.HdrKvtDocType);
			// Whatever LOTUSCDOCUMENTID the sending header holds, even though the test never sets
			// it, reads back the same.
			Assert.Equal(sent.GetValue(MailHeader.HeaderKeys.LOTUSCDOCUMENTID), received.GetValue(MailHeader.HeaderKeys.LOTUSCDOCUMENTID));
		}

		[Fact]
		public void DataWithoutHeaderIsLeftAsItIs()
		{
			byte[] data = Encoding.UTF8.GetBytes("<doc/>");
			MailHeader header = new MailHeader();
			byte[] rest;

			Assert.False(header.ParseBlock(data, out rest));
			// Without a header, rest is the very same array, not a copy.
			Assert.Same(data, rest);
			Assert.Equal("fallback", header.GetValue(MailHeader.HeaderKeys.FileName, "fallback"));
		}
	}
}
