// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
using DevExpress.Drawing.Printing;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The paper of a section, in document units (1/300 inch); choosing a paper kind sets the size.</summary>
    public class SectionPage
    {
        private DXPaperKind paperKind = DXPaperKind.Letter;

        public SectionPage()
        {
            PaperKind = DXPaperKind.Letter;
        }

        public DXPaperKind PaperKind
        {
            get { return paperKind; }
            set
            {
                paperKind = value;
                if (value == DXPaperKind.A4)
                {
                    Width = 2480.3f;
                    Height = 3507.9f;
                }
                else if (value == DXPaperKind.Letter)
                {
                    Width = 2550;
                    Height = 3300;
                }
            }
        }

        public float Width { get; set; }

        public float Height { get; set; }
    }
}
