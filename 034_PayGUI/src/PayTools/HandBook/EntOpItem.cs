/*
 * Plain data record pairing a code with a parent code and a group flag, all assigned by the
 * constructor and left publicly writable.
 */
using System;

namespace PayGUI.PayTools.HandBook
{
    public class EntOpItem
    {
        public bool IsGroup;
        public Int64 Code;
        public Int64 Parent;
        public EntOpItem(Int64 code, Int64 parent, bool isgroup)
        {
            Code = code;
            Parent = parent;
            IsGroup = isgroup;
        }
    }
}
