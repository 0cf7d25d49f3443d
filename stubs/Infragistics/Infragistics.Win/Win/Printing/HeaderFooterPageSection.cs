// Stand-in for the Infragistics control suite (Infragistics.Win.Printing.HeaderFooterPageSection): only the members the project calls.
namespace Infragistics.Win.Printing
{
    /// <summary>A page's header or footer: its height in pixels and its middle text.</summary>
    public class HeaderFooterPageSection
    {
        public int Height { get; set; }
        public string TextCenter { get; set; }
    }
}
