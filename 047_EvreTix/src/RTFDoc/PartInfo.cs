/*
 * Plain record for one document part, holding its part, type code, name and unread flag, plus a
 * list type for such records.
 */
using System;
using System.Collections.Generic;

using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    public class PartInfo
    {
        public RTFDocPart Part;
        public Int16 DocTypeCode;
        public String Name;
        public bool HasUnread;

        public PartInfo()
        { }
    }

    public class PartList : List<PartInfo>
    { }
}
