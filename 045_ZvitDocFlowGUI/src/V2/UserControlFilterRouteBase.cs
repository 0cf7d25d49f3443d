using System.Windows.Forms;

namespace ZvitDocFlowGUI.V2
{
    /// <summary>
    /// The route filter control a filter panel may be given (UCAllControlsIFRS.RouteControl); nothing in the first
    /// commit derives from it or reads it, so it holds no members of its own.
    /// </summary>
    public class UserControlFilterRouteBase : UserControl
    {
    }
}
