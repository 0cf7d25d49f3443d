using System.Windows.Forms;
using Infragistics.Win.UltraWinScrollBar;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The designer's preview of a document made from the template: the document's text view with the two scroll
    /// bars the template's view has, joined to it as UCRtfGalsaRixDsgn joins them.
    /// </summary>
    public class UCRtfDocDebugView : UserControl
    {
        private readonly UltraScrollBar _ScrollBarHoriz;
        private readonly UltraScrollBar _ScrollBarVert;
        private ScrollControlAdapter _ScrollAdapter;

        public UCRtfDocDebugView(TXTextDesktopControlAdapter inputControl)
        {
            InputControl = inputControl;
            _ScrollBarHoriz = new UltraScrollBar(Orientation.Horizontal) { Dock = DockStyle.Bottom };
            _ScrollBarVert = new UltraScrollBar(Orientation.Vertical) { Dock = DockStyle.Right };
            inputControl.Dock = DockStyle.Fill;
            Controls.Add(inputControl);
            Controls.Add(_ScrollBarVert);
            Controls.Add(_ScrollBarHoriz);
        }

        /// <summary>The document's text view.</summary>
        public TXTextDesktopControlAdapter InputControl { get; private set; }

        /// <summary>Joins the scroll bars to the text view once it is laid out.</summary>
        public void InitScrollBars()
        {
            _ScrollAdapter = new ScrollControlAdapter(_ScrollBarHoriz, _ScrollBarVert, new OuterControlScroll(InputControl, InputControl.PrDpi));
        }
    }
}
