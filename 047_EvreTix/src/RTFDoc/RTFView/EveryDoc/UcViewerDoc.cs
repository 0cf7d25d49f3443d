using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace EvreTix.RTFDoc.RTFView.EveryDoc
{
    /// <summary>
    /// The viewer of a text appendix (.doc, .docx, .rtf, .txt) beside UcViewerPDF: the document shown for reading, its
    /// zoom a factor (1 is the real size), printed on the printer the user picks.
    /// </summary>
    public class UcViewerDoc : UserControl
    {
        private readonly RichEditControl _RichEdit;
        private string[] _PrintLines;
        private int _PrintLine;

        public UcViewerDoc()
        {
            _RichEdit = new RichEditControl { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };
            Controls.Add(_RichEdit);
        }

        /// <summary>Shows the document: RTF as it is marked up, any other kind as its text.</summary>
        public void SetDocument(byte[] data)
        {
            ResetDocument();
            if (data == null || data.Length == 0)
                return;
            bool isRtf = data.Length >= 5 && Encoding.ASCII.GetString(data, 0, 5) == "{\\rtf";
            _RichEdit.LoadDocument(data, isRtf ? DocumentFormat.Rtf : DocumentFormat.PlainText);
        }

        public void ResetDocument()
        {
            _RichEdit.Clear();
        }

        public float GetZoom()
        {
            return _RichEdit.ZoomFactor;
        }

        /// <summary>A factor the text box refuses (outside 1/64 to 64) leaves the zoom as it was.</summary>
        public void SetZoom(float zoomFactor)
        {
            try
            {
                _RichEdit.ZoomFactor = zoomFactor;
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>Prints the text, page after page, on the printer picked; cancelling prints nothing.</summary>
        public void Print()
        {
            using (PrintDocument printDocument = new PrintDocument())
            using (PrintDialog printDialog = new PrintDialog { Document = printDocument, UseEXDialog = true })
            {
                if (printDialog.ShowDialog() != DialogResult.OK)
                    return;
                _PrintLines = _RichEdit.Text.Replace("\r", string.Empty).Split('\n');
                _PrintLine = 0;
                printDocument.PrintPage += PrintPage;
                printDocument.Print();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = _RichEdit.Font;
            float y = e.MarginBounds.Top;
            while (_PrintLine < _PrintLines.Length)
            {
                SizeF size = e.Graphics.MeasureString(_PrintLines[_PrintLine], font, e.MarginBounds.Width);
                if (y + size.Height > e.MarginBounds.Bottom && y > e.MarginBounds.Top)
                    break;
                e.Graphics.DrawString(_PrintLines[_PrintLine], font, Brushes.Black,
                    new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, size.Height));
                y += size.Height;
                _PrintLine++;
            }
            e.HasMorePages = _PrintLine < _PrintLines.Length;
        }
    }
}
