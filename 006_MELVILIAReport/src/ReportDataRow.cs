using System;
using System.Runtime.InteropServices;

namespace MELVILIA.Report
{
    /// <summary>
    /// Info about generated row in report (equivalent used to ReportRow info about template row)
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class ReportDataRow : ICloneable, IReportDataRow, IDisposable
    {
        /// <summary>
        /// обработанная колонтитулная строка
        /// </summary>
        /// <remarks>требуется при создании колонтитулов в EdiReport</remarks>
        public bool pageFooter { get; set; } = false;
        /// <summary>
        /// обработанная колонтитулная строка
        /// </summary>
        /// <remarks>требуется при создании колонтитулов в EdiReport</remarks>
        public bool pageHeader { get; set; } = false;

        /// <summary>
        /// Template used to create report, row (containing cells array) equal or greater row range (by row numbers).
        /// </summary>
        public ReportRow RowTemplate { get; set; }

        /// <summary>
        /// Template used to create report, row (containing cells array) equal or greater row range (by row numbers).
        /// Use when macros are executed to avoid cycle references
        /// </summary>
        public IReportRow RowTemplateIntf => RowTemplate;

        /// <summary>
        /// Which page specific row is placed on
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// Number of row begining after page header on each report page.
        /// </summary>
        public int PageRow { get; set; }

        /// <summary>
        /// Row number in table part of report (for like Excel) maybe not equal PageRow on each page
        /// <para>Used in ReportExcelExport.PrepareGrid</para>
        /// </summary>
        public int TableRowIndex { get; set; }

        /// <summary>
        /// Y coordinate by top left corner reletively to page margins
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Row height as it's indicated in report template
        /// </summary>
        public float Height { get; set; }

        /// <summary>
        /// set to false for zero printed row(s), also set to false for each next row that should be printed together with it.
        /// True by default.
        /// </summary>
        public bool Printable { get; set; }

        /// <summary>
        /// используется для высветки строки при формировании множественного отчета
        /// </summary>
        public bool IsHighlighted { get; set; }

        /// <summary>
        /// Поддержка отчетов категории "Regular environment" 20.04.2015 - используется для высветки строки при формировании отчетов
        /// </summary>
        public bool HighlightedInRegularEnvironment { get; set; }

        /// <summary>
        /// Defaults to printable; pageFooter and pageHeader start as false.
        /// </summary>
        public ReportDataRow()
        {
            TableRowIndex = 0;
            Printable = true;
        }

        /// <summary>
        /// Shallow copy that shares RowTemplate; pageFooter, pageHeader and
        /// HighlightedInRegularEnvironment are not copied and get their defaults.
        /// </summary>
        public object Clone()
        {
            return new ReportDataRow
            {
                Page = Page,
                RowTemplate = RowTemplate,
                PageRow = PageRow,
                TableRowIndex = TableRowIndex,
                Y = Y,
                Height = Height,
                Printable = Printable,
                IsHighlighted = IsHighlighted
            };
        }

        /// <summary>
        /// Only drops the template reference; the shared ReportRow object itself is not disposed.
        /// </summary>
        public void Dispose()
        {
            RowTemplate = null;
        }
    }
}
