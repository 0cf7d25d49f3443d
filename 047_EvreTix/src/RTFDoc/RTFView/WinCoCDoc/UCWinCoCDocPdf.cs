/*
 * Shows or prints a document given as a file name plus its bytes, choosing a viewer by file
 * extension. The word-processor, spreadsheet and PDF viewers are created lazily and added to this
 * control, and the one in use is brought to front and docked to fill. Once SetSignInfo has
 * supplied non-empty signing text, every supported format is first converted to PDF. A signature
 * image is then stamped on the first page, and signer text pages or a QR page are appended before
 * the result goes to the PDF viewer. Zoom is routed to whichever viewer is on top, and a lock
 * counter keeps global zoom updates from being applied back to the viewers.
 */
using DevExpress.Pdf;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using MELVILIA;
using MELVILIA.DocEngine.OnScreen;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZvitClientInterface.Client;



namespace EvreTix.RTFDoc.RTFView.WinCoCDoc
{
    public partial class UCWinCoCDocPdf : System.Windows.Forms.UserControl, RTFView.EveryDoc.IEveryDocZoom
    {
        /// <summary>
        /// Re-entrancy counter for zoom. While it is above zero, the Zoom setter ignores every
        /// value; setZoomToGlobal raises it and lowers it again in a finally block.
        /// </summary>
        private int _LockZoomChanged = 0;
        /// <summary>
        /// Signer text set by SetSignInfo. Null or empty selects plain viewing in SetData and
        /// Print; any other value selects the convert-to-PDF-and-stamp path.
        /// </summary>
        private string _SignInfo { get; set; }
        /// <summary>
        /// Stamp image drawn on the first PDF page; when null, no stamp is drawn.
        /// </summary>
        private Image _SignImage { get; set; }
        /// <summary>
        /// QR images stacked on an extra final page when the signer display flags ask for them;
        /// null skips that page.
        /// </summary>
        private List<Image> _lstSignQRImage { get; set; }
        /// <summary>
        /// Code of the parent document, which AddSignImagePDF opens to get the stamp position.
        /// </summary>
        private long _parentDocCode = 0;
        /// <summary>
        /// Each viewer stays null until its extension is first met, then is kept and reused for
        /// later documents.
        /// </summary>
        private RTFView.EveryDoc.UcViewerPDF _PDFViewer;
        private RTFView.EveryDoc.UcViewerDoc _DocViewer;
        private UcViewerSheet _SheetViewer;
        /// <summary>
        /// Kind of viewer currently on top; undef means nothing has been shown yet.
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
        /// Updated only at the end of showDocViewer, so the Zoom getter reports the previously
        /// shown viewer until then.
        /// </summary>
        private DocType currentTopEditor = DocType.undef;
        

        /// <summary>
        /// The PDF viewer takes zoom as an integer percent, so a factor of 1.25 becomes 125.
        /// </summary>
        private void SetPDFViewer()
        {
            _PDFViewer = new RTFView.EveryDoc.UcViewerPDF();
            this.Controls.Add(_PDFViewer);
            _PDFViewer.SetZoom((int)(Zoom * 100));
        }

        /// <summary>
        /// Unlike the PDF and sheet viewers, the document viewer takes the float zoom factor
        /// unchanged.
        /// </summary>
        private void SetDocViewer()
        {
            _DocViewer = new RTFView.EveryDoc.UcViewerDoc();
            this.Controls.Add(_DocViewer);
            _DocViewer.SetZoom(Zoom);
        }

        private void SetSheetViewer()
        {
            _SheetViewer = new UcViewerSheet();
            this.Controls.Add(_SheetViewer);
            _SheetViewer.SetZoom((int)(Zoom * 100));
        }

