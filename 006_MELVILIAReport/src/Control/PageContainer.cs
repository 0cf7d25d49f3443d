using System.Drawing;
using System.Windows.Forms;

namespace MELVILIA.Report.Control
{
    /// <summary>
    /// One page of a ReportView: its number, size and top, and its PageView, which is made only when first asked for,
    /// so that a long document does not hold a control for every page.
    /// </summary>
    public class PageContainer
    {
        private readonly ReportView _ReportView;
        private PageView _PageView;
        private Size? _Size;
        private int _Top;

        public PageContainer(ReportView report_view, int page)
        {
            _ReportView = report_view;
            Page = page;
        }

        /// <summary>The 1-based page number.</summary>
        public int Page { get; private set; }

        public bool HasPageView
        {
            get { return _PageView != null; }
        }

        public PageView PageView
        {
            get
            {
                if (_PageView == null)
                {
                    _PageView = new PageView(_ReportView, Page);
                    if (_Size.HasValue)
                        _PageView.Size = _Size.Value;
                    _PageView.Top = _Top;
                    if (_ReportView._DBCellBrush != null)
                        _PageView.DBCellBrush = _ReportView._DBCellBrush;
                    _PageView.Enter += new System.EventHandler(_ReportView.page_Enter);
                    _PageView.MouseClick += new MouseEventHandler(_ReportView.page_MouseClick);
                }
                return _PageView;
            }
        }

        public Size Size
        {
            get
            {
                if (_PageView != null)
                    return _PageView.Size;
                if (!_Size.HasValue)
                    _Size = ReportDraw.NewPageSize(_ReportView.Report, _ReportView.Report.PrDpi, Page);
                return _Size.Value;
            }
            set
            {
                _Size = value;
                if (_PageView != null)
                    _PageView.Size = value;
            }
        }

        public int Width
        {
            get { return Size.Width; }
        }

        public int Height
        {
            get { return Size.Height; }
        }

        public int Top
        {
            get { return _PageView != null ? _PageView.Top : _Top; }
            set
            {
                _Top = value;
                if (_PageView != null)
                    _PageView.Top = value;
            }
        }

        /// <summary>Forgets the size worked out before the report was built again; a page view keeps its own.</summary>
        internal void ResetSize()
        {
            _Size = null;
        }
    }
}
