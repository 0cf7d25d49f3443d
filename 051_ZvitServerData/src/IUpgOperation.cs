namespace ZvitServerData
{
    /// <summary>
    /// One step of an upgrade from a previous database, in the order the upgrade manager lists them.
    /// </summary>
    public interface IUpgOperation
    {
        bool Run();
        string Description { get; }
    }
}
