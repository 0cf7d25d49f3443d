using MELVILIA.DocEngine.OnScreen;
using ZvitInterface;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The view of any document kept as its appendices: its fields and its appendices (PDF, spreadsheets, text, other files) with the
    /// signers' stamp, zoom, adding, deleting, saving and printing of appendices. Written from its one caller, its
    /// adapter in ControlAdapter, whose text is the two-sided document's adapter's (the same members called:
    /// UpdateZoom, EndEdit, SetReadonly, ActiveAppendixies, SetAppendixItems, DocView_DeleteAttachment,
    /// SetRefreshDelegate, SetContextMenuDelegate); the two-sided document's view is taken under this name.
    /// </summary>
    public class UCEveryDoc : UC2SIDEDoc
    {
        public UCEveryDoc(ZDocumentImplData doc, IZoom zoom)
            : base(doc, zoom)
        {
        }
    }
}
