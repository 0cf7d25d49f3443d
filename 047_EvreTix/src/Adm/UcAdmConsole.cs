/*
 * Pairs protocol names with short indices 0 to 2 in both directions; the two tables must be edited
 * together or the round trip breaks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvreTix.Adm;

public partial class UcAdmConsole : XtraUserControl, ITabUserControl
{
    /// <summary>
    /// Ignores case, so "udp" gives 1, while the reverse table returns only upper-case names.
    /// </summary>
    private static readonly Dictionary<string, short> ProtocolToIndex = new(StringComparer.OrdinalIgnoreCase)
    {
        { "TCP", 0 },
        { "UDP", 1 },
        { "API", 2 }
    };

    private static readonly Dictionary<short, string> IndexToProtocol = new()
    {
        { 0, "TCP" },
        { 1, "UDP" },
        { 2, "API" }
    };
}
