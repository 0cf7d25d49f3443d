/*
 * Paints one report cell at a time for a native renderer that receives this object through its
 * COM-visible ICellPainter interface, and gathers what must be drawn over the finished page.
 * DoPaint sends text cells through the optional DelegateReportDrawCell hooks, adjusts rectangle,
 * colour, margins and font, then hands the text to the native DrawString export; image cells are
 * only queued in ImageToDraw. While painting it records anchor rectangles for signatures and
 * stamps in StampsBaseElement, merging competing kinds through InsertImageBaseElement. The page
 * drawer reads both lists after the native pass and then disposes the painter to free its
 * measuring surface.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MELVILIA.Report
{
    /// <summary>
    /// Position of an image cell captured during painting, in the same units as the cell rectangle;
    /// the page drawer draws it at 96 pixels per inch when _WidthC is zero, otherwise at _WidthC
    /// wide with the height kept to the image's aspect ratio.
    /// </summary>
    public class ImageDrawCellInfo
    {

        internal ReportImageCell _ImageCell;
        internal float _LeftC;
        internal float _TopC;
        internal float _WidthC;
    }

    /// <summary>
    /// Pairs the raw bytes of a signature or stamp image with the StampKind implied by its file
    /// name.
    /// </summary>
    internal class SignImageInfo
    {
        public StampKind Kind { get; set; }
        public Byte[] ImageData { get; set; }
        /// <summary>
        /// Returns null unless the cell can be drawn, is marked printed and its FileName equals one
        /// of three exact names; the comparison is case-sensitive, so "imgdirsign.bmp" gives null.
        /// ImageData holds a reference to the cell's own FileBuff array.
        /// </summary>
        public static SignImageInfo Create(ReportImageCell imageCell)
        {
            if (imageCell.CanDraw && imageCell.isPrinted)
            {
                if (imageCell.FileName == "IMGDIRSIGN.BMP") return new SignImageInfo() { Kind = StampKind.DirSign, ImageData = imageCell.FileBuff };
                if (imageCell.FileName == "IMGBUHSIGN.BMP") return new SignImageInfo() { Kind = StampKind.BuhSign, ImageData = imageCell.FileBuff };
                if (imageCell.FileName == "IMGPREDSTAMP.BMP") return new SignImageInfo() { Kind = StampKind.Stamp, ImageData = imageCell.FileBuff };
            }

            return null;
        }
    }

    /// <summary>
    /// Anchor rectangle where a signature or stamp image may be placed, tagged with the StampKind
    /// flags it accepts. The InsertImageBaseElement routines narrow or replace Kind as anchors
    /// compete. RealKind starts as Undefined and is compared with Stamp when the page drawer
    /// decides whether to centre an image.
    /// </summary>
    public class StampsBaseElement
    {
        internal System.Drawing.PointF _LTCorner;
        internal System.Drawing.SizeF _ElemSize;
        internal StampKind _Kind, _RealKind;
        /// <summary>
        /// Set when the element is inserted with replace true; the PDF merge routine lets such an
        /// element turn away later non-absolute anchors of a shared kind.
        /// </summary>
        internal bool HighPrioriry;
        /// <summary>
        /// True for anchors that come from an explicit cell Stamp code; these win over anchors
        /// found from caption text or field names.
        /// </summary>
        internal bool AbsPriority;

        internal System.Drawing.PointF LTCorner
        {
            get { return _LTCorner; }
        }

        internal System.Drawing.SizeF ElemSize
        {
            get { return _ElemSize; }
        }

        internal StampKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }

        internal StampKind RealKind
        {
            get { return _RealKind; }
            set { _RealKind = value; }
        }

        /// <summary>
        /// x, y is the top-left corner and w, h the size, in the coordinates DoPaint receives; a
        /// zero width marks a point anchor at the left or right edge of a caption.
        /// </summary>
        public StampsBaseElement(float x, float y, float w, float h)
        {
            this._LTCorner = new System.Drawing.PointF(x, y);
            this._ElemSize = new System.Drawing.SizeF(w, h);
            this._RealKind = StampKind.Undefined;
        }

    }

    /// <summary>
    /// ComVisible with AutoDispatch so Marshal.GetComInterfaceForObject can hand the object to the
    /// native renderer as ICellPainter.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class CellPainter : ICellPainter, IDisposable
    {
        private float _OnePxPrInInch;
        private IReport _Report;
        private int _SrcDpi;
        private DelegateReportDrawCell _DrawCellHandler;
        private System.Drawing.Graphics _Canvas;
        private System.Drawing.Graphics _CvnForCalc; //for methods around MeasureString
        private System.Drawing.Bitmap _CvnForCalcBitmap;
        /// <summary>
        /// Only a true value forces REP_KS and FIRM_EDRPOU field text to black; null and false keep
        /// the cell's own brush.
        /// </summary>
        private bool? _PrintDocRek;
        /// <summary>
        /// When true, the Instead hook is not called, NoPrintValue cells get no text and sign
        /// images not marked isPrinted are dropped.
        /// </summary>
        private bool _ForPrint;
        private bool _ViewAsBlank;
        /// <summary>
        /// Fixed for the painter's lifetime: _IsNNForm comes from ReportDraw.IsNNCharCode and makes
        /// a plain signature caption accept all three sign kinds; _IsPhysForm is true only for a
        /// non-null CharCode starting with "F".
        /// </summary>
        bool _IsNNForm = false, _IsPhysForm = false;
        /// <summary>
        /// Filled during DoPaint and read by the page drawer after the native pass to place sign
        /// and stamp images.
        /// </summary>
        private List<StampsBaseElement> _StampsBaseElements = new List<StampsBaseElement>();
        /// <summary>
        /// Null until the first image cell is painted; the page drawer tests for null and sets it
        /// back to null after drawing.
        /// </summary>
        private List<ImageDrawCellInfo> _ImageToDraw;

        //внутренняя копия схемы
        private ReportShema _Schema;

        //--------------------
        private const string NativeDll = "MELVILIA.Nativep.dll";
        /// <summary>
        /// Native export that renders text; the managed DrawString overload below flattens Font,
        /// Brush and StringFormat into these plain arguments.
        /// </summary>
        [DllImport(NativeDll, SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern void DrawString(IntPtr context, string text, string familyName, float emSize, int style, int brushColor,
                                              float left, float top, float width, float height,
                                              int alignment, int lineAlignment, int trimming, int formatFlags, int srcdpi, bool vertDirection);

        [DllImport(NativeDll, SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern void FillRectangle(IntPtr context, int brushColor, float left, float top, float width, float height);

        [DllImport(NativeDll, SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern void AlfaRectangle(IntPtr context, int alfa, float left, float top, float width, float height);
        //--------------------

        public List<StampsBaseElement> StampsBaseElement
        {
            get { return _StampsBaseElements; }
        }

        public bool IsPhysForm
        {
            get { return _IsPhysForm; }
        }

        public List<ImageDrawCellInfo> ImageToDraw
        {
            get { return _ImageToDraw; }
            // The setter lets the page drawer clear the list once its images are drawn.
            set { _ImageToDraw = value; }
        }

        /// <summary>
        /// Raises the Before hook for a cell and returns 1 when the handler sets Cancel, otherwise
        /// 0, also when no handler is attached. The left and top edges move in by 0.005 while the
        /// right and bottom edges stay where they were: left 1.0 and width 2.0 become 1.005 and
        /// 1.995, still ending at 3.0.
        /// </summary>
        public int Before(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height)
        {
            //засунул для двойной отрисовки
            left = left + 0.005f;
            top = top + 0.005f;
            width = width - 0.005f;
            height = height - 0.005f;

            if (_DrawCellHandler == null) return 0;
            ReportCell cell = cellIntf as ReportCell;
            ReportDataRow dataRow = dataRowIntf as ReportDataRow;
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(left, top, width, height);
            // The sender passed to the handler is null in every hook call of this class; report,
            // row, cell, canvas and native context travel in the args.
            ReportDrawCellArgs args = new ReportDrawCellArgs(_Report, dataRow, cell,
                                                            "",
                                                            EnumDrawType.Before, _Canvas, rect, context);
            _DrawCellHandler(null, args);
            return args.Cancel ? 1 : 0;
        }

        /// <summary>
        /// Row-level hook with no cell and an empty rectangle; it returns nothing, so a handler
        /// cannot cancel a row.
        /// </summary>
        public void BeforeRow(IntPtr context, IReportDataRow dataRowIntf)
        {
            if (_DrawCellHandler == null) return;

            ReportDataRow dataRow = dataRowIntf as ReportDataRow;
            ReportDrawCellArgs args = new ReportDrawCellArgs(_Report, dataRow, null,
                                                            "",
                                                            EnumDrawType.BeforeRow, _Canvas, new RectangleF(), context);
            _DrawCellHandler(null, args);
        }

        public void AfterRow(IntPtr context, IReportDataRow dataRowIntf)
        {
            if (_DrawCellHandler == null) return;

            ReportDataRow dataRow = dataRowIntf as ReportDataRow;
            ReportDrawCellArgs args = new ReportDrawCellArgs(_Report, dataRow, null,
                                                            "",
                                                            EnumDrawType.AfterRow, _Canvas, new RectangleF(), context);
            _DrawCellHandler(null, args);
        }

        /// <summary>
        /// DoPaint calls this only on screen; a nonzero result means the handler drew the cell
        /// itself and DoPaint stops before drawing text.
        /// </summary>
        public int Instead(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height)
        {
            if (_DrawCellHandler == null) return 0;
            ReportCell cell = cellIntf as ReportCell;
            ReportDataRow dataRow = dataRowIntf as ReportDataRow;
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(left, top, width, height);
            ReportDrawCellArgs args = new ReportDrawCellArgs(_Report, dataRow, cell,
                                                            "",
                                                            EnumDrawType.Instead, _Canvas, rect, context);
            _DrawCellHandler(null, args);
            return args.Cancel ? 1 : 0;
        }

        /// <summary>
        /// Same pattern as Before but without the rectangle adjustment; returns 1 when the handler
        /// sets Cancel.
        /// </summary>
        public int After(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height)
        {
            if (_DrawCellHandler == null) return 0;
            ReportCell cell = cellIntf as ReportCell;
            ReportDataRow dataRow = dataRowIntf as ReportDataRow;
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(left, top, width, height);
            ReportDrawCellArgs args = new ReportDrawCellArgs(_Report, dataRow, cell,
                                                            "",
                                                            EnumDrawType.After, _Canvas, rect, context);
            _DrawCellHandler(null, args);
            return args.Cancel ? 1 : 0;
        }

        /// <summary>
        /// Keeps gr as the canvas passed to handlers, and builds its own 1×1 bitmap with a Graphics
        /// used only for MeasureString, so measuring does not touch the target device. viewAsBlank
        /// turns on the font shrinking for DB cells in DoPaint.
        /// </summary>
        public CellPainter(IReport report, DelegateReportDrawCell drawCellHandler,
                           System.Drawing.Graphics gr,
                           bool? printDocRek,
                           bool forPrint, int srcDpi, float onePxInInch, ReportShema schema, bool viewAsBlank = false)
        {
            this._Report = report;
            this._DrawCellHandler = drawCellHandler;
            this._Canvas = gr;
            this._PrintDocRek = printDocRek;
            this._ForPrint = forPrint;
            this._SrcDpi = srcDpi;
            this._OnePxPrInInch = onePxInInch;

            System.Drawing.Bitmap b = new System.Drawing.Bitmap(1, 1);
            this._CvnForCalcBitmap = b;
            this._CvnForCalc = System.Drawing.Graphics.FromImage(b);

            this._IsNNForm = IsNNCharCode();
            // IsPhysForm needs a non-null CharCode; a null code gives false.
            this._IsPhysForm = report.CharCode != null && report.CharCode.StartsWith("F");

            this._Schema = schema;

            this._ViewAsBlank = viewAsBlank;
        }

        /// <summary>
        /// Handles one cell: image cells are queued and return early, text cells pass through
        /// hooks, layout changes and stamp-anchor detection and end in one native DrawString call.
        /// Cells that are neither image nor text cells draw nothing here.
        /// </summary>
        public void DoPaint(IntPtr context, IReportCell cellIntf, IReportDataRow dataRowIntf, float left, float top, float width, float height)
        {

            ReportCell cell = cellIntf as ReportCell;
            ReportDataRow dataRow = dataRowIntf as ReportDataRow;
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(left, top, width, height);
            ReportImageCell imgCell = cell as ReportImageCell;
            if (imgCell != null)
            {
                // Created lazily, so ImageToDraw stays null for pages without image cells, which
                // the page drawer checks.
                if (_ImageToDraw == null) _ImageToDraw = new List<ImageDrawCellInfo>();
                // When printing, sign images not marked isPrinted are dropped entirely.
                if (imgCell.IsSign && _ForPrint && !imgCell.isPrinted) { return; }
                // Images with an empty buffer or CanDraw false are not queued, yet still return
                // below, so an image cell never reaches the text path.
                if (imgCell.FileBuff != null && imgCell.FileBuff.Length > 0 && imgCell.CanDraw)
                {
                    //массив хранит изображения при печати
                    //потом эти объекты используются для дорисовки поверх всей формы

                    ImageDrawCellInfo imgDrawInfo = new ImageDrawCellInfo();
                    imgDrawInfo._ImageCell = imgCell;
                    imgDrawInfo._LeftC = left;
                    imgDrawInfo._TopC = top;
                    imgDrawInfo._WidthC = width;
                    //по топу не рассчитываю и расчитываю потом
                    _ImageToDraw.Add(imgDrawInfo);
                }
                return;
            }

            // When printing, NoPrintValue cells get no text and add no stamp anchors, because this
            // return comes before the anchor code.
            if (_ForPrint && cell.NoPrintValue)
                return;

            ReportTextCell textCell = cell as ReportTextCell;

            if (textCell != null)
            {
                // A nonzero Instead result ends painting before the Value hook runs.
                if (!_ForPrint)
                {
                    if (Instead(context, cellIntf, dataRowIntf, left, top, width, height) != 0) return;
                }

                string text;
                // Without a handler the cell's own text is used; with one, the Value hook may
                // replace it through args.Value.
                if (_DrawCellHandler == null)
                {
                    text = textCell.GetText();
                }
                else
                {
                    ReportDrawCellArgs args = new ReportDrawCellArgs(_Report, dataRow, cell,
                                                                    textCell.GetText(),
                                                                    EnumDrawType.Value, _Canvas, rect, context);
                    _DrawCellHandler(null, args);
                    text = args.Value;
                }

                System.Drawing.StringFormat format = textCell.Format;
                // FormatFlags is overwritten rather than combined, so flags set on the cell's
                // format give way to NoClip.
                format.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
                System.Drawing.Brush brush = textCell.Brush;
                // DB field text keeps its '|' characters and skips the vertical layout below; the
                // forced black brush applies only to the two named fields when _PrintDocRek is
                // true.
                if (cell is ReportDBCell)
                {
                    if (_PrintDocRek.HasValue && _PrintDocRek.Value &&
                        (((ReportDBCell)cell).FieldName == "REP_KS" ||
                         ((ReportDBCell)cell).FieldName == "FIRM_EDRPOU"))
                    {
                        brush = Brushes.Black;
                    }
                }
                else
                {
                    // In non-DB text '|' marks a line break.
                    text = text.Replace("|", Environment.NewLine);
                    // For vertical text in a fixed-height row the measured width is the text
                    // length along the column, and the rectangle is fitted to it: Near aligns the
                    // text to the bottom, Far keeps the top and shrinks the height, any other
                    // alignment centres it. Example: Y 1.0, height 2.0 and length 0.8 centred give
                    // Y 1.6 and height 0.8.
                    if (textCell.VerticalDirection && cell.Row.FixedHeight)
                    {
                        SizeF ss = _CvnForCalc.MeasureString(text, textCell.Font);
                        if (textCell.Format.Alignment == System.Drawing.StringAlignment.Near)
                        {
                            //по низу
                            rect.Y = rect.Y + rect.Height - ss.Width;
                        }
                        else if (textCell.Format.Alignment == System.Drawing.StringAlignment.Far)
                        {
                            rect.Height = ss.Width;
                        }
                        else
                        {
                            //по центру
                            rect.Y = (rect.Y + (rect.Height / 2)) - (ss.Width / 2);
                            rect.Height = ss.Width;
                        }
                    }
                }
                System.Drawing.SolidBrush sb = brush as System.Drawing.SolidBrush;
                // The document may recolour the text through OnForeFieldPaint; a changed colour is
                // swapped for a brush from the shared GDI cache. Brushes that are not SolidBrush
                // skip this step.
                if (_Report != null && sb != null)
                {
                    System.Drawing.Color b = sb.Color;
                    _Report.Document.OnForeFieldPaint("", 0, "", text, ref b);
                    if (b != sb.Color) brush = ReportShema.GetGDICache().GetBrush(b);
                }
                // Each positive margin shrinks the rectangle from its own side; zero and negative
                // margins are ignored.
                if (textCell.MarginLeft > 0)
                {
                    rect.X += textCell.MarginLeft;
                    rect.Width -= textCell.MarginLeft;
                }
                if (textCell.MarginTop > 0)
                {
                    rect.Y += textCell.MarginTop;
                    rect.Height -= textCell.MarginTop;
                }
                if (textCell.MarginRight > 0)
                {
                    rect.Width -= textCell.MarginRight;
                }
                if (textCell.MarginBottom > 0)
                {
                    rect.Height -= textCell.MarginBottom;
                }

                // Whitespace-only text gets a zero-width space (U+200B) in front so it is no
                // longer whitespace-only; null and empty text pass unchanged.
                if (text != null && text.Length > 0 && text.Trim().Length == 0)
                {
                    text = (char)0x200B + text;
                }

                if (_StampsBaseElements == null) _StampsBaseElements = new List<StampsBaseElement>();
                // An explicit Stamp code gives an absolute-priority anchor over the whole cell,
                // added even when the schema has image anchors.
                if (cell.Stamp != 0)
                {
                    InsertImageBaseElement(new StampsBaseElement(left, top, width, height)
                    {
                        Kind = (StampKind)cell.Stamp,
                        AbsPriority = true
                    }, true);
                }

                // Anchors from caption text and field names are looked for only when the schema
                // defines no image anchors.
                if (!_Schema.ImageAnchorsPresent && cell is ReportTextCell)
                {
                    ReportTextCell cellt = cell as ReportTextCell;
                    if (cellt.Text != null)
                    {
                        // A stamp caption gives a zero-width anchor at the left edge for Near
                        // alignment, at the right edge for Far, and the whole cell otherwise.
                        if (cellt.Text.Trim() == "М.П." || cellt.Text.Trim() == "М. П.")
                        {
                            if (cellt.Format.Alignment == System.Drawing.StringAlignment.Near)
                            {
                                InsertImageBaseElement(new StampsBaseElement(left, top, 0, height)
                                {
                                    Kind = StampKind.Stamp
                                }, true);
                            }
                            else if (cellt.Format.Alignment == System.Drawing.StringAlignment.Far)
                            {
                                InsertImageBaseElement(new StampsBaseElement(left + width, top, 0, height)
                                {
                                    Kind = StampKind.Stamp
                                }, true);
                            }
                            else
                            {
                                InsertImageBaseElement(new StampsBaseElement(left, top, width, height)
                                {
                                    Kind = StampKind.Stamp
                                }, true);
                            }
                        }
                        else if (cellt.Text.Trim() == "підпис" || cellt.Text.Trim() == "(підпис)" || cellt.Text.Trim() == "(пiдпис)")
                        {
                            // On NN forms a signature caption accepts all three sign kinds;
                            // elsewhere the anchor is inserted with Kind left at its default.
                            if (_IsNNForm)
                            {
                                InsertImageBaseElement(new StampsBaseElement(left, top, width, height)
                                {
                                    Kind = StampKind.EmployeeSign | StampKind.BuhSign | StampKind.DirSign
                                }, true);
                            }
                            else
                            {
                                InsertImageBaseElement(new StampsBaseElement(left, top, width, height), true);
                            }
                        }
                    }
                    // Signer fields add non-replacing anchors: FIRM_RUK, RUK and VIK_RUK accept
                    // EmployeeSign and DirSign, FIRM_BUH and BUH accept BuhSign.
                    if (cell is ReportDBCell)
                    {
                        ReportDBCell dbCell = cell as ReportDBCell;
                        if (dbCell.FieldName == "FIRM_RUK" || dbCell.FieldName == "RUK" || dbCell.FieldName == "VIK_RUK")
                        {
                            InsertImageBaseElement(new StampsBaseElement(left, top, width, height)
                            {
                                Kind = StampKind.EmployeeSign | StampKind.DirSign
                            }, false);
                        }
                        else if (dbCell.FieldName == "FIRM_BUH" || dbCell.FieldName == "BUH")
                        {
                            InsertImageBaseElement(new StampsBaseElement(left, top, width, height)
                            {
                                Kind = StampKind.BuhSign
                            }, false);
                        }
                    }
                }
                Font font = textCell.Font;
                // In blank view DB text shrinks in 0.01 steps until its measured width, turned
                // from measuring pixels into inches by DpiX, fits the rectangle. Each step
                // disposes the font it made before, and the cell's own font is never disposed.
                if (_ViewAsBlank && textCell is ReportDBCell)
                {
                    SizeF ss = _CvnForCalc.MeasureString(text, textCell.Font);
                    float w = ss.Width / _CvnForCalc.DpiX;
                    float curSize = textCell.Font.Size;
                    while (w > rect.Width)
                    {
                        curSize -= 0.01f;
                        if (font != textCell.Font) font.Dispose();
                        font = new Font(textCell.Font.FontFamily, curSize, textCell.Font.Style,
                            textCell.Font.Unit, textCell.Font.GdiCharSet, textCell.Font.GdiVerticalFont);
                        ss = _CvnForCalc.MeasureString(text,font);
                        w = ss.Width / _CvnForCalc.DpiX;                        
                    }
                }

                // Only the last font goes to the native call; it is disposed afterwards if it was
                // made here.
                DrawString(context, text, font, brush, rect, format, _SrcDpi, textCell.VerticalDirection);
                if (font != textCell.Font) font.Dispose();
            }
        }

        /// <summary>
        /// Merges a new anchor into _StampsBaseElements, scanning from the newest entry back. An
        /// absolute anchor strips its kinds from a non-absolute entry and takes that entry's slot
        /// when nothing is left; a non-absolute anchor loses the kinds an absolute entry holds and
        /// is dropped when nothing is left; between equals, a new Undefined anchor takes over the
        /// old entry's kind and slot. Otherwise it is appended. Example: an
        /// EmployeeSign|BuhSign|DirSign caption anchor meeting an absolute DirSign stamp code keeps
        /// EmployeeSign|BuhSign, and the stamp anchor is appended.
        /// </summary>
        private void InsertImageBaseElement(StampsBaseElement element, bool replace)
        {
            // HighPrioriry is only recorded here; this merge does not read it.
            if (replace) element.HighPrioriry = true;
            for (int i = _StampsBaseElements.Count - 1; i >= 0; i--)
            {
                // An Undefined new kind is checked against every entry; otherwise only entries
                // sharing a flag are considered.
                if (element.Kind == StampKind.Undefined || (_StampsBaseElements[i].Kind & element.Kind) != 0)
                {
                    if (element.AbsPriority && !_StampsBaseElements[i].AbsPriority)
                    {
                        //существующий элемент может быть только частично замещен, затертое необходимо удалить
                        StampKind kind = (_StampsBaseElements[i].Kind & (~element.Kind));
                        if (kind == StampKind.Undefined)
                        {
                            //при необходимости замещаем существующий элемент
                            _StampsBaseElements[i] = element;
                            return;
                        }
                        else _StampsBaseElements[i].Kind = kind;
                    }
                    else if (_StampsBaseElements[i].AbsPriority && !element.AbsPriority)
                    {
                        //существующий элемент имеет приоритет и нужно проверить частичное затирание
                        StampKind kind = (element.Kind & (~_StampsBaseElements[i].Kind));
                        if (kind == StampKind.Undefined)
                            return;
                        else element.Kind = kind;
                    }
                    else
                    {
                        if (element.Kind == StampKind.Undefined)
                        {
                            //нужно замещать предыдущий элемент
                            element.Kind = _StampsBaseElements[i].Kind;
                            _StampsBaseElements[i] = element;
                            return;
                        }
                        else if (_StampsBaseElements[i].Kind == StampKind.Undefined)
                        {
                            //нужно замещаться предыдущим элементом
                            _StampsBaseElements[i].Kind = element.Kind;
                            return;
                        }
                    }
                }
            }
            _StampsBaseElements.Add(element);
        }

        /// <summary>
        /// Goes through ReportDraw so a registered NaklFunctionCheck overrides the built-in code
        /// list.
        /// </summary>
        private bool IsNNCharCode()
        {
            return ReportDraw.IsNNCharCode(this._Report);
        }

        /// <summary>
        /// Detaches the handler and drops the canvas reference without disposing it, since the
        /// canvas belongs to the caller; the measuring Graphics is disposed before the bitmap it
        /// draws on.
        /// </summary>
        public void Dispose()
        {
            if (this._DrawCellHandler != null)
            {
                // RemoveAll with the same delegate as source and value removes every invocation,
                // leaving null.
                System.Delegate.RemoveAll(this._DrawCellHandler, this._DrawCellHandler);
            }
            this._DrawCellHandler = null;
            this._Canvas = null;
            this._CvnForCalc.Dispose();
            this._CvnForCalc = null;
            if (this._CvnForCalcBitmap != null) this._CvnForCalcBitmap.Dispose();
            this._CvnForCalcBitmap = null;
        }

        /// <summary>
        /// Flattens GDI+ objects for the native export: text over 32000 characters is cut to 32000,
        /// a brush that is not a SolidBrush is sent as colour 0, and enum values go as their
        /// integer values. A null string passes through uncut.
        /// </summary>
        public static void DrawString(IntPtr context, string s, System.Drawing.Font font, System.Drawing.Brush brush, System.Drawing.RectangleF rect, System.Drawing.StringFormat format, int srcDpi, bool vertDirection)
        {
            System.Drawing.SolidBrush sb = brush as System.Drawing.SolidBrush;
            if (s?.Length > 32000)
                s = s.Substring(0, 32000);
            DrawString(context, s, font.FontFamily.Name, font.Size, (int)(font.Style), sb == null ? 0 : sb.Color.ToArgb(),
                                           rect.Left, rect.Top, rect.Width, rect.Height,
                                           (int)(format.Alignment), (int)(format.LineAlignment), (int)(format.Trimming), (int)(format.FormatFlags), srcDpi, vertDirection);
        }

        /// <summary>
        /// Same colour rule as DrawString: only a SolidBrush passes its ARGB value.
        /// </summary>
        public static void FillRectangle(IntPtr context, System.Drawing.Brush brush, System.Drawing.RectangleF rect)
        {
            System.Drawing.SolidBrush sb = brush as System.Drawing.SolidBrush;
            FillRectangle(context, sb == null ? 0 : sb.Color.ToArgb(),
                                rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// Draws black borders as filled strips, only for sides wider than 17; each strip is
        /// centred on its edge and horizontal strips are lengthened by the strip width so corners
        /// join. Example: BorderTopWidth 36 gives 0.025 thick, shifted 0.0125 up and left, so a
        /// rectangle at (1, 2) with width 3 fills (0.9875, 1.9875, 3.025, 0.025).
        /// </summary>
        public static void LineToCell(IntPtr context, ReportCell cell, System.Drawing.RectangleF rect)
        {
            //X pt = 20 
            if (cell.BorderTopWidth > 17)
            {
                float width = (cell.BorderTopWidth / 1440f);
                float adjust = width / 2f;
                FillRectangle(context, -16777216/* Color.Black.ToArgb()*/, rect.Left - adjust, rect.Top - adjust, rect.Width + width, width);
            }
            if (cell.BorderBottomWidth > 17)
            {
                float width = (cell.BorderBottomWidth / 1440f);
                float adjust = width / 2f;
                FillRectangle(context, -16777216/* Color.Black.ToArgb()*/, rect.Left - adjust, rect.Top + rect.Height - adjust, rect.Width + width, width);
            }
            if (cell.BorderLeftWidth > 17)
            {
                float width = (cell.BorderLeftWidth / 1440f);
                float adjust = width / 2f;
                FillRectangle(context, -16777216/* Color.Black.ToArgb()*/, rect.Left - adjust, rect.Top - adjust, width, rect.Height + width);
            }
            if (cell.BorderRigthWidth > 17)
            {
                float width = (cell.BorderRigthWidth / 1440f);
                float adjust = width / 2f;
                FillRectangle(context, -16777216/* Color.Black.ToArgb()*/, rect.Left + rect.Width - adjust, rect.Top - adjust, width, rect.Height + width);
            }
        }

        /// <summary>
        /// Passes alfa and the rectangle's edges straight to the native export.
        /// </summary>
        public static void AlfaRectangle(IntPtr context, int alfa, System.Drawing.RectangleF rect)
        {
            AlfaRectangle(context, alfa, rect.Left, rect.Top, rect.Width, rect.Height);
        }
    }
}
