/*
 * Shows a vertical list of news items grouped by day, with a date label column on the left and
 * each item drawn as a rounded card holding flag marks, a bold header and body text. The owner
 * appends or clears items, and each change recomputes which items start a new day. Repaint
 * measures every card with ItemPainter.CalcItemSize, sums the heights and resizes the control so
 * its client area fits the whole list. Painting, hit testing, click dispatch and
 * GetDatePixelOffset all read those stored heights, so measuring must run before any of them can
 * give correct positions. A counter suppresses the size-changed recalculation while the control
 * resizes itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  // Власний список виводу новин, згрупованих по днях. Елементи малюються
  // самим контролом, висота контролу підлаштовується під вміст.

  internal class MeNewsCalInternalListView : Control
  {
    /// <summary>
    /// Pairs a source item with its measured card height and its day-start mark; ItemHeight stays 0
    /// until CalcItemsSize runs, so a freshly appended item occupies only the 12-pixel gap until
    /// Repaint or a resize.
    /// </summary>
    private class InternalListItem
    {
      public MeNewsCalListViewItem ListViewItem { get; set; }
      public int ItemHeight { get; set; }
      // Перший елемент свого дня
      public bool FirstInDay { get; set; }

      public InternalListItem()
      {
        this.ItemHeight = 0;
      }
      public InternalListItem(MeNewsCalListViewItem item) : this()
      {
        this.ListViewItem = item;
      }
    }

    private class ItemPainter
    {
      /// <summary>
      /// Computes a card's height for a given card width. The inner text width is maxWidth minus
      /// 4+4 for the shadow and 12+12 for the side margins, so 300 gives 268. Height adds 8 and 24
      /// of fixed spacing, then the measured header and body heights each plus 12; a 16-pixel
      /// header and a 48-pixel body give 8+24+28+60 = 120. The width and format flags here must
      /// stay in step with DrawItem, which lays the text out the same way.
      /// </summary>
      public static void CalcItemSize(MeNewsCalInternalListView.InternalListItem item,
        int maxWidth, Font headerFont, Font textFont)
      {
        int height = 0;
        int widthFree = maxWidth - 4 - 4 - 12 - 12;
        Size szMax = new Size(widthFree, 32767);
        Size szReal;
        // Відступ зверху
        height += 4 + 4;
        // Відступ в заголовку
        height += 12 + 12;
        // Визначаємось з висотою заголовку
        szReal = TextRenderer.MeasureText(
          item.ListViewItem.Header, headerFont,
          szMax, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        height += szReal.Height + 12;
        // І теперичний текст
        szReal = TextRenderer.MeasureText(
          item.ListViewItem.Text, textFont,
          szMax, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        height += szReal.Height + 12;
        item.ItemHeight = height;
      }
      public static void DrawItem(MeNewsCalInternalListView.InternalListItem item,
        int x, int y, int maxWidth, Font headerFont, Font textFont, Graphics gr)
      {
        int height;
        int widthFree;
        Size szMax;
        Size szReal;
        Rectangle rcText;

        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        // The four shadow outlines inset the white fill by 4 pixels, the same 4 subtracted from
        // the width available for text.
        MeNewsDrawUtils.DrawRoundedShadowRect(x, y, maxWidth, item.ItemHeight, 4,
          new Color[] {
            Color.FromArgb(253, 253, 253),
            Color.FromArgb(250, 250, 250),
            Color.FromArgb(243, 243, 243),
            Color.FromArgb(235, 235, 235),
          }, Color.White, gr);
        // Flag marks sit 16 pixels in from the left edge (shadow plus margin), just below the top
        // shadow line.
        MeNewsDrawUtils.DrawItemFlags(x + 4 + 12, y + 4 - 1, item.ListViewItem.Flags, gr);

        height = 0;
        widthFree = maxWidth - 4 - 4 - 12 - 12;
        szMax = new Size(widthFree, 32767);
        // Text starts below the flag row: 4 for the shadow, 18 for the flag height and 6 of
        // margin, so the header begins 28 pixels below the card top; the large height lets text
        // flow downward without clipping.
        rcText = new Rectangle(x + 4 + 12, y + 4 + 18 + 6, widthFree, 32767);
        // Відступ зверху
        height += 4 + 4;
        // Відступ в заголовку
        height += 12 + 12;
        // Визначаємось з висотою заголовку
        szReal = TextRenderer.MeasureText(
          item.ListViewItem.Header, headerFont,
          szMax, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        TextRenderer.DrawText(gr,
          item.ListViewItem.Header, headerFont,
          rcText,
          Color.Black,
          TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        // The body text goes under the header by the measured header height plus a 12-pixel gap,
        // the same step CalcItemSize adds.
        rcText.Offset(0, szReal.Height + 12);
        // І теперичний текст
        szReal = TextRenderer.MeasureText(
          item.ListViewItem.Text, textFont,
          szMax, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        TextRenderer.DrawText(gr,
          item.ListViewItem.Text, textFont,
          rcText,
          Color.Black,
          TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        rcText.Offset(0, szReal.Height + 12);
      }
    }

    /// <summary>
    /// Display order is list order; day grouping and vertical positions come from walking this list
    /// front to back.
    /// </summary>
    private List<MeNewsCalInternalListView.InternalListItem> _Items;

    /// <summary>
    /// Nesting counter: while it is above zero, OnSizeChanged skips remeasuring; calls to
    /// LockSizeChanged(true) and LockSizeChanged(false) must be balanced.
    /// </summary>
    private int _LockSizeChanged;

    public Font HeaderFont { get; set; }
    public Font TextFont { get; set; }

    private int _DateWidth;

    /// <summary>
    /// Indexed by (int)DayOfWeek, which starts at Sunday = 0, so the first entry is Sunday.
    /// </summary>
    private static readonly string[] WDAY_NAMES = new string[] { "НД", "ПН", "ВТ", "СР", "ЧТ", "ПТ", "СБ" };


    /// <summary>
    /// Raised when a click falls within a card's vertical span; only the Y coordinate is tested, so
    /// any X in that band counts.
    /// </summary>
    public event EventHandler<MeNewsCalListItemClickEventArgs> ItemClick;


    public MeNewsCalInternalListView()
    {
      // Double buffering together with AllPaintingInWmPaint does all drawing in one buffered pass,
      // avoiding flicker from a separate background erase.
      this.DoubleBuffered = true;
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this._Items = new List<MeNewsCalInternalListView.InternalListItem>();

      this.HeaderFont = new Font("Verdana", 10, FontStyle.Bold);
      this.TextFont = new Font("Verdana", 10);
    }

    /// <summary>
    /// Disposes whatever fonts the two properties hold at this point, including one assigned from
    /// outside, and nulls them so the ?? fallbacks elsewhere switch to the control's Font.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      if (this.HeaderFont != null)
      {
        this.HeaderFont.Dispose();
        this.HeaderFont = null;
      }
      if (this.TextFont != null)
      {
        this.TextFont.Dispose();
        this.TextFont = null;
      }
    }

    /// <summary>
    /// Size-change recalculation resumes only when every true call has been matched by a false call
    /// and the count is back to zero.
    /// </summary>
    public void LockSizeChanged(bool lockSz)
    {
      if (lockSz)
      {
        _LockSizeChanged++;
      }
      else
      {
        _LockSizeChanged--;
      }
    }


    /// <summary>
    /// Видалення всіх елементів із списку (новини чи файли)
    /// </summary>
    public void ClearItems()
    {
      ClearItems(true);
    }
    /// <summary>
    /// With reapint false the list is emptied and invalidated, but the height is not recomputed and
    /// keeps the old size until Repaint or a resize.
    /// </summary>
    public void ClearItems(bool reapint)
    {
      _Items.Clear();
      if (this.IsHandleCreated)
        this.Invalidate();
      if (reapint)
        Repaint();
    }

    /// <summary>
    /// Додавання масиву елементів в список
    /// </summary>
    /// <param name="items"></param>
    public void AppendItems(IEnumerable<MeNewsCalListViewItem> items)
    {
      AppendItems(items, true);
    }
    public void AppendItems(IEnumerable<MeNewsCalListViewItem> items, bool repaint)
    {
      foreach (MeNewsCalListViewItem mdi in items)
      {
        _Items.Add(new InternalListItem(mdi));
      }
      // Day-start marks are recomputed over the whole list, because the first new item may
      // continue the last existing day. The list is taken in its given order: a date that
      // reappears after a different one is marked as a day start again. dtLast starts at
      // DateTime.MinValue, so the first item is always a day start unless its date falls on that
      // same day.
      DateTime dtLast = DateTime.MinValue;
      foreach (MeNewsCalInternalListView.InternalListItem item in _Items)
      {
        if (item.ListViewItem.Date.Date != dtLast)
        {
          item.FirstInDay = true;
          dtLast = item.ListViewItem.Date.Date;
        }
        else
        {
          item.FirstInDay = false;
        }
      }
      if (this.IsHandleCreated)
        this.Invalidate();
      if (repaint)
        Repaint();
    }

    /// <summary>
    /// Отримати вертикальний зсув елемента розділення по днях
    /// </summary>
    /// <param name="date"></param>
    /// <returns></returns>
    public int GetDatePixelOffset(DateTime date)
    {
      // Picks the day-start item matching the date, or else the last day start before it; if the
      // list is empty or every day start is later, it returns -1. The offset is the sum of
      // ItemHeight + 12 over all earlier items, without Padding.Top. Example: A (day 1, height
      // 100), B (day 1, 80), C (day 3, 60): day 2 yields A and 0, while day 3 yields C and 112 +
      // 92 = 204.
      InternalListItem item = null;
      foreach (MeNewsCalInternalListView.InternalListItem i in _Items)
      {
        if (!i.FirstInDay)
          continue;
        if (i.ListViewItem.Date.Date == date.Date)
        {
          item = i;
          break;
        }
        else if (i.ListViewItem.Date.Date > date.Date)
        {
          break;
        }
        else
        {
          item = i;
        }
      }

      if (item == null)
        return -1;

      int filler = 0;
      foreach (MeNewsCalInternalListView.InternalListItem i in _Items)
      {
        int hi = i.ItemHeight + 12;
        if (i == item)
          break;
        filler += hi;
      }
      return filler;
    }

    /// <summary>
    /// Перераховує координати елементів та вмістиме компонента
    /// </summary>
    public void Repaint()
    {
      // Heights must be measured before the control height is summed from them.
      CalcItemsSize();
      SetControlHeight();
      if (this.IsHandleCreated)
        Invalidate();
    }


    private void CalcItemsSize()
    {
      // The date column width comes from a fixed sample label in the text font, so all day labels
      // share one column and the cards line up.
      Size szDate = TextRenderer.MeasureText("00 ДД", TextFont ?? this.Font);
      this._DateWidth = szDate.Width;
      foreach (MeNewsCalInternalListView.InternalListItem item in _Items)
      {
        // Card width is the client width minus horizontal padding, the date column and an 8-pixel
        // gap; OnPaint uses the same width and the matching x offset.
        MeNewsCalInternalListView.ItemPainter.CalcItemSize(
          item,
          this.ClientRectangle.Width - this.Padding.Left - this.Padding.Right
            - this._DateWidth - 8,
          this.HeaderFont ?? this.Font, this.TextFont ?? this.Font);
      }
    }

    private void SetControlHeight()
    {
      int height = this.Padding.Top + this.Padding.Bottom;
      foreach (MeNewsCalInternalListView.InternalListItem item in _Items)
      {
        height += item.ItemHeight + 12;
      }

      // Setting Height raises OnSizeChanged, and raising the counter first stops that handler from
      // remeasuring and calling back here. The new Height keeps the non-client difference: Height
      // 110, client height 100 and content 250 give 110 - (100 - 250) = 260. The content height is
      // 0 only with no items and no vertical padding, and then 21 pixels is used.
      this._LockSizeChanged++;
      try
      {
        this.Height = this.Height - (this.ClientRectangle.Height -
          (height == 0 ? 21 : height));
      }
      finally
      {
        this._LockSizeChanged--;
      }
    }

    /// <summary>
    /// Hit test that ignores the 12-pixel gaps, so a click in a gap returns null.
    /// </summary>
    private InternalListItem GetItemAt(Point pt)
    {
      // Starts at Padding.Top, the same origin OnPaint uses; the bounds are inclusive at both
      // ends.
      int yPos = this.Padding.Top;
      foreach (MeNewsCalInternalListView.InternalListItem item in _Items)
      {
        int height = item.ItemHeight + 12;
        if (pt.Y <= yPos + item.ItemHeight && pt.Y >= yPos)
        {
          return item;
        }
        yPos += height;
      }
      return null;
    }

    protected override void CreateHandle()
    {
      base.CreateHandle();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      // A width change alters text wrapping, so heights are remeasured and the height refitted,
      // unless the change came from SetControlHeight itself.
      if (this._LockSizeChanged == 0)
      {
        CalcItemsSize();
        SetControlHeight();
      }
      Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      int ypos = 0;
      foreach (MeNewsCalInternalListView.InternalListItem item in _Items)
      {
        int height = item.ItemHeight + 12;
        // Cards wholly above the clip rectangle are skipped but still advance ypos; the first card
        // that starts below it ends the loop.
        if (ypos + height < e.ClipRectangle.Y)
        {
          ypos += height;
          continue;
        }
        if (ypos > e.ClipRectangle.Bottom)
          break;
        // Only the first card of each day gets a label: the two-digit day of month plus the
        // weekday abbreviation, right-aligned in the date column at the card's top.
        if (item.FirstInDay)
        {
          string date = item.ListViewItem.Date.Day.ToString("D2")
            + " "
            + WDAY_NAMES[(int)item.ListViewItem.Date.DayOfWeek];
          Size dt = TextRenderer.MeasureText(date, TextFont ?? Font);
          TextRenderer.DrawText(
            e.Graphics,
            date,
            TextFont ?? Font,
            new Rectangle(
              0,
              ypos + this.Padding.Top,
              this._DateWidth, dt.Height),
            Color.Black,
            TextFormatFlags.Right);
        }
        MeNewsCalInternalListView.ItemPainter.DrawItem(
          item,
          this.Padding.Left + this._DateWidth + 8,
          ypos + this.Padding.Top,
          this.ClientRectangle.Width - this.Padding.Left - this.Padding.Right
            - this._DateWidth - 8,
          HeaderFont ?? this.Font,
          TextFont ?? this.Font,
          e.Graphics);
        ypos += height;
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      Cursor defCursor = this.DefaultCursor;
      InternalListItem item = GetItemAt(e.Location);
      // Shows the hand cursor only while the pointer is over a card's vertical band, not over the
      // 12-pixel gaps.
      this.Cursor = item == null
        ? this.DefaultCursor
        : Cursors.Hand;
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      // The card is resolved at the click location, and its source item is handed to ItemClick
      // subscribers with this control as sender.
      InternalListItem item = GetItemAt(e.Location);

      base.OnMouseClick(e);
      if (item != null)
      {
        this.OnItemClick(this, new MeNewsCalListItemClickEventArgs()
        {
          DBItem = item.ListViewItem
        });
      }
    }

    protected virtual void OnItemClick(object sender, MeNewsCalListItemClickEventArgs ea)
    {
      if (ItemClick != null)
        ItemClick(sender, ea);
    }
  }
}
