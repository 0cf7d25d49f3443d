/*
 * Shows or prints a document passed as a file name and byte array, choosing a word-processor,
 * spreadsheet or PDF viewer by the file extension and creating each viewer only when first needed.
 * When signer text has been set through SetSignInfo, each supported format is first turned into a
 * PDF. A stamp image is drawn on its last page, and either the signer text or the QR images are
 * appended as extra pages before the result goes to the PDF viewer. Images are always shown
 * through the PDF viewer after being placed on a zero-margin A4 page. Zoom is a factor where 1
 * means 100 percent, routed to whichever viewer is on top; the PDF and sheet viewers take whole
 * percents. SetSignInfo has to run before SetData or Print for the signed path to be used.
 */
using DevExpress.Drawing;
using DevExpress.Drawing.Printing;
using DevExpress.Pdf;
using DevExpress.Spreadsheet;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using EvreTix.RTFDoc.RTFView.EveryDoc;

namespace EvreTix.RTFDoc.RTFView.Ndt_Mlt1Doc
{
    public partial class UCNdt_Mlt1DocPdf : System.Windows.Forms.UserControl, IEveryDocZoom
    {
        /// <summary>
        /// Reentrancy counter: while it is above zero the Zoom setter returns without touching any
        /// viewer. setZoomToGlobal raises it for the span of its main-window update and lowers it
        /// in finally, so an exception there cannot leave zoom locked.
        /// </summary>
        private int _LockZoomChanged = 0;

        /// <summary>
        /// Signer text. Null or empty selects the plain display path in SetData and Print; any
        /// other value sends the document through PDF conversion and stamping.
        /// </summary>
        private string _SignInfo;
        /// <summary>
        /// Stamp drawn near the bottom of the last page; null skips that step.
        /// </summary>
        private Image _SignImage;
        /// <summary>
        /// Images stacked on the appended page when ShowSigner is on; null makes
        /// AddSignInformationQR return without adding a page.
        /// </summary>
        private List<Image> _lstSignQRImage;

        /// <summary>
        /// Each viewer is created on first need by its Set*Viewer method, kept for the control's
        /// lifetime, and reset rather than recreated on each SetData.
        /// </summary>
        private UcViewerPDF _PDFViewer;
        private UcViewerDoc _DocViewer;

        private UcViewerSheet _SheetViewer;

        /// <summary>
        /// Which viewer is on top; undef is the initial value, before any document has been shown.
        /// </summary>
        private enum DocType
        {
            undef,
            doc,
            pdf,
            excel,
            img
        }

        /// <summary>
        /// Assigned only in showDocViewer, after that method has applied zoom; the Zoom getter and
        /// setter use it to pick the viewer.
        /// </summary>
        private DocType currentTopEditor;

        /// <summary>
        /// Adds the viewer to Controls and starts it at the zoom of whatever is currently on top;
        /// before any document that is 1, giving 100. It is not docked or brought to front until
        /// showDocViewer.
        /// </summary>
        private void SetPDFViewer()
        {
            _PDFViewer = new UcViewerPDF();
            this.Controls.Add(_PDFViewer);
            _PDFViewer.SetZoom((int)(Zoom * 100));
        }

        /// <summary>
        /// Same as SetPDFViewer, except this viewer takes the zoom as a factor rather than a
        /// percent.
        /// </summary>
        private void SetDocViewer()
        {
            _DocViewer = new UcViewerDoc();
            this.Controls.Add(_DocViewer);
            _DocViewer.SetZoom(Zoom);
        }

        /// <summary>
        /// Same as SetPDFViewer; the sheet viewer also takes an integer percent.
        /// </summary>
        private void SetSheetViewer()
        {
            _SheetViewer = new UcViewerSheet();
            this.Controls.Add(_SheetViewer);
            _SheetViewer.SetZoom((int)(Zoom * 100));
        }

