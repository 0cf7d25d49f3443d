/*
 * Holds one report's fields as settable properties, with its flags kept as short values and its
 * type as REPEXEC; it has no behaviour of its own.
 */
using PayData;
using PayInterface;

namespace PayGUI.PayTools.ReportSet
{
    #region ReportItem

    public class ReportItem
    {
        #region Properties

        public int Code { get; set; }
        public string Charcode { get; set; }
        public string Name { get; set; }
        public short Param1 { get; set; }
        public short Param2 { get; set; }
        public REPEXEC Reptype { get; set; }
        public short ZvitZrp { get; set; }
        public short ZrpNotDel { get; set; }
        public short Needcalc { get; set; }
        public short Needfund { get; set; }
        public short Needpost { get; set; }
        public string Part { get; set; }
        public short Expanded { get; set; }
        public short Ischange { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Copies each argument to the matching property and starts Ischange at 0, which is not one
        /// of the arguments.
        /// </summary>
        public ReportItem(int pcode, string pcharcode, string pname, short pparam1, short pparam2,
            REPEXEC preptype, short pzvitzrp, short pzrpnotdel, short pneedcalc, short pneedfund, short pneedpost,
            string ppart, short pexpanded)
        {
            Code = pcode;
            Charcode = pcharcode;
            Name = pname;
            Param1 = pparam1;
            Param2 = pparam2;
            Reptype = preptype;
            ZvitZrp = pzvitzrp;
            ZrpNotDel = pzrpnotdel;
            Needcalc = pneedcalc;
            Needfund = pneedfund;
            Needpost = pneedpost;
            Part = ppart;
            Expanded = pexpanded;
            Ischange = 0;
        }

        #endregion
    };

    #endregion
}
