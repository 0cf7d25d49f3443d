using System;
using System.Drawing;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// Толщина границы и цвет
    /// </summary>
    [LightweightSerializable]
	public class BorderWidths : ICloneable
	{
        /// <summary>
        /// Устанавливаем границы и получаем по абсолютному индексу, а не по свойству
        /// side-1. Скорее этот класс будет нарушать слоёную архитектуру, но экономим 
        /// производительность.
        /// </summary>
        public float this[BorderSide side]
        {
            // The array is allocated lazily; an unset width reads as 0. Side values are 1-based
            // and map to indexes 0 to 3.
            get
            {
                if (_BorderWidth == null)
                {
                    return 0;
                }
                else
                {
                    return _BorderWidth[(int)side - 1];
                }
            }
            set
            {
                if (_BorderWidth == null)
                {
                    _BorderWidth = new float[4];
                }
                _BorderWidth[(int)side - 1] = value;
            }
        }

        private float[] _BorderWidth;

        public Color Color;

        public int Width;

        /// <summary>
        /// Copies the width array so the clone can change without touching the source.
        /// </summary>
        public object Clone()
        {
            var ret = new BorderWidths();
            if (_BorderWidth != null)
            {
                ret._BorderWidth = new float[_BorderWidth.Length];
                Array.Copy(_BorderWidth, ret._BorderWidth, _BorderWidth.Length);
            }
            ret.Color = this.Color;
            ret.Width = this.Width;
            return ret;
        }
    }
}
