/*
 * Holds optional formatting for a table cell, where each property can be left unset, and stores
 * only the set ones in a compact binary form. Bold, italic and underline share one byte, and the
 * four borders share another: a high-nibble bit records that a value is set and the matching low
 * bit holds its true or false value. Write emits a property count, then a tag byte and payload for
 * each set property. Read consumes that same layout, so tag numbers and payload sizes must stay in
 * step between them.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;

namespace MELVILIA.Document.Data
{
  [Serializable]
  public class DocumnetRowCellFormat
  {
    /// <summary>
    /// High nibble marks a style as set and low nibble holds its value, so HasBold|Bold (0x11)
    /// means bold on while HasBold alone (0x10) means bold explicitly off.
    /// </summary>
    [Flags]
    private enum FontBit : byte
    {
      Off = 0,
      HasBold = 0x10,
      HasItalic = 0x20,
      HasUnderline = 0x40,
      Bold = 0x01,
      Italic = 0x02,
      Underline = 0x04
    }

    /// <summary>
    /// Same scheme as FontBit for four borders, filling all eight bits; for example
    /// HasLeft|Left|HasTop is 0x51, meaning left border on, top border off, right and bottom unset.
    /// </summary>
    [Flags]
    private enum BorderBit : byte
    {
      Off = 0,
      HasLeft = 0x10,
      HasRight = 0x20,
      HasTop = 0x40,
      HasBottom = 0x80,
      Left = 0x01,
      Right = 0x02,
      Top = 0x04,
      Bottom = 0x08
    }

    public enum HAlign : byte
    {
      Left = 1,
      Center = 2,
      Right = 3,
    }

    /// <summary>
    /// Read maps these tag bytes back to properties, so changing a value makes streams already
    /// written decode into the wrong properties.
    /// </summary>
    private enum PropIndex : byte
    {
      FontFormat = 1,
      FontSize = 2,
      ForeColor = 3,
      BackColor = 4,
      BordersFormat = 5,
      Align = 6,
      LeftIdent = 7,
    }

    private FontBit _FontBit = FontBit.Off;
    private BorderBit _Borders = BorderBit.Off;

    public int? FontSize { get; set; }
    
    /// <summary>
    /// True once any font style has been set, even if only set to false.
    /// </summary>
    public bool HasFontFormat => _FontBit != FontBit.Off;

    public bool? FontBold
    {
      get => GetFontStyle(FontBit.HasBold, FontBit.Bold);
      set => SetFontStyle(FontBit.HasBold, FontBit.Bold, value);
    }

    public bool? FontItalic
    {
      get => GetFontStyle(FontBit.HasItalic, FontBit.Italic);
      set => SetFontStyle(FontBit.HasItalic, FontBit.Italic, value);
    }

    public bool? FontUnderline
    {
      get => GetFontStyle(FontBit.HasUnderline, FontBit.Underline);
      set => SetFontStyle(FontBit.HasUnderline, FontBit.Underline, value);
    }

    public Color? ForeColor { get; set; }
    public Color? BackColor { get; set; }
    
    public bool HasBordersFormat => _Borders != BorderBit.Off;

    public bool? BorderLeft
    {
      get => GetBorder(BorderBit.HasLeft, BorderBit.Left);
      set => SetBorder(BorderBit.HasLeft, BorderBit.Left, value);
    }
    public bool? BorderRight

    {
      get => GetBorder(BorderBit.HasRight, BorderBit.Right);
      set => SetBorder(BorderBit.HasRight, BorderBit.Right, value);
    }

    public bool? BorderTop
    {
      get => GetBorder(BorderBit.HasTop, BorderBit.Top);
      set => SetBorder(BorderBit.HasTop, BorderBit.Top, value);
    }

    public bool? BorderBottom
    {
      get => GetBorder(BorderBit.HasBottom, BorderBit.Bottom);
      set => SetBorder(BorderBit.HasBottom, BorderBit.Bottom, value);
    }

    public HAlign? Align { get; set; }

    public int? LeftIdent { get; set; }

    public DocumnetRowCellFormat()
    {
    }

    /// <summary>
    /// The count goes first so Read knows how many tag and payload pairs follow; the seven
    /// conditions here must match the seven blocks below, which write in the same order. Int and
    /// color payloads are the four bytes from BitConverter, so their byte order follows the
    /// machine.
    /// </summary>
    public void Write(Stream s)
    {
      var count = (byte)0;

      if (HasFontFormat) count++;
      if (FontSize != null) count++;
      if (ForeColor != null) count++;
      if (BackColor != null) count++;
      if (HasBordersFormat) count++;
      if (Align != null) count++;
      if (LeftIdent != null) count++;

      s.WriteByte(count);

      if (HasFontFormat)
      {
        s.WriteByte((byte)PropIndex.FontFormat);
        s.WriteByte((byte)_FontBit);
      }

      if (FontSize != null)
      {
        var buf = BitConverter.GetBytes(FontSize.Value);
        s.WriteByte((byte)PropIndex.FontSize);
        s.Write(buf, 0, buf.Length);
      }

      if (ForeColor != null)
      {
        // ToArgb packs alpha, red, green and blue into one int, which Color.FromArgb in Read turns
        // back into a color.
        var buf = BitConverter.GetBytes(ForeColor.Value.ToArgb());
        s.WriteByte((byte)PropIndex.ForeColor);
        s.Write(buf, 0, buf.Length);
      }

      if (BackColor != null)
      {
        var buf = BitConverter.GetBytes(BackColor.Value.ToArgb());
        s.WriteByte((byte)PropIndex.BackColor);
        s.Write(buf, 0, buf.Length);
      }

      if (HasBordersFormat)
      {
        s.WriteByte((byte)PropIndex.BordersFormat);
        s.WriteByte((byte)_Borders);
      }

      if (Align != null)
      {
        s.WriteByte((byte)PropIndex.Align);
        s.WriteByte((byte)Align.Value);
      }

      if (LeftIdent != null)
      {
        var buf = BitConverter.GetBytes(LeftIdent.Value);
        s.WriteByte((byte)PropIndex.LeftIdent);
        s.Write(buf, 0, buf.Length);
      }
    }

    /// <summary>
    /// Properties absent from the stream keep whatever value they already had, so an exact copy
    /// needs a freshly constructed instance.
    /// </summary>
    public void Read(Stream s)
    {
      var count = (byte)0;
      byte[] buf = null;
      count = (byte)s.ReadByte();
      for (var i = (byte)0; i < count; i++)
      {
        var prop = (PropIndex)s.ReadByte();
        switch (prop)
        {
          case PropIndex.FontFormat:
            _FontBit = (FontBit)s.ReadByte();
            break;
          case PropIndex.FontSize:
            // One four-byte buffer is created on first need and reused for every int-sized
            // payload.
            if (buf == null) buf = new byte[4];
            s.Read(buf, 0, buf.Length);
            FontSize = BitConverter.ToInt32(buf, 0);
            break;
          case PropIndex.ForeColor:
            if (buf == null) buf = new byte[4];
            s.Read(buf, 0, buf.Length);
            ForeColor = Color.FromArgb(BitConverter.ToInt32(buf, 0));
            break;
          case PropIndex.BackColor:
            if (buf == null) buf = new byte[4];
            s.Read(buf, 0, buf.Length);
            BackColor = Color.FromArgb(BitConverter.ToInt32(buf, 0));
            break;
          case PropIndex.BordersFormat:
            _Borders = (BorderBit)s.ReadByte();
            break;
          case PropIndex.Align:
            Align = (HAlign)s.ReadByte();
            break;
          case PropIndex.LeftIdent:
            if (buf == null) buf = new byte[4];
            s.Read(buf, 0, buf.Length);
            LeftIdent = BitConverter.ToInt32(buf, 0);
            break;
          default:
            break;
        }
      }
    }

    /// <summary>
    /// True exactly when Write would emit nothing but a zero count byte.
    /// </summary>
    public bool IsEmpty
    {
      get
      {
        return !HasFontFormat
          && FontSize == null
          && ForeColor == null
          && BackColor == null
          && !HasBordersFormat
          && Align == null
          && LeftIdent == null;
      }
    }

    /// <summary>
    /// Null when the border's Has bit is clear; otherwise the value bit gives true or false.
    /// </summary>
    private bool? GetBorder(BorderBit hasBit, BorderBit borderBit)
    {
      if ((_Borders & hasBit) == 0) return null;
      return (_Borders & borderBit) != 0;
    }

    /// <summary>
    /// Null clears both bits, true sets both, and false sets the Has bit while clearing the value
    /// bit; for example setting BorderLeft to false on 0x00 gives 0x10.
    /// </summary>
    private void SetBorder(BorderBit hasBit, BorderBit borderBit, bool? value)
    {
      if (value == null)
      {
        _Borders =(BorderBit)((byte)_Borders & (byte)~(hasBit|borderBit));
        return;
      }

      if(value == true)
      {
        _Borders |= hasBit|borderBit;
        return;
      }

      _Borders |= hasBit;
      _Borders = (BorderBit)((byte)_Borders & (byte)~(borderBit));
    }

    /// <summary>
    /// Null when the style's Has bit is clear; otherwise the value bit gives true or false.
    /// </summary>
    private bool? GetFontStyle(FontBit hasBit, FontBit fontBit)
    {
      if ((_FontBit & hasBit) == 0) return null;
      return (_FontBit & fontBit) != 0;
    }

    /// <summary>
    /// Same rules as SetBorder: setting FontItalic to true on 0x11 gives 0x33, and setting FontBold
    /// to null then leaves 0x22.
    /// </summary>
    private void SetFontStyle(FontBit hasBit, FontBit fontBit, bool? value)
    {
      if (value == null)
      {
        _FontBit =(FontBit)((byte)_FontBit & (byte)~(hasBit|fontBit));
        return;
      }

      if(value == true)
      {
        _FontBit |= hasBit|fontBit;
        return;
      }

      _FontBit |= hasBit;
      _FontBit =(FontBit)((byte)_FontBit & (byte)~(fontBit));
    }
  }
}
