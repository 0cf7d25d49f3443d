using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using Xunit;
using ZvitInterface;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// Not in the CurrentConfig collection: nothing here touches the environment's provider.
    /// </summary>
    public class DocHrefPdfCnvTests
    {
        /// <summary>
        /// Creates a property whose description, name and type are set from the given name and
        /// type.
        /// </summary>
        private static PropertyXInfo Field(string name, TypeProperty type)
        {
            var pInfo = new PropertyXInfo { Description = name };
            SetterPropertyInfo.SetParam(pInfo, "name", name);
            SetterPropertyInfo.SetParam(pInfo, "type", type);
            return pInfo;
        }

        /// <summary>The text a PDF shows, read back through its fonts' unicode maps, one line a text block.</summary>
        internal static string PdfText(byte[] pdf)
        {
            // A single-byte code page gives one char per byte, so the regex can find stream
            // keywords in binary data and each match can be turned back into its bytes.
            var latin = Encoding.GetEncoding(1252);
            var streams = new List<string>();
            // The match is lazy, so each stream stops at its own endstream; Singleline lets the
            // dot cross line breaks inside the data.
            foreach (Match m in Regex.Matches(latin.GetString(pdf), @"stream\r?\n(.*?)endstream", RegexOptions.Singleline))
            {
                byte[] data = latin.GetBytes(m.Groups[1].Value);
                try
                {
                    // Two bytes are skipped for the zlib header, since DeflateStream reads raw
                    // deflate. A stream shorter than two bytes also throws here and ends up kept
                    // raw.
                    using (var inflate = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
                    using (var text = new StreamReader(inflate, latin))
                        streams.Add(text.ReadToEnd());
                }
                catch (Exception)
                {
                    // A stream that is not packed is read as it stands.
                    streams.Add(m.Groups[1].Value);
                }
            }
            var glyphs = new Dictionary<int, char>();
            foreach (string s in streams)
            {
                // Matches two-code pairs as in a bfchar map. The lookahead also lets the first two
                // codes of a three-code range line match, giving a wrong mapping that the range
                // loop below overwrites.
                foreach (Match m in Regex.Matches(s, @"<(\w{4})> <(\w{4})>\s*(?=<\w{4}>\s|\n)"))
                    glyphs[Convert.ToInt32(m.Groups[1].Value, 16)] = (char) Convert.ToInt32(m.Groups[2].Value, 16);
                // Maps each glyph from the first code to the second onto consecutive characters
                // from the third: <0003> <0005> <0041> gives 3→A, 4→B, 5→C.
                foreach (Match m in Regex.Matches(s, @"<(\w{4})> <(\w{4})> <(\w{4})>"))
                    for (int g = Convert.ToInt32(m.Groups[1].Value, 16), u = Convert.ToInt32(m.Groups[3].Value, 16); g <= Convert.ToInt32(m.Groups[2].Value, 16); g++, u++)
                        glyphs[g] = (char) u;
            }
            var result = new StringBuilder();
            foreach (string s in streams)
                foreach (Match block in Regex.Matches(s, @"BT(.*?)ET", RegexOptions.Singleline))
                {
                    // Each hex string is cut into four-digit glyph codes. A code missing from the
                    // map throws KeyNotFoundException and fails the test.
                    foreach (Match g in Regex.Matches(block.Groups[1].Value, @"<((?:\w{4})+)> Tj"))
                        for (int i = 0; i < g.Groups[1].Value.Length; i += 4)
                            result.Append(glyphs[Convert.ToInt32(g.Groups[1].Value.Substring(i, 4), 16)]);
                    // One newline per BT…ET block, so the tests strip newlines before looking for
                    // a phrase that may span blocks.
                    result.Append('\n');
                }
            return result.ToString();
        }

        [Fact]
        public void DocumentByLinkIsExportedToPdfWithItsFieldsAndTableRows()
        {
            // The table's second RTF row carries \lastrow and the PRODUCT and QUANTITY field
            // marks; that is the row repeated for each data row.
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            // The printed form as the editor stores it: a field in the text, a table with a heading row and a row of fields.
            SetterVisualDocument.SetParam(design, "rtfreport", new RTFReportShema(
                @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\paperw11906\paperh16838\margl1134\margr567\margt1134\margb1134 \f0\fs20 Act No {\*\txfielddef [NUMBER]}\par" +
                @"\trowd\trgaph108\cellx4000\cellx8000\pard\intbl Product\cell\pard\intbl Qty\cell\row" +
                @"\trowd\trgaph108\lastrow\cellx4000\cellx8000\pard\intbl {\*\txfielddef [PRODUCT]}\cell\pard\intbl {\*\txfielddef [QUANTITY]}\cell\row\pard\par}"));
            SetterClassInfo.AddPropertyInfo(design.Class, Field("NUMBER", TypeProperty.typeText));
            var table = Field("POSITIONS", TypeProperty.typeTable);
            SetterPropertyInfo.AddPropertyInfo(table, Field("PRODUCT", TypeProperty.typeText));
            SetterPropertyInfo.AddPropertyInfo(table, Field("QUANTITY", TypeProperty.typeText));
            SetterClassInfo.AddPropertyInfo(design.Class, table);
            design.InitNewDoc();
            // Round-tripped through the binary string so the document is read back the way a
            // stored one is.
            RTFDocument doc = RTFDocument.FromBinaryRTFString(design.ToBinaryString());
            // Top-level fields live in row 0 of the MAIN table.
            doc.SetTableField("MAIN", 0, "NUMBER", "A-17");
            doc.SetTableField("POSITIONS", 0, "PRODUCT", "Milk");
            // A second row is added and filled, so POSITIONS has two data rows; the asserts below
            // expect Milk before Bread.
            doc.AddTableRow("POSITIONS", 0);
            doc.SetTableField("POSITIONS", 1, "PRODUCT", "Bread");

            byte[] pdf = new DocHrefPdfCnv().ExportToPdf("ACT", doc, DocSendStt.None, "12345678", null, null, false);

            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            string text = PdfText(pdf);
            Assert.Contains("ActNoA-17", text.Replace("\n", ""));
            // The extracted text is passed as the message, so a failure shows what the PDF
            // actually held.
            Assert.True(text.IndexOf("Product", StringComparison.Ordinal) < text.IndexOf("Milk", StringComparison.Ordinal), text);
            Assert.True(text.IndexOf("Milk", StringComparison.Ordinal) < text.IndexOf("Bread", StringComparison.Ordinal), text);
        }

        /// <summary>
        /// Wraps an RTF fragment in the same page header as the other designs, with no fields, and
        /// returns the text of its exported PDF.
        /// </summary>
        private static string ExportedText(string rtf)
        {
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", new RTFReportShema(
                @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\paperw11906\paperh16838\margl1134\margr567\margt1134\margb1134 \f0\fs20 " + rtf + "}"));
            design.InitNewDoc();
            return PdfText(new DocHrefPdfCnv().ExportToPdf("ACT", RTFDocument.FromBinaryRTFString(design.ToBinaryString()), DocSendStt.None, "12345678", null, null, false));
        }

        [Fact]
        public void ATableWhoseRowsHaveNoLastRowMarkIsExportedBeforeTheTextAfterIt()
        {
            // Editors such as WordPad end a table without \lastrow: the next plain paragraph ends it.
            string text = ExportedText(@"Act\par\trowd\trgaph108\cellx4000\cellx8000\pard\intbl Product\cell\pard\intbl Qty\cell\row" +
                @"\trowd\trgaph108\cellx4000\cellx8000\pard\intbl Milk\cell\pard\intbl 2\cell\row\pard Total\par");

            Assert.True(text.IndexOf("Milk", StringComparison.Ordinal) >= 0, text);
            Assert.True(text.IndexOf("Milk", StringComparison.Ordinal) < text.IndexOf("Total", StringComparison.Ordinal), text);
        }

        [Fact]
        public void UnicodeLettersWithTheirFallbackBytesAreExportedOnce()
        {
            // Word writes each Cyrillic letter as \uN followed by a one-byte fallback that a reader skips.
            string text = ExportedText(@"\uc1\u1040\'3f\u1082\'3f\u1090\'3f No 5\par");

            Assert.Contains("\u0410\u043a\u0442No5", text.Replace("\n", "").Replace(" ", ""));
        }
    }
}
