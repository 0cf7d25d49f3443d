// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
namespace DevExpress.XtraEditors
{
    public enum SvgImageSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        Squeeze
    }
}
