/*
 * Lays out and draws text on a SkiaSharp canvas, and copies a SkiaSharp image into a GDI+ bitmap.
 * Each drawing method first runs GetWrappedText, which splits the text at line breaks and then
 * breaks over-wide lines at separator characters, or inside a single over-long word.
 * DrawWrappedText places the resulting lines either downward from a caller-owned y position or
 * aligned inside a rectangle, optionally rotated. DrawScaledToFit shrinks TextSize on the paint
 * that was passed in, so the caller's paint keeps the smaller size afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace MELVILIA.Report
{
    public class SkiaSharpUtils
    {
        /// <summary>
        /// Each line is drawn at xPos, and yCurrentRow advances by ySpace per line, so on return it
        /// points just below the last line drawn.
        /// </summary>
        public static void DrawWrappedText(SkiaSharp.SKCanvas canvas, string text, float xPos, float width, SkiaSharp.SKPaint xfont, float ySpace, ref float yCurrentRow)
        {
            float wordX = xPos;
            var wTxt = GetWrappedText(text, xfont, xPos, width, ref wordX);

            float spaceWidth = xfont.MeasureText(" ");

            foreach (var item in wTxt)
            {
                canvas.DrawText(item, xPos, yCurrentRow, xfont);
                yCurrentRow += ySpace;
            }
        }

        public static void DrawWrappedText(SkiaSharp.SKCanvas canvas, string text, RectangleF rect, SkiaSharp.SKPaint xfont, StringAlignment lineAlignment, bool isCellTextDirectionVertical)
        {
            float wordX = rect.Left;
            var wTxt = GetWrappedText(text, xfont, rect.Left, !isCellTextDirectionVertical ? rect.Width : rect.Height, ref wordX);
            // The block height for vertical alignment; for example, 3 lines at a FontSpacing of 12
            // give 36.
            var textH = wTxt.Count * xfont.FontSpacing;
            float px;
            float hIndent = 2;
            // DrawText places text relative to x according to the paint's TextAlign, so the anchor
            // is the left edge, the middle or the right edge; for vertical text, the rect height
            // serves as the line length.
            switch (xfont.TextAlign)
            {
                case SkiaSharp.SKTextAlign.Center:
                    px = rect.Left + (!isCellTextDirectionVertical ? rect.Width : rect.Height) / 2;
                    break;
                case SkiaSharp.SKTextAlign.Right:
                    px = rect.Left + (!isCellTextDirectionVertical ? rect.Width : rect.Height);
                    break;
                default:
                    px = rect.Left;
                    break;
            }

            var py = rect.Top + xfont.TextSize;

            // Near keeps the first baseline one TextSize below the top. With a rect height of 100,
            // 2 lines, FontSpacing 12 and TextSize 10, Center gives top+50-12+10 = top+48, and Far
            // gives top+100-2-12 = top+86, so the last baseline lands at top+98.
            switch (lineAlignment)
            {
                case StringAlignment.Center:
                    py = rect.Top + (!isCellTextDirectionVertical ? rect.Height : rect.Width) / 2 - textH / 2 + xfont.TextSize;
                    break;
                case StringAlignment.Far:
                    py = rect.Top + (!isCellTextDirectionVertical ? rect.Height : rect.Width) - hIndent - (textH - xfont.FontSpacing);
                    break;
            }

            // Rotating by -90° about the rect corner and then shifting by -Height makes local x
            // run upward from the rect's bottom edge, so the lines read bottom to top.
            if (isCellTextDirectionVertical)
            {
                canvas.RotateRadians((float)(-Math.PI / 2), rect.X, rect.Y);
                canvas.Translate(-rect.Height, 0);
            }

            foreach (var item in wTxt)
            {
                canvas.DrawText(item, px, py, xfont);
                // Lines are advanced by FontSpacing here, matching the block height above.
                py += xfont.FontSpacing;
            }

            // ResetMatrix sets the identity transform, not the transform that was in place before
            // this call.
            if (isCellTextDirectionVertical)
                canvas.ResetMatrix();

        }

        public static void DrawScaledToFit(SkiaSharp.SKCanvas canvas, string text, RectangleF rect, SkiaSharp.SKPaint xfont, StringAlignment lineAlignment, bool isCellTextDirectionVertical)
        {
            float wordX = rect.Left;
            var cRowWidth = !isCellTextDirectionVertical ? rect.Width : rect.Height;
            var cRowHeight = !isCellTextDirectionVertical ? rect.Height : rect.Width;

            SkiaSharp.SKRect size = new SkiaSharp.SKRect();
            xfont.MeasureText(text, ref size);
            List<string> wTxt = GetWrappedText(text, xfont, rect.Left, !isCellTextDirectionVertical ? rect.Width : rect.Height, ref wordX);
            var textH = wTxt.Count * xfont.FontSpacing;

            // Shrinking happens only when the wrapped block is too tall and the unwrapped text is
            // also wider than the box. Each pass cuts TextSize by 5% (20, 19, 18.05, and so on)
            // and rewraps, stopping once the block fits or TextSize reaches 1 or less.
            if (textH > cRowHeight && size.Width > cRowWidth)
            {
                // сжимаем на 5% пока текст не влезет
                while (xfont.TextSize > 1 && textH > cRowHeight)
                {
                    wordX = rect.Left;
                    xfont.TextSize = xfont.TextSize * 0.95f;
                    wTxt = GetWrappedText(text, xfont, rect.Left, !isCellTextDirectionVertical ? rect.Width : rect.Height, ref wordX);
                    textH = wTxt.Count * xfont.FontSpacing;
                }
            }

            // The lines are rejoined with newlines, so the rectangle overload wraps them again at
            // the final size.
            var strResult = string.Empty;
            foreach (var item in wTxt)
                strResult += item + "\n";

            text = strResult.TrimEnd('\n');

            DrawWrappedText(canvas, text, rect, xfont, lineAlignment, isCellTextDirectionVertical);
        }

        private static List<string> GetWrappedText(string srcText, SkiaSharp.SKPaint xfont, float xPos, float width, ref float wordX)
        {
            List<string> lst = new List<string>();
            var splLines = srcText.Split(new string[] { "\n", "\r\n" }, StringSplitOptions.None);

            foreach (var line in splLines)
            {
                // Each hard line is wrapped on its own. wordX holds the absolute x where the next
                // word on the current output line would start.
                wordX = xPos;
                SkiaSharp.SKRect lineBounds = new SkiaSharp.SKRect();
                xfont.MeasureText(line, ref lineBounds);

                if(lineBounds.Width > width)
                {
                    int pos = 0;
                    var newTxt = string.Empty;
                    // Split drops the separators, so pos walks the original line to recover the
                    // character that followed each word. For example, "ab, cd" gives "ab" followed
                    // by ",", then "" followed by " ", then "cd" with none.
                    var splitWords = line.Split(new string[] { " ", "-", ",", ".", ";", ":", "+", "(", ")" }, StringSplitOptions.None);
                    foreach (var word in splitWords)
                    {
                        pos += word.Length;
                        var wordSep = "";
                        if (pos < line.Length)
                        {
                            wordSep = line[pos].ToString();
                            pos++;
                        }
                        var wordW = xfont.MeasureText(word);
                        // A multi-character word wider than the whole width is cut into chunks
                        // that each measure less than width, and each chunk is placed like a word
                        // followed by a space.
                        if (wordW > width && word.Length > 1)
                        {
                            for (int i = 0; i < word.Length; i++)
                            {
                                var newW = string.Empty;
                                while (i < word.Length && xfont.MeasureText(newW + word[i]) < width)
                                    newW += word[i++];

                                // The while loop leaves i one past the last character taken, and
                                // stepping back keeps the for-loop increment from skipping one.
                                if (newW.Length > 0)
                                    i--;

                                var newWW = xfont.MeasureText(newW);

                                if (newWW < xPos + width - wordX)
                                {
                                    newTxt += newW + " ";
                                    wordX += newWW + xfont.MeasureText(" ");
                                }
                                else
                                {
                                    lst.Add(newTxt);
                                    newTxt = newW + " ";
                                    wordX = xPos + newWW + xfont.MeasureText(" ");
                                }
                            }

                            newTxt = newTxt.TrimEnd() + wordSep;
                            
                        }
                        else if (wordW < xPos + width - wordX)
                        {
                            newTxt += word + wordSep;
                            wordX += wordW + xfont.MeasureText(wordSep);
                        }
                        else
                        {
                            lst.Add(newTxt);
                            newTxt = word + wordSep;
                            wordX = xPos + wordW + xfont.MeasureText(wordSep);
                        }
                    }
                    if (!string.IsNullOrEmpty(newTxt))
                        lst.Add(newTxt);
                }
                else
                {
                    lst.Add(line);
                }
            }

            return lst;
        }

        public static System.Drawing.Bitmap ToBitmap(SkiaSharp.SKImage skiaImage)
        {
            var bitmap = new Bitmap(skiaImage.Width, skiaImage.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            var bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, bitmap.PixelFormat);
            // The pixmap wraps the locked bitmap memory with its stride, so ReadPixels writes
            // straight into the Bitmap. The pixmap's premultiplied default colour type pairs with
            // the premultiplied 32-bit GDI+ format, and it is disposed before UnlockBits.
            using (var CRef = new SkiaSharp.SKPixmap(new SkiaSharp.SKImageInfo((int)bitmapData.Width, (int)bitmapData.Height), bitmapData.Scan0, bitmapData.Stride))
            {
                skiaImage.ReadPixels(CRef, 0, 0);
            }
            bitmap.UnlockBits(bitmapData);
            return bitmap;
        }
    }
}
