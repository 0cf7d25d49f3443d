// A stand-in for the DevExpress library (DevExpress.Utils.Behaviors.Common): only what the suite calls.
using System.ComponentModel;

namespace DevExpress.Utils.Behaviors.Common
{
    /// <summary>A behaviour component placed on a form; nothing in the suite attaches it to a control.</summary>
    public class DisabledCellEvents : Component
    {
        public DisabledCellEvents(IContainer container)
        {
            container.Add(this);
        }
    }
}
