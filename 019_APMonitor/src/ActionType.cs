namespace APMonitor
{
    /// <summary>
    /// What a toolbar click or the refresh timer asks the controller to do.
    /// </summary>
    enum ActionType
    {
        Add,
        Start,
        StopAll,
        StopCur,
        ClearJournal,
        FilterOn,
        FilterOff,
        Settings,
        Search,
        Help,
        Export,
        Update
    }
}
