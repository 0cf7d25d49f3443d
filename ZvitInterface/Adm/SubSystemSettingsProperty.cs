using System;

namespace ZvitInterface.Adm
{
	public static class SubSystemSettingsProperty
	{
	}
}
