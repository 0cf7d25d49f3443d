using System;
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The context the shared mechanics run in: the firm and user, their settings and keys, and the
	/// calls back into the program that hosts them (the client's main window, or none in automatic processing).
	/// </summary>
	[Serializable]
	public abstract class Ctx : CtxBase
	{
		/// <summary>
		/// Shows a text with a running indicator in the host's status line.
		/// </summary>
		public Action<string> ShowStatusProgressHandler;

		/// <summary>
		/// Hides the indicator of ShowStatusProgress.
		/// </summary>
		public Action HideStatusProgressHandler;

		public void ShowStatusProgress(string text)
		{
			if (ShowStatusProgressHandler != null)
				ShowStatusProgressHandler(text);
		}

		public void HideStatusProgress()
		{
			if (HideStatusProgressHandler != null)
				HideStatusProgressHandler();
		}

		public abstract string FirmName { get; set; }
		public abstract List<long> BundledOrgCodes { get; set; }
		public abstract List<long> ChildOrgCodes { get; set; }
		public abstract bool IsFirmJur { get; set; }
		public abstract bool IsNet { get; set; }
		public abstract string UserLogin { get; set; }
		public abstract bool RcvRepsFromChild { get; set; }
		public abstract bool SendRepsToMain { get; set; }
		public abstract bool SendKvtToMain { get; set; }
		public abstract string CurDeptPdr { get; set; }
		public abstract string CurDeptPdrName { get; set; }
		public abstract string MainOrgXchgCert { get; set; }
		public abstract SignCheckParams SignCheckParams { get; set; }
		public abstract bool CheckNaklSigner { get; }
		public abstract bool CheckRTFSigner { get; }
		public abstract bool CheckRROSigner { get; }
		public abstract bool DemoMode { get; set; }
		public abstract Guid BlockUserID { get; set; }
		public abstract bool InZvit { get; set; }
		public abstract bool UseOCSP_TSP { get; set; }
		public abstract bool UseGovTSP { get; set; }
		public abstract bool InRcvMail { get; set; }
		public abstract bool InAutoRcvMail { get; set; }
		public abstract PdfExportStatus PdfExportState { get; set; }
		public abstract bool NeedStopRcvMail { get; set; }
		public abstract bool NeedStopAutoRcvMail { get; set; }
		public abstract bool OrgHistoryDataReceived { get; set; }
		public abstract bool StartRcvMail { get; set; }
		public abstract bool DelayedRefreshing { get; set; }
		public abstract bool PrintDocRek { get; set; }
		public abstract bool UseShortCurrency { get; set; }
		public abstract bool PrintSignImages { get; set; }
		public abstract bool PrintStampImages { get; set; }
		public abstract bool PrintNamePartner { get; set; }
		public abstract int Port { get; set; }
		public abstract Guid PermanentStationId { get; set; }
		public abstract long MainOrg { get; set; }
		public abstract SharedKeysCache KeysCache { get; }
		public abstract void ClearTempKeys();
		public abstract bool ProcPtaxMessages { get; set; }

		/// <summary>Whether the program works with no application server (its objects are made in this process).</summary>
		public bool IsLocal
		{
			get { return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal; }
		}

		/// <summary>Whether the automatic processing of all firms runs in one program (the monitor of the automatic processing sets it).</summary>
		public bool IsUnifiedAutoProc { get; set; }
	}
}
