// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>The look of an accordion, of its groups and of its items.</summary>
    public class AccordionControlAppearances
    {
        public AppearanceObject AccordionControl { get; } = new AppearanceObject();

        public StateAppearances Group { get; } = new StateAppearances();

        public StateAppearances Item { get; } = new StateAppearances();
    }
}
