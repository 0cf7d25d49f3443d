// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.AppearancesSmall): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>The appearances of a tool shown with small images.</summary>
    public class AppearancesSmall
    {
        internal SharedProps Owner;
        private Appearance appearance;

        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                appearance = value;
                if (value != null) value.Changed += delegate { if (Owner != null) Owner.Changed(); };
                if (Owner != null) Owner.Changed();
            }
        }

        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Appearance PressedAppearance { get; set; } = new Appearance();
    }
}
