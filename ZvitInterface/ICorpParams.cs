/*
 * Exposes a single read-write property of type CorpParams.
 */
using System;

namespace ZvitInterface
{
	public interface ICorpParams
	{
		ZvitInterface.CorpParams Params { get; set; }
	}
}
