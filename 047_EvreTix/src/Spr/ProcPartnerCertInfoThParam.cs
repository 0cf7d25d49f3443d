using System.Collections.Generic;
using ZvitInterface;

namespace EvreTix.Spr
{
    /// <summary>The portion of partners one thread of the update from their certificates works through.</summary>
    internal class ProcPartnerCertInfoThParam
    {
        public List<PartnerInfo> PInfoList;
    }
}
