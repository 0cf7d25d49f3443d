/*
 * Holds one check rule, made of an expression, a message, a short type code and an on/off flag,
 * and writes those four values to and from a SerializationInfo under fixed keys.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Text;

namespace MELVILIA.Report.Info
{
    [Serializable]
    public class CheckScriptItem: ISerializable
    {
        public string Expr { set; get; }
        public string Msg { set; get; }
        public short ChkType { set; get; }
        public Boolean Active { set; get; }

        public CheckScriptItem()
        {
            this.Active = true;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so Active keeps its default of
        /// false here.
        /// </summary>
        public CheckScriptItem(string expr, string msg, short type)
        {
            this.Expr = expr;
            this.Msg = msg;
            this.ChkType = type;
        }

        public CheckScriptItem(SerializationInfo info, StreamingContext context)
        {
            this.Expr = info.GetString("expr");
            this.Msg = info.GetString("msg");
            this.ChkType = info.GetInt16("type");
            this.Active = info.GetBoolean("active");
        }
        /// <summary>
        /// The keys here must match the ones the deserialization constructor above reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("expr", this.Expr);
            info.AddValue("msg", this.Msg);
            info.AddValue("type", this.ChkType);
            info.AddValue("active", this.Active);
        }
    }
}
