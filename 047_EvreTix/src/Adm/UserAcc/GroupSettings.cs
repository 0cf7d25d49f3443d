using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The copy of a work group's settings to the group made as its copy (FormEditGroup): with GroupUsers, the source
    /// group's users are moved into the new group as well; the group alone takes nothing more.
    /// </summary>
    public class GroupSettings
    {
        private readonly long _SourceGroup;
        private readonly long _NewGroup;
        private readonly CopyGroupChange _Change;

        public GroupSettings(long sourceGroup, long newGroup, CopyGroupChange change)
        {
            _SourceGroup = sourceGroup;
            _NewGroup = newGroup;
            _Change = change;
        }

        public void Save()
        {
            if (_Change != CopyGroupChange.GroupUsers || _NewGroup <= 0)
                return;
            ManageUsersDS.IUserDataTable users = ObjHelper.GetManageUsersData.GetUserListByWorkgroupId(_SourceGroup);
            if (users == null)
                return;
            foreach (ManageUsersDS.IUserRow user in users)
                ObjHelper.GetManageUsersData.MoveUserToGroups(user.rcd, new[] { _NewGroup });
        }
    }
}
