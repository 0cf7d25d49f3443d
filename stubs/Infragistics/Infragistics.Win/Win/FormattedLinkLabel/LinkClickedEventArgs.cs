// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.FormattedLinkLabel
{
    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef, string linkText)
        {
            LinkRef = linkRef;
            LinkText = linkText;
        }

        public string LinkRef { get; private set; }
        public string LinkText { get; private set; }
        public bool OpenLink { get; set; } = true;

        public bool AddToVisitedLinks { get; set; } = true;
    }
}
