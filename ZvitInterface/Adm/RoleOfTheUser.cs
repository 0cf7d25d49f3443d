/*
 * Holds role codes and role names in two lists, with a Modify flag.
 */
using System;

namespace ZvitInterface.Adm
{
	[Serializable]
	public class RoleOfTheUser
	{
		public System.Collections.Generic.List<int> Codes = new System.Collections.Generic.List<int>();
		public bool Modify;
		public System.Collections.Generic.List<string> Names = new System.Collections.Generic.List<string>();
	}
}
