/*
 * Declares loading and saving of SignCheckParams under an int key; loading hands them back through
 * an out parameter.
 */
using System;

namespace ZvitInterface
{
	public interface IDocSignStatus
	{
		void LoadChkParams(int sighKeyType, out ZvitInterface.SignCheckParams par);
		void SaveChkParams(int p1, ZvitInterface.SignCheckParams par);
	}
}
