using Infragistics.Documents.Reports.Report;
using Infragistics.Documents.Reports.Report.Projection;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.DocumentExport;

using System.Drawing;
using System.Drawing.Printing;

namespace EvreTix.Utl;
/// <summary>
/// Class to print since Infragistics UltraWinGrid
/// </summary>
public class InfragisticUltraGridPrintDocument : PrintDocument
{
  /// <summary>
  /// Initializes a new instance of the <see cref="InfragisticUltraGridPrintDocument"/> class.
  /// </summary>
  /// <param name="ultraGrid">The ultra grid.</param>
  public InfragisticUltraGridPrintDocument (UltraGrid ultraGrid)
  {
    _docExport = new UltraGridDocumentExporter();
    _ultraGrid = ultraGrid;
  }

  /// <summary>
  /// Starts each print job from the first page with a freshly generated report.
  /// </summary>
  /// <param name="e">A <see cref="PrintEventArgs"/> that contains the event data.</param>
  protected override void OnBeginPrint (PrintEventArgs e)
  {
    base.OnBeginPrint(e);
    _currentPrintPageNumber = 0;
    _report = null;
  }


  /// <summary>
  /// The <see cref="E:PrintPage" /> event is raised for each page as it prints. 
  /// The <see cref="E:PrintPage" /> event is the main event associated with printing.
  /// </summary>
  /// <remarks>
  /// The <see cref="PrintPageEventArgs" /> associated with this event defines settings
  /// that are available to manipulate page layout, such as the raw page size and printer resolution. 
  /// In addition to these
  /// settings, the <see cref="E:System.Drawing.Printing.PrintDocument.PrintPage" /> event provides a <see cref="T:System.Drawing.Graphics" />
  /// that is used for drawing the contents of the page.
  /// </remarks>
  /// <param name="e">A <see cref="T:System.Drawing.Printing.PrintPageEventArgs" /> that contains the event data.</param>
  protected override void OnPrintPage (PrintPageEventArgs e)
  {
    base.OnPrintPage(e);

    // Copies the margin bounds, which PrintRegionToRectangle receives but does not use for
    // drawing.
    var bounds = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, e.MarginBounds.Width, e.MarginBounds.Height);

    // The report is built once on the first page, using that page's settings; later pages reuse
    // it.
    if (_report == null)
      GenerateReport(e);

    PrintRegionToRectangle(e, bounds);
  }


  /// <summary>
  /// Prints the region to rectangle.
  /// </summary>
  /// <param name="e">The <see cref="PrintPageEventArgs"/> instance containing the event data.</param>
  /// <param name="rect">The rectangle.</param>
  public void PrintRegionToRectangle (PrintPageEventArgs e, Rectangle rect)
  {
    var graphics = new Infragistics.Documents.Reports.Graphics.Graphics(e.Graphics);

    // Each call draws the next generated page, so it relies on GenerateReport having run first.
    IProjectionPage page = _pages[_currentPrintPageNumber];

    graphics.Scale(_widthRatio, _heightRatio);

    page.Draw(graphics);

    _currentPrintPageNumber++;

    // Printing stops after the last generated page.
    e.HasMorePages = (_currentPrintPageNumber < _pages.Count);
  }


  /// <summary>
  /// Prints the body.
  /// </summary>
  public void PrintBody ()
  {
  }

  /// <summary>
  /// Generates the report.
  /// </summary>
  /// <param name="e">The <see cref="PrintPageEventArgs"/> instance containing the event data.</param>
  private void GenerateReport (PrintPageEventArgs e)
  {
    _report = new Report();
    Infragistics.Documents.Reports.Report.Section.ISection section = _report.AddSection();

    // Paper size and margins come from PageSettings in hundredths of an inch and are converted
    // with ppCoef; 827 becomes about 594.
    _docExport.TargetPaperSize = new PageSize(
        PixelToPoint(e.PageSettings.PaperSize.Width),
        PixelToPoint(e.PageSettings.PaperSize.Height));

    _docExport.Margins = new PageMargins(
        PixelToPoint(e.PageSettings.Margins.Left),
        PixelToPoint(e.PageSettings.Margins.Top),
        PixelToPoint(e.PageSettings.Margins.Right),
        PixelToPoint(e.PageSettings.Margins.Bottom)
        );

    // info https://www.infragistics.com/help/winforms/ig_documentexport_gettingstarted.html
    _docExport.Export(_ultraGrid, section);

    float printableWidth = e.PageSettings.PaperSize.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right;
    float printableHeight = e.PageSettings.PaperSize.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom;
    float newPageWidth = _docExport.TargetPaperSize.Width - _docExport.Margins.Left - _docExport.Margins.Right;
    float newPageHeight = _docExport.TargetPaperSize.Height - _docExport.Margins.Top - _docExport.Margins.Bottom;

    _pages = _report.Generate();

    // Scale makes the exported content width fit the printable area; for example, 500 over a page
    // width of 500 divided by 0.8 gives 1.25.
    _widthRatio = newPageWidth / _pages[0].Width / (printableWidth / e.PageSettings.PaperSize.Width);
    _heightRatio = newPageHeight / _pages[0].Height / (printableHeight / e.PageSettings.PaperSize.Height);
  }

  #region Private routines

  private readonly UltraGridDocumentExporter _docExport;
  private readonly UltraGrid _ultraGrid;
  private IProjectionPageCollection _pages;
  private int _currentPrintPageNumber;
  private Report _report;
  private float _widthRatio;
  private float _heightRatio;


  /// <summary>
  /// Fixed factor between page-setting units and export points, used both ways by the two helpers
  /// below.
  /// </summary>
  private float ppCoef = (float)0.718;

  private float PointToPixel (float points)
  {
    return points / ppCoef;
  }

  private float PixelToPoint (float pixels)
  {
    return pixels * ppCoef;
  }

  #endregion

}