        /// <summary>
        /// Zoom factor where 1.0 means 100%. The getter reads the top viewer and falls back to 1.0
        /// while nothing is shown. The setter converts to percent for the PDF and sheet viewers;
        /// with no top viewer it pushes the value to every viewer created so far.
        /// </summary>
        public float Zoom
        {
            get
            {
                switch (currentTopEditor)
                {
                    case DocType.doc:

                        return _DocViewer.GetZoom();
                    case DocType.pdf:
                        return _PDFViewer.GetZoom();
                    case DocType.excel:
                        return _SheetViewer.GetZoom();
                }
                return 1.0f;
            }
            set
            {
                if (_LockZoomChanged == 0)
                {
                    switch (currentTopEditor)
                    {
                        case DocType.doc:
                            _DocViewer.SetZoom(value);
                            break;
                        case DocType.pdf:
                            _PDFViewer.SetZoom((int)(value * 100));
                            break;
                        case DocType.excel:
                            _SheetViewer.SetZoom((int)(value * 100));
                            break;
                        case DocType.undef:
                            if (_DocViewer != null)
                                _DocViewer.SetZoom(value);

                            if (_PDFViewer != null)
                                _PDFViewer.SetZoom((int)(value * 100));
                            if (_SheetViewer != null)
                                _SheetViewer.SetZoom((int)(value * 100));

                            break;
                    }
                }

            }
        }

        bool isFirstDocument = true;

        /// <summary>
        /// The constructor changes shared state beyond this control. It replaces the static
        /// PrintDialogRunner.Instance and sets the calling thread's UI culture to uk-UA.
        /// </summary>
        public UCWinCoCDocPdf()
        {
            InitializeComponent();

            isFirstDocument = true;

            PrintDialogRunner.Instance = new SystemPrintDialogRunner();
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("uk-UA");
        }

