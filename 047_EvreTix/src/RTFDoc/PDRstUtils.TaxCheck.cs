using ZvitInterface;

namespace EvreTix.RTFDoc
{
    public static partial class PDRstUtils
    {
        /// <summary>
        /// Whether the current firm's processed documents go to the archive by themselves (the server's
        /// GetAutoExportPdfValue set): the registers count such a document, not yet archived, as processed.
        /// Asked once, as CanShowAutoExportItem, and kept until ResetCanAutoSendArchive.
        /// </summary>
        public static bool CanAutoSendToArchive()
        {
            if (_CanAutoSendArchive == null)
                _CanAutoSendArchive = ObjHelper.GetReps.GetAutoExportPdfValue(Client.Globals.CurrentFirm) != 0;
            return _CanAutoSendArchive.Value;
        }
    }
}
