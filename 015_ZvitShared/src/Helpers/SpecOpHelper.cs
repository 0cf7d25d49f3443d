// A stand-in for the special operator's platform (the document-flow service outside this system), which cannot be
// reached here: its check always answers that the platform is closed.
namespace ZvitShared.Helpers
{
    /// <summary>
    /// Whether the special operator's platform may be used for sending, and why not.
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
