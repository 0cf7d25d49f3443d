// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.TrackBarMidpointSettings): only the members the project calls.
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
    public class TrackBarMidpointSettings
    {
        public int? Value { get; set; }
        public DefaultableBoolean Visible { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
