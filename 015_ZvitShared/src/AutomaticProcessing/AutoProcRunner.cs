using System;
using System.Collections.Generic;
using System.Threading;
using ZvitData;
using ZvitInterface;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// Runs the jobs of an automatic processing pass after pass: once started, a pass runs each chosen job (its
	/// PreStart, then its Run) on a worker thread, and the next pass starts Interval milliseconds after the last
	/// one began; after each pass the view is refreshed. Stopping ends the passes; a running job is asked to stop
	/// through the stop handler it is given.
	/// </summary>
	public class AutoProcRunner : IAutoProcRunner, IRcvMailProcessorPresenter
	{
		protected readonly Ctx _Context;
		protected readonly IUCAutoRefreshView _AutoRefreshView;
		protected readonly IAutoProcEventsSubscriber _EventsSubscriber;
		protected readonly JournalEventsDS.LogsDataTable _LogNumTable;
		protected readonly SubSystems _SubSystem;
		protected AutoProcItemList _AutoItemProcList;

		private Timer _Timer;
		private volatile bool _Stopping;
		private int _InProcessing;

		public AutoProcRunner(Ctx context, IUCAutoRefreshView autoRefreshView, IAutoProcEventsSubscriber eventsSubscriber,
			JournalEventsDS.LogsDataTable logNumTable, SubSystems subSystem)
		{
			_Context = context;
			_AutoRefreshView = autoRefreshView;
			_EventsSubscriber = eventsSubscriber;
			_LogNumTable = logNumTable;
			_SubSystem = subSystem;
			_AutoItemProcList = new AutoProcItemList(context, subSystem);
			Interval = Settings.CommonSettings.DEFAULT_INTERVAL;
		}

		public AutoProcItemList AutoItemProcList
		{
			get { return _AutoItemProcList; }
		}

		public bool AllowReceiveMail { get; set; }
		public bool QuerySignCert { get; set; }
		public bool QueryEncipherCert { get; set; }
		public bool ReceiveEmailCertAll { get; set; }
		public bool NotReceiveByMail { get; set; }
		public bool SendEDKCheckedOnly { get; set; }
		public bool ReplaceWithEDKData { get; set; }
		public bool DuplicateLogMessagesInStatus { get; set; }
		public List<int> RcvMailDays { get; set; }
		public DateTime? TimeRcvMailStart { get; set; }
		public DateTime? TimeRcvMailEnd { get; set; }
		public int Interval { get; set; }

		/// <summary>The part of the forms that the runner's subsystem takes.</summary>
		protected virtual ZFormPartSubSys PartSubSystem
		{
			get { return ZFormPartSubSys.None; }
		}

		public virtual bool IsWorking
		{
			get { return _Timer != null; }
		}

		public bool CurrentlyInProcessing
		{
			get { return _InProcessing != 0; }
		}

		/// <summary>Starts the passes, the first one now; false if the runner has no job to run.</summary>
		public virtual bool StartReceive(int? rcvInterval, bool savePwd, SubSystems subSystem = 0)
		{
			if (rcvInterval.HasValue)
				Interval = rcvInterval.Value;
			if (_AutoItemProcList.RunAutoProcList.Count == 0 && !AllowReceiveMail)
				return false;
			StopReceive();
			_Stopping = false;
			_Timer = new Timer(state => RunPass(), null, 0, Math.Max(Interval, 1000));
			return true;
		}

		public virtual void StopReceive()
		{
			_Stopping = true;
			Timer timer = _Timer;
			_Timer = null;
			if (timer != null)
				timer.Dispose();
		}

		public void DisposeUC()
		{
			StopReceive();
		}

		/// <summary>One pass over the jobs that run; a pass still running when the next is due is not doubled.</summary>
		protected virtual void RunPass()
		{
			if (Interlocked.CompareExchange(ref _InProcessing, 1, 0) != 0)
				return;
			try
			{
				ProcStopImmediatelyEventHandler stopImmediately = item => _Stopping;
				foreach (IAutoProcItem item in _AutoItemProcList.RunAutoProcList)
				{
					if (_Stopping)
						break;
					if (!IsActiveNow(item.Settings))
						continue;
					try
					{
						if (item.PreStart())
							item.Run(stopImmediately, null);
					}
					catch (Exception ex)
					{
						item.OnSaveLogEvent(item, new AutoProcessLoggerEventArgs(_Context == null ? 0 : _Context.FirmCode,
							_Context == null ? 0 : _Context.IdUser, ex.Message));
					}
				}
			}
			finally
			{
				Interlocked.Exchange(ref _InProcessing, 0);
			}
			if (_AutoRefreshView != null && !_Stopping)
				_AutoRefreshView.AutoRefreshView();
		}

		/// <summary>Whether a job runs now by its plan: on its days of the month and within its hours, if it has them.</summary>
		private static bool IsActiveNow(Settings.AutoProcItemSettBase sett)
		{
			if (sett == null)
				return true;
			DateTime now = DateTime.Now;
			if (sett.ActivationDays != null && !sett.ActivationDays.Contains(now.Day))
				return false;
			if (sett.ActivationStart.HasValue && now.TimeOfDay < sett.ActivationStart.Value.TimeOfDay)
				return false;
			if (sett.ActivationEnd.HasValue && now.TimeOfDay > sett.ActivationEnd.Value.TimeOfDay)
				return false;
			return true;
		}
	}
}
