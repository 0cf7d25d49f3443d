// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
namespace DevExpress.XtraBars.Navigation
{
    public enum AccordionControlViewType
    {
        Standard,
        HamburgerMenu
    }
}
