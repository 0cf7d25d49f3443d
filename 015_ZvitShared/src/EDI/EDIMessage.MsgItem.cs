using System.Collections.Generic;

namespace ZvitShared.EDI
{
    public partial class EDIMessage
    {
        /// <summary>One item of the container: its header fields, body and nested items.</summary>
        public class MsgItem
        {
            public MsgItem(MsgItemType type)
            {
                Type = type;
                HeaderItems = new Dictionary<string, string>();
                NestedItems = new List<MsgItem>();
            }

            public MsgItemType Type { get; set; }

            public int ID { get; set; }

            public int ParentID { get; set; }

            public Dictionary<string, string> HeaderItems { get; set; }

            public byte[] Body { get; set; }

            /// <summary>The file the item carries; written as its FILENAME header field when the header has none.</summary>
            public string FileName { get; set; }

            public List<MsgItem> NestedItems { get; private set; }

            public void AddNested(MsgItem item)
            {
                item.ParentID = ID;
                NestedItems.Add(item);
            }
        }
    }
}
