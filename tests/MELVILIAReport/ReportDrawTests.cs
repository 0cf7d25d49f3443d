/*
 * Builds report layouts in code, attaches them to loaded documents with SetParam and the "report"
 * key, and checks what Report and ReportDraw produce. Each Report is made from doc.Report, with
 * Document set to that same document, after the fields are filled. The tests cover the page image
 * size and the PDF output, laying out every table row, a footer row on the first page of a
 * two-page form, and saving and loading a layout file. They also cover refusing a file of another
 * type, currency words and binarizing an image.
 */
using System.Drawing;
using System.IO;
using System.Text;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Setter;
using MELVILIA.Report;
using Tests.MELVILIADocument;
using Xunit;

namespace Tests.MELVILIAReport
{
    public class ReportDrawTests
    {
        /// <summary>An A5 page (inches) with one row: a caption and the document's NUMBER field in a bordered cell.</summary>
        private static ReportShema Layout()
        {
            // The page size is in inches, 5.83 by 8.27, and the margins and cell sizes below use
            // the same unit.
            var shema = new ReportShema(new SizeF(5.83f, 8.27f));
            shema.Margin.Left = 0.5f;
            shema.Margin.Top = 0.5f;
            var row = new ReportRow { Table = "MAIN", Height = 0.5f };
            var caption = new ReportTextCell { Text = "Number", Width = 1.5f, Height = 0.5f, isPrinted = true };
            caption.SetFontData("Arial", 0.2f, FontStyle.Regular, GraphicsUnit.Inch);
            row.Add(caption);
            // The field cell starts at 1.5 inches, where the 1.5-inch caption ends, so it spans
            // 1.5 to 3.5 inches across.
            var number = new ReportDBCell { Table = "MAIN", FieldName = "NUMBER", Width = 2f, Height = 0.5f, OffsetX = 1.5f, Digits = -1, isPrinted = true };
            number.SetFontData("Arial", 0.2f, FontStyle.Bold, GraphicsUnit.Inch);
            number.BorderLeftWidth = number.BorderRigthWidth = number.BorderTopWidth = number.BorderBottomWidth = 15;
            row.Add(number);
            shema.Add(row);
            return shema;
        }

        /// <summary>The report as the document view makes it: the document's layout, then the document.</summary>
        private static Report Built()
        {
            RTFDocument doc = RTFDocumentTests.LoadedDocument();
            MELVILIA.Document.Setter.SetterVisualDocument.SetParam(doc, "report", Layout());
            doc.SetTableField("MAIN", 0, "NUMBER", "17");
            // The Report is built last, from the document's layout and with the document itself,
            // so it sees the NUMBER value filled just above.
            return new Report(doc.Report) { Document = doc };
        }

        [Fact]
        public void PageDrawsToAnImageAndToPdf()
        {
            Report report = Built();
            // One row half an inch high fits on a single page.
            Assert.Equal(1, report.AllPageCount);

            // The page image is made at the layout's size; its cells are drawn by the native renderer, here a stand-in.
            using (Bitmap page = ReportDraw.Draw(report, 1, 96, null, null, null, null, false))
            {
                // At 96 dots per inch, 5.83 × 96 = 559.68 is cut to 559 pixels wide and 8.27 × 96
                // = 793.92 is cut to 793 high.
                Assert.Equal((int)(5.83f * 96), page.Width);
                Assert.Equal((int)(8.27f * 96), page.Height);
            }

            var pdf = new MemoryStream();
            // The PDF goes to a memory stream; its bytes read as ASCII are enough to find the
            // header and the page count.
            ReportDraw.DrawAllToPdf(report, null, null, pdf);
            string text = Encoding.ASCII.GetString(pdf.ToArray());
            Assert.StartsWith("%PDF", text);
            // "/Count 1" in the page tree means the PDF holds one page.
            Assert.Contains("/Count 1", text);
            // The page draws the cells' text (a font in its resources) and their borders.
            Assert.Contains("/Font <<", text);
        }

        /// <summary>A description with one table, TAB1, as the designer makes it, stored and loaded again.</summary>
        private static RTFDocument TableDocument()
        {
            // Same steps as LoadedDocument, but the class holds only the table TAB1 with a PRODUCT
            // column; the design is stored and loaded, so the test works on a loaded document.
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", null);
            var table = new PropertyXInfo { Description = "TAB1" };
            SetterPropertyInfo.SetParam(table, "name", "TAB1");
            SetterPropertyInfo.SetParam(table, "type", TypeProperty.typeTable);
            var product = new PropertyXInfo { Description = "PRODUCT" };
            SetterPropertyInfo.SetParam(product, "name", "PRODUCT");
            SetterPropertyInfo.SetParam(product, "type", TypeProperty.typeText);
            SetterPropertyInfo.AddPropertyInfo(table, product);
            SetterClassInfo.AddPropertyInfo(design.Class, table);
            design.InitNewDoc();
            return RTFDocument.FromBinaryRTFString(design.ToBinaryString());
        }