        /// <summary>
        /// Only stores the values. Call it before SetData or Print, because those methods read
        /// _SignInfo to choose the plain or the stamped path.
        /// </summary>
        public void SetSignInfo(string info, Image image, List<Image> lstSignQRImage, long parentDocCode)
        {
            _SignInfo = info;
            _SignImage = image;
            _lstSignQRImage = lstSignQRImage;
            _parentDocCode = parentDocCode;
        }
        /// <summary>
        /// Brings the chosen viewer to front, fills the control with it and reapplies zoom. Zoom
        /// still reads the previously top viewer here, because currentTopEditor changes only
        /// afterwards, so the new viewer inherits the old viewer's zoom. A docType with no case
        /// only updates currentTopEditor.
        /// </summary>
        private void showDocViewer(DocType docType)
        {
            switch (docType)
            {
                case DocType.doc:
                    _DocViewer.BringToFront();
                    _DocViewer.Dock = DockStyle.Fill;
                    _DocViewer.SetZoom(Zoom);
                    break;
                case DocType.pdf:
                    _PDFViewer.BringToFront();
                    _PDFViewer.Dock = DockStyle.Fill;

                    _PDFViewer.SetZoom((int)(Zoom * 100));
                    break;
                case DocType.excel:
                    _SheetViewer.BringToFront();
                    _SheetViewer.Dock = DockStyle.Fill;
                    _SheetViewer.SetZoom((int)(Zoom * 100));
                    break;

            }
            currentTopEditor = docType;
            if (isFirstDocument)
            {
                isFirstDocument = false;
            }

        }
        /// <summary>
        /// Loads the converted PDF and applies the stamp first, then the text pages or the QR page.
        /// It saves into outMS and returns that same stream.
        /// </summary>
        private MemoryStream PutStampAndInformationTextOnPDF(MemoryStream dataMS, MemoryStream outMS)
        {

            using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
            {

                processor.LoadDocument(dataMS);
                // The stamp is independent of the signer flags; it only needs an image.
                if (_SignImage != null)
                {
                    AddSignImagePDF(processor);
                }

                // Text pages are skipped when _SignInfo is exactly that fixed header literal. They
                // are added only when FillSigner is set and ShowSigner is not.
                if (_SignInfo != "Підписи:\r\n")
                {
                    if (ZvitClientInterface.Client.Globals.FillSigner && !ZvitClientInterface.Client.Globals.ShowSigner)
                    {
                        AddSignInformationText(processor);
                    }
                }

                // With both flags set, the QR page is added instead of the text pages; with
                // FillSigner clear, neither is added.
                if (ZvitClientInterface.Client.Globals.FillSigner && ZvitClientInterface.Client.Globals.ShowSigner)
                {
                    AddSignInformationQR(processor);
                }

                processor.SaveDocument(outMS);
            }
            return outMS;
        }
        /// <summary>
        /// Renders _SignInfo as a plain-text document and appends its pages after every existing
        /// page.
        /// </summary>
        private void AddSignInformationText(PdfDocumentProcessor processor)
        {
            using (RichEditDocumentServer richbox = new RichEditDocumentServer())
            {
                PdfExportOptions exportOptions = new PdfExportOptions
                {
                    PdfACompatibility = PdfACompatibility.PdfA2b
                };

                richbox.CreateNewDocument(false);
                // Collapses pairs of bare line feeds, so "a\n\nb" becomes "a\nb". A CRLF pair has
                // no two adjacent LFs and stays as it is.
                richbox.Text = _SignInfo.Replace("\n\n", "\n");

                // The signer text is exported as PDF/A-2b to a temp file, read back into memory and
                // appended, so it follows all existing pages.
                string tempFilePath = System.IO.Path.GetTempFileName();
                using (FileStream fs = new FileStream(tempFilePath, FileMode.Create))
                {
                    richbox.ExportToPdf(fs, exportOptions);
                }
                processor.AppendDocument(new MemoryStream(System.IO.File.ReadAllBytes(tempFilePath)));
                System.IO.File.Delete(tempFilePath);
            }
        }
        /// <summary>
        /// Adds one page with the same MediaBox as the last page and stacks the QR images down its
        /// left side, starting at (5,5).
        /// </summary>
        private void AddSignInformationQR(PdfDocumentProcessor processor)
        {
            if (_lstSignQRImage == null)
                return;
            // PdfGraphics coordinates are handed to the page at 72 units per inch, so drawing
            // units match PDF points.
            float PdfGraphicsDpi = 72;

            IList<PdfPage> pages = processor.Document.Pages;
            PdfPage lastpage = pages[pages.Count - 1];
            PdfRectangle pageRect = lastpage.MediaBox;
            PdfPage newPage = processor.AddNewPage(pageRect);

            using (PdfGraphics newPageGraphics = processor.CreateGraphics())
            {
                SizeF pageSize = PrepareGraphics(newPage, newPageGraphics);
                float withSize = pageSize.Width;
                PointF location = new PointF(5, 5);
                foreach (Image img in _lstSignQRImage)
                {
                    SizeF size = new SizeF(img.Width, img.Height);
                    // Images wider than the page are scaled down, keeping proportions. For a
                    // 595-wide page, a 1190x400 image becomes 595x200 and the next image starts at
                    // Y 205.
                    if (img.Size.Width > withSize)
                    {
                        float _k = (float)withSize / (float)img.Width;
                        size = new SizeF(withSize, img.Height * _k);
                    }

                    RectangleF rect = new RectangleF(location, size);

                    newPageGraphics.DrawImage((DevExpress.Drawing.DXImage)img, rect);
                    // The graphics are added to the new page after each image is drawn.
                    newPageGraphics.AddToPageForeground(newPage, PdfGraphicsDpi, PdfGraphicsDpi);

                    // No bottom check is made, so images past the page height run off the page.
                    location.Y = location.Y + size.Height;

                }
            }
        }
        /// <summary>
        /// Draws _SignInfo in 10-point Times New Roman inside a box from (95,50) to the page
        /// extents given as a point. For a 595x842 page, the box is 500x792.
        /// </summary>
        private void DrawTextInPDF(PdfGraphics graph, PointF pageSize)
        {
            var brush = System.Drawing.Brushes.Black as SolidBrush;

            using (Font font = new Font("Times New Roman", 10, FontStyle.Regular))
            {
                Point textRectLocation = new System.Drawing.Point(95, 50);

                RectangleF recF = new RectangleF(textRectLocation,
                    new SizeF(pageSize.X - textRectLocation.X,
                              pageSize.Y - textRectLocation.Y));

                string signInfoPdf = _SignInfo.Replace("\n\n", "\n");

                graph.DrawString(signInfoPdf, font, brush, recF);
            }
        }
        /// <summary>
        /// Opens the parent document and runs its PDF export only to fill stVal by reference. Only
        /// stVal is read afterwards; it is scaled to this page to place the stamp on the first
        /// page.
        /// </summary>
        private void AddSignImagePDF(PdfDocumentProcessor processor, float DrawingDpi = 72)
        {
            PdfPage firstPage = processor.Document.Pages[0];

            string ErrorText = "";
            Dictionary<string, string> signerInfo = new Dictionary<string, string>();

            PointF stVal = new PointF();
            using (ZvitInterface.ZDocumentImplData ZDocument = ZvitInterface.ObjHelper.GetReps.OpenDocumentWithoutBlocking(_parentDocCode, false))
                ZvitShared.Mechanics.PDFExport.ExportToPdf(ZvitClientInterface.Client.Globals.Ctx, ZDocument, signerInfo, ref ErrorText, false, ref stVal);

            using (PdfGraphics stampGraphics = processor.CreateGraphics())
            {
                SizeF firstPageSize = PrepareGraphics(firstPage, stampGraphics);

                Image img = _SignImage;

                // The stamp may be at most the page width minus 40. A 1000-wide image on a
                // 595-wide page is scaled by 555/1000 to 555 wide.
                float withSize = firstPageSize.Width - 40;

                SizeF size = new SizeF(img.Width, img.Height);
                if (img.Size.Width > withSize)
                {
                    float _k = (float)withSize / (float)img.Width;
                    size = new SizeF(withSize, img.Height * _k);
                }
                // stVal is mapped proportionally onto the real page. With stVal (100,200) on a
                // 600x800 page, X = 600*100/841.89 ≈ 71.3 and Y = 800*200/595.3 ≈ 268.8.
                float ResolutionPointXRatio = stVal.X / 841.89f;
                float ResolutionPointYRatio = stVal.Y / 595.3f;
                float X = firstPageSize.Width * ResolutionPointXRatio;
                float Y = firstPageSize.Height * ResolutionPointYRatio;
                // Keeps the stamp at least 50 units inside the right and bottom edges. On a
                // 595-wide page with a 300-wide stamp at X 400, X becomes 245.
                if (X + size.Width > firstPageSize.Width - 50)
                    X = firstPageSize.Width - size.Width - 50;
                if (Y + size.Height > firstPageSize.Height - 50)
                    Y = firstPageSize.Height - size.Height - 50;
                PointF location = new PointF(X, Y);

                RectangleF rect = new RectangleF(location, size);

                // Keeps the stamp image from being recompressed as JPEG.
                stampGraphics.ConvertImagesToJpeg = false;
                stampGraphics.DrawImage((DevExpress.Drawing.DXImage)img, rect);
                stampGraphics.AddToPageForeground(firstPage, DrawingDpi, DrawingDpi);
            }

        }
        /// <summary>
        /// Sets up the graphics transform for the page's Rotate value so that drawing at (0,0)
        /// lands at the visually upper-left corner. It returns the visible size, with width and
        /// height swapped for 90 and 270. A 595x842 crop box rotated 90 gives 842x595.
        /// </summary>
        private System.Drawing.SizeF PrepareGraphics(PdfPage page, PdfGraphics graphics)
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
        /// Returns false at the first cell holding a value. A sheet that throws while its cells are
        /// read is skipped as if empty, and a workbook with no sheets counts as empty.
        /// </summary>
        internal static bool IsWorkbookEmpty(Workbook excel)
        {
            foreach (var sheet in excel.Worksheets)
            {
                try
                {
                    foreach (var cell in sheet.GetExistingCells())
                        if (!cell.Value.IsEmpty)
                            return false;
                }
                catch
                {
                }
            }
            return true;
        }

