namespace BRATAVEX.RtfToHtml
{
    /// <summary>
    /// Основные свойства страниц документа
    /// </summary>
    public class RtfDocProps
    {
        /// <summary>
        /// Длина и высота бумаги
        /// </summary>
        public bool Landscape;
        
        public int RtfPaperWidth;
        public int RtfPaperHeight;

        /// <summary>
        /// Landscape swaps the stored RTF width and height, so callers get the width as the page is
        /// oriented.
        /// </summary>
        public int PaperWidth
        {
            get
            {
                if (Landscape)
                {
                    return RtfPaperHeight;
                }
                else
                {
                    return RtfPaperWidth;
                }
            }
        }

        /// <summary>
        /// Mirror of PaperWidth: in landscape the stored width becomes the height.
        /// </summary>
        public int PaperHeight
        {
            get
            {
                if (Landscape)
                {
                    return RtfPaperWidth;
                }
                else
                {
                    return RtfPaperHeight;
                }
            }
        }


        /// <summary>
        /// Параметры страницы - отступы на главной странице. Для боковой используется 
        /// зеркальные отступы
        /// </summary>
        public int MargL;
        public int MargT;
        public int MargR;
        public int MargB;
        public int HeaderY;
        public int FooterY;
    }
}
