/*
 * Connects two scroll bars to an OuterControlScroll in both directions. The constructor registers
 * OnControlScroll as the control's ScrollHandler, so control-side scrolling moves or hides the
 * bars, and it subscribes both bars' Scroll events, so dragging a bar calls OnHscrolled or
 * OnVscrolled on the control. Both directions share the _LockScroll counter, which drops the echo
 * each side would otherwise send back. Both bars must be non-null for either direction to do
 * anything.
 */
using Infragistics.Win.UltraWinScrollBar;
using System;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.RTFDoc.RTFView.ControlAdapter
{
    public class ScrollControlAdapter
    {
        protected UltraScrollBar _ScrollBarHoriz;
        protected UltraScrollBar _ScrollBarVert;


        /// <summary>
        /// Re-entrancy counter shared by both directions; while it is nonzero, the scroll event
        /// raised by setting a bar's Value or the control's ScrollLocation is ignored.
        /// </summary>
        private Int32 _LockScroll;
		private OuterControlScroll _OuterScroll;

        public ScrollControlAdapter(UltraScrollBar scrollBarHor, UltraScrollBar scrollBarVert, OuterControlScroll controlScroll)
        {
            _ScrollBarHoriz = scrollBarHor;
            _ScrollBarVert = scrollBarVert;
            _OuterScroll = controlScroll;
			((IScrollableControl)_OuterScroll).ScrollHandler = OnControlScroll;

            if (_ScrollBarHoriz != null)
            {
				// Each bar uses a 0..100 range, and positions are passed as fractions of
				// MaximumDragValue rather than in control units.
				_ScrollBarHoriz.Maximum = 100;
                _ScrollBarHoriz.Scroll += _ScrollBar_Scroll;
            }
            if (_ScrollBarVert != null)
            {
				_ScrollBarVert.Maximum = 100;
                _ScrollBarVert.Scroll += _ScrollBar_Scroll;
            }
        }


        private void _ScrollBar_Scroll(Object sender, ScrollEventArgs e)
        {
			// If either bar is missing, drags are ignored, even on the bar that exists.
			if (_ScrollBarVert == null || _ScrollBarHoriz == null)
				return;

			if (_LockScroll > 0)
				return;
			try
			{
				_LockScroll++;

				// The event's orientation picks the control method, and the sender is cast to
				// UltraScrollBar, so only these bars should raise this handler.
				if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
				{
					((IScrollableControl)_OuterScroll).OnHscrolled(e.NewValue, ((UltraScrollBar)sender).MaximumDragValue);
				}
				else
				{
					((IScrollableControl)_OuterScroll).OnVscrolled(e.NewValue, ((UltraScrollBar)sender).MaximumDragValue);
				}
			}
			finally
			{
				_LockScroll--;
			}
		}

		/// <summary>
		/// Обработчик прокрутки, который измняет значения в скроллбарах по внешним событиям.
		/// </summary>
		/// <param name="scrollPos">Новое положение прокрутки.</param>
		/// <param name="scrollHeight">Максимальное положение прокрутки.</param>
		/// <param name="horizontal">Горизонтальная прокрутка (иначе вертикальная).</param>
		/// <param name="sidesRelation">Отношение высота/ширина обрабатываемой области.</param>
		public void OnControlScroll(Int32 scrollPos, Int32 scrollHeight, Boolean horizontal, float sidesRelation)
		{
			if (_ScrollBarVert == null || _ScrollBarHoriz == null)
				return;

			if (_LockScroll > 0)
				return;
			try
			{
				_LockScroll++;

				if (horizontal)
				{
					// The bar is shown only when the content is larger than the view (a ratio
					// above 1) and the reported maximum is not negative.
					_ScrollBarHoriz.Visible = sidesRelation > 1 && scrollHeight >= 0;
					if (_ScrollBarHoriz.Visible)
					{
						// Example: MaximumDragValue 90, scrollPos 500, scrollHeight 1000 gives 45.
						// A negative position is clamped to 0, a zero maximum gives 0, and the
						// result is capped at Maximum.
						_ScrollBarHoriz.Value = Math.Min((scrollHeight == 0) ? 0 : (int)((float)_ScrollBarHoriz.MaximumDragValue * Math.Max(scrollPos, 0) / scrollHeight), _ScrollBarHoriz.Maximum);
					}
				}
				else
				{
					_ScrollBarVert.Visible = sidesRelation > 1 && scrollHeight >= 0;
					if (_ScrollBarVert.Visible)
					{
						_ScrollBarVert.Value = Math.Min((scrollHeight == 0) ? 0 : (int)((float)_ScrollBarVert.MaximumDragValue * Math.Max(scrollPos, 0) / scrollHeight), _ScrollBarVert.Maximum);
					}
				}
			}
			finally
			{
				_LockScroll--;
			}
		}
	}
}
