/*
 * Lets the controller drive the main window through this interface alone. The window raises Action
 * for toolbar commands and SwitchOrganization for tab changes. The controller calls back to show
 * or hide waits and mail progress, to add, switch to and remove organisation tabs by their id, to
 * freeze the view, and to run code through the main-thread invoke methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace APMonitor
{
    /// <summary>
    /// The monitor's main window as the controller sees it.
    /// </summary>
    interface IMonitorWindow
    {
        event ActionDelegate Action;
        event SwitchOrganizationDelegate SwitchOrganization;

        IWin32Window Win32Window { get; }
        long CurrentSelectedOrg { get; }

        UCWait ShowWaitControl(String text);
        void HideWaitControl(UCWait wait);
        ToolBase GetMenuItemByKey(string key);
        void SwitchToTab(long idOrg);
        void AddAutoProcUserControl(ControlledItem ctrlItem);
        void CanDetachOrganizations(List<ControlledItem> items);
        bool BeginInvokeInMainThread(MethodInvoker invoker);
        void InvokeInMainThread(MethodInvoker invoker);
        void RemoveItem(long idOrg);
        void HideMailRcvProgress();
        void UpdateMailRcvProgress(String text, int cur, int max);
        void SetFilterState(bool canEnable);
        void Freeze();
        void Unfreeze();
    }
}
