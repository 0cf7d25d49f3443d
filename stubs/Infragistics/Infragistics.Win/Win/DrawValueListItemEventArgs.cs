// Stand-in for the Infragistics control suite (Infragistics.Win.DrawValueListItemEventArgs): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    public class DrawValueListItemEventArgs : EventArgs
    {
        public DrawValueListItemEventArgs(Graphics graphics, Rectangle bounds, ValueListItem item)
        {
            Graphics = graphics;
            Bounds = bounds;
            ValueListItem = item;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public ValueListItem ValueListItem { get; private set; }
        public bool DoDefaultDrawing { get; set; } = true;

        public DrawItemEventArgs DrawItemEventArgs { get; set; }
    }
}
