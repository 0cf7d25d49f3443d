namespace ZvitInterface
{
    /// <summary>
    /// The context of the current organisation and user that the client hands to the shared mechanics.
    /// </summary>
    public class Ctx
    {
    }
}
