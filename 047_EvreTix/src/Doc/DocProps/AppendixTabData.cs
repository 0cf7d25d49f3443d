using System.Collections.Generic;

using ZvitInterface;
using ZvitInterface.Doc;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// The tag of the properties' appendix tab: its kind, by which the tab is found again, and the document's
    /// appendixes that the tab lists.
    /// </summary>
    public class AppendixTabData
    {
        public ProtoTabKind Kind;
        public List<RtfAppendixe> ItemData;
    }
}