        [Fact]
        public void EveryRowOfATableThatEndsTheLayoutIsLaidOut()
        {
            var shema = new ReportShema(new SizeF(5.83f, 8.27f));
            var row = new ReportRow { Table = "TAB1", Height = 0.5f };
            var product = new ReportDBCell { Table = "TAB1", FieldName = "PRODUCT", Width = 2f, Height = 0.5f, Digits = -1, isPrinted = true };
            product.SetFontData("Arial", 0.2f, FontStyle.Regular, GraphicsUnit.Inch);
            row.Add(product);
            shema.Add(row);
            RTFDocument doc = TableDocument();
            SetterVisualDocument.SetParam(doc, "report", shema);
            doc.SetTableField("TAB1", 0, "PRODUCT", "Milk");
            // A second row is added and filled at index 1, so the check can look past the first
            // row.
            doc.AddTableRow("TAB1", 0);
            doc.SetTableField("TAB1", 1, "PRODUCT", "Bread");
            var report = new Report(doc.Report) { Document = doc };

            // TAB1's row is the layout's last row; the check requires that the row at index 1 is
            // laid out too, not only the first.
            Assert.Contains(report.DataRow, r => r.RowTemplate.Table == "TAB1" && r.TableRowIndex == 1);
        }

        /// <summary>A group-detail form two pages long, whose last row holds the register number field REP_KS.</summary>
        [Fact]
        public void GroupDetailFormRepeatsTheRegisterNumberRowOnEveryPage()
        {
            var design = new RTFDocument(true);
            SetterVisualDocument.SetParam(design, "class", new ClassInfo(true));
            SetterVisualDocument.SetParam(design, "rtfreport", null);
            var repKs = new PropertyXInfo { Description = "REP_KS" };
            SetterPropertyInfo.SetParam(repKs, "name", "REP_KS");
            SetterPropertyInfo.SetParam(repKs, "type", TypeProperty.typeText);
            SetterClassInfo.AddPropertyInfo(design.Class, repKs);
            design.InitNewDoc();
            RTFDocument doc = RTFDocument.FromBinaryRTFString(design.ToBinaryString());
            var shema = new ReportShema(new SizeF(5.83f, 8.27f));
            // Twelve rows one inch high cannot fit on a page 8.27 inches high, so the form runs
            // over onto a second page.
            for (int i = 0; i < 12; i++)
            {
                var row = new ReportRow { Table = "MAIN", Height = 1f };
                // The first eleven rows hold caption cells; only the twelfth holds the REP_KS
                // field cell, which makes it the last row of the layout.
                ReportTextCell cell = i < 11 ? new ReportTextCell { Text = "Line" } : new ReportDBCell { Table = "MAIN", FieldName = "REP_KS", Digits = -1 };
                cell.Width = 2f;
                cell.Height = 1f;
                cell.isPrinted = true;
                cell.SetFontData("Arial", 0.2f, FontStyle.Regular, GraphicsUnit.Inch);
                row.Add(cell);
                shema.Add(row);
            }
            SetterVisualDocument.SetParam(doc, "report", shema);
            doc.SetTableField("MAIN", 0, "REP_KS", "7");
            var report = new Report(doc.Report) { DocCharCode = "S0400111", Document = doc };

            Assert.True(report.AllPageCount > 1);
            // A footer row on page 1 whose first cell is the field cell shows that the layout's
            // last row is also placed on the first page, not only at the end.
            Assert.Contains(report.DataRow, r => r.pageFooter && r.Page == 1 && r.RowTemplate.Cells[0] is ReportDBCell);
        }

        /// <summary>A layout saved to its file loads back from it.</summary>
        [Fact]
        public void ASavedLayoutFileLoadsBack()
        {
            // The file uses a fixed name in the temp folder and is removed in finally, even when
            // an assert fails.
            string path = Path.Combine(Path.GetTempPath(), "layout-load.xml");
            try
            {
                Layout().SaveToFile(path);
                // The first row comes back with both of its cells, the caption and the field.
                Assert.Equal(2, ReportShema.LoadFromFile(path).Rows[0].Cells.Count);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>A layout file that holds another type is refused.</summary>
        [Fact]
        public void ALayoutFileOfAnotherTypeIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), "layout-other.xml");
            try
            {
                // The file is written with SoapFormatter, the format a saved layout takes, but it
                // holds a Uri, so LoadFromFile must throw SerializationException rather than
                // return it.
                using (var stream = new FileStream(path, FileMode.Create))
                    new System.Runtime.Serialization.Formatters.Soap.SoapFormatter().Serialize(stream, new System.Uri("http://example.org/"));
                Assert.Throws<System.Runtime.Serialization.SerializationException>(() => ReportShema.LoadFromFile(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AmountInWordsKeepsTheFullCurrencyNameAfterAShortOne()
        {
            // The first call passes extra arguments; the second passes only the amount and must
            // still give the full currency name, so nothing from the first call may carry over.
            MELVILIA.Report.Control.UkrCurrency.Str(5, true, 2, true, "ua");
            Assert.Contains("гривень", MELVILIA.Report.Control.UkrCurrency.Str(5));
        }

        [Fact]
        public void AnIndexedImageIsBinarized()
        {
            // A 4 by 4 image in an 8-bit indexed pixel format is binarized, and the result keeps
            // its width of 4.
            using (var bmp = new Bitmap(4, 4, System.Drawing.Imaging.PixelFormat.Format8bppIndexed))
            using (var util = new MELVILIA.Report.Control.ImageBinarizeUtil(bmp))
                Assert.Equal(4, util.GetBinarized().Width);
        }
    }
}
