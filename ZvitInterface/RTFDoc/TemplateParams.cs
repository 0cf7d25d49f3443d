using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A document template as the data layer finds it: its code, name and whether a user made it.
	/// </summary>
	[Serializable]
	public struct TemplateParams
	{
		public int Code;
		public string Name;
		public bool IsUser;
	}
}
