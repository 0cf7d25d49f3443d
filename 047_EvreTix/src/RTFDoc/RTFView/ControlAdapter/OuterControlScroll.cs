using System;
using System.Drawing;
using TXTextControl;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
	/// <summary>
	/// Keeps the TX Text Control scroll position in step with external scroll bars. Positions and
	/// page bounds are in twips and are converted from pixels with the stored DPI.
	/// </summary>
	public class OuterControlScroll : IScrollableControl
	{
		private TextControl _TextControl;
		private float _DPI;

		/// <summary>
		/// Re-entrancy counter, so a handler that causes another zoom while being notified does not
		/// recurse.
		/// </summary>
		private int _ProcResizeLock;

		InternalScrollingHandler IScrollableControl.ScrollHandler { get; set; }

		public OuterControlScroll(TextControl textControl, float DPI)
		{
			_TextControl = textControl;
			_DPI = DPI;

			_TextControl.HScroll += _TextControl_HScroll;
			_TextControl.VScroll += _TextControl_VScroll;
			_TextControl.Zoomed += _TextControl_Zoomed;
		}

		private void _TextControl_Zoomed(object sender, EventArgs e)
		{
			ProcessResize();
		}
		public void ProcessResize()
		{
			if (_ProcResizeLock > 0)
				return;
			try
			{
				_ProcResizeLock++;
				if (((IScrollableControl)this).ScrollHandler != null)
				{
					((IScrollableControl)this).ScrollHandler(_TextControl.ScrollLocation.X, MaxHorScroll, true, 
						(float)FirstPageBound.Width
						/ GetTwipsVal(_TextControl.Width)
						* _TextControl.ZoomFactor * 0.01f
					);

					((IScrollableControl)this).ScrollHandler(_TextControl.ScrollLocation.Y, MaxVertScroll, false,
						(float)FirstPageBound.Height
						/ GetTwipsVal(_TextControl.Height)
						* _TextControl.Pages
						* _TextControl.ZoomFactor * 0.01f
					);
				}
			}
			finally
			{
				_ProcResizeLock--;
			}
		}

		private void _TextControl_HScroll(object sender, EventArgs e)
		{
			if (((IScrollableControl)this).ScrollHandler != null)
			{
				((IScrollableControl)this).ScrollHandler(_TextControl.ScrollLocation.X, MaxHorScroll, true, 
					(float)FirstPageBound.Width
					/ GetTwipsVal(_TextControl.Width)
					* _TextControl.ZoomFactor * 0.01f
				);
			}
		}

		private void _TextControl_VScroll(object sender, EventArgs e)
		{
			if (((IScrollableControl)this).ScrollHandler != null)
			{
				((IScrollableControl)this).ScrollHandler(_TextControl.ScrollLocation.Y, MaxVertScroll, false,
					(float)FirstPageBound.Height
					/ GetTwipsVal(_TextControl.Height)
					* _TextControl.Pages
					* _TextControl.ZoomFactor * 0.01f
				);
			}
		}

		private int MaxHorScroll
		{
			get
			{
				// The visible width is divided by the zoom factor so it is in unzoomed twips. At
				// 200% zoom, a 1440-twip-wide control covers 720 twips of the page.
				int controlWidth = GetTwipsVal(_TextControl.Width / (_TextControl.ZoomFactor * 0.01f));
				return FirstPageBound.Right + FirstPageBound.Y - controlWidth;
			}
		}

		private int MaxVertScroll
		{
			get
			{
				int controlHeight = GetTwipsVal(_TextControl.Height / (_TextControl.ZoomFactor * 0.01f));
				PageCollection pc = _TextControl.GetPages();

				int barHeight;
				int bottomSpace;

				if (pc != null)
				{
					// The page collection is 1-based, so the index Pages selects the last page.
					barHeight = pc[_TextControl.Pages].Bounds.Bottom;
					bottomSpace = pc[1].TextBounds.X; // distance between right edge of first page & right edge of text area on that page should be equal to distance between bottom edge of last page and bottommost point of text (bottom of last line text area)
				}
				else
				{
					bottomSpace = _TextControl.Lines[1].TextBounds.X; // distance between right edge of first page & right edge of text area on that page should be equal to distance between bottom edge of last page and bottommost point of text (bottom of last line text area)
					barHeight = _TextControl.Lines[_TextControl.Lines.Count].TextBounds.Bottom;
				}

				return barHeight + bottomSpace - controlHeight;
			}
		}

		private int GetTwipsVal(float pixels)
		{
			// Example: 96 pixels at 96 DPI is one inch, which is 1440 twips.
			return (int)(pixels / _DPI * 1440);
		}

		void IScrollableControl.OnVscrolled(int step, int scrollHeight)
		{
			// The bar position is scaled proportionally onto the scroll range. Step 50 of 100 with
			// MaxVertScroll 20000 gives 10000 twips.
			_TextControl.ScrollLocation = new Point(_TextControl.ScrollLocation.X, (int)(((float)step / (float)scrollHeight) * MaxVertScroll));
		}

		void IScrollableControl.OnHscrolled(int step, int scrollWidth)
		{
			_TextControl.ScrollLocation = new Point((int)(((float)MaxHorScroll * (float)step) / scrollWidth), _TextControl.ScrollLocation.Y);
		}

		private Rectangle FirstPageBound
		{
			get
			{
				Rectangle rc;
				PageCollection pc = _TextControl.GetPages();

				int columnBreakWidth;

				// When GetPages returns null, the bounds are estimated from the line rectangles.
				// This requires at least one line.
				if (pc != null)
				{
					rc = pc[1].Bounds;
				}
				else
				{
					//Неизвестно почему по документам в режиме Draft не возвращается результат.
					columnBreakWidth = 0;
					foreach (Line line in _TextControl.Lines)
						if (columnBreakWidth < line.TextBounds.Right)
							columnBreakWidth = line.TextBounds.Right;
					rc = new Rectangle(_TextControl.Lines[1].TextBounds.X, _TextControl.Lines[1].TextBounds.Y,
						columnBreakWidth, 
						_TextControl.Lines[_TextControl.Lines.Count].TextBounds.Y - _TextControl.Lines[1].TextBounds.Y);
				}
				return rc;
			}
		}
	}
}
