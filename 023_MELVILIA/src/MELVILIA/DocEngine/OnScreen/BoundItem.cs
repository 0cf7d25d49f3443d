/*
 * Keeps editor controls sized and placed for the current zoom. Each BoundItem stores a control's
 * unzoomed size, location and font size, and Rebind multiplies them by the zoom and writes them
 * back. BoundItemList rescales all items that are not hidden. After SetHandlers, a ParentChanged
 * on any listed control marks its item hidden and raises ParentLost.
 */
using MELVILIA.Common;
using MELVILIA.Report;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MELVILIA.DocEngine.OnScreen
{
    /// <summary>
    /// Prvek editoru navázaný na FormattedItem
    /// </summary>
    internal class BoundItem
    {
        public IAppearanceProvider Ctrl;
        // velikost dle nezoomovaný dokumetn
        public SizeF SizeNative;
        public PointF LocationNative;
        public float FontSizeNative;

        public bool Hidden;

        public BoundItem(IAppearanceProvider appProvider)
        {
            Ctrl = appProvider;
            // The font size is captured once here, so later Rebind calls always scale from it
            // rather than from an already zoomed font; the provider must also be a Control.
            FontSizeNative = ((Control)appProvider).Font.SizeInPoints;
        }

        /// <summary>
        /// Rescale coordinates after zooming
        /// </summary>
        /// <param name="zoom"></param>
        public void Rebind(float zoom)
        {
            var ctl = (Control)Ctrl;
            // Size truncates while location rounds up: at zoom 1.5 a width of 100.4 gives 150 and
            // an X of 10.3 gives 15.45, then 16.
            ctl.Size = new Size((int)(SizeNative.Width * zoom),
                (int)(SizeNative.Height * zoom));
            ctl.Location = new Point((int)Math.Ceiling(LocationNative.X * zoom),
                (int)Math.Ceiling(LocationNative.Y * zoom));
            // A 10 pt font at zoom 1.5 gives 15. At zoom 0.05 it gives 0, which the control font
            // raises to 1.
            var fsz = (int)(FontSizeNative * zoom);
            ctl.Font = new Font(ctl.Font.Name, Math.Max(1f, fsz), ctl.Font.Style,
                ctl.Font.Unit);
            Ctrl.Appearance.FontData.SizeInPoints = fsz;
        }

    }
    /// <summary>
    /// Collection of bound items 
    /// </summary>
    internal class BoundItemList : List<BoundItem>
    {
        public delegate void ParentLostDelegate(BoundItem item);
        public event ParentLostDelegate ParentLost;

        public void Rebind(float zoom)
        {
            foreach (BoundItem itm in this)
            {
                // Hidden items keep their last geometry.
                if (!itm.Hidden) itm.Rebind(zoom);
            }
        }

        public void SetHandlers()
        {
            foreach (BoundItem itm in this)
            {
                ((Control)itm.Ctrl).ParentChanged += Ctrl_ParentChanged;
            }
        }

        private void Ctrl_ParentChanged(object sender, EventArgs e)
        {
            // With no subscriber, items are not marked hidden either.
            if (ParentLost == null) return;

            foreach (BoundItem itm in this)
            {
                // Any parent change counts, including a move to a new parent.
                if ((object)itm.Ctrl == sender)
                {
                    itm.Hidden = true;
                    ParentLost(itm);
                }
            }
        }

        public void Add(IAppearanceProvider appProvider)
        {
            base.Add(new BoundItem(appProvider));
        }

        public BoundItem GetByControl(Control c)
        {
            foreach (BoundItem itm in this)
            {
                // Matching is by reference; null when no item wraps the control.
                if ((object)c == (object)itm.Ctrl) return itm;
            }
            return null;
        }
    }


}
