namespace ZvitClientInterface
{
    /// <summary>
    /// The kinds of the session's server objects that <see cref="Client.Globals.HelperObjects"/> gives: the users
    /// (IUser) and the primary documents' templates (IRTFTmpl), numbered in the order the files first name them.
    /// </summary>
    public enum GHelper
    {
        GHUser,
        GHRTFTmpl
    }
}
