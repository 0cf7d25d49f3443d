namespace EvreTix
{
    public enum CloseControlResult
    {
        Yes,
        No,
        QueryUser,
        // the five-period view (ZvitPlusGUI) answers so when it has no owner to ask: the tab may close
        Close = Yes
    }

    public enum DocOpenMode
    {
        Edit,
        // the bank income register opens its documents for a change of state by this name
        DocumentReadWrite = Edit,
        DocOperController,
        View,
        None,
        Preview,
        Regular,
        NewAsEdit,
        // the excise registers open a document for a change of state, unseen, by this name (as NaklManager's working control)
        Silent = DocOperController,
        // the IFRS register opens a package's document without a view to change its state
        Hidden
    }

    public enum DocSttFilterVal
    {
        DocAll,
        DocNew,
        DocPrepared,
        DocForSign,
        DocSent,
        DocArch,
        InTrash
    }

    /// <summary>
    /// None is -1, so No is 0, Yes 1 and Ddefault 2; an unset field reads as No, not None. Add (3): the view's own popup
    /// tools are added to the default ones. EnabledWithAncestors (4): the view's popup is shown with the tools of the
    /// windows that hold it (the registers' grids and trees).
    /// </summary>
    public enum PopupEnabledResult
    {
        None = -1,
        No,
        Yes,
        Ddefault,
        Add,
        EnabledWithAncestors,
        // the excise register's calendar: the suite's default
        PopupByDefault = Ddefault,
        // the IFRS register's name of the menu shown
        PopUp = Yes
    }
}
