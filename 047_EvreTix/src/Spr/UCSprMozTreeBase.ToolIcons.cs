/*
 * Adds to the partial control one static lookup, shared by every instance, that maps the key
 * "usbFilter" to "open".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitClientInterface;

namespace EvreTix.Spr
{
    public partial class UCSprMozTreeBase : UserControl, IZvitSprWindow, IDisposable
    {
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "usbFilter", "open" }
        };
    }
}
