using System;
using System.Collections.Generic;
using EvreTix.Doc;
using MelleLia;
using ZvitInterface;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The job of the automatic signing and sending of the account notices (DPI20101, DPI20201, DPI20301) by
	/// <see cref="AutoSendSett"/>: with AutoSend on, the unsent (Edit) notices not in the trash, of PerDate's month (DateAll:
	/// of each month of this year so far), are signed and sent in the background through EvreTix's
	/// DocManager.SignAndSendNNRequest (bank documents' subsystem); one log line a month and type.
	/// </summary>
	public class AutoSendProc : IAutoProcItem
	{
		private static readonly string[] DocTypes = { "DPI20101", "DPI20201", "DPI20301" };
		private LogEnum _LogEnumName = LogEnum.Automated_Sending;
		private List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();
		private AutoSendSett _Sett;
		private Type _MonitorType;
		private Ctx _Ctx;

		public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent;
		public event EventHandler<AutoProcessLoggerEventArgs> StatusEvent;
		public event EventHandler<ProgressEventArgs> ProgressEvent;

		public void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context)
		{
			_MonitorType = monitorType;
			_Sett = (AutoSendSett)sett;
			_Ctx = context;
		}

		public AutoProcItemSettBase Settings
		{
			get { return _Sett; }
		}

		public PreStartResult PreStartAndGatherSignNeeds()
		{
			return new PreStartResult() { SignSubSys = new List<ZFormPartSubSys>() { ZFormPartSubSys.NB }, CanUseStampOnly = false };
		}

		public bool PreStart()
		{
			return _Sett.AutoSend;
		}

		/// <summary>The months sent: PerDate's, or with DateAll this year's up to the current one.</summary>
		internal List<DateTime> Months()
		{
			DateTime now = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			List<DateTime> months = new List<DateTime>();
			for (DateTime m = _Sett.DateAll ? new DateTime(now.Year, 1, 1) : new DateTime(_Sett.PerDate.Year, _Sett.PerDate.Month, 1); m <= now; m = m.AddMonths(1))
			{
				months.Add(m);
				if (!_Sett.DateAll)
					break;
			}
			return months;
		}

		public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
		{
			if (!PreStart())
				return;
			IAccOpenClose rst = MELVILIA.Config.MELVILIAEnvironment.GetObject<IAccOpenClose>();
			foreach (DateTime month in Months())
				foreach (string type in DocTypes)
				{
					if (stopImmediately != null && stopImmediately(this))
						return;
					List<long> codes = new List<long>();
					foreach (AccOpenCloseRstDS.RstRow row in rst.GetAccOpenCloseRst(_Ctx.FirmCode, _Ctx.IdUser, month, type, (int)DocSendStt.Edit).Rst)
						if (row.INTRASH == 0)
							codes.Add(row.CODE);
					if (codes.Count == 0)
						continue;
					bool sent = DocManager.SignAndSendNNRequest(codes, SubSystems.BankD, true);
					OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, string.Format("{0} {1:MM.yyyy}: {2} документів {3}",
						type, month, codes.Count, sent ? "підписано та відправлено" : "не відправлено"), codes.Count));
				}
		}

		public List<IMailRcvModifiedItem> ModifiedDocs
		{
			get { return _ModifiedDocs; }
			set { _ModifiedDocs = value; }
		}

		public Type MonitorType
		{
			get { return _MonitorType; }
		}

		public bool NeedRefreshMonitor
		{
			get { return true; }
		}

		public LogEnum LogEnumName
		{
			get { return _LogEnumName; }
			set { _LogEnumName = value; }
		}

		public void OnSaveLogEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
		{
			LoggerEvent?.Invoke(procItem, args);
		}

		public void OnUpdateStatusEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
		{
			StatusEvent?.Invoke(procItem, args);
		}
	}
}
