/*
 * Replaces the standard drawing of an UltraLabel: its text is split on '^' and each non-empty part
 * is drawn as a framed box, placed left to right on a white background.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Drawing;

namespace ZvitDocFlowGUI.Rst
{
	public class RSTFilterLabelDrawFilter : IUIElementDrawFilter
	{
		public static int SECTIONS_MARGIN = 5;

		public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			Rectangle r = drawParams.Element.Rect;

			UltraLabel ul = drawParams.Element.GetContext(typeof(UltraLabel)) as UltraLabel;

			Graphics g = drawParams.Graphics;

			string[] dividedLabel = ul.Text.Split(new char [] {'^'}, StringSplitOptions.RemoveEmptyEntries);

			if (dividedLabel.Length == 0)
			{
				return true;
			}
			
			float start = SECTIONS_MARGIN;
      
			g.FillRectangle(Brushes.White, drawParams.Element.Rect);

			foreach (string str in dividedLabel)
			{
				SizeF strSize = g.MeasureString(str, ul.Font);
				// Each box is the text width plus three margins wide, and the next box starts one
				// margin after it; for example, text 40 px wide gives a 55 px box and moves the
				// next start 60 px.
				RectangleF strRect = new RectangleF(start, 1, strSize.Width + 3*SECTIONS_MARGIN, r.Height - 2);

				g.DrawRectangle(Pens.SlateGray, strRect.X+3, strRect.Y, strRect.Width, strRect.Height-3);
				g.DrawString(str, ul.Font, Brushes.Black, new PointF(start + SECTIONS_MARGIN, r.Y + strSize.Height/4));

				start += (strRect.Width + SECTIONS_MARGIN);
			}

			return true;
		}
		/// <summary>
		/// Only label control elements are filtered, before their default drawing, so returning
		/// true from DrawElement replaces that drawing.
		/// </summary>
		public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			if (drawParams.Element is UltraLabelControlUIElement)
				return DrawPhase.BeforeDrawElement;
			else
				return DrawPhase.None;
		}
	}
}
