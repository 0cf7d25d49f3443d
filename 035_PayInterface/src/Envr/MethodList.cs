using System;
using System.Collections.Generic;
using static PayData.Methods;

namespace PayInterface.Envr
{
    /// <summary>
    /// Catalogue of methods keyed by code. It also tracks the largest number seen, for GenNum, and
    /// caches the per-group code lists.
    /// </summary>
    [Serializable]
    public class MethodList
    {
        private Dictionary<int, MethodItem> zrpMethods;
        private Int16 numMax;
        private Dictionary<VO_NUM, List<int>> rest;

        public Dictionary<int, MethodItem> ZrpMethods
        {
            get { return zrpMethods; }
            private set { zrpMethods = value; }
        }
        
        public MethodList()
        {
            numMax = 0;
            zrpMethods = new Dictionary<int, MethodItem>();
            rest = new Dictionary<VO_NUM, List<int>>();
        }
        /**
        * @brief добавить метод в справочник. Требуемый код метода может уже существовать в справочнике 
        * или доступен для использования. В случае если код метода уже используется метод не будет
        * сохранен в справочник
        * @param code - код метода
        * @param num - номер системного метода
        * @param name - наименование метода
        * @param cm_type - тип метода (внешний. внутренний)
        * @param cm_sys - код системного метода
        * @param prg - код постобработчика
        * @param explan - описание формулы расчета
        * @param postprg - код предобработчика
        */
        public MethodItem AddItem(int code, Int16 num, string name, int cm_type, int cm_sys, string prg, string explan, string postprg)
        {
            MethodItem methodItem = null;
            try
            {
                methodItem = CreateItem(code, num, name, cm_type, cm_sys, prg, explan, postprg);
                // A duplicate code throws here and the catch swallows it. The created item is
                // still returned but is not stored, and numMax is left unchanged.
                zrpMethods.Add(code, methodItem);
                if (num > numMax)
                {
                    numMax = num;
                }
            }
            catch
            { }
            return methodItem;
        }
        public MethodItem AddItem(METHODSRow row)
        {
            MethodItem methodItem = null;
            try
            {
                methodItem = CreateItem(row);
                zrpMethods.Add(row.CODE, methodItem);
                if (row.NUM > numMax)
                {
                    numMax = row.NUM;
                }
            }
            catch
            { }
            return methodItem;
        }
        public MethodItem AddItem(MethodItem pitem)
        {
            MethodItem methodItem = null;
            try
            {
                // The copy is always stored with the change flag 0, whatever flag pitem had.
                methodItem = CreateItem(pitem.Code, pitem.Num, pitem.Name, pitem.Cm_type, pitem.Cm_sys, pitem.Prg, pitem.Explan, pitem.Postprg, 0);
                zrpMethods.Add(pitem.Code, methodItem);
                if (pitem.Num > numMax)
                {
                    numMax = pitem.Num;
                }
            }
            catch
            { }
            return methodItem;
        }
        /**
        * @brief создать экземпляр MethodItem
        * @param row - таблица с описанием MethodItem
        * @return созданный экземпляр
        */
        public MethodItem CreateItem(METHODSRow row)
        {
            // DBNull in the optional text columns becomes an empty string instead of throwing from
            // the typed accessors.
            return new MethodItem(row.CODE, row.NUM, row.NAME, row.CM_TYPE, row.CM_SYS, (row["PRG"] == DBNull.Value ? string.Empty : row.PRG.ToString()), (row["EXPLAN"] == DBNull.Value ? string.Empty : row.EXPLAN.ToString()), (row["POSTPRG"] == DBNull.Value ? string.Empty : row.POSTPRG.ToString()), 0);
        }
        /**
        * @brief создать экземпляр MethodItem
        * @param code - код метода
        * @param num - номер метода 
        * @param name - наименовние метода
        * @param cm_type - тип метода (внешний. внутренний)
        * @param cm_sys - код системного метода
        * @param prg - код постобработчика
        * @param explan - описание формулы расчета
        * @param postprg - код предобработчика
        * @return созданный экземпляр
        */
        public MethodItem CreateItem(int code, Int16 num, string name, int cm_type, int cm_sys, string prg, string explan, string postprg)
        {
            return new MethodItem(code, num, name, cm_type, cm_sys, prg, explan, postprg, 0);
        }
        /**
        * @brief создать экземпляр MethodItem
        * @param code - код метода
        * @param num - номер метода 
        * @param name - наименовние метода
        * @param cm_type - тип метода (внешний. внутренний)
        * @param cm_sys - код системного метода
        * @param prg - код постобработчика
        * @param explan - описание формулы расчета
        * @param postprg - код предобработчика
        * @param changed - требуется привести объект в соотвтствие с БД
        * @return созданный экземпляр
        */
        public MethodItem CreateItem(int code, Int16 num, string name, int cm_type, int cm_sys, string prg, string explan, string postprg, Int16 changed)
        {
            return new MethodItem(code, num, name, cm_type, cm_sys, prg, explan, postprg, changed);
        }
        /**
        * @brief получить метод по коду
        * @param code - код метода
        * @return метод с требуемым кодом
        */ 
        public MethodItem GetItem(int code)
        {
            MethodItem item = null;
            if (zrpMethods.ContainsKey(code))
            {
                item = zrpMethods[code];
            }
            return item;
        }
        /**
        * @brief получить метод по номеру
        * @param num - номер метода
        * @param cm_type - тип метода (внешний. внутренний)
        * @return метод с требуемым номером
        */
        public MethodItem GetItem(int num, int cm_type)
        {
            MethodItem item = null;
            foreach (KeyValuePair<int, MethodItem> k in zrpMethods)
            {
                // Returns the first match in dictionary order when several share num and type.
                if (k.Value.Num == num && k.Value.Cm_type == cm_type)
                {
                    item = k.Value;
                    break;
                }
            }
            return item;
        }
        /**
        * @brief Получить код метода по номеру
        */
        public int GetCodeByNum(int num, int cm_type)
        {
            // These four helpers throw NullReferenceException when no method matches.
            return GetItem(num, cm_type).Code;
        }
        /**
        * @brief Получить наименование метода по номеру
        */
        public string GetNameByNum(int num, int cm_type)
        {
            return GetItem(num, cm_type).Name;
        }
        /**
        * @brief Получить номер метода по коду
        */
        public int GetNumByCode(int code)
        {
            return GetItem(code).Num;
        }
        /**
        * @brief Получить наименование метода по коду
        */
        public string GetNameByCode(int code)
        {
            return GetItem(code).Name;
        }
        /**
        * @brief создать номер метода
        */
        public Int16 GenNum()
        {
            // Only numbers added since construction are counted; the cast wraps if numMax is
            // Int16.MaxValue.
            return (Int16)(numMax + 1);
        }
        public List<int> GetVOMethods(VO_NUM num)
        {
            List<int> methods = new List<int>();
            // Results are cached per group for the life of the object. Methods added later do not
            // appear, and the cached list is the same instance the caller may modify.
            if (rest.ContainsKey(num))
            {
                methods = rest[num];
            }
            else
            {
                long prim = 0;
                foreach (KeyValuePair<int, MethodItem> k in zrpMethods)
                {
                    // The first method whose number equals the group value is the primary; its
                    // code is then matched against Cm_sys to collect dependent methods.
                    if (k.Value.Num == (short)num)
                    {
                        methods.Add(k.Value.Code);
                        prim = k.Value.Code;
                        break;
                    }
                }
                foreach (KeyValuePair<int, MethodItem> k in zrpMethods)
                {
                    // With no primary found, no dependent methods are collected.
                    if (methods.Count > 0 && k.Value.Cm_sys == (short)prim)
                    {
                        methods.Add(k.Value.Code);
                    }
                }
                rest.Add(num, methods);
            }
            return methods;
        }
        public List<int> GetVOMethods(VO_NUM num, bool isCm_sys)
        {
            List<int> methods = new List<int>();
            // This shares the cache with the other overload; only lists with dependent methods
            // are cached, so isCm_sys false is computed on each call.
            if (isCm_sys && rest.ContainsKey(num))
            {
                methods = rest[num];
            }
            else
            {
                long prim = 0;
                foreach (KeyValuePair<int, MethodItem> k in zrpMethods)
                {
                    if (k.Value.Num == (short)num)
                    {
                        methods.Add(k.Value.Code);
                        prim = k.Value.Code;
                        break;
                    }
                }
                if (isCm_sys)
                {
                    foreach (KeyValuePair<int, MethodItem> k in zrpMethods)
                    {
                        if (methods.Count > 0 && k.Value.Cm_sys == (short)prim)
                        {
                            methods.Add(k.Value.Code);
                        }
                    }
                    rest.Add(num, methods);
                }
            }
            return methods;
        }
    }
}
