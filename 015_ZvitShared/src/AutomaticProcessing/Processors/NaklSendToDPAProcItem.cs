using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>
	/// The job of the automatic sending of tax invoices to the tax office (DPA): each pass takes the firm's outgoing
	/// invoices of the register, month by month over the settings' dates, in the send states of the ticked status
	/// groups (<see cref="NaklStatusNav"/>), and sends them through <see cref="NaklManagerShared.SendNaklToDPAAction"/>
	/// to the tax office's address of the settings; one log line an invoice.
	/// </summary>
	public class NaklSendToDPAProcItem : IAutoProcItem
	{
		private LogEnum _LogEnumName = LogEnum.l_DPAEmailSend;
		private List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();
		private AutoSendToDPASett _Sett;
		private Type _MonitorType;
		private Ctx _Ctx;

		public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent;
		public event EventHandler<AutoProcessLoggerEventArgs> StatusEvent;
		public event EventHandler<ProgressEventArgs> ProgressEvent;

		public void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context)
		{
			_MonitorType = monitorType;
			_Sett = (AutoSendToDPASett)sett;
			_Ctx = context;
		}

		public AutoProcItemSettBase Settings
		{
			get { return _Sett; }
		}

		public PreStartResult PreStartAndGatherSignNeeds()
		{
			return new PreStartResult() { SignSubSys = new List<ZFormPartSubSys>() { ZFormPartSubSys.Naklad }, CanUseStampOnly = false };
		}

		public bool PreStart()
		{
			return true;
		}

		public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
		{
			List<DateTime> months = GetMonths();
			int cur = 0;
			foreach (DateTime month in months)
			{
				if (stopImmediately != null && stopImmediately(this))
					return;
				List<long> cardCodes = GetCardCodes(month);
				if (cardCodes.Count > 0)
				{
					NaklMainTableList list = new NaklMainTableList(cardCodes, ObjHelper.GetNakl);
					SendProto proto = new NaklManagerShared(_Ctx).SendNaklToDPAAction(list, !_Sett.CanSendAgain, _Sett.GovAddrBookId,
						true, true, _Sett.CanSendAgain, null, 0, null, null, false, false, null, null, null, true, false, null);
					foreach (SendMessageProtoItem item in proto)
						OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, item.CardCode,
							(item.DocName == null ? "" : item.DocName + ": ") + item.Message));
				}
				cur++;
				ProgressEvent?.Invoke(this, new ProgressEventArgs { Cur = cur, Max = months.Count });
			}
		}

		/// <summary>The first days of the months of the settings' dates (all dates, or no start: the current month).</summary>
		private List<DateTime> GetMonths()
		{
			DateTime today = DateTime.Today;
			DateTime last = new DateTime(today.Year, today.Month, 1);
			if (!_Sett.RstAllDate && _Sett.UseDateEnd && _Sett.RstEndDate != DateTime.MinValue && _Sett.RstEndDate < last)
				last = new DateTime(_Sett.RstEndDate.Year, _Sett.RstEndDate.Month, 1);
			DateTime first = last;
			if (!_Sett.RstAllDate && _Sett.UseDateBeg && _Sett.RstStartDate != DateTime.MinValue)
				first = new DateTime(_Sett.RstStartDate.Year, _Sett.RstStartDate.Month, 1);
			List<DateTime> months = new List<DateTime>();
			for (DateTime m = first; m <= last; m = m.AddMonths(1))
				months.Add(m);
			return months;
		}

		/// <summary>The outgoing invoices of the month's register in the send states of the ticked groups (none ticked: all groups).</summary>
		private List<long> GetCardCodes(DateTime month)
		{
			NaklRstParam5 param = new NaklRstParam5()
			{
				IDOrg = _Ctx.FirmCode,
				UserID = _Ctx.IdUser,
				naklPerDate = month,
				naklType = NaklType.nptPn,
				nakl_type = (int)NaklMoveType.Outgoing
			};
			foreach (NaklSndStatusGroup group in new NaklStatusNav(true))
				if (_Sett.IncludedDocStatusGroups == null || _Sett.IncludedDocStatusGroups.Contains(group.Num))
					param.SignStates.AddRange(group.States);
			NaklDS ds = ObjHelper.GetNakl.GetNaklRstData5(param);
			if (ds == null || !ds.NaklRst.Columns.Contains("CARDCODE"))
				return new List<long>();
			return ds.NaklRst.Rows.Cast<DataRow>().Where(r => !r.IsNull("CARDCODE")).Select(r => Convert.ToInt64(r["CARDCODE"])).Distinct().ToList();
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
			if (procItem == null || args == null)
				return;
			LoggerEvent?.Invoke(procItem, args);
		}

		public void OnUpdateStatusEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args)
		{
			if (procItem == null || args == null)
				return;
			StatusEvent?.Invoke(procItem, args);
		}
	}
}
