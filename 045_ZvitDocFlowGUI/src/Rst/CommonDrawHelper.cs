/*
 * Draws per-day or per-month document-count bar charts into an Infragistics UI element's
 * rectangle, and also holds lookup and grid helpers. GetMaxVal finds the largest incoming or
 * outgoing count in a list, which fits the maxVal parameter both draw methods scale against.
 * GetDayTotals finds the totals for one date. Each draw method prints a caption in the top-left
 * corner: the date's day and month, or a month name. It then draws right-aligned gradient bars
 * whose lengths are proportional to their values, and writes each value beside its bar.
 * SetGridToolTipsToEmpty only adjusts an UltraGrid's tooltip settings.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using ZvitDocFlowInterface.Rst;

namespace ZvitDocFlowGUI.Rst
{
	public static class CommonDrawHelper
	{
        #region local constants
        /// <summary>
        /// Three rows in the three-row chart; in the six-value chart it is also the index in
        /// totalsAry where the bottom row's values start.
        /// </summary>
        private const int N_COLS_TRIPPLE_VARIANT = 3;
        /// <summary>
        /// Number of rows in the six-value chart, and the number of filled bars drawn inside each
        /// row's outline.
        /// </summary>
        private const int N_COLS_QUARD_VARIANT = 2;
        /// <summary>
        /// Number of entries the six-value chart reads from totalsAry: outline, green and red for
        /// the top row, then the same three for the bottom row.
        /// </summary>
        private const int N_DATA_COLS_QUARD_VARIANT = 6;
        private const int COLS_MARGIN = 5;
        /// <summary>
        /// Reserved on each side, so the full bar scale is the width minus twice this value.
        /// </summary>
        private const int DRAW_AREA_HORIZONAL_MARGIN = 5;
        /// <summary>
        /// Depth in pixels of the notch or point at the left end of the outline polygon.
        /// </summary>
        private const int ARROW_END_SHIFT = 5;
        #endregion

        /// <summary>
        /// Returns the largest DocsInCount or DocsOutCount over all items, or 0 for an empty list;
        /// for example, items (3 in, 7 out) and (5 in, 2 out) give 7.
        /// </summary>
        public static int GetMaxVal(List<DayTotalsData> dayTotals)
        {
            int maxVal = 0;
            foreach (DayTotalsData dt in dayTotals)
            {
                if (dt.DocsInCount > maxVal)
                {
                    maxVal = dt.DocsInCount;
                }

                if (dt.DocsOutCount > maxVal)
                {
                    maxVal = dt.DocsOutCount;
                }
            }

            return maxVal;
        }

        /// <summary>
        /// Binary search that needs the list sorted ascending by Month, then Day. It returns the
        /// matching item, or null when nothing matches; for an empty list right starts at -1, so
        /// the loop is skipped.
        /// </summary>
        public static DayTotalsData GetDayTotals(List<DayTotalsData> dayTotals, int day, int month)
        {
            int left = 0;
            int right = dayTotals.Count - 1;
            int index = dayTotals.Count / 2;

            DayTotalsData foundItem = null;

            while (left <= right)
            {
                //receiving the needed index or indicating in which direction to continue the search
                if (dayTotals[index].Day != day || dayTotals[index].Month != month)
                {
                    // The current item falls after the target date, so the target can only be in
                    // the left part.
                    if (dayTotals[index].Month > month || (dayTotals[index].Month == month && dayTotals[index].Day > day))
                    {
                        right = index - 1;
                    }
                    else
                    {
                        left = index + 1;
                    }

                    index = (left + right) / 2;
                }
                else
                {
                    foundItem = dayTotals[index];
                    break;
                }
            }

            return foundItem;
        }

		/// <summary>
		/// Draws two rows: the top row from totalsAry[0..2] and the bottom row from
		/// totalsAry[3..5]. In each row, the first value is an outlined polygon and the next two
		/// are green and red gradient bars drawn inside it. totalsAry needs at least six entries.
		/// </summary>
		public static void DrawHistogramSixColumns(UIElementDrawParams drawParams, DateTime date, int[] totalsAry, int maxVal, int month_num)
		{
			const int Y_MARGIN = 10;
			const int HEIGHT_MARGIN = 5;

			Rectangle rect = drawParams.Element.Rect;
			// Each row gets half of the height left after the margins. For example, a height of
			// 100 gives rows 42.5 high, centred at 25 and 75, so their tops are 3.75 and 53.75
			// before rect.Y is added.
			float TotalsCountColHeight = (rect.Height - Y_MARGIN - HEIGHT_MARGIN) / (float)N_COLS_QUARD_VARIANT;
			float H = TotalsCountColHeight / 2;
			float YTopColStore = 0.25f * rect.Height - H;
			float YBottomColStore = 0.75f * rect.Height - H;

			YTopColStore += rect.Y;
			YBottomColStore += rect.Y;
			float maxLength = rect.Width - 2*DRAW_AREA_HORIZONAL_MARGIN;

			// Maps maxVal to the full usable width, and gives zero-length bars when maxVal is 0.
			// For example, a width of 210 and a maxVal of 50 give 4 px per unit, so a value of 25
			// draws 100 px.
			float scaleRatio = maxVal > 0 ? maxLength/maxVal : 0.0f;
			
			float[] drawColumnLengthAry = new float[N_DATA_COLS_QUARD_VARIANT];
			for (int i = 0; i < N_DATA_COLS_QUARD_VARIANT; i++)
			{				
				drawColumnLengthAry[i] = (float)totalsAry[i]*scaleRatio;
			}

			int commonLeft = rect.X;
			
			Graphics graph = drawParams.Graphics;

			using (Font dateFont = new Font("Arial", 8))
			{
				// A month_num of -1 selects the day-and-month caption; any other value is treated
				// as a 0-based month, since GetMonthName takes 1-based months.
				if (month_num == -1)
				{
					graph.DrawString(date.ToString("dd MMMM"), dateFont, Brushes.Black, new PointF(rect.X + 2, rect.Y + 2));
				}
				else
				{
					graph.DrawString(DateTimeFormatInfo.CurrentInfo.GetMonthName(month_num + 1), dateFont, Brushes.Black, new PointF(rect.X + 2, rect.Y + 2));
				}
			}	
			
			using (Font totalsFont = new Font("Arial", 10))
			{
        
				#region draw histogram
				string[] totalsAry2 = new string[6];
				for (int i = 0; i < N_DATA_COLS_QUARD_VARIANT; i++)
				{
					totalsAry2[i] = totalsAry[i].ToString();
				}
		
				float[] topColTextPos = new float[N_COLS_QUARD_VARIANT];
				// Bars are right-aligned: each ends COLS_MARGIN short of the right edge and grows
				// leftwards with its value.
				RectangleF incomingRect = new RectangleF(commonLeft + rect.Width - drawColumnLengthAry[0] - COLS_MARGIN, YTopColStore, drawColumnLengthAry[0], TotalsCountColHeight);
				PointF[] pts = GetPolygonPoints(incomingRect, true);
				graph.DrawPolygon(Pens.Black, pts);
				float fIncom = incomingRect.X;
		
				// The longer bar is filled first, so the shorter one painted over it stays
				// visible. topColTextPos keeps each bar's left edge as the position of its label.
				bool incomingGreater = drawColumnLengthAry[1] > drawColumnLengthAry[2];
				for (int i = 0; i < N_COLS_QUARD_VARIANT; i++)
				{
					if ((i == 0 && incomingGreater) || (i == 1 && !incomingGreater))
					{
						incomingRect.X = commonLeft + rect.Width - drawColumnLengthAry[1] - COLS_MARGIN;
						incomingRect.Width = drawColumnLengthAry[1];
						// Zero-width bars are skipped, because a LinearGradientBrush cannot be
						// built on an empty rectangle.
						if (incomingRect.Width > 0)
						{
							using (LinearGradientBrush brush = new LinearGradientBrush(incomingRect, Color.SeaGreen, Color.Green, 90))
							{
								graph.FillRectangle(brush, incomingRect);
							}
						}                    
						topColTextPos[0] = incomingRect.X;
					}

					if ((i == 0 && !incomingGreater) || (i == 1 && incomingGreater))
					{
						incomingRect.X = commonLeft + rect.Width - drawColumnLengthAry[2] - COLS_MARGIN;
						incomingRect.Width = drawColumnLengthAry[2];
						if (incomingRect.Width > 0)
						{
							using (LinearGradientBrush brush = new LinearGradientBrush(incomingRect, Color.Red, Color.DarkRed, 90))
							{
								graph.FillRectangle(brush, incomingRect);
							}
						}                    
						topColTextPos[1] = incomingRect.X;
					}
				}

				// Moves a label left when it would run past the element's right edge, so a short
				// bar's value ends COLS_MARGIN inside the element.
				for (int i = 0; i < N_COLS_QUARD_VARIANT; i++)
				{
					SizeF textSize = graph.MeasureString(totalsAry2[1 + i], totalsFont);

					if (rect.X + rect.Width < topColTextPos[i] + textSize.Width)
					{
						topColTextPos[i] = rect.X + rect.Width - textSize.Width - COLS_MARGIN;
					}
				}

				SizeF topTotalsTextSize = graph.MeasureString(totalsAry2[0], totalsFont);

				// The outline's value is written rotated along the outline's left edge. If there
				// is no room left of the outline, the text is moved to start inside the element.
				// Otherwise, if the outline does not begin left of both fill labels, the text is
				// shifted left by its width to avoid overlapping them.
				if (fIncom - topTotalsTextSize.Height <= rect.X)
				{
					fIncom = rect.X + topTotalsTextSize.Height;
				}
				else if (fIncom >= topColTextPos[0] || fIncom >= topColTextPos[1])
				{
					fIncom -= topTotalsTextSize.Width;
				}

				// Rotating by -90 around the translated origin makes the text run upward from the
				// bottom of the row.
				graph.TranslateTransform(fIncom - topTotalsTextSize.Height, YTopColStore + TotalsCountColHeight);
				graph.RotateTransform(-90);
				graph.DrawString(totalsAry2[0], totalsFont, Brushes.Black, new PointF(0,0));
				// Resets the transform so the next strings are drawn in plain element coordinates.
				graph.ResetTransform();
				graph.DrawString(totalsAry2[1], totalsFont, Brushes.Black, new PointF(topColTextPos[0], YTopColStore));
				// The first fill's value sits at the top of the row and the second's at its
				// bottom.
				graph.DrawString(totalsAry2[2], totalsFont, Brushes.Black, new PointF(topColTextPos[1], YTopColStore + TotalsCountColHeight - topTotalsTextSize.Height));
		
        
				// The bottom row repeats the top-row steps with totalsAry[3..5], using a polygon
				// whose left end points outward instead of notching inward.
				RectangleF outcomingRect = new RectangleF(commonLeft + rect.Width - drawColumnLengthAry[3] - COLS_MARGIN, YBottomColStore, drawColumnLengthAry[3], TotalsCountColHeight);
				pts = GetPolygonPoints(outcomingRect, false);
				graph.DrawPolygon(Pens.Black, pts);
				float fOutcom = outcomingRect.X;
		
				incomingGreater = drawColumnLengthAry[4] > drawColumnLengthAry[5];
				for (int i = 0; i < N_COLS_QUARD_VARIANT; i++)
				{
					if ((i == 0 && incomingGreater) || (i == 1 && !incomingGreater))
					{
						outcomingRect.X = commonLeft + rect.Width - drawColumnLengthAry[4] - COLS_MARGIN;
						outcomingRect.Width = drawColumnLengthAry[4];
						if (outcomingRect.Width > 0)
						{
							using (LinearGradientBrush brush = new LinearGradientBrush(outcomingRect, Color.SeaGreen, Color.Green, 90))
							{
								graph.FillRectangle(brush, outcomingRect);
							}
						}
						topColTextPos[0] = outcomingRect.X;
					}

					if ((i == 0 && !incomingGreater) || (i == 1 && incomingGreater))
					{
						outcomingRect.X = commonLeft + rect.Width - drawColumnLengthAry[5] - COLS_MARGIN;
						outcomingRect.Width = drawColumnLengthAry[5];
						if (outcomingRect.Width > 0)
						{
							using (LinearGradientBrush brush = new LinearGradientBrush(outcomingRect, Color.Red, Color.DarkRed, 90))
							{
								graph.FillRectangle(brush, outcomingRect);
							}
						}

						topColTextPos[1] = outcomingRect.X;
					}
				}

				// Bottom-row values start at index 3, so this loop measures strings 4 and 5 and
				// adjusts topColTextPos 0 and 1.
				int BOTTOM_STRING_FIRST_ELEMENT_INDEX = N_COLS_TRIPPLE_VARIANT;
				for (int i = BOTTOM_STRING_FIRST_ELEMENT_INDEX; i < (BOTTOM_STRING_FIRST_ELEMENT_INDEX  + N_COLS_QUARD_VARIANT); i++)
				{
					SizeF textSize = graph.MeasureString(totalsAry2[1 + i], totalsFont);

					if (rect.X + rect.Width < topColTextPos[i - BOTTOM_STRING_FIRST_ELEMENT_INDEX] + textSize.Width)
					{
						topColTextPos[i - BOTTOM_STRING_FIRST_ELEMENT_INDEX] = rect.X + rect.Width - textSize.Width - COLS_MARGIN;
					}
				}


				topTotalsTextSize = graph.MeasureString(totalsAry2[N_COLS_TRIPPLE_VARIANT], totalsFont);

				if (fOutcom - topTotalsTextSize.Height <= rect.X)
				{
					fOutcom = rect.X + topTotalsTextSize.Height;
				}
				else if (fOutcom >= topColTextPos[0] || fOutcom >= topColTextPos[1] )
				{
					fOutcom -= topTotalsTextSize.Width;
				}

				graph.TranslateTransform(fOutcom - topTotalsTextSize.Height, YBottomColStore + TotalsCountColHeight);
				graph.RotateTransform(-90);
				graph.DrawString(totalsAry2[3], totalsFont, Brushes.Black, new PointF(0,0));
				graph.ResetTransform();
				graph.DrawString(totalsAry2[BOTTOM_STRING_FIRST_ELEMENT_INDEX + 1], totalsFont, Brushes.Black, new PointF(topColTextPos[0], YBottomColStore));
				graph.DrawString(totalsAry2[BOTTOM_STRING_FIRST_ELEMENT_INDEX + 2], totalsFont, Brushes.Black, new PointF(topColTextPos[1], YBottomColStore + TotalsCountColHeight - topTotalsTextSize.Height));
        		#endregion draw histogram
			}
		}

        /// <summary>
        /// Builds five points: bottom-left; a mid-height point ARROW_END_SHIFT right of the left
        /// edge when incoming (a notch) or left of it otherwise (a point); top-left; top-right;
        /// bottom-right. DrawPolygon closes the shape, and the -1 keeps the right and bottom edges
        /// inside the rectangle.
        /// </summary>
        private static PointF[] GetPolygonPoints(RectangleF r, bool isIncoming)
        {
            PointF[] points = { new PointF(r.X , r.Y + r.Height - 1), 
                                    new PointF(r.X + (isIncoming ? ARROW_END_SHIFT : -ARROW_END_SHIFT), r.Y + r.Height/2), 
                                    new PointF(r.X, r.Y), 
                                    new PointF(r.X + r.Width - 1, r.Y), 
                                    new PointF(r.X + r.Width - 1, r.Y + r.Height - 1) };
            return points;
        }
        
        /// <summary>
        /// Draws three stacked bars scaled so that maxVal spans the width minus both margins:
        /// totalsAry[0] in cyan-blue, [1] in red and [2] in green. Each bar is right-aligned, and
        /// its value is printed at the right end of its row. The caption follows the same month_num
        /// rule as the six-value chart.
        /// </summary>
        public static void DrawHistogramTrippleColumns(UIElementDrawParams drawParams, DateTime date, int[] totalsAry, int maxVal, int month_num)
        {
            const int Y_MARGIN = 10;
            const int HEIGHT_MARGIN = 10;

			Rectangle rect = drawParams.Element.Rect;

            // Each row is a third of the height left after 20 px of margins, and rows are centred
            // at 25%, 50% and 75%. For example, a height of 110 gives rows 30 high with tops at
            // 12.5, 40 and 67.5.
            float column_height = (rect.Height - Y_MARGIN - HEIGHT_MARGIN) / 3f;
            float H = column_height / 2;
            float yStorageUp = 0.25f * rect.Height - H;
            float yStorageMid= 0.5f * rect.Height - H;
            float yStorageLow = 0.75f * rect.Height - H;

            yStorageUp += rect.Y;
            yStorageMid += rect.Y;
            yStorageLow += rect.Y;
	        
            float scaleRatio = ((float)rect.Width - 2 * DRAW_AREA_HORIZONAL_MARGIN) / (float)maxVal;
			
			float[] columnLength = new float[N_COLS_TRIPPLE_VARIANT];
			columnLength[0] = (totalsAry[0] * scaleRatio);
			columnLength[1] = (totalsAry[1] * scaleRatio);
			columnLength[2] = (totalsAry[2] * scaleRatio);

			int commonLeft = rect.X;

			Graphics graph = drawParams.Graphics;

			using (Font dateFont = new Font("Arial", 8))
			{
				if (month_num == -1)
				{
					graph.DrawString(date.ToString("dd MMMM"), dateFont, Brushes.Black, new PointF(rect.X + 2, rect.Y + 2));
				}
				else
				{
					graph.DrawString(DateTimeFormatInfo.CurrentInfo.GetMonthName(month_num + 1), dateFont, Brushes.Black, new PointF(rect.X + 2, rect.Y + 2));
				}
			}	

			using (Font totalsFont = new Font("Arial", 10))
			{
				string totalsTotal = totalsAry[0].ToString();
				string totalsIncoming = totalsAry[1].ToString();
				string totalsOutcoming = totalsAry[2].ToString();

				RectangleF incomingRect = new RectangleF(commonLeft + rect.Width - columnLength[0] - DRAW_AREA_HORIZONAL_MARGIN, yStorageUp, columnLength[0], column_height);
				if (incomingRect.Width > 0)
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(incomingRect, Color.Cyan, Color.Blue, 90))
					{
						graph.FillRectangle(brush, incomingRect);
					}
				}

				float totalsIncomingLength = graph.MeasureString(totalsTotal, totalsFont).Width;
				// The value text is right-aligned to the same margin as the bar's right end, so it
				// is drawn over the end of the bar.
				graph.DrawString(totalsTotal, totalsFont, Brushes.Black, new PointF(commonLeft + rect.Width - totalsIncomingLength - DRAW_AREA_HORIZONAL_MARGIN, yStorageUp));
        
				incomingRect = new RectangleF(commonLeft + rect.Width - columnLength[1] - DRAW_AREA_HORIZONAL_MARGIN, yStorageMid, columnLength[1], column_height);
				if (incomingRect.Width > 0)
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(incomingRect, Color.Red, Color.DarkRed, 90))
					{
						graph.FillRectangle(brush, incomingRect);
					}
				}

				totalsIncomingLength = graph.MeasureString(totalsIncoming, totalsFont).Width;
				graph.DrawString(totalsIncoming, totalsFont, Brushes.Black, new PointF(commonLeft + rect.Width - totalsIncomingLength - DRAW_AREA_HORIZONAL_MARGIN, yStorageMid));
        
				RectangleF outcomingRect = new RectangleF(commonLeft + rect.Width - columnLength[2] - DRAW_AREA_HORIZONAL_MARGIN, yStorageLow, columnLength[2], column_height);
				if (outcomingRect.Width > 0)
				{
					using (LinearGradientBrush brush = new LinearGradientBrush(outcomingRect, Color.LightGreen, Color.Green, 90))
					{
						graph.FillRectangle(brush, outcomingRect);
					}
				}

				float totalsOutcomingLength = graph.MeasureString(totalsOutcoming, totalsFont).Width;
				graph.DrawString(totalsOutcoming, totalsFont, Brushes.Black, new PointF(commonLeft + rect.Width - totalsOutcomingLength - DRAW_AREA_HORIZONAL_MARGIN, yStorageLow));
			}
        }

        /// <summary>
        /// Shows header tooltips for every band and cell tooltips for every column except the one
        /// keyed RNNPER_DISP, whose cell tooltips are hidden.
        /// </summary>
        public static void SetGridToolTipsToEmpty(UltraGrid g)
        {
            foreach (UltraGridBand band in g.DisplayLayout.Bands)
            {
                band.Override.TipStyleHeader = TipStyle.Show;
                foreach (UltraGridColumn col in band.Columns)
                {
                    if (col.Key == "RNNPER_DISP")
                        col.TipStyleCell = TipStyle.Hide;
                    else
                        col.TipStyleCell = TipStyle.Show;
                }
            }
        }
    }
}
