/*
 * Hosts one tab per organization, each holding that organization's user control, and turns toolbar
 * clicks and tab selection into Action and SwitchOrganization events for subscribers. The
 * Controller passed to the constructor gets this window as its MainWindow and is consulted when a
 * tab is closed and when the form closes. Methods that touch controls and may be called from other
 * threads run their work through Invoke. Every tab's Tag is expected to be a TabInfo whose
 * Ctx.FirmCode identifies the organization, and all tab lookups rely on that. Between Freeze and
 * Unfreeze, a lock flag makes the tab selection and closing handlers do nothing.
 */
namespace APMonitor
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ZvitInterface;
    using ZvitClientInterface;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTabs;



    /// <summary>
    /// Client GUI interface main view.
    /// </summary>
    internal partial class FormMain : ZvitClientInterface.FormZBase, IMonitorWindow
    {
        /// <summary>
        /// Raised from ToolBar_ToolClick with an action object built from the clicked tool's key.
        /// </summary>
        public event ActionDelegate Action;
        /// <summary>
        /// Raised with the TabInfo of the tab about to become selected, unless the window is
        /// frozen.
        /// </summary>
        public event SwitchOrganizationDelegate SwitchOrganization;

        /// <summary>
        /// Receives this window as MainWindow, decides whether a tab may close, and handles
        /// shutdown.
        /// </summary>
        private Controller _Ctrl;
        /// <summary>
        /// Built over the "filterOn" and "filterOff" toolbar keys, and used by SetFilterState.
        /// </summary>
        private ZvitClientInterface.Utils _FilterUtils;
        /// <summary>
        /// Set by Freeze and cleared by Unfreeze; the tab selection and closing handlers return at
        /// once while it is true.
        /// </summary>
        private Boolean _Lock;

        /// <summary>
        /// <seealso cref="IMonitorWindow.Win32Window"/>
        /// </summary>
        public IWin32Window Win32Window
        {
            get { return this; }
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        /// <param name="ctrl">See <seealso cref="Controller"/></param>
        public FormMain(Controller ctrl)
        {
            InitializeComponent();

            // Registers this form as the shared main form before the controller is connected.
            Client.Globals.MainForm = this;
            this.WindowState = FormWindowState.Maximized;
            // The status bar holds only the mail receive progress panel, so it stays hidden until
            // UpdateMailRcvProgress shows it.
            this.StatusBar.Visible = false;

            // Custom tab drawing that includes close buttons, matching the always-visible tab
            // close buttons set in the designer.
            utcMain.DrawFilter = new ColorTabDrawFilter { HasCloseButtons = true };

            utcMain.TabSize = new System.Drawing.Size(32, 32);

            _FilterUtils = new Utils(ToolBar, "filterOn", "filterOff");

            _Ctrl = ctrl;
            // Connected last, so the controller only sees the window once all of its fields are
            // set.
            _Ctrl.MainWindow = this;
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.ShowWaitControl(string)"/>
        /// </summary>
        public UCWait ShowWaitControl(String text)
        {
            // Builds the wait overlay: it fills the form, sits in front of the other controls, and
            // the toolbar is disabled so no action can start while it is visible.
            CreateWaitDelegate createWait = () =>
            {
                UCWait wait = new UCWait(WaitWindowKind.General);
                wait.Dock = DockStyle.Fill;
                wait.Parent = this;
                wait.Caption = text;
                wait.BringToFront();

                this.ToolBar.Enabled = false;
                return wait;
            };

            // From a worker thread the control is created on the UI thread, and Invoke returns it,
            // which is cast back to UCWait.
            if (this.InvokeRequired)
                return (UCWait)this.Invoke((System.Delegate) createWait);

            return createWait();
        }

        /// <summary>
        /// A typed delegate with a return value, so the result of Invoke carries the created wait
        /// control.
        /// </summary>
        public delegate UCWait CreateWaitDelegate();

        /// <summary>
        /// <seealso cref="IMonitorWindow.HideWaitControl(UCWait)"/>
        /// </summary>
        public void HideWaitControl(UCWait wait)
        {
            // Undoes ShowWaitControl: takes the overlay off the form and re-enables the toolbar.
            MethodInvoker method = () =>
            {
                this.Controls.Remove(wait);
                this.ToolBar.Enabled = true;
            };

            if (this.InvokeRequired)
            {
                this.Invoke((System.Delegate)method);
                return;
            }

            method();
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.GetMenuItemByKey(string)"/>
        /// </summary>
        public ToolBase GetMenuItemByKey(string key)
        {
            // Indexes the toolbar's own tool collection, not a particular toolbar, so the key must
            // match one of the tools registered in the designer.
            return this.ToolBar.Tools[key];
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.SwitchToTab(long)"/>
        /// </summary>
        public void SwitchToTab(long idOrg)
        {
            // Selects the first tab whose organization code matches; if none matches, the
            // selection stays as it is.
            foreach (Infragistics.Win.UltraWinTabControl.UltraTab s in utcMain.Tabs)
            {
                TabInfo tag = s.Tag as TabInfo;

                if (tag.Ctx.FirmCode == idOrg)
                {
                    utcMain.SelectedTab = s;
                    break;
                }
            }
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.AddAutoProcUserControl(ControlledItem)"/>
        /// </summary>
        public void AddAutoProcUserControl(ControlledItem ctrlItem)
        {
            // An organization that already has a tab is not added a second time.
            foreach (UltraTab sub in utcMain.Tabs)
            {
                TabInfo tag = (sub.Tag as TabInfo);

                if (tag.Ctx.FirmCode == ctrlItem.Ctx.FirmCode)
                {
                    return;
                }
            }

            // For example, EDRPOU "12345678" with department "01" gives "12345678/01"; with an
            // empty or null department the tab shows just "12345678".
            String tabText = String.IsNullOrEmpty(ctrlItem.Ctx.FirmDept) ? ctrlItem.Ctx.FirmEDRPOU :
                                                            ctrlItem.Ctx.FirmEDRPOU + "/" + ctrlItem.Ctx.FirmDept;
            // The tab key is the organization code as text.
            var tab = utcMain.Tabs.Add(ctrlItem.Ctx.FirmCode.ToString(), tabText);

            tab.AllowClosing = DefaultableBoolean.True;
            tab.Tag = new TabInfo(ctrlItem);
            // The item's user control becomes the tab page content and is docked to fill it.
            tab.TabPage.Controls.Add(ctrlItem.UserControl);

            ctrlItem.UserControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.CanDetachOrganizations(List&lt;ControlledItem&gt;)"/>
        /// </summary>
        public void CanDetachOrganizations(List<ControlledItem> _Items)
        {
            // Only tabs that match an item in the list are changed: closing is allowed when that
            // item is Stopped and blocked in any other state.
            foreach (Infragistics.Win.UltraWinTabControl.UltraTab sub in utcMain.Tabs)
            {
                foreach (ControlledItem item in _Items)
                {
                    TabInfo tag = sub.Tag as TabInfo;

                    if (tag.Ctx.FirmCode == item.Ctx.FirmCode)
                        sub.AllowClosing = (item.itemState == AutoProcState.Stopped) ? DefaultableBoolean.True : DefaultableBoolean.False;
                }
            }
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.BeginInvokeInMainThread(MethodInvoker)"/>
        /// </summary>
        public bool BeginInvokeInMainThread(MethodInvoker invoker)
        {
            // BeginInvoke needs a window handle, so before the handle exists nothing is queued and
            // false is returned.
            if (this.IsHandleCreated)
                this.BeginInvoke(invoker);
            else
                return false;
            return true;
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.InvokeInMainThread(MethodInvoker)"/>
        /// </summary>
        public void InvokeInMainThread(MethodInvoker invoker)
        {
            // Runs synchronously, so a calling worker thread waits until the UI thread has
            // finished the invoker.
            if (this.InvokeRequired)
                this.Invoke(invoker);
            else
                invoker();
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.RemoveItem(long)"/>
        /// </summary>
        public void RemoveItem(long idOrg)
        {
            // Removes only the first tab with the matching code; the loop stops right after
            // removal so it does not keep enumerating the changed collection.
            foreach (Infragistics.Win.UltraWinTabControl.UltraTab sub in utcMain.Tabs)
            {
                TabInfo tag = (sub.Tag as TabInfo);

                if (tag.Ctx.FirmCode == idOrg)
                {
                    utcMain.Tabs.Remove(sub);
                    break;
                }
            }            
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.HideMailRcvProgress"/>
        /// </summary>
        public void HideMailRcvProgress()
        {
            // Hides the whole status bar, which is only shown for receive progress.
            MethodInvoker method = () =>
            {
               this.StatusBar.Visible = false;
            };

            if (this.InvokeRequired)
            {
                this.Invoke((System.Delegate)method);
                return;
            }
            method();
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.UpdateMailRcvProgress(string, int, int)"/>
        /// </summary>
        public void UpdateMailRcvProgress(String text, int cur, int max)
        {
            MethodInvoker method = () =>
            {
                this.StatusBar.Visible = true;

                // "RcvProgress" is the key given to the progress panel in the designer.
                UltraStatusPanel panel = this.StatusBar.Panels["RcvProgress"];

                // A null text still gives a label: "[Formatted]" alone, otherwise the text
                // followed by two spaces and "[Formatted]".
                if (text != null)
                {
                    panel.ProgressBarInfo.Label = text + "  [Formatted]";
                }
                else
                {
                    panel.ProgressBarInfo.Label = "[Formatted]";
                }

                // Clamps the position, so cur 12 with max 10 shows 10 of 10. Maximum is set before
                // Value so the value is checked against the new range.
                if (cur > max)
                {
                    cur = max;
                }
                panel.ProgressBarInfo.Maximum = max;
                panel.ProgressBarInfo.Value = cur;
            };
            if (this.InvokeRequired)
            {
                this.Invoke((System.Delegate)method);
                return;
            }
            method();
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.SetFilterState(bool)"/>
        /// </summary>
        public void SetFilterState(bool canEnable)
        {
            // The two flags are always opposite, following the order of the "filterOn" and
            // "filterOff" keys given to the utilities.
            _FilterUtils.SwitchPanelFilterButtons(canEnable, !canEnable);
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.CurrentSelectedOrg"/>
        /// </summary>
        public long CurrentSelectedOrg
        {
            // Returns -1 when no tab is active, otherwise the code of the organization in the
            // active tab.
            get { return (utcMain.ActiveTab == null) ? -1 : (utcMain.ActiveTab.Tag as TabInfo).Ctx.FirmCode; }
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.Freeze"/>
        /// </summary>
        public void Freeze()
        {
            // Must be paired with Unfreeze; until then tab selection and closing events are
            // ignored and tab layout is suspended.
            _Lock = true;
            utcMain.SuspendLayout();
        }

        /// <summary>
        /// <seealso cref="IMonitorWindow.Unfreeze"/>
        /// </summary>
        public void Unfreeze()
        {
            // Layout resumes before the lock is cleared, the reverse of the order in Freeze.
            utcMain.ResumeLayout();
            _Lock = false;
        }

        /// <summary>
        /// Occures when the toolbutton is pressed.
        /// </summary>
        private void ToolBar_ToolClick(object sender, ToolClickEventArgs e)
        {
            // With no subscriber to Action, clicks do nothing.
            if (Action != null)
            {
                try
                {
                    // Keys match the tool keys from the designer; a key with no case, such as "a",
                    // is ignored.
                    switch (e.Tool.Key)
                    {
                        case "add":
                            Action(new ActionBase(ActionType.Add));
                            break;
                        case "start":
                            Action(new StartAction(ActionType.Start));
                            break;
                        // The plain "stop" button and the "stopAll" menu entry both stop every
                        // organization.
                        case "stop":
                        case "stopAll":
                            Action(new ActionBase(ActionType.StopAll));
                            break;
                        // The "stopCur" entry of the stop menu stops only the current
                        // organization.
                        case "stopCur":
                            Action(new ActionBase(ActionType.StopCur));
                            break;
                        case "clear":
                            Action(new ActionBase(ActionType.ClearJournal));
                            break;
                        case "filterOn":
                            Action(new ActionBase(ActionType.FilterOn));
                            break;
                        case "filterOff":
                            Action(new ActionBase(ActionType.FilterOff));
                            break;
                        case "settings":
                            Action(new ActionBase(ActionType.Settings));
                            break;
                        case "find":
                            Action(new ActionBase(ActionType.Search));
                            break;
                        case "help":
                            Action(new ActionBase(ActionType.Help));
                            break;
                        case "export":
                            Action(new ActionBase(ActionType.Export));
                            break;
                    }
                }
                catch (MELVILIA.Sink.Client.RetryException)
                {

                }
            }
        }

        /// <summary>
        /// Occures when selected tab is changing.
        /// </summary>
        private void utcMain_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            // Tab changes made while frozen do not notify subscribers.
            if (_Lock) return;

            // When e.Tab is null, no organization is reported.
            if (e.Tab != null)
            {
                // Navigate to organization's tab.
                TabInfo tag = e.Tab.Tag as TabInfo;

                if (SwitchOrganization != null)
                    SwitchOrganization(tag);
            }
        }

        /// <summary>
        /// Occures when a window is closed.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If service access permission has been denied - do not request user.
            // We cant get state and do not working.
            if (Program.ServiceAccessFailed)
                return;

            try
            {
                // Asks for confirmation only while the service is working. A local service is
                // stopped after the user agrees; for a remote one the user only confirms
                // detaching. Answering No cancels the close and skips OnExit.
                if (_Ctrl.ServiceState == AutoProcState.Working)
                {
                    // Warn user about session termination.
                    if (ZvitShared.Helpers.Ctx.IsLocalAutoProc)
                    {
                        if (MsgBox.Show(Properties.Resources.StopServer, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                        _Ctrl.ProcessAction(new ActionBase(ActionType.StopAll));
                    }
                    else if (MsgBox.Show(Properties.Resources.DetachFromServer, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // Reached when the service is not working or the user agreed. Any exception here
                // or above is swallowed, so the form still closes unless Cancel was already set.
                _Ctrl.OnExit();
            }
            catch { }
        }

        /// <summary>
        /// While frozen the handler returns without cancelling, so the tab closes without asking
        /// the controller.
        /// </summary>
        void utcMain_TabClosing(object sender, TabClosingEventArgs e)
        {
            // Otherwise the tab stays open whenever the controller refuses to remove its item.
            if (_Lock) return;

            // Try to remove the item; keep the tab if it cannot be removed.
            e.Cancel = !_Ctrl.RemoveItem((e.Tab.Tag as TabInfo).CtrlItem);
        }

        /// <summary>
        /// Removes the closed tab from the collection.
        /// </summary>
        void utcMain_TabClosed(object sender, TabClosedEventArgs e)
        {
            // Actually remove tab.
            utcMain.Tabs.Remove(e.Tab);
        }

        /// <summary>
        /// Cancels the toolbar list dropdown so it never opens.
        /// </summary>
        private void ToolBar_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            // Disable the toolbar list dropdown.
            e.Cancel = true;
        }
    }
}
