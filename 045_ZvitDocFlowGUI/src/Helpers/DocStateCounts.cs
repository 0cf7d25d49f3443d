/*
 * Holds per-document-type counts of documents by workflow state, filled and read only by
 * ReportHelper when it builds report tables.
 */
namespace ZvitDocFlowGUI.Helpers
{
    class DocStateCounts
    {
        public int InProc;
        public int ProcCompleted;
        public int PartnAcc;
        public int PartnRet;
        public int DpaRet;
        public int PartnNotSent;
        public int DpaNotSent;
        public int Err;
        public int PartnSent;
        public int DpaSent;
        public int InProcGen;
        public int NotInProcGen;
    }
}
