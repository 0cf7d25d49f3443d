/*
 * Holds the catalogue of kinds of pay by code, their groups by code, extra numeric parameters per
 * kind and parameter code, and a type for each parameter code. Loading code fills it through
 * AddItem, AddGroup, SetParam and SetParams. Everything else reads it: lookups by code, number,
 * character code, group or method, and typed parameter reads that convert the stored double
 * according to the parameter's registered type. FillSortCalcVo follows dependencies given by
 * parameters 221 and 222 through a TabEntrList and writes into LstSortCalcVo an order in which
 * each kind comes after those it needs. GetVoByMethod results are cached per VO_NUM.
 */
using System;
using System.Collections.Generic;


using static PayData.Vos;

namespace PayInterface.Envr
{
    /// <summary>
    /// Перелік всіх видів виплат з параметрами, їх групуванням
    /// </summary>
    [Serializable]
    public class VoList
    {
        /// <summary>
        /// Kinds of pay by Code. Within the class, only the AddItem overloads write to it.
        /// </summary>
        private Dictionary<int, VoItem> tabVos;
        public Dictionary<int, VoItem> TabVos
        {
            get { return tabVos; }
            private set { tabVos = value; }
        }

        /// <summary>
        /// Groups by the code the caller passes. VoGroup keeps no code of its own, so this key is
        /// what GetGroupByName returns.
        /// </summary>
        private Dictionary<int, VoGroup> tabGroup;
        public Dictionary<int, VoGroup> TabGroup
        {
            get { return tabGroup; }
            private set { tabGroup = value; }
        }

        /// <summary>
        /// Список параметрів виплати, які додаткові по відношенню до параметрів, що вже визначені в базі VOS
        /// Перший ключ кд. виплати, другий - кд. параметру
        /// </summary>
        private Dictionary<int, Dictionary<short, double>> tabParam;
        public Dictionary<int, Dictionary<short, double>> TabParam
        {
            get { return tabParam; }
            private set { tabParam = value; }
        }

        /// <summary>
        /// Типи параметрів
        /// </summary>
        private Dictionary<int, short> tabParamType;
        /// <summary>
        /// Keyed by parameter code alone, so a type applies to that parameter for every kind of
        /// pay. Nothing in the class writes to it, so it is filled through the dictionary the
        /// property returns.
        /// </summary>
        public Dictionary<int, short> TabParamType
        {
            get { return tabParamType; }
            private set { tabParamType = value; }
        }

        /// <summary>
        /// Cache for GetVoByMethod, keyed by VO_NUM. An entry is added on the first call for each
        /// key and is never removed within the class.
        /// </summary>
        private Dictionary<VO_NUM, List<int>> restvo;

        /// <summary>
        /// Result of FillSortCalcVo: kind codes in calculation order. It is cleared at the start of
        /// each fill.
        /// </summary>
        private List<int> lstSortCalcVo;
        public List<int> LstSortCalcVo
        {
            get { return lstSortCalcVo; }
            private set { lstSortCalcVo = value; }
        }
        #region Constructors
        public VoList()
        {
            tabVos = new Dictionary<int, VoItem>();
            tabGroup = new Dictionary<int, VoGroup>();
            tabParam = new Dictionary<int, Dictionary<short, double>>();
            tabParamType = new Dictionary<int, short>();
            restvo = new Dictionary<VO_NUM, List<int>>();
            lstSortCalcVo = new List<int>();
        } 
        #endregion

        /// <summary>
        /// The item is created before tabVos.Add, so a duplicate pcode throws and the exception is
        /// caught. The new item is still returned without being stored, so a non-null result does
        /// not prove the item is in the list.
        /// </summary>
        public VoItem AddItem(int pcode, short pnum, string pcharcode, string pname, int pmethod, VO_TYPE pvo_type, int pcd_group,
                                int pcmsys, short pparam1, short pparam2, short pparam3, short pparam4,
                                short ptypepost, short pmakefuture, short puseclass8, DateTime pdtbeg, DateTime pdtend)
        {
            VoItem item = null;

            try
            {
                item = this.CreateItem(pcode, pnum, pcharcode, pname, pmethod, pvo_type, pcd_group,
                    pcmsys, pparam1, pparam2, pparam3, pparam4,
                    ptypepost, pmakefuture, puseclass8, pdtbeg, pdtend);

                tabVos.Add(pcode, item);
            }
            catch
            { }

            return item;
        }

