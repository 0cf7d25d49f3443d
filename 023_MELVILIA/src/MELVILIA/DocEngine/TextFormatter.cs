/*
 * Lays out the words of a list of FormattedItems into lines that end at MaxX. Widths come from a
 * measuring delegate, words too wide for the line are split, and lines wrap on explicit breaks or
 * on overflow. Each finished line is positioned by Align, and each item ends with its first- and
 * last-line metrics filled in. SplitContent, which Template calls, turns raw text into the Word
 * lists this layout consumes. Items must be added with AddItem before Format runs, and the default
 * measurer needs Gfx.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.DocEngine;
using MELVILIA.Report;
using MELVILIA.Report.Info;

namespace MELVILIA.DocEngine
{
	public class TextFormatter
	{
		public delegate SizeF MeasureWordDelegate(string str, Style style);

		private int _Resoltion;

		/// <summary>
		/// X at which every wrapped line restarts; only the first line begins at the startX passed
		/// to Format.
		/// </summary>
		public float RowLeft;

		public List<FormattedItem> Items { get; set; }

		public float MaxX { get; set; }

		public Graphics Gfx { get; set; }

		public TextFormatter(int resolution)
		{
			_Resoltion = resolution;
		}

		public void Clear()
		{
			Items = null;
		}

		public void AddItem(FormattedItem item)
		{
			if (Items == null)
			{
				Items = new List<FormattedItem>();
			}

			Items.Add(item);
		}

		/// <summary>
		/// Positions the words of one finished line. Justify stretches single spaces toward MaxX.
		/// Right and Center shift the whole line and leave widths unchanged.
		/// </summary>
		private void Align(Style st, List<Word> words, float start)
		{
			float totalWidth = 0f;
			float spaceWidth = 0f;
			if (st.HorisontalAlignment == Alignment.Justify)
			{
				if (words.Count <= 1)
				{
					return;
				}

				int wordCount = 0;
				foreach (Word word in words)
				{
					if (word.String != null)
					{
						totalWidth += word.Width;
						wordCount++;
					}
					else if (word.SpaceCnt > 1)
					{
						// In a multi-space run, all spaces but one count at normal width toward
						// the total.
						totalWidth += (word.SpaceCnt - 1) * st.SpaceWidth;
					}
				}

				// A single space is at least the font's space width and at most what fills the
				// line to MaxX. For example, two 60-wide words with start 0 and MaxX 200 give
				// min(max(SpaceWidth, 60), 80) = 60, so the gap does not exceed the average word
				// width.
				spaceWidth = Math.Min(Math.Max(st.SpaceWidth, totalWidth / wordCount), (MaxX - totalWidth - start) / (wordCount - 1));
				foreach (Word word2 in words)
				{
					if (word2.String != null)
					{
						word2.PosX = start;
						start += word2.Width;
						totalWidth -= word2.Width;
						wordCount--;
					}
					else if (word2.SpaceCnt > 1)
					{
						float width = word2.SpaceCnt * st.SpaceWidth;
						word2.PosX = start;
						word2.Width = width;
						start += width;
					}
					else
					{
						word2.PosX = start;
						start += spaceWidth;
						word2.Width = spaceWidth;
					}
				}

				return;
			}

			int count = words.Count;
			int i = 0;
			while (i < count)
			{
				Word word3 = words[i];
				// A trailing space word is left out of the width, so it does not push
				// right-aligned or centred text off its edge.
				if (word3.String != null || i < count - 1)
				{
					totalWidth += word3.Width;
				}

				i++;
			}

			if (st.HorisontalAlignment == Alignment.Right)
			{
				// Right alignment ignores start and keeps a gap of Resolution/96, which is 3.125
				// at resolution 300.
				start = MaxX - totalWidth - _Resoltion / 96f;
			}
			else if (st.HorisontalAlignment == Alignment.Center)
			{
				// Centres within start..MaxX; for example, start 10, MaxX 110 and width 60 give
				// 30.
				start = (MaxX - totalWidth - start) / 2f + start;
			}

			foreach (Word word4 in words)
			{
				word4.PosX = start;
				start += word4.Width + spaceWidth;
			}
		}

		/// <summary>
		/// Splits text into word tokens (String set) and whitespace tokens. A whitespace run
		/// becomes one Word whose SpaceCnt counts 12 per tab and 1 per other character, and a
		/// newline emits a LineBreak word. For example, "ab  c" gives ab, a 2-space word and c; an
		/// empty string gives an empty list.
		/// </summary>
		public static List<Word> SplitContent(string txt)
		{
			List<Word> list = new List<Word>();
			int start = 0;
			int length = 0;
			for (int pos = 0; pos < txt.Length; pos++)
			{
				char c = txt[pos];
				if (char.IsWhiteSpace(c))
				{
					if (length > 0)
					{
						list.Add(new Word
						{
							String = txt.Substring(start, length)
						});
					}

					int spaceCount = 0;
					bool lineBreak = false;
					do
					{
						if (c == '\t')
						{
							spaceCount += 12;
						}
						else if (c == '\n')
						{
							lineBreak = true;
						}
						else
						{
							spaceCount++;
						}

						pos++;
						if (pos >= txt.Length)
						{
							break;
						}

						c = txt[pos];
						if (lineBreak)
						{
							if (spaceCount > 0)
							{
								list.Add(new Word
								{
									SpaceCnt = spaceCount
								});
							}

							list.Add(new Word
							{
								LineBreak = lineBreak,
								SpaceCnt = spaceCount
							});
							lineBreak = false;
							spaceCount = 0;
						}
					} while (char.IsWhiteSpace(c));

					if (spaceCount > 0 || lineBreak)
					{
						list.Add(new Word
						{
							LineBreak = lineBreak,
							SpaceCnt = spaceCount
						});
					}

					// pos now holds the first non-space character, which starts the next word.
					// length already counts it, so the for loop's increment steps past it.
					start = pos;
					length = 1;
				}
				else
				{
					length++;
				}
			}

			// start equals Length only after trailing whitespace, when no word is pending.
			if (length > 0 && start < txt.Length)
			{
				list.Add(new Word
				{
					String = txt.Substring(start, length)
				});
			}

			return list;
		}

		public void Format(float startX, float startY)
		{
			Format(startX, startY, delegate(string str, Style style)
			{
				GraphicsCache.ZFont zFont = style.GetZFont(Gfx, _Resoltion);
				return new SizeF(zFont.MeasureWord(str), zFont.FontHeight);
			});
		}

		public void Format(float startX, float startY, MeasureWordDelegate measureWordHandler)
		{
			float posX = startX;
			float posY = startY;
			float lineHeight = 0f;
			List<Word> lineWords = new List<Word>();
			foreach (FormattedItem item in Items)
			{
				_ = (TextItem)item.Source;
				item.Multiline = false;
				List<Word> contents = item.Contents;
				Style st = item.Style ?? item.Source.Style;
				bool isDataField = ((TextItem)item.Source).IsDataField;
				GraphicsCache.ZFont zFont = st.GetZFont(Gfx, _Resoltion);
				if (st.SpaceWidth == 0f)
				{
					// Derived once per style as the width of "X X" minus "XX", and cached on the
					// style together with the font height.
					st.SpaceWidth = zFont.MeasureWord("X X") - zFont.MeasureWord("XX");
					st.FontHeight = zFont.FontHeight;
				}

				int count = contents.Count;
				item.MaxCellDescent = 0f;
				int j = 0;
				while (j < count)
				{
					Word word = contents[j];
					float width;
					if (word.String != null)
					{
						width = measureWordHandler(word.String, st).Width;
					}
					else
					{
						width = word.SpaceCnt * st.SpaceWidth;
					}

					// Splits a word wider than the room from startX to MaxX. The prefix is halved
					// until it fits MaxX; then lengths up to double that are scanned for the first
					// prefix that does not fit, and one character less is kept. For 20 characters
					// where 5 fit and 8 are the first too wide, 7 stay and 13 move into a new
					// word, which is split again if needed.
					if (MaxX > startX && word.String != null && word.String.Length > 1 && (width > MaxX - startX))
					{
						int splitPos;
						for (splitPos = word.String.Length; splitPos > 1; splitPos /= 2)
						{
							width = zFont.MeasureWord(word.String.Substring(0, splitPos));
							if (width <= MaxX)
							{
								break;
							}
						}

						for (int limit = Math.Min(word.String.Length, splitPos * 2); splitPos <= limit; splitPos++)
						{
							width = zFont.MeasureWord(word.String.Substring(0, splitPos));
							if (width > MaxX)
							{
								break;
							}
						}

						splitPos = Math.Max(1, splitPos - 1);
						width = zFont.MeasureWord(word.String.Substring(0, splitPos));
						Word remainder = new Word
						{
							String = word.String.Substring(splitPos)
						};
						contents.Insert(j + 1, remainder);
						count++;
						word = new Word
						{
							String = word.String.Substring(0, splitPos)
						};
						contents[j] = word;
					}

					// A data field made of a single word takes at least two space widths.
					if (isDataField && count == 1 && width < st.SpaceWidth * 2f)
					{
						width = st.SpaceWidth * 2f;
					}

					// Wraps on an explicit break, or when a text word overflows a line that
					// already holds something. A text word that starts a line is therefore not
					// moved down, even when it is too wide.
					if (word.LineBreak || (word.String != null && lineHeight > 0f && posX + width > MaxX))
					{
						posX = RowLeft;
						if (lineHeight == 0f)
						{
							// An empty line, such as one between consecutive breaks, advances by
							// the style's font height.
							posY += st.FontHeight;
						}
						else
						{
							posY += lineHeight;
						}

						lineHeight = 0f;
						if (item.Source.Style.HorisontalAlignment != Alignment.Left && lineWords.Count > 0)
						{
							// The finished line is aligned with the style of the current item,
							// which may differ from the style of earlier items on that line.
							Align(item.Source.Style, lineWords, startX);
						}

						startX = RowLeft;
						lineWords.Clear();
						if (j > 0)
						{
							// The item spans lines once a break happens after its first word.
							item.Multiline = true;
						}
					}

					lineWords.Add(word);
					word.PosX = posX;
					word.PosY = posY;
					word.Height = zFont.FontHeight;
					word.CellDescent = zFont.CellDescent;
					word.Width = width;
					if (zFont.FontHeight > lineHeight)
					{
						lineHeight = zFont.FontHeight;
					}

					if (word.CellDescent > item.MaxCellDescent)
					{
						item.MaxCellDescent = word.CellDescent;
					}

					posX += width;
					j++;
				}

				item.MaxPosX = (int)Math.Ceiling(MaxX);
				item.RowLeft = RowLeft;
			}

			// The last line is aligned by the first item's style and is never justified.
			Style style = Items.Count > 0 ? (Items[0].Style ?? Items[0].Source.Style) : null;
			if (Items.Count > 0 && style.HorisontalAlignment != Alignment.Left && style.HorisontalAlignment != Alignment.Justify && lineWords.Count > 0)
			{
				Align(style, lineWords, startX);
			}

			if (Items.Count > 0)
			{
				FormattedItem formattedItem = Items[Items.Count - 1];
				if (((TextItem)Items[Items.Count - 1].Source).IsTocItem)
				{
					// For a table-of-contents item, the last word is pushed to end at MaxX.
					formattedItem.Contents.ZLast().PosX = MaxX - formattedItem.Contents.ZLast().Width;
				}
			}

			foreach (FormattedItem item2 in Items)
			{
				if (item2.Contents.Count <= 0)
				{
					continue;
				}

				Word word2 = item2.Contents[0];
				Word word3 = item2.Contents[item2.Contents.Count - 1];
				item2.LastLineHeight = word3.Height;
				item2.LastLinePosX = word3.PosX + word3.Width;
				item2.LastLinePosY = word3.PosY;
				item2.FirstLineHeight = word2.Height;
				item2.FirstLinePosX = word2.PosX;
				item2.FirstLinePosY = word2.PosY;
				// int.MinValue marks a multi-line item, whose width is not a single span.
				item2.Width = (item2.Multiline ? int.MinValue : (word3.Width + word3.PosX - word2.PosX));
			}
		}
	}
}
