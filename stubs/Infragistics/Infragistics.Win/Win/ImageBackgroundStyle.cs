// Stand-in for the Infragistics control suite (Infragistics.Win.ImageBackgroundStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum ImageBackgroundStyle
    {
        Centered,
        Stretched,
    }
}
