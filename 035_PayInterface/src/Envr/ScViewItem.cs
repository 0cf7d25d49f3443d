/*
 * Holds one scheme's settings and its screen fields, stored as FieldItem objects under integer
 * keys. SetFld and the full constructor rebuild two lookups from those fields. scNtx maps a source
 * column name to a key, and scsort maps a column group to a key, keeping the first field met for
 * each. The day-mark methods reuse FieldItem.Col_src as a cell symbol and Col_width as a packed
 * ARGB colour. They look up the day code as a field key and fall back to fixed marks for
 * Period.DAY_TYPE values. The Has… methods scan field codes by the same numeric bands that
 * FilterItem uses.
 */
namespace PayInterface.Envr
{
    using System;
	using System.Collections.Generic;
	using System.Drawing;


	/// <summary>
	/// Представление схемы начисления,
	/// </summary>
	[System.SerializableAttribute()]
    public class ScViewItem
    {
	#region ==================== Поля =============================================

		/// <summary>
		/// Код схемы
		/// </summary>
		public int scheme; 
		/// <summary>
		/// Наименование схемы
		/// </summary>
		public string name;
		/// <summary>
		/// Авторасчет дней явок\неявок
		/// </summary>
		public bool autovo;
		/// <summary>
		/// Признак вывода в графление табеля
		/// </summary>
        public bool isfixed;
        /// <summary>
        /// Количество земельных участков, для которых делать расчет на одного человека
        /// </summary>
        public int vo_num;
        /// <summary>
        /// cd_vo записи, которая записывается в случае работы в конкретный день
        /// </summary>
        public int cdvo;
        /// <summary>
        /// Период действия схемы, значения недопустимых DateTime дат не проверяеся
        /// </summary>
		public DateTime dt_beg, dt_end;
		/// <summary>
		/// Дата выдачи расчетного листка
		/// </summary>
		public DateTime dt_rp;
		/// <summary>
		/// Процент выплаты
		/// </summary>
		public double rpercent;
		/// <summary>
		/// Сумма при выплате
		/// </summary>
		public double rsum;
		/// <summary>
		/// Поля схемы
		/// </summary>
		private Dictionary<int, FieldItem> scFld = null;
		/// <summary>
		/// Индекс
		/// </summary>
		private Dictionary<string,int> scNtx = new Dictionary<string,int>();
        /// <summary>
        /// Сортировка
        /// </summary>
		private SortedDictionary<int,int> scsort = new SortedDictionary<int, int>();
        /// <summary>
        /// Сортировка
        /// </summary>
        public SortedDictionary<int, int> scSort
        {
            // Returns the live dictionary, and enumerating it visits column groups in ascending
            // order, each with one field key.
            get { return scsort; }
            private set { scsort = value; }
        }

        #endregion
        
        #region ==================== Конструкторы =====================================

        /// <summary>
        /// Builds the lookups at once, so pDc must not be null.
        /// </summary>
        public ScViewItem(int pscheme,string pname,bool pautovo, int pvo_num,
            						DateTime pdt_beg, DateTime pdt_end, DateTime pdt_rp,
            							double prpercent, double prsum, Dictionary<int,FieldItem> pDc, bool pisfixed)
        {
			scheme = pscheme;
			name = pname;
			autovo = pautovo;
            isfixed = pisfixed;
			vo_num = pvo_num;
			dt_beg = pdt_beg;
			dt_end = pdt_end;
			dt_rp = pdt_rp;
			rpercent = prpercent;
			rsum = prsum;
            cdvo = 0;
			scFld = pDc;
			indexing();
        }

        /// <summary>
        /// Creates an empty field set without indexing; the lookups stay empty until SetFld is
        /// called.
        /// </summary>
        public ScViewItem()
		{
			scheme = 0;
			name = string.Empty;
			autovo = false;
            isfixed = false;
            vo_num = 0;
			dt_beg = DateTime.MinValue;
			dt_end = DateTime.MinValue;
			dt_rp = DateTime.MinValue;
			rpercent = 0;
			rsum = 0;
            cdvo = 0;
            scFld = new Dictionary<int, FieldItem>();
        }
        
        #endregion
        
        #region ==================== Методы ===========================================

        /// <summary>
        /// Replaces the field set by reference and rebuilds both lookups, so edits made later to
        /// pDc are not indexed until SetFld runs again.
        /// </summary>
        public void SetFld(Dictionary<int,FieldItem> pDc)
        {
            scFld = pDc;
            scNtx.Clear();
            indexing();
        }

		private void indexing()
		{
			scNtx.Clear();
			scsort.Clear();
            
			foreach(KeyValuePair<int,FieldItem> k in scFld)
            {
                switch ((SchemeParts)k.Value.Part_sort)
				{
					case SchemeParts.LS:
						break;
					case SchemeParts.WRKTIME:
						break;
					case SchemeParts.CHARGE:
						break;
					case SchemeParts.DEDUCATE:
						break;
					case SchemeParts.REST:
						break;
					case SchemeParts.CALCVO:
						break;
				}
                if (!scNtx.ContainsKey(k.Value.Col_src))
				{
					scNtx.Add(k.Value.Col_src,k.Key);
				}
				// One entry per group is kept. If fields 10 and 11 both have Col_group 2, only the
				// one enumerated first is reachable through scSort.
				if(!scsort.ContainsKey((int)k.Value.Col_group))
				{
                    scsort.Add((int)k.Value.Col_group, k.Key);
				}
			}
		}

