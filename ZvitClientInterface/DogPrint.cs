using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ZvitInterface;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;

namespace ZvitClientInterface
{
    /// <summary>
    /// Prints the text of a text box on the printer the user chooses, page after page, in the box's font; or the
    /// texts of documents' receipts.
    /// </summary>
    public class DogPrint : IDisposable
    {
        private readonly PrintDocument _Document = new PrintDocument();
        private string _Text;
        private readonly Font _Font;
        private int _Printed;
        private bool _PrinterRefused;

        /// <summary>
        /// A group print of documents (the register's print of several cards): the printer, the pages and the
        /// kind of pages asked once for the whole group, and whether such a print is running.
        /// </summary>
        public static PrinterSettings _PrinterSettings;
        public static MELVILIA.Common.WinApi.PRINTPAGERANGE[] _Ranges;
        public static ZvitClientInterface.Printing.PrintingPages _PagesKind;
        public static bool _GroupPrint;

        public DogPrint(TextBoxBase textBox)
        {
            _Text = textBox?.Text ?? string.Empty;
            _Font = textBox?.Font ?? Control.DefaultFont;
            _Document.PrintPage += Document_PrintPage;
        }

        /// <summary>A printer of the documents' receipts (<see cref="PrintOtherDocInfo(bool, long, PrintDocAddInfo, bool)"/>).</summary>
        public DogPrint()
            : this(null)
        {
        }

        /// <summary>Prints on the printer of these settings (a document's print hands on its own).</summary>
        public DogPrint(TextBoxBase textBox, PrinterSettings printerSettings)
            : this(textBox)
        {
            if (printerSettings != null)
                _Document.PrinterSettings = printerSettings;
        }

        /// <summary>
        /// Prints the texts of the card's receipts that <paramref name="info"/> asks for (Kvt1, Kvt2: the receipts of
        /// that number in the card's journal); with <paramref name="askPrinter"/> the printer is asked for first, and
        /// when the user refuses it nothing more is printed by this printer.
        /// </summary>
        public void PrintOtherDocInfo(bool askPrinter, long cardCode, PrintDocAddInfo info, bool isArchivedDoc = false)
        {
            if (askPrinter)
            {
                using (PrintDialog dialog = new PrintDialog { Document = _Document, UseEXDialog = true })
                {
                    _PrinterRefused = dialog.ShowDialog() != DialogResult.OK;
                }
            }
            if (_PrinterRefused)
                return;
            StringBuilder text = new StringBuilder();
            ZvitData.DocJournalDS.CARDJOURNALOPERDataTable receipts = ObjHelper.GetReps.GetCardJournalOnlyKvtData(cardCode, (int)Client.Globals.UserID);
            foreach (ZvitData.DocJournalDS.CARDJOURNALOPERRow row in receipts)
            {
                int number = row.IsKVTNUMNull() ? 0 : row.KVTNUM;
                bool wanted = (number == 1 && (info & PrintDocAddInfo.Kvt1) != 0) || (number == 2 && (info & PrintDocAddInfo.Kvt2) != 0);
                if (!wanted || row.IsDATAFILENull())
                    continue;
                if (text.Length > 0)
                    text.AppendLine().AppendLine();
                text.Append(DocOpParser.ParseOpBlock(row.DATAFILE));
            }
            if (text.Length == 0)
                return;
            _Text = text.ToString();
            _Printed = 0;
            _Document.Print();
        }

        /// <summary>The print of <see cref="PrintOtherDocInfo(bool, long, PrintDocAddInfo, bool)"/> on the printer already chosen.</summary>
        public void PrintOtherDocInfo(long cardCode, PrintDocAddInfo info)
        {
            PrintOtherDocInfo(false, cardCode, info);
        }

        /// <summary>
        /// Prints the text of a document's protocol (the RTF view's print of its journal's decisions); with
        /// <paramref name="askPrinter"/> the printer is asked for first, and nothing is printed when the user refuses.
        /// </summary>
        public void PrintProtocol(string text, bool askPrinter)
        {
            if (askPrinter)
            {
                using (PrintDialog dialog = new PrintDialog { Document = _Document, UseEXDialog = true })
                {
                    _PrinterRefused = dialog.ShowDialog() != DialogResult.OK;
                }
            }
            if (_PrinterRefused || string.IsNullOrEmpty(text))
                return;
            _Text = text;
            _Printed = 0;
            _Document.Print();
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
