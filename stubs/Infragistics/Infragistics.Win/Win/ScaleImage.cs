// Stand-in for the Infragistics control suite (Infragistics.Win.ScaleImage): only the members the project calls.
namespace Infragistics.Win
{
    public enum ScaleImage
    {
        Never,
    }
}
