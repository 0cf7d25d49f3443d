// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
namespace DevExpress.XtraTreeList
{
    public enum DefaultNodeCheckBoxStyle
    {
        Default,
        Check,
        Radio
    }
}
