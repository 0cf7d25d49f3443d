/*
 * Serializable period key whose equality and hash both depend only on PerType and PerDate.
 */
using System;
using ZvitInterface;

namespace ZvitDocFlowInterface.Rst.V2
{
    [Serializable]
    public class PerInfo
    {
        public EPeriodType PerType;
        public DateTime PerDate;
        public override int GetHashCode()
        {
            return (int)PerType ^ PerDate.GetHashCode();
        }

        /// <summary>
        /// Returns false for null or for an object of any other type, instead of throwing.
        /// </summary>
        public override bool Equals(object obj)
        {
            var temp = obj as PerInfo;
            return temp != null && PerType == temp.PerType && PerDate == temp.PerDate;
        }
    }
}
