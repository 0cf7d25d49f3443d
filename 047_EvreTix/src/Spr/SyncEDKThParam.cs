using System;
using System.Collections.Generic;
using ZvitInterface;

namespace EvreTix.Spr
{
    /// <summary>What the synchronisation with the central reference book (EDK) takes to its thread and brings back: the
    /// partners, the progress, whether a partner that exists already stops it, and the result, message and exception.</summary>
    internal class SyncEDKThParam
    {
        public List<PartnerInfo> Partners;
        public IProgressParam ProgressParam;
        public bool ThrowExceptionIfExists;
        public PartnerSyncResult Result;
        public string Message;
        public Exception Ex;
    }
}