        /// <summary>
        /// Clears every existing viewer first, so an unrecognised extension on the plain path
        /// leaves nothing shown. The signed path converts the data to PDF in outputStream and
        /// stamps it before it is shown.
        /// </summary>
        public void SetData(string fileName, byte[] data)
        {
            if (_DocViewer != null)
                _DocViewer.ResetDocument();

            if (_PDFViewer != null)
                _PDFViewer.ResetDocument();

            if (_SheetViewer != null)
                _SheetViewer.ResetDocument();

            string ext = System.IO.Path.GetExtension(fileName).ToLower();
            if (string.IsNullOrEmpty(_SignInfo))
            {
                switch (ext)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        if (_DocViewer == null)
                            SetDocViewer();
                        _DocViewer.SetDocument(data);
                        showDocViewer(DocType.doc);
                        break;

                    case ".xls":
                    case ".xlsx":
                        if (_SheetViewer == null)
                            SetSheetViewer();
                        _SheetViewer.SetDocument(data);
                        showDocViewer(DocType.excel);
                        break;

                    case ".pdf":
                        if (_PDFViewer == null)
                            SetPDFViewer();
                        using (MemoryStream outputStreamPdf = new MemoryStream(data))
                            _PDFViewer.SetDocument(outputStreamPdf);
                        showDocViewer(DocType.pdf);
                        break;

                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        if (_PDFViewer == null)
                            SetPDFViewer();
                        using (MemoryStream outputStream = new MemoryStream())
                        {
                            using (RichEditDocumentServer wordProcessor = new RichEditDocumentServer())
                            {
                                // Each image becomes a single margin-free A4 page, so the PDF
                                // viewer can display it.
                                Section section = wordProcessor.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream strPdf = new MemoryStream(data))
                                {
                                    DevExpress.XtraRichEdit.API.Native.DocumentImage img = wordProcessor.Document.Images.Append(DocumentImageSource.FromStream(strPdf));
                                    // The smaller of the two page-to-image ratios keeps the image
                                    // inside the page without distortion. A page of 2480x3508 and
                                    // an image of 4960x3508 give k = min(0.5, 1.0) = 0.5.
                                    float k = Math.Min(
                                    wordProcessor.Document.Sections[0].Page.Width / (float)(img.OriginalSize.Width),
                                    wordProcessor.Document.Sections[0].Page.Height / (float)(img.OriginalSize.Height));
                                    img.ScaleX = k;
                                    img.ScaleY = k;

                                    wordProcessor.ExportToPdf(outputStream);
                                }
                                _PDFViewer.SetDocument(outputStream);
                                showDocViewer(DocType.pdf);
                            }
                        }

                        break;
                }
            }
            else
            {
                // Keeps images from being recompressed as JPEG in every conversion on this path.
                DevExpress.XtraPrinting.PdfExportOptions options = new DevExpress.XtraPrinting.PdfExportOptions();
                options.ConvertImagesToJpeg = false;
                if (_PDFViewer == null)
                    SetPDFViewer();
                using (MemoryStream outputStream = new MemoryStream())
                {
                    switch (ext)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":

                            RichEditDocumentServer rtf = new RichEditDocumentServer();

                            rtf.LoadDocument(data);
                            PdfExportOptions pdfOptions = new PdfExportOptions();
                            pdfOptions.DocumentOptions.Author = "John Doe";
                            pdfOptions.Compressed = false;
                            pdfOptions.ImageQuality = PdfJpegImageQuality.Highest;

                            // Export uses options rather than pdfOptions.
                            rtf.ExportToPdf(outputStream, options);
                            rtf.Dispose();
                            break;

                        case ".xls":
                        case ".xlsx":
                            Workbook excel = new Workbook();
                            excel.LoadDocument(data);
                            bool bIsEmpty = IsWorkbookEmpty(excel);
                            if (bIsEmpty)
                            {
                                // An empty workbook becomes one blank Letter page, so the stamping
                                // step still finds a first page.
                                using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                                {
                                    processor.CreateEmptyDocument();
                                    processor.RenderNewPage(PdfPaperSize.Letter, processor.CreateGraphics());
                                    processor.SaveDocument(outputStream);
                                }
                                excel.Dispose();
                                break;
                            }
                            excel.ExportToPdf(outputStream, options);
                            excel.Dispose();
                            break;

                        case ".pdf":
                            // A PDF is copied as is, to be stamped like the converted formats.
                            outputStream.Write(data, 0, data.Length);
                            break;

                        case ".jpg":
                        case ".png":
                        case ".jpeg":
                            using (RichEditDocumentServer wordProcessor = new RichEditDocumentServer())
                            {
                                Section section = wordProcessor.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream str = new MemoryStream(data))
                                {
                                    DevExpress.XtraRichEdit.API.Native.DocumentImage img = wordProcessor.Document.Images.Append(DocumentImageSource.FromStream(str));
                                    float k = Math.Min(
                                    wordProcessor.Document.Sections[0].Page.Width / (float)(img.OriginalSize.Width),
                                    wordProcessor.Document.Sections[0].Page.Height / (float)(img.OriginalSize.Height));
                                    img.ScaleX = k;
                                    img.ScaleY = k;

                                    wordProcessor.ExportToPdf(outputStream, options);
                                }
                            }
                            break;
                    }

