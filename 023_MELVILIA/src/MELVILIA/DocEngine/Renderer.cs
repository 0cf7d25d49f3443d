/*
 * Lays out a template document into a tree of RenderedItem nodes, assigns each node to a page, and
 * then paints the pages either as GDI+ bitmaps or as pages of a SkiaSharp PDF document. Callers go
 * through LoadTemplate, which sets up the data provider, resolution, measuring graphics, template
 * and table row instances, then Render, which performs the layout, then Draw, which paints a page
 * range. Layout state (_RenderingPage, _Pages, _Section, _Column and the cached _PageMargins) is
 * shared by RenderR, RenderTableRows and the page-move helpers while the tree is built. Drawing
 * state (_DrawingPage, _FixedPageImages, _OverlayLines and the current canvas) is shared by DrawR,
 * CheckCreatePageGraphics and ClosePage. Vertical coordinates run continuously across pages, and
 * each Page's StartPosition is subtracted to get a position on the sheet. Reflow, AddRow and
 * RemRow change data and re-lay out the document, reusing rendered nodes where they can.
 */
using MELVILIA.Document;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Класс для рендеринга документа по подготовленному DataProvider-у
    /// </summary>
    public class Renderer : IDisposable
    {
        #region Fields
        /// <summary>
        /// Images with fixed sheet positions that are queued during Render and DrawR and painted in
        /// ClosePage; ClosePage clears the list after each page, so anything queued here appears on
        /// exactly one sheet.
        /// </summary>
        private List<Image> _FixedPageImages = new List<Image>();
        /// <summary>The fonts registered for this document's text and drawn with.</summary>
        private readonly MELVILIA.Report.SkiaSharpFonts _SkiaSharpFonts = new MELVILIA.Report.SkiaSharpFonts();
        /// <summary>
        /// Page currently being filled during layout; its Num indexes _Pages, and MoveToNextPage or
        /// a page break replaces it with a new Page appended to _Pages.
        /// </summary>
        private Page _RenderingPage = new Page();
        /// <summary>
        /// Root of the layout tree; a full Render recreates it, while a reflow keeps it and
        /// revisits its existing children.
        /// </summary>
        private RenderedItem RenderedRoot;
        /// <summary>
        /// Fallback style set in LoadTemplate; GetZFont and GetXFont use it when a style is null or
        /// has no font name or a non-positive size.
        /// </summary>
        private Style DefaultStyle;
        /// <summary>
        /// Measuring graphics created in LoadTemplate over the 1x1 _GfxBitmap; it is handed to the
        /// text formatter and to font lookups and is never drawn on.
        /// </summary>
        private System.Drawing.Graphics _Gfx;
        private Bitmap _GfxBitmap;
        /// <summary>
        /// Reference white for IsWhite, which compares only the RGB channels and ignores alpha.
        /// </summary>
        private System.Drawing.Color _ColorWhite = Color.White;
        /// <summary>Graphics for a current page</summary>
        private System.Drawing.Graphics _PageGraphics;
        /// <summary>
        /// Single formatter shared by all text runs; RenderR clears it before every run of adjacent
        /// text items, so it holds only one run at a time.
        /// </summary>
        private TextFormatter _Formatter;
        /// <summary>
        /// Items with a non-empty Bookmark, collected by RenderR in layout order and searched by
        /// FindBookmark; each Render starts a new list.
        /// </summary>
        private List<RenderedItem> _Bookmarks = new List<RenderedItem>();

        /// <summary>
        /// Массив битмапов, которые клиент может получить для фоновой отрисовки (если он не знает про зум). Нулевой битмап - это битмап для первой страницы из тех, что надо нарисовать (_FromPage).
        /// </summary>
        public System.Drawing.Bitmap[] RenderedBitmaps = new System.Drawing.Bitmap[0];
        /// <summary>
        /// Полезно для отладки или, если клиент повторно отрисовывает битмапы, давать этот флаг true.
        /// </summary>
        public bool DisposeBitmaps = true;

        /// <summary>
        /// Отрисованная текущая страница
        /// </summary>
        private Page _DrawingPage;
        /// <summary>
        /// Memory stream that the SKDocument writes into; CheckCreatePageGraphics creates it and
        /// Draw copies it into _PDFFile and disposes it.
        /// </summary>
        private MemoryStream _PDFStream;
        /// <summary>
        /// Finished PDF bytes exposed by PDFFile; it stays null until a PDF Draw completes.
        /// </summary>
        private byte[] _PDFFile;
        /// <summary>
        /// Провайдер-источник данных
        /// </summary>
        private FormattedValuesProviderBase _DataProvider;
        private MELVILIA.DocEngine.Template _Template;
        /// <summary>
        /// Pages in layout order; page n+1 starts exactly PaperHeight after page n, so a continuous
        /// Y maps to a page by subtracting its StartPosition.
        /// </summary>
        private List<Page> _Pages;

        // chain from root tree node that will be used to continue rendering from "FromPage"
        private List<RenderedItem> _ParentChain;

        // Изменения, приведшие к обновлению отрентгеного дока
        private ChangedItemList _Changes;

        /// <summary>
        /// Row background taken from an overriding data-field style (ParentBackColor);
        /// RenderTableRows clears it before each row and copies it into RenderedRow.BackColor after
        /// the cells are laid out.
        /// </summary>
        private Color? _RowBackColor;
        /// <summary>
        /// Линии, отрисовываемые дополнительно
        /// </summary>
        private List<Line> _OverlayLines;
        /// <summary>
        /// Cached effective margins of the current section; the value is rebuilt lazily by
        /// PageMargins and must be reset to null whenever the section or its rendered headers
        /// change.
        /// </summary>
        private Shifts _PageMargins;
        /// <summary>
        /// Bitmaps keyed by property name, for template barcodes and for the sign QR images
        /// registered as "QR0", "QR1" and so on; rebuilt on every Render.
        /// </summary>
        Dictionary<string, Bitmap> _Barcodes;
        /// <summary>
        /// Current column of a multi-column section, or null when the section has no columns.
        /// </summary>
        Column _Column;

        /// <summary>
        /// Rendered headers and footers of each section, filled by RenderHeadersFooters and drawn
        /// by CheckCreatePageGraphics at the top of each page.
        /// </summary>
        Dictionary<Section, RenderedHeaderFooter> _RenderedHeadersFooters = new Dictionary<Section, RenderedHeaderFooter>();

        private SKDocument _SKDocument;
        /// <summary>
        /// Canvas of the PDF page that is open now; every PDF drawing helper paints into it.
        /// </summary>
        private SKCanvas _CurrentPageCanvas;

        // latest cached zoom requested to draw
        private float _Zoom = 1;
        /// <summary>
        /// Zoom only affects raster pages: it sets the bitmap size and the scale transform in
        /// CheckCreatePageGraphics, so a change takes effect from the next page that is created.
        /// </summary>
        public float Zoom
        {
            get { return _Zoom; }
            set
            {
                _Zoom = value;
            }
        }

        /// <summary>
        /// Row instances of each template table, built by PopulateTables; RenderTable looks the
        /// table up here, so PopulateTables must have run first.
        /// </summary>
        Dictionary<Table, TableInstance> _TableInstances;
        /// <summary>
        /// каждой секции соответствует свои хеддеры и футеры, хранящиеся в RenderedHeadersFooters.
        /// из этой коллекции получаем секцию - владельца хеддера или футера, для которых вызывается Renderer.RenderR()
        /// </summary>
        private Section _PreviousSection;
        /// <summary>
        /// Makes RenderHeadersFooters mark the first section it ever sees as FirstSection; it is
        /// never reset, so later Render calls keep that first choice.
        /// </summary>
        private bool _FirstSectionSet;
        /// <summary>
        /// Reset to 0 before each header or footer is laid out and raised by the heights of
        /// InTextFlow children, so such children can enlarge the header or footer.
        /// </summary>
        private float _MaxAbsPosY;
        /// <summary>
        /// Dots per inch used for layout; set in LoadTemplate and forced to 72 for PDF output.
        /// </summary>
        private int _Resolution;
        /// <summary>
        /// Set by Draw; pages below it are laid out but get no canvas.
        /// </summary>
        private int _FromPage; // Нумерация страниц начинается с нуля
        /// <summary>
        /// Last page index to draw, inclusive; null draws to the end of the document.
        /// </summary>
        private int? _ToPage;
        /// <summary>
        /// Section whose paper size and margins drive the dimension properties; null makes those
        /// properties fall back to the template.
        /// </summary>
        private Section _Section;
        private System.Drawing.StringFormat _StringFormat;
        /// <summary>
        /// Selects the PDF path for measuring and drawing; it must be set before LoadTemplate,
        /// because LoadTemplate fixes the resolution at 72 when it is true.
        /// </summary>
        public bool GoalIsPDF { get; set; }

        /// <summary>
        /// Color counter used only by HightlightCells to give neighbouring cells different outline
        /// colors.
        /// </summary>
        int _TraceColorNum;
        /// <summary>Один пиксель при текущем разрешении</summary>
        private float _OnePx;
        #endregion

        #region Dimensions properties

        /// <summary>
        /// Resolution in dots per inch fixed by LoadTemplate.
        /// </summary>
        public int Resolution { get { return _Resolution; } }

        /// <summary> document printing flag from ReportingPreporation </summary>
        public bool PrintSignsForNonImageFieldsDocs { get; set; }

        /// <summary>ReadOnly - full document printing flag from ReportingPreporation, ForPrint - is this a signing print</summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Print mode: it gates sign images, status stamps, NotPrinting fields and the clamping of
        /// image positions in DrawR.
        /// </summary>
        public bool ForPrint { get; set; }

        /// <summary>
        /// Количество отрисованных страниц документа
        /// </summary>
        public int PageCount { get { return _Pages != null ? _Pages.Count : -1; } }

        /// <summary>
        /// Список страниц документа
        /// </summary>
        public List<Page> Pages { get { return _Pages; } }

        /// <summary>
        /// Высота полезной области страницы. Иногда еще называют не отпечатываемая область.
        /// </summary>
        public float PaperHeightClear { get { return _Section != null ? _Section.PaperSize.PaperHeight - _Section.PaperSize.MarginBottom - _Section.PaperSize.MarginTop : _Template.PaperHeightClear; } }
        /// <summary>
        /// Ширина бумаги (секции)
        /// </summary>
        public float PaperWidth => _Section != null ? _Section.PaperSize.PaperWidth : _Template.PaperWidth;

        /// <summary>
        /// Высота бумаги (секции)
        /// </summary>
        public float PaperHeight => _Section != null ? _Section.PaperSize.PaperHeight : _Template.PaperHeight;

        /// <summary>
        /// Левая абсолютная позиция границы печатного поля
        /// </summary>
        public float PageMarginLeftAbs => _Section != null ? _Section.PaperSize.MarginLeft : _Template.PageMargins[BorderSide.Left];

        /// <summary>
        /// Правая абсолютная позиция границы печатного поля
        /// </summary>
        public float PageMarginRightAbs => _Section != null ? _Section.PaperSize.MarginRight : _Template.PageMargins[BorderSide.Right];

        /// <summary>
        /// Нестандартные (не соответствующие значениям из шаблона) отступы, установленные во время рендеринга страницы
        /// </summary>
        private Shifts PageMargins
        {
            // Without a section the template margins are returned as they are; otherwise the
            // margins are computed once and cached in _PageMargins.
            get
            {
                if (_Section == null)
                    return _Template.PageMargins;

                // The cache is rebuilt only after Render or RenderR sets _PageMargins to null on a
                // section change, so header heights read here must already be final.
                if (_PageMargins == null)
                {
                    _PageMargins = new Shifts();

                    RenderedHeaderFooter h;
                    // TryGetValue leaves h null when the section has no rendered headers yet, and
                    // then the plain paper margins are used.
                    _RenderedHeadersFooters.TryGetValue(_Section, out h);
                    if (h != null && h.Headers.Count > 0)
                    {
                        var header = h.Headers[0];
                        // The top margin grows to clear the first header; for example MarginTop 50
                        // with a header of height 40 at HeaderY 20 gives max(50, 60) = 60.
                        _PageMargins[BorderSide.Top] = Math.Max(_Section.PaperSize.MarginTop, header.Height + ((Header)header.Source).HeaderY);
                    }
                    else
                        _PageMargins[BorderSide.Top] = _Section.PaperSize.MarginTop;

                    // Left and right come from the section's Margin, not from PaperSize, unlike
                    // PageMarginLeftAbs and PageMarginRightAbs.
                    _PageMargins[BorderSide.Left] = _Section.Margin[BorderSide.Left];
                    _PageMargins[BorderSide.Right] = _Section.Margin[BorderSide.Right];

                    if (h != null && h.Footers.Count > 0)
                    {
                        RenderedItem footer = h.Footers[0];
                        // The bottom margin is raised to clear the first footer in the same way as
                        // the top margin clears the header.
                        _PageMargins[BorderSide.Bottom] = Math.Max(_Section.PaperSize.MarginBottom, footer.Height + ((Footer)footer.Source).FooterY);
                    }
                    else
                        _PageMargins[BorderSide.Bottom] = _Section.PaperSize.MarginBottom;
                }
                return _PageMargins;
            }
        }

        /// <summary>
        /// Builds a new PaperSize on every read from the current height, width and effective top
        /// and bottom margins; left and right are not filled in, and new pages store this value.
        /// </summary>
        private PaperSize PageSize
        {
            get
            {
                return new PaperSize
                {
                    PaperHeight = this.PaperHeight,
                    PaperWidth = this.PaperWidth,
                    MarginBottom = this.PageMargins[BorderSide.Bottom],
                    MarginTop = this.PageMargins[BorderSide.Top]
                };
            }
        }

        #endregion

        #region Публичные интерфейсы к рендренгу/отрисовке
        /// <summary>
        /// Full layout: the whole rendered tree is rebuilt from the template.
        /// </summary>
        public void Render()
        {
            Render(false);
        }


        /// <summary>
        /// Предварительный рендеринг документа на виртуальный холст - создается линейная структура узлов, которые функция рендеринга заполняет данными (координаты левого верхнего угла и размеры)
        /// </summary>
        /// <param name="reflow">Перерендерить частично. Необходимо передавать предварительно установленное значение в поле _Changes</param>
        public void Render(bool reflow)
        {
            // The previous page state is reset so that RenderR records the first laid-out item of
            // page 0 afresh.
            _RenderingPage.Num = 0;
            _RenderingPage.FirstRenderedItem = null;
            _StringFormat = System.Drawing.StringFormat.GenericDefault;
            _StringFormat.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
            _Section = null;
            _Column = null;
            _Bookmarks = new List<RenderedItem>();

            //если режим - отрисовка первой страницы - создаем ее графику, иначе после отрисовки
            //верхнего и нижнего колонтитулов возвращаемся к номеру страницы, с которой начинается отрисовка
            bool drawingFromBeginning = GoalIsPDF ? _SKDocument == null : _PageGraphics == null;

            // Raster text is measured on _PageGraphics, so layout needs a canvas; if Draw has not
            // created one, a forced one is made here and disposed at the end of Render.
            if (drawingFromBeginning)
                CheckCreatePageGraphics(_FromPage >= 0 ? _FromPage : 0, false, true);

            // A full render clears the rendered table and rows kept by every table instance, so
            // RenderTableRows creates new nodes instead of indexing stale ones.
            if (!reflow)  //необходимо пересоздать всю древовидную структуру
            {
                foreach (KeyValuePair<Table, TableInstance> et in _TableInstances)
                {
                    et.Value.RenderedTable = null;
                    foreach (RowInstance row in et.Value.RowInstances)
                        row.RenderedRows.Clear();
                }

                // A new root replaces the old tree; a reflow keeps the old root and its children.
                RenderedRoot = new RenderedItem(this._Template.Root);
                RenderedRoot.ChildItems = new List<RenderedItem>();
            }

            // The first child of the template root is taken as the first section; the cast assumes
            // that child is a Section.
            _Section = (Section)_Template.Root.ChildItems[0];
            RenderedRoot.Section = _Section;
            _RenderingPage = new Page();
            _RenderingPage.PageSize = _Section.PaperSize;
            // Pagination always starts over from a single page, in reflow mode too, because layout
            // recomputes every page assignment.
            _Pages = new List<Page>() { _RenderingPage };

            // Headers and footers are laid out before the margins are read, because PageMargins
            // derives the top and bottom margins from their heights.
            RenderHeadersFooters(_Section, reflow);

            _PageMargins = null;
            // The root starts at the effective top margin of the first page.
            RenderedRoot.AbsPosY = PageMargins[BorderSide.Top];
            RenderedRoot.PosY = RenderedRoot.AbsPosY;


            // Barcode bitmaps are regenerated from the current data on each render.
            _Barcodes = new Dictionary<string, Bitmap>();

            RenderBarcodes();
            // With a null SignQRImageList the comparison with Count is false, so the loop does not
            // run; otherwise each sign image becomes a block Image bound to the name "QR{i}".
            for (int i = 0; i < _DataProvider.SignQRImageList?.Count; i++)
            {
                string qrName = $"QR{i}";
                _Barcodes.Add(qrName, _DataProvider.SignQRImageList[i] as Bitmap);
                // The image's PropSource names the bitmap key, so RenderR takes this item down its
                // barcode branch and sizes it from the bitmap.
                ContentItem q = new Image()
                {
                    Width = _Section.PaperSize.PaperWidth,
                    Height = _DataProvider.SignQRImageList[i].Height,
                    PropSource = new SimpleVisualDocument.PropertyInfo(new MELVILIA.Document.MetaInfo.PropertyXInfo(qrName), 0, false),
                    Positioning = PositionType.Block
                };

                // A later Render finds the item appended by an earlier one under the same name and
                // replaces it, so repeated renders do not pile up copies.
                bool qrcodeUsedInTemplate = false;
                for (int iii = 0; iii < _Template.Root.ChildItems.Count; iii++)
                {
                    ContentItem ci = _Template.Root.ChildItems[iii];
                    Image tmml = ci as Image;
                    if (tmml != null && tmml.PropSource.PXInfo.Name == qrName)
                    {
                        qrcodeUsedInTemplate = true;
                        _Template.Root.ChildItems[iii] = q;
                        break;
                    }
                }
                if (!qrcodeUsedInTemplate)
                    _Template.Root.ChildItems.Add(q);
            }

            // Only the top-level template children are checked, by looking for "IMAGEFIELD" in
            // their string form.
            bool ifDocHaveImagefield = false;
            for (int i = 0; i < _Template.Root.ChildItems.Count; i++)
            {
                if (_Template.Root.ChildItems[i].ToString().IndexOf("IMAGEFIELD") >= 0)
                {
                    ifDocHaveImagefield = true;
                    break;
                }
            }

            // The combined signature strip is built for raster output or when
            // PrintSignsForNonImageFieldsDocs is set, and only if the template has no image field
            // to show signatures in.
            if (!GoalIsPDF || PrintSignsForNonImageFieldsDocs)
            {
                if (!ifDocHaveImagefield)
                {
                    if (_DataProvider.PrintSignImages)
                    {
                        // maxH becomes the tallest signature and maxW the sum of all widths,
                        // because the signatures are placed side by side in one strip.
                        int maxH = 0;
                        int maxW = 0;
                        List<System.Drawing.Image> Images = new List<System.Drawing.Image>();
                        //нужно вывести в конец документа подписи, если у документа нет поля для печати изображений
                        for (int i = 1; i < 12; i++)
                        {
                            // The fields IMAGEFIELD1 through IMAGEFIELD11 are tried; a missing
                            // field or a null bitmap is skipped.
                            string imageFieldName = string.Format("IMAGEFIELD{0}", i);

                            if (ForPrint && !_DataProvider.PrintSignImages) continue;
                            System.Drawing.Bitmap bzDataBitmap;
                            if (!_DataProvider.TryGetImage(imageFieldName, out bzDataBitmap) || bzDataBitmap == null)
                                continue;

                            Image jp = new Image()
                            {
                                Img = bzDataBitmap,
                                Width = bzDataBitmap.Width,
                                Height = bzDataBitmap.Height
                            };

                            if (jp.Height > maxH)
                                maxH = (int)jp.Height;
                            maxW += (int)jp.Width;

                            Images.Add((System.Drawing.Image)jp.Img);
                        }

                        if (Images.Count > 0)
                        {
                            // The strip is 10% larger than the raw sizes in both directions; two
                            // 100x50 signatures give maxW 200 and maxH 50, and so a 220x55 canvas.
                            System.Drawing.Bitmap combinedBitmap = new System.Drawing.Bitmap((int)(maxW * 1.1f), (int)(maxH * 1.1f), System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                            using (System.Drawing.Graphics combinedImageGraphics = System.Drawing.Graphics.FromImage(combinedBitmap))
                            {
                                int currentWidth = 0;
                                foreach (System.Drawing.Image image in Images)
                                {
                                    // Each signature is first scaled by 1.1 into its own bitmap,
                                    // so the scaled widths add up exactly to the strip width.
                                    System.Drawing.Bitmap img = new System.Drawing.Bitmap((int)(image.Width * 1.1f), (int)(image.Height * 1.1f), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                    using (System.Drawing.Graphics imgGraphics = System.Drawing.Graphics.FromImage(img))
                                        imgGraphics.DrawImage(image, 0, 0, image.Width * 1.1f, image.Height * 1.1f);
                                    for (int i = 0; i < img.Width; i++)
                                        for (int j = 0; j < img.Height; j++)
                                        {
                                            System.Drawing.Color clrPix = img.GetPixel(i, j);
                                            // Pixels whose RGB distance from white is under 30 get
                                            // alpha 0 while keeping their color; (240,240,240) is
                                            // at about 25.98 and turns transparent, (230,230,230)
                                            // is at about 51.96 and stays.
                                            if ((int)System.Math.Sqrt(System.Math.Pow((clrPix.R - System.Drawing.Color.White.R), 2) + Math.Pow((clrPix.G - System.Drawing.Color.White.G), 2) + Math.Pow((clrPix.B - System.Drawing.Color.White.B), 2)) < 30)
                                            {
                                                //Делаем прозрачными пиксели, близкие к белому
                                                img.SetPixel(i, j, System.Drawing.Color.FromArgb(0, clrPix.R, clrPix.G, clrPix.B));
                                            }
                                        }

                                    // Signatures are bottom-aligned in the strip and placed left
                                    // to right.
                                    combinedImageGraphics.DrawImage(img, currentWidth, combinedBitmap.Height - img.Height, img.Width, img.Height);
                                    currentWidth += img.Width;
                                    img.Dispose();
                                }
                            }

                            //смещение по Y на подпись - заглушка, чтоб не было слипания изображения с текстом
                            float paperWidth = _RenderingPage.PageSize.PaperWidth - 40;
                            // Pixel size is converted to layout units by _Resolution over the
                            // bitmap DPI; for example 220 px at 96 DPI with resolution 72 gives
                            // 165.
                            System.Drawing.SizeF sizeOfCombPic = new System.Drawing.SizeF((float)combinedBitmap.Width * _Resolution / combinedBitmap.HorizontalResolution, (float)combinedBitmap.Height * _Resolution / combinedBitmap.VerticalResolution);
                            // A strip wider than the paper width minus 40 is shrunk to that width
                            // with its aspect ratio kept.
                            if (sizeOfCombPic.Width > paperWidth)
                            {
                                float ddd = paperWidth / sizeOfCombPic.Width;
                                sizeOfCombPic = new System.Drawing.SizeF(paperWidth, (float)(sizeOfCombPic.Height * ddd));
                            }

                            // The strip is centred horizontally and its bottom is placed 95 units
                            // above the bottom margin of the first page's paper size.
                            System.Drawing.PointF locCombPic = new System.Drawing.PointF(_RenderingPage.PageSize.PaperWidth / 2 - sizeOfCombPic.Width / 2, _RenderingPage.PageSize.PaperHeight - sizeOfCombPic.Height - _RenderingPage.PageSize.MarginBottom - 95);

                            // The strip goes into the fixed images, so ClosePage paints it on the
                            // next sheet to be closed.
                            _FixedPageImages.Add(new Image()
                            {
                                Img = combinedBitmap,
                                PosX = locCombPic.X,
                                PosY = locCombPic.Y,
                                Height = sizeOfCombPic.Height,
                                Width = sizeOfCombPic.Width
                            });
                        }
                        // The flag is cleared so that later Render calls do not build and queue
                        // another strip.
                        PrintSignsForNonImageFieldsDocs = false;
                    }
                }
            }

            // Main layout pass: the whole document is laid out from the root at the top margin
            // with the template paper width.
            RenderR(reflow, RenderedRoot, _Template.PaperWidth, _DataProvider, 0, RenderedRoot.PosY, false);

            // Sign QR images are repositioned only after layout, once the last page of the real
            // content is known.
            TuneQRPosition();

            // Border lines collected during layout are discarded; DrawR queues them again while
            // drawing.
            _OverlayLines = new List<Line>();
            // Only a canvas created by this call is released; for PDF the stream is dropped too,
            // so Draw begins a new document.
            if (drawingFromBeginning)
            {
                if (GoalIsPDF)
                {
                    MELVILIA.Report.ReportDraw.DisposePdfDoc(ref _SKDocument, ref _CurrentPageCanvas);
                    if (_PDFStream != null)
                    {
                        _PDFStream.Dispose();
                        _PDFStream = null;
                    }
                }
                else
                {
                    if (_PageGraphics != null)
                    {
                        _PageGraphics.Dispose();
                        _PageGraphics = null;
                    }
                }
            }

        }

        /// <summary>
        /// Выдает наибольший номер страницы документа, где расположен данный qr-код (pdf417)
        /// </summary>
        private void GetLastRenderedPageNum(RenderedItem ri, ref int lastRenderedPageNum)
        {
            // Depth-first walk that raises lastRenderedPageNum to the largest Page of any
            // descendant; ri's own Page is not counted, and a node without children leaves the
            // value unchanged.
            if (ri.ChildItems?.Count > 0)
            {
                foreach (RenderedItem item in ri.ChildItems)
                {
                    lastRenderedPageNum = Math.Max(lastRenderedPageNum, item.Page);
                    GetLastRenderedPageNum(item, ref lastRenderedPageNum);
                }
            }
        }

        /// <summary>
        /// Уточнение положения pdf417-кодов
        /// </summary>
        private void TuneQRPosition()
        {
            // Sign QR images sit at the end of the root's children; the last child that is not one
            // of them gives, through its descendants, the last page of the real content.
            int pageNum = 0;
            int i;
            // The backward scan stops at the last ordinary child; if every child is a sign QR, i
            // ends at -1 and pageNum stays 0.
            for (i = RenderedRoot.ChildItems.Count - 1; i >= 0; i--)
            {
                if (RenderedRoot.ChildItems[i].BackgroundBitmap == null || _DataProvider.SignQRImageList?.Contains(RenderedRoot.ChildItems[i].BackgroundBitmap) != true)
                {
                    GetLastRenderedPageNum(RenderedRoot.ChildItems[i], ref pageNum);
                    break;
                }
            }


            // QR images that fall on a later page are stacked downward from that last page's top
            // margin.
            float startAbsPosY = _Pages[_Pages.Count - 1].StartPosition + PageSize.MarginTop;
            List<int> itemsToBeMoved = new List<int>();
            // The walk starts right after the last ordinary child, so it visits exactly the
            // trailing sign QR items.
            for (i++; i < RenderedRoot.ChildItems.Count; i++)
            {
                if (RenderedRoot.ChildItems[i].BackgroundBitmap != null && _DataProvider.SignQRImageList?.Contains(RenderedRoot.ChildItems[i].BackgroundBitmap) == true)
                {
                    // On the content's last page each QR is pinned to the sheet bottom above the
                    // bottom margin, and the QR images placed before it are pushed up by its
                    // height; two 100-high images end at bottom-200 and bottom-100.
                    if (RenderedRoot.ChildItems[i].Page == pageNum)
                    {
                        RenderedRoot.ChildItems[i].AbsPosY = _Pages[pageNum].StartPosition + PageSize.PaperHeight -
                            RenderedRoot.ChildItems[i].Section.PaperSize.MarginBottom - RenderedRoot.ChildItems[i].Height;
                        foreach (int j in itemsToBeMoved)
                        {
                            RenderedRoot.ChildItems[j].AbsPosY -= RenderedRoot.ChildItems[i].Height;
                        }
                        itemsToBeMoved.Add(i);
                    }
                    else
                    {
                        // A QR on another page is placed at the running position, and the position
                        // then moves down by its height.
                        RenderedRoot.ChildItems[i].AbsPosY = startAbsPosY;
                        startAbsPosY += RenderedRoot.ChildItems[i].Height;
                    }
                }
                // Every trailing item is aligned to its section's left paper margin.
                RenderedRoot.ChildItems[i].AbsPosX = RenderedRoot.ChildItems[i].Section.PaperSize.MarginLeft;
            }
        }

        /// <summary>
        /// Encodes each template barcode from the provider's raw value and stores the bitmap under
        /// the property name; an empty value or an exception leaves the name unregistered, and
        /// RenderR then collapses that image to zero size.
        /// </summary>
        private void RenderBarcodes()
        {
            foreach (Image barcodeImage in _Template.BarcodeImages)
            {
                string value;
                _DataProvider.TryGetValueRaw((barcodeImage.PropSource.PXInfo).Name, out value);
                if (string.IsNullOrEmpty(value))
                    continue;

                BarcodeStandard.Barcode barcode = new BarcodeStandard.Barcode();
                Bitmap img = null;

                // The same factor turns the template's barcode width and height into encoder
                // pixels and turns the resulting pixel size back into the image's width and
                // height.
                float scale = 23.622047f;

                SimpleVisualDocument.PropertyInfo pi = barcodeImage.PropSource;

                try
                {

                    // EAN13 and CODE128 use BarcodeStandard and are converted from SkiaSharp to a
                    // bitmap; QR-CODE uses QRCoder.
                    if (pi.BarcodeType == "EAN13")
                    {
                        img = MELVILIA.Report.SkiaSharpUtils.ToBitmap(barcode.Encode(BarcodeStandard.Type.Ean13, value, SKColors.Black, SKColors.White, (int)(pi.BarcodeWidth * scale), (int)(pi.BarcodeHeight * scale)));
                    }
                    else if (pi.BarcodeType == "CODE128")
                    {
                        img = MELVILIA.Report.SkiaSharpUtils.ToBitmap(barcode.Encode(BarcodeStandard.Type.Code128, value, SKColors.Black, SKColors.White, (int)(pi.BarcodeWidth * scale), (int)(pi.BarcodeHeight * scale)));
                    }
                    else if (pi.BarcodeType == "QR-CODE")
                    {
                        // QR codes are generated at error-correction level M, with 20 pixels per
                        // module passed to GetGraphic.
                        QRCoder.QRCodeGenerator.ECCLevel eCC_Level = QRCoder.QRCodeGenerator.ECCLevel.M;
                        using (QRCoder.QRCodeGenerator qrGen = new QRCoder.QRCodeGenerator())
                        {
                            using (QRCoder.QRCodeData qrCodeData = qrGen.CreateQrCode(value, eCC_Level))
                            {
                                using (QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData))
                                {
                                    img = qrCode.GetGraphic(20);
                                }
                            }
                        }
                    }

                    if (img != null)
                    {
                        // The bitmap's DPI is fixed at 600, so RenderR's factor _Resolution /
                        // HorizontalResolution shrinks it; at resolution 72 that factor is 0.12.
                        img.SetResolution(600, 600);
                        barcodeImage.Width = (float)(img.Width) * scale;
                        barcodeImage.Height = (float)(img.Height) * scale;
                    }

                    // A second barcode with the same property name makes Add throw inside the try,
                    // so it is skipped and the first bitmap is kept.
                    _Barcodes.Add((pi.PXInfo).Name, img);
                }
                catch { }
            }
        }

        /// <summary>
        /// Lays out a section's headers and footers at the full printable width, placing headers at
        /// HeaderY from the top and footers FooterY above the bottom; a section without its own
        /// headers or footers inherits the previous section's, and reflow reuses the stored
        /// rendered items.
        /// </summary>
        private void RenderHeadersFooters(Section sect, bool reflow)
        {
            // A detached root is the parent of the header and footer nodes, so they stay out of
            // RenderedRoot and are drawn per page by CheckCreatePageGraphics.
            RenderedItem root = new RenderedItem(this._Template.Root);

            // рендерим верхний и нижний колонтитулы (одна и и таже дробь, расположенная в хеддере и в футере)

            RenderedHeaderFooter renderedHeaderFooter;

            //true если нет колонтитулов вообще
            bool noHeader = false;
            // Set only when inherited rendered items were copied into this section, so those
            // copies are not laid out a second time below.
            bool noFooter = false;

            //особые случаи: секция без колонтитулов либо секция со своими колонтитулами
            if (reflow)
                renderedHeaderFooter = this._RenderedHeadersFooters[sect];
            else //процессим новые колонтитулы
            {
                renderedHeaderFooter = new RenderedHeaderFooter();
                // The new entry is stored before the lookups below, so the section can already be
                // found in _RenderedHeadersFooters.
                this._RenderedHeadersFooters[sect] = renderedHeaderFooter;

                //берем первую секцию
                if (!this._FirstSectionSet)
                {
                    // The first section seen in the lifetime of this renderer is marked
                    // FirstSection, because _FirstSectionSet is never reset.
                    sect.FirstSection = true;
                    this._FirstSectionSet = true;
                }

                //первый случай: секция первая - используем её колонтитулы
                if (sect.FirstSection)
                    this._PreviousSection = sect;
                else
                {
                    //второй случай: у секции нет колонтитулов - берем из предыдущих
                    if (sect.Headers.Count == 0 || sect.Footers.Count == 0)
                    {
                        //копируем предыдущие колонтитулы в текущую секцию
                        RenderedHeaderFooter prevSectionRenderedHeadersFooters = this._RenderedHeadersFooters[this._PreviousSection];
                        // Inheriting copies both the template headers into sect.Headers, which
                        // changes the template, and the previous section's rendered header items.
                        if (sect.Headers.Count == 0)
                        {
                            for (int i = 0; i < this._PreviousSection.Headers.Count; i++)
                                sect.Headers.Add(this._PreviousSection.Headers[i]);

                            for (int i = 0; i < prevSectionRenderedHeadersFooters.Headers.Count; i++)
                            {
                                this._RenderedHeadersFooters[sect].Headers.Add(prevSectionRenderedHeadersFooters.Headers[i]);
                                noHeader = true;
                            }
                        }

                        if (sect.Footers.Count == 0)
                        {
                            for (int i = 0; i < this._PreviousSection.Footers.Count; i++)
                                sect.Footers.Add(this._PreviousSection.Footers[i]);

                            for (int i = 0; i < prevSectionRenderedHeadersFooters.Footers.Count; i++)
                            {
                                this._RenderedHeadersFooters[sect].Footers.Add(prevSectionRenderedHeadersFooters.Footers[i]);
                                noFooter = true;
                            }
                        }
                    }
                    //текущая секция становится предыдущей для следующих
                    this._PreviousSection = sect;
                }
            }

            if (!noHeader)
            {
                // On reflow the count comes from the stored rendered headers, otherwise from the
                // template headers.
                for (int i = 0; i < (reflow ? renderedHeaderFooter.Headers.Count : sect.Headers.Count); i++)
                {
                    Header header;
                    RenderedItem rh;
                    if (reflow)
                    {
                        rh = renderedHeaderFooter.Headers[i];
                        header = (Header)rh.Source;
                    }
                    else
                    {
                        header = sect.Headers[i];

                        // New header nodes hang under the detached root and are recorded for this
                        // section.
                        rh = new RenderedItem(header);
                        rh.Parent = root;
                        rh.ChildItems = new List<RenderedItem>();
                        if (root.ChildItems == null) root.ChildItems = new List<RenderedItem>();
                        root.ChildItems.Add(rh);
                        renderedHeaderFooter.Headers.Add(rh);
                    }
                    // Cleared so that only this header's InTextFlow children can raise its height.
                    _MaxAbsPosY = 0;
                    // The width lies between the paper's left and right margins and originY is 0,
                    // so the header's coordinates are relative to the header.
                    RenderR(
                        reflow,
                        rh,
                        PaperWidth - PageMarginLeftAbs - PageMarginRightAbs,
                        _DataProvider,
                        PageMarginLeftAbs,
                        0,
                        false);
                    // An InTextFlow child taller than the computed height makes the header tall
                    // enough to hold it.
                    if (_MaxAbsPosY > rh.Height) { rh.Height = _MaxAbsPosY; }

                    rh.PosX = PageMarginLeftAbs;
                    // Headers are positioned HeaderY from the sheet top.
                    rh.PosY = header.HeaderY;
                }
            }

            // Footers follow the same steps as headers, except for how they are positioned.
            if (!noFooter)
            {
                for (int i = 0; i < (reflow ? renderedHeaderFooter.Footers.Count : sect.Footers.Count); i++)
                {
                    Footer footer;
                    RenderedItem rf;
                    if (reflow)
                    {
                        rf = renderedHeaderFooter.Footers[i];
                        footer = (Footer)rf.Source;
                    }
                    else
                    {
                        footer = sect.Footers[i];
                        rf = new RenderedItem(footer);
                        rf.Parent = root;
                        rf.ChildItems = new List<RenderedItem>();
                        if (root.ChildItems == null) root.ChildItems = new List<RenderedItem>();
                        root.ChildItems.Add(rf);
                        renderedHeaderFooter.Footers.Add(rf);
                    }
                    _MaxAbsPosY = 0;
                    // Footers are laid out with the same width and origin as headers.
                    RenderR(
                        reflow,
                        rf,
                        PaperWidth - PageMarginLeftAbs - PageMarginRightAbs,
                        _DataProvider,
                        PageMarginLeftAbs,
                        0,
                        false);
                    if (_MaxAbsPosY > rf.Height) { rf.Height = _MaxAbsPosY; }

                    rf.PosX = PageMarginLeftAbs;
                    // The footer's bottom edge sits FooterY above the sheet bottom; PaperHeight
                    // 1000, FooterY 30 and height 50 give PosY 920.
                    rf.PosY = PaperHeight - footer.FooterY - rf.Height;
                }
            }
        }

        /// <summary>
        /// Returns a cached GDI+ font for a style, falling back to DefaultStyle for a null style, a
        /// missing name or a non-positive size; ignoreUnderlined drops the underline so DrawR can
        /// draw it as a separate line.
        /// </summary>
        private GraphicsCache.ZFont GetZFont(Style st, bool ignoreUnderlined = false)
        {
            if (st == null)
                st = DefaultStyle;

            return GraphicsCache.GetFont(
                _Gfx, _Resolution,
                st.FontName ?? DefaultStyle.FontName,
                st.FontSize > 0 ? st.FontSize : DefaultStyle.FontSize,
                st.Bold, st.Italic,
                !ignoreUnderlined && st.Underlined, st.Strikeout);
        }

        /// <summary>
        /// Format PDF string
        /// </summary>
        /// <param name="forMeasure">шрифт нужен для измерения текста</param>
        private SKPaint GetXFont(Style st, bool ignoreUnderlined, bool forMeasure)
        {
            // PDF counterpart of GetZFont with the same fallbacks; forMeasure is passed on to
            // GetPdfFont, which returns the SKPaint used for measuring or drawing.
            if (st == null)
                st = DefaultStyle;

            return MELVILIA.Report.ReportDraw.GetPdfFont(_SkiaSharpFonts,
                st.FontName ?? DefaultStyle.FontName,
                st.FontSize > 0 ? st.FontSize : DefaultStyle.FontSize,
                st.Bold, st.Italic,
                !ignoreUnderlined && st.Underlined, st.Strikeout,
                forMeasure);
        }

        #endregion

        #region Внутренние механизмы рендеринга/переноса на другую страницу
        /// <summary>
        /// Converts the continuous Y into a position on the current page and checks whether the
        /// item's bottom plus the bottom margin passes the paper height; with PaperHeight 1000,
        /// page start 1000, absPosY 1850, height 120 and margin 50 the sum is 1020, so the item
        /// moves.
        /// </summary>
        private bool NeedMoveToNextPage(RenderedItem rendered, float absPosY)
        {
            // A page number beyond the recorded pages never triggers a move.
            if (_Pages.Count <= _RenderingPage.Num)
                return false;
            var startPosition = _Pages[_RenderingPage.Num].StartPosition;
            // RowSpanHeight is included so a row that starts a row span moves when the whole span
            // would not fit.
            var layoutHeight = Math.Max(rendered.Height, rendered.RowSpanHeight);
            var bottomMargin = PageMargins[BorderSide.Bottom];
            bool moveToNextPage = absPosY + layoutHeight - startPosition + bottomMargin > PaperHeight;
            return moveToNextPage;
        }

        /// <summary>
        /// True when the instance could not fit even on an empty page, which lets such an instance
        /// run across pages instead of being moved again and again.
        /// </summary>
        private bool RowHigherThenPage(RowInstance row)
        {
            return PageMargins[BorderSide.Top] + row.Height + PageMargins[BorderSide.Bottom] > PaperHeight;
        }

        /// <summary>
        /// Moves an item to the next column when the section has one, or else to the top of a new
        /// page, and updates posY and the item's page.
        /// </summary>
        private void MoveToNextPage(RenderedItem rendered, float absPosY, ref float posY)
        {
            // Start of the page the item currently lies on, used to compute the distance to the
            // next page.
            float parentStartPosition = _Pages[this._RenderingPage.Num].StartPosition;
            // if the page has columns
            if (this._Column != null && this._Column.Next != null)
            {
                // set column of the current item
                this._Column = this._Column.Next;
                // In the next column the item goes back to the top: to its parent's top margin and
                // padding if the parent began on this page, or else up by its distance from the
                // page's content top.
                if (rendered.Parent.Page == this._RenderingPage.Num)
                    rendered.PosY = rendered.Parent.Source.Margin[BorderSide.Top] + rendered.Parent.Source.Padding[BorderSide.Top];
                else
                    rendered.PosY -= absPosY - this._RenderingPage.StartPosition - PageMargins[BorderSide.Top];
                posY = rendered.PosY;
            }
            else
            {
                // shift on page
                float shift = parentStartPosition + PaperHeight + PageMargins[BorderSide.Top] - absPosY;
                posY += shift;
                rendered.PosY = posY;
                rendered.AbsPosY = shift;
                // The new page begins PaperHeight after the current one and records the moved item
                // as its first item, which Draw uses to start a partial draw.
                this._RenderingPage = new Page()
                {
                    StartPosition = PaperHeight + _Pages[this._RenderingPage.Num].StartPosition,
                    PageSize = PageSize,
                    FirstRenderedItem = rendered,
                    Num = this._RenderingPage.Num + 1,
                };
                _Pages.Add(this._RenderingPage);
                // After a page break in a multi-column section, layout starts again in the first
                // column.
                if (this._Column != null)
                    this._Column = _Section.Columns[0];
            }
            // A column move keeps the page number; a page move takes the new one.
            rendered.Page = this._RenderingPage.Num;
        }

        /// <summary>
        /// Moves the item when it does not fit; otherwise it only records the current page on the
        /// item. Returns whether a move happened.
        /// </summary>
        private bool CheckMoveToNextPage(RenderedItem rendered, float absPosY, ref float posY)
        {
            if (NeedMoveToNextPage(rendered, absPosY))
            {
                MoveToNextPage(rendered, absPosY, ref posY);
                return true;
            }
            else
                rendered.Page = this._RenderingPage.Num;
            return false;
        }
        #endregion

        /// <summary>
        /// Recursive layout of one node: sets its page and absolute origin, handles tables, images
        /// and sections by type, then flows its children in rows and computes its width and height.
        /// posY is relative to r, while originX and originY are absolute and passed on to children.
        /// </summary>
        public void RenderR(
            bool reflow,
            RenderedItem r,
            float maxWidth,
            FormattedValuesProviderBase context,
            float originX,
            float originY,
            bool nested)
        {
            var source = r.Source;
            // Height starts at 0 and is built up from the children below; AbsPosX and AbsPosY take
            // the absolute origin.
            r.Page = this._RenderingPage.Num;
            r.Height = 0;
            r.AbsPosX = originX;
            r.AbsPosY = originY;
            // Bookmarks are recorded in layout order on both full and partial renders.
            if (!string.IsNullOrEmpty(source.Bookmark))
                _Bookmarks.Add(r);

            // The first item laid out on a page becomes the page's FirstRenderedItem, which Draw
            // uses to start from that page.
            if (_RenderingPage.FirstRenderedItem == null)
                _RenderingPage.FirstRenderedItem = r;

            // Children start below the node's own top margin and padding.
            var posY = source.Margin[BorderSide.Top] + source.Padding[BorderSide.Top];
            var width = 0f;
            var rowHeight = 0f;
            var multiColumnMode = false;

            // если maxWidth не равна g, то мы находимся в режиме мультиколонки -
            // - граничные условия заполнения блока ограничены не только шириной страницы но и положением колонки
            var g = maxWidth;

            switch (source.Type)
            {
                case ContentItemType.Table:
                    // A table's width is forced to the available width after its rows are laid
                    // out.
                    RenderTable(reflow, (Table)source, r, context, originX, originY);
                    r.Width = maxWidth;
                    return;
                case ContentItemType.Image:
                    {
                        var image = (Image)source;
                        // An image with PropSource is a barcode or a sign QR whose bitmap comes
                        // from _Barcodes, not from the template.
                        if (image.PropSource != null)   //штрих-код
                        {
                            // security code re-check
                            if (!_Barcodes.ContainsKey(image.PropSource.PXInfo.Name))
                            {
                                // An image whose barcode was not registered (empty value or failed
                                // encoding) gets zero size and no bitmap, so it takes no space and
                                // is not drawn.
                                r.Width = 0;
                                r.Height = 0;
                                r.BackgroundBitmap = null;
                                return;
                            }
                            Bitmap barcodeBitmap = _Barcodes[image.PropSource.PXInfo.Name];
                            r.BackgroundBitmap = barcodeBitmap;
                            // The bitmap's size is scaled by the layout resolution over its DPI; a
                            // 1000 px barcode at 600 DPI becomes 120 wide at resolution 72.
                            float scale = (float)_Resolution / barcodeBitmap.HorizontalResolution;
                            r.Width = scale * barcodeBitmap.Width;
                            r.Height = scale * barcodeBitmap.Height;
                            // Sign QR images are checked for page overflow here, because
                            // TuneQRPosition later positions them by their page number.
                            if (_DataProvider?.SignQRImageList?.Contains(r.BackgroundBitmap) == true)
                            {
                                CheckMoveToNextPage(r, originY + posY, ref posY);
                                return;
                            }
                        }
                        else
                        {
                            r.Width = source.Width;
                            r.Height = source.Height;
                            // For PDF output a separate non-transparent bitmap index is used when
                            // the template gives one (index 0 or more).
                            if (GoalIsPDF && image.NonTrasparentBitmapIndex >= 0)
                            {
                                r.BackgroundBitmap = _Template.GetBitmap(image.NonTrasparentBitmapIndex);
                                return;
                            }
                            r.BackgroundBitmap = _Template.GetBitmap(image.BitmapIndex);
                        }
                        return;
                    }
                case ContentItemType.Section:
                    // Entering another section lays out its headers and footers and clears the
                    // margin cache so that PageMargins reflects them.
                    Section sect = source as Section;
                    if (sect != _Section)
                    {
                        _Section = sect;
                        RenderHeadersFooters(_Section, reflow);
                        _PageMargins = null;
                    }
                    // With columns, the first column's width limits both the node and its
                    // children.
                    if (sect.Columns != null && sect.Columns.Count > 0)
                    {
                        _Column = sect.Columns[0];
                        maxWidth = g = _Column.Width;
                        multiColumnMode = true;
                    }
                    else
                        _Column = null;
                    break;
            }

            if (source.ChildItems != null)
            {
                var maxHeight = 0f;
                // left and right bound the content area in r's own coordinates.
                var left = source.Margin[BorderSide.Left] + source.Padding[BorderSide.Left];
                var right = maxWidth - source.Margin[BorderSide.Right] - source.Padding[BorderSide.Right];
                // Outside column mode, children get the inner width after margins and padding on
                // both sides.
                if (!multiColumnMode) g = maxWidth - source.Margin[BorderSide.Left] - source.Margin[BorderSide.Right] - source.Padding[BorderSide.Left] - source.Padding[BorderSide.Right];
                var posX = left;
                // Reflow walks the existing rendered children; a full render walks the template
                // children and creates rendered nodes for them.
                var cnt = reflow ? r.ChildItems.Count : source.ChildItems.Count;
                for (int i = 0; i < cnt; i++)
                {
                    ContentItem item;
                    RenderedItem ri = null;
                    if (reflow)
                    {
                        ri = r.ChildItems[i]; item = ri.Source;
                    }
                    else
                        item = source.ChildItems[i];
                    // A hidden template item gets no rendered node and takes no space.
                    if (item.Hidden)
                        continue;
                    switch (item.Type)
                    {
                        case ContentItemType.PageBreak:
                            {
                                // The page break pushes posY to the next page's content top; with
                                // PaperHeight 1000, page start 0, current bottom 700 and top
                                // margin 60 the shift is 360, reaching 1060.
                                float shift = PaperHeight - (originY + posY + rowHeight - _Pages[_RenderingPage.Num].StartPosition) + PageMargins[BorderSide.Top];
                                _RenderingPage = new Page()
                                {
                                    StartPosition = _Pages[_RenderingPage.Num].StartPosition + PaperHeight,
                                    PageSize = PageSize,
                                    Num = _RenderingPage.Num + 1
                                };
                                posY += shift;
                                _Pages.Add(_RenderingPage);
                                if (!reflow)
                                {
                                    // A marker node is kept for the page break so that reflow sees
                                    // children at the same indexes.
                                    ri = new RenderedItem(r, i, item);
                                    r.ChildItems.Add(ri);
                                }
                                break;
                            }
                        // A column break moves on only while another column follows; in the last
                        // column, or without columns, it is ignored.
                        case ContentItemType.ColumnBreak:
                            if (!reflow)
                            {
                                ri = new RenderedItem(r, i, item);
                                r.ChildItems.Add(ri);
                            }
                            // check if we are in multicolumn mode and don't over the last column yet
                            if (_Column != null && _Column.Next != null)
                            {
                                MoveToNextPage(ri, originY + posY, ref posY);
                                rowHeight = 0;
                            }
                            break;
                        // A run of adjacent Text children is formatted as one flow on a new line,
                        // starting below the current row.
                        case ContentItemType.Text:
                            {
                                _Formatter.Clear();
                                _Formatter.Gfx = _Gfx;
                                _Formatter.MaxX = right;
                                // Lines wrap at right and start one pixel inside left.
                                _Formatter.RowLeft = left + _OnePx;
                                var indent = source.Style.ParagraphIndent;
                                posX = left;
                                posY += rowHeight;
                                rowHeight = 0;
                                // A full render always formats the run; a reflow formats it only
                                // if a bound value changed or the run's start moved.
                                var needLayout = !reflow;
                                // Collects consecutive text items into the formatter; i is
                                // advanced inside the loop and the loop stops at the first item
                                // that is not text.
                                do
                                {
                                    TextItem textItem;
                                    FormattedItem fi;
                                    if (reflow)
                                    {
                                        fi = (FormattedItem)r.ChildItems[i];
                                        textItem = (TextItem)fi.Source;
                                    }
                                    else
                                    {
                                        // Задал в документе пустую строку для вывода переноса - зачем в RenderedChildItems заносить пустой текст?
                                        textItem = (TextItem)source.ChildItems[i];
                                        // Text items without contents are skipped without a
                                        // rendered node.
                                        if (textItem.Contents == null || textItem.Contents.Count == 0)
                                        {
                                            i++;
                                            continue;
                                        }
                                        // The new formatted item takes the next index in r's
                                        // children.
                                        fi = new FormattedItem(r, textItem, r.ChildItems != null ? r.ChildItems.Count : 0, null);
                                    }
                                    ri = fi;
                                    string sDynData;
                                    var detectWidth = !reflow;
                                    // A data-bound item gets its value from a provider; on reflow
                                    // this happens only when _Changes lists the property for this
                                    // table and row.
                                    if (textItem.IsDataField && textItem.PropInfo != null)
                                    {
                                        if (!reflow || _Changes.IsPresent(textItem.PropInfo.PXInfo.Name, context.TabNum, context.RowIndex))
                                        {
                                            // именно этот формат перебивает содержимое ячейки
                                            Style newStyle = textItem.Style;
                                            // TabNum 0 means a document-level field read from the
                                            // main provider; other fields read from the current
                                            // row's context.
                                            FormattedValuesProviderBase ctx = textItem.PropInfo.TabNum == 0 ? this._DataProvider : context;

                                            //выбор значения для вывода
                                            if (!textItem.PropInfo.SourceIsTempStorage && ctx.TryGetValue(textItem.PropName, out sDynData, ref newStyle) ||
                                                textItem.PropInfo.SourceIsTempStorage && ctx.TryGetTempStorageValue(textItem.PropName, out sDynData) ||
                                                context.CoProvider != null && context.CoProvider.TryGetValue(textItem.PropName, out sDynData, ref newStyle))
                                            {
                                                //split value to words contents
                                                if (!string.IsNullOrEmpty(sDynData))
                                                    fi.Contents = TextFormatter.SplitContent(sDynData);
                                                else
                                                    fi.Contents = new List<Word>() { new Word() };

                                                fi.Context = context;
                                                // A style returned by the provider replaces the
                                                // template style; its twip indent is converted at
                                                // the layout resolution, so 720 twips at 96 DPI give
                                                // an indent of 48.
                                                if (textItem.Style != newStyle)
                                                {
                                                    if (reflow)  // Без установки на 0 space width может рассчитывается только первый раз
                                                        newStyle.SpaceWidth = 0;
                                                    fi.Style = newStyle;
                                                    if (newStyle.ParagraphIndentTwips != 0)
                                                        newStyle.ParagraphIndent = newStyle.ParagraphIndentTwips / 1440f * _Resolution;
                                                    indent = newStyle.ParagraphIndent;
                                                    // The overriding style's borders are applied to the
                                                    // parent node, which is typically the cell holding
                                                    // the field.
                                                    ModifyBorders(r, newStyle);
                                                    _RowBackColor = newStyle.ParentBackColor;
                                                }
                                                // Provider content replaces the template words, so
                                                // they are not cloned below.
                                                detectWidth = false;
                                                needLayout = true;
                                            }
                                        }
                                    }

                                    // Otherwise the template words are cloned, so that formatting
                                    // sets positions on copies and not on the template.
                                    if (detectWidth)
                                        fi.Contents = textItem.GetClonedContents();
                                    _Formatter.AddItem(fi);

                                    i++;
                                    if (!reflow)
                                        r.ChildItems.Add(fi);
                                } while (reflow ? r.ChildItems.Count > i && r.ChildItems[i].Source.Type == ContentItemType.Text : source.ChildItems.Count > i && source.ChildItems[i].Type == ContentItemType.Text);
                                // The do-while leaves i on the item after the run; the step back
                                // offsets the for loop's increment.
                                i--;
                                // A run made only of empty items produces nothing to place.
                                if (_Formatter.Items.Count == 0)
                                    break;
                                // Formatting is skipped on reflow when nothing changed and the run
                                // still starts at the same Y.
                                if (needLayout || posY != _Formatter.Items[0].FirstLinePosY)
                                {
                                    // we need align the text at center if it is in Table, find max height of the items
                                    var maxH = 0f;
                                    var maxCellDescent = 0f;
                                    // Measuring uses Skia fonts for PDF and _PageGraphics with
                                    // GenericTypographic for raster, which measures words without
                                    // the extra padding; this is why layout needs a page canvas.
                                    _Formatter.Format(posX + indent + _OnePx, posY, (str, style) =>
                                    {
                                        if (GoalIsPDF)
                                        {
                                            var sizef = MELVILIA.Report.ReportDraw.PdfMeasureString(str, GetXFont(style, true, true));
                                            return new System.Drawing.SizeF(sizef.Width, sizef.Height);
                                        }
                                        // use typographic format to calculate word width without spaces
                                        StringFormat stringFormatTypographic = System.Drawing.StringFormat.GenericTypographic;
                                        return _PageGraphics.MeasureString(str, GetZFont(style, true).Fnt,
                                            Int16.MaxValue, stringFormatTypographic);
                                    });
                                    // All items of the run share the largest line height and
                                    // descent, so DrawR places their words on one common baseline.
                                    foreach (var formattedItem in _Formatter.Items)
                                    {
                                        if (formattedItem.Height > maxH)
                                            maxH = formattedItem.Height;
                                        if (formattedItem.FirstLineHeight > maxH)
                                            maxH = formattedItem.FirstLineHeight;
                                        if (formattedItem.LastLineHeight > maxH)
                                            maxH = formattedItem.LastLineHeight;
                                        if (formattedItem.MaxCellDescent > maxCellDescent)
                                            maxCellDescent = formattedItem.MaxCellDescent;
                                    }
                                    foreach (var formattedItem in _Formatter.Items)
                                    {
                                        formattedItem.FirstLineHeight = maxH;
                                        formattedItem.LastLineHeight = maxH;
                                        formattedItem.MaxCellDescent = maxCellDescent;
                                    }
                                }
                                var lastFormattedItem = _Formatter.Items[_Formatter.Items.Count - 1];
                                // The next content continues one pixel below the last line's top
                                // and at the end of that line, so a following inline item follows
                                // the text.
                                posY = lastFormattedItem.LastLinePosY + _OnePx;
                                posX = lastFormattedItem.LastLinePosX;
                                if (lastFormattedItem.LastLineHeight > rowHeight)
                                    rowHeight = lastFormattedItem.LastLineHeight + _OnePx;

                                // A data field's last line is stretched to the right bound and its
                                // first line to the left bound, so the highlight area drawn by
                                // DrawR spans the full width.
                                if (((TextItem)lastFormattedItem.Source).IsDataField)
                                    lastFormattedItem.LastLinePosX = (int)(g + left);

                                var fistFormattedItem = _Formatter.Items[0];
                                if (((TextItem)fistFormattedItem.Source).IsDataField)
                                    fistFormattedItem.FirstLinePosX = (int)left;
                            }
                            break;
                        // Containers, images and other items are laid out recursively with width g
                        // at the current absolute position below the current row.
                        default:
                            {
                                if (!reflow)
                                {
                                    ri = new RenderedItem(r, r.ChildItems != null ? r.ChildItems.Count : 0, item);
                                    ri.ChildItems = new List<RenderedItem>();
                                    r.ChildItems.Add(ri);
                                }
                                ri.Section = _Section;
                                RenderR(reflow, ri, g, context, originX + posX, originY + posY + rowHeight, nested);

                                //расчет координат родительского элемента в абсолютных координатах
                                if (item.Positioning == PositionType.Absolute)
                                {
                                    ri.PosX = item.PosX;
                                    ri.PosY = item.PosY;
                                }
                                else  //относительное позиционирование
                                {
                                    // Text-wrapping items sit at x 0 and only raise the minimum
                                    // height of the parent through maxHeight.
                                    if (ri.Source.Positioning == PositionType.TextWrapping)
                                    {
                                        ri.PosX = 0;
                                        maxHeight = Math.Max(maxHeight, ri.Source.Height);
                                    }
                                    else if (ri.Source.Positioning == PositionType.InTextFlow)
                                    {
                                        _MaxAbsPosY = Math.Max(_MaxAbsPosY, ri.Height);
                                    }
                                    else
                                    {
                                        // A block item, or one that does not fit in the space
                                        // left, starts a new row; with right 500, posX 400 and
                                        // width 150 the item wraps.
                                        if (item.Positioning == PositionType.Block || right - posX < ri.Width)
                                        {
                                            posX = left;
                                            posY += rowHeight;
                                            rowHeight = 0;
                                        }

                                        ri.PosX = posX;

                                        if (ri.Height > rowHeight)
                                            rowHeight = ri.Height;

                                        // width tracks the rightmost extent of the flow, used when
                                        // the node has DynamicWidth.
                                        if (posX + ri.Width > width)
                                            width = posX + ri.Width;

                                        posX += ri.Width;
                                    }

                                    ri.PosY = posY;
                                }

                                // Top-level tables are checked for page overflow after layout;
                                // tables inside cells are not, because they are laid out with
                                // nested set.
                                if (!nested && ri.Source.Type == ContentItemType.Table)
                                {
                                    CheckMoveToNextPage(ri, originY + posY, ref posY);
                                    if (multiColumnMode)
                                        ri.Column = _Column;
                                }
                                break;
                            }
                    }
                }
                // A dynamic-width node is as wide as its content plus horizontal margins and
                // padding; other nodes take the full available width.
                r.Width = source.DynamicWidth ? width + source.Margin[BorderSide.Left] + source.Margin[BorderSide.Right] + source.Padding[BorderSide.Left] + source.Padding[BorderSide.Right] : maxWidth;
                // Height is the bottom of the last row plus bottom margin and padding, and at
                // least the height of the tallest text-wrapping child.
                if (posY + rowHeight > r.Height) { r.Height = posY + rowHeight; }
                r.Height += source.Margin[BorderSide.Bottom] + source.Padding[BorderSide.Bottom];
                if (maxHeight > r.Height)
                    r.Height = maxHeight;

            }
        }

        /// <summary>
        /// Runs only when the style sets at least one border; the sides it does not set are copied
        /// from the source, so r.Borders is complete and replaces Source.Borders in DrawBorders.
        /// </summary>
        private void ModifyBorders(RenderedItem r, Style style)
        {
            if (style.BorderLeft.HasValue ||
               style.BorderRight.HasValue ||
               style.BorderTop.HasValue ||
               style.BorderBottom.HasValue)
            {
                // Создается объект r.Borders, но его свойства заполняются только в случае, если это свойство задано в style
                // Иначе будет браться из r.Source.
                r.Borders = new Borders();
                if (style.BorderLeft.HasValue)
                    r.Borders[BorderSide.Left] = style.BorderLeft.Value;
                else
                    r.Borders[BorderSide.Left] = r.Source.Borders[BorderSide.Left];

                if (style.BorderRight.HasValue)
                    r.Borders[BorderSide.Right] = style.BorderRight.Value;
                else
                    r.Borders[BorderSide.Right] = r.Source.Borders[BorderSide.Right];

                if (style.BorderTop.HasValue)
                    r.Borders[BorderSide.Top] = style.BorderTop.Value;
                else
                    r.Borders[BorderSide.Top] = r.Source.Borders[BorderSide.Top];

                if (style.BorderBottom.HasValue)
                    r.Borders[BorderSide.Bottom] = style.BorderBottom.Value;
                else
                    r.Borders[BorderSide.Bottom] = r.Source.Borders[BorderSide.Bottom];
            }
        }

        /// <summary>
        /// Рендеринг таблицы
        /// </summary>
        /// <param name="reflow">Режим перерендеринга</param>
        /// <param name="table">Таблица из шаблона</param>
        /// <param name="renderedTable">Созданный ранее в предыдущем проходе элемент из отрисованного (если в режиме перерендра). Его координаты поменяются при переносе на другую страницу
        /// </param>
        /// <param name="context">DataProvider, имникаки которого возвращают значения для ContentItem-ов из шаблона</param>
        private void RenderTable(bool reflow, Table table, RenderedItem renderedTable, FormattedValuesProviderBase context, float originX, float originY)
        {
            // A full render gives the table new children; reflow reuses the ones kept in the
            // rendered table.
            if (!reflow)
                renderedTable.ChildItems = new List<RenderedItem>();
            renderedTable.Page = _RenderingPage.Num;

            // The instance must exist from PopulateTables; an unknown table throws
            // KeyNotFoundException.
            TableInstance instance = _TableInstances[table];
            if (!reflow)
                instance.RenderedTable = renderedTable;
            // рендерим строки таблицы
            renderedTable.Height = RenderTableRows(reflow, table, renderedTable, instance.RowInstances, context, originX, originY, false);
            // The height returned by RenderTableRows already includes the top margin and padding;
            // the bottom ones are added here.
            renderedTable.Height += table.Margin[BorderSide.Bottom] + table.Padding[BorderSide.Bottom];
        }

        /// <summary>
        /// рендерим строки таблицы
        /// </summary>
        /// <param name="reflow">Менять ли признак координат меняющихся строк при переносе на другую страницу</param>
        /// <param name="table">Таблица, по строкам которой проходим</param>
        /// <param name="renderedTable">RenderedItem, к дочерним строкам которой добавляем при создании</param>
        /// <param name="rowInstances">Список объявленных в таблице строк, которые могут быть с разных страниц</param>
        /// <param name="context">datasourse таблицы</param>
        /// <param name="renderRepeatingHeader">Рендерится повторяющийся заголовок таблицы</param>
        private float RenderTableRows(bool reflow, Table table, RenderedItem renderedTable, List<RowInstance> rowInstances, FormattedValuesProviderBase context, float originX, float originY, bool renderRepeatingHeader)
        {
            // Walks the row instances, expanding each into its template rows, then lays out cells,
            // applies merges and row spans, sets row heights and handles page breaks, including
            // repeating headers. Returns the Y below the last row relative to the table top.
            float posY = table.Margin[BorderSide.Top] + table.Padding[BorderSide.Top];
            // cached rendered columns indexed by cell - to find overridden cell by merged onies
            Dictionary<Cell, RenderedItem> renderedCells = new Dictionary<Cell, RenderedItem>();

            // Index of the current row among the table's rendered children; it moves forward when
            // repeating headers are inserted and back when an instance is rolled back.
            int index = -1;

            // Templates of the current instance after merges, in row order, so ApplyMerges can
            // mark cells in earlier rows as overridden.
            List<RowTemplate> templates = new List<RowTemplate>();

            // Calls made outside Render, such as AddRow, also need a measuring canvas, so one is
            // created and released here in the same way as in Render.
            bool createdGraphics = GoalIsPDF ? _SKDocument == null : _PageGraphics == null;
            if (createdGraphics)
                CheckCreatePageGraphics(this._FromPage >= 0 ? this._FromPage : 0, false, true);

            // render the instances of the table
            bool moveToNextPage = false;
            for (int iInst = 0; iInst < rowInstances.Count; iInst++)
            {
                RowInstance rowInstance = rowInstances[iInst];
                // Repeating header instances from an earlier pass are removed along with their
                // rendered rows; they are inserted again where a page break happens.
                if (!renderRepeatingHeader && rowInstance.PageTableHeader)
                {
                    // remove header, it will be rendered when page is moved on
                    foreach (RenderedItem iChild in rowInstance.RenderedRows)
                        renderedTable.ChildItems.Remove(iChild);
                    rowInstances.RemoveAt(iInst);
                    iInst--;
                    continue;
                }

                templates.Clear();
                // рендерим строки одного RowInstance
                for (int iRow = rowInstance.StartRow; iRow < rowInstance.StartRow + rowInstance.Rows; iRow++)
                {
                    index++;
                    RowTemplate rowTmpl = (RowTemplate)table.ChildItems[iRow];
                    _RowBackColor = null;
                    RenderedRow renderedRow;
                    if (reflow) //если есть отрисованные строки - их ребенки. Получаем ссылку на нужную по индексу
                    {
                        // On reflow the rendered row is found by its offset inside the instance.
                        renderedRow = rowInstance.RenderedRows[iRow - rowInstance.StartRow];
                    }
                    else //если нет отрисованных строк - создаем для каждой потоковой строки родителя и помещаем его в родителя этой и всех последующих групп отрисованных строк 
                    {
                        // A new row is added both to its instance and to the rendered table's
                        // children.
                        renderedRow = new RenderedRow(renderedTable, 0, rowTmpl);
                        renderedRow.ChildItems = new List<RenderedItem>();
                        renderedRow.PosX = rowTmpl.RowLeft;
                        rowInstance.RenderedRows.Add(renderedRow);
                        renderedTable.ChildItems.Add(renderedRow);
                    }
                    renderedRow.PositionInParentCollection = index;
                    var renderedRowHeight = 0f;
                    var posX = 0f;
                    // Fallback height for a row whose cells all came out with zero height, taken
                    // from the font height of an empty cell's style.
                    var sameHeight = (float)int.MaxValue;
                    // contextExplicit overrides all rows
                    FormattedValuesProviderBase dataContext = rowInstance.DataProvider != null ? rowInstance.DataProvider : context;
                    MELVILIA.Document.Data.DocumentRowMerge[] merges = dataContext.GetMerges();
                    // Merges returned by the row's provider produce a per-row template with spans
                    // and overridden cells.
                    if (merges != null && merges.Length > 0)
                    {
                        // apply merges wipe out all overriden cels arrange rowspans and colspans as it is described in rowMerges class
                        rowTmpl = ApplyMerges(templates, rowTmpl, merges, dataContext);
                    }

                    templates.Add(rowTmpl);

                    // Rows holding a nested table take the current page here because the
                    // page-break handling below skips them.
                    if (rowTmpl.WithNestedTable)
                        renderedRow.Page = _RenderingPage.Num;
                    renderedRow.DataContext = dataContext;
                    // Stays true until the second pass finds a cell overridden by a row span; such
                    // rows are only moved together with their whole instance.
                    renderedRow.NoContinuousCells = true;
                    # region обработка childitems строки таблицы
                    for (var iCell = 0; iCell < rowTmpl.ChildItems.Count; iCell++)
                    {
                        var cell = (Cell)rowTmpl.ChildItems[iCell];
                        RenderedItem renderedCell;
                        // A cell covered by a span gets a hidden placeholder on a full render, so
                        // that rendered cells keep the same indexes as template cells.
                        if (cell.OverriddenBy != null)
                        {
                            if (!reflow)
                            {
                                RenderedItem overriddenCell = new RenderedItem(renderedRow, renderedRow.ChildItems.Count, cell);
                                overriddenCell.Hidden = true;
                                renderedRow.ChildItems.Add(overriddenCell);
                            }
                            // The covered cell adds its width unless its owner is in this row with
                            // a column span, because that owner's width already includes it.
                            if (cell.OverriddenBy.ColSpan <= 1 || cell.OverriddenBy.IRow < cell.IRow)
                                posX += cell.Width;
                            // если ячейка охватывает нужное количество строк (в текущей строке) - учитываем её высоту в высоте строки
                            if (cell.OverriddenBy.RowSpan > 1 && iRow - cell.OverriddenBy.IRow + 1 == cell.OverriddenBy.RowSpan && renderedCells.TryGetValue(cell.OverriddenBy, out var fff) && fff.Parent.PosY + fff.Height - posY > renderedRowHeight)
                            {
                                renderedRowHeight = fff.Parent.PosY + fff.Height - posY;
                            }
                        }
                        else
                        {
                            if (reflow)
                            {// если ячейка overridden то еще не сцеплялась, но cells массив точно совпадает по размерам с не overridden и равен по размерам row.Cells
                                renderedCell = renderedRow.ChildItems[iCell];
                            }
                            else
                            {
                                renderedCell = new RenderedItem(renderedRow, renderedRow.ChildItems.Count, cell);
                                renderedRow.ChildItems.Add(renderedCell);
                                renderedCell.ChildItems = new List<RenderedItem>();
                                renderedCell.Parent = renderedRow;
                            }


                            // evaluate cell width
                            var cellWidth = 0f;
                            // A spanning cell is as wide as the template cells it covers; a
                            // colspan of 2 over two 50-wide cells gives 100.
                            for (int cs = iCell; cs < iCell + cell.ColSpan; cs++)
                                cellWidth += rowTmpl.ChildItems[cs].Width;
                            renderedCell.Width = cellWidth;

                            if (cell.ChildItems != null && cell.ChildItems.Count > 0)
                            {
                                // On reflow a cell's content is laid out again only for
                                // document-level tables or rows that _Changes marks as changed.
                                if (!reflow || dataContext.TabNum == 0 || ChangedRowComparer.HasChanged(_Changes, dataContext.TabNum, dataContext.RowIndex))
                                {
                                    renderedCell.Height = 0;
                                    // Cells of ordinary rows are laid out as nested, so tables
                                    // inside them skip the per-table page check; rows with a
                                    // nested table let that table check for itself.
                                    RenderR(reflow, renderedCell, cellWidth, dataContext, originX, originY + posY, !rowTmpl.WithNestedTable);
                                }
                            }
                            renderedCells[cell] = renderedCell;
                            renderedCell.PosX = posX;
                            // Cells sit at the row's top, with Y 0 relative to the row.
                            renderedCell.PosY = 0;
                            posX += cellWidth;
                            // Single-row cells set the row height; cells spanning several rows
                            // only raise RowSpanHeight, which NeedMoveToNextPage uses to keep the
                            // span together.
                            if (cell.RowSpan <= 1)
                            {
                                // найдем максимальную высоту среди ячеек, но цепочки спана небудем учитывать, посмотрим позже
                                if (renderedCell.Height > renderedRowHeight)
                                    renderedRowHeight = renderedCell.Height;
                                // если это верхняя ячейка спана - объявляем размер, чтоб получить сквозной без разрывов
                                if (cell != null && cell.Style != null && renderedCell.Height == 0 && cell.Style.FontSize < sameHeight)
                                    sameHeight = cell.Style.GetZFont(this._Gfx, this._Resolution).FontHeight;
                            }
                            else if (renderedCell.Height > renderedRow.RowSpanHeight)
                                renderedRow.RowSpanHeight = renderedCell.Height;
                        }
                    }
                    # endregion 
                    // если для этой строки нужно по цепочкам доработать максимальный размер и он есть для обычных строк - берем его
                    // если по цепочкам ничего не нашлось и есть размер, которого не было в этих строках - также объявляем его
                    if (renderedRowHeight == 0 && sameHeight < int.MaxValue)
                        renderedRowHeight = sameHeight;

                    // Second pass: ordinary cells take the common row height and are aligned
                    // vertically, and cells at the end of a span stretch their owner.
                    for (var iCell = 0; iCell < rowTmpl.ChildItems.Count; iCell++)
                    {
                        var renderedCell = renderedRow.ChildItems[iCell];
                        var cell = renderedCell.Source as Cell;
                        if (cell.OverriddenBy == null)
                        {
                            // Cells spanning several rows get their final height when their span
                            // ends, not here.
                            if (cell.RowSpan <= 1)
                            {
                                renderedCell.Height = renderedRowHeight;
                                if (cell.Style != null && cell.Style.VerticalAlignment != Alignment.Top && renderedCell.ChildItems != null)
                                    AlignCellVertical(renderedCell, cell.Style.VerticalAlignment);
                            }
                        }
                        else
                        {
                            if (cell.OverriddenBy.RowSpan > 1)
                            {
                                #region комментарий
                                // presumably, this is an end of row span;
                                // for the moment we expect that iRow is an index of Row which contains the cell (index relative to table object, not to instance);
                                // equality of parent and owner cells is impossible
                                //
                                // For a right work we expect:
                                //   -   at the time a cell is being built - it's Parent property must be set; Parent of cell is the row which it is initially declared in and under which it's children
                                //       must be built.
                                //   -   as the end of building, row.cells array must be filled with root members of chains of cells ; root members of chains are those cells that were not overridden
                                //       by spans of any another cells. so, in this stage, there must not be even a reference between parent and owner link - they must not overlap themselves
                                //   -   when cell stats to override another cell (row.cells[i].OverridenBy == someCell), this someCell.Parent points to new row -- i.e.  the row which it overrides cell
                                #endregion
                                renderedRow.NoContinuousCells = false;
                                RenderedItem overridenCell;
                                // The owner is updated only at the last row of its span and only
                                // if it was rendered in this call.
                                if (iRow - cell.OverriddenBy.IRow + 1 == cell.OverriddenBy.RowSpan && renderedCells.TryGetValue(cell.OverriddenBy, out overridenCell))
                                {
                                    // When the owner's row sits at the current Y, posY is raised
                                    // so that this row does not end above the owner's content.
                                    if (overridenCell.Parent.PosY == posY)
                                    {
                                        // The owner is stretched to the bottom of this row; an
                                        // owner row at Y 100 with posY 150 and row height 40 gives
                                        // 90.
                                        float v = overridenCell.Parent.PosY + overridenCell.Height - renderedRowHeight;
                                        // we need only increase heights
                                        if (v > posY) posY = v;
                                    }
                                    // increase height of row - parent of cell when span ending appears;
                                    overridenCell.Height = posY + renderedRowHeight - overridenCell.Parent.PosY;
                                    var vacell = (Cell)overridenCell.Source;
                                    if (vacell.Style != null && vacell.Style.VerticalAlignment != Alignment.Top && overridenCell.ChildItems != null)
                                        AlignCellVertical(overridenCell, vacell.Style.VerticalAlignment);
                                }
                            }
                        }
                    }

                    // The row's geometry is final here: its width is the sum of the cell widths
                    // walked through.
                    renderedRow.PosY = posY;
                    renderedRow.Height = renderedRowHeight;
                    renderedRow.Width = posX;
                    renderedRow.BackColor = _RowBackColor;
                    // Rows holding a nested table do not take part in page breaking.
                    if (!rowTmpl.WithNestedTable)
                    {
                        // A deferred move: the instance was rolled back on an earlier try, so its
                        // first row now starts a new page.
                        if (moveToNextPage)
                        {
                            moveToNextPage = false;
                            MoveToNextPage(renderedRow, originY + posY, ref posY);
                        }
                        else if (renderedRow.NoContinuousCells)
                        {
                            // Without a repeating header a row is simply moved when it does not
                            // fit.
                            if (table.RepeatingHeaderRowStart < 0)
                                CheckMoveToNextPage(renderedRow, originY + posY, ref posY);
                            else if (NeedMoveToNextPage(renderedRow, originY + posY))
                            {
                                // With a repeating header, the header rows are rendered into a
                                // temporary marker with the main provider and inserted in front of
                                // the row that starts the new page.
                                RenderedItem marker = new RenderedItem(table);
                                marker.ChildItems = new List<RenderedItem>();

                                RowInstance header = new RowInstance(this._TableInstances[table]);
                                header.StartRow = table.RepeatingHeaderRowStart;
                                header.Rows = table.RepeatingHeaderRowCount;
                                header.DataProvider = _DataProvider;
                                header.PageTableHeader = true;

                                // renderRepeatingHeader true keeps the nested call from removing
                                // the header instance it is rendering.
                                float markerHeight = RenderTableRows(false, table, marker, new List<RowInstance>() { header }, _DataProvider, 0, 0, true);
                                // The header instance is kept in rowInstances, so a later pass
                                // sees it and removes it at the start of its loop.
                                rowInstances.Insert(iInst, header);

                                // Moving the first header row carries posY to the next page's
                                // content top; the other header rows follow at their relative
                                // positions.
                                MoveToNextPage(marker.ChildItems[0], originY + posY, ref posY);
                                foreach (RenderedItem newItem in marker.ChildItems)
                                {
                                    // The header rows are inserted at the current index on the new
                                    // page, and the index moves past them.
                                    renderedTable.ChildItems.Insert(index, newItem);
                                    newItem.PositionInParentCollection = index;
                                    newItem.Page = _RenderingPage.Num;
                                    newItem.Parent = renderedTable;
                                    index++;
                                }
                                renderedRow.Page = _RenderingPage.Num;
                                // The row that did not fit is placed directly below the repeated
                                // header.
                                posY += markerHeight;
                                renderedRow.PosY = posY;
                                renderedRow.PositionInParentCollection = index;
                                // The insertion shifted the list by one, so the counter skips back
                                // to the current instance.
                                iInst++;
                            }
                            else
                                renderedRow.Page = _RenderingPage.Num;
                        }
                        else
                        {
                            // A row that is part of a row span does not fit and its instance fits
                            // on a page: the whole instance is rolled back and done again on the
                            // next page.
                            if (NeedMoveToNextPage(renderedRow, originY + posY) && !RowHigherThenPage(rowInstance))
                            {
                                moveToNextPage = true;
                                // decrease position in layout
                                for (var i = rowInstance.StartRow; i < iRow; i++)
                                    posY -= rowInstance.RenderedRows[i - rowInstance.StartRow].Height;
                                index -= iRow - rowInstance.StartRow + 1;

                                // if already rendered - stop work
                                if (reflow)
                                    break;
                                // remove all rendered if non-continuous cells and shift up to next page
                                for (int i = iRow; i >= rowInstance.StartRow; i--)
                                {
                                    rowInstance.RenderedRows.RemoveAt(rowInstance.RenderedRows.Count - 1);
                                    renderedTable.ChildItems.RemoveAt(renderedTable.ChildItems.Count - 1);
                                }
                                // this instance will be executed after page shift
                                break;
                            }
                            else
                                renderedRow.Page = _RenderingPage.Num;
                        }
                    }
                    // The row remembers its column, so DrawR adds the column start to X.
                    renderedRow.Column = _Column;
                    posY += renderedRowHeight;
                }
                // A rolled-back instance is run again, and its first row then takes the deferred
                // move.
                if (moveToNextPage)
                    iInst--;
            }

            // Only a canvas created by this call is released.
            if (createdGraphics)
            {
                if (GoalIsPDF)
                {
                    MELVILIA.Report.ReportDraw.DisposePdfDoc(ref _SKDocument, ref _CurrentPageCanvas);
                }
                else
                {
                    if (_PageGraphics != null)
                    {
                        _PageGraphics.Dispose();
                        _PageGraphics = null;
                    }
                }
            }
            return posY;
        }

        /// <summary>
        /// Выдает RowTemplate с примененными перекрестами для конкретной строки (согласно merges = rowCtx.GetMerges())
        /// </summary>
        private RowTemplate ApplyMerges(List<RowTemplate> renderedTempls, RowTemplate rowTmpl, MELVILIA.Document.Data.DocumentRowMerge[] merges, FormattedValuesProviderBase rowCtx)
        {
            // No merges, or a row without cells, returns the template itself; otherwise it works
            // on the result of rowTmpl.Clone().
            if (merges == null || merges.Length == 0  || rowTmpl.ChildItems == null || rowTmpl.ChildItems.Count == 0)
                return rowTmpl;
            var result = rowTmpl.Clone() as RowTemplate;
            // рассмотрим одну склейку из полного списка для данной строки result
            // идея - проходим по всем ячейкам строки и находим начальную ячейку для будущей слелейнной,
            // по пути также накапливаются спаны для будущей слелейнной ячейки
            // Все ячейки которые попали в созданную склейку
            //      1) ложим в список ячеек spanned - //Clear items to force arrange by rows and columns
            //      2) Просматриваем все склеенные ячейки из текущей строки и из тех строк из таблицы, которые уже отрисовались
            //      3) для той из каждого отрисованного ряда ячеек(если она!=OverriddenBy), что через spanned по ячейкам попадает в отслеживаемый спан полной склейки, устанавливаем OverriddenBy
            foreach (var merge in merges)
            {
                List<Cell> spanned = new List<Cell>();
                // Merges with zero column or row length are ignored.
                if (merge.ColLength != 0 && merge.RowLength != 0)
                {
                    for (int i = 0; i < result.ChildItems.Count; i++)
                    {
                        var cell = result.ChildItems[i] as Cell;
                        if (cell != null)
                        {
                            // Cell IRow is compared minus one with the merge's RowStart; the cell
                            // at the merge's start gets the spans and the merge text, and the
                            // other cells inside the rectangle are collected as spanned. With
                            // ColStart 1, RowStart 0 and lengths 2 and 2, the cell at ICol 1, IRow
                            // 1 becomes the owner.
                            if (cell.ICol == merge.ColStart && cell.IRow - 1 == merge.RowStart)
                            {
                                cell.ColSpan = merge.ColLength;
                                cell.RowSpan = merge.RowLength;
                                AddMergeContentToCell(cell, merge, rowCtx);
                            }
                            else
                                if (cell.ICol >= merge.ColStart && cell.ICol <= merge.ColStart + merge.ColLength - 1
                                && cell.IRow-1 >= merge.RowStart && cell.IRow -1 <= merge.RowStart + merge.RowLength - 1)
                                spanned.Add(cell);
                        }
                    }

                    // Every spanning cell in the earlier templates of this instance and in this
                    // row marks the spanned cells inside its rectangle as overridden and clears
                    // their content.
                    if (renderedTempls != null)
                    {
                        var templatesList = new List<RowTemplate>(renderedTempls.Count + 1);
                        templatesList.AddRange(renderedTempls);
                        templatesList.Add(result);
                        foreach (var prevt in templatesList)
                        {
                            if (prevt.ChildItems != null)
                            {
                                foreach (var cit in prevt.ChildItems)
                                {
                                    var cell = cit as Cell;
                                    if (cell != null)
                                    {
                                        if (cell.ColSpan > 1 || cell.RowSpan > 1)
                                        {
                                            foreach (var c in spanned)
                                            {
                                                if (((object)c != cell) && (c.OverriddenBy != cell))
                                                    if ((((c.IRow-1 >= cell.IRow - 1) && (c.IRow - 1 < (cell.IRow-1 + cell.RowSpan)) && (c.ICol >= cell.ICol) && (c.ICol < cell.ICol + cell.ColSpan))))
                                                    {
                                                        c.ChildItems = null;
                                                        c.Overridden = true;
                                                        c.OverriddenBy = cell;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        // add content from merge parameters
        private void AddMergeContentToCell(Cell cell, Document.Data.DocumentRowMerge merge, FormattedValuesProviderBase rowCtx)
        {
            // Builds a single text item for a merged cell, using a clone of the cell's style or
            // Tahoma 12 when the cell has none, and replaces the cell's children with it.
            var textItem = new TextItem(cell);
            // default font if the cell has no style
            if (cell.Style == null)
            {
                textItem.Style = new Style();
                textItem.Style.FontName = "Tahoma";
                textItem.Style.FontSize = 12;
            }
            else
                textItem.Style = cell.Style.Clone();
            // A data-field merge binds to the property named by merge.Text and shows that name as
            // placeholder content until a value is loaded.
            if (merge.IsDataField)
            {
                SimpleVisualDocument.PropertyInfo field;
                if (rowCtx.TryGetProp(merge.Text, out field))
                    textItem.PropInfo = field;
                textItem.IsDataField = true;
                textItem.PropName = merge.Text;
                textItem.Contents = new List<Word>() { new Word() { String = merge.Text } };
            }
            else
                textItem.Contents = TextFormatter.SplitContent(merge.Text);
            cell.ChildItems = new List<ContentItem>() { textItem };
        }

        // Корректируем положение текстовых компонентов ячейки
        private void AlignCellVertical(RenderedItem renderedCell, Alignment verticalAlignment)
        {
            // Finds the vertical extent of the cell's text lines and shifts them to the middle or,
            // for other non-top alignments, to the bottom with one pixel to spare; a child that is
            // not a formatted item stops the method without changes.
            var firstFirstLinePosY = (float)int.MaxValue;
            var lastLastLinePosY = -(float)int.MaxValue;
            for (int j = 0; j < renderedCell.ChildItems.Count; j++)
            {
                var subRi = renderedCell.ChildItems[j] as FormattedItem;
                if (subRi == null) return;
                if (subRi.FirstLinePosY < firstFirstLinePosY) firstFirstLinePosY = subRi.FirstLinePosY;
                if (subRi.LastLineHeight + subRi.LastLinePosY > lastLastLinePosY) lastLastLinePosY = subRi.LastLineHeight + subRi.LastLinePosY;
            }
            if (firstFirstLinePosY < int.MaxValue && lastLastLinePosY > -(float)int.MaxValue)
            {
                // With height 100 and lines from 10 to 40, Middle gives (100 - 30) / 2 - 10 = 25
                // and the lines move to 35..65; Bottom gives 100 - 40 - 1 = 59.
                var d = verticalAlignment == Alignment.Middle
                    ? (renderedCell.Height - (lastLastLinePosY - firstFirstLinePosY)) / 2 - firstFirstLinePosY
                    : renderedCell.Height - lastLastLinePosY - _OnePx;
                foreach (FormattedItem fi in renderedCell.ChildItems)
                {
                    // если строки уже выровнены - выходим, чтоб не накапливалось смещение в положении
                    if (fi.AlignedLastLinePosY == fi.LastLinePosY && fi.LastLinePosY != 0)
                        return;
                    // Line positions are shifted by the integer part of d, while the word
                    // positions are shifted by the full value.
                    fi.FirstLinePosY += (int)d;
                    fi.LastLinePosY += (int)d;
                    fi.AlignedLastLinePosY = fi.LastLinePosY;
                    foreach (var w in fi.Contents)
                        w.PosY += d;
                }
            }
        }

        #region Операции с таблицами
        /// <summary>
        /// Re-lays out the document after the listed changes; _Changes is sorted first and is only
        /// read on the reflow path.
        /// </summary>
        public void Reflow(ChangedItemList changes)
        {
            this._Changes = changes;
            this._Changes.Sort();
            this.Render(true);
        }

        /// <summary>
        /// Adds a data row to the first table with the given TabNum: the provider inserts it, the
        /// new instance's rows are laid out under a temporary item so their RenderedRows exist, and
        /// the instance is then added to the table.
        /// </summary>
        public void AddRow(int table, int afterRow)
        {
            foreach (var et in this._TableInstances)
            {
                if (et.Key.TabNum == table)
                {
                    this._DataProvider.AddTableRow(table, afterRow);
                    RenderedItem rit = new RenderedItem(et.Key);
                    rit.ChildItems = new List<RenderedItem>();
                    RowInstance inst = new RowInstance(et.Value);
                    inst.StartRow = et.Key.FirstDynRow;
                    inst.Rows = et.Key.DynRowsCnt;
                    inst.DataProvider = this._DataProvider.CreateForTable(table, afterRow + 1);
                    this.RenderTableRows(false, et.Key, rit, new List<RowInstance>() { inst }, _DataProvider, 0, 0, false);
                    et.Value.AddNewRow(et.Key.FirstDynRow, et.Key.DynRowsCnt, inst);
                    break;
                }
            }
        }
        /// <summary>
        /// Removes the row from the table instance only when the provider accepts the removal.
        /// </summary>
        public void RemRow(int table, int row)
        {
            foreach (var et in this._TableInstances)
            {
                if (et.Key.TabNum == table)
                {
                    if (!this._DataProvider.RemoveTableRow(table, row)) break;
                    et.Value.RemoveRow(row);
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Шаг 1. Подготовка к рендерингу.
        /// </summary>
        /// <param name="dataProvider">Провайдер данных</param>
        /// <param name="reader">Поток с описанием дока в памяти</param>
        /// <param name="resolution">разрешение печати в тчк/дюйм</param>
        public void LoadTemplate(FormattedValuesProviderBase dataProvider, TextReader reader, int resolution = -1)
        {
            // The order matters: the resolution is fixed before the measuring graphics, the
            // formatter and the template are built, and the table instances are built last from
            // the template and provider.
            this._DataProvider = dataProvider;
            this.DefaultStyle = new Style() { FontName = "Arial", FontSize = 8.5f };

            //for pdf documents 1 logical str = 1 pdf page
            if (GoalIsPDF)
                resolution = 72;

            Bitmap bmpForGraph = this._GfxBitmap = new Bitmap(1, 1);

            // An explicit resolution is applied to the measuring bitmap and used for layout.
            if (resolution > 0)
            {
                bmpForGraph.SetResolution(resolution, resolution);
                this._Resolution = resolution;
            }
            else
            {
                // Mono's libgdiplus gives a new bitmap no resolution (0), which the converter cannot take: the screen's 96.
                if (bmpForGraph.HorizontalResolution <= 0)
                    bmpForGraph.SetResolution(96, 96);
                // Without an explicit resolution, the measuring bitmap's DPI becomes the layout
                // resolution.
                this._Resolution = (int)bmpForGraph.HorizontalResolution;
            }

            // One pixel in layout units, scaled from 96 DPI: 1 at 96, 2 at 192 and 0.75 at 72.
            this._OnePx = 1f + (this._Resolution - 96f) / 96f;
            this._Gfx = System.Drawing.Graphics.FromImage(bmpForGraph);
            _Gfx.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this._Formatter = new TextFormatter(this._Resolution);
            // The template is loaded at the layout resolution with the data provider.
            this._Template = Template.GetInstance(reader, dataProvider, this._Resolution);
            this._TableInstances = new Dictionary<Table, TableInstance>();
            this.PrepareDataProviders();
        }

        /// <summary>
        /// Шаг 2. Отрисовка части или всех страниц
        /// </summary>
        public void Draw(int fromPage = 0, int? pages = null)
        {
            // fromPage must be less than the page count.
            if (fromPage >= this._Pages.Count)
                throw new ArgumentException("Argument fromPage is g.t.e then the count of pages");

            // Needs a prior Render, because _Pages is read above and the page must already exist.
            this._FromPage = fromPage;

            this._ParentChain = null;
            // For a start page above 0, the chain from the root down to that page's first item
            // lets DrawChildItems skip straight to that item at each level.
            if (this._FromPage > 0)
            {
                //_ParentChain - это цепочка предков, начинающихся с корня, которые доступны для первого элемента _Pages[_FromPage].FirstRenderedItem
                var item = this._Pages[this._FromPage].FirstRenderedItem;
                this._ParentChain = new List<RenderedItem>();
                while (item != null)
                {
                    this._ParentChain.Add(item);
                    item = item.Parent;
                }
                this._ParentChain.Reverse(); //переделать список созданный from end to begin
                if (this._ParentChain.Count == 0)
                    this._ParentChain = null;
            }

            // The last page is inclusive: starting at page 2 with 3 pages draws pages 2 to 4.
            this._ToPage = pages.HasValue ? pages.Value + fromPage - 1 : (int?)null;
            // With no current page, the first item drawn creates the canvas of its page.
            this._DrawingPage = null;

            // Text is gathered per font name from the body and from all headers and footers, so
            // SkiaSharp can register the fonts before any text is drawn.
            var cellText = new Dictionary<string, string>();
            //собираем тексты для регистрации шрифтов
            GetCellText(this.RenderedRoot, ref cellText);
            foreach (var kv in this._RenderedHeadersFooters)
            {
                foreach (var item in kv.Value.Headers)
                    GetCellText(item, ref cellText);
                foreach (var item in kv.Value.Footers)
                    GetCellText(item, ref cellText);
            }


            _SkiaSharpFonts.RegisterFontWithCustomName(cellText);
            // The whole tree is walked from the root; _ParentChain and _ToPage limit what is
            // painted.
            DrawR(this.RenderedRoot, 0, 0, false, false);

            //for pdf documents
            if (_SKDocument != null)
            {
                // The last PDF page is closed, the document finished, and the stream copied into
                // _PDFFile.
                this.ClosePage();
                MELVILIA.Report.ReportDraw.DisposePdfDoc(ref _SKDocument, ref _CurrentPageCanvas);
                _PDFFile = _PDFStream.ToArray();
                _PDFStream.Dispose();
                _PDFStream = null;
            }
            if (_PageGraphics != null)
            {
                // The last raster page is closed; its bitmap stays in RenderedBitmaps.
                this.ClosePage();
                _PageGraphics.Dispose();
                _PageGraphics = null;
            }
        }

        /// <summary>
        /// Get all cell values
        /// </summary>
        private void GetCellText(RenderedItem ri, ref Dictionary<string, string> usedFonts)
        {
            // Recursively collects the text of formatted leaf items keyed by font name, with "
            // Bold", " Italic" or " Bold Italic" added and "Arial" used when there is no style.
            if (ri == null)
                return;

            if (ri.ChildItems?.Count > 0)
            {
                foreach (RenderedItem item in ri.ChildItems)
                {
                    GetCellText(item, ref usedFonts);
                }
            }
            else if (ri.ChildItems == null && ri.GetType() == typeof(FormattedItem))
            {
                FormattedItem textRI = ri as FormattedItem;
                string text = string.Empty;
                if (textRI.Contents?.Count > 0)
                {
                    foreach (var wordItem in textRI.Contents)
                    {
                        if (!string.IsNullOrEmpty(wordItem.String))
                            text += wordItem.String;
                    }
                }
                TextItem source = textRI.Source as TextItem;
                // Page-number fields are filled only while drawing, so all digits are added to
                // make sure their glyphs are registered.
                if (source != null && source.IsPageNumberField)
                    text += "1234567890";

                string fontName = "Arial";
                Style fontStyle = textRI.Style != null ? textRI.Style : textRI.Source.Style;
                if (fontStyle != null)
                {
                    fontName = fontStyle.FontName;
                    if (fontStyle.Italic && fontStyle.Bold)
                        fontName += " Bold Italic";
                    else if (fontStyle.Italic && !fontStyle.Bold)
                        fontName += " Italic";
                    else if (!fontStyle.Italic && fontStyle.Bold)
                        fontName += " Bold";
                }

                // Text for a font already seen is appended to its entry.
                if (usedFonts.ContainsKey(fontName))
                    usedFonts[fontName] += text;
                else
                    usedFonts.Add(fontName, text);
            }
        }

        /// <summary>
        /// Finishes the current sheet: draws the fixed images (directly in raster, merged
        /// afterwards in PDF), adds the status stamp on the first page, then draws the queued
        /// border lines last so they lie above the content.
        /// </summary>
        private void ClosePage()
        {
            foreach (var img in this._FixedPageImages)
            {
                // In PDF mode fixed images are drawn further down, after overlapping ones are
                // merged.
                if (!this.GoalIsPDF)
                    _PageGraphics.DrawImage((System.Drawing.Image)img.Img, new System.Drawing.RectangleF(img.PosX, img.PosY, img.Width, img.Height));
            }
            if (_DrawingPage?.Num == 0)
            {
                // The stamp is skipped when printing unless the provider asks for status stamps.
                if (!this.ForPrint || (_DataProvider != null && _DataProvider.PrintStatusStamps))
                {
                    var bmp = _DataProvider.GetStatusStamp();
                    if (bmp != null)
                    {
                        // Scale from the stamp's DPI to layout units.
                        float imgScale = (float)_Resolution / (float)bmp.HorizontalResolution;

                        //отладочная загтушка
                        float scaleToPage = GoalIsPDF ? 0.79f : 0.75f;

                        // For printed PDF the stamp is placed below the top margin, 10 scaled
                        // pixels lower still.
                        int offsetMarginTopForPrint = GoalIsPDF ? (int)_Section.PaperSize.MarginTop + (int)(imgScale * 10) : (int)_Section.PaperSize.MarginTop;

                        // The stamp's right edge is aligned with the right margin; its top is the
                        // print offset when printing and 10 scaled pixels from the sheet top
                        // otherwise.
                        var r = new System.Drawing.Rectangle(
                            (int)(this._Section.PaperSize.PaperWidth - this._Section.PaperSize.MarginRight - bmp.Width * scaleToPage * imgScale),
                            ForPrint ? offsetMarginTopForPrint : (int)(imgScale * 10) /*10 пикселей от верхнего края*/,
                            (int)(imgScale * bmp.Width * scaleToPage),
                            (int)(imgScale * bmp.Height * scaleToPage));
                        // For PDF the stamp joins the fixed images with a small offset, so it is
                        // merged and drawn in the pass below; in raster it is drawn at once.
                        if (GoalIsPDF)
                            _FixedPageImages.Add(new Image()
                            {
                                Img = bmp,
                                PosX = r.Left + bmp.Width * 0.05f,
                                PosY = r.Top - bmp.Height * 0.07f,
                                Width = r.Width,
                                Height = r.Height
                            });
                        else
                            _PageGraphics.DrawImage((System.Drawing.Image)bmp, r);
                    }
                }
            }

            if (GoalIsPDF)
            {
                List<System.IDisposable> disp;
                // Overlapping fixed images are merged so that each group is drawn as one bitmap.
                _FixedPageImages = CombineImages(_FixedPageImages, out disp);
                foreach (Image img in _FixedPageImages)
                    DrawPdfImage((Bitmap)img.Img, true, img.PosX, img.PosY, img.Width, img.Height);
                // Bitmaps created while merging are disposed after they have been drawn.
                if (disp != null)
                    foreach (IDisposable d in disp)
                        d.Dispose();
            }
            // Cleared so that the next sheet starts without fixed images.
            _FixedPageImages.Clear();

            if (GoalIsPDF)
            {
                // Lines are drawn at least one pixel wide.
                for (int i = 0; i < _OverlayLines.Count; i++)
                {
                    Line line = _OverlayLines[i];
                    DrawPdfLine(line.X1, line.Y1, line.X2, line.Y2, line.Col, Math.Max(_OnePx, line.PenWidth));
                }
            }
            else
            {
                for (int i = 0; i < _OverlayLines.Count; i++)
                {
                    Line line = _OverlayLines[i];
                    var pen = GraphicsCache.GetPen(line.Col.HasValue ? line.Col.Value : System.Drawing.Color.Black, Math.Max(_OnePx, line.PenWidth));
                    _PageGraphics.DrawLine(pen, line.X1, line.Y1, line.X2, line.Y2);
                }
            }
        }
        /// <summary>
        /// Repeatedly takes the last image and merges it with the first overlapping image that is
        /// not from the template; with containment the smaller image is painted onto the larger
        /// one's bitmap, and with partial overlap both go into a new union bitmap. Lists with fewer
        /// than two images are returned as they are.
        /// </summary>
        private static List<Image> CombineImages(List<Image> images, out List<IDisposable> createdImages)
        {
            createdImages = new List<IDisposable>();

            if (images.Count < 2)
                return images;

            // unusedImages collects the result; merged images are added back to it and can take in
            // images processed later.
            var unusedImages = new List<Image>(images);

            do
            {
                var imgInner = images[images.Count - 1];
                images.RemoveAt(images.Count - 1);
                unusedImages.Remove(imgInner);

                foreach (var imgOuter in unusedImages)
                {
                    // Template images are never merged and are kept as they are.
                    if (imgInner.FromTemplate)
                        break;
                    if (imgOuter.FromTemplate)
                        continue;

                    var innerPic = new RectangleF() { X = imgInner.PosX, Y = imgInner.PosY, Width = imgInner.Width, Height = imgInner.Height };
                    var outerPic = new RectangleF() { X = imgOuter.PosX, Y = imgOuter.PosY, Width = imgOuter.Width, Height = imgOuter.Height };

                    if (innerPic.IntersectsWith(outerPic))
                    {
                        // When the taken image contains the other one, the other is painted onto
                        // the taken image's bitmap at its offset, and the taken image survives.
                        if (innerPic.Contains(outerPic)) //внутренняя картинка внутри внешней (зелёная печать в круглой)
                            //внутреннюю картинку в битмап внешней
                            DrawImageInto((Bitmap)imgInner.Img, imgOuter,
                                imgOuter.PosX - imgInner.PosX, imgOuter.PosY - imgInner.PosY);
                        else if (outerPic.Contains(innerPic)) //внешняя картинка внутри внутренней (круглая в зелёную)
                                                              //внешнюю картинку в битмап внутренней
                        {
                            // When the other image contains the taken one, the taken image is
                            // painted onto the other's bitmap and the surviving entry takes the
                            // other's position and size.
                            DrawImageInto((Bitmap)imgOuter.Img, imgInner,
                                imgInner.PosX - imgOuter.PosX, imgInner.PosY - imgOuter.PosY);
                            imgInner = new Image() { Img = imgOuter.Img, PosX = imgOuter.PosX, PosY = imgOuter.PosY, Width = imgOuter.Width, Height = imgOuter.Height };
                        }
                        else
                        {
                            // Partial overlap builds a union bitmap; rectangles (0,0,100,50) and
                            // (80,20,60,60) give a 140x80 canvas with the images drawn at (0,0)
                            // and (80,20).
                            var newRect = RectangleF.Union(innerPic, outerPic);

                            //создаём пустую битмап для комбинирования двух
                            Bitmap combinedBitmap = new Bitmap((int)newRect.Width, (int)newRect.Height,
                                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                            var combXpos = Math.Min(imgInner.PosX, imgOuter.PosX);
                            var combYpos = Math.Min(imgInner.PosY, imgOuter.PosY);

                            createdImages.Add(combinedBitmap);

                            // The new bitmap takes the DPI of the taken image.
                            combinedBitmap.SetResolution(
                                imgInner.Img.HorizontalResolution,
                                imgInner.Img.VerticalResolution);

                            //обе битмапы в новую
                            CombineImagesInto(combinedBitmap,
                                imgInner, imgInner.PosX - combXpos, imgInner.PosY - combYpos,
                                imgOuter, imgOuter.PosX - combXpos, imgOuter.PosY - combYpos);
                            imgInner = new Image() { Img = combinedBitmap, PosX = combXpos, PosY = combYpos, Width = newRect.Width, Height = newRect.Height };
                        }

                        // The absorbed image leaves both lists and only one merge is done per
                        // taken image.
                        unusedImages.Remove(imgOuter);
                        images.Remove(imgOuter);
                        break;
                    }
                }
                unusedImages.Add(imgInner);
            }
            while (images.Count > 0);

            // Reversed so the images come back in roughly their original order.
            unusedImages.Reverse();
            return unusedImages;
        }

        /// <summary>
        /// Paints both images onto one canvas at integer-truncated offsets, img2 over img1.
        /// </summary>
        private static void CombineImagesInto(System.Drawing.Image canvas, Image img1, float x1, float y1, Image img2, float x2, float y2)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(canvas))
            {
                g.DrawImage((System.Drawing.Image)img1.Img, (int)x1, (int)y1, img1.Width, img1.Height);
                g.DrawImage((System.Drawing.Image)img2.Img, (int)x2, (int)y2, img2.Width, img2.Height);
            }
        }

        /// <summary>
        /// Paints one image onto another's bitmap at integer-truncated offsets.
        /// </summary>
        private static void DrawImageInto(System.Drawing.Image canvas, Image img, float x, float y)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(canvas))
                g.DrawImage((System.Drawing.Image)img.Img, (int)x, (int)y, img.Width, img.Height);
        }

        private void PrepareDataProviders()
        {
            this.PopulateTables();
        }
        /// <summary>
        /// Builds the row instances of every template table: each static row becomes its own
        /// instance, the dynamic block is repeated once per data row with that row's provider, and
        /// group header and footer rows are inserted where the group field's value changes.
        /// </summary>
        public void PopulateTables()
        {
            foreach (var table in this._Template.Tables)
            {
                var inst = new TableInstance(table);
                this._TableInstances.Add(table, inst);
                // Tables with TabNum 0 get -1 here, so their dynamic block produces no rows.
                var tableRows = table.TabNum > 0 ? this._DataProvider.GetTableRowsCount(table.TabNum) : -1;
                string lastValue = null;
                FormattedValuesProviderBase grpDataProvider = null;
                int noGroup = 0;
                for (int iTmpl = 0; iTmpl < table.ChildItems.Count; iTmpl++)
                {
                    var tmpl = (RowTemplate)table.ChildItems[iTmpl];
                    // The vertical group header and footer templates are skipped here and only
                    // added through OpenGroup and CloseGroup.
                    if (iTmpl != table.VrtHeaderRow && iTmpl != table.VrtFooterRow)
                    {
                        if (tmpl.IsDynRow)
                        {
                            for (int iRow = 0; iRow < tableRows; iRow++)
                            {
                                var tmplDataProvider = this._DataProvider.CreateForTable(table.TabNum, iRow);
                                // вывод строк итого
                                string newValue;
                                // A new group starts when the group field's value differs by
                                // ordinal comparison; the first row always differs from the
                                // initial null.
                                if (table.VrtTab > 0 && tmplDataProvider.TryGetValueRaw(table.VrtGrpField, out newValue))
                                {
                                    if (string.CompareOrdinal(newValue, lastValue) != 0)
                                    {
                                        if (grpDataProvider != null)
                                            CloseGroup(table, inst, grpDataProvider);
                                        // Each group gets the group table's provider for its
                                        // running number.
                                        grpDataProvider = this._DataProvider.CreateForTable(table.VrtTab, noGroup++);
                                        if (grpDataProvider != null)
                                            OpenGroup(table, inst, grpDataProvider, tmplDataProvider);
                                        lastValue = newValue;
                                    }
                                }
                                // Each data row becomes one instance covering the whole dynamic
                                // block of template rows.
                                var rowInstance = inst.AddNewRow(table.FirstDynRow, table.DynRowsCnt, null);
                                rowInstance.DataProvider = tmplDataProvider;
                            }
                            // The last open group is closed after the data rows.
                            if (grpDataProvider != null)
                                CloseGroup(table, inst, grpDataProvider);
                            // Skips the rest of the dynamic block, which was just expanded for
                            // each data row.
                            iTmpl += table.DynRowsCnt - 1;
                        }
                        else
                            inst.AddNewRow(iTmpl, 1, null);
                    }
                }
            }
        }

        // open and close rows are used only in print
        private void OpenGroup(
            Table tab,
            TableInstance tableInstance,
            FormattedValuesProviderBase grpValuesProvider,
            FormattedValuesProviderBase tableDataProvider)
        {
            // The group header row reads from the group provider, with the first data row of the
            // group as co-provider, which RenderR tries after the other sources.
            if (tab.VrtHeaderRow > -1)
            {
                var rowInstance = tableInstance.AddNewRow(tab.VrtHeaderRow, 1, null);
                rowInstance.DataProvider = grpValuesProvider;
                rowInstance.DataProvider.CoProvider = tableDataProvider;
            }
        }

        private void CloseGroup(Table tab, TableInstance tableInstance, FormattedValuesProviderBase grpValuesProvider)
        {
            // The group footer row reads only from the group provider.
            if (tab.VrtFooterRow > -1)
            {
                var rowInstance = tableInstance.AddNewRow(tab.VrtFooterRow, 1, null);
                rowInstance.DataProvider = grpValuesProvider;
            }
        }

        /// <summary>
        /// Зарендеренный документ
        /// </summary>
        public byte[] PDFFile { get { return _PDFFile; } }

        public List<Table> Tables { get { return _Template.Tables; } }

        public List<DataContext.DataContextItem> ContextItems { get { return _Template.DataBindings; } }

        /// <summary>
        /// Returns the first bookmarked item whose Bookmark equals the label, or null; a label with
        /// quotes is reduced to the text inside the first pair, so GOTO "sec1" looks up sec1.
        /// </summary>
        public RenderedItem FindBookmark(string label)
        {
            string[] parts = label.Split('"');
            if (parts.Length > 1)
                label = parts[1];

            foreach (RenderedItem r in this._Bookmarks)
                if (r.Source.Bookmark == label)
                    return r;

            return null;
        }
        #region Trace Utils
        /// <summary>
        /// Recursively outlines every rendered cell with a rectangle, changing the color by 5 steps
        /// of 17 modulo 256 per cell.
        /// </summary>
        private void HightlightCells(System.Drawing.Graphics gfx, RenderedItem rendered, float originX, float originY)
        {
            var x = rendered.PosX + originX;
            var y = rendered.PosY + originY;
            if (rendered.Source.Type == ContentItemType.Cell)
            {
                _TraceColorNum += 5;
                using (var pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(((30 + _TraceColorNum * 17) % 256), ((100 + _TraceColorNum * 17) % 256), ((150 + _TraceColorNum * 17) % 256))))
                {
                    gfx.DrawRectangle(pen, x, y, rendered.Width, rendered.Height);
                }
            }
            if (rendered.ChildItems != null)
                foreach (RenderedItem ri in rendered.ChildItems)
                    HightlightCells(gfx, ri, x, y);
        }

        #endregion

        /// <summary>
        /// Opens the canvas for a page: it returns early when that page is already current unless
        /// forced, closes the previous sheet, starts a new PDF page or raster bitmap for pages from
        /// _FromPage on, and then draws the section's first header and footer. Returns true only
        /// when it drew headers and footers.
        /// </summary>
        private bool
            CheckCreatePageGraphics(int page, bool drawHeadFoot = true, bool force = false)
        {
            if (!force && this._DrawingPage != null && this._DrawingPage.Num == page)
                return false;
            if (force || this._FromPage <= page)
            {
                if (GoalIsPDF)
                {
                    // Factor from layout units to PDF page units, from the layout resolution over
                    // the template's.
                    float PageZoom = (float)_Resolution / _Template.Resolution;
                    if (_SKDocument == null)
                    {
                        if (_PDFStream == null)
                            _PDFStream = new MemoryStream();
                        // The first call creates a PDF/A document over the stream and opens its
                        // first page; later calls close the current page and open the next.
                        _SKDocument = SKDocument.CreatePdf(_PDFStream, new SKDocumentPdfMetadata() { PdfA = true });
                        _CurrentPageCanvas = this._SKDocument.BeginPage((PageZoom * this.PaperWidth), (PageZoom * this.PaperHeight));
                    }
                    else
                    {
                        ClosePage();
                        this._SKDocument.EndPage();
                        _CurrentPageCanvas = this._SKDocument.BeginPage(PageZoom * PaperWidth, PageZoom * PaperHeight);
                    }
                }
                else
                {
                    if (_PageGraphics != null) // предыдущая страница уже создана - закрываем её
                    {
                        this.ClosePage();
                        _PageGraphics.Dispose();
                        _PageGraphics = null;
                    }

                    //создаем буфер новой страницы и добавляем его в массив
                    System.Drawing.Bitmap page_renderbuffer = new System.Drawing.Bitmap(
                        (int)Math.Ceiling(this.PaperWidth * this._Zoom),
                        (int)Math.Ceiling(this.PaperHeight * this._Zoom));
                    page_renderbuffer.SetResolution(_Resolution, _Resolution);
                    _PageGraphics = System.Drawing.Graphics.FromImage(page_renderbuffer);
                    _PageGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    _PageGraphics.FillRectangle(Brushes.White, _PageGraphics.ClipBounds);

                    // Bitmaps are stored relative to the start page, so page 5 drawn from page 3
                    // is at index 2; the array grows as needed.
                    Array.Resize<System.Drawing.Bitmap>(ref this.RenderedBitmaps, page - this._FromPage + 1);
                    this.RenderedBitmaps[page - this._FromPage] = page_renderbuffer;

                    // The transform maps layout units to the bitmap when the resolution differs
                    // from the template's or a zoom is set; for example 192 over 96 at zoom 1
                    // gives a scale of 2.
                    if (this._Resolution != this._Template.Resolution || this._Zoom != 1)
                        _PageGraphics.ScaleTransform(((float)_Resolution) / _Template.Resolution * this._Zoom, ((float)_Resolution) / _Template.Resolution * this._Zoom);
                }

                //почистить список линий, ибо при превью они окажутся на всех страницах
                if (this._OverlayLines != null)
                    this._OverlayLines.Clear();
            }

            // The drawing page is updated even for pages below _FromPage, which get no canvas.
            this._DrawingPage = this._Pages == null ? null : this._Pages[page];
            if ((drawHeadFoot) && (_FromPage <= page))
            {
                // Navigation entries are rebuilt while the page is drawn.
                this._DrawingPage.Nav.Clear();
                // Header and footer coordinates are already sheet-relative, so the page offset is
                // set to zero while they are drawn and restored afterwards.
                float shiftY = this._DrawingPage.StartPosition;
                this._DrawingPage.StartPosition = 0;
                var rh = this._RenderedHeadersFooters[this._Section];
                if (rh.Headers.Count > 0)
                    this.DrawR(rh.Headers[0], 0, 0, true, false);
                if (rh.Footers.Count > 0)
                    this.DrawR(rh.Footers[0], 0, 0, true, false);
                this._DrawingPage.StartPosition = shiftY;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recursively paints one rendered node: its absolute position, a page switch when needed,
        /// its background, its text or special field, its children, any bitmap, and its borders.
        /// Returns false once the walk reaches items beyond _ToPage, which stops the callers.
        /// </summary>
        private bool DrawR(RenderedItem rendered, float originX, float originY, bool drawHeader, bool inTableRow)
        {
            // Hidden placeholders, such as span-covered cells, paint nothing and do not stop the
            // walk.
            if (rendered.Hidden) return true;
            if (rendered.Section != null)
                _Section = rendered.Section;
            float absPosX, absPosY;
            // Absolute items ignore the parent's origin.
            if (rendered.Source.Positioning == PositionType.Absolute)
            {
                absPosX = rendered.PosX;
                absPosY = rendered.PosY;
            }
            else
            {
                absPosX = rendered.PosX + originX;
                absPosY = rendered.PosY + originY;
            }

            // Rows laid out in a column are shifted by the column's start.
            if (rendered.Column != null)
                absPosX += rendered.Column.Start;

            // do not draw elements which is higher the beginning of current page
            if (_DrawingPage != null && absPosY + rendered.Height - _DrawingPage.StartPosition < 0)
                return true;

            // Sign QR images use the absolute position set by TuneQRPosition; every other node
            // stores the position computed here.
            if (rendered.Source.Type == ContentItemType.Image && rendered.BackgroundBitmap != null
                && _DataProvider.SignQRImageList != null && _DataProvider.SignQRImageList.Contains(rendered.BackgroundBitmap))
            {
                absPosX = rendered.AbsPosX;
                absPosY = rendered.AbsPosY;
            }
            else
            {
                rendered.AbsPosX = absPosX;
                rendered.AbsPosY = absPosY;
            }

            // check changing page here
            if (!drawHeader && !inTableRow)
                if (_DrawingPage == null || rendered.Page > _DrawingPage.Num)
                    CheckCreatePageGraphics(rendered.Page);
            // The page offset turns continuous Y into a position on the sheet.
            float posYedited = _DrawingPage.StartPosition;

            var rch = rendered as FormattedItem;

            var style = rch != null && rch.Style != null ? rch.Style : rendered.Source.Style;
            bool ignorebackcolor = false;

            // Backgrounds are filled only when not transparent and not white.
            if (style != null || rendered.BackColor.HasValue)
            {
                var bc = rendered.BackColor.HasValue ? rendered.BackColor.Value : style.BackColor;
                if (bc.A != 0 && !IsWhite(bc.R, bc.G, bc.B))
                {
                    // Very thin items are skipped: the limit is 4 scaled pixels plus 1, which is 5
                    // at 96 DPI and 4 at 72.
                    if (rendered.Height > 4 * this._Resolution / 96 + 1)
                        if (_SKDocument != null)
                            DrawPdfRect(absPosX, absPosY - posYedited, rendered.Width, rendered.Height, bc);
                        else
                        {
                            var brush = GraphicsCache.GetBrush(bc);
                            _PageGraphics.FillRectangle(brush, absPosX, absPosY - posYedited, rendered.Width, rendered.Height);
                        }
                }
            }

            if (rch != null)
            {
                var tsrc = (TextItem)rch.Source;
                // Special data fields are checkboxes, image fields, and page number and page count
                // fields.
                if (tsrc.IsDataField && tsrc.IsSpecialField)
                {
                    float x = absPosX + rch.FirstLinePosX;
                    float y = absPosY + rch.FirstLinePosY - posYedited;
                    if (tsrc.PropInfo != null)
                    {
                        if (tsrc.IsChecker)
                        {
                            var w = rch.Contents[0];
                            System.Drawing.Image image = w.String == null || w.String.Length == 0 || w.String[0] == '\u2610' || w.String[0] == '0'
                                ? Resources.Images.checkIsUnSet : Resources.Images.checkIsSet;
                            if (_SKDocument != null)
                                DrawPdfImage(image, false, x + _OnePx, y, rch.FirstLineHeight, rch.FirstLineHeight);
                            else
                                _PageGraphics.DrawImage(image, new RectangleF(x + _OnePx, y, rch.FirstLineHeight, rch.FirstLineHeight));
                            ignorebackcolor = true;
                        }
                        else if (tsrc.PropInfo.ImageFieldName != null)
                        {
                            // When printing, signature images appear only if the provider allows
                            // it.
                            if (!ForPrint ||
                                (this._DataProvider.PrintSignImages)) //на печати картинки выводим, если флаг true
                            {
                                System.Drawing.Bitmap bm;
                                // security code re-check
                                if (_DataProvider.TryGetImage(tsrc.PropName, out bm) && bm != null)
                                {
                                    //масштабирование подписи в ячейке
                                    float scale = (float)_Resolution / (float)bm.HorizontalResolution;
                                    var img = new Image()
                                    {
                                        Img = bm,
                                        // выравнивание по центру поля
                                        PosX = x + (rch.LastLinePosX - rch.FirstLinePosX) / 2f - scale * bm.Width / 2f,
                                        PosY = y + (rch.LastLinePosY + rch.LastLineHeight - rch.FirstLinePosY) / 2f - scale * bm.Height / 2f,
                                        Width = bm.Width * _Resolution / bm.HorizontalResolution,
                                        Height = bm.Height * _Resolution / bm.VerticalResolution
                                    };
                                    // For print the image is clamped inside the section's
                                    // printable area; otherwise only its vertical position is
                                    // clamped to the drawing page's margins.
                                    if (ForPrint)
                                    {
                                        if (img.PosX < _Section.PaperSize.MarginLeft)
                                            img.PosX = _Section.PaperSize.MarginLeft;
                                        if (img.PosX + img.Width > _Section.PaperSize.PaperWidth - _Section.PaperSize.MarginRight)
                                            img.PosX = _Section.PaperSize.PaperWidth - _Section.PaperSize.MarginRight - img.Width;
                                        if (img.PosY < _Section.PaperSize.MarginTop)
                                            img.PosY = _Section.PaperSize.MarginTop;
                                        if (img.PosY + img.Height > _Section.PaperSize.PaperHeight - _Section.PaperSize.MarginBottom)
                                            img.PosY = _Section.PaperSize.PaperHeight - _Section.PaperSize.MarginBottom - img.Height;
                                    }
                                    else
                                    {
                                        if (img.PosY + img.Height > _DrawingPage.PageSize.PaperHeight - _DrawingPage.PageSize.MarginBottom)
                                            img.PosY = _DrawingPage.PageSize.PaperHeight - _DrawingPage.PageSize.MarginBottom - img.Height;
                                        else if (img.PosY < _DrawingPage.PageSize.MarginTop)
                                            img.PosY = _DrawingPage.PageSize.MarginTop;
                                    }

                                    // The image is queued and drawn in ClosePage, on top of or, in
                                    // PDF, merged with other fixed images.
                                    _FixedPageImages.Add(img);
                                }
                            }
                            ignorebackcolor = true;
                        }
                    }
                    else if (tsrc.IsPageNumberField) //поле "стр."
                        rch.Contents[0].String = (_DrawingPage.Num + 1).ToString();
                    else if (tsrc.IsPageCountField) //поле с кол-вом стр. на печать
                        rch.Contents[0].String = this.PageCount.ToString();
                }

                if (tsrc.IsDataField && tsrc.PropInfo != null)
                {
                    // Print-excluded fields are not drawn when printing, and PDF-only fields are
                    // not drawn in raster; the walk still goes on.
                    if ((ForPrint && tsrc.PropInfo.NotPrinting) ||
                    (!this.GoalIsPDF && tsrc.PropInfo.OnlyForPrintPDF))
                        return true;
                }

                // A disabled data field is shown as non-editable when it has no dictionary, is
                // list-editable or is blocked for the receiver, unless it has a fixed list.
                bool isdisabled = tsrc.Disabled && tsrc.IsDataField && tsrc.PropInfo != null && tsrc.PropInfo.PXInfo != null
                    && (String.IsNullOrEmpty(tsrc.PropInfo.PXInfo.Dictionary) || tsrc.PropInfo.PXInfo.IsEditable == Report.Info.EEditableValue.LIST
                    || tsrc.PropInfo.BlockedReceiverEditing) && !tsrc.FixedList;

                // Editable data fields get a highlight: the node's back color, or Cornsilk when it
                // has none; checkers, disabled fields and read-only documents use the style's back
                // color.
                Color bc = tsrc.IsDataField && !tsrc.IsChecker && !isdisabled && !ReadOnly
                    ? rch.BackColor.HasValue ? rch.BackColor.Value : Color.Cornsilk : (rch.Style ?? rch.Source.Style).BackColor;

                // The highlight is not drawn for page numbers, image fields or SIGNERINFO, nor
                // when it is white.
                if (!tsrc.IsPageNumberField && !tsrc.IsImageField &&
                    tsrc.PropName != "SIGNERINFO" &&
                    !IsWhite(bc.R, bc.G, bc.B))
                {
                    {
                        if (this.GoalIsPDF)
                        {
                            // A multi-line field is highlighted with three rectangles: the first
                            // line up to the widest X, the full lines in between, and the last
                            // line up to its end.
                            if (rch.Multiline)
                            {
                                DrawPdfRect(absPosX + 1, absPosY + 1 - posYedited, rch.MaxPosX - rch.FirstLinePosX - 2, rch.FirstLineHeight - 2, bc);
                                DrawPdfRect(originX + rch.RowLeft + 1, absPosY + rch.FirstLineHeight + 1 - posYedited + 1, rch.MaxPosX - rch.RowLeft - 2, rch.LastLinePosY - rch.FirstLinePosY - rch.FirstLineHeight - 2, bc);
                                DrawPdfRect(originX + rch.RowLeft + 1, rch.LastLinePosY + absPosY + 1 - posYedited, rch.LastLinePosX - rch.RowLeft - 2, rch.LastLineHeight - 2, bc);
                            }
                            else
                                DrawPdfRect(absPosX + rch.FirstLinePosX + 1, absPosY + rch.FirstLinePosY + 1 - posYedited, rch.LastLinePosX - rch.FirstLinePosX - 2, rch.FirstLineHeight - 2, bc);
                            // A field that is the only child of its parent also fills the whole
                            // parent, which is typically the cell.
                            if (rch.Parent.ChildItems.Count == 1)
                                DrawPdfRect(absPosX, absPosY - posYedited, rch.Parent.Width, rch.Parent.Height, bc);
                        }
                        else
                        {
                            var b = GraphicsCache.GetBrush(bc);
                            if (rch.Parent.ChildItems.Count == 1)
                                _PageGraphics.FillRectangle(b, absPosX, absPosY - posYedited, rch.Parent.Width, rch.Parent.Height);
                            else if (rch.Multiline)
                            {
                                _PageGraphics.FillRectangle(b, absPosX + 1 + rch.FirstLinePosX, absPosY + rch.FirstLinePosY - posYedited + 1, rch.MaxPosX - rch.FirstLinePosX - 2, rch.FirstLineHeight - 1);
                                _PageGraphics.FillRectangle(b, originX + rch.RowLeft + 1, absPosY + rch.FirstLinePosY + rch.FirstLineHeight - posYedited, rch.MaxPosX - rch.RowLeft - 2, rch.LastLinePosY - rch.FirstLinePosY - rch.FirstLineHeight);
                                _PageGraphics.FillRectangle(b, originX + rch.RowLeft + 1, rch.LastLinePosY + absPosY - posYedited, rch.LastLinePosX - rch.RowLeft - 2, rch.LastLineHeight - 1);
                            }
                            else
                                _PageGraphics.FillRectangle(b, absPosX + rch.FirstLinePosX + 1, absPosY + rch.FirstLinePosY + 1 - posYedited, rch.LastLinePosX - rch.FirstLinePosX - 2, rch.FirstLineHeight - 2);
                        }
                    }
                }
                if (tsrc.IsDataField || tsrc.HRef != null)
                {
                    // Data fields and links are registered for navigation, flagged when the item
                    // fills its parent alone.
                    _DrawingPage.Nav.Add(rch, rch.Parent.ChildItems.Count == 1);
                }

                // Checkboxes and image fields have no text to draw.
                if (!ignorebackcolor)
                {
                    GraphicsCache.ZFont fn = null;
                    SKPaint xfn = null;
                    if (!this.GoalIsPDF)
                        fn = this.GetZFont(style, true);
                    else
                    {
                        xfn = this.GetXFont(style, true, false);
                        xfn.Color = new SKColor(style.ForeColor.R, style.ForeColor.G, style.ForeColor.B, style.ForeColor.A);
                    }
                    bool ul = style.Underlined;
                    // In raster, white text is drawn black and header text at half alpha; the PDF
                    // paint takes the style's fore color as it is.
                    System.Drawing.Color sc = style != null && style.ForeColor != Color.White ? style.ForeColor : Color.Black;
                    if (drawHeader) { sc = Color.FromArgb(128, sc); }

                    for (int i = 0; i < rch.Contents.Count; i++)
                    {
                        Word w = rch.Contents[i];

                        // Each word also gets the field's background behind it.
                        if (!IsWhite(bc.R, bc.G, bc.B))
                        {
                            if (GoalIsPDF)
                                DrawPdfRect(absPosX + w.PosX, absPosY + w.PosY - posYedited, w.Width, w.Height, bc);
                            else
                            {
                                var backgroundBrush = GraphicsCache.GetBrush(bc);
                                this._PageGraphics.FillRectangle(backgroundBrush, absPosX + w.PosX, absPosY + w.PosY - posYedited, w.Width, w.Height);
                            }
                        }
                        if (w.String != null)
                        {
                            // The baseline is the tallest of the word, item and line heights minus
                            // the common descent, so words in one run line up.
                            var trueHeight = Math.Max(w.Height, Math.Max(rch.Height, Math.Max(rch.FirstLineHeight, rch.LastLineHeight)));
                            if (this.GoalIsPDF)
                            {
                                float yPos = 0;
                                float offsetY = (float)Math.Floor(trueHeight - rch.MaxCellDescent - yPos);
                                // For PDF the Y is the baseline: the word's Y (0.2 when not
                                // positive) plus the offset, raised by 1 when underlined.
                                yPos = absPosY + (w.PosY > 0 ? w.PosY : 0.2f) - posYedited - (ul ? 1 : 0) + offsetY;

                                xfn.TextAlign = SKTextAlign.Left;
                                _CurrentPageCanvas.DrawText(w.String, absPosX + w.PosX, yPos, xfn);
                            }
                            else//raster
                            {

                                var b = GraphicsCache.GetBrush(sc);
                                StringFormat stringFormatTypographic = System.Drawing.StringFormat.GenericTypographic;
                                // The font ascent in pixels is height times cell ascent over line
                                // spacing, because DrawString takes the top of the text; with
                                // height 20, ascent 1600 and spacing 2000 it is 16, and trueHeight
                                // 20 with descent 4 gives an extra offset of 0.
                                var offsetY = (float)fn.Fnt.GetHeight(_PageGraphics) / (float)((FontFamily)fn.Fnt.FontFamily).GetLineSpacing(fn.Fnt.Style) * (float)fn.Fnt.FontFamily.GetCellAscent(fn.Fnt.Style);
                                var vertLetter = (float)Math.Floor(trueHeight - rch.MaxCellDescent - offsetY);
                                offsetY = absPosY + w.PosY - posYedited + vertLetter;
                                _PageGraphics.DrawString(w.String, fn.Fnt, b, absPosX + w.PosX, offsetY, stringFormatTypographic);
                            }
                        }
                        if (ul)
                        {
                            // The underline pen is resolution / 100 + 1 wide, for example 1 at 72
                            // and 4 at 300, and is drawn at the word's bottom less the pen width.
                            int penWidth = this._Resolution / 100 + 1;
                            float posY = absPosY + w.PosY - posYedited + w.Height - penWidth;

                            if (this.GoalIsPDF)
                                DrawPdfLine(absPosX + w.PosX, posY, absPosX + w.PosX + w.Width, posY, style.ForeColor, penWidth);
                            else
                            {
                                var pen = GraphicsCache.GetPen(style.ForeColor, penWidth);
                                this._PageGraphics.DrawLine(pen, absPosX + w.PosX, posY, absPosX + w.PosX + w.Width, posY);
                            }
                        }
                    }
                }
            }

            // Children are drawn after the node's own background and text; a false result stops
            // the whole walk.
            if (rendered.ChildItems != null)
                if (!DrawChildItems(rendered, absPosX, absPosY, drawHeader, inTableRow))
                    return false;

            // draw the background picture
            if (rendered.Source.Type == ContentItemType.Image && rendered.BackgroundBitmap != null)
            {
                // The bitmap is offset by the node's left and top margins and drawn at its
                // rendered size.
                if (_SKDocument != null)
                    DrawPdfImage(
                        rendered.BackgroundBitmap,
                        false,
                        absPosX + rendered.Source.Margin[BorderSide.Left],
                        absPosY - posYedited + rendered.Source.Margin[BorderSide.Top],
                        rendered.Width,
                        rendered.Height);
                else
                    _PageGraphics.DrawImage(rendered.BackgroundBitmap,
                        new RectangleF(
                            absPosX + rendered.Source.Margin[BorderSide.Left],
                            absPosY - posYedited + rendered.Source.Margin[BorderSide.Top],
                            rendered.Width,
                            rendered.Height));
            }

            // Borders are queued as overlay lines, which ClosePage draws last.
            if ((rendered.Source.Borders.Any || (rendered.Borders != null && rendered.Borders.Any)))
                DrawBorders(rendered, absPosX, absPosY);
            return true;
        }

        /// <summary>
        /// Проверяет, являются ли значения RGB белым цветом
        /// </summary>
        private bool IsWhite(int r, int g, int b)
        {
            // Alpha is ignored, so a fully transparent white still counts as white.
            return _ColorWhite.R == r && _ColorWhite.G == g && _ColorWhite.B == b;
        }

        /// <summary>
        /// Draws a node's children, skipping ahead along _ParentChain on a partial draw and
        /// stopping at the first child beyond _ToPage.
        /// </summary>
        private bool DrawChildItems(RenderedItem rendered, float absPosX, float absPosY, bool drawHeader, bool inTableRow)
        {
            bool result = true;

            //смещение относительно родителя, которая дочерних элементов
            var from = -1;

            //если выбирается страница с номером больше нуля
            if (this._ParentChain != null && this._ParentChain[0] == rendered)
            {
                // The chain is used up as the walk goes down; the next link's position is where
                // enumeration starts in this child list.
                this._ParentChain.RemoveAt(0);
                if (this._ParentChain.Count == 0)
                    this._ParentChain = null;
                else
                    from = this._ParentChain[0].PositionInParentCollection;
            }
            //если этот элемент ссылается на не вложенную таблицу (since nested ones are inside childs)
            if (rendered.Source.Type == ContentItemType.RowTemplate &&
                !((RowTemplate)rendered.Source).WithNestedTable)
                inTableRow = true;
            //идем по дочерним элементам родительского элемента

            //если есть дочерний элемент, из которого начнем
            IEnumerable<RenderedItem> enumerable = from >= 0 ?
                rendered.ChildItems.GetPositionedEnumerable(from) :
                rendered.ChildItems;
            //обходим дочерние элементы
            foreach (var ri in enumerable)
            {
                //дочерний элемент находится в пределах отрисовываемых страниц
                if (inTableRow ||
                    drawHeader ||
                    !this._ToPage.HasValue ||
                    ri.Page <= this._ToPage.Value)
                {
                    if (!DrawR(ri, absPosX, absPosY, drawHeader, inTableRow))
                    {
                        result = false;
                        break;
                    }
                }
                else
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Queues one sheet-relative line for each enabled side, using the node's override borders
        /// when present, the source's widths and the border color.
        /// </summary>
        private void DrawBorders(RenderedItem rendered, float absPosX, float absPosY)
        {
            // border drawing
            var borders = rendered.Borders != null ? rendered.Borders : rendered.Source.Borders;
            var borderWidths = rendered.Source.BorderWidths;
            float posYedited = _DrawingPage.StartPosition;
            if (borders[BorderSide.Left])
                _OverlayLines.Add(
                    new Line()
                    { X1 = absPosX, Y1 = absPosY - posYedited, X2 = absPosX, Y2 = absPosY + rendered.Height - posYedited, PenWidth = borderWidths[BorderSide.Left], Col = borders.Color });

            if (borders[BorderSide.Right])
                _OverlayLines.Add(
                    new Line()
                    { X1 = absPosX + rendered.Width, Y1 = absPosY - posYedited, X2 = absPosX + rendered.Width, Y2 = absPosY + rendered.Height - posYedited, PenWidth = borderWidths[BorderSide.Right], Col = borders.Color });

            if (borders[BorderSide.Top])
                _OverlayLines.Add(
                    new Line()
                    { X1 = absPosX, Y1 = absPosY - posYedited, X2 = absPosX + rendered.Width, Y2 = absPosY - posYedited, PenWidth = borderWidths[BorderSide.Top], Col = borders.Color });

            if (borders[BorderSide.Bottom])
                _OverlayLines.Add(
                    new Line()
                    { X1 = absPosX, Y1 = absPosY + rendered.Height - posYedited, X2 = absPosX + rendered.Width, Y2 = absPosY + rendered.Height - posYedited, PenWidth = borderWidths[BorderSide.Bottom], Col = borders.Color });
        }

        /// <summary>
        /// Releases the measuring graphics and bitmap, any open PDF document and stream, the page
        /// bitmaps when DisposeBitmaps allows it, and the template.
        /// </summary>
        public void Dispose()
        {
            this._Gfx.Dispose();
            this._GfxBitmap?.Dispose();

            MELVILIA.Report.ReportDraw.DisposePdfDoc(ref this._SKDocument, ref this._CurrentPageCanvas);
            if (_PDFStream != null)
                _PDFStream.Dispose();
            this.DoDisposeBitmaps();
            if (this._Template != null)
            {
                this._Template.Dispose();
                this._Template = null;
            }
        }
        private void DoDisposeBitmaps()
        {
            // With DisposeBitmaps false the caller keeps ownership of the page bitmaps.
            if (!this.DisposeBitmaps)
                return;
            foreach (var bm in this.RenderedBitmaps)
                bm.Dispose();
            // The array is replaced by an empty one, so later Draw calls start with no bitmaps.
            this.RenderedBitmaps = new System.Drawing.Bitmap[0];
        }

        /// <summary>
        /// Converts the image to encoded bytes with CreatePdfImage, decodes them into an SKImage
        /// and draws it into the given rectangle of the current PDF page.
        /// </summary>
        private void DrawPdfImage(System.Drawing.Image image, bool underlying, float x, float y, float width, float height)
        {
            using (MemoryStream stream = new MemoryStream(MELVILIA.Report.ReportDraw.CreatePdfImage(image)))
            using (SKManagedStream skstream = new SKManagedStream(stream))
            using (SKData data = SKData.Create(skstream))
            {
                using (SKImage skimage = SKImage.FromEncodedData(data))
                    _CurrentPageCanvas.DrawImage(skimage, new SKRect { Left = x, Top = y, Right = x + width, Bottom = y + height });
            }
        }

        private void DrawPdfLine(float x1, float y1, float x2, float y2, Color? color, float width)
        {
            // A null color is drawn black; the stroke width is width divided by 72, so 1 becomes
            // about 0.014.
            using (var paint = new SKPaint
                {
                    Color = new SKColor(
                        (color ?? Color.Black).R, (color ?? Color.Black).G, (color ?? Color.Black).B, (color ?? Color.Black).A),
                    StrokeWidth = width / 72
                })
                _CurrentPageCanvas.DrawLine(
                    new SKPoint { X = x1, Y = y1 },
                    new SKPoint { X = x2, Y = y2 },
                    paint);
        }

        private void DrawPdfRect(float x, float y, float width, float height, Color color)
        {

            // Fills the rectangle with an SKPaint that sets only the color, in its default fill
            // style.
            using (var paint = new SKPaint
                {
                    Color = new SKColor(color.R, color.G, color.B, color.A)
                })
                _CurrentPageCanvas.DrawRect(
                    x, y, width, height,
                    paint);
        }
    }
}
