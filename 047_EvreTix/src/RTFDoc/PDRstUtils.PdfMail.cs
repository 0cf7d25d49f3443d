using EvreTix.Doc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The e-mail of the chosen documents' PDF copies from the RTF view's menu (UCDoc.8's sendpdfmail): the same job
    /// as DocManager.SendPdfMail, which the registers call, so it is handed on there.
    /// </summary>
    public static partial class PDRstUtils
    {
        public static void SendPdfMail(DocInfoList docs)
        {
            DocManager.SendPdfMail(docs);
        }
    }
}
