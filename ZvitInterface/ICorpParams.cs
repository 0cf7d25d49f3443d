using System;

namespace ZvitInterface
{
	public interface ICorpParams
	{
	}
}
