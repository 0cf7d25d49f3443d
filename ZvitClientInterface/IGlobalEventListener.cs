namespace ZvitClientInterface
{
    /// <summary>
    /// Listens to the events about documents that the main window hands on.
    /// </summary>
    public interface IGlobalEventListener
    {
        void OnGlobalEvent(GlobalEventType eventType, GlobalEventArgs eventArgs);
    }
}
