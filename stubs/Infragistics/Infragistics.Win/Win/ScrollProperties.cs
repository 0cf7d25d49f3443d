// Stand-in for the Infragistics control suite (Infragistics.Win.ScrollProperties): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A scroll bar's position and range.</summary>
    public class ScrollProperties
    {
        private readonly System.Windows.Forms.ScrollProperties inner;

        internal ScrollProperties(System.Windows.Forms.ScrollProperties inner)
        {
            this.inner = inner;
        }

        public int Value { get { return inner.Value; } set { inner.Value = Math.Max(inner.Minimum, Math.Min(inner.Maximum, value)); } }
        public int Maximum { get { return inner.Maximum; } }
        public int Minimum { get { return inner.Minimum; } }
        public int SmallChange { get { return inner.SmallChange; } set { inner.SmallChange = value; } }
        public int LargeChange { get { return inner.LargeChange; } set { inner.LargeChange = value; } }
    }
}
