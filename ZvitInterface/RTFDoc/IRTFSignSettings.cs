using System;

namespace ZvitInterface.RTFDoc
{
	public interface IRTFSignSettings
	{
	}
}
