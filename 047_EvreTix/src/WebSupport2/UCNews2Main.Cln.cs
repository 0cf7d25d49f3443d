/*
 * Drives the calendar tab. A year combo, a month selector and a calendar control are kept showing
 * the same date. InitCalendar seeds all three with today and wires their change events. Each
 * handler then updates the other two controls from meNewsCalendar.CurrentDate. AddFakeItems
 * rebuilds the calendar list for the selected year and scrolls it to the current date.
 */
using System;
using System.Collections.Generic;
using EvreTix.WebSupport2.Controls;
using ZvitInterface;
using Infragistics.Win;

namespace EvreTix.WebSupport2
{
    // методи пов'язані з відображенням і загузленням КАЛЕНДАРЯ
    partial class UCNews2Main
    {

        private void InitCalendar()
        {
            DateTime today = DateTime.Today;
            meNewsCalendar.CurrentDate = today;
            meNewsCalMonth.Month = today.Month;
            // For the current year Y the combo holds Y-1, Y, Y+1 and Y+2. Index 1 selects Y.
            for (int i = 0; i < 4; i++)
                cbCalendarYear.Items.Add((today.Year - 1 + i).ToString());
            cbCalendarYear.SelectedIndex = 1;

            cbCalendarYear.SelectionChanged += cbCalendarYear_SelectionChanged;
            meNewsCalendar.SelectedChanged += meNewsCalendar_SelectionChanged;
            meNewsCalMonth.SelectedChanged += meNewsCalMonth_SelectionChanged;
        }

        private void cbCalendarYear_SelectionChanged(object sender, EventArgs e)
        {
            // The display text is parsed back to a year. The day is set to 1, so months of any
            // length give a valid date.
            DateTime newCaurrentDate = new DateTime(int.Parse(cbCalendarYear.SelectedItem.DisplayText), meNewsCalendar.CurrentDate.Month, 1);
            meNewsCalMonth.Month = newCaurrentDate.Month;
            meNewsCalendar.CurrentDate = newCaurrentDate;

            AddFakeItems();
        }

        void meNewsCalendar_SelectionChanged(object sender, EventArgs e)
        {
            meNewsCalMonth.Month = meNewsCalendar.CurrentDate.Month;
            // Selects the combo entry for the calendar's year. If the year is outside the four
            // listed, the selection is left unchanged.
            for (int i = 0; i < cbCalendarYear.Items.Count; i++)
            {
                var item = cbCalendarYear.Items[i];
                if (int.Parse(item.DisplayText) == meNewsCalendar.CurrentDate.Year)
                {
                    cbCalendarYear.SelectedItem = item;
                    break;
                }
            }
            meNewsCalListView.ScrollDateIntoView(meNewsCalendar.CurrentDate);
        }

        void meNewsCalMonth_SelectionChanged(object sender, EventArgs e)
        {
            // A difference of exactly one month moves the date by AddMonths. Any other difference
            // is treated as a wrap across a year boundary. For example, December to month 1 gives
            // |1−12| = 11, and since 1 < 12 the date becomes January 1 of the next year. Month 12
            // while on January gives December 1 of the previous year. A difference of zero changes
            // nothing.
            if (Math.Abs(meNewsCalMonth.Month - meNewsCalendar.CurrentDate.Month) != 1)
            {
                if (meNewsCalMonth.Month < meNewsCalendar.CurrentDate.Month)
                {
                    meNewsCalendar.CurrentDate = new DateTime(meNewsCalendar.CurrentDate.Year + 1, 1, 1);
                }
                else if (meNewsCalMonth.Month > meNewsCalendar.CurrentDate.Month)
                {
                    meNewsCalendar.CurrentDate = new DateTime(meNewsCalendar.CurrentDate.Year - 1, 12, 1);
                }
            }
            else
            {
                meNewsCalendar.CurrentDate = meNewsCalendar.CurrentDate.AddMonths(
                    meNewsCalMonth.Month - meNewsCalendar.CurrentDate.Month);
            }
            for (int i = 0; i < cbCalendarYear.Items.Count; i++)
            {
                var item = cbCalendarYear.Items[i];
                if (int.Parse(item.DisplayText) == meNewsCalendar.CurrentDate.Year)
                {
                    cbCalendarYear.SelectedItem = item;
                    break;
                }
            }
        }

        private void AddFakeItems()
        {
            List<MeNewsCalListViewItem> items = new List<MeNewsCalListViewItem>();
            // The items cover 12 months, days 1, 6, 11, 16, 21 and 26, with 5 items per day: 12 ×
            // 6 × 5 = 360 entries, all in the calendar's current year.
            for (int month = 1; month < 13; month++)
            {
                for (int day = 1; day < 29; day += 5)
                {
                    for (int k = 0; k < 5; k++)
                    {
                        items.Add(new MeNewsCalListViewItem
                        {
                            Header = "F01010101 Податкова декларація",
                            Text = " - за спеціальне використання води",
                            Flags = MeNewsItemFlag.Goverment,
                            Date = new DateTime(meNewsCalendar.CurrentDate.Year, month, day)
                        });
                    }
                }
            }

            meNewsCalListView.ClearItems();
            meNewsCalListView.AppendItems(items);
            meNewsCalListView.ScrollDateIntoView(meNewsCalendar.CurrentDate);
        }

    }
}
