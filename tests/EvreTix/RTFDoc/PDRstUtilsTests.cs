using System;
using System.Collections.Generic;
using EvreTix.RTFDoc;
using ZvitInterface;
using Xunit;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The register's send rule: a document of the firm that has not gone to the partner may be sent,
    /// one sent already only sent again, one in the recycle bin neither; another firm's is refused
    /// (a refused document of the firm is named in the blocked list).
    /// </summary>
    public class PDRstUtilsTests
    {
        // Built as the register (UCPDRst.GetDocInfo) builds it from its row.
        private static PDRstUtils.DocInfo RegisterRow(object sendStt, bool inRecycle, long firm)
        {
            return new PDRstUtils.DocInfo(15, "7", "Акт", sendStt, 0, 3, 1, DBNull.Value, DBNull.Value, inRecycle, null, null,
                false, false, 120.5, new DateTime(2026, 3, 1), null, "1234567890", null, null, 0, -1, firm, "12345678",
                null, null, -1, null, null, 1);
        }

        [Fact]
        public void OnlyTheFirmsUnsentDocumentIsSentToThePartner()
        {
            var blocked = new List<string>();
            Assert.True(PDRstUtils.CanProcessSendOperation(RegisterRow(DBNull.Value, false, 5), 5, blocked));
            Assert.True(PDRstUtils.CanProcessSendOperation(RegisterRow((int)DocSendStt.NotSend, false, 5), 5, blocked));
            Assert.Empty(blocked);

            PDRstUtils.DocInfo sent = RegisterRow((int)DocSendStt.Sended, false, 5);
            Assert.False(PDRstUtils.CanProcessSendOperation(sent, 5, blocked));
            Assert.True(sent.CanResendPartner);
            Assert.Equal(new[] { "Акт № 7" }, blocked);

            PDRstUtils.DocInfo inTrash = RegisterRow(DBNull.Value, true, 5);
            Assert.False(inTrash.CanSendPartner || inTrash.CanResendPartner);
            Assert.False(PDRstUtils.CanProcessSendOperation(RegisterRow(DBNull.Value, false, 6), 5, null));
        }
    }
}
