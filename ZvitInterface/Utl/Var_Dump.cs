using System;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class Var_Dump
	{
	}
}