		private void sorting()
		{
			scsort.Clear();
			foreach(KeyValuePair<int,FieldItem> k in scFld)
			{
				if(!scsort.ContainsKey((int)k.Value.Col_group))
				{
					scsort.Add((int)k.Value.Col_group,k.Key);
				}
			}
		}

		public FieldItem GetColumn(int num)
		{
			if (scFld.ContainsKey(num))
				return scFld[num];
			return null;
		}

		/// <summary>
		/// Goes through scNtx, so when two fields share a Col_src, only the one indexed first is
		/// found.
		/// </summary>
		public FieldItem GetColumn(string src)
		{
			if (scNtx.ContainsKey(src))
			{
				return scFld[scNtx[src]];
			}
			return null;
		}

        /// <summary>
        /// A code that is not a field key gets the fixed mark from GetBrdSymbolAlt.
        /// </summary>
        public string GetSymbol(int cdvo)
        {
            string ret = string.Empty;
            if (scFld.ContainsKey(cdvo))
            {
                ret = scFld[cdvo].Col_src;
            }
            else
            {
                ret = GetBrdSymbolAlt(cdvo);
            }
            return ret;
        }

        /// <summary>
        /// Unlike GetSymbol, this does not fall back, so callers can tell a scheme-defined mark
        /// from none.
        /// </summary>
        public bool FindSymbol(int cdvo, out string ret)
        {
            ret = string.Empty;
            if (scFld.ContainsKey(cdvo))
            {
                ret = scFld[cdvo].Col_src;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Col_width holds the colour as a packed ARGB integer; codes without a field get black or
        /// red from GetBrdColorAlt.
        /// </summary>
        public Color GetColor(int cdvo)
        {
            Color ret = Color.Empty;
            if (scFld.ContainsKey(cdvo))
            {
                ret = Color.FromArgb(scFld[cdvo].Col_width);
            }
            else
            {
                ret = GetBrdColorAlt(cdvo);
            }
            return ret;
        }

        /// <summary>
        /// Имеются ли в схеме рассчитываемые из проводок поля
        /// </summary>
        /// <returns></returns>
        public bool HasFieldVo()
        {
			// Field codes 1000–1999 form the same band as FilterItem group 2.
			foreach(KeyValuePair<int,FieldItem> k in scFld)
			{
				if(k.Value.Num >= 1000 && k.Value.Num < 2000)
				{
					return true;
				}
			}
			return false;
        }

        /// <summary>
        /// Имеются ли в схеме поля с кодами от 500 до 1000
        /// </summary>
        /// <returns></returns>
        public bool HasFieldRest()
        {
            foreach (KeyValuePair<int, FieldItem> k in scFld)
            {
                if (k.Value.Num >= 500 && k.Value.Num < 1000)
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasFieldPDF()
        {
            foreach (KeyValuePair<int, FieldItem> k in scFld)
            {
                // Matches the exact, case-sensitive text "PDF".
                if (k.Value.Col_src == "PDF")
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasFieldDoc()
        {
            foreach (KeyValuePair<int, FieldItem> k in scFld)
            {
                // Field codes of 2000 and above form the same band as FilterItem group 3.
                if (k.Value.Num >= 2000)
                {
                    return true;
                }
            }
            return false;
        }

        public string GetBrdSymbolAlt(int cdvo)
        {
            string result = string.Empty;
            switch ((Period.DAY_TYPE)cdvo)
            {
                case Period.DAY_TYPE.NOTWORK:
                    result = string.Empty;
                    break;
                case Period.DAY_TYPE.TRUANCY:
                    result = "Н";
                    break;
                case Period.DAY_TYPE.HOLIDAY:
                    result = "С";
                    break;
                case Period.DAY_TYPE.WEEKEND:
                    result = "Вх";
                    break;
                case Period.DAY_TYPE.WORK:
                    result = "+";
                    break;
                // Values that are not listed, including codes outside the enum, show the same mark
                // as a working day.
                default:
                    result = "+";
                    break;
            }
            return result;
        }

        public Color GetBrdColorAlt(int cdvo)
        {
            Color ret = Color.Black;
            if (IsDayNoWork(cdvo))
            {
                ret = Color.Red;
            }
            return ret;

        }

        /// <summary>
        /// Returns true only for TRUANCY, HOLIDAY and WEEKEND; NOTWORK and unknown codes return
        /// false.
        /// </summary>
        public bool IsDayNoWork(int cdvo)
        {
            bool ret = false;
            if (Enum.IsDefined(typeof(Period.DAY_TYPE), cdvo))
            {
                if (cdvo == (int)Period.DAY_TYPE.TRUANCY || cdvo == (int)Period.DAY_TYPE.HOLIDAY || cdvo == (int)Period.DAY_TYPE.WEEKEND)
                {
                    ret = true;
                }
            }
            return ret;
        }
    #endregion
    }
}
