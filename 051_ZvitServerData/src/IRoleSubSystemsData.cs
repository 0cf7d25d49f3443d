using System.Collections.Generic;
using ZvitInterface.Adm;

namespace ZvitServerData
{
    /// <summary>
    /// A role's subsystems as the roles' editor saves them: the subsystems it bans (REL_ROLE_SUBSYSTEM) and its settings
    /// in the others (ROLESUBSYSTEM_SETTINGS: the SettingsType code IDST with its value IDSV), and what they give a user
    /// by the roles the user holds in an organisation (REL_USER_ROLE_ORG).
    /// </summary>
    public interface IRoleSubSystemsData
    {
        /// <summary>Fills the role's banned subsystems and settings from the tables.</summary>
        void ReadRoleSubSystems(Role role);

        /// <summary>The role's banned subsystems and settings become those of the role (its earlier ones dropped).</summary>
        void SaveRoleSubSystems(Role role);

        /// <summary>Drops the role's settings in the subsystem; true when done.</summary>
        bool DeleteSubSystemSettings(long idrole, long idsubsystem);

        /// <summary>Each role the user holds in the organisation, with the subsystems it bans (an empty list when none).</summary>
        Dictionary<long, List<long>> GetBannedSubSystems(long iduser, long idorg);

        /// <summary>
        /// The settings in the subsystem of the roles the user holds in the organisation, each with its role;
        /// IsAvailable false when the user holds roles there and every one bans the subsystem.
        /// </summary>
        SubSystemSettingsCollection GetSubSystemSettings(long iduser, long idorg, long idsubsystem);
    }
}
