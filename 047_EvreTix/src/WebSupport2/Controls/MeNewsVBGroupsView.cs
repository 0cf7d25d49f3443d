/*
 * Custom-drawn control that lays out news cards in rows. With grouping on, items go into three
 * groups filtered by item flag, each with a coloured header and a button; with grouping off,
 * unheaded rows are chunked from one master list. Repaint measures every group, which measures its
 * header and cards, then resizes the control to fit and paints. Painting and hit-testing both walk
 * the groups down from Padding.Top, skipping empty ones, so they rely on the sizes from the last
 * measure pass. Mouse moves show a hand cursor over a header button or a card picture, and clicks
 * raise header or item events.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Common.UI;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  internal class MeNewsVBGroupsView : System.Windows.Forms.Control
  {
    #region Fields

    /// <summary>
    /// Backing field for GroupByFlag; assigning it directly skips the group rebuild that the
    /// property performs.
    /// </summary>
    public bool _GroupByFlag = true;
    /// <summary>
    /// Above zero while SetControlHeight changes Height, so OnSizeChanged does not start another
    /// Repaint.
    /// </summary>
    private int _LockSizeChanged = 0;

    #endregion

    #region Props

    /// <summary>
    /// Master list of every appended item in arrival order; ungrouped rows are rebuilt from it on
    /// each measure pass.
    /// </summary>
    private List<MeNewsVBListItem> _VBListItems { get; set; }
    private List<InernalGroup> _Groups { get; set; }

    /// <summary>
    /// Width left for content inside the horizontal padding; it may be zero or negative on a very
    /// narrow control.
    /// </summary>
    private int MaxClientWidth
    {
      get { return ClientRectangle.Width - Padding.Left - Padding.Right; }
    }

    #endregion

    #region ListItem

    /// <summary>
    /// One news card: picture on top, then title, then the date line; Location is relative to the
    /// card's group origin.
    /// </summary>
    private class InternalListItem
    {
      #region Fields

      /// <summary>
      /// Picture height from the last CalcSize, reused by Paint and by the preview hit-test.
      /// </summary>
      private int _ImgHeight;

      #endregion

      #region Fields

      public Point Location;
      public Size Size;

      #endregion

      #region Props

      public MeNewsVBListItem VBListItem { get; set; }

      public bool Visible { get; set; } = false;

      #endregion

      #region Методи
      
      public InternalListItem()
      {
        ResetBounds();
      }

      public InternalListItem(MeNewsVBListItem item) : this()
      {
        VBListItem = item;
      }

      public void ResetBounds()
      {
        Location.X = 0;
        Location.Y = 0;
        Size.Width = 0;
        Size.Height = 0;
        _ImgHeight = 0;
      }

      /// <summary>
      /// Card height is picture + 12 + wrapped title height + 12 + one text line + 12. The picture
      /// keeps a 1.875:1 width-to-height ratio, e.g. width 320 gives floor(170.67) = 170 px. The
      /// 32767 height is an effectively unlimited bound, so the title may wrap to any number of
      /// lines.
      /// </summary>
      public void CalcSize(int maxWidth, Font titleFont, Font textFont)
      {
        ResetBounds();
        Size.Width = maxWidth;
        Size imgSize, textSize;
        imgSize = new Size(maxWidth, 32767);

        _ImgHeight = (int)Math.Floor((float)maxWidth / 1.875f);
        Size.Height += _ImgHeight;
        Size.Height += 12;

        textSize = TextRenderer.MeasureText(VBListItem.Title, titleFont, imgSize,
                                            TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak);
        Size.Height += textSize.Height + 12;

        // Measures a single character to get one line's height in the date font, since the date
        // text itself is not needed for sizing.
        textSize = TextRenderer.MeasureText("Д", textFont, imgSize,
                                            TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak);
        Size.Height += textSize.Height + 12;

        Size.Width = maxWidth;
      }

      /// <summary>
      /// x and y are the group's origin; the card's own Location is added to them to get drawing
      /// coordinates.
      /// </summary>
      public void Paint(int x, int y, Font titleFont, Font textFont, Graphics gr)
      {
        x += Location.X;
        y += Location.Y;
        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        // Preview holds encoded image bytes, which are decoded on every paint; with no bytes the
        // picture area stays blank but still takes its space.
        if (VBListItem.Preview != null)
        {
          using (var ms = new System.IO.MemoryStream(VBListItem.Preview))
          {
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
            {
              gr.DrawImage(img, x, y, Size.Width, _ImgHeight);
            }
          }
        }

        // Steps below the picture with the same 12 px gap that CalcSize counted.
        y += _ImgHeight + 12;

        Size propSize = new Size(Size.Width, 32767);

        Size textSize = TextRenderer.MeasureText(VBListItem.Title, titleFont, propSize,
                                                 TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
        var rect = new Rectangle(x, y, Size.Width, textSize.Height + 12);

        TextRenderer.DrawText(gr, VBListItem.Title, titleFont, rect, Color.Black,
                              TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak);

        y += textSize.Height + 12;
        // Hour:minute, then day, abbreviated month and year in the current culture; a missing date
        // draws nothing but keeps its line.
        string strDate = VBListItem.Date != null ? VBListItem.Date.Value.ToString(@"HH\:mm dd MMM yyy") : string.Empty;

        textSize = TextRenderer.MeasureText(strDate, textFont, propSize,
                                            TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak);
        rect = new Rectangle(x, y, Size.Width, textSize.Height + 12);

        TextRenderer.DrawText(gr, strDate, textFont, rect, Color.Black,
                              TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak);
      }

      /// <summary>
      /// Hit area is the picture only, in group-relative coordinates and narrowed by 12 px on the
      /// right; the title and date are not clickable.
      /// </summary>
      public bool PointInPreview(Point pt)
      {
        var rect = new Rectangle(Location.X, Location.Y, Size.Width - 12, _ImgHeight);
        return rect.Contains(pt);
      }

      #endregion
    }
    #endregion

    #region Header

    /// <summary>
    /// Group heading: title on the left, a rounded caption button at the right edge and a coloured
    /// rule below; it is hidden and zero-sized when the group has no flag.
    /// </summary>
    class InernalHeader
    {
      #region Fields

      private InernalGroup _Group = null;
      private Rectangle _ButtonBounds;

      #endregion

      #region Props

      public System.Drawing.Size Size { get; private set; }
      public bool Visible { get; set; } = false;

      #endregion
      #region Методи

      public InernalHeader(InernalGroup group)
      {
        _Group = group;
        _ButtonBounds = new Rectangle();
      }

      /// <summary>
      /// Height is 12 top margin + title height + 36. The button rectangle is stored relative to
      /// the group origin for PointInButton and uses the same formula as DrawButton, so the hit
      /// area matches the drawn button.
      /// </summary>
      public void CalcSize(int maxWidth, Font titleFont, Font textFont)
      {
        if (!Visible)
        {
          Size = new Size(0, 0);
          return;
        }

        int height = 0;

        //calc Button
        Size textSize;
        Size imgRowSize = new Size(maxWidth, 32767);

        var strDet = "до розділу";
        textSize = TextRenderer.MeasureText(strDet, textFont, imgRowSize,
                                            TextFormatFlags.WordEllipsis | TextFormatFlags.WordEllipsis |
                                            TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter |
                                            TextFormatFlags.VerticalCenter);

        // Right-aligned with 1 px slack, 12 px down, padded by 24 horizontally and 12 vertically;
        // e.g. maxWidth 1000 and a caption of 80×16 gives (895, 12, 104, 28).
        _ButtonBounds = new Rectangle(maxWidth - 24 - textSize.Width - 1, 12, textSize.Width + 24, textSize.Height + 12);

        imgRowSize = new Size(maxWidth, 32767);
        height += 12; // Short titile from top marging
        // ItemsFlag.Value assumes a flagged group; the Visible check above has already returned
        // for unflagged ones.
        textSize = TextRenderer.MeasureText(MeNewsDrawUtils.GetVBGroupTitle(_Group.ItemsFlag.Value), titleFont,
                                            imgRowSize,
                                            TextFormatFlags.WordEllipsis | TextFormatFlags.WordBreak);

        height += textSize.Height + 24 + 12; // Border

        Size = new Size(maxWidth, height);
      }

      /// <summary>
      /// Re-measures the caption and draws the button in absolute coordinates, then returns the
      /// button's offset from x, which Paint uses as the width left for the title.
      /// </summary>
      private int DrawButton(int x, int y, int maxWidth, Font textFont, Graphics gr)
      {
        Size textSize;

        Size imgRowSize = new Size(maxWidth, 32767);

        var strDet = "до розділу";
        textSize = TextRenderer.MeasureText(strDet, textFont, imgRowSize,
                                            TextFormatFlags.WordEllipsis | TextFormatFlags.WordEllipsis |
                                            TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter |
                                            TextFormatFlags.VerticalCenter);

        var rect = new Rectangle(x + maxWidth - 24 - textSize.Width - 1, y + 12, textSize.Width + 24, textSize.Height + 12);

        using (System.Drawing.Drawing2D.GraphicsPath GraphicsPath = MeNewsDrawUtils.CreateRoundedRect(rect.X, rect.Y, rect.Width, rect.Height, 4))
        {
          using (Brush brush = new SolidBrush(Color.White))
          {
            gr.FillPath(brush, GraphicsPath);
          }
          using (Pen pen = new Pen(MeNewsDrawUtils.GetVBGroupColor(_Group.ItemsFlag.Value)))
          {
            gr.DrawPath(pen, GraphicsPath);
          }
          TextRenderer.DrawText(gr, strDet, textFont, rect, Color.Black,
              TextFormatFlags.WordEllipsis | TextFormatFlags.WordEllipsis |
                                  TextFormatFlags.WordBreak | TextFormatFlags.HorizontalCenter |
                                  TextFormatFlags.VerticalCenter);
        }
        return rect.X - x;
      }

      /// <summary>
      /// Title is drawn on one line in the space left of the button and gets an ellipsis if too
      /// long; the coloured rule spans the full width below it.
      /// </summary>
      public void Paint(int x, int y, int maxWidth, Font titleFont, Font textFont, Graphics gr)
      {
        if (!Visible)
          return;

        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        int btnWidth = DrawButton(x, y, maxWidth, textFont, gr);

        Size imgRowSize = new Size(btnWidth, 32767);
        int height = 0;
        height += 12; // Short titile from top marging
        Size textSize = TextRenderer.MeasureText(MeNewsDrawUtils.GetVBGroupTitle(_Group.ItemsFlag.Value), titleFont,
                                                 imgRowSize, TextFormatFlags.WordEllipsis);

        var rect = new Rectangle(x, y + 12, btnWidth, textSize.Height + 12);
        TextRenderer.DrawText(gr, MeNewsDrawUtils.GetVBGroupTitle(_Group.ItemsFlag.Value), titleFont, rect, Color.Black,
                              TextFormatFlags.WordEllipsis | TextFormatFlags.VerticalCenter);
        // The rule ends up at top + 2 × title height + 18, e.g. a 20 px title puts it at 58.
        y += (textSize.Height) + 12; // title
        y += textSize.Height + 6;

        using (Pen pen = new Pen(MeNewsDrawUtils.GetVBGroupColor(_Group.ItemsFlag.Value)))
          gr.DrawLine(pen, x, y, x + maxWidth, y);
      }

      public bool PointInButton(Point pt)
      {
        return _ButtonBounds.Contains(pt);
      }
      #endregion
    }
    #endregion

    #region Groups
    /// <summary>
    /// One row of cards under an optional header; a non-null ItemsFlag filters what AddItem and
    /// AddItems accept, and null accepts everything.
    /// </summary>
    class InernalGroup
    {
      #region Fields

      /// <summary>
      /// Group origin: CalcSize sets Y and the view sets X; the hit-tests subtract it to get
      /// group-relative points.
      /// </summary>
      public Point Location;
      private InernalHeader _Header = null;

      #endregion

      #region Props

      public MeNewsVBItemFlag? ItemsFlag { get; private set; }
      public List<InternalListItem> Items { get; set; }
      public bool IsEmpty
      {
        get { return Items.Count == 0; }
      }
      public Size Size { get; private set; }
      public int VisibleItems
      {
        // Counts the cards marked visible by the last CalcSize.
        get { return Items.FindAll(i => i.Visible).Count; }
      }

      #endregion

      #region Методи

      public InernalGroup(MeNewsVBItemFlag? itemsFlag)
      {
        Items = new List<InternalListItem>();
        _Header = new InernalHeader(this);
        ItemsFlag = itemsFlag;
        _Header.Visible = ItemsFlag.HasValue;
        Location = new Point();
      }

      /// <summary>
      /// Drops without notice any item whose flag differs from the group's flag.
      /// </summary>
      public void AddItem(MeNewsVBListItem vbItem)
      {
        if (ItemsFlag == null || vbItem.ItemFlag == ItemsFlag.Value)
        {
          Items.Add(new InternalListItem(vbItem));
        }
      }

      public void AddItems(IEnumerable<MeNewsVBListItem> vbItems)
      {
        foreach (var it in vbItems)
        {
          if (ItemsFlag != null)
          {
            if (it.ItemFlag != ItemsFlag.Value)
              continue;
          }

          Items.Add(new InternalListItem(it));
        }
      }

      public void ClearItems()
      {
        Items.Clear();
      }

      /// <summary>
      /// Lays out up to maxVisibleItems cards side by side below the header, 12 px apart; cards
      /// beyond that are hidden, not wrapped. Each card gets an equal share, e.g. width 1000 with 3
      /// slots gives (1000 − 24) / 3 = 325 at x = 0, 337 and 674. Group height is the header plus
      /// the tallest card.
      /// </summary>
      public void CalcSize(int y, int maxWidth, int maxVisibleItems, Font headerFont, Font titleFont, Font textFont)
      {
        int height = 0, x = 0;

        Location.X = 0;
        Location.Y = y;

        _Header.CalcSize(maxWidth, headerFont, textFont);
        // Reset first, so cards beyond the visible count from an earlier, wider layout are neither
        // painted nor hit.
        Items.ForEach(i => i.Visible = false);

        // maxVisibleItems comes from CalcMaxVisibleItems, which never returns less than 1, so this
        // never divides by zero.
        int itemWidth = (maxWidth - ((maxVisibleItems - 1) * 12)) / maxVisibleItems;

        for (int idx = 0; idx < Items.Count && idx < maxVisibleItems; idx++)
        {
          InternalListItem it = Items[idx];

          it.CalcSize(itemWidth, titleFont, textFont);

          if (height < it.Size.Height)
            height = it.Size.Height;

          it.Visible = true;
          it.Location.X = x;
          it.Location.Y = _Header.Size.Height;
          x += itemWidth + 12;
        }

        height += _Header.Size.Height;
        Size = new Size(maxWidth, height);
      }

      /// <summary>
      /// Header first, then each card marked visible, at the positions from the last CalcSize.
      /// </summary>
      public void Paint(int x, int y, int maxWidth, int maxVisibleItems, Font headerFont, Font titleFont, Font textFont,
                        Graphics gr)
      {
        _Header.Paint(x, y, maxWidth, headerFont, textFont, gr);

        foreach (var it in Items)
        {
          if (it.Visible)
          {
            it.Paint(x, y, titleFont, textFont, gr);
          }
        }
      }

      /// <summary>
      /// True when the point, given in control coordinates, lies on the picture of any visible
      /// card.
      /// </summary>
      public bool PointInPreview(Point pt)
      {
        Point imgPt = new Point(pt.X, pt.Y);
        imgPt.Offset(-Location.X, -Location.Y);

        for (int idx = 0; idx < Items.Count; idx++)
        {
          InternalListItem it = Items[idx];
          if (it.Visible)
          {
            if (it.PointInPreview(imgPt))
            {
              return true;
            }
          }
        }
        return false;
      }

      /// <summary>
      /// Same test as PointInPreview, but returns the card that was hit, or null.
      /// </summary>
      public InternalListItem GetItemAt(Point pt)
      {
        Point imgPt = new Point(pt.X, pt.Y);
        imgPt.Offset(-Location.X, -Location.Y);

        for (int idx = 0; idx < Items.Count; idx++)
        {
          InternalListItem it = Items[idx];
          if (it.Visible)
          {
            if (it.PointInPreview(imgPt))
            {
              return it;
            }
          }
        }
        return null;
      }

      /// <summary>
      /// Only the header's button counts, not the title or the rule.
      /// </summary>
      public bool PointInHeader(Point pt)
      {
        if (_Header.Visible)
        {
          Point imgPt = new Point(pt.X, pt.Y);
          imgPt.Offset(-Location.X, -Location.Y);

          return _Header.PointInButton(imgPt);
        }

        return false;
      }
      #endregion
    }
    #endregion

    #region Properties

    public Font HeaderFont { get; set; }
    public Font TitileFont { get; set; }
    public Font TextFont { get; set; }
    /// <summary>
    /// Setting this rebuilds the groups empty but does not repaint. Ungrouped rows refill from the
    /// master list on the next measure pass, while flagged groups fill only through later
    /// AppendItems calls.
    /// </summary>
    public bool GroupByFlag
    {
      get { return _GroupByFlag; }
      set
      {
        _GroupByFlag = value;
        InitGroups();
      }
    }
    #endregion

    #region Events

    public event MeNewsVBHeaderClickDelegate MeNewsVBHeaderClick;
    public event MeNewsVBItemClickDelegate MeNewsVBItemClick;
    #endregion

    #region Methods
    /// <summary>
    /// Double buffering avoids flicker from the full custom paint. Groups are built last, after
    /// _GroupByFlag has its initial value of true.
    /// </summary>
    public MeNewsVBGroupsView()
    {
      DoubleBuffered = true;
      _VBListItems = new List<MeNewsVBListItem>();

      HeaderFont = new Font("Verdana", 12, System.Drawing.FontStyle.Bold);
      TitileFont = new Font("Verdana", 10, System.Drawing.FontStyle.Bold);
      TextFont = new Font("Verdana", 10);

      InitGroups();
    }

    /// <summary>
    /// Grouped mode always uses these three flags in this order, top to bottom; ungrouped mode
    /// starts with one catch-all group that CalcItemsSize then resizes into rows.
    /// </summary>
    private void InitGroups()
    {
      if (GroupByFlag)
      {
        _Groups = new List<InernalGroup>()
                 {
                   new InernalGroup(MeNewsVBItemFlag.Layer2),
                   new InernalGroup(MeNewsVBItemFlag.Layer1),
                   new InernalGroup(MeNewsVBItemFlag.Updates)
                 };
      }
      else
      {
        _Groups = new List<InernalGroup>()
                 {
                   new InernalGroup(null)
                 };
      }
    }

    /// <summary>
    /// The control owns its three fonts and disposes whichever are set at that time, including ones
    /// assigned from outside.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);

      if (HeaderFont != null)
      {
        HeaderFont.Dispose();
        HeaderFont = null;
      }

      if (TitileFont != null)
      {
        TitileFont.Dispose();
        TitileFont = null;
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

    /// <summary>
    /// Groups are emptied and then replaced by fresh ones from InitGroups, and the master list is
    /// cleared as well.
    /// </summary>
    public void ClearItems(bool repaint)
    {
      foreach (var it in _Groups)
      {
        it.ClearItems();
      }
      InitGroups();
      _VBListItems.Clear();
      if (repaint)
      {
        Repaint();
      }
    }

    public void AppendItems(IEnumerable<MeNewsVBListItem> items)
    {
      AppendItems(items, true);
    }

    /// <summary>
    /// items is enumerated twice, once into the master list and once by each group, so a sequence
    /// that differs between passes gives mismatched results. In grouped mode an item whose flag
    /// matches no group is kept in the master list but is not shown.
    /// </summary>
    public void AppendItems(IEnumerable<MeNewsVBListItem> items, bool repaint)
    {
      foreach (var it in items)
      {
        _VBListItems.Add(it);
      }

      if (GroupByFlag)
        foreach (var gr in _Groups)
        {
          gr.AddItems(items);
        }


      if (repaint)
      {
        Repaint();
      }
    }

    /// <summary>
    /// Sizes must be measured before the height is set from them. Invalidate followed by Update
    /// paints at once, and only when a window handle exists.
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

    /// <summary>
    /// Starts at 600 px cards and shrinks by 10 until at least three fit, each with a 12 px gap, or
    /// 300 is reached; at 300 it takes as many as fit, but at least 1. E.g. width 2000 gives 3 at
    /// 600, 1000 gives 3 at 320, 500 gives 1 and 5000 gives 8.
    /// </summary>
    private int CalcMaxVisibleItems()
    {
      int width = MaxClientWidth;
      int itemWidth = 600, maxVisibleItems;

      while (true)
      {
        if (itemWidth <= 300)
        {
          itemWidth = 300;
          maxVisibleItems = width / (itemWidth + 12);
          maxVisibleItems = maxVisibleItems == 0 ? 1 : maxVisibleItems;
          break;
        }

        maxVisibleItems = width / (itemWidth + 12);
        if (maxVisibleItems >= 3)
          break;

        itemWidth -= 10;
      }

      return maxVisibleItems;
    }

    /// <summary>
    /// Assigns each group its Y from Padding.Top downward; in grouped mode empty groups still get a
    /// position but do not push later groups down.
    /// </summary>
    private void CalcItemsSize()
    {
      int maxVisibleItems = CalcMaxVisibleItems();
      int y = Padding.Top;

      if (GroupByFlag)
      {
        foreach (var gr in _Groups)
        {
          gr.CalcSize(y, MaxClientWidth, maxVisibleItems, HeaderFont, TitileFont, TextFont);
          gr.Location.X = Padding.Left;
          if (!gr.IsEmpty)
            y += gr.Size.Height;
        }
      }
      else
      {
        // Rows needed for all items, e.g. 7 items at 3 per row gives 3 rows with the last holding
        // 1; no items gives 0 rows and no groups.
        int rows = (int)Math.Ceiling((float)_VBListItems.Count / (float)maxVisibleItems);

        // Groups are added or dropped until there is exactly one per row.
        while (_Groups.Count != rows)
        {
          if (_Groups.Count < rows)
            _Groups.Add(new InernalGroup(null));
          else
            _Groups.RemoveAt(_Groups.Count - 1);
        }

        int idx = 0;

        foreach (var gr in _Groups)
        {
          gr.ClearItems();

          for (int it = 0; it < maxVisibleItems && idx < _VBListItems.Count; idx++, it++)
          {
            gr.AddItem(_VBListItems[idx]);
          }
          
          gr.CalcSize(y, MaxClientWidth, maxVisibleItems, HeaderFont, TitileFont, TextFont);
          gr.Location.X = Padding.Left;
          y += gr.Size.Height;
        }
      }
    }

    /// <summary>
    /// Height - ClientRectangle.Height is the border and other non-client size, so the client area
    /// ends up exactly the content height; with no content and no padding it falls back to 21 px.
    /// </summary>
    private void SetControlHeight()
    {
      int height;

      height = Padding.Top + Padding.Bottom;
      foreach (var it in _Groups)
      {
        if (!it.IsEmpty)
        {
          height += it.Size.Height;
        }
      }

      // Raised around the Height change so the resulting OnSizeChanged skips Repaint; try/finally
      // restores the count even if setting Height throws.
      _LockSizeChanged++;
      try
      {
        Height = Height - ClientRectangle.Height + (height == 0 ? 21 : height);
      }
      finally
      {
        _LockSizeChanged--;
      }
    }

    /// <summary>
    /// Returns the non-empty group whose full-width band contains the point, or null when the point
    /// lies in the padding or below the last group.
    /// </summary>
    private InernalGroup GetGroupAt(Point pt)
    {
      int y = Padding.Top;

      var rect = new Rectangle();
      // Empty groups are skipped here, as in OnPaint and SetControlHeight.
      foreach (var it in _Groups)
      {
        if (it.IsEmpty)
          continue;

        int height = it.Size.Height;

        rect.X = Padding.Left;
        rect.Y = y;
        rect.Width = MaxClientWidth;
        rect.Height = it.Size.Height;

        if (rect.Contains(pt))
        {
          return it;
        }

        y += height;
      }

      return null;
    }

    #endregion

    #region Overrides

    /// <summary>
    /// A width change alters how many cards fit, so every resize from outside triggers a full
    /// re-layout.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      if (_LockSizeChanged == 0)
      {
        Repaint();
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      int y = Padding.Top;
      int maxVisibleItems = CalcMaxVisibleItems();
      base.OnPaint(e);

      foreach (var gr in _Groups)
      {
        if (!gr.IsEmpty)
        {
          int height = gr.Size.Height;

          // Only groups that overlap the clip rectangle are painted.
          if (y + height >= e.ClipRectangle.Y)
          {
            if (y <= e.ClipRectangle.Bottom)
            {
              gr.Paint(Padding.Left, y, MaxClientWidth, maxVisibleItems, HeaderFont, TitileFont, TextFont, e.Graphics);
            }
          }

          y += height;
        }
      }
    }

    /// <summary>
    /// Hand cursor over a header button or a card picture, the default cursor everywhere else.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);

      InernalGroup gr = GetGroupAt(e.Location);
      if (gr != null)
      {
        if (gr.PointInHeader(e.Location))
        {
          Cursor = Cursors.Hand;
        }
        else if (gr.PointInPreview(e.Location))
        {
          Cursor = Cursors.Hand;
        }
        else
        {
          Cursor = DefaultCursor;
        }
      }
      else
      {
        Cursor = DefaultCursor;
      }
    }

    /// <summary>
    /// A header button hit takes precedence over cards, and clicks elsewhere in the group raise
    /// nothing.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);

      InernalGroup gr = GetGroupAt(e.Location);
      if (gr != null)
      {
        if (gr.PointInHeader(e.Location))
        {
          OnHeaderClick(gr.ItemsFlag);
        }
        else
        {
          InternalListItem it = gr.GetItemAt(e.Location);
          if (it != null)
          {
            OnItemClick(it.VBListItem);
          }
        }
      }
    }

    /// <summary>
    /// Flag is the group's ItemsFlag; it is never null here, because unflagged headers are hidden
    /// and PointInHeader returns false for them.
    /// </summary>
    protected virtual void OnHeaderClick(MeNewsVBItemFlag? flag)
    {
      if (MeNewsVBHeaderClick != null)
      {
        MeNewsVBHeaderClick(this, new MeNewsVBHeaderClickEventArgs() { Flag = flag });
      }
    }

    /// <summary>
    /// Passes the wrapper item, so handlers can reach Link and the other record fields.
    /// </summary>
    protected virtual void OnItemClick(MeNewsVBListItem vbListItem)
    {
      if (MeNewsVBItemClick != null)
      {
        MeNewsVBItemClick(this, new MeNewsVBItemClickEventArgs() { VBListItem = vbListItem });
      }
    }
    #endregion
  }
}
