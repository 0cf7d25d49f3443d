namespace EvreTix
{
    public enum CloseControlResult
    {
        Yes,
        No,
        QueryUser
    }

    public enum DocOpenMode
    {
        Edit,
        DocOperController,
        View,
        None,
        Preview,
        Regular,
        NewAsEdit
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
    /// tools are added to the default ones.
    /// </summary>
    public enum PopupEnabledResult
    {
        None = -1,
        No,
        Yes,
        Ddefault,
        Add
    }
}
