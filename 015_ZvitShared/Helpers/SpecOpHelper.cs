namespace ZvitShared.Helpers
{
    /// <summary>
    /// A stand-in for the special operator's platform (the document-flow service outside this
    /// system): no such service is reached here, so the check always answers that it is closed.
    /// </summary>
    public static class SpecOpHelper
    {
        public static SpecOpUse CanUseSpecOp(Ctx ctx, out SDOConnectErrKind errKind, out string errMsg)
        {
            errKind = SDOConnectErrKind.ServerIsClosed;
            errMsg = "The special operator's platform is not reachable from this system.";
            return SpecOpUse.NoUseMail;
        }
    }
}
