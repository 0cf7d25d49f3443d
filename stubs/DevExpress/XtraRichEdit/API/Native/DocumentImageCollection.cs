// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The pictures of a document, in their order.</summary>
    public class DocumentImageCollection : ReadOnlyCollection<DocumentImage>
    {
        internal DocumentImageCollection()
            : base(new System.Collections.Generic.List<DocumentImage>())
        {
        }

        public DocumentImage Append(DocumentImageSource source)
        {
            DocumentImage image = new DocumentImage(source.Data);
            Items.Add(image);
            return image;
        }
    }
}
