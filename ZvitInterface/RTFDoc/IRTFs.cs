using System;

namespace ZvitInterface.RTFDoc
{
	public interface IRTFs
	{
	}
}
