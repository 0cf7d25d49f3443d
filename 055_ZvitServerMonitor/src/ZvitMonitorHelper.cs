/*
 * Shows message boxes through MsgBox with the first button as default, optionally using
 * Resources.AppTitle as the caption. Builds the window caption from the VERSION and SERVICENAME
 * config values. Asks for confirmation before forcibly ending sessions through
 * ResourceManager.ShutDownAllUser. The two shutdown helpers differ in whether No still performs
 * the shutdown and whether a dialog is shown at all.
 */
using ZvitClientInterface;
using System.Windows.Forms;
using ZvitServerMonitor.Properties;
using System.Collections.Generic;
using System;

namespace ZvitServerMonitor
{
    public class ZvitMonitorHelper
    {
        public static DialogResult ShowMsg(IWin32Window window, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MsgBox.Show(window, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);            
        }

        public static DialogResult ShowMsg(IWin32Window window, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MsgBox.Show(window, text, Resources.AppTitle, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static string GetCaptionText()
        {
            // VERSION fills placeholder {0} and SERVICENAME fills {1} of the AppCaption format.
            return string.Format(Resources.AppCaption, Program.GetConfigParamAttributes("VERSION"), Program.GetConfigParamAttributes("SERVICENAME"));
        }

        public static bool ShutDownAllUser(IWin32Window window, List<Guid> resourceList, bool hasStation)
        {
            // A missing owner window or an empty list returns false before any dialog or server
            // call.
            if (window == null || resourceList.Count == 0)
            {
                return false;
            }

            // Defaults to Yes, so when hasStation is false no dialog appears and the shutdown runs
            // with true; for example, 3 IDs and hasStation false call ShutDownAllUser(true, list)
            // and return true.
            DialogResult res = DialogResult.Yes;

            if (hasStation)
            {
                // Chooses the plural form of "station" when the list has more than one entry,
                // otherwise the singular.
                res = ZvitMonitorHelper.ShowMsg(window, String.Format("Примусово завершити роботу {0}?", resourceList.Count > 1 ? "станцій" : "станції"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }


            if(res == DialogResult.Cancel)
            {
                return false;
            }
            else if (res == DialogResult.Yes)
            {
                Globals.ResourceManager.ShutDownAllUser(true, resourceList);
            }
            else
            {
                // No still shuts down, but passes false as the first argument.
                Globals.ResourceManager.ShutDownAllUser(false, resourceList);
            }

            return true;
        }

        public static bool ShutDownAllUserOrCancelOperation(IWin32Window window, List<Guid> resourceList)
        {
            if (window == null || resourceList.Count == 0)
            {
                return false;
            }

            // Always asks, whatever the resources are.
            DialogResult res = ZvitMonitorHelper.ShowMsg(window, String.Format("Примусово завершити роботу {0}?", resourceList.Count > 1 ? "станцій" : "станції"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (res == DialogResult.Yes)
            {
                Globals.ResourceManager.ShutDownAllUser(true, resourceList);
            }
            else if (res == DialogResult.No)
            {
                Globals.ResourceManager.ShutDownAllUser(false, resourceList);
            }
            else
            {
                // Cancel, or any other result, returns false without contacting the server.
                return false;
            }

            return true;
        }
    }
}
