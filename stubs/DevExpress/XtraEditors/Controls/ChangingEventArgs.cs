// A stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): only what the suite calls.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An editor's value about to change; setting Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; set; }
    }
}
