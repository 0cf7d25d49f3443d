using System;

namespace ZvitInterface
{
	/// <summary>
	/// The set of signatures of the user's settings that a sign stage comes from: its name, and whether the automatic
	/// processing signs (AutoSign) or visas (AutoVisa) by it on its own.
	/// </summary>
	[Serializable]
	public class SignSettingsItem
	{
		public string Name;
		public bool AutoSign;
		public bool AutoVisa;
	}
}
