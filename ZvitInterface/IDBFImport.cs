using System;

namespace ZvitInterface
{
	public interface IDBFImport
	{
	}
}
