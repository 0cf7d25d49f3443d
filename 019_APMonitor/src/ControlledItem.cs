/*
 * Groups one organization id with its journal control, detached context, processing state and a
 * flag for skipping start.
 */
namespace APMonitor
{
    class ControlledItem
    {
        public long IdOrg;
        public EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal UserControl;
        public ZvitShared.Helpers.CtxDetached Ctx;
        public ZvitInterface.AutoProcState itemState;
        public bool skipStart;
    }
}
