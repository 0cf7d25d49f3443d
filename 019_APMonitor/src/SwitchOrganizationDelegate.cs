namespace APMonitor
{
    /// <summary>
    /// The main window's switch to another organisation's tab, handed to the controller.
    /// </summary>
    delegate void SwitchOrganizationDelegate(TabInfo tabInfo);
}
