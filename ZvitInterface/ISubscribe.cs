/*
 * Declares a firm's subscriber table and subscription parameters. It also holds a DateTime per
 * organisation, which SetLastStuckProc writes and GetLastStuckProc reads.
 */
using System;

namespace ZvitInterface
{
	public interface ISubscribe
	{
		ZvitData.JournalEventsDS.JRNSUBSCRDataTable GetSubscribers(object currentFirm);
		ZvitInterface.SubscribeParameters LoadParameters(object currentFirm);
		void SaveParameters(object currentFirm, ZvitInterface.SubscribeParameters subscribeParams);
		/// <summary>
		/// Takes the organisation as long and the document list as an untyped object, and returns a
		/// bool.
		/// </summary>
		bool SendStuckedDocsInfo(long idOrg, object docSubscrList);
		void SetLastStuckProc(long idOrg, System.DateTime now);
		System.DateTime GetLastStuckProc(long idOrg);
		void UpdateSubscribers(object subScrDT);
	}
}
