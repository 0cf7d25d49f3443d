/*
 * Shared drawing helpers for the news calendar controls: rounded outlines with layered shadow
 * rings, flag marks in front of news cards, coloured strips on filter buttons, and colour and
 * title lookups for item flags and VB groups. The constants hold shared sizes; ItemPainter and the
 * filter button repeat several of the same values as literals. The methods draw on a Graphics
 * supplied by the caller and dispose the pens, brushes and paths they create, except the path from
 * CreateRoundedRect, which the caller owns.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  // Допоміжні функції малювання елементів керування Календарю
  internal static class MeNewsDrawUtils
  {
    public const int MARGIN = 12;
    public const int SHADOW_WIDTH = 4;
    public const int FLAG_WIDTH = 12;
    public const int FLAG_HEIGHT = 18;
    public const int FLAG_MARGIN = 6;
    public const int BORDER_RADIUS = 4;
    public const int BUTTON_FLAG_WIDTH = 6;

    /// <summary>
    /// Максимальна ширина відображення вбудованого зображення
    /// </summary>
    public const int VB_IMAGE_MAX_WIDTH = 600;
    /// <summary>
    /// Максимальна висота відображення вбудованого зображення
    /// </summary>
    public const int VB_IMAGE_MAX_HEIGTH = 320;
    /// <summary>
    /// Мінімальна ширина відображення вбудованого зображення
    /// </summary>
    public const int VB_IMAGE_MIN_WIDTH = 300;
    /// <summary>
    /// Зображень в рядку по замовченню
    /// </summary>
    public const int VB_IMAGE_DEF_COUNT = 3;
    /// <summary>
    /// Коефіцієнт відображення вбудованого зображення VB_IMAGE_MAX_WIDTH / VB_IMAGE_MAX_HEIGTH
    /// </summary>
    public const float VB_IMAGE_K = 1.875f;


    /// <summary>
    /// Builds a closed rounded rectangle from four quarter arcs, each in a 2r square at one corner,
    /// going clockwise from the top-left; the path joins consecutive arcs with straight edges. The
    /// caller must dispose the returned path.
    /// </summary>
    public static GraphicsPath CreateRoundedRect(
      int x, int y, int width, int height, int borderRadius)
    {
      int diameter = borderRadius * 2;
      Size bounds = new Size(diameter, diameter);
      Rectangle rect = new Rectangle(new Point(x, y), bounds);
      GraphicsPath gp = new GraphicsPath();
      gp.AddArc(rect, 180, 90);
      rect.X = x + width - diameter;
      gp.AddArc(rect, 270, 90);
      rect.Y = y + height - diameter;
      gp.AddArc(rect, 0, 90);
      rect.X = x;
      gp.AddArc(rect, 90, 90);
      gp.CloseFigure();
      return gp;
    }

    /// <example>
    /// Shadow width = 4 px
    /// DrawRoundedShadowRect(0, 0, width = 100, height = 100, ..., new Color[]{ a, b, c, d }, ..., ...)
    /// transform on DrawRoundedRect
    /// a = DrawRoundedRect(0, 0, width = 100, height = 100, ...)
    /// b = DrawRoundedRect(0 + 1, 0 + 1, width - 2, height - 2, ...)
    /// c = DrawRoundedRect(0 + 2, 0 + 2, width - 4, height - 4, ...)
    /// d = DrawRoundedRect(0 + 3, 0 + 3, width - 6, height - 6, ...)
    /// Than (width - 8, height - 8) will be filled by fillColor
    /// </example>
    public static void DrawRoundedShadowRect(
      int x, int y, int width, int height, int borderRadius,
      Color[] shadows, Color? fillColor, Graphics gr)
    {
      // Ring i is outlined i pixels in from every edge with the i-th colour, so the first colour
      // is the outermost line. The fill is then inset by the number of colours, so a one-colour
      // array leaves a 1-pixel border, and a null fillColor draws only the rings.
      int off = shadows.Length;
      for (int i = 0; i < off; i++)
      {
        using (Pen pn = new Pen(shadows[i]))
        using (GraphicsPath gp = CreateRoundedRect(
          x + i, y + i, width - i * 2, height - i * 2, borderRadius))
        {
          gr.DrawPath(pn, gp);
        }
      }
      if (fillColor.HasValue)
      {
        using (GraphicsPath gp = CreateRoundedRect(
          x + off, y + off, width - off * 2, height - off * 2, borderRadius))
        using (Brush br = new SolidBrush(fillColor.Value))
        {
          gr.FillPath(br, gp);
        }
      }
    }

    /// <summary>
    /// Малювання кнопки прапорця
    /// </summary>
    public static void DrawButtonFlag(
      int x, int y, int width, int height, int borderRadius, MeNewsItemFlag flag, Graphics gr)
    {
      // The item-flag and VB-group overloads look up a colour and forward to the colour overload.
      DrawButtonFlag(x, y, width, height, borderRadius, GetFlagColor(flag), gr);
    }
    public static void DrawButtonFlag(
      int x, int y, int width, int height, int borderRadius, MeNewsVBItemFlag flag, Graphics gr)
    {
      DrawButtonFlag(x, y, width, height, borderRadius,
        GetVBGroupColor(flag), gr);
    }
    public static void DrawButtonFlag(
      int x, int y, int width, int height, int borderRadius, Color flagColor,
      Graphics gr)
    {
      // Fills a strip BUTTON_FLAG_WIDTH wide along the left edge from y to y + height, with its
      // top-left and bottom-left corners rounded by arcs of the given radius.
      int diameter = borderRadius * 2;
      Size bounds = new Size(diameter, diameter);
      Rectangle rect = new Rectangle(new Point(x, y), bounds);
      using (GraphicsPath gp = new GraphicsPath())
      {
        gp.AddArc(rect, 180, 90);
        gp.AddLine(x + BUTTON_FLAG_WIDTH, y, x + BUTTON_FLAG_WIDTH, y + height);
        rect.Y = y + height - diameter;
        rect.X = x;
        gp.AddArc(rect, 90, 90);
        gp.CloseFigure();
        using (Brush flagBr = new SolidBrush(flagColor))
        {
          gr.FillPath(flagBr, gp);
        }
      }
    }


    /// <summary>
    /// Maps a single flag value to its colour; a combined value matches no case and gives black, so
    /// callers test the flags one at a time.
    /// </summary>
    public static Color GetFlagColor(MeNewsItemFlag flag)
    {
      switch (flag)
      {
        case MeNewsItemFlag.Important:  // 1
          return Color.FromArgb(0xe5, 0x0, 0x0);
        case MeNewsItemFlag.LightStart: // 2
          return Color.FromArgb(0x0, 0xbb, 0xd3);
        case MeNewsItemFlag.FriendlyUI: // 4
          return Color.FromArgb(0xff, 0xa7, 0x0);
        case MeNewsItemFlag.EDO: // 8
          return Color.FromArgb(0x7D, 0x3E, 0x27);
        case MeNewsItemFlag.ITAdvices:  // 16
          return Color.FromArgb(0x80, 0xc1, 0x43);
        case MeNewsItemFlag.Channel: // 32
          return Color.FromArgb(0xD2, 0xB5, 0xF7);
        case MeNewsItemFlag.WBAccords: // 64
          return Color.FromArgb(0x14, 0x5d, 0x96);
        case MeNewsItemFlag.Arrangement: // 128
          return Color.FromArgb(0xE5, 0xBD, 0x11);
        case MeNewsItemFlag.Banking: // 256
          return Color.FromArgb(0x04, 0x75, 0x6F);
        case MeNewsItemFlag.AutoSend: // 512
          return Color.FromArgb(0x13, 0x69, 0xEB);

        default:
          return Color.Black;
      }
    }
    public static void DrawFlag(
      int x, int y, MeNewsItemFlag flag, Graphics gr)
    {
      // Draws a ribbon mark FLAG_WIDTH by FLAG_HEIGHT with a V notch in the bottom: both bottom
      // corners lead to a point at (x + 6, y + 12), since 18 - 12/2 = 12.
      using (GraphicsPath gp = new GraphicsPath())
      {
        gp.AddLine(x, y, x + FLAG_WIDTH, y);
        gp.AddLine(x + FLAG_WIDTH, y, x + FLAG_WIDTH, y + FLAG_HEIGHT);
        gp.AddLine(x + FLAG_WIDTH, y + FLAG_HEIGHT, x + FLAG_WIDTH / 2, y + FLAG_HEIGHT - FLAG_WIDTH / 2);
        gp.AddLine(x + FLAG_WIDTH / 2, y + FLAG_HEIGHT - FLAG_WIDTH / 2, x, y + FLAG_HEIGHT);
        gp.AddLine(x, y + FLAG_HEIGHT, x, y);
        gp.CloseFigure();
        using (Brush br = new SolidBrush(GetFlagColor(flag)))
        {
          gr.FillPath(br, gp);
        }
      }
    }
    public static void DrawItemFlags(
      int x, int y, MeNewsItemFlag itemFlags, Graphics gr)
    {
      // Flags are tested bitwise in this fixed order, so the marks appear in the same sequence
      // however they were combined.
      MeNewsItemFlag[] flags = new MeNewsItemFlag[]
      {
        MeNewsItemFlag.LightStart,
        MeNewsItemFlag.FriendlyUI,
        MeNewsItemFlag.EDO,
        MeNewsItemFlag.ITAdvices,
        MeNewsItemFlag.Channel,
        MeNewsItemFlag.Banking,
        MeNewsItemFlag.AutoSend,
        MeNewsItemFlag.WBAccords,
        MeNewsItemFlag.Arrangement,
      };
      for (int i = 0; i < flags.Length; i++)
      {
        if ((itemFlags & flags[i]) != 0)
        {
          DrawFlag(x, y, flags[i], gr);
          // Each mark advances by FLAG_HEIGHT (18) though it is only 12 wide, leaving a 6-pixel
          // gap.
          x += FLAG_HEIGHT;
        }
      }
      // The Important mark comes after the others with an extra FLAG_MARGIN; LightStart | EDO |
      // Important starting at x = 16 puts marks at 16, 34 and 58.
      if ((itemFlags & MeNewsItemFlag.Important) != 0)
      {
        x += FLAG_MARGIN;
        DrawFlag(x, y, MeNewsItemFlag.Important, gr);
      }
    }


    /// <summary>
    /// VB group values are compared as whole values, not as bits; any other value yields an empty
    /// title.
    /// </summary>
    public static string GetVBGroupTitle(MeNewsVBItemFlag flag)
    {
      switch (flag)
      {
        case MeNewsVBItemFlag.Light: // 1
          return "Легкий старт";
        case MeNewsVBItemFlag.Visionary: // 2
          return "Твій Час Дізнатися";
        case MeNewsVBItemFlag.SelfMade: // 3
          return "Як це зробити";
        case MeNewsVBItemFlag.EDO: // 4
          return "ЕДО talks";
        default:
          return string.Empty;
      }
    }
    /// <summary>
    /// Unknown group values fall back to black, as in GetFlagColor.
    /// </summary>
    public static Color GetVBGroupColor(MeNewsVBItemFlag flag)
    {
      switch (flag)
      {
        case MeNewsVBItemFlag.Light: // 1
          return Color.FromArgb(0x62, 0xbf, 0x79);
        case MeNewsVBItemFlag.Visionary: // 2
          return Color.FromArgb(0x66, 0x0e, 0x58);
        case MeNewsVBItemFlag.SelfMade: // 3
          return Color.FromArgb(0xE5, 0x65, 0x0C);
        case MeNewsVBItemFlag.EDO: // 4
          return Color.FromArgb(0x62, 0xbf, 0x79);

        default:
          return Color.Black;
      }
    }

  }
}
