using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>
	/// The check of the documents' partners before an automatic sending: the partner book's update without dialogs
	/// (RefBookUpdaterAutoProc) over each thread's share of the documents, a document staying when its partner
	/// passed or may take the document as a link (the rule of the primary documents' sending). A document that
	/// fails is noted as left out (AddRejectedDoc, kind 2) and logged with the updater's reason.
	/// </summary>
	public class PartnerChecker
	{
		private readonly Ctx _Ctx;
		private readonly List<PartnerInfo> _Partners;
		private readonly LogEnum _LogName;
		private readonly HashSet<long> _Failed = new HashSet<long>();

		/// <summary>partners: where given, the partners checked are added to it (as SendDocumentList's pList).</summary>
		public PartnerChecker(Ctx ctx, List<PartnerInfo> partners, LogEnum logName, AutoProcItemSettBase sett)
		{
			_Ctx = ctx;
			_Partners = partners;
			_LogName = logName;
		}

		/// <summary>The documents whose partners passed, in their order; the check runs in threadCount threads.</summary>
		public PrimaryDocInfoList StartPartnerCheckThreads(PrimaryDocInfoList docs, ProcStopImmediatelyEventHandler stopImmediately, bool isNakl,
			IAutoProcItem procItem, int threadCount)
		{
			List<Thread> threads = new List<Thread>();
			for (int t = 0; t < threadCount; t++)
			{
				List<PrimaryDocInfo> share = docs.Where((d, i) => i % threadCount == t).ToList();
				Thread thread = new Thread(() => Check(share, stopImmediately, procItem));
				threads.Add(thread);
				thread.Start();
			}
			threads.ForEach(thread => thread.Join());
			PrimaryDocInfoList passed = new PrimaryDocInfoList();
			passed.AddRange(docs.Where(d => !_Failed.Contains(d.Code)));
			return passed;
		}

		private void Check(List<PrimaryDocInfo> docs, ProcStopImmediatelyEventHandler stopImmediately, IAutoProcItem procItem)
		{
			if (docs.Count == 0 || stopImmediately(procItem))
				return;
			RefBookUpdater updater = new RefBookUpdaterAutoProc(_Ctx) { ProtocolMode = true, PartnersInfo = docs.ConvertAll(d => d.GetPartnerInfo()) };
			updater.Update();
			if (_Partners != null)
				lock (_Partners)
					_Partners.AddRange(updater.PartnersInfo);
			foreach (PrimaryDocInfo doc in docs)
			{
				if (updater.CheckDocPartner(doc.Code) || updater.CheckSendDocUrl(doc))
					continue;
				lock (_Failed)
					_Failed.Add(doc.Code);
				string reason = updater.Proto.FirstOrDefault(p => p.CardCode == doc.Code && p.Failed)?.Message ?? "Не можливо завантажити сертифікат для контрагента";
				ObjHelper.GetRTFs.AddRejectedDoc(doc.Code, _Ctx.FirmCode, 2, (int)_LogName);
				procItem.OnSaveLogEvent(procItem, new AutoProcessLoggerEventArgs(doc.Code, _Ctx.FirmCode, _Ctx.IdUser,
					$"Документ {doc.CharCode} {doc.FullName} не відправлено контрагенту - {doc.Edrpou} {doc.DocPtnName}.\r\n  Причина: {reason}", reason));
			}
		}
	}
}
