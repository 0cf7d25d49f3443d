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
    /// texts of documents' receipts, or a document's pages (the RTF view's print).
    /// </summary>
    public class DogPrint : IDisposable
    {
        private readonly PrintDocument _Document = new PrintDocument();
        private string _Text;
        private readonly Font _Font;
        private int _Printed;
        private bool _PrinterRefused;
        private readonly ZDocumentImplData _DocData;
        private readonly int _PageCount;
        private readonly bool _AskPrinter;
        private readonly int? _CurrentPage;
        private Bitmap[] _PageImages = new Bitmap[0];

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

        /// <summary>
        /// The print of a document (the RTF view's): its pages as the document engine draws them for print. With
        /// <paramref name="askPrinter"/> the printer and the pages are asked first, among them the page the view shows
        /// (<paramref name="currentPage"/>, from 1; none when the view shows none); else all pages go to the default
        /// printer.
        /// </summary>
        public DogPrint(ZDocumentImplData docData, int pageCount, bool askPrinter, int? currentPage)
            : this(null)
        {
            _DocData = docData;
            _PageCount = pageCount;
            _AskPrinter = askPrinter;
            _CurrentPage = currentPage;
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
            if (_DocData != null)
            {
                PrintDocument();
                return;
            }
            using (PrintDialog dialog = new PrintDialog { Document = _Document, UseEXDialog = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }
            _Printed = 0;
            _Document.Print();
        }

        /// <summary>The document's print: the pages chosen (all, a range, or the page the view shows), one image a sheet.</summary>
        private void PrintDocument()
        {
            int from = 1, to = Math.Max(_PageCount, 1);
            PrinterSettings settings = _Document.PrinterSettings;
            settings.MinimumPage = 1;
            settings.MaximumPage = to;
            settings.FromPage = 1;
            settings.ToPage = to;
            if (_AskPrinter)
            {
                using (PrintDialog dialog = new PrintDialog { Document = _Document, UseEXDialog = true, AllowSomePages = true, AllowCurrentPage = _CurrentPage.HasValue })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return;
                }
                if (settings.PrintRange == PrintRange.SomePages)
                {
                    from = Math.Max(settings.FromPage, 1);
                    to = Math.Min(settings.ToPage, to);
                }
                else if (settings.PrintRange == PrintRange.CurrentPage && _CurrentPage.HasValue)
                    from = to = _CurrentPage.Value;
            }
            if (from > to)
                return;
            MELVILIA.Document.RTFDocument document = _DocData.GetDocumentInstance() as MELVILIA.Document.RTFDocument;
            if (document == null)
                return;
            ZvitShared.DocumentEngine.FormattedValuesProviderVDoc formatter =
                new ZvitShared.DocumentEngine.FormattedValuesProviderVDoc(true, _DocData, document)
                {
                    PrintSignImages = Client.Globals.PrintSignImages,
                    PrintStatusStamps = Client.Globals.PrintStampImages
                };
            RtfDocImages images = new RtfDocImages(Client.Globals.Ctx, _DocData.FCardCode, _DocData, false);
            images.RefreshImages();
            formatter.SignerImages = images.PrepareForDisplay();
            formatter.FillTempStorage();
            using (MELVILIA.DocEngine.Renderer renderer = new MELVILIA.DocEngine.Renderer())
            {
                renderer.ForPrint = true;
                renderer.ReadOnly = true;
                renderer.DisposeBitmaps = false;
                using (var reader = new System.IO.StringReader(document.RTFReport.RTFShema))
                {
                    renderer.LoadTemplate(formatter, reader, -1);
                }
                renderer.Render();
                renderer.Reflow(new MELVILIA.DocEngine.ChangedItemList());
                if (from > renderer.PageCount)
                    return;
                to = Math.Min(to, renderer.PageCount);
                renderer.Draw(from - 1, to - from + 1);
                _PageImages = renderer.RenderedBitmaps;
            }
            _Printed = 0;
            _Document.PrintPage -= Document_PrintPage;
            _Document.PrintPage += Document_PrintPageImage;
            try
            {
                _Document.Print();
            }
            finally
            {
                _Document.PrintPage -= Document_PrintPageImage;
                _Document.PrintPage += Document_PrintPage;
                foreach (Bitmap page in _PageImages)
                    page?.Dispose();
                _PageImages = new Bitmap[0];
            }
        }

        private void Document_PrintPageImage(object sender, PrintPageEventArgs e)
        {
            Bitmap page = _Printed < _PageImages.Length ? _PageImages[_Printed] : null;
            if (page != null)
                e.Graphics.DrawImage(page, e.PageBounds);
            _Printed++;
            e.HasMorePages = _Printed < _PageImages.Length;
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
