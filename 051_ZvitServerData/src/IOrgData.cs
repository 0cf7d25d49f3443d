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
        /// <summary>
        /// The organisation of that code (its tables filled; none when the code is unknown).
        /// </summary>
        OrgDS GetOrgByCode(long code);
        /// <summary>
        /// The organisation of that EDRPOU and department (an empty department is the head office).
        /// </summary>
        OrgDS GetOrgByED(string edrpou, string dept);
        /// <summary>
        /// The code of the organisation of that EDRPOU and department, 0 when there is none.
        /// </summary>
        long GetOrgCode(string edrpou, string dept);
    }
}
