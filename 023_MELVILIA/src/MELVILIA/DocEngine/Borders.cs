using System;
using System.Drawing;
using MELVILIA.Document.Data;

namespace MELVILIA.DocEngine
{
	/// <summary>
	/// Класс панели рамки группы/формуляра
	/// </summary>
	[LightweightSerializable]
	public class Borders : ICloneable
	{
        /// <summary>
        /// Включены ли границы с данной стороны
        /// </summary>
		public bool this[BorderSide side]
		{
			// The array is allocated lazily, so a border that was never set reads as off. The enum
			// value is 1-based (0 means all four sides), hence side - 1.
			get
            {
                if (_Borders == null)
                {
                    return false;
                }
                else
                {
                    if ((int)side == 0)
                    {
                        return _Borders[0] && _Borders[1] && _Borders[2] && _Borders[3];
                    }
                    return _Borders[(int)side - 1];
                }
            }
            // Any is recomputed on every write, so it stays accurate only while borders change
            // through this indexer.
            set
            {
                if (_Borders == null)
                {
                    _Borders = new bool[4];
                }
                if ((int)side == 0)
                {
                    _Borders[0] = _Borders[1] = _Borders[2] = _Borders[3] = value;
                }
                else
                {
                    _Borders[(int)side - 1] = value;
                }
                _Any = _Borders[0] || _Borders[1] || _Borders[2] || _Borders[3];
            }
		}
		
		/// <summary>
		/// Включена ли любая из границ. Считается динамически только при записи границы
		/// </summary>
		public bool Any
        {
            get
            {
                return _Any;
            }
        }

        private bool[] _Borders;

        public int Width;
        public Color Color = Color.Black;
        private bool _Any;

        /// <summary>
        /// Copies the array so the clone's sides can change independently; Any is copied as is
        /// rather than recomputed.
        /// </summary>
        public object Clone()
        {
            var ret = new Borders();
            if (_Borders != null)
            {
                ret._Borders = new bool[_Borders.Length];
                Array.Copy(_Borders, ret._Borders, _Borders.Length);
            }
            ret.Color = this.Color;
            ret.Width = this.Width;
            ret._Any = this._Any;
            return ret;
        }
    }
}
