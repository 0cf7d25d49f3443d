namespace APMonitor
{
    /// <summary>
    /// The main window's toolbar action, handed to the controller.
    /// </summary>
    delegate void ActionDelegate(ActionBase action);
}
