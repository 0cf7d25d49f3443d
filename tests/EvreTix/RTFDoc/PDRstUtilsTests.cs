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
        /// <summary>
        /// The register's check of the documents chosen (RtfRstManager.CheckRTFDocs): two bank documents of one template
        /// with no check script are each checked, as a bank document is for its appendices' errors, and each is stored as
        /// checked.
        /// </summary>
        [Fact]
        public void EachBankDocumentOfATemplateWithoutACheckScriptIsChecked()
        {
            var design = new MELVILIA.Document.RTFDocument(true);
            MELVILIA.Document.Setter.SetterVisualDocument.SetParam(design, "class", new MELVILIA.Document.MetaInfo.ClassInfo(true));
            design.InitNewDoc();
            var checkedCards = new List<long>();
            using (new Tests.ZvitCorpGUI.ServedObjects()
                .Serve<IReps>("OpenDocument", a => new ZDocumentImplData { FCardCode = (long)a[0], FTmpl = new global::ZvitInterface.RTFDoc.ZRTFTemplateImplData { CharCode = "BANK_PAY", RtfDocTmpl = design }, FDocument = design })
                .Serve<IReps>("SaveDocStatus", a => { if ((int)a[1] == (int)DocStatus.Checked) checkedCards.Add((long)a[0]); return null; })
                .Serve<IReps>("CloseDocument", a => null)
                .Serve<IAppendixRD>("GetCardcodeByAppxs", a => new List<long>()))
            {
                RtfRstManager.CheckRTFDocs(null, new Dictionary<long, string> { { 41, "BANK_PAY" }, { 42, "BANK_PAY" } });
            }
            Assert.Equal(new long[] { 41, 42 }, checkedCards);
        }

        /// <summary>
        /// The register's panel tells the open document's state: its send state, how many stages of its signing
        /// queue have signed (the document's DOCSIGN.SIGNNUM), and each stage, signed or waiting.
        /// </summary>
        [Fact]
        public void ThePanelTellsTheSendStateAndTheSignedStages()
        {
            var sign = new global::ZvitData.RepDS.DOCSIGNDataTable();
            global::ZvitData.RepDS.DOCSIGNRow row = sign.NewDOCSIGNRow();
            row.SIGNNUM = 1;
            var doc = new ZDocumentImplData { FDocSendStt = DocSendStt.NeedSign, FDocSignData = row };
            var queue = new[] { new SignInfo(DocSignState.SIGN_DIRECTOR), new SignInfo(DocSignState.SIGN_STAMP) };

            string[] lines = PDRstUtils.GetDocStateText(doc, queue).Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);

            Assert.Equal("Стан: NeedSign", lines[0]);
            Assert.Equal("Підписано 1 з 2", lines[1]);
            Assert.StartsWith("+ ", lines[2]);
            Assert.StartsWith("- ", lines[3]);
            Assert.Equal("Стан: NeedSign", PDRstUtils.GetDocStateText(doc, new SignInfo[0]));
        }
    }
}
