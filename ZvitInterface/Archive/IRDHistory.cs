using System;

namespace ZvitInterface.Archive
{
	public interface IRDHistory
	{
		void CheckArchivesAndChangeStatuses(object currentFirm);
		bool CheckAutoArchiveIsOn(object currentFirm);
		void DelArchive(long p1);
		string GetDOCIDFromCode(long cardCode);
		System.Data.DataTable GetListArchives(object currentFirm);
		void SaveAutoArchiveParams(object currentFirm, object @checked, object p3, int period);
		void SetArch_Status(string arch_IDENT, object con);
		void SetNotation(System.Collections.Generic.List<long> archCardCodesList, string notation, object userLogin);
	}
}
