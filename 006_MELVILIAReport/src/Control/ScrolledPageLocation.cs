namespace MELVILIA.Report.Control
{
    /// <summary>Where a page (0-based number) lies in the scrolled view of a ReportView.</summary>
    public class ScrolledPageLocation
    {
        public ScrolledPageLocation(int page_num, int page_top, int page_left)
        {
            PageNum = page_num;
            PageTop = page_top;
            PageLeft = page_left;
        }

        public int PageNum { get; private set; }

        public int PageTop { get; private set; }

        public int PageLeft { get; private set; }
    }
}
