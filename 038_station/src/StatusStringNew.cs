using System.Drawing;
using System.Windows.Forms;

namespace station
{
	/// <summary>
	/// Marquee status line that is painted into a caller-supplied Graphics through Draw rather than
	/// OnPaint. Each Draw advances the scroll one step.
	/// </summary>
	public class StatusStringNew : UserControl
	{
		private string _Text = string.Empty; // текст сообщения (Mono asks a new window for its text and takes no null)
		private int _LeftPos; // оставшаяся левая часть текста сообщения для вывода (то что влезло из оригинальных sText и nTextPos)
		private int _TextPos; // позиция левой части оригинального текста (sText), которая еще не была выведена на экран

		public StatusStringNew()
		{
			// -1 means no pass is running, so the next Draw starts one at the right edge.
			_LeftPos = -1;
			_TextPos = 0;
            BackColor = Color.Transparent;
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		public override string Text
		{
			get
			{
				lock (this)
				{
					return _Text;
				}
			}
			set
			{
				lock (this)
				{
					// A new text restarts scrolling from its first character.
					_Text = value;
					_TextPos = 0;
					_LeftPos = -1;
				}
			}
		}
		private int LeftPos
		{
			get
			{
				lock (this)
				{
					return _LeftPos;
				}
			}
			set
			{
				lock (this)
				{
					_LeftPos = value;
				}
			}
		}
		private int TextPos
		{
			get
			{
				lock (this)
				{
					return _TextPos;
				}
			}
			set
			{
				lock (this)
				{
					_TextPos = value;
				}
			}
		}

		public void Draw(Graphics gr)
		{
			// Each field is read under its own lock. This call works on these copies and stores
			// the new positions at the end.
			string text = Text;
			int leftPos = LeftPos;
			int textPos = TextPos;

			if (string.IsNullOrEmpty(text)) return;

			int w = ClientRectangle.Width;

			string right = text.Substring(textPos);

			string front = string.Empty;

			if (right.Length > 0)
			{
                // Rounded to the nearest pixel, e.g. 7.6 becomes 8.
                int charWidth = (int)(gr.MeasureString(right[0].ToString(), Font).Width + 0.5);

				if (w <= leftPos || leftPos < 0) // нужно двигать сообщение
				{
					leftPos = w - charWidth; // запускаем новый проход (влезет только 1 символ - первый из невыведенной части сообщения right)
					front += right[0].ToString(); // [0] - выводится только 1й невыведенный символ
				}
				else if (leftPos < charWidth) // первый символ "нарезамый" (символ полностью не влез внутрь монитора)
				{
					leftPos = 0; // на следующем проходе нужно будет выводить сообщение front + right[0] (front + 1 символ из right)
					front = right; // теперь выводим всю часть сообщения которую не рисовал
				}
				else // сообщение вывести полностью
				{
                    int ww = 0; // длина в пикселях посчитанной части сообщения для вывода
                    int i;
                    for (i = 0; i < right.Length; i++) // проходим по всему невыведенному сообщению, пока не докажем, что весь текст с само начала до позиции i не влезет обратно в окно
					{
						if (ww > w - leftPos) break; // проверка на выход из цикла. (нет смысла считать остальной текст, так как он все равно не весь уже влезет)
                        ww += (int)(gr.MeasureString(right[i].ToString(), Font).Width + 0.5); // добавляем длину одного символа в буфер ww, проверяем на следующей итерации, что длина ww не превысила ширины кадра
					}
					if (i < right.Length - 1) // первый символ не вывелся (например не вывелась половина символа) // НЕ распечатываем все сообщение [0..length-1]
					{
						leftPos = w - ww; // двигаем сообщение на одну букву за проход 
					}
					else if (leftPos > charWidth) // все сообщение уже входит в кадр, но не докатали до конца
					{
                        leftPos -= charWidth; //сдвигаем влево согласно ширине одного невлезающего символа
					}
					else
					{
						leftPos = 0; // осталось дорисать один символ, вот и конец кадра
					}
					front = right; // распечатываем оставшуюся часть сообщения - right
				}

                // Рисуем
                int h = (int)(gr.MeasureString("W", Font).Height + 0.5);
                // gr covers the whole form, so the control's Top is added to centre the line
                // vertically within the control.
                int py = Top + (ClientRectangle.Height - h) / 2;
                gr.DrawString(front, Font, Brushes.Silver, leftPos, py);

                // Once the head reaches x = 0, the leftmost character is dropped. After the last
                // one, the next Draw starts over from the first character.
                if (leftPos == 0)
				{
					textPos++;
					if (textPos >= text.Length) // начинаем все заново
					{
						textPos = 0;
						leftPos = -1;
					}
				}
				lock (this)
				{
					if (ReferenceEquals(_Text, text))
					{
						_LeftPos = leftPos;
						_TextPos = textPos;
					}
				}
			}
		}
	}
}
