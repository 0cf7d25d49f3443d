/*
 * A plain data holder for an order date, a number, Ipn, WmdType_Str and RstType, with no logic.
 */
using System;
using System.Data.Common;
using ZvitInterface;

namespace ZvitServerData
{
    public class NaklInfo
    {
        public DateTime OrderDate { get; set; }
        public string Num { get; set; }
        public string Ipn { get; set; }
        public string WmdType_Str { get; set; }
        public int RstType { get; set; }
    }
}
