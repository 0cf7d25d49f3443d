// A stand-in for the DevExpress library (DevExpress.XtraPdfViewer): only what the suite calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.XtraPdfViewer
{
    /// <summary>
    /// A plain stand-in for the PDF viewer: it reads the document's pages and shows each as an outlined sheet of its
    /// size at the current zoom, with its number; drawing page content needs a renderer and is left out. Printing hands
    /// one sheet a page to System.Drawing.Printing.
    /// </summary>
    public class PdfViewer : ScrollableControl
    {
        private const int Gap = 10;
        private readonly List<SizeF> pages = new List<SizeF>();
        private float zoomFactor = 100;

        public PdfViewer()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        public event PdfZoomChangedEventHandler ZoomChanged;

        public event PdfPopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>
        /// Only stored: this stub never keeps the stream after loading, while DevExpress drops it
        /// only when this is true.
        /// </summary>
        public bool DetachStreamAfterLoadComplete { get; set; }

        public bool ShowPrintStatusDialog { get; set; }

        /// <summary>
        /// Only stored: this stub has no navigation pane, while DevExpress opens its bookmarks and
        /// thumbnails pane as this asks.
        /// </summary>
        public PdfNavigationPaneVisibility NavigationPaneInitialVisibility { get; set; }

        /// <summary>The zoom in percent, from 10 to 500.</summary>
        public float ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                if (value < 10 || value > 500)
                    throw new ArgumentOutOfRangeException(nameof(value));
                if (zoomFactor == value)
                    return;
                zoomFactor = value;
                UpdateScrollSize();
                ZoomChanged?.Invoke(this, new PdfZoomChangedEventArgs(value));
            }
        }

        /// <summary>Reads the page sizes of a PDF document; the stream is not kept.</summary>
        public void LoadDocument(Stream stream)
        {
            stream.Position = 0;
            pages.Clear();
            using (PdfSharp.Pdf.PdfDocument document = PdfReader.Open(stream, PdfDocumentOpenMode.Import))
            {
                foreach (PdfSharp.Pdf.PdfPage page in document.Pages)
                {
                    SizeF size = new SizeF((float)page.Width.Point, (float)page.Height.Point);
                    pages.Add(page.Rotate % 180 == 0 ? size : new SizeF(size.Height, size.Width));
                }
            }
            UpdateScrollSize();
        }

        public void CloseDocument()
        {
            pages.Clear();
            UpdateScrollSize();
        }

        /// <summary>Prints a sheet for each page of the document with the given printer settings.</summary>
        public void Print(PdfPrinterSettings settings)
        {
            if (pages.Count == 0)
                return;
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            {
                document.PrinterSettings = settings.Settings;
                if (!ShowPrintStatusDialog)
                    document.PrintController = new StandardPrintController();
                document.PrintPage += (sender, e) =>
                {
                    DrawSheet(e.Graphics, e.MarginBounds, next);
                    next++;
                    e.HasMorePages = next < pages.Count;
                };
                document.Print();
            }
        }

        private void UpdateScrollSize()
        {
            float scale = zoomFactor / 100;
            float width = 0;
            float height = Gap;
            foreach (SizeF page in pages)
            {
                width = Math.Max(width, page.Width * scale);
                height += page.Height * scale + Gap;
            }
            AutoScrollMinSize = new Size((int)width + 2 * Gap, (int)height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float scale = zoomFactor / 100;
            float y = Gap + AutoScrollPosition.Y;
            for (int i = 0; i < pages.Count; i++)
            {
                SizeF size = new SizeF(pages[i].Width * scale, pages[i].Height * scale);
                float x = Math.Max(Gap, (ClientSize.Width - size.Width) / 2) + AutoScrollPosition.X;
                Rectangle sheet = Rectangle.Round(new RectangleF(new PointF(x, y), size));
                e.Graphics.FillRectangle(Brushes.White, sheet);
                DrawSheet(e.Graphics, sheet, i);
                y += size.Height + Gap;
            }
        }

        private void DrawSheet(Graphics graphics, Rectangle sheet, int index)
        {
            graphics.DrawRectangle(Pens.Gray, sheet);
            TextRenderer.DrawText(graphics, (index + 1) + " / " + pages.Count, Font, sheet, Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
                return;
            // This stub offers only two zoom steps, while DevExpress fills this menu with more
            // commands, such as its selection and hand tools, rotation and printing.
            List<ToolStripItem> items = new List<ToolStripItem>
            {
                new ToolStripMenuItem("+", null, (sender, args) => ZoomFactor = Math.Min(500, zoomFactor + 10)),
                new ToolStripMenuItem("-", null, (sender, args) => ZoomFactor = Math.Max(10, zoomFactor - 10))
            };
            PopupMenuShowing?.Invoke(this, new PdfPopupMenuShowingEventArgs(items));
            if (items.Count == 0)
                return;
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.AddRange(items.ToArray());
            menu.Closed += (sender, args) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(this, e.Location);
        }
    }
}
