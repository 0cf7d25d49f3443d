using System.Collections.Generic;

namespace ZvitShared.AutomaticProcessing
{
    /// <summary>
    /// The lists the automatic processing keeps of the organisations a processing item is made for. The first commit
    /// names no organisation for the processing of the incoming documents of the QUAVOTRA chain, so its list is empty
    /// (sorted, as its readers search it by halves).
    /// </summary>
    public static class AutoProcItemListFactory
    {
        public static readonly List<string> AutoIncomingQUAVOTRAFirms = new List<string>();
    }
}
