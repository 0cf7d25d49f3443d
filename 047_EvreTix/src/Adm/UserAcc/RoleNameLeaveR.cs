/*
 * Declares a void callback signature taking a role id and a role name.
 */
namespace EvreTix.Adm.UserAcc
{
    public delegate void RoleNameLeaveR(long roleId, string roleName);
}
