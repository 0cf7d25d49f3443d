using System;
using System.Collections.Generic;
using System.IO;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>
	/// The job of the automatic import from the settings' folder (<see cref="AutoImportFromDiskSettMT.ImpDirName"/>): for
	/// the bank subsystem (<see cref="BankSubSys"/>, the account notices' journal) each bank-to-tax-service file (NBU2GNAU,
	/// '@' names) is imported through the server's IReps.ImportNBU2GNAUDoc, then moved to the imported files' folder
	/// (SaveImportedDocs) or deleted; a file the server refuses goes to the errors' folder (stays, with none set). One log line a file.
	/// </summary>
	public class ImportFromDirProcItemMT : IAutoProcItem
	{
		private LogEnum _LogEnumName = LogEnum.Automatic_Import;
		private List<IMailRcvModifiedItem> _ModifiedDocs = new List<IMailRcvModifiedItem>();
		private AutoImportFromDiskSettMT _Sett;
		private Type _MonitorType;
		private Ctx _Ctx;

		public event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent;
		public event EventHandler<AutoProcessLoggerEventArgs> StatusEvent;
		public event EventHandler<ProgressEventArgs> ProgressEvent;

		/// <summary>The folder holds the banks' account notices (the only import the callers ask of this job).</summary>
		public bool BankSubSys { get; set; }

		public void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context)
		{
			_MonitorType = monitorType;
			_Sett = (AutoImportFromDiskSettMT)sett;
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

		public bool PreStart()
		{
			return BankSubSys && !string.IsNullOrEmpty(_Sett.ImpDirName) && Directory.Exists(_Sett.ImpDirName);
		}

		public void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately)
		{
			if (!PreStart())
				return;
			List<string> files = new List<string>();
			foreach (string file in Directory.GetFiles(_Sett.ImpDirName))
				if (ZDocImpItem.IsNBU2GNAUFileName(file) || ZDocImpItem.IsNBU2GNAUXmlFileName(file))
					files.Add(file);
			for (int i = 0; i < files.Count; i++)
			{
				if (stopImmediately != null && stopImmediately(this))
					return;
				string file = files[i], name = Path.GetFileName(file);
				try
				{
					ZDocImpItem item = ObjHelper.GetReps.ImportNBU2GNAUDoc(name, File.ReadAllBytes(file), _Ctx.FirmCode, _Ctx.IdUser);
					MoveOrDelete(file, _Sett.SaveImportedDocs ? _Sett.ImportedDocsDirName : null);
					OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(_Ctx.FirmCode, _Ctx.IdUser, item?.pImpFilesCardCode, "Імпортовано файл " + name));
				}
				catch (Exception ex)
				{
					if (!string.IsNullOrEmpty(_Sett.ImpErrorDirName))
						MoveOrDelete(file, _Sett.ImpErrorDirName);
					OnSaveLogEvent(this, new AutoProcessLoggerEventArgs(null, _Ctx.FirmCode, _Ctx.IdUser, "Файл " + name + " не імпортовано", ex.Message));
				}
				ProgressEvent?.Invoke(this, new ProgressEventArgs { Cur = i + 1, Max = files.Count });
			}
		}

		/// <summary>The file moved into the folder (made when missing; a file of its name there replaced), or deleted with no folder.</summary>
		private static void MoveOrDelete(string file, string folder)
		{
			if (string.IsNullOrEmpty(folder))
			{
				File.Delete(file);
				return;
			}
			Directory.CreateDirectory(folder);
			string dest = Path.Combine(folder, Path.GetFileName(file));
			File.Delete(dest);
			File.Move(file, dest);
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