        /// <summary>
        /// An exception from CreateItem leaves the result null. A duplicate CODE instead returns
        /// the created item without storing it.
        /// </summary>
        public VoItem AddItem(VOSRow row)
        {
            VoItem item = null;

            try
            {
                item = this.CreateItem(row);
                tabVos.Add(row.CODE, item);
            }
            catch
            {
            }

            return item;
        }

        /// <summary>
        /// Copies through the 17-argument factory and then copies Sortcode, so Explain and Ischange
        /// of pitem are not carried over. A null pitem throws inside the try and gives null.
        /// </summary>
        public VoItem AddItem(VoItem pitem)
        {
            VoItem item = null;

            try
            {
                item = this.CreateItem(pitem.Code, pitem.Num, pitem.Charcode, pitem.Name, pitem.Method, pitem.Vo_type, pitem.Cd_group,
                    pitem.Cm_sys, pitem.Param1, pitem.Param2, pitem.Param3, pitem.Param4,
                    pitem.Typepost, pitem.Makefuture, pitem.Useclass8, pitem.Datebeg, pitem.Dateend);
                item.Sortcode = pitem.Sortcode;
                tabVos.Add(pitem.Code, item);
            }
            catch
            {
            }

            return item;
        }

        /// <summary>
        /// Nullable columns are checked by name before the typed properties are read, because a
        /// typed DataSet getter throws on DBNull. A null DT_BEG gives DateTime.MinValue. A null
        /// DT_END, or one equal to MinValue, gives DateTime.MaxValue. A null SORTCODE gives 0.
        /// Other columns are read directly, and VO_TYPE is cast to the enum.
        /// </summary>
        public VoItem CreateItem(VOSRow row)
        {
            VOSDataTable dt = row.Table as VOSDataTable;
            return new VoItem(row.CODE, row.NUM, row.CHARCODE, row.NAME, row.METHOD, (VO_TYPE)row.VO_TYPE, row.CD_GROUP,
                                row.CM_SYS, row.PARAM1, row.PARAM2, row.PARAM3, row.PARAM4,
                                row.TYPEPOSTING, row.MAKEFUTURE, row.USECLASS8,
                                row[dt.DT_BEGColumn.ColumnName] == System.DBNull.Value ? DateTime.MinValue : row.DT_BEG,
                                row[dt.DT_ENDColumn.ColumnName] == System.DBNull.Value ? DateTime.MaxValue :
                                                                (row.DT_END == DateTime.MinValue ? DateTime.MaxValue : row.DT_END),
                                row.EXPLAIN) { Sortcode = row[dt.SORTCODEColumn.ColumnName] == System.DBNull.Value ? 0 : row.SORTCODE };
        }

        public VoItem CreateItem(int pcode, short pnum, string pcharcode, string pname, int pmethod, VO_TYPE pvo_type, int pcd_group,
                                        int pcmsys, short pparam1, short pparam2, short pparam3, short pparam4,
                                        short ptypepost, short pmakefuture, short puseclass8, DateTime pdtbeg, DateTime pdtend)
        {
            return new VoItem(pcode, pnum, pcharcode, pname, pmethod, pvo_type, pcd_group,
                                pcmsys, pparam1, pparam2, pparam3, pparam4,
                                ptypepost, pmakefuture, puseclass8, pdtbeg, pdtend);
        }

        /// <summary>
        /// The group is created before Add, so a duplicate pcode returns a group that was not
        /// stored. VoGroup takes its type as a short, not as VO_TYPE.
        /// </summary>
        public VoGroup AddGroup(int pcode, short pnum, string pname, short vo_type)
        {
            VoGroup item = null;

            try
            {
                item = new VoGroup(pnum, pname, vo_type);
                tabGroup.Add(pcode, item);
            }
            catch { }

            return item;
        }

        public VoGroup AddGroup(VOGROUPRow row)
        {
            VoGroup item = null;

            try
            {
                item = new VoGroup(row.NUM, row.NAME, row.VO_TYPE);
                tabGroup.Add(row.CODE, item);
            }
            catch
            {
            }

            return item;
        }

        /// <summary>
        /// Stores a new VoGroup built from pitem's values, not pitem itself, so later changes to
        /// pitem's Name do not reach the stored group.
        /// </summary>
        public VoGroup AddGroup(int pcode, VoGroup pitem)
        {
            VoGroup item = null;

            try
            {
                item = new VoGroup(pitem.Num, pitem.Name, pitem.Vo_type);
                tabGroup.Add(pcode, item);
            }
            catch { }

            return item;
        }

