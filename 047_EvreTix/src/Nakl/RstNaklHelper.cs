using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace EvreTix.Nakl
{
	/// <summary>
	/// The invoices the document flow register makes of several chosen documents: one tax invoice merged of outgoing
	/// delivery notes, a delivery note of incoming powers of attorney. The documents that are locked are named in
	/// blockedDocs (date, code, number, name), as the register lists them; no file gives how the documents are merged into
	/// the new one, so none is made: -1, with no lock of the client's own to retry (br null).
	/// </summary>
	public static class RstNaklHelper
	{
		public static long BeginCreateMergedNakl(bool merge, bool ownLocksTaken, List<PrimaryDocInfo> docs, int count, Form owner,
			int formInfo, RTFDocLinks links, bool isNetVersion, long userId, object progress, out BlockedResource br,
			out List<string> blockedDocs, int year, out string errDocName, long firm)
		{
			errDocName = null;
			return CreateNone(docs, false, out br, out blockedDocs);
		}

		public static long CreateRnnForProcuratories(List<PrimaryDocInfo> docs, Form owner, long userId, bool isNetVersion,
			out List<string> blockedDocs, out BlockedResource br, int year, long firm)
		{
			return CreateNone(docs, true, out br, out blockedDocs);
		}

		private static long CreateNone(List<PrimaryDocInfo> docs, bool withPartner, out BlockedResource br, out List<string> blockedDocs)
		{
			br = null;
			blockedDocs = new List<string>();
			foreach (PrimaryDocInfo di in docs)
				if (ObjHelper.GetBlockedResource.DocResourceBlocked(di.Code))
					blockedDocs.Add(di.DocDateS + " " + di.CharCode + " " + di.DocNum + " " + di.DocName + (withPartner ? " " + di.DocPtnName : ""));
			return -1;
		}
	}
}
