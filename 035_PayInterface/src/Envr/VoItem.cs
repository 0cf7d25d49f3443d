/*
 * Holds one kind of pay as a set of plain settable values, with no behaviour of its own. VoList
 * builds these items from VOS rows or from explicit arguments, stores them by Code, and finds them
 * by Code, Num, Charcode, Method or Cd_group. The full constructor fills every field except
 * Explain and Sortcode and sets Ischange to 0. A second constructor chains to it and then adds
 * Explain. The parameterless one gives zeros, empty strings, CHARGE and DateTime.MinValue for both
 * dates.
 */
using System;

namespace PayInterface.Envr
{
    /// <summary>
    /// Запис переліку видів виплат, який зчитується з файлу VOS
    /// </summary>
    [Serializable]
    public class VoItem
    {
        #region Variables (19)

        /// <summary>
        /// VoList.AddItem passes this value separately as the key in tabVos. Changing it later
        /// through the setter therefore does not move the stored entry.
        /// </summary>
        private int code;
        /// <summary>
        /// Can be set only through a constructor. VoList.GetVoByNum returns the first item with a
        /// given Num, and GetLicCD and GetLicDivCD use it to look up Num 8 and 9.
        /// </summary>
        private short num;
        /// <summary>
        /// Matched exactly and case-sensitively by VoList.GetVo(string).
        /// </summary>
        private string charcode;
        private string name;
        /// <summary>
        /// VoList.GetVoByMethod compares this value against the methods list it is given, except
        /// for VO_NUM.MATHELP.
        /// </summary>
        private int method;
        /// <summary>
        /// The constructors take this value as pcmsys, after pcd_group, which differs from the
        /// field order here.
        /// </summary>
        private int cm_sys;
        /// <summary>
        /// Тип виплати: НАРАХУВАННЯ = 1, УТРИМАННЯ = 2, ВИДАЧА = 3, НАРАХ/УТР = 4,
        /// ДОПОМОГА = 5, ЗАПОЗИЧЕННЯ = 6, ПОВЕРНЕННЯ ЗАПОЗИЧЕННЯ = 7,  
        /// ВІДШКОДУВАННЯ =8, ТИМЧАСОВА ДОПОМОГА (ЗАРПЛАТА) = 9, ТИМЧАСОВА 
        /// ДОПОМОГА (стипендія)=10,  АВАНС =11,  ЛІКАРНЯНІ ЛИСТИ =12, 
        /// ДОВІДКА ПРО ЛИСТИ =13, ДОПОМОГА= 14, ВІДШКОДУВАННЯ НЕЗ ТА ОПЛАТИ KYI= 15, НАРАХУВАННЯ НА Звіл. Мешканців =16, Утрим. індивід. передпл.=17
        /// </summary>
        private VO_TYPE vo_type;
        /// <summary>
        /// VoList.GetVoByGroup selects items by this value. The calculation order built in
        /// VoList.FillSortCalcVo leaves out groups 4 and 5.
        /// </summary>
        private int cd_group;
        private short param1;
        private short param2;
        private short param3;
        private short param4;
        private short typepost;
        private short makefuture;
        private short useclass8;
        /// <summary>
        /// When built from a VOS row, a missing begin date becomes DateTime.MinValue in
        /// VoList.CreateItem.
        /// </summary>
        private DateTime datebeg;
        /// <summary>
        /// When built from a VOS row, a missing end date, or one equal to DateTime.MinValue,
        /// becomes DateTime.MaxValue. The parameterless constructor leaves it at MinValue instead.
        /// </summary>
        private DateTime dateend;
        /// <summary>
        /// Every constructor sets this to 0, and only the setter changes it. VoList.AddItem(VoItem)
        /// does not copy it.
        /// </summary>
        private short ischange;
        /// <summary>
        /// Set only by the constructor that takes pexplain or by the setter, so it is null after
        /// the other two constructors. VoList.AddItem(VoItem) does not carry it over.
        /// </summary>
        private string explain;
        #endregion
        #region Properties (19)

        public int Code
        {
            get { return code; }
            set 
            {
                code = value;
            }
        }

        public short Num
        {
            get { return num; }
            private set 
            { 
                num = value;
            }
        }

        public string Charcode
        {
            get { return charcode; }
            set 
            { 
                charcode = value;
            }
        }

        public string Name
        {
            get { return name; }
            set 
            { 
                name = value;
            }
        }

        public int Method
        {
            get { return method; }
            set 
            { 
                method = value;
            }
        }

        public int Cm_sys
        {
            get { return cm_sys; }
            set 
            { 
                cm_sys = value;
            }
        }
        /// <summary>
        /// Тип виплати: 
        /// НАРАХУВАННЯ = 1, УТРИМАННЯ = 2, ВИДАЧА = 3, НАРАХ/УТР = 4, ДОПОМОГА = 5,
        /// ЗАПОЗИЧЕННЯ = 6, ПОВЕРНЕННЯ ЗАПОЗИЧЕННЯ = 7, ВІДШКОДУВАННЯ =8, ТИМЧАСОВА
        /// ДОПОМОГА (ЗАРПЛАТА) = 9, ТИМЧАСОВА ДОПОМОГА (стипендія)=10, АВАНС =11, 
        /// ЛІКАРНЯНІ ЛИСТИ =12, ДОВІДКА ПРО ЛИСТИ =13, ДОПОМОГА= 14, ВІДШКОДУВАННЯ НЕЗ ТА ОПЛАТИ KYI= 15,
        /// НАРАХУВАННЯ НА Звіл. Мешканців =16, Утрим. індивід. передпл.=17
        /// </summary>
        public VO_TYPE Vo_type
        {
            get { return vo_type; }
            set 
            { 
                vo_type = value;
            }
        }

