// Stand-in for the Infragistics control suite (Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler): only the members the project calls.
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
    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
}
