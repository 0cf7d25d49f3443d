/*
 * Two tests build a TextControl holding 200 lines in a 200 by 150 box, so it has room to scroll.
 * They wire UltraScrollBars to it through ScrollControlAdapter over an OuterControlScroll. The
 * bars are driven by raising the protected OnScroll of the WinForms ScrollBar inside each bar by
 * reflection, as a thumb drag would.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.RTFDoc.RTFView.ControlAdapter;
using Infragistics.Win.UltraWinScrollBar;
using TXTextControl;
using Xunit;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The RTF view's outer scroll bars: moving a bar scrolls the document in proportion, and the
    /// document's own scrolling moves the bars.
    /// </summary>
    public class ScrollControlAdapterTests
    {
        /// <summary>
        /// Takes the bar's first child as its WinForms ScrollBar and raises a ThumbTrack event to
        /// the given value, the same path a dragged thumb takes.
        /// </summary>
        private static void ScrollBar(UltraScrollBar bar, int value, ScrollOrientation orientation)
        {
            ScrollBar inner = (ScrollBar)bar.Controls[0];
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(inner, new object[] { new ScrollEventArgs(ScrollEventType.ThumbTrack, 0, value, orientation) });
        }

        private static TextControl NewDocument()
        {
            TextControl text = new TextControl { Width = 200, Height = 150 };
            // CreateControl gives the control its handle before the text is set and before any
            // scrolling is read.
            text.CreateControl();
            text.Text = string.Join("\n", System.Linq.Enumerable.Repeat("рядок документа", 200));
            return text;
        }

        [Fact]
        public void MovingTheVerticalBarScrollsTheDocumentInProportion()
        {
            TextControl text = NewDocument();
            UltraScrollBar hor = new UltraScrollBar(Orientation.Horizontal);
            UltraScrollBar vert = new UltraScrollBar(Orientation.Vertical);
            new ScrollControlAdapter(hor, vert, new OuterControlScroll(text, 96f));

            // Dragging to MaximumDragValue gives the bottom offset. Half of that value should then
            // land near half the offset.
            ScrollBar(vert, vert.MaximumDragValue, ScrollOrientation.VerticalScroll);
            int bottom = text.ScrollLocation.Y;
            ScrollBar(vert, vert.MaximumDragValue / 2, ScrollOrientation.VerticalScroll);
            int middle = text.ScrollLocation.Y;

            Assert.True(bottom > 0);
            // The tolerance is a fiftieth of the bottom offset, plus one. For example, a bottom of
            // 3000 allows 1439 to 1561 around 1500.
            Assert.InRange(middle, bottom / 2 - bottom / 50 - 1, bottom / 2 + bottom / 50 + 1);
            // A vertical drag must leave the horizontal offset at 0.
            Assert.Equal(0, text.ScrollLocation.X);
        }

        [Fact]
        public void TheBarsFollowTheDocumentOnlyWhileBothAreThere()
        {
            TextControl text = NewDocument();
            UltraScrollBar vert = new UltraScrollBar(Orientation.Vertical);
            OuterControlScroll scroll = new OuterControlScroll(text, 96f);
            // Only the vertical bar is given; the horizontal one is null. In that case moving the
            // vertical bar leaves the document at Point.Empty.
            new ScrollControlAdapter(null, vert, scroll);

            ScrollBar(vert, vert.MaximumDragValue, ScrollOrientation.VerticalScroll);
            Assert.Equal(Point.Empty, text.ScrollLocation);
        }
    }
}
