/*
 * Shows one document file inside this control and can print it, using three viewers
 * (word-processing, spreadsheet, PDF) that are created on first need and stacked as child
 * controls. SetData and Print choose a path from the file extension and from whether SetSignInfo
 * has supplied signature text. Without it, each format goes to its own viewer, and images are
 * first rendered onto an A4 PDF page. With it, every format is turned into a PDF,
 * PutStampAndInformationTextOnPDF stamps the signature image and appends a text or QR page, and
 * the result goes to the PDF viewer. currentTopEditor records the visible viewer and routes the
 * Zoom property to it, while _LockZoomChanged mutes the Zoom setter during setZoomToGlobal.
 */
namespace EvreTix.RTFDoc.RTFView._2SIDEDOC
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using EvreTix.RTFDoc.RTFView.EveryDoc;
    using DevExpress.Drawing;
    using DevExpress.Pdf;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Preview;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.API.Native;
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using global::EvreTix.RTFDoc.RTFView.EveryDoc;
    using Client = ZvitClientInterface.Client;

    public partial class UC2SIDEDocPdf : UserControl, IEveryDocZoom
    {
        /// <summary>
        /// Nesting counter, not a flag: while it is above zero the Zoom setter drops every value.
        /// setZoomToGlobal raises it and lowers it in a finally block, so the count returns to its
        /// old value even when an exception is thrown.
        /// </summary>
        int _LockZoomChanged;
        private bool isFirstDocument = true;

        /// <summary>
        /// When null or empty, SetData and Print send each format to its own viewer; any other
        /// value forces the signed PDF path.
        /// </summary>
        string _SignInfo;
        /// <summary>
        /// Image stamped centred near the bottom of the document's last page; null skips the stamp.
        /// </summary>
        Image _SignImage;
        /// <summary>
        /// Images stacked top to bottom on an extra page when the global signer settings ask for QR
        /// output; null skips that page.
        /// </summary>
        List<Image> _lstSignQRImage;
        /// <summary>
        /// The three viewers stay null until a file of their kind first arrives, so every use
        /// outside the creating paths is guarded by a null check or follows a Set...Viewer call.
        /// </summary>
        UcViewerPDF _PDFViewer;
        UcViewerDoc _DocViewer;
        UcViewerSheet _SheetViewer;
        /// <summary>
        /// Adds the PDF viewer as a child and gives it the current zoom. The PDF and sheet viewers
        /// take an integer percent (factor 1.25 becomes 125), while the doc viewer takes the float
        /// factor. Zoom is read before currentTopEditor changes, so a new viewer inherits the zoom
        /// of whichever viewer was on top, or 1 (100) when none was.
        /// </summary>
        private void SetPDFViewer()
        {
            _PDFViewer = new UcViewerPDF();
            this.Controls.Add(_PDFViewer);
            _PDFViewer.SetZoom((int)(this.Zoom * 100));
        }

        /// <summary>
        /// Same as SetPDFViewer, but the doc viewer receives the zoom factor unscaled.
        /// </summary>
        private void SetDocViewer()
        {
            _DocViewer = new UcViewerDoc();
            this.Controls.Add(_DocViewer);
            _DocViewer.SetZoom(this.Zoom);
        }
        /// <summary>
        /// Same as SetPDFViewer, with the zoom converted to a whole percent.
        /// </summary>
        private void SetSheetViewer()
        {
            _SheetViewer = new UcViewerSheet();
            this.Controls.Add(_SheetViewer);
            _SheetViewer.SetZoom((int)(this.Zoom * 100));
        }
        /// <summary>
        /// Zoom as a factor, taken from the viewer currently on top. Before any document is shown
        /// (undef), and for img, which no shown path sets, the getter returns 1.
        /// </summary>
        public float Zoom
        {
            get
            {
                switch (currentTopEditor)
                {
                    case DocType.doc: return _DocViewer.GetZoom();
                    case DocType.pdf: return _PDFViewer.GetZoom();
                    case DocType.excel: return _SheetViewer.GetZoom();
                }
                return 1;
            }
            set
            {
                // Any value set while setZoomToGlobal holds the lock is discarded, not queued.
                if (_LockZoomChanged == 0)
                {
                    float zoomFactor = value;
                    switch (currentTopEditor)
                    {
                        case DocType.doc:
                            _DocViewer.SetZoom(zoomFactor);
                            break;
                        case DocType.pdf:
                            _PDFViewer.SetZoom((int)(value * 100));
                            break;
                        case DocType.excel:
                            _SheetViewer.SetZoom((int)(value * 100));
                            break;
                        // With no viewer on top yet, the value is pushed to every viewer that
                        // already exists, so whichever one is shown first starts at this zoom.
                        case DocType.undef:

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
                }
            }
        }

        enum DocType
        {
            undef,
            doc,
            pdf,
            excel,
            img
        }

        /// <summary>
        /// Starts as undef, the enum's default, and is changed only by showDocViewer. Print never
        /// changes it.
        /// </summary>
        DocType currentTopEditor;

        /// <summary>
        /// PrintDialogRunner.Instance is static, so choosing the system print dialog here affects
        /// DevExpress printing across the whole process, not just this control. The UI culture is
        /// set on the calling thread, normally the UI thread, and changes the language of resources
        /// loaded there afterwards.
        /// </summary>
        public UC2SIDEDocPdf()
        {
            InitializeComponent();
            isFirstDocument = true;
            PrintDialogRunner.Instance = new SystemPrintDialogRunner(); // необходимо указать что пользуемся системным диалогом печати
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture("uk-UA");
        }

        /// <summary>
        /// Only stores the values. They take effect on the next SetData or Print call, so call this
        /// first. Passing null or empty info returns both methods to the per-format viewers.
        /// </summary>
        public void SetSignInfo(string info, Image image, List<Image> lstSignQRImage = null)
        {
            _SignInfo = info;
            _SignImage = image;
            _lstSignQRImage = lstSignQRImage;
        }

        /// <summary>
        /// BringToFront puts the chosen viewer above its siblings, and Fill docking makes it cover
        /// the control. The zoom it receives is read while currentTopEditor still names the
        /// previous viewer, which carries that viewer's zoom over. currentTopEditor changes only
        /// after that read, and undef leaves the z-order as it was.
        /// </summary>
        private void showDocViewer(DocType docType)
        {
            switch (docType)
            {
                case DocType.doc:
                    _DocViewer.BringToFront();
                    _DocViewer.Dock = DockStyle.Fill;
                    _DocViewer.SetZoom(this.Zoom);
                    break;
                case DocType.pdf:
                    _PDFViewer.BringToFront();
                    _PDFViewer.Dock = DockStyle.Fill;
                    _PDFViewer.SetZoom((int)(this.Zoom * 100));
                    break;
                case DocType.excel:
                    _SheetViewer.BringToFront();
                    _SheetViewer.Dock = DockStyle.Fill;
                    _SheetViewer.SetZoom((int)(this.Zoom * 100));
                    break;
                case DocType.undef:
                    break;
            }
            currentTopEditor = docType;
            if (isFirstDocument)
            {
                isFirstDocument = false;
            }
        }


        /// <summary>
        /// Draws the signature image onto the document's current last page, then appends pages
        /// after it. The stamp must run first, or it would land on the appended signature page
        /// instead. Both extra-page options need Globals.FillSigner, and ShowSigner then picks QR
        /// images over text. Text is also skipped when _SignInfo is exactly the bare header with
        /// nothing after it. The method returns the same outMS it was given, so the caller owns and
        /// disposes it.
        /// </summary>
        private MemoryStream PutStampAndInformationTextOnPDF(MemoryStream dataMS, MemoryStream outMS)
        {
            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {
                processor.LoadDocument(dataMS);

                if (_SignImage != null)
                {
                    // 72 dpi makes one drawing unit equal one PDF point, so the sizes computed in
                    // AddSignImagePDF are in points.
                    AddSignImagePDF(processor, 72);
                }

                if (_SignInfo != "Підписи:\r\n" && Client.Globals.FillSigner && !Client.Globals.ShowSigner)
                {
                    AddSignInformationText(processor);
                }
                if (Client.Globals.FillSigner && Client.Globals.ShowSigner)
                {
                    AddSignInformationQR(processor);
                }
                processor.SaveDocument(outMS);
                return outMS;
            }
        }


        /// <summary>
        /// Builds a new rich-text document holding only the signature text, exports it to PDF/A-2b,
        /// and appends its pages after the existing ones.
        /// </summary>
        private void AddSignInformationText(PdfDocumentProcessor processor)
        {
            using (RichEditDocumentServer server = new RichEditDocumentServer())
            {
                PdfExportOptions options = new PdfExportOptions();
                options.PdfACompatibility = PdfACompatibility.PdfA2b;
                server.CreateNewDocument();
                // The replacement runs in one pass and does not repeat: "\n\n\n" becomes "\n\n",
                // and "\n\n\n\n" also becomes "\n\n".
                server.Text = _SignInfo.Replace("\n\n", "\n");

                // The text is exported to a PDF/A-2b temp file, read back into memory and appended
                // after the existing pages.
                string path = Path.GetTempFileName();
                // The stream is closed before ReadAllBytes so the exported bytes are flushed to
                // disk first. Path.GetTempFileName has already created the empty file that
                // FileMode.Create overwrites.
                using (FileStream temp = new FileStream(path, FileMode.Create))
                {
                    server.ExportToPdf(temp, options);
                }
                processor.AppendDocument(new MemoryStream(File.ReadAllBytes(path)));
                File.Delete(path);
            }
        }

        /// <summary>
        /// Appends a new page with the same MediaBox as the last page and stacks the QR images down
        /// it, starting 5 units from the top-left corner. Each image keeps its native size unless
        /// it is wider than the page. For example, an 800×400 image on a 595-wide page gets factor
        /// 595/800 = 0.74375, is drawn at 595×297.5, and the next image starts at y = 5 + 297.5 =
        /// 302.5. Nothing is added when the list is null.
        /// </summary>
        void AddSignInformationQR(PdfDocumentProcessor processor)
        {
            if (_lstSignQRImage == null)
            {
                return;
            }

            float dpi = 72;
            IList<PdfPage> oldPages = processor.Document.Pages;
            PdfPage oldPage = oldPages[oldPages.Count - 1];
            PdfPage page = processor.AddNewPage(oldPage.MediaBox);

            using (PdfGraphics gr = processor.CreateGraphics())
            {
                // PrepareGraphics returns the upright page size and sets any rotation transform,
                // so the width used for fitting matches the page as displayed.
                SizeF pageSize = PrepareGraphics(page, gr);
                float PageWidth = pageSize.Width;
                PointF TopLeft = new PointF(5, 5);


                foreach (Image img in _lstSignQRImage)
                {

                    SizeF imgSize = new SizeF(img.Width, img.Height);


                    if (img.Size.Width > PageWidth)
                    {
                        float hf = (PageWidth) / img.Width;
                        imgSize = new SizeF(PageWidth, img.Height * hf);
                    }

                    RectangleF imgRect = new RectangleF(TopLeft, imgSize);

                    gr.DrawImage(img, imgRect);
                    gr.AddToPageForeground(page, dpi, dpi);
                    TopLeft.Y = TopLeft.Y + imgSize.Height;
                }
            }

        }

        /// <summary>
        /// Writes the signature text in 10-pt Times New Roman, from (95, 50) to the far corner. The
        /// PointF carries the page width in X and the page height in Y.
        /// </summary>
        void DrawTextInPDF(PdfGraphics graph, PointF pageSize)
        {
            SolidBrush br = (SolidBrush)Brushes.Black;
            using (System.Drawing.Font font = new Font("Times New Roman", 10, FontStyle.Regular))
            {
                Point topLeft = new Point(95, 50);
                RectangleF rect = new RectangleF(topLeft,
                    new SizeF(pageSize.X - topLeft.X, pageSize.Y - topLeft.Y));
                string data2 = _SignInfo.Replace("\n\n", "\n");
                graph.DrawString(data2, font, br, rect);
            }
        }

        /// <summary>
        /// Fits the signature image to the last page's width minus 40, which leaves 20 on each side
        /// once centred, keeping the aspect ratio. It then places the image so its bottom edge is
        /// 95 units above the page bottom. For example, on a 595×842 page a 300×100 image fits as
        /// is, so its top-left is ((595/2)-(300/2), 842-100-95) = (147.5, 647).
        /// </summary>
        void AddSignImagePDF(PdfDocumentProcessor processor, float DrawingDpi = 72)
        {
            const bool imagesAsJpeg = false;
            IList<PdfPage> oldPages = processor.Document.Pages;
            PdfPage oldPage = oldPages[oldPages.Count - 1];
            using (PdfGraphics gr = processor.CreateGraphics())
            {
                SizeF pageSize = PrepareGraphics(oldPage, gr);
                Image image = _SignImage;
                float needWidth = pageSize.Width - 40;
                SizeF imgSize = new SizeF(image.Width, image.Height);
                if (image.Size.Width > needWidth)
                {
                    float hf = (needWidth) / image.Width;
                    imgSize = new SizeF(needWidth, image.Height * hf);
                }

                PointF TopLeft = new PointF((pageSize.Width / 2) - (imgSize.Width / 2), pageSize.Height - (imgSize.Height) - 95);
                RectangleF imgRect = new RectangleF(TopLeft, imgSize);

                // Keeps the stamp's original pixel encoding instead of re-encoding it as JPEG.
                gr.ConvertImagesToJpeg = imagesAsJpeg;
                gr.DrawImage(image, imgRect);
                gr.AddToPageForeground(oldPage, DrawingDpi, DrawingDpi);
            }

        }

        /// <summary>
        /// Rotates and shifts the graphics so drawing coordinates follow the page as it is
        /// displayed, not as it is stored. Returns the page size in that upright view. For 90 and
        /// 270, width and height swap: a 595×842 CropBox with Rotate = 90 gives 842×595. Any Rotate
        /// value other than 90, 180 or 270 leaves the graphics untouched.
        /// </summary>
        SizeF PrepareGraphics(PdfPage page, PdfGraphics graphics)
        {
            PdfRectangle cropBox = page.CropBox;
            float cropBoxWidth = (float)cropBox.Width;
            float cropBoxHeight = (float)cropBox.Height;
            switch (page.Rotate)
            {
                case 90:
                    graphics.RotateTransform(-90);
                    graphics.TranslateTransform(-cropBoxHeight, 0);
                    return new SizeF(cropBoxHeight, cropBoxWidth);
                case 180:
                    graphics.RotateTransform(-180);
                    graphics.TranslateTransform(-cropBoxWidth, -cropBoxHeight);
                    return new SizeF(cropBoxWidth, cropBoxHeight);
                case 270:
                    graphics.RotateTransform(-270);
                    graphics.TranslateTransform(0, -cropBoxWidth);
                    return new SizeF(cropBoxHeight, cropBoxWidth);
                default:
                    return new SizeF(cropBoxWidth, cropBoxHeight);
            }
        }
        /// <summary>
        /// Clears every viewer created so far, so a hidden viewer never keeps an earlier file, then
        /// loads and shows the new one. The extension is lower-cased, so ".PDF" and ".pdf" take the
        /// same branch. In the unsigned path, an extension outside the listed cases leaves every
        /// viewer empty and currentTopEditor unchanged.
        /// </summary>
        public void SetData(string fileName, byte[] data)
        {
            // clear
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


            // добавлять подписи в временный pdf. И показывать его.
            string ext = Path.GetExtension(fileName).ToLower();
            //RTF
            if (string.IsNullOrEmpty(_SignInfo))
            {
                switch (ext)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        if (_DocViewer == null)
                        {
                            SetDocViewer();
                        }
                        _DocViewer.SetDocument(data);
                        showDocViewer(DocType.doc);
                        return;
                    case ".xls":
                    case ".xlsx":
                        if (_SheetViewer == null)
                        {
                            SetSheetViewer();
                        }
                        _SheetViewer.SetDocument(data);
                        showDocViewer(DocType.excel);
                        return;
                    case ".pdf":
                        if (_PDFViewer == null)
                        {
                            SetPDFViewer();
                        }
                        using (MemoryStream fileMS = new MemoryStream(data))
                        {
                            _PDFViewer.SetDocument(fileMS);
                        }

                        showDocViewer(DocType.pdf);
                        return;
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        if (_PDFViewer == null)
                        {
                            SetPDFViewer();
                        }
                        using (MemoryStream pdfData = new MemoryStream())
                        using (RichEditDocumentServer server = new RichEditDocumentServer())
                        {

                            // A new rich document has one section. Its page is set to A4 with zero
                            // margins, so the image can use the whole sheet.
                            Section sec = server.Document.Sections[0];
                            sec.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                            sec.Margins.Top = 0;
                            sec.Margins.Left = 0;
                            sec.Margins.Bottom = 0;
                            sec.Margins.Right = 0;
                            using (MemoryStream imgData = new MemoryStream(data))
                            {
                                DocumentImage image = server.Document.Images.Append(DocumentImageSource.FromStream(imgData));
                                // Taking the smaller of the two ratios makes the image fit the
                                // page in both directions without distortion. If the width ratio
                                // is 0.8 and the height ratio is 0.6, scaling is 0.6: the height
                                // fills the page and the width takes 0.6/0.8 = 75% of it.
                                float scaling = Math.Min(server.Document.Sections[0].Page.Width / image.OriginalSize.Width, server.Document.Sections[0].Page.Height / image.OriginalSize.Height);
                                image.ScaleX = scaling;
                                image.ScaleY = scaling;
                                server.ExportToPdf(pdfData);
                            }
                            _PDFViewer.SetDocument(pdfData);
                        }
                        showDocViewer(DocType.pdf);
                        return;
                }
            }
            else
            {
                // Shared by the doc, spreadsheet and image exports below, so embedded images are
                // not re-encoded as JPEG before stamping.
                PdfExportOptions options = new PdfExportOptions();
                options.ConvertImagesToJpeg = false;


                // подписи должны останавливать редактирование - для этого каждый итем отображается только с _PDFViewer
                if (_PDFViewer == null)
                {
                    SetPDFViewer();
                }
                using (MemoryStream pdfData = new MemoryStream())
                {
                    switch (ext)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":
                            RichEditDocumentServer server = new RichEditDocumentServer();
                            server.LoadDocument(data);
                            PdfExportOptions opt = new PdfExportOptions();

                            opt.DocumentOptions.Author = "Mark Jones";
                            opt.Compressed = false;
                            opt.ImageQuality = PdfJpegImageQuality.Highest;
                            server.ExportToPdf(pdfData, options);
                            server.Dispose();
                            break;
                        case ".xls":
                        case ".xlsx":
                            DevExpress.Spreadsheet.Workbook ssControl = new Workbook();
                            ssControl.LoadDocument(data);
                            // An empty workbook is replaced by a single blank Letter page. The
                            // stamping step reads the last element of the page list, so it needs
                            // at least one page to exist.
                            bool empty = WinCoCDoc.UCWinCoCDocPdf.IsWorkbookEmpty(ssControl);
                            if (empty)
                            {
                                using (var doc = new PdfDocumentProcessor())
                                {
                                    doc.CreateEmptyDocument();
                                    doc.RenderNewPage(PdfPaperSize.Letter, doc.CreateGraphics());
                                    doc.SaveDocument(pdfData);
                                }
                                ssControl.Dispose();
                                break;
                            }

                            ssControl.ExportToPdf(pdfData, options);
                            ssControl.Dispose();
                            break;
                        case ".pdf":
                            // The source PDF bytes are copied as they are, and only the stamping
                            // step changes them.
                            pdfData.Write(data, 0, data.Length);
                            break;
                        case ".jpg":
                        case ".png":
                        case ".jpeg":

                            using (RichEditDocumentServer server1 = new RichEditDocumentServer())
                            {

                                Section sec = server1.Document.Sections[0];
                                sec.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                sec.Margins.Top = 0;
                                sec.Margins.Left = 0;
                                sec.Margins.Bottom = 0;
                                sec.Margins.Right = 0;
                                using (MemoryStream imgData = new MemoryStream(data))
                                {
                                    DocumentImage image = server1.Document.Images.Append(DocumentImageSource.FromStream(imgData));
                                    float scaling = Math.Min(server1.Document.Sections[0].Page.Width / image.OriginalSize.Width, server1.Document.Sections[0].Page.Height / image.OriginalSize.Height);
                                    image.ScaleX = scaling;
                                    image.ScaleY = scaling;
                                    server1.ExportToPdf(pdfData, options);
                                }
                            }

                            break;
                    }
                    // drawingPdfData and drawnPdfData are the same stream, because
                    // PutStampAndInformationTextOnPDF returns its second argument, so it is
                    // disposed by both using blocks.
                    using (MemoryStream drawingPdfData = new MemoryStream())
                    using (MemoryStream drawnPdfData = PutStampAndInformationTextOnPDF(pdfData, drawingPdfData))
                    {
                        _PDFViewer.SetDocument(drawnPdfData);
                    }
                    showDocViewer(DocType.pdf);
                }
                return;
            }
        }
        /// <summary>
        /// Cached after the first read of _PrDpi. Null means the DPI has not been measured yet.
        /// </summary>
        private int? prDpi;
        /// <summary>
        /// Measures the vertical DPI of a Graphics made from a 1×1 bitmap once, and returns the
        /// cached value on later calls.
        /// </summary>
        public int _PrDpi
        {
            get
            {
                if (!prDpi.HasValue)
                {
                    var gr = Graphics.FromImage(new System.Drawing.Bitmap(1, 1));
                    prDpi = (int)gr.DpiY;
                    gr.Dispose();
                }
                return prDpi.Value;
            }
        }
        /// <summary>
        /// Follows the same format and signature branches as SetData but ends with the viewer's
        /// Print instead of showDocViewer. It does not reset the other viewers, bring the viewer to
        /// the front, or change currentTopEditor. The file still replaces whatever that viewer
        /// held, even if another viewer is on top.
        /// </summary>
        public void Print(string fileName, byte[] data)
        {

            // добавлять подписи в временный pdf. И показывать его.
            string ext = Path.GetExtension(fileName).ToLower();
            if (string.IsNullOrEmpty(_SignInfo))
            {
                switch (ext)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        if (_DocViewer == null)
                        {
                            SetDocViewer();
                        }

                        _DocViewer.SetDocument(data);
                        _DocViewer.Print();
                        return;
                    case ".xls":
                    case ".xlsx":
                        if (_SheetViewer == null)
                        {
                            SetSheetViewer();
                        }

                        _SheetViewer.SetDocument(data);
                        _SheetViewer.Print();
                        return;
                    case ".pdf":
                        if (_PDFViewer == null)
                        {
                            SetPDFViewer();
                        }
                        using (MemoryStream fileMS = new MemoryStream(data))
                        {
                            _PDFViewer.SetDocument(fileMS);
                        }

                        _PDFViewer.Print();
                        return;
                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        if (_PDFViewer == null)
                        {
                            SetPDFViewer();
                        }
                        using (MemoryStream pdfData = new MemoryStream())
                        using (RichEditDocumentServer server = new RichEditDocumentServer())
                        {

                            Section sec = server.Document.Sections[0];
                            sec.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                            sec.Margins.Top = 0;
                            sec.Margins.Left = 0;
                            sec.Margins.Bottom = 0;
                            sec.Margins.Right = 0;
                            using (MemoryStream imgData = new MemoryStream(data))
                            {
                                DocumentImage image = server.Document.Images.Append(DocumentImageSource.FromStream(imgData));
                                float scaling = Math.Min(server.Document.Sections[0].Page.Width / image.OriginalSize.Width, server.Document.Sections[0].Page.Height / image.OriginalSize.Height);
                                image.ScaleX = scaling;
                                image.ScaleY = scaling;
                                server.ExportToPdf(pdfData);
                            }
                            _PDFViewer.SetDocument(pdfData);
                            _PDFViewer.Print();
                        }
                        return;
                }

            }
            else
            {
                PdfExportOptions options = new PdfExportOptions();
                options.ConvertImagesToJpeg = false;
                if (_PDFViewer == null)
                {
                    SetPDFViewer();
                }
                using (MemoryStream pdfData = new MemoryStream())
                {
                    switch (ext)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":
                            RichEditDocumentServer server = new RichEditDocumentServer();
                            server.LoadDocument(data);
                            PdfExportOptions opt = new PdfExportOptions();
                            opt.DocumentOptions.Author = "Mark Jones";
                            opt.Compressed = false;
                            opt.ImageQuality = PdfJpegImageQuality.Highest;
                            server.ExportToPdf(pdfData, options);
                            server.Dispose();
                            break;
                        case ".xls":
                        case ".xlsx":
                            DevExpress.Spreadsheet.Workbook ssControl = new Workbook();
                            ssControl.LoadDocument(data);
                            // As in SetData, an empty workbook becomes one blank Letter page so
                            // that stamping has a last page to draw on.
                            if (WinCoCDoc.UCWinCoCDocPdf.IsWorkbookEmpty(ssControl))
                            {
                                using (var doc = new PdfDocumentProcessor())
                                {
                                    doc.CreateEmptyDocument();
                                    doc.RenderNewPage(PdfPaperSize.Letter, doc.CreateGraphics());
                                    doc.SaveDocument(pdfData);
                                }
                            }
                            else
                                ssControl.ExportToPdf(pdfData, options);
                            ssControl.Dispose();
                            break;
                        case ".pdf":
                            pdfData.Write(data, 0, data.Length);
                            break;
                        case ".jpg":
                        case ".png":
                        case ".jpeg":

                            using (RichEditDocumentServer server1 = new RichEditDocumentServer())
                            {

                                Section sec = server1.Document.Sections[0];
                                sec.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                sec.Margins.Top = 0;
                                sec.Margins.Left = 0;
                                sec.Margins.Bottom = 0;
                                sec.Margins.Right = 0;
                                using (MemoryStream imgData = new MemoryStream(data))
                                {
                                    DocumentImage image = server1.Document.Images.Append(DocumentImageSource.FromStream(imgData));
                                    float scaling = Math.Min(server1.Document.Sections[0].Page.Width / image.OriginalSize.Width, server1.Document.Sections[0].Page.Height / image.OriginalSize.Height);
                                    image.ScaleX = scaling;
                                    image.ScaleY = scaling;
                                    server1.ExportToPdf(pdfData, options);
                                }
                            }

                            break;
                    }
                    // The stamped PDF is loaded into the PDF viewer before printing, so what is
                    // printed includes the signature image and the appended pages.
                    using (MemoryStream drawingPdfData = new MemoryStream())
                    using (MemoryStream drawnPdfData = PutStampAndInformationTextOnPDF(pdfData, drawingPdfData))
                    {
                        _PDFViewer.SetDocument(drawnPdfData);
                    }
                    _PDFViewer.Print();
                }
                return;
            }
        }

        private void UcEveryDocPdf_Load(object sender, EventArgs e)
        {

        }

        private void UcEveryDocPdf_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void richEditControl1_ZoomChanged(object sender, EventArgs e)
        {
        }

        private void pdfViewer1_ZoomChanged(object sender, DevExpress.XtraPdfViewer.PdfZoomChangedEventArgs e)
        {
        }

        private void spreadsheetControl1_ZoomChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Clamps the factor to the main window's zoom control range, in whole percent, then writes
        /// it to that window's Percent and to the control's Value. For example, factor 5.0 with
        /// MaxValue 400 gives 500 &gt; 400, so the factor becomes 4.0. The lock is held during the
        /// writes so that any Zoom assignment they trigger on this control is ignored. Nothing is
        /// written when ZoomControl is null.
        /// </summary>
        void setZoomToGlobal(float zoomFactor)
        {
            _LockZoomChanged++;
            try
            {
                if (Client.Globals.MainWindow.ZoomControl != null)
                {
                    if (Client.Globals.MainWindow.ZoomControl.MaxValue < Convert.ToInt32(zoomFactor * 100))
                        zoomFactor = Client.Globals.MainWindow.ZoomControl.MaxValue / 100.0F;
                    else if (Client.Globals.MainWindow.ZoomControl.MinValue > Convert.ToInt32(zoomFactor * 100))
                        zoomFactor = Client.Globals.MainWindow.ZoomControl.MinValue / 100.0F;
                    Client.Globals.MainWindow.Percent = Convert.ToInt32(zoomFactor * 100);
                    Client.Globals.MainWindow.ZoomControl.Value = Convert.ToInt32(zoomFactor * 100);
                }
            }
            finally
            {
                // Runs even if an earlier write throws. Otherwise the counter would stay raised
                // and the Zoom setter would ignore every later value.
                _LockZoomChanged--;
            }
        }
    }
}
