// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A gap between the elements of an accordion.</summary>
    public class AccordionControlSeparator : AccordionControlElement
    {
    }
}
