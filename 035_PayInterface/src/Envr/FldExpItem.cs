using System;

namespace PayInterface.Envr
{
    using System;
    /// <summary>
    /// Представление одного поля выгрузки для схемы
    /// </summary>
    [System.SerializableAttribute()]
    public class FldExpItem
    {
	#region ==================== Поля =============================================
        /// <summary>
        /// Номер графы
        /// </summary>
        private long code;
        /// <summary>
        /// Выгружаемая схема
        /// </summary>
        private long scheme;
        /// <summary>
        /// Таблица, из которой нужно получить значение поля (0-ведомость, 1-таб номер, 2-лицевой счет, 3-начисление по лицевому счету, 4-сотрудник)
        /// </summary>
        private string tab;
        /// <summary>
        /// Код поля
        /// </summary>
        private int num;
        /// <summary>
        /// Наименование поля
        /// </summary>
        private string name;
        /// <summary>
        /// Источник данных - наименование поля таблицы
        /// </summary>
        private string col_src;
        /// <summary>
        /// Наименование поля в выгружаемом файле
        /// </summary>
        private string exp_src;
        /// <summary>
        /// Тип поля в выгружаемом файле
        /// </summary>
        private short exp_type;
        /// <summary>
        /// Длина поля для выгружаемого файла
        /// </summary>
        private int exp_len;
        /// <summary>
        /// Разрядность дробной части поля для выгружаемого файла
        /// </summary>
        private int exp_dec;
        /// <summary>
        /// Источник данных в схеме
        /// </summary>
        private short part_sort;
        /// <summary>
        /// Признак служебного поля
        /// </summary>
        private bool col_sys;
        /// <summary>
        /// Группа полей
        /// </summary>
        private int col_group;
        /// <summary>
        /// Признак модификации
        /// </summary>
        private short ischange;
        /// <summary>
        /// Значение
        /// </summary>
        private Object val;
        /// <summary>
        /// Фиксированное значение
        /// </summary>
        private string fix_val;

        #endregion

