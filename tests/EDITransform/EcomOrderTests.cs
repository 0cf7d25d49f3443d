/*
 * Round-trips ECOM documents through the EDI transforms. Configure binds fields and the positions
 * table of the ORDER description to document property names and attaches it under the "ECOM" key;
 * ToXml writes a configured document to a stream, and FromXml reads that stream into a second
 * document configured the same way. The advice test does the same binding inline for RECADV and
 * checks only the written XML.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.EDI;
using Tests.MELVILIADocument;
using Xunit;

namespace Tests.EDITransform
{
    public class EcomOrderTests
    {
        /// <summary>The ECOM ORDER description with the document's properties set on its fields, as a document is configured.</summary>
        private static void Configure(RTFDocument doc)
        {
            IEDITransformSetDesc setDesc;
            EDITransformFactory.GetTransformSetDesc(out setDesc);
            // The description set's ECOM ORDER entry, whose fields are then bound by their dotted
            // XmlPath.
            EDITransformDoc order = setDesc.GetProviderDoc("ECOM", "ORDER");
            // List.Find gives null when nothing matches, so a table number or path missing from
            // the description ends in NullReferenceException.
            order.Tables.Find(t => t.TableNum == 1).PropertyName = "POSITIONS";
            order.Fields.Find(f => f.XmlPath == "NUMBER").PropertyName = "NUMBER";
            order.Fields.Find(f => f.XmlPath == "HEAD.POSITION.PRODUCT").PropertyName = "PRODUCT";
            order.Fields.Find(f => f.XmlPath == "HEAD.POSITION.ORDEREDQUANTITY").PropertyName = "QUANTITY";
            // The description is keyed "ECOM", the provider later passed to GetTransformDoc.
            doc.SetEDITransformDesc(new EDITransformDesc { ProviderDoc = new Dictionary<string, EDITransformDoc> { { "ECOM", order } } });
        }

        /// <summary>A new document's table holds one row, which the sender fills.</summary>
        [Fact]
        public void OrderGoesToXmlAndBackIntoADocument()
        {
            RTFDocument doc = RTFDocumentTests.LoadedDocument();
            Configure(doc);
            doc.SetValue("NUMBER", "A-15");
            // Row 0 is the one row a new document's table already holds.
            doc.GetTable("POSITIONS").GetRow(0).SetValue("PRODUCT", "Milk");
            doc.GetTable("POSITIONS").GetRow(0).SetValue("QUANTITY", 3.5);

            IEDITransform transform;
            EDITransformFactory.GetTransformDoc("ECOM", "ORDER", out transform);
            var xml = new MemoryStream();
            transform.ToXml(doc, xml);
            string text = Encoding.UTF8.GetString(xml.ToArray());
            Assert.Contains("<NUMBER>A-15</NUMBER>", text);
            // The dotted path HEAD.POSITION.PRODUCT becomes a POSITION element holding PRODUCT,
            // and 3.5 is written with a dot.
            Assert.Contains("<POSITION><PRODUCT>Milk</PRODUCT><ORDEREDQUANTITY>3.5</ORDEREDQUANTITY>", text);

            RTFDocument received = RTFDocumentTests.LoadedDocument();
            // The receiving document needs the same binding, or FromXml has no property to put
            // each element into.
            Configure(received);
            // ToXml left the stream at its end; reading starts from the beginning.
            xml.Position = 0;
            transform.FromXml(received, xml);
            Assert.Equal("A-15", received.GetValue("NUMBER"));
            // The message's positions are added after the rows the document has (a new one holds one empty row).
            IDocumentTable positions = received.GetTable("POSITIONS");
            // 2 = the new document's one empty row + the one position read.
            Assert.Equal(2, positions.GetRowCount());
            Assert.Equal("Milk", positions.GetRow(1).GetValue("PRODUCT"));
            Assert.Equal(3.5, System.Convert.ToDouble(positions.GetRow(1).GetValue("QUANTITY")));
        }

        /// <summary>A goods receipt advice writes each position's accepted quantity once.</summary>
        [Fact]
        public void ReceiptAdviceWritesTheAcceptedQuantityOnce()
        {
            RTFDocument doc = RTFDocumentTests.LoadedDocument();
            IEDITransformSetDesc setDesc;
            EDITransformFactory.GetTransformSetDesc(out setDesc);
            EDITransformDoc advice = setDesc.GetProviderDoc("ECOM", "RECADV");
            advice.Tables.Find(t => t.TableNum == 1).PropertyName = "POSITIONS";
            // Only the accepted quantity is bound, at its path under PACKINGSEQUENCE.
            advice.Fields.Find(f => f.XmlPath == "HEAD.PACKINGSEQUENCE.POSITION.ACCEPTEDQUANTITY").PropertyName = "QUANTITY";
            doc.SetEDITransformDesc(new EDITransformDesc { ProviderDoc = new Dictionary<string, EDITransformDoc> { { "ECOM", advice } } });
            doc.GetTable("POSITIONS").GetRow(0).SetValue("QUANTITY", 3.5);

            IEDITransform transform;
            EDITransformFactory.GetTransformDoc("ECOM", "RECADV", out transform);
            var xml = new MemoryStream();
            transform.ToXml(doc, xml);
            // The whole POSITION element is matched, so a second ACCEPTEDQUANTITY inside it would
            // fail the check.
            Assert.Contains("<POSITION><ACCEPTEDQUANTITY>3.5</ACCEPTEDQUANTITY></POSITION>", Encoding.UTF8.GetString(xml.ToArray()));
        }
    }
}
