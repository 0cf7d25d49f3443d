using System.Drawing;

namespace MELVILIA.DocEngine
{
    [LightweightSerializable]
    public class Style
    {
        public string FontName;
        public float FontSize;
        public float SpaceWidth;
        public bool Italic;
        private bool _Bold;
        public bool Underlined;
        public bool Strikeout;
        public Alignment HorisontalAlignment;
        public float ParagraphIndent;
        public float TabWidth;
        public float FontHeight;
        public bool? BorderLeft;
        public bool? BorderRight;
        public bool? BorderTop;
        public bool? BorderBottom;
        public int ParagraphIndentTwips;
        public Color? ParentBackColor;

        /// <summary>
        /// Получить необходимый шрифт из глобального кэша.
        /// Если шрифт отсутствует - он создается автоматически и помещается в кэш
        /// Кэширование шрифтов позволяет избежать нагрузки сборщика мусора при
        /// одновременной генерации нескольких документов.
        /// Кэшированный объект шрифта нельзя модифицировать и следует заботиться
        /// о том, чтобы не затереть валидный шрифт текущим значением.
        /// </summary>
        public GraphicsCache.ZFont GetZFont(Graphics gfx, int resolution)
        {
            if (string.IsNullOrEmpty(FontName)) FontName = "Arial";
            if (FontSize == 0) FontSize = 8;
            return GraphicsCache.GetFont(gfx, resolution, FontName, FontSize, Bold, Italic, Underlined, Strikeout);
        }

        public bool Bold
        {
            set
            {
                _Bold = value;
            }
            get
            {
                return _Bold;
            }
        }
        public Style Clone()
        {
            return this.MemberwiseClone() as Style;
        }

        public Color ForeColor = Color.Black;
        public Color BackColor = Color.White;
        public Alignment VerticalAlignment = Alignment.Top;
    }
}