        public int Cd_group
        {
            get { return cd_group; }
            set 
            { 
                cd_group = value;
            }
        }

        public short Param1
        {
            get { return param1; }
            set 
            { 
                param1 = value;
            }
        }

        public short Param2
        {
            get { return param2; }
            set 
            { 
                param2 = value;
            }
        }

        public short Param3
        {
            get { return param3; }
            set 
            { 
                param3 = value;
            }
        }

        public short Param4
        {
            get { return param4; }
            set 
            { 
                param4 = value;
            }
        }

        public short Typepost
        {
            get { return typepost; }
            set 
            { 
                typepost = value;
            }
        }

        public short Makefuture
        {
            get { return makefuture; }
            set 
            { 
                makefuture = value;
            }
        }

        public short Useclass8
        {
            get { return useclass8; }
            set 
            { 
                useclass8 = value;
            }
        }

        public DateTime Datebeg
        {
            get { return datebeg; }
            set 
            { 
                datebeg = value;
            }
        }

        public DateTime Dateend
        {
            get { return dateend; }
            set 
            { 
                dateend = value;
            }
        }

        public short Ischange
        {
            get { return ischange; }
            set 
            { 
                ischange = value;
            }
        }

        public string Explain
        {
            get { return explain; }
            set 
            { 
                explain = value;
            }
        }

        /// <summary>The kind's place in its group's list (ZRPVO.SORTCODE), which the kinds of pay's tab numbers and saves.</summary>
        public int Sortcode { get; set; }
        #endregion

        #region Constructors (3)
        /// <summary>
        /// Leaves explain null and Sortcode at 0. VoList.CreateItem(VOSRow) sets Sortcode
        /// afterwards through an object initializer.
        /// </summary>
        public VoItem(int pcode, short pnum, string pcharcode, string pname, int pmethod, VO_TYPE        pvo_type, int pcd_group, 
                                int pcmsys, short pparam1, short pparam2, short pparam3, short pparam4,
                                short ptypepost, short pmakefuture, short puseclass8, DateTime pdtbeg, DateTime pdtend)
        {
            this.code = pcode;
            this.num = pnum;
            this.charcode = pcharcode;
            this.name = pname;
            this.method = pmethod;
            this.vo_type = pvo_type;
            this.cd_group = pcd_group;
            this.cm_sys = pcmsys;
            this.param1 = pparam1;
            this.param2 = pparam2;
            this.param3 = pparam3;
            this.param4 = pparam4;
            this.typepost = ptypepost;
            this.makefuture = pmakefuture;
            this.useclass8 = puseclass8;
            this.datebeg = pdtbeg;
            this.dateend = pdtend;
            this.ischange = 0;
        }

        /// <summary>
        /// The 17-argument constructor runs first, so Ischange is already 0 when Explain is set.
        /// </summary>
        public VoItem(int pcode, short pnum, string pcharcode, string pname, int pmethod, VO_TYPE        pvo_type, int pcd_group, 
                                int pcmsys, short pparam1, short pparam2, short pparam3, short pparam4,
                                short ptypepost, short pmakefuture, short puseclass8, DateTime pdtbeg, DateTime pdtend, string pexplain):this(pcode, pnum, pcharcode, pname, pmethod, pvo_type, pcd_group, 
                                pcmsys, pparam1, pparam2, pparam3, pparam4, ptypepost, pmakefuture, puseclass8, pdtbeg, pdtend)
        {
            explain = pexplain;
        }

        /// <summary>
        /// Explain stays null and Sortcode stays 0. The CHARGE default is also what
        /// VoList.GetTypeByCode returns for an unknown code.
        /// </summary>
        public VoItem()
        {
            this.code = 0;
            this.num = 0;
            this.charcode = string.Empty;
            this.name = string.Empty;
            this.method = 0;
            this.vo_type = VO_TYPE.CHARGE;
            this.cd_group = 0;
            this.cm_sys = 0;
            this.param1 = 0;
            this.param2 = 0;
            this.param3 = 0;
            this.param4 = 0;
            this.typepost = 0;
            this.makefuture = 0;
            this.useclass8 = 0;
            this.datebeg = DateTime.MinValue;
            this.dateend = DateTime.MinValue;
            this.ischange = 0;
        }
        #endregion
    
        /// <summary>
        /// The parameters of a kind of pay the calculation asks by name (GetVoByParam): the income that the single
        /// contribution and the income tax take; the next free numbers, none stored.
        /// </summary>
        public enum VO_PARAMS
        {
            /// <summary>
            /// With no explicit values, ESV is 0 and NDFL is 1.
            /// </summary>
            ESV,
            NDFL
        }
    }
}
