// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraToggleEditorBase): only the members the project calls.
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
    /// <summary>The base of the check editors: an appearance that sets colours and font.</summary>
    public abstract class UltraToggleEditorBase : CheckBox
    {
        private Appearance appearance;

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; if (value != null) { value.ApplyTo(this); value.Changed += delegate { value.ApplyTo(this); }; } }
        }
    }
}
