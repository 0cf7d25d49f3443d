/*
 * Fills an AdmConsoleDS and saves a changed data set back.
 */
using System;

namespace ZvitInterface.Adm
{
	public interface IAdmConsole
	{
		ZvitData.AdmConsoleDS FillData(ZvitData.AdmConsoleDS ds, string[] p2);
		void SaveChanges(object ds, string[] p2);
	}
}
