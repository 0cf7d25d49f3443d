using System;
using System.Collections.Generic;
using static PayData.Funds;
using PayData;

namespace PayInterface.Envr
{
    /// <summary>
    /// Список фондов pастчета
    /// </summary>
    [Serializable]
    public class FundList
    {
        #region Fields
        private Dictionary<int, FundItem> tabFunds;
        /// <summary>
        /// This caches GetFundByMethod results per VO_NUM. It is never reset, so funds added later
        /// or other methods lists do not change a cached answer.
        /// </summary>
        private Dictionary<VO_NUM, List<int>> funds; // список кодов фонда (tabFunds) по VO_NUM
        #endregion

        #region Properties

        /// <summary>
        /// Список фондов
        /// </summary>
        public Dictionary<int, FundItem> TabFunds
        {
            get { return tabFunds; }
            private set { tabFunds = value; }
        }
        public FundList()
        {
            tabFunds = new Dictionary<int, FundItem>();
            funds = new Dictionary<VO_NUM, List<int>>();
        }

        /// <summary>
        /// Добавляет фонд по его номеру в список
        /// </summary>
        /// <param name="num">Номер фонда</param>
        /// <returns>Элемент списка фондов как экземпляр класса "FundItem"</returns>
        public FundItem AddItem(int code, short num, string charcode, string name, int method, int cm_sys, short param1, short param2, short typeposting, short useclass8, DateTime dt_beg, DateTime dt_end)
        {
            // A duplicate code makes Add throw. The exception is passed on to the caller, and the
            // table keeps the first fund for that code.
            FundItem item = null;
            try
            {
                item = CreateItem(code, num, charcode, name, method, cm_sys, param1, param2, typeposting, useclass8, dt_beg, dt_end);
                tabFunds.Add(code, item);
            }
            catch { throw; }

            return item;
        }

        public FundItem AddItem(FUNDSRow row)
        {
            FundItem item = null;
            try
            {
                item = CreateItem(row);
                tabFunds.Add(row.CODE, item);
            }
            catch { }

            return item;
        }
        /// <summary>
        /// The item is rebuilt from pitem's fields, so the stored object is not pitem and its
        /// Ischange goes back to 0.
        /// </summary>
        public FundItem AddItem(FundItem pitem)
        {
            FundItem item = null;
            try
            {
                item = CreateItem(pitem.Code, pitem.Num, pitem.Charcode, pitem.Name, pitem.Method, pitem.Cm_sys, pitem.Param1, pitem.Param2, pitem.Typepost, pitem.Useclass8, pitem.Datebeg, pitem.Dateend);
                tabFunds.Add(pitem.Code, item);
            }
            catch { throw; }

            return item;
        }
        /// <summary>
        /// Создает объект "фонд"
        /// </summary>
        /// <param name="num">Номер фонда</param>
        /// <returns>Собъект "фонд"</returns>
        public FundItem CreateItem(FUNDSRow row)
        {
            // The DBNull checks are made before reading DT_BEG and DT_END, because the typed row's
            // getters would throw on a null column. Null becomes MinValue for the begin date and
            // MaxValue for the end date.
            FUNDSDataTable tbl = row.Table as FUNDSDataTable;
            return new FundItem(row.CODE, row.NUM, row.CHARCODE, row.NAME, row.METHOD, row.CM_SYS, row.PARAM1, row.PARAM2, row.TYPEPOSTING, row.USECLASS8,
              row[tbl.DT_BEGColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_BEG,
              row[tbl.DT_ENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : row.DT_END);
        }
        public FundItem CreateItem(int code, short num, string charcode, string name, int method, int cm_sys, short param1, short param2, short typeposting, short useclass8, DateTime dt_beg, DateTime dt_end)
        {
            return new FundItem(code, num, charcode, name, method, cm_sys, param1, param2, typeposting, useclass8, dt_beg, dt_end);
        }

        /// <summary>
        /// Получает фонд по его коду из списка
        /// </summary>
        /// <param name="num">Код фонда</param>
        /// <returns>Объект "фонд"- элемент списка</returns>
        public FundItem GetFund(int code)
        {
            FundItem item = null;
            if (tabFunds.ContainsKey(code))
                item = tabFunds[code];
            return item;
        }

        /// <summary>
        /// Получает фонд по его номеру из списка
        /// </summary>
        /// <param name="num">Номер фонда</param>
        /// <returns>Объект "фонд"- элемент списка</returns>
        public FundItem GetFundByName(int num)
        {
            // Despite its name, this searches by Num, the same as GetFundByNum; the first match in
            // enumeration order is returned.
            FundItem item = null;
            foreach (KeyValuePair<int, FundItem> pair in tabFunds)
            {
                if (pair.Value.Num == num)
                {
                    item = pair.Value;
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// Получает фонд по его буквенному коду
        /// </summary>
        /// <param name="num">Номер фонда</param>
        /// <returns>Объект "фонд"- элемент списка</returns>
        public FundItem GetFund(string charcode)
        {
            FundItem item = null;
            foreach (KeyValuePair<int, FundItem> pair in tabFunds)
            {
                // Ordinary string equality: case-sensitive, and null matches a fund with a null
                // Charcode.
                if (pair.Value.Charcode == charcode)
                {
                    item = pair.Value;
                    break;
                }
            }
            return item;
        }

        //Получаем название фонда по имеющемуся коду
        public string GetNameByCode(int code)
        {
            // An unknown code gives an empty string, not null.
            string name = string.Empty;
            FundItem item = GetFund(code);
            if (item != null)
                name = item.Name;
            return name;
        }
        /// <summary>
        /// Получает фонд по его номеру.
        /// </summary>
        /// <param name="num">Номер фонда</param>
        /// <returns>Объект "фонд"- элемент списка</returns>
        // func are identical
        public FundItem GetFundByNum(int num)
        {
            FundItem item = null;
            foreach (KeyValuePair<int, FundItem> pair in tabFunds)
            {
                if (pair.Value.Num == num)
                {
                    item = pair.Value;
                    break;
                }
            }
            return item;
        }

        public List<int> GetFundByMethod(VO_NUM num, List<int> methods)
        {
            List<int> funcs_res = new List<int>();

            if (funds.ContainsKey(num))
            { //Если функция уже вызывалась для этого VO_NUM, то результат получаем из Dictionary
                // Returns the cached list object itself, so a caller that changes it also changes
                // later results for this VO_NUM. The methods argument is ignored on a cache hit.
                funcs_res = funds[num];
            }
            else
            {
                foreach (var pair in tabFunds)
                {
                    foreach (int method in methods)
                    {
                        if (pair.Value.Method == method)
                        {
                            funcs_res.Add(pair.Value.Code);
                            // The break keeps a fund from being added twice when methods lists its
                            // method more than once.
                            break;
                        }
                    }
                }
                funds.Add(num, funcs_res); //Добавляем экз. в Dictionary
            }
            return funcs_res;
        }
        #endregion Properties
    }
}
