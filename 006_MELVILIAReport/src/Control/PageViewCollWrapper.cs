using System.Collections;
using System.Collections.Generic;

namespace MELVILIA.Report.Control
{
    /// <summary>The pages of a ReportView in page order (index = page number - 1).</summary>
    public class PageViewCollWrapper : IEnumerable<PageContainer>
    {
        private readonly ReportView _ReportView;
        private readonly List<PageContainer> _Pages = new List<PageContainer>();

        public PageViewCollWrapper(ReportView report_view)
        {
            _ReportView = report_view;
        }

        public int Count
        {
            get { return _Pages.Count; }
        }

        public PageContainer this[int index]
        {
            get { return _Pages[index]; }
        }

        public void Add(PageContainer page)
        {
            _Pages.Add(page);
        }

        /// <summary>Removes the container of the 1-based page number.</summary>
        public void Remove(int page)
        {
            _Pages.RemoveAll(p => p.Page == page);
        }

        public void Clear()
        {
            _Pages.Clear();
        }

        /// <summary>After the report was built again: the pages beyond its page count go, the others size anew.</summary>
        public void ResetAllPageCount()
        {
            int count = _ReportView.Report.AllPageCount;
            _Pages.RemoveAll(p => !p.HasPageView && p.Page > count);
            foreach (PageContainer page in _Pages)
                page.ResetSize();
        }

        public IEnumerator<PageContainer> GetEnumerator()
        {
            return _Pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
