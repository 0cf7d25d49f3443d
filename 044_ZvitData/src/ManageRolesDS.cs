namespace ZvitData {
    public partial class ManageRolesDS {

        public partial class RelationsRoleUserDataTable {

            /// <summary>
            /// The table is read for the administrator role (GetRelRoleUser(1000000001)); its rows
            /// still present are the users that hold the role.
            /// </summary>
            public RelationsRoleUserRow[] GetUsersWithAdministratorRole() {
                return (RelationsRoleUserRow[])this.Select("", "", System.Data.DataViewRowState.CurrentRows);
            }
        }

        public partial class RelationsRoleGroupDataTable {

            /// <summary>
            /// The table is read for the administrator role (GetRelRoleGroup(1000000001L)); its rows
            /// still present are the groups that hold the role.
            /// </summary>
            public RelationsRoleGroupRow[] GetGroupsWithAdministratorRole() {
                return (RelationsRoleGroupRow[])this.Select("", "", System.Data.DataViewRowState.CurrentRows);
            }
        }
    }
}
