/*
 * Holds the attributes of one fund: numeric, short and character codes, a name, two method codes,
 * two parameters, a posting type, a Useclass8 value, a date range and a change flag. The single
 * constructor sets everything except the change flag, which starts at 0. FundList keeps these
 * items keyed by Code and also searches them by Num, Charcode or Method.
 */
using System;

namespace PayInterface.Envr
{
    /// <summary>
    /// Элемент "Список фондов"
    /// </summary>
    [Serializable]
    public class FundItem
    {
        #region Fields
        /// <summary>
        /// Used as the key in FundList.TabFunds; changing it afterwards leaves the dictionary key
        /// unchanged.
        /// </summary>
        private int code;
        /// <summary>
        /// Only the constructor writes this value, because the Num property has a private setter.
        /// </summary>
        private short num;
        private string charcode;
        private string name;
        /// <summary>
        /// FundList.GetFundByMethod collects the codes of funds whose Method is in a given list,
        /// and caches the result per VO_NUM.
        /// </summary>
        private int method;
        private int cm_sys;
        private short param1;
        private short param2;
        private short typepost;
        private short useclass8;
        /// <summary>
        /// FundList.CreateItem puts DateTime.MinValue here when the row's DT_BEG is DBNull.
        /// </summary>
        private DateTime datebeg;
        /// <summary>
        /// FundList.CreateItem puts DateTime.MaxValue here when the row's DT_END is DBNull.
        /// </summary>
        private DateTime dateend;
        /// <summary>
        /// Not a constructor parameter; it changes only through the Ischange property.
        /// </summary>
        private short ischange;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Код фонда
        /// </summary>
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Номер фонда
        /// </summary>
        public short Num
        {
            // Because the setter is private, FundList copies Num by passing it to the constructor.
            get { return num; }
            private set { num = value; }
        }

        /// <summary>
        /// Буквенный код фонда
        /// </summary>
        public string Charcode
        {
            get { return charcode; }
            set { charcode = value; }
        }

        /// <summary>
        /// Наименование фонда
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Код метода расчета
        /// </summary>
        public int Method
        {
            get { return method; }
            set { method = value; }
        }

        /// <summary>
        /// Код метода расчета системной pастaики
        /// </summary>
        public int Cm_sys
        {
            get { return cm_sys; }
            set { cm_sys = value; }
        }

        public short Param1
        {
            get { return param1; }
            set { param1 = value; }
        }

        public short Param2
        {
            get { return param2; }
            set { param2 = value; }
        }

        public short Typepost
        {
            get { return typepost; }
            set { typepost = value; }
        }

        public short Useclass8
        {
            get { return useclass8; }
            set { useclass8 = value; }
        }

        public DateTime Datebeg
        {
            get { return datebeg; }
            set { datebeg = value; }
        }

        public DateTime Dateend
        {
            get { return dateend; }
            set { dateend = value; }
        }

        public short Ischange
        {
            get { return ischange; }
            set { ischange = value; }
        }
        #endregion Properties
        /// <summary>
        /// The argument order must match FundList's calls: method before pcmsys, and ptypepost
        /// before puseclass8.
        /// </summary>
        public FundItem(int pcode, short pnum, string pcharcode, string pname, int pmethod,
            int pcmsys, short pparam1, short pparam2, short ptypepost, short puseclass8, DateTime pdtbeg, DateTime pdtend)
        {
            code = pcode;
            num = pnum;
            charcode = pcharcode;
            name = pname;
            method = pmethod;
            cm_sys = pcmsys;
            param1 = pparam1;
            param2 = pparam2;
            typepost = ptypepost;
            useclass8 = puseclass8;
            datebeg = pdtbeg;
            dateend = pdtend;
            // Each new fund starts with Ischange at 0, including copies made by
            // FundList.AddItem(FundItem).
            ischange = 0;
        }
    }
}
