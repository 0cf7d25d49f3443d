/*
 * A toggle button used as a filter switch in the calendar. A mouse press or Space/Enter flips
 * Checked, whose setter raises CheckedChanged and repaints at once. Painting draws a shadowed
 * rounded body filled white or in the checked colour, an optional coloured left strip for an item
 * flag or a VB group, and the centred text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  // Кнопка-перемикач фільтра в календарі
  internal class MeNewsFilterButton : Control
  {
    private Color _CheckedColor;
    private bool _Checked;
    private Font _OwnFont;

    public MeNewsItemFlag? Flag { get; set; }
    public MeNewsVBItemFlag? VBFlag { get; set; }

    /// <summary>
    /// The setter does not compare with the old value, so assigning the same value still raises
    /// CheckedChanged and repaints.
    /// </summary>
    public bool Checked { get { return this._Checked; } set { this._Checked = value; OnCheckedChanged(); } }

    public MeNewsFilterButton()
    {
      // The font is created here and disposed only when Dispose runs with disposing true.
      this._OwnFont = new Font("Verdana", 10);
      this.Font = this._OwnFont;
      this.DoubleBuffered = true;
      this._CheckedColor = Color.FromArgb(0xff, 0xde, 0x00);
    }

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      if (disposing && this._OwnFont != null)
      {
        this._OwnFont.Dispose();
        this._OwnFont = null;
      }
    }


    public event EventHandler CheckedChanged;


    protected virtual void OnCheckedChanged()
    {
      if (this.CheckedChanged != null)
        this.CheckedChanged(this, null);
      if (this.Handle != IntPtr.Zero)
      {
        Invalidate();
        // Update paints the invalidated area immediately rather than waiting for the next paint
        // message.
        Update();
      }
    }

    /// <summary>
    /// Вибір кольору фону залежно від стану кнопки
    /// </summary>
    /// <returns>Колір, яким зафарбовується текущий контрол</returns>
    private Color GetBkColor()
    {
      return Checked ? this._CheckedColor : Color.White;
    }


    /// <summary>
    /// Toggles on press, not on release or click.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      this.Checked = !this.Checked;
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
      {
        this.Checked = !this.Checked;
      }
    }


    protected override void OnPaint(PaintEventArgs e)
    {
      int x = 0;
      int y = 0;

      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      // When checked, the innermost shadow ring takes the checked colour, so the fill appears one
      // pixel larger; unchecked, that ring stays grey.
      MeNewsDrawUtils.DrawRoundedShadowRect(0, 0, this.Bounds.Width, this.Bounds.Height, 4, new Color[]
        {
          Color.FromArgb(0xfa, 0xfa, 0xfa),
          Color.FromArgb(0xf4, 0xf4, 0xf4),
          Color.FromArgb(0xea, 0xea, 0xea),
          this.Checked ? GetBkColor() : Color.FromArgb(0xe1, 0xe1, 0xe1),
        }, GetBkColor(), e.Graphics);
      // Flag takes priority over VBFlag when both are set, and a drawn strip shifts the text box 6
      // pixels right to clear it. The strip starts at (4, 3), inside the shadow rings, and is 6
      // pixels shorter than the control.
      if (this.Flag.HasValue)
      {
        MeNewsDrawUtils.DrawButtonFlag(4, 3, this.Bounds.Width, this.Bounds.Height - 8 + 2, 4, this.Flag.Value, e.Graphics);
        x += 6;
      }
      else if (this.VBFlag.HasValue)
      {
        MeNewsDrawUtils.DrawButtonFlag(4, 3, this.Bounds.Width, this.Bounds.Height - 8 + 2, 4, this.VBFlag.Value, e.Graphics);
        x += 6;
      }
      // Disabled buttons draw their text in dim grey; the text wraps and gets an ellipsis within
      // the whole control area.
      TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Rectangle(x, y, this.Bounds.Width, this.Bounds.Height), this.Enabled ? Color.Black : Color.DimGray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
    }
  }
}
