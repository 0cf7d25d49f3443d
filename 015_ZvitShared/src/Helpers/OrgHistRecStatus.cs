namespace ZvitShared.Helpers
{
    /// <summary>The state of a record of the organisation's history (ORGHISTORY.STATUS): its changes not sent to the
    /// central reference book yet. The one name the files use, with the first free number.</summary>
    public enum OrgHistRecStatus
    {
        ChangesNotSent
    }
}
