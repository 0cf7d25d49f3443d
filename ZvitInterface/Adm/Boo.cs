using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// One access flag of a role: the state read from the database and the state chosen now.
	/// </summary>
	[Serializable]
	public class Boo
	{
		public bool Old;
		public bool New;

		public bool IsModified
		{
			get { return Old != New; }
		}
	}
}