        /// <summary>
        /// Compares names case-insensitively by upper-casing both. Returns the key of the first
        /// match in enumeration order, or 0 when nothing matches. When any group exists, a null
        /// name throws.
        /// </summary>
        public int GetGroupByName(string name)
        {
            int code = 0;
            foreach (KeyValuePair<int, VoGroup> item in tabGroup)
            {
                if (item.Value.Name.ToUpper() == name.ToUpper())
                {
                    code = item.Key;
                    break;
                }
            }

            return code;
        }

        /// <summary>
        /// Null for an unknown code.
        /// </summary>
        public VoItem GetVo(int code)
        {
            VoItem item = null;
            if (tabVos.ContainsKey(code))
            {
                item = tabVos[code];
            }

            return item;
        }

        /// <summary>
        /// Scans the whole table. When several kinds share a Num, the first one met while
        /// enumerating tabVos wins. Returns null when none matches.
        /// </summary>
        public VoItem GetVoByNum(int num)
        {
            VoItem item = null;

            foreach (KeyValuePair<int, VoItem> vo in this.tabVos)
            {
                if (vo.Value.Num == num)
                {
                    item = vo.Value;
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// Exact, case-sensitive match on Charcode; null when none matches.
        /// </summary>
        public VoItem GetVo(string charcode)
        {
            VoItem item = null;

            foreach (KeyValuePair<int, VoItem> vo in this.tabVos)
            {
                if (vo.Value.Charcode == charcode)
                {
                    item = vo.Value;
                    break;
                }
            }

            return item;
        }

        /// <summary>
        /// An unknown code gives an empty string.
        /// </summary>
        public string GetNameByCode(int code)
        {
            string name = string.Empty;
            VoItem vo = this.GetVo(code);
            if (vo != null)
            {
                name = vo.Name;
            }

            return name;
        }

        /// <summary>
        /// An unknown code gives CHARGE, the same as a real charge kind, so this cannot distinguish
        /// the two. GetVo tells whether the code exists.
        /// </summary>
        public VO_TYPE GetTypeByCode(int code)
        {
            VO_TYPE type = VO_TYPE.CHARGE;
            VoItem vo = this.GetVo(code);
            if (vo != null)
            {
                type = vo.Vo_type;
            }

            return type;
        }

        /// <summary>
        /// Методика 1, 2: розрахунок перелік всіх видів виплат заданої групи
        /// </summary>
        /// <param name="cd_group"></param>
        /// <param name="periodical"></param>
        /// <returns></returns>
        public List<int> GetVoByGroup(int cd_group, bool periodical)
        {
            // With periodical false, every kind in the group is returned. With periodical true,
            // only kinds that IsVoPeriodical accepts are returned. The result follows tabVos
            // enumeration order.
            List<int> result = new List<int>();
            VoItem item;

            foreach (KeyValuePair<int, VoItem> item_dict in this.tabVos)
            {
                item = item_dict.Value as VoItem;
                if (item.Cd_group == cd_group)
                {
                    if (periodical)
                    {
                        if (this.IsVoPeriodical(item.Code))
                        {
                            result.Add(item.Code);
                        }
                    }
                    else
                    {
                        result.Add(item.Code);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 0 when the kind or the parameter is absent, which looks the same as a stored 0.
        /// ExistParam tells the two apart.
        /// </summary>
        public double GetParam(int code, short cd_param)
        {
            //Нечитабельна конструкція, але краща на швидкість виконання
            if (tabParam.ContainsKey(code))
            {
                Dictionary<short, double> vo_param = tabParam[code];
                if (vo_param.ContainsKey(cd_param))
                {
                    return vo_param[cd_param];
                }
            }

            return 0;
        }

        /// <summary>
        /// Converts the stored double according to the type registered for cd_param, using
        /// BOOL_PARAM when none is registered. Example: a stored 2.7 gives true as BOOL or
        /// MULTICHOICE, 2 as INT because the cast truncates, and 2.7 as DOUBLE or any other type.
        /// Returns null when the kind or the parameter is absent.
        /// </summary>
        public object GetParamAsObj(int code, short cd_param)
        {
            //Нечитабельна конструкція, але краща на швидкість виконання
            if (tabParam.ContainsKey(code))
            {
                Dictionary<short, double> vo_param = tabParam[code];
                if (vo_param.ContainsKey(cd_param))
                {
                    TYPE_PARAM type = TYPE_PARAM.BOOL_PARAM;
                    if (tabParamType.ContainsKey(cd_param))
                    {
                        type = (TYPE_PARAM)tabParamType[cd_param];
                    }

                    object val;
                    switch (type)
                    {
                        case TYPE_PARAM.BOOL_PARAM:
                            val = vo_param[cd_param] == 0 ? false : true;
                            break;
                        case TYPE_PARAM.INT_PARAM:
                            val = (int)vo_param[cd_param];
                            break;
                        case TYPE_PARAM.DOUBLE_PARAM:
                            val = vo_param[cd_param];
                            break;
                        case TYPE_PARAM.MULTICHOICE_PARAM:
                            val = vo_param[cd_param] == 0 ? false : true;
                            break;
                        default:
                            val = vo_param[cd_param];
                            break;
                    }

                    return val;
                }
            }

            return null;
        }

        /// <summary>
        /// Only a boxed bool can be unboxed here. For a parameter typed INT, DOUBLE or any other
        /// non-boolean type, the cast throws and is caught, and the result is false, as it is for
        /// an absent parameter.
        /// </summary>
        public bool GetParamAsBool(int code, short cd_param)
        {
            bool val = false;
            try
            {
                object value = this.GetParamAsObj(code, cd_param);
                val = value == null ? false : (bool)value;
            }
            catch { }

            return val;
        }

        /// <summary>
        /// Convert.ToInt32 turns a bool into 1 or 0 and rounds a double half to even, so a
        /// DOUBLE-typed 2.5 gives 2 and 3.5 gives 4. An INT-typed value has already been truncated.
        /// An absent parameter, or a double outside the int range, gives 0.
        /// </summary>
        public int GetParamAsInt(int code, short cd_param)
        {
            int val = 0;
            try
            {
                object value = this.GetParamAsObj(code, cd_param);
                if (value != null)
                {
                    val = Convert.ToInt32(value);
                }
            }
            catch { }

            return val;
        }

        /// <summary>
        /// A BOOL-typed parameter comes back as 1 or 0, so a stored 0.5 typed as BOOL reads as 1.0.
        /// An absent parameter gives 0.
        /// </summary>
        public double GetParamAsDbl(int code, short cd_param)
        {
            double val = 0;
            try
            {
                object value = this.GetParamAsObj(code, cd_param);
                if (value != null)
                {
                    val = Convert.ToDouble(value);
                }
            }
            catch { }

            return val;
        }

        /// <summary>
        /// Returns the stored inner dictionary itself, so changes made to it change the list.
        /// Returns null when the kind has no parameters, and DelParam keeps that true after the
        /// last parameter is removed.
        /// </summary>
        public Dictionary<short, double> GetParams(int code)
        {
            //Нечитабельна конструкція, але краща на швидкість виконання
            if (tabParam.ContainsKey(code))
            {
                return tabParam[code];
            }

            return null;
        }

        /// <summary>
        /// Returns kinds whose parameter num equals val exactly, using double ==. Kinds without
        /// that parameter are left out even when val is 0.
        /// </summary>
        public List<int> GetVoByParam(short num, double val)
        {
            List<int> result = new List<int>();
            foreach (KeyValuePair<int, Dictionary<short, double>> item1 in tabParam)
            {
                if (item1.Value.ContainsKey(num) && item1.Value[num] == val)
                {
                    result.Add(item1.Key);
                }
            }

            return result;
        }

        public bool ExistParam(int code, short cd_param)
        {
            if (tabParam.ContainsKey(code) && tabParam[code].ContainsKey(cd_param))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates the kind's parameter dictionary on first use and overwrites an existing value,
        /// so repeating a call never throws.
        /// </summary>
        public void SetParam(int code, short cd_param, double val)
        {
            if (tabParam.ContainsKey(code))
            {
                Dictionary<short, double> params_vo = tabParam[code];
                if (params_vo.ContainsKey(cd_param))
                {
                    params_vo[cd_param] = val;
                }
                else
                {
                    params_vo.Add(cd_param, val);
                }
            }
            else
            {
                Dictionary<short, double> params_vo = new Dictionary<short, double>();
                params_vo.Add(cd_param, val);
                tabParam.Add(code, params_vo);
            }
        }

        /// <summary>
        /// Merges prm into the kind's parameters, overwriting matching codes. For a new kind the
        /// values are copied into a fresh dictionary instead of storing prm. A null prm throws.
        /// </summary>
        public void SetParams(int code, Dictionary<short, double> prm)
        {
            if (tabParam.ContainsKey(code))
            {
                Dictionary<short, double> params_vo = tabParam[code];
                foreach(KeyValuePair<short, double> val in prm)
                {
                    if (params_vo.ContainsKey(val.Key))
                    {
                        params_vo[val.Key] = val.Value;
                    }
                    else
                    {
                        params_vo.Add(val.Key, val.Value);
                    }
                }
            }
            else
            {
                Dictionary<short, double> params_vo = new Dictionary<short, double>();
                foreach (KeyValuePair<short, double> val in prm)
                {
                    params_vo.Add(val.Key, val.Value);
                }
                tabParam.Add(code, params_vo);
            }
        }

        /// <summary>
        /// Drops the kind's entry once its last parameter is gone, so tabParam never keeps an empty
        /// dictionary and GetParams returns null.
        /// </summary>
        public void DelParam(int code, short cd_param)
        {
            if (tabParam.ContainsKey(code))
            {
                Dictionary<short, double> params_vo = tabParam[code];
                if (params_vo.ContainsKey(cd_param))
                {
                    params_vo.Remove(cd_param);
                }

                if (params_vo.Count == 0)
                {
                    tabParam.Remove(code);
                }
            }
        }

        /// <summary>
        /// Рекурсія, розрахунок визначає порядок виконанная розрахунку виплат
        /// Формує перелік кодів з виплатами в порядку, що показує порядок виконання розрахунку
        /// </summary>
        /// <param name="TabEnterVO"></param>
        /// <param name="isClearTabEnter"></param>
        public void FillSortCalcVo(TabEntrList TabEnterVO, bool isClearTabEnter)
        {
            // Each CHARGE or DEDUCATE kind outside groups 4 and 5 that is not yet placed starts a
            // depth-first walk, with a path holding only itself. isClearTabEnter is only passed on
            // to TabEntrList.SetDelVoInTE.
            this.lstSortCalcVo.Clear();

            foreach (KeyValuePair<int, VoItem> item_vo in this.tabVos)
            {
                if (item_vo.Value.Vo_type == VO_TYPE.CHARGE || item_vo.Value.Vo_type == VO_TYPE.DEDUCATE)
                {
                    if (item_vo.Value.Cd_group != 4 && item_vo.Value.Cd_group != 5) //без Гуманітарної допомоги та Матеріальної допомоги
                    {
                        int cdvo = item_vo.Value.Code;
                        if (!this.lstSortCalcVo.Contains(cdvo))
                        {
                            List<int> lstTreeVo = new List<int>();
                            lstTreeVo.Add(cdvo);
                            this.AddSortCalcVo(cdvo, TabEnterVO, lstTreeVo, isClearTabEnter);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One post-order step of the walk. lstTreeVo is the path from the root to cdvo, and each
        /// branch gets its own copy so sibling branches do not see each other's kinds. The method
        /// always returns true.
        /// </summary>
        private bool AddSortCalcVo(int cdvo, TabEntrList TabEnterVO, List<int> lstTreeVo, bool isClearTabEnter)
        {
            // Stops at once for a kind that is already placed, is of another type, or is in group
            // 4 or 5. Every code reaching this point must be in tabVos, because GetVo's result is
            // used directly.
            if (this.lstSortCalcVo.Contains(cdvo) ||
                (GetVo(cdvo).Vo_type != VO_TYPE.CHARGE && GetVo(cdvo).Vo_type != VO_TYPE.DEDUCATE) ||  //розрахунковою є тільки нарахування чи утримання
                GetVo(cdvo).Cd_group == 4 || GetVo(cdvo).Cd_group == 5)
            {
                return true;
            }

            int cd_arest = this.GetParamAsInt(cdvo, 221);
            int cd_phact = this.GetParamAsInt(cdvo, 222);
            // With parameters 221 and 222 both 0 the kind has no dependencies and is placed at
            // once.
            if (cd_arest == 0 && cd_phact == 0)
            {
                if (!this.lstSortCalcVo.Contains(cdvo))
                {
                    this.lstSortCalcVo.Add(cdvo);
                }
                return true;
            }

            foreach (int vofromte in TabEnterVO.GetVoFromTE(cd_arest, cd_phact))
            {
                List<int> lstNewTreeVo = new List<int>(lstTreeVo);
                // A kind already on the path closes a cycle. Instead of recursing, SetDelVoInTE is
                // told about that link, which keeps the walk finite. Example: A needs B and B
                // needs A. Walking from A reaches B, and B's list yields A, which is on the path
                // [A, B]. SetDelVoInTE is then called for A with B's 221 and 222 values, and the
                // order becomes [B, A].
                if (lstNewTreeVo.Contains(vofromte))
                {
                    TabEnterVO.SetDelVoInTE(cd_arest, cd_phact, vofromte, isClearTabEnter);
                }
                else
                {
                    lstNewTreeVo.Add(vofromte);
                    if (!this.lstSortCalcVo.Contains(vofromte))
                    {
                        this.AddSortCalcVo(vofromte, TabEnterVO, lstNewTreeVo, isClearTabEnter);
                    }
                }
            }

            // A kind is appended only after all its dependencies, so in LstSortCalcVo each kind
            // follows those it needs. Example: if A needs B and B needs nothing, B is placed
            // first, giving [B, A].
            if (!this.lstSortCalcVo.Contains(cdvo))
            {
                this.lstSortCalcVo.Add(cdvo);
            }
            return true;
        }

        /// <summary>
        /// True when parameter 5 or parameter 8 is above zero. A kind with no parameters is never
        /// periodical.
        /// </summary>
        public bool IsVoPeriodical(int cdvo)
        {
            //Нечитабельна конструкція, але краща на швидкість виконання
            if (tabParam.ContainsKey(cdvo))
            {
                Dictionary<short, double> prm_vo = tabParam[cdvo];
                if (prm_vo.ContainsKey(5) && prm_vo[5] > 0)
                {
                    return true;
                }

                if (prm_vo.ContainsKey(8) && prm_vo[8] > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Видачі-допомоги-віт.відшкодування-поверн. Відпов-ть за запозич-ня 
        /// обмежене керуючим параметром "Агрегований перелік-Перелік травм, хвороб".
        /// </summary>
        /// <param name="methods"></param>
        /// <returns></returns>
        public List<int> GetVoByMethod(VO_NUM num, List<int> methods)
        {
            // The first call for a num fixes the result. Later calls return the same cached list
            // object, ignore methods, and leave out kinds added since. MATHELP ignores methods and
            // takes kinds whose parameter 206 equals 1. Any other num takes kinds whose Method is
            // in methods, and the break adds each kind only once. A null methods throws for a num
            // other than MATHELP that is not yet cached.
            List<int> result;

            if (restvo.ContainsKey(num))
            {
                result = this.restvo[num];
            }
            else
            {
                result = new List<int>();
                if (num == VO_NUM.MATHELP)
                {
                    short key = 206;
                    foreach (KeyValuePair<int, Dictionary<short, double>> item1 in tabParam)
                    {
                        if (item1.Value.ContainsKey(key) && item1.Value[key] == 1)
                        {
                            result.Add(item1.Key);
                        }
                    }
                }
                else
                {
                    foreach (KeyValuePair<int, VoItem> item1 in this.tabVos)
                    {
                        foreach (int method in methods)
                        {
                            if (item1.Value.Method == method)
                            {
                                result.Add(item1.Value.Code);
                                break;
                            }
                        }
                    }
                }
                restvo.Add(num, result);
            }

            return result;
        }

        public Dictionary<int, List<int>> GetLicDivCD()
        {
            // Maps each kind whose parameter 307 equals 2 to the codes of the kinds with Num 8 and
            // Num 9, in that order. A missing one is given as 0, and each kind gets its own list.
            // Example: kinds 50 and 51 qualify, and Num 8 is code 20 with no Num 9, giving {50:
            // [20, 0], 51: [20, 0]}. The dictionary is empty when no kind qualifies.
            Dictionary<int, List<int>> result = new Dictionary<int, List<int>>();

            List<int> vo_lics = this.GetVoByParam(307, 2);
            if (vo_lics.Count > 0)
            {
                VoItem item;

                int cd_licclosed = 0;
                int cd_licclosedsick = 0;

                item = this.GetVoByNum(8);
                if (item != null) 
                { 
                    cd_licclosed = item.Code; 
                }

                item = this.GetVoByNum(9);
                if (item != null)
                {
                    cd_licclosedsick = item.Code;
                }

                foreach (int cd_vo in vo_lics)
                {
                    result.Add(cd_vo, new List<int>() { cd_licclosed, cd_licclosedsick });
                }
            }

            return result;
        }

        public int GetLicCD(bool cd_ss)
        {
            // True selects the kind with Num 9, false the one with Num 8. Returns 0 when no kind
            // has that number.
            int num = cd_ss == true ? 9 : 8;

            VoItem item = this.GetVoByNum(num);
            if (item != null)
            {
                return item.Code;
            }

            return 0;
        }
    }
}
