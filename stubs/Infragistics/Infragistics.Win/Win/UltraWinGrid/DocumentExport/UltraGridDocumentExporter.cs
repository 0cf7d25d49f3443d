// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter): only the members the project calls.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Section;

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>Exports a grid's shown columns and rows as a table into a report section.</summary>
    public class UltraGridDocumentExporter : System.ComponentModel.Component
    {
        public PageSize TargetPaperSize { get; set; } = PageSize.A4;
        public PageMargins Margins { get; set; } = new PageMargins(36, 36, 36, 36);
        public PageOrientation TargetPaperOrientation { get; set; }
        public AutoSize AutoSize { get; set; }

        public void Export(UltraGrid grid, ISection section)
        {
            ReportSection target = (ReportSection)section;
            PageSize size = TargetPaperSize ?? PageSize.A4;
            if (TargetPaperOrientation == PageOrientation.Landscape && size.Width < size.Height) size = new PageSize(size.Height, size.Width);
            target.PageSize = size;
            target.PageMargins = Margins;
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            foreach (UltraGridColumn column in grid.Rows.Band.OrderedColumns)
                if (!column.Hidden) columns.Add(column);
            target.Captions = columns.ConvertAll(c => c.Header.Caption).ToArray();
            // AutoSize is never read in this stub, so the widths always come from the grid's
            // column widths, while the Infragistics exporter can size columns to their content.
            target.Widths = columns.ConvertAll(c => (float)c.Width).ToArray();
            // Only the top band's visible rows are written, as flat rows of cell text; the
            // Infragistics exporter also writes child band rows beneath their parents.
            foreach (UltraGridRow row in grid.VisibleRowsList.FindAll(r => r.Band == grid.Rows.Band)) // the top band's, in its columns
                target.Rows.Add(columns.ConvertAll(c => row.Cells[c].Text).ToArray());
        }
    }
}
