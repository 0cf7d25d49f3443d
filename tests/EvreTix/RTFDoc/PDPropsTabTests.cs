using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Doc.DocProps;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Xunit;
using ZvitInterface.Doc;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The Властивості tab of a saved primary document's panel as the main window shows it: each property's caption with
    /// its value beside it (UCPropsTab puts the value in the item's Tag and draws it with DocPropsDrawFilter).
    /// </summary>
    public class PDPropsTabTests
    {
        [Fact]
        public void ThePropertiesTabDrawsEachValueBesideItsCaption()
        {
            PDLinkedDocsTests.InView(view =>
            {
                var props = (UCPropsTab)view.GetType().GetField("_PropsTabViewer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var tcProps = (UltraTabControl)typeof(UCPropsTab).GetField("tcProps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(props);
                UltraTab tab = tcProps.Tabs.Cast<UltraTab>().Single(t => t.Key == "props");
                Assert.Equal("Властивості", tab.Text);
                // a user's click on the tab (the tab control's header) opens the panel on it
                var header = tcProps.Controls.OfType<TabControl>().Single();
                int index = header.TabPages.IndexOf(header.TabPages.Cast<TabPage>().Single(p => p.Tag == tab));
                Rectangle strip = header.GetTabRect(index);
                foreach (string mouse in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                    typeof(Control).GetMethod(mouse, BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(header, new object[] { new MouseEventArgs(MouseButtons.Left, 1, strip.X + strip.Width / 2, strip.Y + strip.Height / 2, 0) });
                Application.DoEvents();
                var list = tab.TabPage.Controls.OfType<UltraListView>().Single();
                Assert.Contains(list.Items.Cast<UltraListViewItem>(), i => i.Text == "Змінено");

                // the list's body as it paints itself (Mono's list view paints its items in its item control)
                var host = list.Controls.OfType<ListView>().Single();
                var body = (Control)typeof(ListView).GetField("item_control", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
                var painted = new Bitmap(body.Width, body.Height);
                body.DrawToBitmap(painted, new Rectangle(Point.Empty, body.Size));
                int captions = (int)((PropMaxItemInfo)list.Tag).MaxCaptionLength;
                foreach (UltraListViewItem item in list.Items)
                {
                    string value = ((PropItemInfo)item.Tag).Value;
                    if (string.IsNullOrEmpty(value))
                        continue;
                    // the value's ink, right of the captions' column on the item's row
                    Rectangle row = host.Items[item.Index].Bounds;
                    Color back = painted.GetPixel(row.X + captions - 2, row.Y + row.Height / 2);
                    int inked = 0;
                    for (int x = row.X + captions; x < painted.Width; x++)
                        for (int y = row.Y; y < row.Bottom; y++)
                            if (painted.GetPixel(x, y) != back)
                                inked++;
                    Assert.True(inked > 3 * value.Length, item.Text + " " + value + ": " + inked + " inked pixels beside the caption");
                }
            });
        }
    }
}
