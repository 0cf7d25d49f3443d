// Stand-in for the Infragistics control suite (Infragistics.Win.TextRenderingMode): only the members the project calls.
namespace Infragistics.Win
{
    public enum TextRenderingMode
    {
        GDI,
        GDIPlus,
    }
}
