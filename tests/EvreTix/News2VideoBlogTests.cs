/*
 * Checks that a left click landing on a video's preview, where the view actually paints it, raises
 * the view's item-click event exactly once. A solid red PNG serves as the preview of one video
 * record, which is wrapped in the view's item type and appended by reflection. The view is then
 * rendered to a bitmap, and one pixel column is scanned for the first red pixel. The click is fed
 * straight into OnMouseClick just below that top, and Opened counts the events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The video blog of the news screen (UCNews2Main's lvAllNewsVB, a MeNewsVBGroupsView that groups the videos by
    /// their series, one row a series): a click on a video's preview, where the view draws it, opens that video.
    /// </summary>
    public class News2VideoBlogTests
    {
        /// <summary>
        /// Each xUnit test gets a fresh instance, so this count starts at zero.
        /// </summary>
        private int opened;

        /// <summary>
        /// Public because GetMethod("Opened") finds only public methods by default.
        /// </summary>
        public void Opened(object sender, EventArgs e)
        {
            opened++;
        }

        [Fact]
        public void AVideoOpensFromItsPreviewWhenTheFirstSeriesHasNoVideos()
        {
            Assembly evreTix = typeof(global::EvreTix.WebSupport2.UCNews2Main).Assembly;
            Type viewType = evreTix.GetType("EvreTix.WebSupport2.Controls.MeNewsVBGroupsView", true);
            Type itemType = evreTix.GetType("EvreTix.WebSupport2.Controls.MeNewsVBListItem", true);
            byte[] preview;
            using (var image = new Bitmap(64, 34))
            using (var ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(image))
                    g.Clear(Color.Red);
                image.Save(ms, ImageFormat.Png);
                preview = ms.ToArray();
            }
            // a video of the second series only: the first series (Layer2) has none
            var video = new MeNewsVBDBItem
            {
                Code = 1,
                ItemFlag = MeNewsVBItemFlag.Layer1,
                Title = "Як подати звіт",
                Link = "https://miveno.ua/video/1",
                Date = new DateTime(2026, 12, 1, 10, 0, 0),
                Image = preview
            };

            using (var form = new Form { Width = 1040, Height = 800 })
            {
                var view = (Control)Activator.CreateInstance(viewType);
                view.Width = 1000;
                form.Controls.Add(view);
                form.Show();
                // AppendItems takes IEnumerable of the item type, so a List of that exact type is
                // built by reflection.
                var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
                items.Add(Activator.CreateInstance(itemType, video));
                viewType.GetMethod("AppendItems", new[] { typeof(IEnumerable<>).MakeGenericType(itemType) }).Invoke(view, new object[] { items });
                Application.DoEvents();
                EventInfo click = viewType.GetEvent("MeNewsVBItemClick");
                click.AddEventHandler(view, Delegate.CreateDelegate(click.EventHandlerType, this, GetType().GetMethod("Opened")));

                // the preview's top as the view draws it
                var painted = new Bitmap(view.Width, view.Height);
                view.DrawToBitmap(painted, new Rectangle(Point.Empty, view.Size));
                // Scans column 20 downward, stopping at the first pixel with red above 200 and
                // green and blue below 60.
                int x = 20, top = -1;
                for (int y = 0; y < painted.Height && top < 0; y++)
                {
                    Color c = painted.GetPixel(x, y);
                    if (c.R > 200 && c.G < 60 && c.B < 60)
                        top = y;
                }
                Assert.True(top >= 0, "no preview drawn");

                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, top + 4, 0) });
                Assert.Equal(1, opened);
            }
        }
    }
}
