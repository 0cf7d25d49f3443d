// A stand-in for the DevExpress library (DevExpress.Utils.Behaviors): only what the suite calls.
using System.ComponentModel;

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Holds behaviours attached to controls; the suite attaches none at run time.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container)
        {
            container.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
