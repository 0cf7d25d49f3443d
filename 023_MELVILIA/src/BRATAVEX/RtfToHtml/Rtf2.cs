/*
 * Defines the shared vocabulary of the RTF-to-HTML conversion: a handler signature for RTF
 * keywords, plus enums for keyword names, image text wrapping, cell borders, converted item kinds,
 * justification, section breaks and cell vertical alignment. The keyword members are spelled like
 * RTF control words.
 */
using System;
using Net.Sgoliver.NRtfTree.Core;
using MELVILIA.DocEngine;
using System.Drawing.Imaging;
using System.Drawing;

namespace BRATAVEX.RtfToHtml
{
	/// <summary>
	/// A keyword handler gets the item stack, the keyword and its tree node; skipNext is a ref flag
	/// the handler can set for its caller.
	/// </summary>
	internal delegate bool KeywordProc(ZStack<ContentItem> tItemStack, RtfKeyword key, RtfTreeNode node, ref bool skipNext);

	enum RtfKeyword
	{
		/// <summary>
		/// Unknown is zero, so it is the default of an unset RtfKeyword.
		/// </summary>
		Unknown,
		paperw, paperh, margl, margt, margr, margb, fonttbl, colortbl, stylesheet, lndscpsxn, page, line, tab, u, pard,
		plain, sectd, par, sbknone, sbkcol, sbkpage, sbkeven, sbkodd, marglsxn, margrsxn, margbsxn, margtsxn, pgwsxn,
		pghsxn, b, f, fs, i, ul, strike, intbl, qc, qj, ql, qr, qd, fi, li, ri, cf, cb, cell, row, trleft, lastrow,
		brdrnil, clbrdrb, clbrdrt, clbrdrl, clbrdrr, brdrw, cellx, clmgf, clmrg, clvmgf, clvmrg, clvertalt, clvertalc,
		clvertalb, clcbpat, brdrcf, shp, shpinst, sp, sn, pib, sv, pict, picwgoal, pichgoal, picscalex, picscaley,
		shpleft, shptop, shpbottom, shpright, shpfblwtxt, shpwr, shpwrk, txfielddef, txfieldtext, field, header,
		headerl, headerr, headerf, footer, footerl, footerr, footerf, headery, footery, listtext, ls, ilvl, listtable,
		listoverridetable, list, listtemplateid, levelnfc, leveltext, levelnumbers, listid, listoverride, listlevel,
		pntext, levelstartat, smult, sb, sa, colsx, cols, pngblip, jpegblip, dibitmap, shpz, nestcell, nestrow,
		nesttableprops, nonesttables, itap, trpaddl, clpadl, trpaddr, clpadr, trpaddt, clpadt, trpaddb, clpadb, acf,
		sect, listname, fldinst, fldrslt, trhdr, brdrnone, bkmkstart, column, shprslt
    };

    internal enum ImageTextWrap
    {
		TopAndBottom = 1,
		WrapAround,
		None,
		TTWarp,
		WrapThrough
	}
	/// <summary>
	/// Sides combine as bits, e.g. Left | Top is 5.
	/// </summary>
	[Flags]
    internal enum RtfCellBrdr
    {
        None = 0,
        Left = 1,
        Right = 2,
		Top = 4,
        Bottom = 8
    }
    internal enum RtfCnvItemKind
	{
		/// <summary>
		/// Each kind is its own bit; 1 &lt;&lt; 9 is unused, so Table is 1024.
		/// </summary>
		Text = 1 << 0,
		HtmlText = 1 << 1,
		Para = 1 << 2,
		Cell = 1 << 3,
		Row = 1 << 4,
		CellDef = 1 << 5,
		RowDef = 1 << 6,
		Image = 1 << 7,
		Sect = 1 << 8,
		Table = 1 << 10,
		Bookmark = 1 << 11
	}
    public enum RtfJust
    {
        justL,
        justR,
        justC,
        justF
    }
    enum RtfSbk { Non, Col, Evn, Odd, Pg }
	enum CellVertAlign { Top, Center, Bottom }
}
