using System;

namespace ZvitInterface.Archive
{
	public interface IArchive
	{
	}
}
