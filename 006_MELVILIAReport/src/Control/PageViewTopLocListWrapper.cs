using System.Collections.Generic;
using System.Linq;

namespace MELVILIA.Report.Control
{
    /// <summary>The top of each page (by 0-based page number) in a ReportView's scrolled area.</summary>
    public class PageViewTopLocListWrapper
    {
        private readonly ReportView _ReportView;
        private readonly SortedDictionary<int, int> _Tops = new SortedDictionary<int, int>();

        public PageViewTopLocListWrapper(ReportView report_view)
        {
            _ReportView = report_view;
        }

        public int Count
        {
            get { return _Tops.Count; }
        }

        public int this[int page]
        {
            get { return _Tops[page]; }
            set { _Tops[page] = value; }
        }

        public ICollection<int> Keys
        {
            get { return _Tops.Keys; }
        }

        public void Add(int page, int top)
        {
            _Tops.Add(page, top);
        }

        public void Remove(int page)
        {
            _Tops.Remove(page);
        }

        public void Clear()
        {
            _Tops.Clear();
        }

        /// <summary>After the report was built again: the pages beyond its page count go.</summary>
        public void ResetAllPageCount()
        {
            int count = _ReportView.Report.AllPageCount;
            foreach (int page in _Tops.Keys.Where(k => k >= count).ToList())
                _Tops.Remove(page);
        }
    }
}
