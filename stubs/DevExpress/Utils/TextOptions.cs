// A stand-in for the DevExpress library (DevExpress.Utils): only what the suite calls.
namespace DevExpress.Utils
{
    /// <summary>How text is laid out in an appearance.</summary>
    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }

        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }
    }
}