        #region =========== Свойства ======================
        /// <summary>
        /// Внутренний код
        /// </summary>
        public long Code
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
        /// Код выгрузки
        /// </summary>
        public long Scheme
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
        /// Таблица, из которой нужно получить значение поля (0-ведомость, 1-таб номер, 2-лицевой счет, 3-начисление по лицевому счету, 4-сотрудник)
        /// </summary>
        public string Tab
        {
            get
            {
                return tab;
            }
            set
            {
                tab = value;
            }
        }
        /// <summary>
        /// Код поля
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
        /// Наименование поля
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
        /// Наименование поля в выгружаемом файле
        /// </summary>
        public string Exp_src
        {
            get
            {
                return exp_src;
            }
            set
            {
                exp_src = value;
            }
        }
        /// <summary>
        /// Тип поля в выгружаемом файле
        /// </summary>
        public short Exp_type
        {
            get
            {
                return exp_type;
            }
            set
            {
                exp_type = value;
            }
        }
        /// <summary>
        /// Длина поля для выгружаемого файла
        /// </summary>
        public int Exp_len
        {
            get
            {
                return exp_len;
            }
            set
            {
                exp_len = value;
            }
        }
        /// <summary>
        /// Разрядность дробной части поля для выгружаемого файла
        /// </summary>
        public int Exp_dec
        {
            get
            {
                return exp_dec;
            }
            set
            {
                exp_dec = value;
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
        /// Группа полей
        /// </summary>
        public int Col_group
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
        /// <summary>
        /// Значение
        /// </summary>
        public Object Val
        {
            get { return val; }
            set { val = value; }
        }
        /// <summary>
        /// Фиксированное значение
        /// </summary>
        public string Fix_val
        {
            get { return fix_val; }
            set { fix_val = value; }
        }
        #endregion

        #region ==================== Конструкторы =====================================

        /// <summary>
        /// Val always starts as null and ischange as 0; the value is filled in later during export.
        /// </summary>
        public FldExpItem(long pcode, long pscheme, string ptable, int pnum, string pname, string pcol_src, string pexp_src
                            , short pexp_type, int pexp_len, int pexp_dec, short ppart_sort, bool pcol_sys, int pcol_group, string fix_val)
        {
            code = pcode;
            scheme = pscheme;
            tab = ptable;
            num = pnum;
            name = pname;
            col_src = pcol_src;
            exp_src = pexp_src;
            exp_type = pexp_type;
            exp_len = pexp_len;
            exp_dec = pexp_dec;
            part_sort = ppart_sort;
            col_sys = pcol_sys;
            col_group = pcol_group;
            ischange = 0;
            val = null;
            this.fix_val = fix_val;
        }

        /// <summary>
        /// Copies settings including the fixed value, but not Val, so a copy never carries an
        /// exported value.
        /// </summary>
        public FldExpItem(FldExpItem item)
        {
            code = item.code;
            scheme = item.scheme;
            tab = item.tab;
            num = item.num;
            name = item.name;
            col_src = item.col_src;
            exp_src = item.exp_src;
            exp_type = item.exp_type;
            exp_len = item.exp_len;
            exp_dec = item.exp_dec;
            part_sort = item.part_sort;
            col_sys = item.col_sys;
            col_group = item.col_group;
            ischange = 0;
            val = null;
            fix_val = item.fix_val;
        }

        /// <summary>
        /// Type code 0 and length 0 make ToDbfTypeS produce a zero-length character column.
        /// </summary>
        public FldExpItem()
		{
			code = 0;
			scheme = 0;
            num = 0;
            tab = string.Empty;
			name = string.Empty;
			col_src = string.Empty;
            exp_src = string.Empty;
            exp_type = 0;
            exp_len = 0;
            exp_dec = 0;
			part_sort = 0;
            col_sys = false;
            col_group = 0;
			ischange = 0;
            val = null;
            fix_val = string.Empty;
        }
        #endregion

        #region ==================== Методы ===========================================      
        /// <summary>
        /// Type used in memory: code 2 becomes Double here but Decimal in ToDbfType.
        /// </summary>
        public Type GetFldType()
        {
            Type ret = Type.GetType("System.String");
            switch (exp_type)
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

        /// <summary>
        /// Тип данных для dbf
        /// </summary>
        /// <returns></returns>
        public Type ToDbfType()
        {
            // Any code other than 1, 2, 4 or 6 exports as a string.
            Type ret = Type.GetType("System.String");
            switch (exp_type)
            {
                //int[1]
                case 1:
                    ret = Type.GetType("System.Int32");
                    break;
                //double[2]
                case 2:
                    // DBF numeric columns carry fixed decimals, so doubles are written as Decimal.
                    ret = Type.GetType("System.Decimal");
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
                    // Code 5 is Int16 in memory but goes to DBF as text, matching the M column in
                    // ToDbfTypeS.
                    ret = Type.GetType("System.String");
                    break;
                //bool[6]
                case 6:
                    ret = Type.GetType("System.Boolean");
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Описание типа данных для создания dbf
        /// </summary>
        /// <returns></returns>
        public string ToDbfTypeS()
        {
            // Builds a column definition such as "SUMMA N(12,2)" for exp_src SUMMA, length 12 and
            // 2 decimals; the character form is the default.
            string ret = exp_src + " C(" + exp_len.ToString() + ")";
            switch (exp_type)
            {
                //int[1]
                case 1:
                    ret = exp_src + " I";
                    break;
                //double[2]
                case 2:
                    ret = exp_src + " N(" + exp_len.ToString() + "," + exp_dec.ToString() + ")";
                    break;
                //string[3]
                case 3:
                    ret = exp_src + " C(" + exp_len.ToString() + ")";
                    break;
                //date[4]
                case 4:
                    ret = exp_src + " D";
                    break;
                //short[5]
                case 5:
                    // Code 5 becomes a memo column, so exp_len is not used.
                    ret = exp_src + " M";
                    break;
                //bool[6]
                case 6:
                    ret = exp_src + " L";
                    break;
            }
            return ret;
        }

        #endregion
    }
}
