namespace ZvitClientInterface
{
    /// <summary>
    /// A view that sets the state of the main window's menus and toolbars for itself when it
    /// becomes the current one.
    /// </summary>
    public interface IMenuProc
    {
        void UpdateMenu();
    }
}
