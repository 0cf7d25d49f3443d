using System;

namespace ZvitInterface.Adm
{
	public interface IAdmConsole
	{
		void SaveChanges(object ds, string[] p2);
	}
}
