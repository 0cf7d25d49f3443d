/*
 * Holds one rate entry: an integer code, a start period, a number, a name, two double coefficients
 * and an Int16 flag, all readable and writable through properties. HBGlobalList and HandBookList
 * keep these in dictionaries keyed by code, and HBGlobalList rewrites an existing entry's fields
 * in place instead of replacing the object.
 */
using System;

namespace PayInterface.Envr
{
    [Serializable]
    public class ChevItem
    {
        private DateTime period;
        private int code;
        private int num;
        private string name;
        private double koef_nar;
        private double koef_utr;
        private Int16 iscancel;

        public int Code { get { return code; } set { code = value; } }
        public DateTime Period { get { return period; } set { period = value; } }
        public int Num { get { return num; } set { num = value; } }
        public string Name { get { return name; } set { name = value; } }
        public double KoefNar { get { return koef_nar; } set { koef_nar = value; } }
        public double KoefUtr { get { return koef_utr; } set { koef_utr = value; } }
        public Int16 IsCancel { get { return iscancel; } set { iscancel = value; } }

        /// <summary>
        /// Six-argument form, used by HandBookList.AddChev; the flag always starts at 0.
        /// </summary>
        public ChevItem(int pcode, DateTime pperiod, int pnum, string pname, double pkoef_nar, double pkoef_utr)
        {
            code = pcode;
            period = pperiod;
            num = pnum;
            name = pname;
            koef_nar = pkoef_nar;
            koef_utr = pkoef_utr;
            iscancel = 0;
        }
        /// <summary>
        /// Seven-argument form, used by HBGlobalList for new entries; the caller supplies the flag.
        /// </summary>
        public ChevItem(int pcode, DateTime pperiod, int pnum, string pname, double pkoef_nar, double pkoef_utr, Int16 piscancel)
        {
            code = pcode;
            period = pperiod;
            num = pnum;
            name = pname;
            koef_nar = pkoef_nar;
            koef_utr = pkoef_utr;
            iscancel = piscancel;
        }
    }
}
