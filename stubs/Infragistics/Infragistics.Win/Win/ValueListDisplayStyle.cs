// Stand-in for the Infragistics control suite (Infragistics.Win.ValueListDisplayStyle): only the members the project calls.
namespace Infragistics.Win
{
    public enum ValueListDisplayStyle
    {
        DisplayTextAndPicture,
        Picture,
    }
}
