using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class Header
	{
		public int TELDANEXArm;
	}
}