        /// <summary>
        /// The getter asks the top viewer for its zoom; undef and img both report 1.
        /// </summary>
        public float Zoom
        {
            get
            {
                switch (currentTopEditor)
                {
                    case DocType.doc:
                        {

                            return _DocViewer.GetZoom();
                        }
                    case DocType.pdf:
                        {

                            return _PDFViewer.GetZoom();
                        }
                    case DocType.excel:
                        {

                            return _SheetViewer.GetZoom();

                        }
                    default:
                        {
                            return 1;
                        }
                }
            }
            set
            {
                // Assignments made while setZoomToGlobal is running are dropped entirely, not
                // deferred.
                if (_LockZoomChanged == 0)
                {
                    {
                        float zoomFactor = value;
                        switch (currentTopEditor)
                        {
                            // Images are displayed through the PDF viewer with currentTopEditor
                            // set to pdf, so this case has nothing to do.
                            case DocType.img:
                                break;
                            // Before any document is shown, the value goes to every viewer already
                            // created, so each starts at the requested zoom when it is first
                            // brought up.
                            case DocType.undef:
                                {
                                    if (_DocViewer != null)
                                    {
                                        _DocViewer.SetZoom(zoomFactor);
                                    }
                                    if (_PDFViewer != null)
                                    {
                                        _PDFViewer.SetZoom((int)(value * 100));
                                    }
                                    if (_SheetViewer != null)
                                    {
                                        _SheetViewer.SetZoom((int)(value * 100));
                                    }
                                    break;
                                }
                            case DocType.doc:
                                {
                                    _DocViewer.SetZoom(zoomFactor);
                                    break;
                                }
                            case DocType.pdf:
                                {
                                    // The cast truncates rather than rounds: 0.333 becomes 33.3
                                    // and then 33.
                                    _PDFViewer.SetZoom((int)(value * 100));
                                    break;
                                }
                            case DocType.excel:
                                {
                                    _SheetViewer.SetZoom((int)(value * 100));
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cleared by the first showDocViewer call.
        /// </summary>
        private bool isFirstDocument = true;

        public UCNdt_Mlt1DocPdf()
        {
            InitializeComponent();
            isFirstDocument = true;


            // PrintDialogRunner.Instance is static, so this choice of the system print dialog
            // applies to every DevExpress print dialog in the process, not only this control.
            PrintDialogRunner.Instance = new SystemPrintDialogRunner();

            // Changes the UI culture of the calling thread, and the change stays in effect after
            // this control is gone.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("uk-UA");
        }

        /// <summary>
        /// Задати текст який будемо додавати в кінець документу.
        /// </summary>
        /// <param name="info"></param>
        public void SetSignInfo(string info, Image image, List<Image> lstSignQRImage)
        {
            // The values are only stored; they affect the next SetData or Print, not a document
            // already on screen.
            _SignInfo = info;
            _SignImage = image;
            _lstSignQRImage = lstSignQRImage;
        }

        /// <summary>
        /// Відобразити редактор.
        /// </summary>
        /// <param name="docType"></param>
        private void showDocViewer(DocType docType)
        {
            // Zoom is read here while currentTopEditor still names the previous viewer, so the
            // raised viewer inherits that viewer's zoom, or 1 if none was on top. With doc on top
            // at 1.5 and a PDF now shown, the PDF viewer gets 150.
            switch (docType)
            {
                case DocType.doc:
                    {
                        _DocViewer.BringToFront();
                        _DocViewer.Dock = DockStyle.Fill;
                        _DocViewer.SetZoom(Zoom);
                        break;
                    }
                case DocType.pdf:
                    {
                        _PDFViewer.BringToFront();
                        _PDFViewer.Dock = DockStyle.Fill;
                        _PDFViewer.SetZoom((int)(Zoom * 100));
                        break;
                    }
                case DocType.excel:
                    {
                        _SheetViewer.BringToFront();
                        _SheetViewer.Dock = DockStyle.Fill;
                        _SheetViewer.SetZoom((int)(Zoom * 100));
                        break;
                    }
                case DocType.undef:
                    break;
                case DocType.img:
                    break;
            }

            // Assigned after the switch; moving it before would make Zoom read the new viewer's
            // own zoom instead of the previous one.
            currentTopEditor = docType;
            if (isFirstDocument)
            {
                isFirstDocument = false;
            }
        }

        /// <summary>
        /// Adds the signature image and the signers' information to the PDF document.
        /// </summary>
        /// <param name="dataMS"></param>
        /// <param name="outMS"></param>
        private MemoryStream PutStampAndInformationTextOnPDF(MemoryStream dataMS, MemoryStream outMS)
        {
            // The steps run in a fixed order: the stamp goes first onto the last page of the
            // loaded document, then pages are appended. Reversing them would put the stamp on an
            // appended page.
            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(dataMS);

                // Add sign image
                if (_SignImage != null)
                {
                    AddSignImagePDF(processor);
                }

                //// Add sign information
                if (_SignInfo != "Підписи:\r\n" && Globals.FillSigner && !Globals.ShowSigner)
                {
                    AddSignInformationText(processor); // addnewPage
                }

                if (Globals.FillSigner && Globals.ShowSigner)
                {
                    AddSignInformationQR(processor); // addnewPage
                }

                // The result is written into outMS, which is also returned; the caller owns that
                // stream.
                processor.SaveDocument(outMS);
            }

            return outMS;
        }

        private void AddSignInformationText(PdfDocumentProcessor processor)
        {
            using (RichEditDocumentServer server = new RichEditDocumentServer())
            {
                PdfExportOptions OptionsPDF = new PdfExportOptions();
                OptionsPDF.PdfACompatibility = PdfACompatibility.PdfA2b;
                server.CreateNewDocument();

                // Double line feeds are collapsed in one pass: "A\n\nB" becomes "A\nB", but
                // "\n\n\n" becomes "\n\n" because Replace does not rescan its output.
                server.Text = _SignInfo.Replace("\n\n", "\n");

                // GetTempFileName creates an empty file, and FileMode.Create truncates it before
                // the export writes into it.
                string tempFile = Path.GetTempFileName();

                using (FileStream file = new FileStream(tempFile, FileMode.Create))
                {
                    server.ExportToPdf(file, OptionsPDF);
                }

                // The signer text becomes its own PDF/A-2b document, written to a temporary file,
                // read back into memory and appended after the existing pages.
                processor.AppendDocument(new MemoryStream(File.ReadAllBytes(tempFile)));
                File.Delete(tempFile);
            }
        }

        private void AddSignInformationQR(PdfDocumentProcessor processor)
        {
            if (_lstSignQRImage == null)
            {
                return;
            }

            // 72 units per inch equals PDF points, so image pixel sizes map one to one onto
            // points.
            const float pdfResolution = 72.0f;

            var pages = processor.Document.Pages;
            // The new page copies the MediaBox of the last page, so it has the same size as the
            // document's final page.
            var lastPage = pages[pages.Count - 1];

            // Add a page to the document.
            PdfPage newPage = processor.AddNewPage(lastPage.MediaBox);

            using (PdfGraphics graphics = processor.CreateGraphics())
            {
                // The rotation of the new page decides the usable size; PrepareGraphics returns
                // width and height as the page appears upright.
                SizeF pageSize = PrepareGraphics(newPage, graphics);

                float calcwidth = pageSize.Width;

                // Images are stacked top-down from a 5-unit inset. Each image is scaled down to
                // the page width with its aspect ratio kept, and it is never scaled up.
                PointF point = new PointF(5, 5);
                foreach (Image image in _lstSignQRImage)
                {
                    SizeF различ = new SizeF(image.Width, image.Height);

                    RectangleF destRect;
                    if (image.Size.Width > calcwidth)
                    {
                        // Example: a page 595 wide and an image of 1190×400 give a ratio of 0.5.
                        // The image is drawn at 595×200, and the next image starts 200 lower.
                        float procces = calcwidth / image.Width;
                        различ = new SizeF(calcwidth, image.Height * procces);
                    }

                    destRect = new RectangleF(point, различ);

                    graphics.DrawImage(image, destRect);

                    graphics.AddToPageForeground(newPage, pdfResolution, pdfResolution);

                    // Move to next position
                    point.Y += различ.Height;
                }
            }
        }

        /// <summary>
        /// Draw form information image strings.
        /// </summary>
        private void DrawTextInPDF(PdfGraphics graph, PointF pageSize)
        {
            // Brushes.Black is a shared system brush, so it is not disposed here.
            SolidBrush textBruch = (SolidBrush)Brushes.Black;

            using (System.Drawing.Font textFont = new System.Drawing.Font("Times New Roman", 10, FontStyle.Regular))
            {
                Point drawInfoLeftTop = new Point(95, 50);

                // pageSize is a point used as the far corner, not a size. The box runs from
                // (95,50) to that point, so 595,842 gives a 500×792 box, within which DrawString
                // wraps the text.
                RectangleF rect = new RectangleF(drawInfoLeftTop, new SizeF(pageSize.X - drawInfoLeftTop.X, pageSize.Y - drawInfoLeftTop.Y));

                string signerInfo = _SignInfo.Replace("\n\n", "\n");

                graph.DrawString(signerInfo, textFont, textBruch, rect);
            }
        }

        /// <summary>
        /// Draw image.
        /// </summary>
        /// <param name="processor"></param>
        private void AddSignImagePDF(PdfDocumentProcessor processor, float DrawingDpi = 72.0f)
        {
            // The stamp lands on whatever page is last at the moment of the call, which is why
            // PutStampAndInformationTextOnPDF calls this before appending any pages.
            var pages = processor.Document.Pages;
            var page = pages[pages.Count - 1];

            using (PdfGraphics graphics = processor.CreateGraphics())
            {
                SizeF pageSize = PrepareGraphics(page, graphics);

                Image image = _SignImage;

                // Leaves 40 units of total horizontal margin. An image wider than that is scaled
                // down proportionally, and a narrower one is drawn at its own size.
                float calcwidth = pageSize.Width - 40;

                SizeF различ = new SizeF(image.Width, image.Height);

                if (image.Size.Width > calcwidth)
                {
                    float procces = calcwidth / image.Width;
                    различ = new SizeF(calcwidth, image.Height * procces);
                }

                // Centres the image horizontally and puts its bottom edge 95 units above the page
                // bottom. Example: a 595×842 page and an 800×200 image give calcwidth 555 and
                // factor 0.69375, so the image is drawn at 555×138.75 at x 20 and y 842 − 138.75 −
                // 95 = 608.25.
                PointF point = new PointF((pageSize.Width / 2) - (различ.Width / 2), pageSize.Height - различ.Height - 95);

                RectangleF destRect = new RectangleF(point, различ);

                // Keeps the image in its own format instead of having PdfGraphics re-encode it as
                // JPEG.
                graphics.ConvertImagesToJpeg = false;
                graphics.DrawImage(image, destRect);
                // DrawingDpi defaults to 72, so one drawing unit is one PDF point.
                graphics.AddToPageForeground(page, DrawingDpi, DrawingDpi);
            }
        }

        /// <summary>
        /// Sets graphics transformation for a given page.
        /// </summary>
        private SizeF PrepareGraphics(PdfPage page, PdfGraphics graphics)
        {
            // Only Rotate values 90, 180 and 270 are handled. Any other value, including 0, gets
            // no transform and the crop box size as it is.
            const int clockwiseAngle = 90;

            var cropBox = page.CropBox;

            float cropWidth = (float)cropBox.Width;
            float cropHeight = (float)cropBox.Height;

            switch (page.Rotate)
            {
                case clockwiseAngle:
                    // Rotating the drawing by the opposite angle and shifting it back into the
                    // crop box lets callers draw with a top-left origin as the page appears when
                    // displayed. Example: a 595×842 crop box rotated 90 returns 842×595.
                    graphics.RotateTransform(-clockwiseAngle);
                    graphics.TranslateTransform(-cropHeight, 0);
                    return new SizeF(cropHeight, cropWidth);
                case 2 * clockwiseAngle:
                    graphics.RotateTransform(-2 * clockwiseAngle);
                    graphics.TranslateTransform(-cropWidth, -cropHeight);
                    return new SizeF(cropWidth, cropHeight);
                case 3 * clockwiseAngle:
                    graphics.RotateTransform(-3 * clockwiseAngle);
                    graphics.TranslateTransform(0, -cropWidth);
                    return new SizeF(cropHeight, cropWidth);
                default:
                    return new SizeF(cropWidth, cropHeight);
            }
        }

        /// <summary>
        /// Every existing viewer is reset first, so the previous document is cleared even when the
        /// extension matches no case below.
        /// </summary>
        public void SetData(string fileName, byte[] data)
        {
            if (_DocViewer != null)
            {
                _DocViewer.ResetDocument();
            }
            if (_PDFViewer != null)
            {
                _PDFViewer.ResetDocument();
            }
            if (_SheetViewer != null)
            {
                _SheetViewer.ResetDocument();
            }

            // GetExtension includes the dot, and ToLower lets ".PDF" match ".pdf". A name with no
            // extension gives an empty string, which matches no case.
            string extension = Path.GetExtension(fileName).ToLower();

            // Shared by the exports on the signed path so that images are not converted to JPEG.
            PdfExportOptions OptionsPDF = new PdfExportOptions();
            OptionsPDF.ConvertImagesToJpeg = false;

            // With no signer text, each format goes to its own viewer unchanged and no PDF
            // conversion happens, except for images.
            if (string.IsNullOrEmpty(_SignInfo))
            {
                // Display plain document.
                switch (extension)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        {
                            if (_DocViewer == null)
                            {
                                SetDocViewer();
                            }

                            _DocViewer.SetDocument(data);
                            showDocViewer(DocType.doc);
                            break;
                        }

                    case ".xls":
                    case ".xlsx":
                        {
                            if (_SheetViewer == null)
                            {
                                SetSheetViewer();
                            }

                            _SheetViewer.SetDocument(data);
                            showDocViewer(DocType.excel);
                            break;
                        }
                    case ".pdf":
                        {
                            if (_PDFViewer == null)
                            {
                                SetPDFViewer();
                            }

                            using (MemoryStream msData = new MemoryStream(data))
                            {
                                _PDFViewer.SetDocument(msData);
                            }

                            showDocViewer(DocType.pdf);
                            break;
                        }
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        {
                            if (_PDFViewer == null)
                            {
                                SetPDFViewer();
                            }

                            using (MemoryStream ms = new MemoryStream())
                            {
                                using (RichEditDocumentServer server = new RichEditDocumentServer())
                                {
                                    // A4 with all margins at zero makes the usable area the whole
                                    // sheet, which the fit calculation below relies on.
                                    Section section = server.Document.Sections[0];
                                    section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                    section.Margins.Top = 0;
                                    section.Margins.Left = 0;
                                    section.Margins.Bottom = 0;
                                    section.Margins.Right = 0;

                                    using (MemoryStream msImages = new MemoryStream(data))
                                    {
                                        DocumentImage img = server.Document.Images.Append(DocumentImageSource.FromStream(msImages));
                                        // Fit-to-page scale. With the page twice as wide as the
                                        // image and 1.5 times as tall, xZoom is 2 and yZoom is
                                        // 1.5, so both scales become 1.5. The image then fills the
                                        // height and keeps its aspect ratio, and it may be
                                        // enlarged as well as reduced.
                                        float xZoom = server.Document.Sections[0].Page.Width / img.OriginalSize.Width;
                                        float yZoom = server.Document.Sections[0].Page.Height / img.OriginalSize.Height;
                                        float zoom = Math.Min(xZoom, yZoom);
                                        img.ScaleX = zoom;
                                        img.ScaleY = zoom;

                                        // This export uses default options, unlike the signed
                                        // path, which passes OptionsPDF.
                                        server.ExportToPdf(ms);
                                    }

                                    _PDFViewer.SetDocument(ms);
                                    showDocViewer(DocType.pdf);
                                }
                            }
                            break;
                        }
                }
            }
            else
            {
                // Signed path: every supported format is turned into a PDF inside PdfMS, which
                // then feeds PutStampAndInformationTextOnPDF. Only the PDF viewer is used here.
                if (_PDFViewer == null)
                {
                    SetPDFViewer();
                }

                using (MemoryStream PdfMS = new MemoryStream())
                {
                    switch (extension)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":
                            // Loads the word-processor format and exports it with OptionsPDF, then
                            // disposes the server explicitly rather than through using.
                            RichEditDocumentServer serverDOC = new RichEditDocumentServer();
                            serverDOC.LoadDocument(data);

                            PdfExportOptions Options = new PdfExportOptions();
                            Options.DocumentOptions.Author = "Ivan Koval";
                            Options.Compressed = false;
                            Options.ImageQuality = PdfJpegImageQuality.Highest;

                            serverDOC.ExportToPdf(PdfMS, OptionsPDF);
                            serverDOC.Dispose();
                            break;

                        case ".xls":
                        case ".xlsx":
                            // The workbook is disposed explicitly on both branches below.
                            Workbook book = new Workbook();
                            book.LoadDocument(data);
                            // The scan stops at the first non-empty cell in any sheet. Sheets with
                            // no existing cells are skipped. An exception while reading a sheet
                            // leaves that sheet counted as empty.
                            bool isEmpty = WinCoCDoc.UCWinCoCDocPdf.IsWorkbookEmpty(book);
                            // A workbook with no values anywhere gets a single blank Letter page
                            // instead of its own export, so a PDF always exists for the stamp
                            // step. Print does the same.
                            if (isEmpty)
                            {
                                // Create a new PDF processor instance
                                using (PdfDocumentProcessor documentProcessor = new PdfDocumentProcessor())
                                {
                                    // Create an empty document
                                    documentProcessor.CreateEmptyDocument();
                                    // Add a page to the document and access its Graphics object
                                    PdfPage page = documentProcessor.RenderNewPage(PdfPaperSize.Letter, documentProcessor.CreateGraphics());
                                    // Save the resulting PDF document with a sample empty page to a stream
                                    documentProcessor.SaveDocument(PdfMS);
                                }
                                book.Dispose();
                                break;
                            }

                            book.ExportToPdf(PdfMS, OptionsPDF);
                            book.Dispose();
                            break;

                        case ".pdf":
                            // Завантажуємо в копію потоку наш конструйований документ, заповнений результуючими данними
                            PdfMS.Write(data, 0, data.Length);
                            // The input bytes are copied, so stamping works on the copy and data
                            // itself is left untouched.
                            break;
                        case ".jpg":
                        case ".png":
                        case ".jpeg":
                            using (RichEditDocumentServer server = new RichEditDocumentServer())
                            {
                                Section section = server.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;

                                using (MemoryStream msImages = new MemoryStream(data))
                                {
                                    DocumentImage img = server.Document.Images.Append(DocumentImageSource.FromStream(msImages));
                                    float xZoom = server.Document.Sections[0].Page.Width / img.OriginalSize.Width;
                                    float yZoom = server.Document.Sections[0].Page.Height / img.OriginalSize.Height;
                                    float zoom = Math.Min(xZoom, yZoom);
                                    img.ScaleX = zoom;
                                    img.ScaleY = zoom;

                                    server.ExportToPdf(PdfMS, OptionsPDF);
                                }
                            }
                            break;
                    }

                    // msIntermediate receives the stamped PDF, and endMS is the same object, so
                    // both usings dispose that one stream.
                    using (MemoryStream msIntermediate = new MemoryStream())
                    {
                        using (MemoryStream endMS = PutStampAndInformationTextOnPDF(PdfMS, msIntermediate))
                        {
                            _PDFViewer.SetDocument(endMS);
                        }
                    }
                    // The control always ends up showing a PDF on this path, whatever the original
                    // format was.
                    showDocViewer(DocType.pdf);
                }
            }
        }

        private int? prDpi;
        /// <summary>
        /// Computed on first read from a Graphics over a new 1×1 bitmap; later reads return the
        /// value cached in prDpi.
        /// </summary>
        public int _PrDpi
        {
            get
            {
                if (!prDpi.HasValue)
                {
                    Bitmap bmp = new Bitmap(1, 1);
                    Graphics g = Graphics.FromImage(bmp);
                    prDpi = (int)g.DpiY;
                    g.Dispose();
                    bmp.Dispose();
                }
                return prDpi.Value;
            }
        }

        /// <summary>
        /// Mirrors SetData, but ends in the viewer's Print instead of showDocViewer. Viewers are
        /// not reset first or brought to front, and currentTopEditor does not change.
        /// </summary>
        public void Print(string fileName, byte[] data)
        {
            string extension = Path.GetExtension(fileName).ToLower();

            PdfExportOptions OptionsPDF = new PdfExportOptions();
            OptionsPDF.ConvertImagesToJpeg = false;

            if (string.IsNullOrEmpty(_SignInfo))
            {
                // Display plain document.
                switch (extension)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        {
                            if (_DocViewer == null)
                            {
                                SetDocViewer();
                            }

                            _DocViewer.SetDocument(data);
                            _DocViewer.Print();
                            break;
                        }

                    case ".xls":
                    case ".xlsx":
                        {
                            if (_SheetViewer == null)
                            {
                                SetSheetViewer();
                            }

                            _SheetViewer.SetDocument(data);
                            // The sheet is printed by its own viewer; only the signed path
                            // converts spreadsheets to PDF.
                            _SheetViewer.Print();
                            break;
                        }
                    case ".pdf":
                        {
                            if (_PDFViewer == null)
                            {
                                SetPDFViewer();
                            }

                            using (MemoryStream msData = new MemoryStream(data))
                            {
                                _PDFViewer.SetDocument(msData);
                            }

                            _PDFViewer.Print();
                            break;
                        }
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        {
                            if (_PDFViewer == null)
                            {
                                SetPDFViewer();
                            }

                            using (MemoryStream ms = new MemoryStream())
                            {
                                using (RichEditDocumentServer server = new RichEditDocumentServer())
                                {
                                    Section section = server.Document.Sections[0];
                                    section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                    section.Margins.Top = 0;
                                    section.Margins.Left = 0;
                                    section.Margins.Bottom = 0;
                                    section.Margins.Right = 0;

                                    using (MemoryStream msImages = new MemoryStream(data))
                                    {
                                        DocumentImage img = server.Document.Images.Append(DocumentImageSource.FromStream(msImages));
                                        float xZoom = server.Document.Sections[0].Page.Width / img.OriginalSize.Width;
                                        float yZoom = server.Document.Sections[0].Page.Height / img.OriginalSize.Height;
                                        float zoom = Math.Min(xZoom, yZoom);
                                        img.ScaleX = zoom;
                                        img.ScaleY = zoom;

                                        server.ExportToPdf(ms);
                                    }

                                    _PDFViewer.SetDocument(ms);
                                    _PDFViewer.Print();
                                }
                            }
                            break;
                        }
                }
            }
            else
            {
                if (_PDFViewer == null)
                {
                    SetPDFViewer();
                }

                using (MemoryStream PdfMS = new MemoryStream())
                {
                    switch (extension)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":
                            RichEditDocumentServer serverDOC = new RichEditDocumentServer();
                            serverDOC.LoadDocument(data);

                            PdfExportOptions Options = new PdfExportOptions();
                            Options.DocumentOptions.Author = "Ivan Koval";
                            Options.Compressed = false;
                            Options.ImageQuality = PdfJpegImageQuality.Highest;

                            serverDOC.ExportToPdf(PdfMS, OptionsPDF);
                            serverDOC.Dispose();
                            break;

                        case ".xls":
                        case ".xlsx":
                            Workbook book = new Workbook();
                            book.LoadDocument(data);
                            // Same empty-workbook substitute as in SetData: a single blank Letter
                            // page stands in for the export.
                            if (WinCoCDoc.UCWinCoCDocPdf.IsWorkbookEmpty(book))
                            {
                                using (PdfDocumentProcessor documentProcessor = new PdfDocumentProcessor())
                                {
                                    documentProcessor.CreateEmptyDocument();
                                    documentProcessor.RenderNewPage(PdfPaperSize.Letter, documentProcessor.CreateGraphics());
                                    documentProcessor.SaveDocument(PdfMS);
                                }
                            }
                            else
                                book.ExportToPdf(PdfMS, OptionsPDF);
                            book.Dispose();
                            break;

                        case ".pdf":
                            // Завантажуємо в копію потоку наш конструйований документ, заповнений результуючими данними
                            PdfMS.Write(data, 0, data.Length);
                            break;
                        case ".jpg":
                        case ".png":
                        case ".jpeg":
                            using (RichEditDocumentServer server = new RichEditDocumentServer())
                            {
                                Section section = server.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;

                                using (MemoryStream msImages = new MemoryStream(data))
                                {
                                    DocumentImage img = server.Document.Images.Append(DocumentImageSource.FromStream(msImages));
                                    float xZoom = server.Document.Sections[0].Page.Width / img.OriginalSize.Width;
                                    float yZoom = server.Document.Sections[0].Page.Height / img.OriginalSize.Height;
                                    float zoom = Math.Min(xZoom, yZoom);
                                    img.ScaleX = zoom;
                                    img.ScaleY = zoom;

                                    server.ExportToPdf(PdfMS, OptionsPDF);
                                }
                            }
                            break;
                    }

                    using (MemoryStream msIntermediate = new MemoryStream())
                    {
                        // Stamps the PDF and loads the result into the PDF viewer, which then
                        // prints it.
                        using (MemoryStream endMS = PutStampAndInformationTextOnPDF(PdfMS, msIntermediate))
                        {
                            _PDFViewer.SetDocument(endMS);
                        }
                    }
                    _PDFViewer.Print();
                }
            }
        }

        /// <summary>
        /// Attached to Load in InitializeComponent; has no body.
        /// </summary>
        private void UcNdt_Mlt1DocPdf_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Attached to VisibleChanged in InitializeComponent; has no body.
        /// </summary>
        private void UcNdt_Mlt1DocPdf_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void richEditControl1_ZoomChanged(object sender, EventArgs e)
        {
        }

        private void pdfViewer1_ZoomChanged(object sender, DevExpress.XtraPdfViewer.PdfZoomChangedEventArgs e)
        {
            // Не перериховуємо публічну змінну.
        }

        private void spreadsheetControl1_ZoomChanged(object sender, EventArgs e)
        {
            // Не перериховуємо публічну змінну.
        }

        /// <summary>
        /// Pushes a zoom factor to the main window's zoom control, clamped to that control's range,
        /// and does nothing when ZoomControl is null. Example: with MaxValue 400, a factor of 5
        /// gives 500 &gt; 400 and becomes 4.0; with MinValue 10, a factor of 0.05 gives 5 &lt; 10
        /// and becomes 0.1.
        /// </summary>
        private void setZoomToGlobal(float zoomFactor)
        {
            _LockZoomChanged++;

            try
            {
                if (Globals.MainWindow.ZoomControl != null)
                {
                    //Якщо вже проіснуючий міксимально можливий зум сильно меньше того, що оголошений задачею рендерингу.
                    if (Globals.MainWindow.ZoomControl.MaxValue < Convert.ToInt32(zoomFactor * 100))
                    {
                        zoomFactor = Globals.MainWindow.ZoomControl.MaxValue / 100f;
                    }
                    else if (Globals.MainWindow.ZoomControl.MinValue > Convert.ToInt32(zoomFactor * 100))
                    {
                        zoomFactor = Globals.MainWindow.ZoomControl.MinValue / 100f;
                    }

                    // Convert.ToInt32 rounds to the nearest integer with ties to even. Percent and
                    // the control's Value receive the same clamped number.
                    Globals.MainWindow.Percent = Convert.ToInt32(zoomFactor * 100);
                    Globals.MainWindow.ZoomControl.Value = Convert.ToInt32(zoomFactor * 100);
                }
            }
            finally
            {
                _LockZoomChanged--;
            }
        }
    }
}
