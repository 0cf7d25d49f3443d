namespace PayInterface.Envr
{
	using System;
	using System.Drawing;

	/// <summary>
	/// Представление одного поля экрана для схемы
	/// </summary>
	[System.SerializableAttribute()]
    public class FieldItem
    {
	#region ==================== Поля =============================================

		/// <summary>
		/// Внутренний код
		/// </summary>
        private int code;
        /// <summary>
        /// Код схемы
        /// </summary>
        private int scheme;
        /// <summary>
        /// Код поля (>1000 - варианты работы)
        /// </summary>
        private int num;
        /// <summary>
        /// Наименование в заголовке
        /// </summary>
        private string name;
        /// <summary>
        /// Сокращенное наименование
        /// </summary>
        private string shortname;
        /// <summary>
        /// Источник данных - наименование поля таблицы
        /// </summary>
        private string col_src;
        /// <summary>
        /// Флаг признака отображения
        /// </summary>
        private bool col_show;
        /// <summary>
        /// Признак служебного поля
        /// </summary>
        private bool col_sys;
        /// <summary>
        /// Ширина колонки
        /// </summary>
        private int col_width;
        /// <summary>
        /// Длина (отображаемая)
        /// </summary>
        private int col_len;
        /// <summary>
        /// Тип колонки
        /// </summary>
        private short col_type;
        /// <summary>
        /// Группа колонок в экране
        /// </summary>
        private short col_group;
        /// <summary>
        /// Сортировка по полю
        /// </summary>
        private short col_sort;
        /// <summary>
        /// Горизонтальное позиционирование поля в колонке
        /// </summary>
        private short col_allign;
        /// <summary>
        /// Источник данных в схеме
        /// </summary>
        private short part_sort;
        /// <summary>
        /// Признак модификации
        /// </summary>
        private short ischange;

        #endregion

        #region =========== Свойства ======================
        
        /// <summary>
        /// Внутренний код
        /// </summary>
        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        /// <summary>
        /// Код схемы
        /// </summary>
        public int Scheme
        {
            get
            {
                return scheme;
            }
            set
            {
                scheme = value;
            }
        }
        /// <summary>
        /// Код поля (>1000 - варианты работы)
        /// </summary>
        public int Num
        {
            get
            {
                return num;
            }
            set
            {
                num = value;
            }
        }
        /// <summary>
        /// Наименование в заголовке
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// Сокращенное наименование
        /// </summary>
        public string ShortName
        {
            get
            {
                return shortname;
            }
            set
            {
                shortname = value;
            }
        }
		/// <summary>
		/// Источник данных - наименование поля таблицы
		/// </summary>
		public string Col_src
		{
			get
			{
				return col_src;
			}
			set
			{
				col_src = value;
			}
		}
		/// <summary>
		/// Флаг признака отображения
		/// </summary>
		public bool Col_show
		{
			get
			{
				return col_show;
			}
			set
			{
				col_show = value;
			}
		}
		/// <summary>
		/// Признак служебного поля
		/// </summary>
		public bool Col_sys
		{
			get
			{
				return col_sys;
			}
			set
			{
				col_sys = value;
			}
		}
		/// <summary>
		/// Ширина колонки
		/// </summary>
		public int Col_width
		{
			get
			{
				return col_width;
			}
			set
			{
				col_width = value;
			}
		}
		/// <summary>
		/// Длина (отображаемая)
		/// </summary>
		public int Col_len
		{
			get
			{
				return col_len;
			}
			set
			{
				col_len = value;
			}
		}
		/// <summary>
		/// Тип колонки
		/// </summary>
		public short Col_type
		{
			get
			{
				return col_type;
			}
			set
			{
				col_type = value;
			}
		}
		/// <summary>
		/// Группа колонок в экране
		/// </summary>
		public short Col_group
		{
			get
			{
				return col_group;
			}
			set
			{
				col_group = value;
			}
		}
		/// <summary>
		/// Сортировка по полю
		/// </summary>
		public short Col_sort
		{
			get
			{
				return col_sort;
			}
			set
			{
				col_sort = value;
			}
		}    
		/// <summary>
		/// Горизонтальное позиционирование поля в колонке
		/// </summary>
		public short Col_allign
		{
			get
			{
				return col_allign;
			}
			set
			{
				col_allign = value;
			}
		}
		/// <summary>
		/// Источник данных в схеме
		/// </summary>
		public short Part_sort
		{
			get
			{
				return part_sort;
			}
			set
			{
				part_sort = value;
			}
		}
		/// <summary>
		/// Признак модификации
		/// </summary>
		public short Ischange
		{
			get
			{
				return ischange;
			}
			set
			{
				ischange = value;
			}
		}
        #endregion

        #region ==================== Конструкторы =====================================

        /// <summary>
        /// The ischange flag always starts at 0 whatever the source, so a new item is never marked
        /// modified.
        /// </summary>
        public FieldItem(int pcode, int pscheme, int pnum, string pname, string pshortname, string pcol_src, bool pcol_show,
							bool pcol_sys, int pcol_width, int pcol_len, short pcol_type, short pcol_group, short pcol_sort,
								short pcol_allign, short ppart_sort)
        {
			code = pcode;
			scheme = pscheme;
			num = pnum;
			name = pname;
			shortname = pshortname;
			col_src = pcol_src;
			col_show = pcol_show;
			col_sys = pcol_sys;
			col_width = pcol_width;
			col_len = pcol_len;
			col_type = pcol_type;
			col_group = pcol_group;
			col_sort = pcol_sort;
			col_allign = pcol_allign;
			part_sort = ppart_sort;
			ischange = 0;
        }

        /// <summary>
        /// Copies every setting from another item but resets ischange to 0, so a copy starts
        /// unmodified.
        /// </summary>
        public FieldItem(FieldItem item)
        {
			code = item.code;
			scheme = item.scheme;
			num = item.num;
			name = item.name;
			shortname = item.shortname;
			col_src = item.col_src;
			col_show = item.col_show;
			col_sys = item.col_sys;
			col_width = item.col_width;
			col_len = item.col_len;
			col_type = item.col_type;
			col_group = item.col_group;
			col_sort = item.col_sort;
			col_allign = item.col_allign;
			part_sort = item.part_sort;
			ischange = 0;
        }

        /// <summary>
        /// Builds a day-mark item: the symbol goes into col_src and the packed ARGB colour into
        /// col_width, which is how GetSymbol and GetColor read them back.
        /// </summary>
        public FieldItem(string symbol, int color)
        {
            code    = 0;
            scheme  = 0;
            num = 0;
            name = string.Empty;
            shortname = string.Empty;
            col_src = symbol;
            col_show = false;
            col_sys = false;
            col_width = color;
            col_len = 0;
            col_type = 0;
            col_group = 0;
            col_sort = 0;
            col_allign = 0;
            part_sort = 0;
            ischange = 0;
        }

        /// <summary>
        /// All numeric settings zero and strings empty; col_type 0 makes GetFldType return string.
        /// </summary>
        public FieldItem()
		{
			code = 0;
			scheme = 0;
			num = 0;
			name = string.Empty;
			shortname = string.Empty;
			col_src = string.Empty;
			col_show = false;
			col_sys = false;
			col_width = 0;
			col_len = 0;
			col_type = 0;
			col_group = 0;
			col_sort = 0;
			col_allign = 0;
			part_sort = 0;
			ischange = 0;
        }
        #endregion

        #region ==================== Методы ===========================================
        /// <summary>
        /// Символ в ячейке (для символьных отметок)
        /// </summary>
        /// <returns></returns>
        public string GetSymbol()
        {
            return col_src;
        }

        /// <summary>
        /// Treats col_width as a packed ARGB integer; width 0 yields a fully transparent black.
        /// </summary>
        public Color GetColor()
        {
            return Color.FromArgb(col_width);
        }

        /// <summary>
        /// Maps the stored column type code to a .NET type for a DataTable column.
        /// </summary>
        public Type GetFldType()
        {
            // Codes outside 1 to 6, including 0, fall back to string.
            Type ret = Type.GetType("System.String");
            switch (col_type)
            {
                //int[1]
                case 1:
                    ret = Type.GetType("System.Int32");
                    break;
                //double[2]
                case 2:
                    ret = Type.GetType("System.Double");
                    break;
                //string[3]
                case 3:
                    ret = Type.GetType("System.String");
                    break;
                //date[4]
                case 4:
                    ret = Type.GetType("System.DateTime");
                    break;
                //short[5]
                case 5:
                    ret = Type.GetType("System.Int16");
                    break;
                //bool[6]
                case 6:
                    ret = Type.GetType("System.Boolean");
                    break;
            }
            return ret;
        }
        #endregion
    }
}
