// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraWinEditorMaskedControlBase): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>The base of the editors that take their text through a mask (dates and numbers).</summary>
    public abstract class UltraWinEditorMaskedControlBase : EditorButtonControlBase
    {
        protected UltraWinEditorMaskedControlBase(Control inner) : base(inner) { }
    }
}
