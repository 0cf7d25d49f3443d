// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GroupHeader): only the members the project calls.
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
    public class GroupHeader : HeaderBase
    {
        internal GroupHeader(UltraGridGroup group)
        {
            Group = group;
        }

        public UltraGridGroup Group { get; private set; }
        public override UltraGridBand Band { get { return Group.Band; } }

        public override string Caption
        {
            get { return base.Caption ?? Group.Key; }
            set { base.Caption = value; }
        }
    }
}
