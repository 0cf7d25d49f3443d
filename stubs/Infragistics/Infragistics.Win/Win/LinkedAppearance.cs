// Stand-in for the Infragistics control suite (Infragistics.Win.LinkedAppearance): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>An appearance shared by key between several elements.</summary>
    public class LinkedAppearance : Appearance
    {
        public LinkedAppearance() { }

        public LinkedAppearance(int hashCode) { }
    }
}
