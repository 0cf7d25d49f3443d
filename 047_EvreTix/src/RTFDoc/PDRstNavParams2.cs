using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The navigation items of the second register (UCPDRst2): the same items, states and parts as the
    /// first register's.
    /// </summary>
    public class PDRstNavParams2 : PDRstNavParams
    {
        public PDRstNavParams2(RTFDocRoute route, RTFDocPart rtfPartMode) : base(route, rtfPartMode)
        {
        }
    }
}
