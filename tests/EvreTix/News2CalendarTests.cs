using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests.EvreTix
{
    /// <summary>
    /// The calendar of the news screen (UCNews2Main's meNewsCalendar, a MeNewsCalendar that draws a month of days): the
    /// chosen day is drawn in the selection's colour, and a click on a day chooses it and tells the screen once.
    /// </summary>
    public class News2CalendarTests
    {
        private static readonly Color Selected = Color.FromArgb(214, 194, 70);

        private int changed;

        public void Changed(object sender, EventArgs e)
        {
            changed++;
        }

        /// <summary>The box of the pixels painted in the selection's colour, or an empty one.</summary>
        private static Rectangle SelectedCell(Control calendar)
        {
            var painted = new Bitmap(calendar.Width, calendar.Height);
            calendar.DrawToBitmap(painted, new Rectangle(Point.Empty, calendar.Size));
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int x = 0; x < painted.Width; x++)
                for (int y = 0; y < painted.Height; y++)
                    if (painted.GetPixel(x, y).ToArgb() == Selected.ToArgb())
                    {
                        left = Math.Min(left, x);
                        top = Math.Min(top, y);
                        right = Math.Max(right, x);
                        bottom = Math.Max(bottom, y);
                    }
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        [Fact]
        public void AClickedDayIsDrawnSelectedAndReportedOnce()
        {
            Type calendarType = typeof(global::EvreTix.WebSupport2.UCNews2Main).Assembly
                .GetType("EvreTix.WebSupport2.Controls.MeNewsCalendar", true);
            PropertyInfo currentDate = calendarType.GetProperty("CurrentDate");
            // two days of this month, neither of them today (today has its own colour)
            DateTime today = DateTime.Today;
            DateTime first = new DateTime(today.Year, today.Month, today.Day == 10 ? 11 : 10);
            DateTime second = new DateTime(today.Year, today.Month, today.Day == 17 ? 18 : 17);

            using (var form = new Form { Width = 400, Height = 320 })
            {
                var calendar = (Control)Activator.CreateInstance(calendarType);
                calendar.Font = new Font("Verdana", 9.75F);
                calendar.Size = new Size(334, 235);
                form.Controls.Add(calendar);
                form.Show();
                Application.DoEvents();

                currentDate.SetValue(calendar, second);
                Rectangle secondCell = SelectedCell(calendar);
                Assert.False(secondCell.IsEmpty, "the chosen day is not drawn selected");
                currentDate.SetValue(calendar, first);
                Rectangle firstCell = SelectedCell(calendar);
                Assert.False(firstCell.IsEmpty, "the chosen day is not drawn selected");
                Assert.NotEqual(secondCell, firstCell);

                EventInfo selectedChanged = calendarType.GetEvent("SelectedChanged");
                selectedChanged.AddEventHandler(calendar, Delegate.CreateDelegate(selectedChanged.EventHandlerType, this, GetType().GetMethod("Changed")));
                // the user's click on the second day
                Cursor.Position = calendar.PointToScreen(new Point(secondCell.X + secondCell.Width / 2, secondCell.Y + secondCell.Height / 2));
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calendar, new object[] { EventArgs.Empty });

                Assert.Equal(second, currentDate.GetValue(calendar));
                Assert.Equal(1, changed);
                Assert.Equal(secondCell, SelectedCell(calendar));
            }
        }
    }
}
