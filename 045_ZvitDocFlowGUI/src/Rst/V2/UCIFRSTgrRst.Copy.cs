using System.Collections.Generic;
using ZvitInterface;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCIFRSTgrRst
    {
        /// <summary>
        /// The register's copy: each selected card copied in its period for the current firm (IReps.CopyDocument, as the
        /// other registers copy); the copy of the last, for the caller to check, save and open; null where none was made.
        /// </summary>
        private ZDocumentImplData CopySelectedDocuments(List<long> cardCodes)
        {
            ZDocumentImplData copy = null;
            foreach (long cardCode in cardCodes)
            {
                if (copy != null)
                {
                    ObjHelper.GetReps.CloseDocument(copy.FCardCode);
                    copy.Dispose();
                }
                copy = ObjHelper.GetReps.CopyDocument(cardCode, Client.Globals.CurrentFirm);
            }
            return copy;
        }
    }
}
