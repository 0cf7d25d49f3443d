/*
 * Declares deletion and raw reads by file name, and an untyped result by int and firm.
 */
using System;

namespace ZvitInterface
{
	public interface IGovPosting
	{
		void DeletePosting(string fileName);
		byte[] GetNakedData(string fileName);
		object GetPostingRst(int p1, object currentFirm);
	}
}
