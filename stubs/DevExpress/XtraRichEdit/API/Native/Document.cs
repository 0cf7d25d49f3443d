// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The content of a rich-edit document: its text, its pictures and its one section.</summary>
    public class Document
    {
        internal Document()
        {
            Sections = new List<Section> { new Section() }.AsReadOnly();
        }

        public IList<Section> Sections { get; }

        public DocumentImageCollection Images { get; } = new DocumentImageCollection();

        internal string Text { get; set; } = string.Empty;
    }
}
