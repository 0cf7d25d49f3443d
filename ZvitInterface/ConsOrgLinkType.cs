using System;

namespace ZvitInterface
{
	/// <summary>Which organisations a consolidation takes: none set yet (empty), a chosen list, a folder's list, the
	/// properties' combo choices, and the link kinds the registers and reports set.</summary>
	[Serializable]
	public enum ConsOrgLinkType
	{
		empty,
		list,
		folderList,
		AllOrgs,
		SubordinatedOrgs,
		SelectedOrgs,
		SetOrgs,
		Normal,
		FormRootCtgs,
		FirmsWithLinks,
		Direct,
		KPRGAllCorp
	}
}
