/*
 * Maps a printed page to the page that its table rows belong to, using the page and table-row
 * index stored on each report data row.
 */
using System.Runtime.Serialization.Formatters.Soap;
using MELVILIA.Report;

namespace MELVILIA.Report.Control
{
    //класс добавлен из-за проблемы расчёта значений документов в случае, когда печатается отдельная страница
    public class PageViewUtils
    {
        /// <summary>
        /// Returns the first TableRowIndex above 0 among the rows on the given page, or -1 if there
        /// is none. The scan stops at the first row of a later page, so it relies on DataRow being
        /// ordered by page.
        /// </summary>
        public static int GetFirstTableRowIndexOnCurPage(Report report, int page)
        {
            int firstTableRowIndexOnCurPage = -1;
            foreach (ReportDataRow dataRow in report.DataRow)
            {
                if (dataRow.Page >= page)
                {
                    if (dataRow.Page > page)
                        break;
                    else
                    {
                        if (dataRow.TableRowIndex > 0)
                        {
                            firstTableRowIndexOnCurPage = dataRow.TableRowIndex;
                            break;
                        }
                    }
                }
            }

            return firstTableRowIndexOnCurPage;
        }

        /// <summary>
        /// Процедура возвращает номер страницы декларации, 
        /// которая имеет имя наименьшей страницы вывода, при двух сторонней печати
        /// </summary>
        public static int GetContributionPageNum(Report report, int page)
        {
            // totalPage is the page count for TAB1, rounded up: 25 rows at 10 per page give 2 plus
            // 1, so 3. When PageRowsCount is 0 or less, totalPage simply keeps that value.
            int curTableRows = report.Document.GetTableRowCount("TAB1");
            int totalPage = report.Shema.PageRowsCount;
            if (report.Shema.PageRowsCount > 0)
                totalPage = curTableRows / report.Shema.PageRowsCount;
            if (report.Shema.PageRowsCount > 0 && curTableRows % report.Shema.PageRowsCount > 0) 
                totalPage++;

            //выводится одна сторона
            if (report.PrintPageCount == totalPage)
                return page;

            //сначала выводится вторая сторона
            int firstTableRowIndexOnCurPage = GetFirstTableRowIndexOnCurPage(report, page);
            // Otherwise the page comes from the row index: index 23 at 10 rows per page gives 23 /
            // 10 + 1 = 3.
            if (firstTableRowIndexOnCurPage == -1 || report.Shema.PageRowsCount <= 0)
                return page;
            else
                return firstTableRowIndexOnCurPage / report.Shema.PageRowsCount + 1;
        }
    }
}
