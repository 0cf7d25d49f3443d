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

        /// <summary>
        /// The first register's items, and the state UCPDRst2.CurStateFilter takes when no state is active (a month
        /// with no documents shows none): prfInWork, the route's documents in work, its All item.
        /// </summary>
        protected override void InitFilterItemsList()
        {
            base.InitFilterItemsList();
            Add(PDRstFilter.prfInWork, this[PDRstFilter.All]);
        }
    }
}
