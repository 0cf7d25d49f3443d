// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridPrintDocument): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Prints a grid's shown rows as a table, page after page.</summary>
    public class UltraGridPrintDocument : Infragistics.Win.Printing.UltraPrintDocument
    {
        private int nextRow;

        public UltraGridPrintDocument() { }

        /// <summary>
        /// This prints only the top band's shown rows as plain bordered text under a header line,
        /// and RowProperties is never read; Infragistics prints the grid with its child bands and
        /// the row appearances chosen by RowProperties.
        /// </summary>
        public UltraGridPrintDocument(IContainer container)
        {
            container.Add(this);
        }

        public UltraGrid Grid { get; set; }
        /// <summary>Which of the rows' own properties (appearances, heights) the print takes over.</summary>
        public RowPropertyCategories RowProperties { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            nextRow = 0;
            PageNumber = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (Grid == null) return;
            // A page header with no height set gets 60 units, placed just above the top margin.
            int headerHeight = Header.Height > 0 ? Header.Height : 60;
            Rectangle headerRect = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top - headerHeight, e.MarginBounds.Width, headerHeight);
            OnPageHeaderPrinting(new Infragistics.Win.Printing.HeaderFooterPrintingEventArgs(e.Graphics, headerRect));
            List<UltraGridRow> rows = Grid.VisibleRowsList.FindAll(r => r.Band == Grid.Rows.Band); // the top band's, in its columns
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in Grid.Rows.Band.OrderedColumns)
                if (!column.Hidden) columns.Add(column);
            Font font = Grid.Font;
            float lineHeight = font.GetHeight(e.Graphics) + 4;
            float y = e.MarginBounds.Top;
            float totalWidth = 0;
            foreach (UltraGridColumn column in columns) totalWidth += column.Width;
            // Columns wider in total than the margins are shrunk evenly: for 1000 units of columns
            // in a 500-unit margin, each is drawn at half its width.
            float scale = totalWidth > e.MarginBounds.Width ? e.MarginBounds.Width / totalWidth : 1f;
            if (!string.IsNullOrEmpty(Header.TextCenter))
            {
                e.Graphics.DrawString(Header.TextCenter, font, Brushes.Black, e.MarginBounds.Left, y);
                y += lineHeight;
            }
            DrawLine(e.Graphics, columns, null, font, scale, e.MarginBounds.Left, y, lineHeight);
            y += lineHeight;
            while (nextRow < rows.Count && y + lineHeight <= e.MarginBounds.Bottom)
            {
                DrawLine(e.Graphics, columns, rows[nextRow++], font, scale, e.MarginBounds.Left, y, lineHeight);
                y += lineHeight;
            }
            // nextRow stays between pages, so the next page resumes at the first row that did not
            // fit.
            e.HasMorePages = nextRow < rows.Count;
        }

        private static void DrawLine(Graphics graphics, List<UltraGridColumn> columns, UltraGridRow row, Font font, float scale, float x, float y, float height)
        {
            foreach (UltraGridColumn column in columns)
            {
                RectangleF rect = new RectangleF(x, y, column.Width * scale, height);
                graphics.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                string text = row == null ? column.Header.Caption : row.Cells[column].Text;
                graphics.DrawString(text, font, Brushes.Black, rect, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                x += rect.Width;
            }
        }

    }
}
