using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.NetClient.ThreadWorker
{
    /// <summary>
    /// The primary documents' jobs of the network realization (ResourceLifeTimeManager.IsNetRealization, the service
    /// programs): they ask the same published primary documents' service the desktop client asks.
    /// </summary>
    public static class RTFDocsAndOtherDocsManager
    {
        public static long CreateMergedNaklnetclient(List<PrimaryDocInfo> docs, RTFDocLinks linkManager, string userLogin, long firm, FormInfo naklForm,
            bool isJur, string firmEdrpou, out List<string> blockedDocs)
        {
            return ObjHelper.GetRTFs.CreateMergedNaklocal(docs, linkManager, userLogin, firm, naklForm, isJur, firmEdrpou, out blockedDocs);
        }

        public static long CreateProcuratoryNetClient(List<PrimaryDocInfo> docs, string userLogin, long firm, out List<string> blockedDocs)
        {
            return ObjHelper.GetRTFs.CreateProcuratory(docs, userLogin, firm, out blockedDocs);
        }
    }
}
