namespace BRATAVEX.RtfToHtml
{
    /// <summary>
    /// Свойства секции
    /// </summary>
    class RtfSectProps
    {
        /// <summary>
        /// Разрыв секции - 1=разрыв строки, 3=разрыв страницы
        /// </summary>
        public RtfSbk Sbk;
        public int MarginLeft;
        public int MarginRight;
        /// <summary>
        /// Ширина колонок текста и между колонками
        /// </summary>
        public int Width;
        /// <summary>
        /// Размер страницы - сейчас в конвертере
        /// не используется - используется размер листа документа
        /// </summary>
        public int Height;
        public int MarginBottom;
        public int MarginTop;
        public int HeaderY;
        public int FooterY;
        /// <summary>
        /// Сброс
        /// </summary>
        public void Reset()
        {
            Sbk = RtfSbk.Pg;
            MarginLeft = 0;
            MarginRight = 0;
            Width = 0;
        }

        /// <summary>
        /// Copies only the fields Reset touches; Height, the top and bottom margins and HeaderY and
        /// FooterY are left at zero in the clone.
        /// </summary>
        public RtfSectProps Clone()
        {
            return new RtfSectProps
            {
                Sbk = this.Sbk,
                MarginLeft = this.MarginLeft,
                MarginRight = this.MarginRight,
                Width = this.Width
            };
        }
    }
}
