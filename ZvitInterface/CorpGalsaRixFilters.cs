using System;
using System.Collections.Generic;
using System.Data;

namespace ZvitInterface
{
	/// <summary>
	/// The choices of the corporate incoming register's navigator (ZvitCorpGUI's UCIncRst): its folders (PartItems: all the
	/// period's documents, those sent to me, the imported ones with errors, the 400 reserve, the garbage and the trash) and
	/// its statuses (StatusItems: all, then the send-state folders of the reports registers, GalsaRixNavParams), each with the
	/// number of documents the server's count table (ICorpGalsaRix.GetCntTable) gives it. The count table holds one row a
	/// group of documents: NAVKIND (the folder's CorpGalsaRixFilterKind), STAN (DocSendStt), STATUS (DocStatus) and CNT.
	/// </summary>
	[Serializable]
	public class CorpGalsaRixFilters
	{
		public CorpGalsaRixFilter[] PartItems;
		public CorpGalsaRixFilter[] StatusItems;

		public CorpGalsaRixFilters()
		{
			PartItems = new[]
			{
				new CorpGalsaRixFilter(CorpGalsaRixFilterKind.Part, "Усі документи"),
				new CorpGalsaRixFilter(CorpGalsaRixFilterKind.AllToMe, "Надіслані мені"),
				new CorpGalsaRixFilter(CorpGalsaRixFilterKind.ImportedDocsWithError, "Імпортовані з помилками"),
				new CorpGalsaRixFilter(CorpGalsaRixFilterKind.Rsvir400Folder, "Резерв 400"),
				new CorpGalsaRixFilter(CorpGalsaRixFilterKind.Garbage, "Відхилені"),
				new CorpGalsaRixFilter(CorpGalsaRixFilterKind.RootTrash, "Кошик"),
			};
			List<CorpGalsaRixFilter> statuses = new List<CorpGalsaRixFilter>();
			statuses.Add(new CorpGalsaRixFilter(CorpGalsaRixFilterKind.All, "Усі"));
			GalsaRixNavParams folders = new GalsaRixNavParams();
			folders.Rebuild(0, true, ZFormPartSubSys.ZForm);
			foreach (NavFltrItem folder in folders.Values)
			{
				CorpGalsaRixFilter status = new CorpGalsaRixFilter(CorpGalsaRixFilterKind.StatusStan, folder.NameOne);
				status.States.AddRange(folder.States);
				status.Statuses.AddRange(folder.Statuses);
				statuses.Add(status);
			}
			StatusItems = statuses.ToArray();
		}

		/// <summary>
		/// Counts the folders' documents; with countStatuses the statuses are counted over all folders but the trash, else
		/// they are left at 0 until a folder is chosen.
		/// </summary>
		public void CalcCount(ZvitData.RepDS.REPRSTDOCCNTDataTable cntTable, bool countStatuses)
		{
			foreach (CorpGalsaRixFilter part in PartItems)
				part.Count = Sum(cntTable, part, null);
			foreach (CorpGalsaRixFilter status in StatusItems)
				status.Count = countStatuses ? Sum(cntTable, PartItems[0], status) : 0;
		}

		/// <summary>Counts the statuses' documents within the chosen folder (none chosen: no documents).</summary>
		public void CalcCount(ZvitData.RepDS.REPRSTDOCCNTDataTable cntTable, CorpGalsaRixFilter navFilter)
		{
			foreach (CorpGalsaRixFilter status in StatusItems)
				status.Count = navFilter == null ? 0 : Sum(cntTable, navFilter, status);
		}

		/// <summary>Whether a group of documents (a count table's row, or a register's row with the same columns) lies in
		/// the folder and, when one is given, the status.</summary>
		public static bool Matches(DataRow row, CorpGalsaRixFilter nav, CorpGalsaRixFilter status)
		{
			CorpGalsaRixFilterKind kind = (CorpGalsaRixFilterKind)Convert.ToInt32(row["NAVKIND"]);
			// The folder of all documents holds every group but the trash's and the garbage's.
			bool inNav = nav.Kind == CorpGalsaRixFilterKind.Part
				? kind != CorpGalsaRixFilterKind.RootTrash && kind != CorpGalsaRixFilterKind.Garbage
				: kind == nav.Kind;
			if (!inNav || status == null || (status.States.Count == 0 && status.Statuses.Count == 0))
				return inNav;
			if (status.States.Count > 0 && !status.States.Contains((DocSendStt)Convert.ToInt32(row["STAN"])))
				return false;
			return status.Statuses.Count == 0 || status.Statuses.Contains((DocStatus)Convert.ToInt32(row["STATUS"]));
		}

		private static int Sum(DataTable cntTable, CorpGalsaRixFilter nav, CorpGalsaRixFilter status)
		{
			int count = 0;
			if (cntTable == null)
				return count;
			foreach (DataRow row in cntTable.Rows)
				if (Matches(row, nav, status))
					count += Convert.ToInt32(row["CNT"]);
			return count;
		}
	}
}
