/*
 * Lays out and paints a vertical stack of news cards, sizes itself to fit them and reports clicks
 * on a card. Callers add or clear items. Repaint then has ItemPainter measure each card for the
 * current client width, sets the control height to the sum of the card heights plus 12-pixel gaps,
 * and redraws. Painting and hit testing walk the same cached heights in list order, so they match
 * only after CalcItemsSize has run. A counter stops the resize handler from running while the
 * control changes its own height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.WebSupport2.Controls
{
	internal class MeNewsListView : Control
	{
		/// <summary>
		/// Cards in display order; each caches the height last measured for it.
		/// </summary>
		private List<InternalListItem> _Items;
		/// <summary>
		/// Nesting counter: while it is above zero, OnSizeChanged skips relayout, so calls to
		/// LockSizeChanged must come in balanced pairs.
		/// </summary>
		private int _LockSizeChanged;

		public Font HeaderFont
		{
			get;set;
		}

		public Font TextFont
		{
			get; set;
		}

		[Category("Behavior")]
		public event MeNewsListItemClickDelegate ItemClick;

		public MeNewsListView()
: base()
		{
			DoubleBuffered = true;
			_Items = new List<InternalListItem>();
			HeaderFont = new Font("Verdana", 10f, FontStyle.Bold);
			TextFont = new Font("Verdana", 10f, FontStyle.Regular);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// Fonts are disposed after the base control and the properties are nulled, so any
			// later layout falls back to Font through the ?? checks.
			if (HeaderFont != null)
			{
				HeaderFont.Dispose();
				HeaderFont = null;
			}
			if (TextFont != null)
			{
				TextFont.Dispose();
				TextFont = null;
			}
		}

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

		public void ClearItems()
		{
			ClearItems(true);
		}

		/// <summary>
		/// Passing false defers layout, so a clear followed by AppendItems(items, true) measures
		/// and repaints only once.
		/// </summary>
		public void ClearItems(bool reapint)
		{
			_Items.Clear();
			if (reapint)
			{
				Repaint();
			}
		}

		public void AppendItems(IEnumerable<MeNewsListViewItem> items)
		{
			AppendItems(items, true);
		}

		public void AppendItems(IEnumerable<MeNewsListViewItem> items, bool repaint)
		{
			foreach (MeNewsListViewItem it in items)
			{
				_Items.Add(new InternalListItem(it));
			}
			if (repaint)
			{
				Repaint();
			}
		}

		/// <summary>
		/// Heights must be measured before the control height is summed from them. Update forces
		/// the paint now instead of waiting for the message queue, and both calls are skipped until
		/// the handle exists.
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

		private void CalcItemsSize()
		{
			foreach (InternalListItem item in _Items)
			{
				ItemPainter.CalcItemSize(item,
						ClientRectangle.Width - Padding.Left - Padding.Right,
						HeaderFont ?? Font, TextFont ?? Font);
			}
		}

		private void SetControlHeight()
		{
			int h = Padding.Top + Padding.Bottom;

			foreach (InternalListItem item in _Items)
			{
				h += item.ItemHeight + 12;
			}

			// Raised so the resize this causes does not re-enter CalcItemsSize; finally restores
			// the count even if setting Height throws.
			_LockSizeChanged++;
			try
			{
				// Sets the client height to h by adding the border size back onto it. Example:
				// Height 250, client 246, and two cards of 100 and 80 with no padding give h 204
				// and Height 208. With no items and no padding h is 0, and 21 is used instead.
				Height =
						Height - (ClientRectangle.Height - ((h == 0) ? 21 : h));
			}
			finally
			{
				_LockSizeChanged--;
			}
		}

		/// <summary>
		/// Hit test over card bodies only: a point in the 12-pixel gap below a card returns null.
		/// </summary>
		private InternalListItem GetItemAt(Point pt)
		{
			int y = Padding.Top;
			foreach (InternalListItem item in _Items)
			{
				int i_h = item.ItemHeight + 12;
				// Both bounds are inclusive, so a point on a card's bottom edge still hits it.
				if (pt.Y <= y + item.ItemHeight && pt.Y >= y)
				{
					return item;
				}
				y += i_h;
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
			// A width change alters word wrapping, so heights are recomputed and the control
			// refits. This is skipped while the control is setting its own height.
			if (_LockSizeChanged == 0)
			{
				CalcItemsSize();
				SetControlHeight();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = 0;
			foreach (InternalListItem item in _Items)
			{
				int i_h = item.ItemHeight + 12;
				// Only cards that overlap the clip rectangle are drawn; the others only advance y.
				if ((y + i_h) >= e.ClipRectangle.Y)
				{
					if (y <= e.ClipRectangle.Bottom)
					{
						ItemPainter.DrawItem(item, 
								Padding.Left, y + Padding.Top, 
								ClientRectangle.Width - Padding.Left - Padding.Right, 
								HeaderFont ?? Font, TextFont ?? Font, e.Graphics);
					}
				}
				y += i_h;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			InternalListItem item = GetItemAt(e.Location);
			Cursor = (item == null) ? DefaultCursor : Cursors.Hand;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			InternalListItem item = GetItemAt(e.Location);
			base.OnMouseClick(e);
			if (item != null)
			{
				// Handlers receive the underlying DB item, not the view wrapper.
				OnItemClick(this, new MeNewsListItemClickEventArgs
					{
						DBItem = item.ListViewItem.DbItem
					}
				);
			}
		}

		protected virtual void OnItemClick(object sender, MeNewsListItemClickEventArgs ea)
		{
			if (ItemClick != null)
			{
				ItemClick(sender, ea);
			}
		}

		/// <summary>
		/// Pairs a view item with its last measured height, which is 0 until CalcItemSize runs.
		/// </summary>
		private class InternalListItem
		{
			public int ItemHeight
			{
				get;
				set;
			}

			public MeNewsListViewItem ListViewItem
			{
				get; set;
			}

			public InternalListItem()
			: base()
			{
				ItemHeight = 0;
			}

			public InternalListItem(MeNewsListViewItem item)
			: this()
			{
				ListViewItem = item;
			}
		}

		private class ItemPainter
		{

			/// <summary>
			/// The height must match what DrawItem lays out: 8 for the corners, 24 for the margins,
			/// then the header, text and a one-line bottom row, each plus 12. The width leaves 32
			/// pixels for corners, padding and margin. Example: maxWidth 300 gives 268; header 16,
			/// text 48 and row 16 give a height of 148.
			/// </summary>
			public static void CalcItemSize(InternalListItem item, int maxWidth,
					Font headerFont, Font textFont)
			{
				int itemWidth;
				int itemHeight = 0;
				const int AddHeight = 12;

				itemWidth = maxWidth - ((4 + 6) * 2 + 12);

				Size textSize = new Size(itemWidth, Int16.MaxValue);
				itemHeight += 4 + 4;		// add top anb bottom corners size
				itemHeight += 12 + 12;		// add top and bottom margins
				// item header
				Size headerSz = TextRenderer.MeasureText(item.ListViewItem.Header, headerFont, textSize,
						TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				itemHeight += headerSz.Height + AddHeight;
				// item text
				Size textSz = TextRenderer.MeasureText(item.ListViewItem.Text, textFont, textSize,
						TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				itemHeight += textSz.Height + AddHeight;
				// flags header
				Size flagsSz = TextRenderer.MeasureText("Д", headerFont, textSize,
						TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				itemHeight += flagsSz.Height + AddHeight;
				
				item.ItemHeight = itemHeight;
			}

			public static void DrawItem(InternalListItem item, int x, int y, int maxWidth, 
					Font headerFont, Font textFont, Graphics gr)
			{
				int itemWidth;
				int itemHeight = 0;
				Rectangle rct;

				gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				// The card background spans the full cached height, with corner radius 4 and a
				// four-shade shadow.
				MeNewsDrawUtils.DrawRoundedShadowRect(x, y, maxWidth, item.ItemHeight, 4, new Color[] {
					Color.FromArgb(253, 253, 253),
					Color.FromArgb(250, 250, 250),
					Color.FromArgb(243, 243, 243),
					Color.FromArgb(235, 235, 235)
					}, Color.White, gr);
				// Draw item flags
				MeNewsDrawUtils.DrawItemFlags(x + 4 + 12, y + 4 - 1, item.ListViewItem.Flags, gr);
				// Calc text rectangle
				itemWidth = maxWidth - ((4 + 6) * 2 + 12);
				Size textSize = new Size(itemWidth, Int16.MaxValue);
				// Text starts 16 pixels right of the card edge and 28 below its top, under the
				// flags row; the unlimited height lets text wrap freely.
				rct = new Rectangle(x + 4 + 12, y + 4 + 18 + 6, itemWidth, Int16.MaxValue);
				itemHeight += 4 + 4;		// add top anb bottom corners size
				itemHeight += 12 + 12;		// add top and bottom margins
				// draw item header
				Size headerSz = TextRenderer.MeasureText(item.ListViewItem.Header, headerFont, textSize,
						TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				TextRenderer.DrawText(gr, item.ListViewItem.Header, headerFont, rct,
						Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				// Moves down by the measured header height plus the 12-pixel gap, matching
				// CalcItemSize.
				rct.Offset(0, headerSz.Height + 12);
				// draw item text
				headerSz = TextRenderer.MeasureText(item.ListViewItem.Text, textFont, textSize,
						TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				TextRenderer.DrawText(gr, item.ListViewItem.Text, textFont, rct,
						Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				rct.Offset(0, headerSz.Height + 12);
				// draw text "Детальніше"
				TextRenderer.DrawText(gr, "Детальніше", headerFont, rct,
						Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				// draw date
				string s = item.ListViewItem.Date.ToString("HH\\:mm dd MMM yyyy");
				// The date is measured so it can be right-aligned on the same row as the fixed
				// label.
				headerSz = TextRenderer.MeasureText(s, headerFont, textSize,
						TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
				// Shifts the rectangle so the date's right edge meets the text area's right edge.
				rct.X += rct.Width - headerSz.Width;

				TextRenderer.DrawText(gr, s, headerFont, rct,
						Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis);
			}

		}

	}

}
