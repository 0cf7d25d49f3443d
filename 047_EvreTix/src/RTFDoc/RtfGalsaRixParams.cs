/*
 * Carries a parent user control and an RTFDocPart together as settable properties.
 */
using Infragistics.Win.UltraWinTree;

using ZvitClientInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    public class RtfGalsaRixParams
    {
        public System.Windows.Forms.UserControl Parent { get; set; }
        public RTFDocPart Part { get; set; }

    }
}
