// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.TrackBarButtonSettings): only the members the project calls.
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
    public class TrackBarButtonSettings
    {
        public Size ButtonSize { get; set; }
        public DefaultableBoolean ShowIncrementButtons { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
