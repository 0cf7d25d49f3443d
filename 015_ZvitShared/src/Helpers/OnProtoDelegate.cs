using ZvitInterface;
using ZvitInterface.Doc;

namespace ZvitShared.Helpers
{
	/// <summary>A link of a document's operation protocol followed (DocEditParams.OnProto's form), as the
	/// properties' operation text hands it on.</summary>
	public delegate void OnProtoDelegate(ZDocumentImplData doc, ProtoEventArgs e);
}
