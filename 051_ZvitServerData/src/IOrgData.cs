using ZvitData;

namespace ZvitServerData
{
    /// <summary>
    /// Organisation lists filtered by user and subsystem; when isadm is true, the per-user limits
    /// may be widened.
    /// </summary>
    public interface IOrgData
    {
        OrgDS GetFolderOrgsList(long IdFolder, long UserID, long idorg, long idsubsys, bool isadm);
        OrgDS GetLinksOrgList(long IdOrg, long CurrIdOrg, long UserID, long idsubsys, bool isadm);        
    }
}
