/*
 * Keys of GetSubSystemSettings's dictionary; several differ only in letter case, yet each is a
 * distinct key.
 */
using System;

namespace ZvitInterface.Adm
{
	public enum SubSystemSettingsProperty
	{
		UserId,
		IdOrg,
		FormCode,
		UserID,
		UserOrg,
		SubSys,
		IDORG,
		CodeSubSys,
		User,
		Organization,
		SubSystem,
		Firm,
		IdUser,
		IdSubSystem,
		IDUser,
		IDOrg,
		IDUSER,
		SUBSYS,
		FirmID,
		SubSystemID,
		Company,
		SubsystemID,
		OrgID,
		IdSubSys,
		Org,
		OrgId,
	}
}
