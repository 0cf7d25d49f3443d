// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraRadioButton): only the members the project calls.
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
    /// <summary>
    /// A RadioButton whose Appearance, unlike Infragistics', is stored but never drawn.
    /// </summary>
    public class UltraRadioButton : RadioButton, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
    }
}
