/*
 * Draws a fixed header and a vertical list of word-wrapped news titles inside one rounded,
 * shadowed panel, and resizes itself so its client height fits every item. Adding or clearing
 * items goes through Repaint, which measures the header and each item at the current width and
 * then sets Height from the summed heights. OnSizeChanged repeats those two steps, guarded by a
 * counter so its own height change does not re-enter. OnPaint and GetItemAt walk the items in the
 * same order and add up each stored height, so painting, hit testing and the click event all
 * depend on those measurements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  internal class MeHotNewsListView : Control
  {
    /// <summary>
    /// Pairs a supplied item with its last measured pixel height, which stays 0 until CalcItemsSize
    /// runs.
    /// </summary>
    private class InternalListItem
    {
      public int ItemHeight
      {
        get;
        set;
      }

      public MeHotNewsListViewItem ListViewItem
      {
        get;
        set;
      }

      public InternalListItem()
      {
        ItemHeight = 0;
      }

      public InternalListItem(MeHotNewsListViewItem item)
        : this()
      {
        ListViewItem = item;
      }
    }

    private class ItemPainter
    {
      /// <summary>
      /// Measures the title word-wrapped to maxWidth minus 12 pixels on each side, under an
      /// Int16.MaxValue height limit that lets the text grow freely, and adds 24 pixels of spacing.
      /// For example, maxWidth 292 gives a 268-pixel text width, and two lines of 16 pixels each
      /// give an item height of 56.
      /// </summary>
      public static void CalcItemSize(InternalListItem item, int maxWidth, Font textFont)
      {
        int itemHeight = 0;
        int titleWidth = maxWidth - 12 - 12;
        {
          Size textMaxSize = new Size(titleWidth, Int16.MaxValue);
          Size textSize = TextRenderer.MeasureText(item.ListViewItem.Text,
            textFont, textMaxSize, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
          itemHeight += textSize.Height + 24;
        }
        item.ItemHeight = itemHeight;
      }

      /// <summary>
      /// Uses the same 12-pixel insets as CalcItemSize so the drawn text wraps exactly as it was
      /// measured. The text starts at the item's top y, and the 24 extra measured pixels fall below
      /// it.
      /// </summary>
      public static void DrawItem(InternalListItem item, int x, int y, int maxWidth, Font textFont, Graphics gr)
      {
        int titleWidth = maxWidth - 12 - 12;
        {
          Rectangle rect = new Rectangle(x + 12, y, titleWidth, Int16.MaxValue);
          TextRenderer.DrawText(gr, item.ListViewItem.Text, textFont, rect, Color.Black,
            TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        }
      }
    }

    private List<InternalListItem> _Items;
    /// <summary>
    /// Nonzero while SetControlHeight assigns Height, so the resulting OnSizeChanged does not
    /// remeasure and resize again.
    /// </summary>
    private int _LockSizeChanged;

    public Font _HeaderFont
    {
      get;
      set;
    }

    public Font TextFont
    {
      get;
      set;
    }

    private const string HEADER_TEXT = 
      "Важливо:";
    private int _HeaderHeight;

    public event MeNewsListItemClickDelegate ItemClick;

    public MeHotNewsListView()
    {
      DoubleBuffered = true;
      _Items = new List<InternalListItem>();
      _HeaderFont = new Font("Verdana", 10, FontStyle.Bold);
      TextFont = new Font("Verdana", 10);
    }

    /// <summary>
    /// Disposes both fonts, including any font a caller assigned, so an assigned font must not be
    /// shared with other controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      if (_HeaderFont != null)
      {
        _HeaderFont.Dispose();
        _HeaderFont = null;
      }
      if (TextFont != null)
      {
        TextFont.Dispose();
        TextFont = null;
      }
    }

    public void ClearItems()
    {
      ClearItems(true);
    }

    public void ClearItems(bool repaint)
    {
      _Items.Clear();
      if (repaint)
      {
        Repaint();
      }
    }

    public void AppendItems(IEnumerable<MeHotNewsListViewItem> items)
    {
      AppendItems(items, true);
    }

    /// <summary>
    /// Items are added in enumeration order and duplicates are kept. With repaint false the new
    /// items keep a height of 0 until a later Repaint or resize measures them.
    /// </summary>
    public void AppendItems(IEnumerable<MeHotNewsListViewItem> items, bool repaint)
    {
      foreach (MeHotNewsListViewItem item in items)
      {
        _Items.Add(new InternalListItem(item));
      }

      if (repaint)
      {
        Repaint();
      }
    }

    /// <summary>
    /// Measuring must come before SetControlHeight because the height is summed from the stored
    /// item heights. Invalidate plus Update then paints synchronously, and both are skipped until
    /// the window handle exists.
    /// </summary>
    public void Repaint()
    {
      CalcItemsSize();
      SetControlHeight();
      if (IsHandleCreated)
      {
        Invalidate();
        Update();
      }
    }

    private void CalcHeaderSize()
    {
      // The text width is the client width minus padding, the 8-pixel frame inset and 24 more
      // pixels, matching DrawHeader. The stored height adds 24 pixels above the text and 12 below
      // it.
      int titleTextWidth = ClientRectangle.Width - Padding.Left - Padding.Right - 8 - 24;
      Size titleTextMaxSize = new Size(titleTextWidth, Int16.MaxValue);
      Size titleTextSize = TextRenderer.MeasureText(HEADER_TEXT, _HeaderFont, titleTextMaxSize,
        TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
      _HeaderHeight = 24 + titleTextSize.Height + 12;
    }

    private void DrawHeader(int x, int y, Graphics gr)
    {
      int titleTextWidth = ClientRectangle.Width - Padding.Left - Padding.Right - 8 - 24;
      Rectangle titleTextRect = new Rectangle(x + 12, y + 18 + 6, titleTextWidth, Int16.MaxValue);
      TextRenderer.DrawText(gr, HEADER_TEXT, _HeaderFont, titleTextRect, Color.Black,
        TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
    }

    private void CalcItemsSize()
    {
      CalcHeaderSize();
      foreach (InternalListItem item in _Items)
      {
        ItemPainter.CalcItemSize(item, ClientRectangle.Width - Padding.Left - Padding.Right - 8,
          TextFont != null ? TextFont : Font);
      }
    }

    private void SetControlHeight()
    {
      int desiredHeight = Padding.Top + Padding.Bottom + _HeaderHeight;
      desiredHeight += 8;  //separator height
      foreach (InternalListItem item in _Items)
      {
        desiredHeight += item.ItemHeight;
      }
      _LockSizeChanged++;
      try
      {
        // Height minus client height is the non-client border, so this makes the client height
        // equal the desired height. For example, Height 110, client 106 and desired 204 give
        // Height 208.
        Height = Height - (ClientRectangle.Height - (desiredHeight == 0 ? 21 : desiredHeight));
      }
      finally
      {
        _LockSizeChanged--;
      }
    }

    /// <summary>
    /// Hit testing starts below the header plus half the separator, and it accepts both ends of
    /// each item's range. A point on a shared boundary therefore belongs to the earlier item, and a
    /// point outside every item returns null.
    /// </summary>
    private InternalListItem GetItemAt(Point pt)
    {
      int curY = Padding.Top + _HeaderHeight;
      curY += 4;  //separator height / 2
      foreach (InternalListItem item in _Items)
      {
        int itemHeight = item.ItemHeight;
        if (pt.Y <= curY + item.ItemHeight &&
            pt.Y >= curY)
        {
          return item;
        }
        curY += itemHeight;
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
      if (_LockSizeChanged == 0)
      {
        CalcItemsSize();
        SetControlHeight();
      }
    }

    /// <summary>
    /// Items whose range lies wholly outside the clip rectangle are skipped. The running y still
    /// advances for them, so later items keep their positions.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      int y;
      base.OnPaint(e);
      y = 4;
      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      MeNewsDrawUtils.DrawRoundedShadowRect(Padding.Left, Padding.Top,
        Bounds.Width - Padding.Left - Padding.Right, Bounds.Height - Padding.Top - Padding.Bottom, 
        4,
        new Color[]
          {
            Color.FromArgb(250, 250, 250),
            Color.FromArgb(243, 243, 246),
            Color.FromArgb(240, 231, 232),
            Color.FromArgb(127, 101, 100)
          },
        Color.FromArgb(255, 247, 247),
        e.Graphics);
      DrawHeader(Padding.Left + 4, Padding.Top + y, e.Graphics);
      MeNewsDrawUtils.DrawItemFlags(Padding.Left + 4 + 12, Padding.Top + y - 2,
        MeNewsItemFlag.TopmostNews, e.Graphics);
      y += Padding.Top + _HeaderHeight;
      foreach (InternalListItem item in _Items)
      {
        int itemHeight = item.ItemHeight;
        if (y + itemHeight >= e.ClipRectangle.Y)
        {
          if (y <= e.ClipRectangle.Bottom)
          {
            ItemPainter.DrawItem(item, Padding.Left + 4, y,
              ClientRectangle.Width - Padding.Left - Padding.Right - 8,
              TextFont != null ? TextFont : Font, e.Graphics);
          }
        }
        y += itemHeight;
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      Cursor defaultCursor = DefaultCursor;
      InternalListItem item = GetItemAt(e.Location);
      Cursor = item == null ? defaultCursor : Cursors.Hand;
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      InternalListItem item = GetItemAt(e.Location);
      base.OnMouseClick(e);
      if (item != null)
      {
        OnItemClick(this, new MeNewsListItemClickEventArgs()
          { DBItem = item.ListViewItem.DBItem });
      }
    }

    protected virtual void OnItemClick(object sender, MeNewsListItemClickEventArgs ea)
    {
      // The delegate is copied to a local first, so an unsubscription between the null check and
      // the call cannot leave a null to invoke.
      MeNewsListItemClickDelegate cb1 = ItemClick;
      if (cb1 != null) cb1(sender, ea);
    }
  }
}
