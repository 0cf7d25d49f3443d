/*
 * Draws a month calendar as a row of weekday titles above a fixed 7 by 6 grid of day cells, with
 * Monday in the first column, and a click selects a day. Each cell keeps its date and a set of
 * state flags. FillCellDates assigns the dates and the weekend and today flags, SetCurDate adds
 * the selected flag and raises SelectedChanged, and DrawCells chooses colors from the flags. Cell
 * rectangles depend on the font and the client size, so changes to either only mark the layout
 * stale, and the next paint recomputes it with its Graphics before drawing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvreTix.WebSupport2.Controls
{
  /// <summary> News calendar control </summary>
  internal class MeNewsCalendar : Control
  {
    private readonly Color _BackgroundColor = Color.FromArgb(255, 231, 76);
    private readonly Color _WeekEndColor = Color.FromArgb(255, 243, 165);
    private readonly Color _CurrentDayColor = Color.FromArgb(50, 50, 50);
    private readonly Color _EventDayColor = Color.FromArgb(189, 172, 67);
    private readonly Color _SelectedDayColor = Color.FromArgb(214, 194, 70);

    /// <summary>
    /// The getter always returns the fixed background color, while the setter still passes the
    /// value to the base control.
    /// </summary>
    public override Color BackColor
    {
      get { return _BackgroundColor; }
      set { base.BackColor = value; }
    }

    private DateTime _CurDate;
    public DateTime CurrentDate
    {
      get { return _CurDate; }
      set { SetCurDate(value); }
    }

    #region Cell Infrastructure

    /// <summary>
    /// Several flags can combine in one cell. DrawCells ranks Current above Selected above WeekEnd
    /// when it picks the background.
    /// </summary>
    [Flags]
    private enum CellState
    {
      None = 0,
      WeekEnd = 2,
      Current = 4,
      Event = 8,
      Selected = 16
    }

    private abstract class Cell
    {
      public CellState State;
      public Rectangle Rect;

      public override string ToString()
      {
        return Rect.ToString();
      }
    }

    private class DateCell : Cell
    {
      public DateTime Date;

      public override string ToString()
      {
        return Rect + ", " + Date;
      }
    }

    private class WDayCell : Cell
    {
      public string Title;

      public override string ToString()
      {
        return Rect + ", " + Title;
      }
    }

    private const int Cols = 7;
    private const int Rows = 6;
    private const int CellRectPadding = 3;

    private readonly DateCell[,] _Cells;
    private readonly WDayCell[] _WDayCells;

    private static readonly string[] WDAY_NAMES = new[]
      {
        "пн", "вт", "ср", "чт", "пт", "сб", "нд"
      };
    #endregion

    public MeNewsCalendar()
    {
      DoubleBuffered = true;
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);

      _Cells = new DateCell[Cols, Rows];
      for (int c = 0; c < Cols; c++)
      {
        for (int r = 0; r < Rows; r++)
        {
          _Cells[c, r] = new DateCell();
        }
      }
      _WDayCells = new WDayCell[WDAY_NAMES.Length];
      for (int c = 0; c < _WDayCells.Length; c++)
      {
        _WDayCells[c] = new WDayCell
          { Title = WDAY_NAMES[c] };
      }
      _CurDate = DateTime.Today;
      FillCellDates(_CurDate);
      InvalidateCells();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      InvalidateCells();
      Invalidate();
    }

    protected override void OnParentFontChanged(EventArgs e)
    {
      base.OnParentFontChanged(e);
      InvalidateCells();
      Invalidate();
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      InvalidateCells();
      Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      MeNewsDrawUtils.DrawRoundedShadowRect(DisplayRectangle.Left, DisplayRectangle.Top,
        DisplayRectangle.Width, DisplayRectangle.Height, 4,
        new Color[]
          {
            Color.FromArgb(251, 251, 251),
            Color.FromArgb(244, 244, 244),
            Color.FromArgb(234, 234, 234),
            Color.FromArgb(225, 223, 210),
          },
        _BackgroundColor,
        e.Graphics);
      UpdateCells(e.Graphics);
    }

    /// <summary> Raises the <see cref="Control.Click"/> event. </summary>
    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      // Click carries no position, so the cursor's screen position is converted to client
      // coordinates. A click outside every day cell, such as on the weekday row, changes nothing.
      Point pt = PointToClient(Cursor.Position);
      DateCell cell = null;
      for (int r = 0; r < Rows; r++)
      {
        for (int c = 0; c < Cols; c++)
        {
          DateCell cx = _Cells[c, r];
          if (cx.Rect.Contains(pt))
          {
            cell = cx;
            break;
          }
        }
      }
      if (cell != null)
      {
        CurrentDate = cell.Date;
      }
    }

    public event EventHandler SelectedChanged;

    /// <summary>
    /// Maps Sunday-first numbering to a Monday-first column: Monday 1 becomes 0, Saturday 6 becomes
    /// 5, and Sunday 0 becomes 6.
    /// </summary>
    private static int DayOfWeek(DateTime date)
    {
      // 0 - Monday, 6 - Sunday
      return date.DayOfWeek == System.DayOfWeek.Sunday ? 6 : (int)date.DayOfWeek - 1;
    }

    private void SetCurDate(DateTime date)
    {
      // The grid is refilled only when the month or year changes, because refilling resets every
      // cell state, including the selection flag set below.
      if (date.Year != _CurDate.Year ||
          date.Month != _CurDate.Month)
      {
        FillCellDates(date);
        InvalidateCells();
      }
      _CurDate = date;
      foreach (DateCell cell in _Cells)
      {
        // Only the date part is compared, so a value with a time of day still selects its day. A
        // date outside the grid leaves no cell selected.
        if (cell.Date == date.Date)
          cell.State |= CellState.Selected;
        else
          cell.State &= ~CellState.Selected;
      }
      Invalidate();
      // OnClick relies on this to raise SelectedChanged after setting CurrentDate.
      SelectedChanged?.Invoke(this, EventArgs.Empty);
    }

    private void FillCellDates(DateTime curDate)
    {
      curDate = curDate.Date;

      // Steps back to the 1st of the month, then back to the Monday on or before it. For example,
      // if the 1st is a Wednesday (index 2), the grid starts two days earlier. Rows are filled in
      // the outer loop, so 42 consecutive days fill the grid week by week.
      DateTime dt = curDate.AddDays(1 - curDate.Day);
      int dayOfWeek = DayOfWeek(dt);
      curDate = dt.AddDays(-dayOfWeek);
      for (int r = 0; r < Rows; r++)
        for (int c = 0; c < Cols; c++)
      {
        var cell = _Cells[c, r];
        cell.Date = curDate;
        curDate = curDate.AddDays(1);
        cell.State = CellState.None;
        if (cell.Date.DayOfWeek == System.DayOfWeek.Saturday ||
            cell.Date.DayOfWeek == System.DayOfWeek.Sunday)
        {
          cell.State |= CellState.WeekEnd;
        }
        if (cell.Date == DateTime.Today)
        {
          cell.State |= CellState.Current;
        }
      }
    }

    private void InvalidateCells()
    {
      _CellsValid = false;
    }

    private bool _CellsValid;

    /// <summary>
    /// Layout needs a Graphics to measure text, so it is recomputed only here during painting,
    /// after InvalidateCells has marked it stale.
    /// </summary>
    private void UpdateCells(Graphics g)
    {
      if (!_CellsValid)
      {
        CalcCellsPos(g);
      }
      DrawCells(g);
      _CellsValid = true;
    }

    private void DrawCells(Graphics g)
    {
      // One RectangleF and one centered StringFormat are reused for every label, and the format is
      // disposed at the end.
      RectangleF rectF = new RectangleF();
      // wdays
      StringFormat x = new StringFormat
        {
          Alignment = StringAlignment.Center,
          LineAlignment = StringAlignment.Center
        };
      for (int i = 0; i < _WDayCells.Length; i++)
      {
        WDayCell cell = _WDayCells[i];
        rectF.X = cell.Rect.X;
        rectF.Y = cell.Rect.Y;
        rectF.Width = cell.Rect.Width;
        rectF.Height = cell.Rect.Height;
        g.DrawString(cell.Title, this.Font, Brushes.Black, rectF, x);
      }
      // days
      for (int c = 0; c < Cols; c++)
      {
        for (int r = 0; r < Rows; r++)
        {
          DateCell cell = _Cells[c, r];
          Color? bgColor;
          if ((cell.State & CellState.Current) != 0)
            bgColor = _CurrentDayColor;
          else if ((cell.State & CellState.Selected) != 0)
            bgColor = _SelectedDayColor;
          else if ((cell.State & CellState.WeekEnd) != 0)
            bgColor = _WeekEndColor;
          else
            bgColor = null;
          Color? textColor;
          if ((cell.State & CellState.Event) != 0)
            textColor = _EventDayColor;
          else
            textColor = null;
          // A rounded cell shape is drawn only when a background or an event color applies; the
          // color array is empty without the Event flag.
          if (bgColor != null || textColor != null)
          {
            MeNewsDrawUtils.DrawRoundedShadowRect(cell.Rect.Left, cell.Rect.Top,
              cell.Rect.Width, cell.Rect.Height, 3,
              textColor == null ? new Color[] { } : new[] { textColor.Value },
              bgColor, g);
          }
          Brush brush;
          // Text is white on dark backgrounds; for example, the current-day color 50,50,50 has a
          // brightness of about 0.2, which is below 0.4. Other days in CurrentDate's month are
          // black, and days from neighbouring months are gray.
          if (bgColor != null && bgColor.Value.GetBrightness() < 0.4)
            brush = Brushes.White;
          else if (cell.Date.Month == CurrentDate.Month)
            brush = Brushes.Black;
          else
            brush = Brushes.Gray;
          rectF.X = cell.Rect.X;
          rectF.Y = cell.Rect.Y;
          rectF.Width = cell.Rect.Width;
          rectF.Height = cell.Rect.Height;
          string text = cell.Date.Day.ToString();
          g.DrawString(text, this.Font, brush, rectF, x);
        }
      }
      x.Dispose();
    }

    private Size GetMaxTwoDigitSize(Graphics g)
    {
      Size sizeMax = new Size();
      // Before the window handle exists an empty size is returned, so the cells get only the
      // padding as their size.
      if (!IsHandleCreated)
        return Size.Empty;
      // Measures the doubled digits from 00 to 99 and keeps the widest and the tallest, so any day
      // number fits its cell.
      for (int i = 0; i < 10; i++)
      {
        string s = i.ToString() + i;
        SizeF sz = g.MeasureString(s, Font);
        if (sz.Width > sizeMax.Width)
          sizeMax.Width = (int)sz.Width;
        if (sz.Height > sizeMax.Height)
          sizeMax.Height = (int)sz.Height;
      }
      return sizeMax;
    }

    private void CalcCellsPos(Graphics g)
    {
      Size sizeMax = GetMaxTwoDigitSize(g);
      sizeMax.Width += CellRectPadding * 2;
      sizeMax.Height += CellRectPadding * 2;
      Rectangle rect = ClientRectangle;
      // Leftover space is split into equal gaps: 8 across the 7 columns, and 8 down the weekday
      // row plus the 6 week rows. For example, width 200 with 20-pixel cells gives distX = (200 -
      // 140) / 8 = 7, so column c starts at 7 + 27c.
      int distX = (rect.Width - sizeMax.Width * Cols) / (Cols + 1);
      int distY = (rect.Height - sizeMax.Height * (Rows + 1)) / (Rows + 2);
      for (int i = 0; i < _WDayCells.Length; i++)
      {
        var cell = _WDayCells[i];
        cell.Rect.X = distX + i * (sizeMax.Width + distX);
        cell.Rect.Y = distY;
        cell.Rect.Width = sizeMax.Width;
        cell.Rect.Height = sizeMax.Height;
      }
      for (int c = 0; c < Cols; c++)
      {
        for (int r = 0; r < Rows; r++)
        {
          DateCell cell = _Cells[c, r];
          cell.Rect.X = distX + c * (sizeMax.Width + distX);
          // Row r sits r + 1 pitches down, which leaves the first pitch for the weekday titles.
          cell.Rect.Y = distY + (r + 1) * (sizeMax.Height + distY);
          cell.Rect.Width = sizeMax.Width;
          cell.Rect.Height = sizeMax.Height;
        }
      }
    }
  }
}
