namespace ZvitInterface
{
    /// <summary>
    /// The subsystems of the client, each with its own menus, colours and access rights.
    /// </summary>
    public enum SubSystems
    {
    }
}
