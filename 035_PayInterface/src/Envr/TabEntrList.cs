using System;
using System.Collections.Generic;

namespace PayInterface.Envr
{
    /// <summary>
    /// Таблица сезонных уборок
    /// </summary>
    [Serializable]
    public class TabEntrList
    {
        /// <summary>
        /// Элементы сезонных уборок
        /// </summary>
        private List<TabEntrVo> tabEntrVo;
        /// <summary>
        /// Информация о разделах / подразделах сезонных уборок
        /// </summary>
        private List<TabEntrPartItem> tabEntrPart;

        /// <summary>
        /// This public flag is only reset in the constructor. Callers set it to record that the VO
        /// list was edited.
        /// </summary>
        public bool IsChangeVoTE;       

        /// <summary>
        /// Элементы сезонных уборок
        /// </summary>
        public List<TabEntrVo> TabEntrVo
        {
            get { return this.tabEntrVo; }
            private set { this.tabEntrVo = value; }
        }
        /// <summary>
        /// Информация о разделах / подразделах сезонных уборок
        /// </summary>
        public List<TabEntrPartItem> TabEntrPart
        {
            get { return this.tabEntrPart; }
            private set { this.tabEntrPart = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public TabEntrList()
        {
            this.IsChangeVoTE = false;            

            this.tabEntrVo = new List<TabEntrVo>();
            this.tabEntrPart = new List<TabEntrPartItem>();
        }

        /// <summary>
        /// Получение кодов сезонных уборок / выплат по разделу и подразделу
        /// </summary>
        /// <param name="part">раздел</param>
        /// <param name="subpart">подраздел</param>
        public List<int> GetVoFromTE(int part, int subpart)
        {
            List<int> cdvos = new List<int>();

            // Codes come back in list order, including any duplicates and entries already marked
            // with Ischange 3.
            foreach (TabEntrVo ve in this.tabEntrVo)
            {
                if (ve.Part == part && ve.Subpart == subpart)
                {
                    cdvos.Add(ve.CdVo);
                }       
            }

            return cdvos;
        }
        /// <summary>
        /// Поиск сезонной уборки в разделе / подразделе
        /// </summary>
        /// <param name="part">раздел</param>
        /// <param name="subpart">подраздел</param>
        /// <param name="vo">код сезонной уборки</param>
        public TabEntrVo GetVoInTE(int part, int subpart, long vo)
        {
            foreach (TabEntrVo tev in this.tabEntrVo)
            {
                // The long value is compared against the int CdVo, and the first entry in list
                // order is returned. The result is null if none matches.
                if (tev.Part == part && tev.Subpart == subpart && tev.CdVo == vo)
                {
                    return tev;
                }
            }

            return null;
        }
        /// <summary>
        /// Пометить сезонную уборку для удаления или окончательно удалить
        /// </summary>
        /// <param name="part">раздел</param>
        /// <param name="subpart">подраздел</param>
        /// <param name="cdvo">код сезонной уборки</param>
        public void SetDelVoInTE(int part, int subpart, long cdvo, bool isClearTabEnter)
        {
            //удаляем  строки перед записью в БД
            if (isClearTabEnter)
            {
                TabEntrVo tev = this.GetVoInTE(part, subpart, cdvo);
                if (tev != null)
                {
                    // Only the first match is removed. If the list held duplicates, the others
                    // would remain.
                    this.tabEntrVo.Remove(tev);
                }
            }
            //помечаем для удаления - 
            //при записи в БД такую строку не выбираем для записи
            else
            {
                // Every matching entry is marked with 3, not just the first, and nothing is
                // removed from the list.
                foreach (TabEntrVo tev in this.tabEntrVo)
                {
                    if (tev.Part == part && tev.Subpart == subpart && tev.CdVo == cdvo)
                    {
                        tev.Ischange = 3;
                    }
                }
            }
        }
        /// <summary>
        /// Получить информацию о разделе / подразделе
        /// </summary>
        /// <param name="part">Раздел</param>
        public TabEntrPartItem GetPartItem(int part)
        {
            // The first part with the given number is returned, and null if there is none.
            foreach (TabEntrPartItem e in this.tabEntrPart)
            {
                if (e.Part == part)
                {
                    return e;
                }
            }
            return null;
        }
        /// <summary>
        /// Получение имени раздела
        /// </summary>
        /// <param name="part">№ раздела</param>
        public string GetPartName(int part)
        {
            TabEntrPartItem e = this.GetPartItem(part);

            if (e != null)
            {
                return e.Name;
            }

            return string.Empty;
        }
        /// <summary>
        /// Получение имени подраздела
        /// </summary>
        /// <param name="part">№ раздела</param>
        /// <param name="subpart">№ подраздела</param>
        public string GetSubPartName(int part, int subpart)
        {
            TabEntrPartItem e = this.GetPartItem(part);

            // If the part or the subpart is not found, an empty string is returned.
            if (e != null && e.SubParts.ContainsKey(subpart))
            {
                return e.SubParts[subpart];
            }

            return string.Empty;
        }
        /// <summary>
        /// Получение полного имени раздела / подраздела
        /// </summary>
        /// <param name="part">№ раздела</param>
        /// <param name="subpart">№ подраздела</param>
        public string GetFullTEName(int part, int subpart)
        {
            string fullName = string.Empty;

            TabEntrPartItem e = this.GetPartItem(part);

            if (e != null)
            {
                // A name ending in a dot is added for each level that is found. For example, part
                // "A" with subpart "B" gives "A.B.", part "A" with an unknown subpart gives "A.",
                // and an unknown part gives an empty string.
                fullName = e.Name + ".";

                if (e.SubParts.ContainsKey(subpart))
                {
                    fullName += e.SubParts[subpart] + ".";
                }
            }

            return fullName;
        }
        /// <summary>
        /// Получение раздела по признаку с доходами
        /// </summary>
        /// <param name="period">Приндикатор попадания дох. в период</param>
        public int GetPartDox(DateTime period)
        {
            foreach (TabEntrPartItem e in this.tabEntrPart)
            {
                // Both ends of the range are inclusive. The first part in list order with a
                // nonzero Dox whose range covers the date wins. For a part valid from the first to
                // the last day of a month, both of those days match.
                if (e.Dox != 0 && e.Dt_beg <= period && e.Dt_end >= period )                
                {
                    return e.Part;
                }
            }

            // 0 means no part with nonzero Dox covers the date.
            return 0;
        }
        /// <summary>
        /// Получение периода - начала дохода
        /// </summary>
        /// <param name="period">Индикатор попадания в период</param>
        public DateTime GetPeriodDox(DateTime period)
        {
            foreach (TabEntrPartItem e in this.tabEntrPart)
            {
                // This uses the same match rule as GetPartDox, so the two return the part and the
                // start date of the same entry.
                if (e.Dox != 0 && e.Dt_beg <= period && e.Dt_end >= period)
                {
                    return e.Dt_beg;
                }
            }

            // DateTime.MaxValue means no matching part was found.
            return DateTime.MaxValue;
        }
    }

    /// <summary>
    /// Информация о разделе здравоохранения
    /// </summary>
    [Serializable]
    public class TabEntrPartItem
    {
        /// <summary>
        /// № раздела
        /// </summary>
        private int part;
        /// <summary>
        /// Имя раздела
        /// </summary>
        private string name;
        /// <summary>
        /// Признак только для чтения
        /// </summary>
        private bool rd_only;
        /// <summary>
        /// Дата начала действия
        /// </summary>
        private DateTime dt_beg;
        /// <summary>
        /// Дата конца действия
        /// </summary>
        private DateTime dt_end;
        /// <summary>
        /// Индикатор доходов
        /// </summary>
        private short dox;
        /// <summary>
        /// Подразделы
        /// </summary>
        private Dictionary<int, string> subparts;

        /// <summary>
        /// № раздела
        /// </summary>
        public int Part
        {
            get { return this.part; }
            private set { this.part = value; }
        }
        /// <summary>
        /// Имя раздела
        /// </summary>
        public string Name
        {
            get { return this.name; }
            private set { this.name = value; }
        }
        /// <summary>
        /// Признак только для чтения
        /// </summary>
        public bool Rd_only
        {
            get { return this.rd_only; }
            private set { this.rd_only = value; }
        }
        /// <summary>
        /// Дата начала действия
        /// </summary>
        public DateTime Dt_beg
        {
            get { return this.dt_beg; }
            private set { this.dt_beg = value; }
        }
        /// <summary>
        /// Дата конца действия
        /// </summary>
        public DateTime Dt_end
        {
            get { return this.dt_end; }
            private set { this.dt_end = value; }
        }
        /// <summary>
        /// Индикатор доходов
        /// </summary>
        public short Dox
        {
            get { return this.dox; }
            private set { this.dox = value; }
        }
        /// <summary>
        /// Подразделы
        /// </summary>
        public Dictionary<int, string> SubParts
        {
            get { return this.subparts; }
            set { this.subparts = value; }
        }       

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="ppart">Раздел</param>
        /// <param name="pname">Имя</param>
        /// <param name="prd_only">Признак только для чтения</param>
        /// <param name="pdt_beg">Дата начала</param>
        /// <param name="pdt_end">Дата конца</param>
        /// <param name="pdox">Индикатор доходов</param>
        public TabEntrPartItem(int ppart, string pname, bool prd_only, DateTime pdt_beg, DateTime pdt_end, short pdox)    
        {
            this.part = ppart;
            this.name = pname;
            this.rd_only = prd_only;
            this.dt_beg = pdt_beg;
            this.dt_end = pdt_end;
            // SubParts is not set here, so it stays null until it is assigned through the public
            // setter.
            this.dox = pdox;           
        }
    }
}
