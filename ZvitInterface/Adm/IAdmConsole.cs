using System;

namespace ZvitInterface.Adm
{
	public interface IAdmConsole
	{
	}
}
