/*
 * Declares three internal event-handler delegate types; each takes the sending object and a click
 * event-arguments type of its own.
 */
using System.Windows.Forms;

namespace EvreTix.WebSupport2.Controls
{
    internal delegate void MeNewsListItemClickDelegate(object sender, MeNewsListItemClickEventArgs ea);
    internal delegate void MeNewsVBHeaderClickDelegate(object sender, MeNewsVBHeaderClickEventArgs e);
    internal delegate void MeNewsVBItemClickDelegate(object sender, MeNewsVBItemClickEventArgs e);
}
