/*
 * Shows a three-slot month strip: the previous, the selected and the next month, with arrow marks
 * on the outer two. A click on an outer slot moves the selection by one month. Setting Month
 * refills the three slot months, lays the slots out again and raises SelectedChanged. Layout
 * measures names with the control's Font and needs a window handle, so it is redone when the
 * handle is created and whenever the font or size changes. Painting and click hit testing both
 * read the slot rectangles that SetMonthRects computes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvreTix.WebSupport2.Controls
{
  // Надає можливість вибору місяця для фільтрації активностей
  // у календарі новин
  internal class MeNewsCalMonth : Control
  {
    private const int BORDER_SPACE = 4;
    private static Size _DefaultSize = new System.Drawing.Size(42, 21);

    private static readonly string[] MONTH_NAMES = new string[] {
      "Січень", "Лютий", "Березень", "Квітень", "Травень", "Червень",
      "Липень", "Серпень", "Вересень", "Жовтень", "Листопад", "Грудень"
    };

    private static readonly Color[] _BorderColors = new Color[]
    {
      Color.Black
    };

    /// <summary>
    /// One slot: its month number (1 to 12) and its area in client coordinates.
    /// </summary>
    private class MonthItem
    {
      public int Month;
      public Rectangle Rect;
    }

    private MonthItem[] _Items;
    /// <summary>
    /// Expected to be 1 to 12, since slot months index MONTH_NAMES with Month - 1.
    /// </summary>
    private int _Month;

    // Задати місяць
    public int Month
    {
      get { return this._Month; }
      set 
      {
        // Assigning the current value does nothing and raises no event.
        if (this._Month == value)
          return;

        this._Month = value; 
        SetMonthValues();
        SetMonthRects();
        Invalidate();

        this.SelectedChanged?.Invoke(this, EventArgs.Empty);
      }
    }


    public event EventHandler SelectedChanged;


    protected override Size DefaultSize => MeNewsCalMonth._DefaultSize;


    public MeNewsCalMonth()
    {
      _Items = new MonthItem[3];
      for (int i = 0; i < _Items.Length; i++)
      {
        _Items[i] = new MonthItem();
      }
      // _Month starts at 0, so this assignment always passes the equality check and fills the
      // slots; no handler is attached yet, and the rectangles wait for OnHandleCreated.
      this.Month = DateTime.Today.Month;
    }


    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      SetMonthRects();
    }
    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      SetMonthRects();
    }
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      SetMonthRects();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      RectangleF stringRect = new RectangleF();
      StringFormat sf = new StringFormat
      {
        Alignment = StringAlignment.Center,
        LineAlignment = StringAlignment.Center,
      };
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      for (int i = 0; i < _Items.Length; i++)
      {
        MonthItem item = _Items[i];
        // The outer slots get arrow marks here, and SetMonthRects measures these same strings, so
        // both must change together.
        string name = MONTH_NAMES[item.Month - 1];
        if (i == 0)
          name = "< " + name;
        else if (i == _Items.Length - 1)
          name = name + " >";
        // Only the slot equal to Month, normally the middle one, gets a single black rounded
        // outline with no fill.
        if (item.Month == this.Month)
        {
          // Виділяємо поточний місяць
          MeNewsDrawUtils.DrawRoundedShadowRect(
            item.Rect.X, 0, item.Rect.Width, this.ClientRectangle.Height - 1, 4,
            MeNewsCalMonth._BorderColors, null, e.Graphics);
        }
        // Вивід назви
        stringRect.X = item.Rect.X;
        stringRect.Y = 0;
        stringRect.Width = item.Rect.Width;
        stringRect.Height = this.ClientRectangle.Height;
        e.Graphics.DrawString(name, this.Font, Brushes.Black,
          stringRect, sf);
      }
      sf.Dispose();
    }
    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      // Click arguments carry no position, so the current cursor position is mapped into client
      // coordinates.
      Point pt = this.PointToClient(Cursor.Position);
      MonthItem item = null;
      for (int i = 0; i < _Items.Length; i++)
      {
        MonthItem mi = _Items[i];
        if (mi.Rect.Contains(pt))
        {
          item = mi;
          break;
        }
      }
      if (item == null)
        return;
      // Clicking the selected middle slot changes nothing; an outer slot becomes the new Month,
      // which shifts all three slots.
      if (item.Month == this.Month)
        return;
      this.Month = item.Month;
    }


    private int IncMonth(int month)
    {
      return month == 12 ? 1 : month + 1;
    }
    private int DecMonth(int month)
    {
      return month == 1 ? 12 : month - 1;
    }

    /// <summary>
    /// Fills the slots starting one month before _Month, wrapping around: Month 1 gives 12, 1, 2
    /// and Month 12 gives 11, 12, 1.
    /// </summary>
    private void SetMonthValues()
    {
      int month = DecMonth(this._Month);
      for (int i = 0; i < _Items.Length; i++)
      {
        _Items[i].Month = month;
        month = IncMonth(month);
      }
    }

    /// <summary>
    /// Pins the first slot to the left edge and the last to the right edge, each slot as wide as
    /// its measured name plus 9. The middle slots are centred on their total width, which counts an
    /// 8-pixel gap after each: with client width 300 and one middle slot 60 wide, the total is 68
    /// and the slot starts at x = 116.
    /// </summary>
    private void SetMonthRects()
    {
      if (!IsHandleCreated)
        return;

      if (_Items.Length == 0)
        return;

      using (Graphics gr = this.CreateGraphics())
      {
        MonthItem item;
        string name;
        SizeF size;

        item = _Items[0];
        name = "< " + MONTH_NAMES[item.Month - 1];
        size = gr.MeasureString(name, this.Font);
        item.Rect.Height = this.ClientRectangle.Height;
        item.Rect.Width = (int)(size.Width + 1 + 8);
        item.Rect.X = 0;
        item.Rect.Y = 0;

        item = _Items[_Items.Length - 1];
        name = MONTH_NAMES[item.Month - 1] + " >";
        size = gr.MeasureString(name, this.Font);
        item.Rect.Height = this.ClientRectangle.Height;
        item.Rect.Width = (int)(size.Width + 1 + 8);
        item.Rect.X = this.ClientRectangle.Width - item.Rect.Width;
        item.Rect.Y = 0;

        int other_width = 0;
        for (int i = 1; i < _Items.Length - 1; i++)
        {
          item = _Items[i];
          name = MONTH_NAMES[item.Month - 1];
          size = gr.MeasureString(name, this.Font);
          item.Rect.Height = this.ClientRectangle.Height;
          item.Rect.Width = (int)(size.Width + 1 + 8);
          other_width += item.Rect.Width + 8;
        }

        int of = (this.ClientRectangle.Width - other_width) / 2;
        for (int i = 1; i < _Items.Length - 1; i++)
        {
          item = _Items[i];
          item.Rect.X = of;
          item.Rect.Y = 0;
          of += item.Rect.Width + 8;
        }
      }
      Invalidate();
    }
  }
}
