using System.IO;
using System.Text;
using MELVILIA.Report;
using MELVILIA.Report.Convertor;
using MELVILIA.Tgr;
using Xunit;

namespace Tests.MELVILIAReportConvertor
{
    public class ReportConvertorTests
    {
        /// <summary>
        /// A layout file as the older designer wrote it (unpacked, version 0): an A4 page in twips with 1-inch left
        /// and top margins, white as colour 0, no fonts, one layer with one stripe, a document header 0.5 inch high.
        /// </summary>
        private static byte[] LayoutFile()
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("FORM".PadRight(80, '\0')));
            w.Write(new byte[4]);
            foreach (int v in new[] { 11906, 16838, 1440, 1440, 720, 720, 0, 200 })
                w.Write(v);
            w.Write(new byte[12]);
            w.Write(1);
            w.Write(0x00FFFFFF);
            w.Write(new byte[255 * 4]);
            w.Write(0);
            w.Write(new byte[40 * 60 + 160]);
            w.Write(0);
            w.Write(new byte[5]);
            w.Write(Encoding.ASCII.GetBytes("Layer"));
            w.Write(new byte[4 + 16]);
            w.Write(new byte[5]);
            w.Write(Encoding.ASCII.GetBytes("Strip"));
            w.Write(new byte[4]);
            foreach (int v in new[] { 0, 0, 10466, 720 })
                w.Write(v);
            w.Write(new byte[] { 253, 253, 253, 253, 253 });
            w.Write(20);
            w.Write(new byte[20]);
            return ms.ToArray();
        }

        [Fact]
        public void LayoutConvertsToAReportSchemaSavedAsXml()
        {
            IgrDoc doc = IgrDoc.ReadStream(new MemoryStream(LayoutFile()));
            ReportShema shema = ReportConvertor.FromTigr(doc);
            Assert.Equal(1f, shema.Margin.Left);
            Assert.Equal(1, shema.Rows.Count);
            Assert.Equal(0.5f, shema.Rows[0].Height);

            string path = Path.Combine(Path.GetTempPath(), "is9-layout.xml");
            shema.SaveToFile(path);
            string xml = File.ReadAllText(path);
            File.Delete(path);
            Assert.Contains("<SOAP-ENV:Envelope", xml);
            // The margins in inches stand as elements; the rows and cells are packed into schema_data.
            Assert.Contains("<left>1</left>", xml);
            Assert.Contains("<top>1</top>", xml);
            Assert.Contains("<schema_data href=", xml);
        }
    }
}
