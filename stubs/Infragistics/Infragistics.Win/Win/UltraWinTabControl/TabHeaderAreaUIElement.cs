// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTabControl.TabHeaderAreaUIElement): only the members the project calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    public class TabHeaderAreaUIElement : UIElement
    {
        public TabHeaderAreaUIElement(UIElement parent) : base(parent) { }

        public object TabManager { get { return Context; } }
    }
}