                    // The stamped copy goes into pdfData; the returned stream is that same object,
                    // and the using block disposes it after the viewer has read it.
                    using (MemoryStream pdfData = new MemoryStream())
                    {
                        using (MemoryStream output = PutStampAndInformationTextOnPDF(outputStream, pdfData))
                            _PDFViewer.SetDocument(
                               output);
                    }
                    showDocViewer(DocType.pdf);
                }
            }
        }

        private int? prDpi;
        /// <summary>
        /// Vertical screen DPI, measured once from a 1x1 bitmap's Graphics and cached in prDpi.
        /// </summary>
        public int _PrDpi
        {
            get
            {
                if (!prDpi.HasValue)
                {
                    Bitmap b = new Bitmap(1, 1);
                    var g1 = Graphics.FromImage(b);
                    prDpi = (int)g1.DpiY;
                    g1.Dispose();
                }
                return prDpi.Value;
            }
        }
        /// <summary>
        /// Follows the same routing and conversion as SetData but prints from the chosen viewer
        /// instead of showing it. It does not reset the other viewers or change which viewer is on
        /// top, although the printing viewer keeps the printed document loaded.
        /// </summary>
        public void Print(string fileName, byte[] data)
        {
            string ext = System.IO.Path.GetExtension(fileName).ToLower();
            if (string.IsNullOrEmpty(_SignInfo))
            {
                switch (ext)
                {
                    case ".doc":
                    case ".txt":
                    case ".rtf":
                    case ".docx":
                        if (_DocViewer == null)
                            SetDocViewer();
                        _DocViewer.SetDocument(data);
                        _DocViewer.Print();
                        break;

                    case ".xls":
                    case ".xlsx":
                        if (_SheetViewer == null)
                            SetSheetViewer();
                        _SheetViewer.SetDocument(data);
                        _SheetViewer.Print();
                        break;

                    case ".pdf":
                        if (_PDFViewer == null)
                            SetPDFViewer();
                        using (MemoryStream outputStream = new MemoryStream(data))
                            _PDFViewer.SetDocument(outputStream);
                        _PDFViewer.Print();
                        break;

                    case ".jpg":
                    case ".png":
                    case ".jpeg":
                        if (_PDFViewer == null)
                            SetPDFViewer();
                        using (MemoryStream outputStream = new MemoryStream())
                        {
                            using (RichEditDocumentServer wordProcessor = new RichEditDocumentServer())
                            {
                                Section section = wordProcessor.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream strPdf = new MemoryStream(data))
                                {
                                    DevExpress.XtraRichEdit.API.Native.DocumentImage img = wordProcessor.Document.Images.Append(DocumentImageSource.FromStream(strPdf));
                                    float k = Math.Min(
                                    wordProcessor.Document.Sections[0].Page.Width / (float)(img.OriginalSize.Width),
                                    wordProcessor.Document.Sections[0].Page.Height / (float)(img.OriginalSize.Height));
                                    img.ScaleX = k;
                                    img.ScaleY = k;

                                    wordProcessor.ExportToPdf(outputStream);
                                }
                                _PDFViewer.SetDocument(outputStream);
                                _PDFViewer.Print();
                            }
                        }

                        break;
                }
            }
            else
            {
                DevExpress.XtraPrinting.PdfExportOptions options = new DevExpress.XtraPrinting.PdfExportOptions();
                options.ConvertImagesToJpeg = false;
                if (_PDFViewer == null)
                    SetPDFViewer();
                using (MemoryStream outputStream = new MemoryStream())
                {
                    switch (ext)
                    {
                        case ".doc":
                        case ".txt":
                        case ".rtf":
                        case ".docx":

                            RichEditDocumentServer rtf = new RichEditDocumentServer();

                            rtf.LoadDocument(data);
                            PdfExportOptions pdfOptions = new PdfExportOptions();
                            pdfOptions.DocumentOptions.Author = "John Doe";
                            pdfOptions.Compressed = false;
                            pdfOptions.ImageQuality = PdfJpegImageQuality.Highest;

                            rtf.ExportToPdf(outputStream, options);
                            rtf.Dispose();
                            break;

                        case ".xls":
                        case ".xlsx":
                            Workbook excel = new Workbook();
                            excel.LoadDocument(data);
                            // An empty workbook is turned into a blank Letter page here as well;
                            // this branch also disposes the page graphics.
                            if (IsWorkbookEmpty(excel))
                            {
                                using (PdfDocumentProcessor processor = new PdfDocumentProcessor())
                                {
                                    processor.CreateEmptyDocument();
                                    using (PdfGraphics graphics = processor.CreateGraphics())
                                        processor.RenderNewPage(PdfPaperSize.Letter, graphics);
                                    processor.SaveDocument(outputStream);
                                }
                            }
                            else
                                excel.ExportToPdf(outputStream, options);
                            excel.Dispose();
                            break;

                        case ".pdf":
                            outputStream.Write(data, 0, data.Length);
                            break;

                        case ".jpg":
                        case ".png":
                        case ".jpeg":
                            using (RichEditDocumentServer wordProcessor = new RichEditDocumentServer())
                            {
                                Section section = wordProcessor.Document.Sections[0];
                                section.Page.PaperKind = DevExpress.Drawing.Printing.DXPaperKind.A4;
                                section.Margins.Top = 0;
                                section.Margins.Left = 0;
                                section.Margins.Bottom = 0;
                                section.Margins.Right = 0;
                                using (MemoryStream str = new MemoryStream(data))
                                {
                                    DevExpress.XtraRichEdit.API.Native.DocumentImage img = wordProcessor.Document.Images.Append(DocumentImageSource.FromStream(str));
                                    float k = Math.Min(
                                    wordProcessor.Document.Sections[0].Page.Width / (float)(img.OriginalSize.Width),
                                    wordProcessor.Document.Sections[0].Page.Height / (float)(img.OriginalSize.Height));
                                    img.ScaleX = k;
                                    img.ScaleY = k;

                                    wordProcessor.ExportToPdf(outputStream, options);
                                }
                            }
                            break;
                    }

                    using (MemoryStream pdfData = new MemoryStream())
                    {
                        using (MemoryStream output = PutStampAndInformationTextOnPDF(outputStream, pdfData))
                            _PDFViewer.SetDocument(
                               output);
                        // Printing runs after the stamped stream has been loaded, inside the block
                        // that disposes pdfData.
                        _PDFViewer.Print();
                    }
                }
            }
        }
        private void UcWinCoCDocPdf_Load(object sender, EventArgs e)
        {

        }

        private void UcWinCoCDocPdf_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void richEditControl1_ZoomChanged(object sender, EventArgs e)
        {
        }

        private void pdfViewer1_ZoomChanged(object sender, PdfZoomChangedEventArgs e)
        {
        }

        private void spreadsheetControl1_ZoomChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clamps the factor to the main window's zoom control range in percent and writes it to
        /// Percent and Value. With a maximum of 400, a factor of 5.0 gives 500, which is clamped to
        /// 4.0. The raised lock makes the Zoom setter ignore any value assigned during this update.
        /// </summary>
        private void setZoomToGlobal(float zoomFactor)
        {
            _LockZoomChanged++;
            try
            {
                // Nothing is clamped or written when the main window has no zoom control.
                if (((IZoom)ZvitClientInterface.Client.Globals.MainWindow).ZoomControl != null)
                {
                    if (((IZoom)ZvitClientInterface.Client.Globals.MainWindow).ZoomControl.MaxValue < Convert.ToInt32(zoomFactor * 100))
                        zoomFactor = (float)((IZoom)ZvitClientInterface.Client.Globals.MainWindow).ZoomControl.MaxValue / 100;
                    else if (((IZoom)ZvitClientInterface.Client.Globals.MainWindow).ZoomControl.MinValue > Convert.ToInt32(zoomFactor * 100))
                        zoomFactor = (float)((IZoom)ZvitClientInterface.Client.Globals.MainWindow).ZoomControl.MinValue / 100;

                    ((IZoom)ZvitClientInterface.Client.Globals.MainWindow).Percent = Convert.ToInt32(zoomFactor * 100);
                    ((IZoom)ZvitClientInterface.Client.Globals.MainWindow).ZoomControl.Value = Convert.ToInt32(zoomFactor * 100);
                }
            }
            finally
            {
                _LockZoomChanged--;
            }
        }
    }
}
