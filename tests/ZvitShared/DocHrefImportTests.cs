/*
 * Exercises DocHrefImport, which turns a document-by-link container into a document, its final
 * state and a PDF picture. The first test builds a received message by hand. It nests a portable
 * XML card inside a receipt item of an EDI container, zips that behind a text prefix and puts a
 * mail transport header in front. DocOpParser strips the header and unpacks the body, and the
 * import, with a stubbed template service, must yield the card's fields, the receipt's state and
 * text, and a PDF of the filled template. The second test hands over an unverifiable signed item
 * and expects an exception with no document.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitInterface.RTFDoc;
using ZvitShared.EDI;
using ZvitShared.MessageParsing;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// Shares the collection with the other tests that replace the environment's provider, so they
    /// never run at the same time.
    /// </summary>
    [Collection("CurrentConfig")]
    public class DocHrefImportTests
    {
        /// <summary>The printed form of the partner's template, as the server keeps it: the number in the text.</summary>
        private static byte[] TemplateRtf()
        {
            // The design has one text property, NUMBER, whose field mark sits right after "Act
            // No"; the PDF check later looks for that text with the received number in place.
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", new RTFReportShema(
                @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\paperw11906\paperh16838\margl1134\margr567\margt1134\margb1134 \f0\fs20 Act No {\*\txfielddef [NUMBER]}\par}"));
            var number = new PropertyXInfo { Description = "NUMBER" };
            SetterPropertyInfo.SetParam(number, "name", "NUMBER");
            SetterPropertyInfo.SetParam(number, "type", TypeProperty.typeText);
            SetterClassInfo.AddPropertyInfo(design.Class, number);
            // The design is initialised before it is serialised, the same order the PDF converter
            // tests use.
            design.InitNewDoc();
            // Encoded in code page 1251, the form in which the template row's RTFDOC column is
            // filled below.
            return Encoding.GetEncoding(1251).GetBytes(design.ToBinaryString());
        }

        private static string Row(string name, string value)
        {
            return "<ROW LINE=\"0\" TAB=\"0\" NAME=\"" + name + "\"><VALUE>" + value + "</VALUE></ROW>";
        }

        [Fact]
        public void ReceivedContainerIsReadToTheDocumentItsReceiptAndItsPicture()
        {
            // The partner's document in the portable XML, and the partner's receipt that carries it: accepted.
            byte[] uniXml = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><ZVIT><ORG><CARD>" +
                "<FIELDS><GLOBALTMPLID>T-17</GLOBALTMPLID><TMPLEDRPOUOWNER>87654321</TMPLEDRPOUOWNER><DOCNAME>Act</DOCNAME>" +
                "<CHARCODE>ACT</CHARCODE><DOCID>D-1</DOCID></FIELDS><DOCUMENT>" +
                Row("NUMBER", "A-17") + Row("NUM", "A-17") + Row("DOCDATE", "14.12.2026") + Row("SIDE_EDRPOU_K", "12345678") +
                Row("SIDE_SHORTNAME_K", "Buyer") + Row("FIRM_EDRPOU", "87654321") + Row("FIRM_NAME", "Seller") +
                "</DOCUMENT></CARD></ORG></ZVIT>");
            // Status "A" with text "Accepted" is what must come out as I_MINCH_ACCEPTED and as
            // DocKvtText.
            var receipt = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT) { Body = new EDILikeRpl { Status = "A", RplMessage = "Accepted" }.ToArray() };
            // The XML is nested inside the receipt item, not directly under the root, so the
            // import has to descend through the receipt to reach it.
            receipt.NestedItems.Add(new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML) { Body = uniXml });
            var root = new EDIMessage.MsgItem(EDIMessage.MsgItemType.EDI_XML);
            root.AddNested(receipt);
            var header = new MailHeader();
            // A send class of "2" is put in only to be read back after parsing, proving the
            // transport header survived.
            header.Add(MailHeader.HeaderKeys.H_SENDCLASS, "2");
            // The message as it comes: the transport header, then the container packed.
            var packed = new MemoryStream();
            // The packed body starts with the ASCII text PACKED_ZIP and a NUL byte, with the zip
            // archive right after it.
            byte[] prefix = Encoding.ASCII.GetBytes("PACKED_ZIP\0");
            packed.Write(prefix, 0, prefix.Length);
            // leaveOpen is true so the MemoryStream can still be read once the archive is
            // disposed. Disposing the archive writes its central directory, without which the zip
            // cannot be read back.
            using (var zip = new ZipArchive(packed, ZipArchiveMode.Create, true))
            using (var entry = zip.CreateEntry("DOC.EDI").Open())
            {
                byte[] container = new EDIMessage(root).ToBlock();
                entry.Write(container, 0, container.Length);
            }
            byte[] hdr = header.GetBlock(), body0 = packed.ToArray();
            // The full message is the header block immediately followed by the packed body.
            byte[] message = new byte[hdr.Length + body0.Length];
            hdr.CopyTo(message, 0);
            body0.CopyTo(message, hdr.Length);

            // The mail's transport header is read off and the container unpacked, then taken to the document it carries.
            OpInfo opInfo;
            // The returned body is the unpacked container; the parsed transport header comes back
            // through opInfo.
            byte[] body = DocOpParser.ParseOpBlock(message, false, out opInfo, true);
            Assert.Equal("2", opInfo.TransHeader.GetValue(MailHeader.HeaderKeys.H_SENDCLASS));

            var server = new ServerObjects();
            var templates = new RTFTmplDS.RDTEMPLATEDataTable();
            // A single template row with char code ACT, id T-17 and owner 87654321, with the RTF
            // from TemplateRtf as its printed form.
            templates.AddRDTEMPLATERow("ACT", 17, "T-17", "Act", false, "87654321").RTFDOC = TemplateRtf();
            // Only GetRTFDocumentTemplate gets the table; every other IRTFs call answers null.
            server.Objects[typeof(IRTFs)] = new ServerCalls(typeof(IRTFs), (name, args) => name == "GetRTFDocumentTemplate" ? templates : null);
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            var import = new DocHrefImport();
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                import.Import(body, opInfo.TransHeader, null, null, null, null);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }

            // The number comes from the NUMBER/NUM rows, and the partner fields from the
            // SIDE_EDRPOU_K and SIDE_SHORTNAME_K rows.
            Assert.Equal("A-17", import.Doc.DocNum);
            Assert.Equal("12345678", import.Doc.PEdrpou);
            Assert.Equal("Buyer", import.Doc.PName);
            Assert.Equal(DocSendStt.I_MINCH_ACCEPTED, import.FinalDocState);
            Assert.Equal("Accepted", import.Doc.DocKvtText);
            // The exact call string passes the template id, owner and char code, then two zeros.
            Assert.Contains(server.Objects[typeof(IRTFs)].Calls, c => c == "GetRTFDocumentTemplate(T-17,87654321,ACT,0,0)");
            // The picture of the document is its template filled with the received values.
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(import.VisualDoc, 0, 4));
            // Newlines are removed because PdfText ends each text block with one, which could
            // split the phrase.
            Assert.Contains("ActNoA-17", DocHrefPdfCnvTests.PdfText(import.VisualDoc).Replace("\n", ""));
        }

        [Fact]
        public void ASignedDocumentThatCannotBeCheckedIsNotTaken()
        {
            // The document comes signed (CAdES), and no crypto library is there to check the signature.
            var item = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_XML) { Body = new byte[] { 0x30, 0x82, 0x01, 0x00, 0x06, 0x09 } };
            // The root holds only the signed item, with no receipt around it.
            var root = new EDIMessage.MsgItem(EDIMessage.MsgItemType.EDI_XML);
            root.AddNested(item);

            var import = new DocHrefImport();
            // The exception message must name the item type that could not be taken.
            var error = Assert.Throws<System.ArgumentException>(() => import.ImportFromEDIMessage(new EDIMessage(root), null, null));
            Assert.Contains("MIVENO_XML", error.Message);
            // A failed import leaves Doc unset rather than half-filled.
            Assert.Null(import.Doc);
        }
    }
}
