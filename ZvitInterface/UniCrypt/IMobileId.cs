using System;

namespace ZvitInterface.UniCrypt
{
	public interface IMobileId
	{
	}
}
