using System.Windows.Forms;
using ZvitInterface;

namespace ZvitClientInterface.Client
{
    /// <summary>
    /// The user's access to a form (a blank) in the current organisation, as the roles' rights on the server give it
    /// (IAccessToForms.GetAccessToForm).
    /// </summary>
    public static class BlankAccess
    {
        /// <summary>Whether the user may work with the form; with <paramref name="showMessage"/> (unless a caller says not) a refusal is also told.</summary>
        public static bool CheckBlankAccess(long formCode, bool showMessage = true)
        {
            bool access = ObjHelper.GetAccessToForms.GetAccessToForm(formCode, Globals.UserID, Globals.CurrentFirm);
            if (!access && showMessage)
                MsgBox.Show(GalsaRix.AccessDeniedMess, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return access;
        }
    }
}
