using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZvitClientInterface
{
    /// <summary>
    /// Prints the text of a text box on the printer the user chooses, page after page, in the box's font.
    /// </summary>
    public class DogPrint : IDisposable
    {
        private readonly PrintDocument _Document = new PrintDocument();
        private readonly string _Text;
        private readonly Font _Font;
        private int _Printed;

        public DogPrint(TextBoxBase textBox)
        {
            _Text = textBox.Text ?? string.Empty;
            _Font = textBox.Font;
            _Document.PrintPage += Document_PrintPage;
        }

        /// <summary>Asks for the printer, then prints the whole text on it.</summary>
        public void Print()
        {
            using (PrintDialog dialog = new PrintDialog { Document = _Document, UseEXDialog = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }
            _Printed = 0;
            _Document.Print();
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            int chars, lines;
            string rest = _Text.Substring(_Printed);
            e.Graphics.MeasureString(rest, _Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
            e.Graphics.DrawString(rest.Substring(0, chars), _Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            _Printed += chars;
            e.HasMorePages = chars > 0 && _Printed < _Text.Length;
        }

        public void Dispose()
        {
            _Document.Dispose();
        }
    }
}
