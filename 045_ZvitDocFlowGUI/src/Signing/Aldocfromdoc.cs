using System.Collections.Generic;
using ZvitInterface;

namespace ZvitDocFlowGUI
{
    /// <summary>The documents linked to a document (the IFRS register's signing skips a document that corrects others).</summary>
    public class Aldocfromdoc
    {
        /// <summary>The cards linked to the card (IRTFs.GetAllDocsLinkedTo).</summary>
        public List<long> GetAldocs(long cardCode)
        {
            return ObjHelper.GetRTFs.GetAllDocsLinkedTo(cardCode);
        }
    }
}
