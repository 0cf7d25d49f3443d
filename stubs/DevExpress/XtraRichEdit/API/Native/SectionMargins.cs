// A stand-in for the DevExpress library (DevExpress.XtraRichEdit.API.Native): only what the suite calls.
namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The margins of a section, in document units (1/300 inch).</summary>
    public class SectionMargins
    {
        public float Top { get; set; } = 300;

        public float Bottom { get; set; } = 300;

        public float Left { get; set; } = 375;

        public float Right { get; set; } = 375;
    }
}
