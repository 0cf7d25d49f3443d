/*
 * Declares the data contract for user accounts, roles and organisations. It lists each set, and it
 * reads the links between users and roles, and between users and organisations, by a numeric id.
 */
using System;
using ZvitData;
using ZvitServerData.Spr;
using ZvitInterface;

namespace ZvitServerData
{
    public interface IAccUserData
    {
        AccUserDS.IUSERDataTable GetAllUsers();
        AccUserDS.ROLESDataTable GetAllRoles();
        AccUserDS.ORGDataTable GetAllOrgs();
        AccUserDS.ROLESDataTable GetUserRoles(Int64 idUser);
        AccUserDS.ORGDataTable GetUserOrgs(Int64 idUser);
        AccUserDS.IUSERDataTable GetRoleUsers(Int64 idRole);
        AccUserDS.IUSERDataTable GetOrgUsers(Int64 idOrg);
        /// <summary>
        /// Returns two user tables through out parameters, one named for all users and one for the
        /// selected users.
        /// </summary>
        void GetOrgUsersSel(Int64 idOrg, out AccUserDS.IUSERDataTable allUsers, out AccUserDS.IUSERDataTable selUsers);
        void SaveOrgUsersSel(Int64 idOrg, AccUserDS.IUSERDataTable selUsers);
    }
}
