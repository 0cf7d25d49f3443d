// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.HeaderBase): only the members the project calls.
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
    /// <summary>The header of a column, group or band: its caption and place.</summary>
    public abstract class HeaderBase
    {
        private string caption;

        public virtual string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public int VisiblePosition { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Fixed { get; set; }
        public string ToolTipText { get; set; }
        public bool Enabled { get; set; } = true;
        public TextOrientationInfo TextOrientation { get; set; }
        public Appearance FixedHeaderAppearance { get; set; }
        public abstract UltraGridBand Band { get; }

        /// <summary>
        /// This stub ignores fireEvents and never raises events here, unlike Infragistics, which
        /// raises the header's position-change events when fireEvents is true.
        /// </summary>
        public void SetVisiblePosition(int position, bool fireEvents)
        {
            VisiblePosition = position;
            OnChanged();
        }

        protected void OnChanged()
        {
            UltraGridBand band = Band;
            if (band != null && band.Layout != null && band.Layout.Grid != null)
                band.Layout.Grid.RefreshView();
        }

        public DefaultableBoolean FixOnRight { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public bool Selected { get; set; }
        public Size SizeResolved { get { return new Size(Band != null && Band.Layout != null && Band.Layout.Grid != null ? Band.Layout.Grid.View.ColumnHeadersHeight : 20, 20); } }
    }
}
