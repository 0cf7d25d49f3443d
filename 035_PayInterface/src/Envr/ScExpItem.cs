using System;
using System.Collections.Generic;


namespace PayInterface.Envr
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Представление схемы начисления
    /// </summary>
    [System.SerializableAttribute()]
    public class ScExpItem
    {
	#region ==================== Поля =============================================
        /// <summary>
        /// Код выгрузки
        /// </summary>
        public long scheme;
        /// <summary>
        /// Код банка выгрузки
        /// </summary>
        public long bank; 
		/// <summary>
		/// Наименование схемы
		/// </summary>
		public string name;
        /// <summary>
        /// Папка для выгрузки
        /// </summary>
        public string exp_folder;
        /// <summary>
        /// Файл для выгрузки
        /// </summary>
        public string exp_file;
        /// <summary>
        /// Количество земельных участков, для которых делать расчет на одного человека
        /// </summary>
        public int vo_num;
        /// <summary>
        /// Тип схемы (1 - записи по ведомости, 2 - записи по платежному документу, 3 - записи по стандартному лицевому счету)
        /// </summary>
        public short sc_type;
        /// <summary>
        /// Тип соаздаваемого файла (1 - фиксированная длина полей, 2 - Excel, 3 - XML)
        /// </summary>
        public short file_type;
		/// <summary>
		/// Поля схемы
		/// </summary>
        private Dictionary<int, FldExpItem> scFld = null;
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
            get { return scsort; }
            private set { scsort = value; }
        }

        #endregion
        
        #region ==================== Конструкторы =====================================

        public ScExpItem()
		{
			scheme        = 0;
            bank = 0;
			vo_num        = 0;
			name          = string.Empty;
            exp_folder = string.Empty;
            exp_file = string.Empty;
            sc_type = 0;
            file_type = 0;
            scFld = new Dictionary<int, FldExpItem>();
        }
        
        #endregion
        
        #region ==================== Методы ===========================================

        /// <summary>
        /// Takes the dictionary by reference and rebuilds the indexes; a null dictionary makes
        /// indexing throw.
        /// </summary>
        public void SetFld(Dictionary<int, FldExpItem> pDc)
        {
            scFld = pDc;
            scNtx.Clear();
            indexing();
        }

		/// <summary>
		/// Same as the screen scheme except ordering is by field code Num instead of by group.
		/// </summary>
		private void indexing()
		{
			scNtx.Clear();
			scsort.Clear();
            
            foreach (KeyValuePair<int, FldExpItem> k in scFld)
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

                // Only the first field with a given code is kept, so scSort lists field keys in
                // ascending code order without duplicates.
                if (!scsort.ContainsKey(k.Value.Num))
				{
                    scsort.Add(k.Value.Num, k.Key);
				}
			}
		}

		private void sorting()
		{
			scsort.Clear();
            foreach (KeyValuePair<int, FldExpItem> k in scFld)
			{
                if (!scsort.ContainsKey(k.Value.Num))
				{
                    scsort.Add(k.Value.Num, k.Key);
				}
			}
		}

        public FldExpItem GetColumn(int num)
		{
			if (scFld.ContainsKey(num))
				return scFld[num];
			return null;
		}

        /// <summary>
        /// Returns only the first field indexed under a source name.
        /// </summary>
        public FldExpItem GetColumn(string src)
		{
			if (scNtx.ContainsKey(src))
			{
				return scFld[scNtx[src]];
			}
			return null;
		}

        #endregion
    }
}
