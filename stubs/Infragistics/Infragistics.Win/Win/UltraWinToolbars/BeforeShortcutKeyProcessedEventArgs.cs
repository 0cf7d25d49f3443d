// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class BeforeShortcutKeyProcessedEventArgs : CancelEventArgs
    {
        public BeforeShortcutKeyProcessedEventArgs(ToolBase tool, Keys shortcutKey)
        {
            Tool = tool;
            ShortcutKey = shortcutKey;
        }

        public ToolBase Tool { get; private set; }
        public Keys ShortcutKey { get; private set; }
    }
}
