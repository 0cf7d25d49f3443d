using System.Windows.Forms;
using ZvitClientInterface;

namespace ZvitCorpGUI.GalsaRix
{
    /// <summary>The register's messages to the user: an information and an error, over the window given.</summary>
    internal static class Format
    {
        public static void ShowOkMess(IWin32Window owner, string message)
        {
            MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowErrMess(IWin32Window owner, string message)
        {
            MsgBox.Show(message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
