using System;

namespace ZvitInterface.Utl
{
	public interface IDDSubSys
	{
	}
}
