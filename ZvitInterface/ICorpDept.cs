/*
 * Declares paired reads and saves of two per-firm tables, with the firm and the saved data passed
 * as untyped objects.
 */
using System;

namespace ZvitInterface
{
	public interface ICorpDept
	{
		System.Data.DataTable GetDeptsForms(object currentFirm);
		System.Data.DataTable GetDeptsTerm(object currentFirm);
		void SaveDeptsForms(object currentFirm, object dt);
		void SaveDeptsTerm(object currentFirm, object dt);
	}
}
