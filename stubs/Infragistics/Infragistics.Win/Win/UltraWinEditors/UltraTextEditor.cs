// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraTextEditor): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A text box with optional buttons.</summary>
    public class UltraTextEditor : TextEditorControlBase
    {
    }
}
