using System;

namespace ZvitClientInterface
{
    /// <summary>
    /// The data of an event that the main window hands to every listener.
    /// </summary>
    public class GlobalEventArgs : EventArgs
    {
    }
}
