using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZvitData;
using ZvitInterface;
using System.IO;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>
	/// The job of the processing of incoming documents: each pass takes the firm's incoming tax invoices of the
	/// register, month by month over the settings' dates (none set: the current month), and, with the export set,
	/// writes each one's signed file not yet written into the export folder (named by its number, date and card);
	/// the written ones are the job's modified documents, one log line each.
	/// </summary>
	public class ProcessIncomingDocuments : IAutoProcItem
	{
		private LogEnum _LogEnumName = LogEnum.DocumentProcessing;
		private List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();
		private ProcIncomingSettings _Sett;
		private Type _MonitorType;
		private Ctx _Ctx;

		public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent;
		public event EventHandler<AutoProcessLoggerEventArgs> StatusEvent;
		public event EventHandler<ProgressEventArgs> ProgressEvent;

		public void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context)
		{
			_MonitorType = monitorType;
			_Sett = (ProcIncomingSettings)sett;
			_Ctx = context;
		}

		public AutoProcItemSettBase Settings
		{
			get { return _Sett; }
		}

		public PreStartResult PreStartAndGatherSignNeeds()
		{
			return new PreStartResult() { SignSubSys = new List<ZFormPartSubSys>(), CanUseStampOnly = false };
		}

		/// <summary>False (the job does not run) when the export is set without a folder.</summary>
		public bool PreStart()
		{
			if (_Sett.Export && string.IsNullOrEmpty(_Sett.ExportPath))
			{
				OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, "Не вказано каталог для вивантаження вхідних документів"));
				return false;
			}
			return true;
		}

		public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
		{
			if (!_Sett.Export)
				return;
			Directory.CreateDirectory(_Sett.ExportPath);
			List<DateTime> months = GetMonths();
			int cur = 0;
			foreach (DateTime month in months)
			{
				List<long> cardCodes = GetCardCodes(month);
				if (cardCodes.Count > 0)
					foreach (NaklMainTableItem item in new NaklMainTableList(cardCodes, ObjHelper.GetNakl))
					{
						if (stopImmediately != null && stopImmediately(this))
							return;
						if (_Sett.UseDateBeg && _Sett.DateBeg.HasValue && item.DocDate < _Sett.DateBeg.Value.Date
							|| _Sett.UseDateEnd && _Sett.DateEnd.HasValue && item.DocDate > _Sett.DateEnd.Value.Date)
							continue;
						string file = Path.Combine(_Sett.ExportPath, string.Format("{0}_{1:yyyyMMdd}_{2}.p7s",
							string.Join("_", (item.DocNum ?? "").Split(Path.GetInvalidFileNameChars())), item.DocDate, item.CardCode));
						if (File.Exists(file))
							continue;
						byte[] data = ObjHelper.GetReps.GetDocumentSigningBlob(item.CardCode, null);
						if (data == null || data.Length == 0)
							continue;
						File.WriteAllBytes(file, data);
						_ModifiedDocs.Add(new MailRcvModifiedItem(item.CardCode) { DocName = item.DocName, CharCode = item.CHARCODE });
						OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, item.CardCode,
							string.Format("Документ {0} вивантажено до {1}", item.DocName, file)));
					}
				cur++;
				ProgressEvent?.Invoke(this, new ProgressEventArgs { Cur = cur, Max = months.Count });
			}
		}

		/// <summary>The first days of the months of the settings' dates (no start: the current month).</summary>
		private List<DateTime> GetMonths()
		{
			DateTime today = DateTime.Today;
			DateTime last = new DateTime(today.Year, today.Month, 1);
			if (_Sett.UseDateEnd && _Sett.DateEnd.HasValue && _Sett.DateEnd.Value < last)
				last = new DateTime(_Sett.DateEnd.Value.Year, _Sett.DateEnd.Value.Month, 1);
			DateTime first = last;
			if (_Sett.UseDateBeg && _Sett.DateBeg.HasValue)
				first = new DateTime(_Sett.DateBeg.Value.Year, _Sett.DateBeg.Value.Month, 1);
			List<DateTime> months = new List<DateTime>();
			for (DateTime m = first; m <= last; m = m.AddMonths(1))
				months.Add(m);
			return months;
		}

		/// <summary>The incoming invoices of the month's register.</summary>
		private List<long> GetCardCodes(DateTime month)
		{
			NaklRstParam5 param = new NaklRstParam5()
			{
				IDOrg = _Ctx.FirmCode,
				UserID = _Ctx.IdUser,
				naklPerDate = month,
				naklType = NaklType.nptPn,
				nakl_type = (int)NaklMoveType.Incoming
			};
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
