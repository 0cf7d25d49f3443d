using ZvitInterface;

namespace ZvitDocFlowGUI
{
    /// <summary>The IFRS register's signing's file operations.</summary>
    public static class DocFormHelper
    {
        /// <summary>The card's iXBRL (made with its card code's key) stored as the document's file of the kind given.</summary>
        public static void UploadZvitDocXBRL(long documentId, long cardCode, int kind)
        {
            ObjHelper.GetReps.GetRowBytes(documentId, kind, ObjHelper.GetReps.LoadXBRL(cardCode, out _, out _));
        }
    }
}
