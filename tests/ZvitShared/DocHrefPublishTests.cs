/*
 * Runs a publish-and-read round trip. DocHref.PrepareDocToPublish builds a block from stubbed
 * signing data, signer queue, send state and document id, and DocHrefImport reads it back. The
 * test checks the published alias and the number from the signed XML. It also checks the action
 * list: the next signer after the director, the stamp signer with e-mail, and a reply to the
 * partner's code.
 */
using System;
using System.Text;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Archive;
using ZvitInterface.RTFDoc;
using ZvitShared.EDI;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// A document published for signing by link (OnlinePublishManager through DocHref) is a container the receiving side's
    /// DocHrefImport reads: the document and the signers' actions still open.
    /// </summary>
    [Collection("CurrentConfig")]
    public class DocHrefPublishTests
    {
        [Fact]
        public void PublishedDocumentIsReadBackWithTheOpenSignersInOrder()
        {
            // The minimal card has a single NUM row, whose value A-17 is the number expected after
            // import.
            byte[] uniXml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><ZVIT><ORG><CARD>" +
                "<FIELDS><DOCNAME>Act</DOCNAME><CHARCODE>ACT</CHARCODE><DOCID>D-1</DOCID></FIELDS><DOCUMENT>" +
                "<ROW LINE=\"0\" TAB=\"0\" NAME=\"NUM\"><VALUE>A-17</VALUE></ROW></DOCUMENT></CARD></ORG></ZVIT>");
            var signing = new RepDS.DOCSIGNDataTable();
            // One signing-data row for file A.XML that carries the XML; the handler returns it for
            // GetDocumentSigningData whatever the arguments.
            signing.AddDOCSIGNRow(7, 1, "A.XML", 0, null, uniXml, 1, 0, 0, 0);
            // The queue order is director, then Buh, then stamp. Only the stamp entry asks for
            // e-mail.
            var queue = new[]
            {
                new SignInfo(DocSignState.Director, new[] { "1111111111" }),
                new SignInfo(DocSignState.Buh, new[] { "2222222222" }),
                new SignInfo(DocSignState.Stamp, new[] { "3333333333" }) { SendEmail = true },
            };
            var server = new ServerObjects();
            server.Objects[typeof(IReps)] = new ServerCalls(typeof(IReps), (name, args) =>
            {
                if (name == "GetDocSendSttAndSignNum")
                {
                    // The handler writes into the call's second and third arguments; with 1 in the
                    // third, the actions below start after the director.
                    args[1] = 0;
                    args[2] = 1; // the director has signed
                    return null;
                }
                return name == "GetDocSignInfoQueue" ? queue : name == "GetDocumentSigningData" ? (object)signing : null;
            });
            // An empty template table: no printed form is found for this document.
            server.Objects[typeof(IRTFs)] = new ServerCalls(typeof(IRTFs), (name, args) => name == "GetRTFDocumentTemplate" ? new RTFTmplDS.RDTEMPLATEDataTable() : null);
            var guid = Guid.NewGuid();
            // The published alias is this GUID in "N" format (32 hex digits, no hyphens),
            // upper-cased, with ".XML" added.
            server.Objects[typeof(IRDHistory)] = new ServerCalls(typeof(IRDHistory), (name, args) => name == "GetDOCIDFromCode" ? guid.ToString() : null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            var import = new DocHrefImport();
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                byte[] block = new DocHref().PrepareDocToPublish(4, 7, 0, 3, "87654321", "12345678", "2", out string alias, out DocHrefActions actions, false);
                Assert.Equal(guid.ToString("N").ToUpper() + ".XML", alias);
                import.ImportFromEDIMessage(new EDIMessage(block), null, null);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }

            Assert.Equal("A-17", import.Doc.DocNum);
            // Exactly three actions: the two open signers in queue order, then the reply.
            Assert.Equal(3, import.Actions.Actions.Count);
            var next = Assert.IsType<DocHrefActionSignDrfoMatrix>(import.Actions.Actions[0]);
            Assert.Equal(DocHrefActionType.AllowSigningForNextSigner, next.Action);
            // The next signer is the Buh entry, so its code is the one carried.
            Assert.Equal("2222222222", next.Drfo);
            var stamp = Assert.IsType<DocHrefActionSignDrfoMatrix>(import.Actions.Actions[1]);
            Assert.Equal(DocHrefActionType.AllowSigningForSigner, stamp.Action);
            Assert.True(stamp.SendEmail);
            // The reply goes to the partner code that was passed to PrepareDocToPublish.
            Assert.Equal("12345678", Assert.IsType<DocHrefActionReply>(import.Actions.Actions[2]).Edrpou);
        }
    }
}
