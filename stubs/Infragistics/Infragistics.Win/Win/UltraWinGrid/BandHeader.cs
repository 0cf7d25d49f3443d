// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.BandHeader): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class BandHeader : HeaderBase
    {
        private readonly UltraGridBand band;

        internal BandHeader(UltraGridBand band)
        {
            this.band = band;
        }

        public override UltraGridBand Band { get { return band; } }
    }
}
