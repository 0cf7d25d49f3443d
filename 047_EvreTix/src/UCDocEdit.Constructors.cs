using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix
{
    // What the first commit lacks in this editor: the editor of a document shown apart from any register (the
    // request's document that FormShowGovQry shows), in the documents' subsystem.
    public partial class UCDocEdit
    {
        public UCDocEdit(ZDocumentImplData doc_data, int width, bool focus) : this(doc_data, width, focus, SubSystems.DOC)
        {
        }
    }
}
