/*
 * Checks a window message and returns true only when it is a WM_SYSCOMMAND request to move the
 * window.
 */
using System.Windows.Forms;

namespace EvreTix.Adm.Cert.Helper
{
    public static class WndHelper
    {
        const int WM_SYSCOMMAND = 0x112;
        const int SC_MOVE = 0xF010;

        public static bool ExWndProc(Message message)
        {
            if (message.Msg == WM_SYSCOMMAND)
            {
                // The low four bits of WParam are reserved by Windows, so they are masked off
                // before comparing with SC_MOVE.
                if ((message.WParam.ToInt32() & 0xFFF0) == SC_MOVE)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
