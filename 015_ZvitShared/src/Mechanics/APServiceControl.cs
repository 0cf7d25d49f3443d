using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.UniCrypt;
using ZvitShared.AutomaticProcessing;
using ZvitShared.AutomaticProcessing.Processors;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The automatic processing of the service (APService publishes it; APMonitor controls it):
	/// the configured organisations each run their jobs, one pass after another at their interval,
	/// in a thread of their own, and their log goes to the service's log. The state is the
	/// process's, whichever instance is asked.
	/// </summary>
	public class APServiceControl : MarshalByRefObject, IAPServiceControl
	{
		private class Runner
		{
			public AutoProcStartParams Params;
			public Thread Thread;
			public readonly ManualResetEvent StopEvent = new ManualResetEvent(false);
			public readonly StateEventSubscriber State = new StateEventSubscriber();
		}

		/// <summary>The jobs the service runs, by the name the monitor's parameters give them: the job and its settings.</summary>
		private static Dictionary<LogEnum, Type[]> _Jobs
		{
			get { return AutoProcItemListFactory.Jobs; }
		}

		private static readonly object _Lock = new object();
		private static readonly Dictionary<long, AutoProcStartParams> _Config = new Dictionary<long, AutoProcStartParams>();
		private static readonly Dictionary<long, Runner> _Runners = new Dictionary<long, Runner>();
		private static OperationInitiator _Initiator;
		private static string _LastStartProtocol;

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public AutoProcState State
		{
			get
			{
				lock (_Lock)
					return _Runners.Count > 0 ? AutoProcState.Started : AutoProcState.Stopped;
			}
		}

		public void Configure(AutoProcStartParamsList startParams)
		{
			lock (_Lock)
				foreach (AutoProcStartParams prm in startParams)
					_Config[prm.IdOrg] = prm;
		}

		public List<long> GetConfiguredOrgs()
		{
			lock (_Lock)
				return _Config.Keys.ToList();
		}

		public bool Start(OperationInitiator initiator)
		{
			lock (_Lock)
			{
				if (_Config.Count == 0)
				{
					_LastStartProtocol = "Не налаштовано жодної організації для автоматичної обробки";
					return false;
				}
				foreach (AutoProcStartParams prm in _Config.Values)
				{
					if (_Runners.ContainsKey(prm.IdOrg))
						continue;
					Runner runner = new Runner { Params = prm };
					runner.Thread = new Thread(() => Work(runner)) { IsBackground = true, Name = "AutoProc " + prm.IdOrg };
					_Runners[prm.IdOrg] = runner;
					runner.Thread.Start();
				}
				_LastStartProtocol = string.Empty;
				_Initiator = Initiated(initiator, AutoProcState.Started);
				return true;
			}
		}

		/// <summary>
		/// The certificates of each configured organisation's register that its jobs sign with (their signing sets'
		/// signers, through <see cref="SkLoader"/>), proposed to the monitor before a start; an organisation whose
		/// signing sets lack a certificate stops it, its message the start protocol.
		/// </summary>
		public Dictionary<BasicOrgInfo, ProposedCertList> PreStart()
		{
			List<AutoProcStartParams> config;
			lock (_Lock)
				config = _Config.Values.ToList();
			Dictionary<BasicOrgInfo, ProposedCertList> result = new Dictionary<BasicOrgInfo, ProposedCertList>();
			foreach (AutoProcStartParams prm in config)
			{
				AutoProcCommonParams common = prm.CommonParams ?? new AutoProcCommonParams();
				Ctx ctx = CtxDetached.GetInstance(prm.IdOrg, prm.IdUser, common.UseOCSP_TSP, common.UseGovTSP, common.PrintDocRek, null);
				Dictionary<LogEnum, List<ZFormPartSubSys>> needs = new Dictionary<LogEnum, List<ZFormPartSubSys>>();
				foreach (KeyValuePair<LogEnum, Dictionary<string, object>> job in prm.ItemParams ?? new Dictionary<LogEnum, Dictionary<string, object>>())
				{
					IAutoProcItem item = CreateJob(job.Key, job.Value, ctx);
					if (item != null)
						needs[job.Key] = item.PreStartAndGatherSignNeeds().SignSubSys ?? new List<ZFormPartSubSys>();
				}
				SkLoader loader = new SkLoader(ctx, null);
				try
				{
					loader.LoadAllAvailable(needs, null);
				}
				catch (Exception ex)
				{
					lock (_Lock)
						_LastStartProtocol = ex.Message;
					throw;
				}
				result[new BasicOrgInfo { Code = prm.IdOrg, Name = ctx.FirmName, EDRPOU = ctx.FirmEDRPOU, DEPT = ctx.FirmDept }] =
					loader.PreloadedCerts ?? new ProposedCertList();
			}
			return result;
		}

		public void Stop(OperationInitiator initiator, bool wait = true)
		{
			List<Runner> runners;
			lock (_Lock)
			{
				runners = _Runners.Values.ToList();
				_Runners.Clear();
				_Initiator = Initiated(initiator, AutoProcState.Stopped);
			}
			foreach (Runner runner in runners)
				runner.StopEvent.Set();
			if (wait)
				foreach (Runner runner in runners)
					runner.Thread.Join();
		}

		public void StopCurrent(long idOrg, OperationInitiator initiator)
		{
			Runner runner;
			lock (_Lock)
			{
				if (!_Runners.TryGetValue(idOrg, out runner))
					return;
				_Runners.Remove(idOrg);
				if (_Runners.Count == 0)
					_Initiator = Initiated(initiator, AutoProcState.Stopped);
			}
			runner.StopEvent.Set();
			runner.Thread.Join();
		}

		public OperationInitiator GetOperationInitiator()
		{
			lock (_Lock)
				return _Initiator;
		}

		public void UpdateLocalStoredParams(bool useOCSP_TSP, bool printDocRek)
		{
			lock (_Lock)
				foreach (AutoProcStartParams prm in _Config.Values)
				{
					if (prm.CommonParams == null)
						prm.CommonParams = new AutoProcCommonParams();
					prm.CommonParams.UseOCSP_TSP = useOCSP_TSP;
					prm.CommonParams.PrintDocRek = printDocRek;
				}
		}

		/// <summary>
		/// Puts each key into the key cache of its organisation's context, the one its jobs sign with (a key not
		/// saved is sessional: ClearTempKeys forgets it).
		/// </summary>
		public void AddSKeys(List<SendingKey> keys, bool save, List<string> selectedSerials)
		{
			lock (_Lock)
				foreach (SendingKey key in keys)
				{
					AutoProcStartParams prm;
					if (!_Config.TryGetValue(key.IdOrg, out prm)
						|| (selectedSerials != null && selectedSerials.Count > 0 && !selectedSerials.Contains(key.Serial)))
						continue;
					AutoProcCommonParams common = prm.CommonParams ?? new AutoProcCommonParams();
					Ctx ctx = CtxDetached.GetInstance(prm.IdOrg, prm.IdUser, common.UseOCSP_TSP, common.UseGovTSP, common.PrintDocRek, null);
					ctx.KeysCache.Put(new CertSk(key.Serial, key.Appointment, key.SkBody, key.SkPwd) { Token = key.Token, Sessional = !save });
				}
		}

		public int CheckSKMatchCert(byte[] sKey, byte[] cert, string sKeyPwd)
		{
			return UniCryptWrapper.CheckSKMatchCert(sKey, cert, sKeyPwd);
		}

		/// <summary>
		/// Connects to the device with the password; it matches when it holds a key of the certificate's subject key
		/// identifier (ErrBadCertificate when not).
		/// </summary>
		public int CheckSKMatchCert(UADongleId token, byte[] cert, string password)
		{
			UACertInfo certInfo = default(UACertInfo);
			int error = UniCryptWrapper.UCL_Cert_GetStructB(cert, ref certInfo);
			if (error != 0)
				return error;
			int handle;
			error = UniCryptWrapper.Dongles_ConnectKey(token, password, out handle);
			if (error != 0)
				return error;
			try
			{
				return UniCryptWrapper.Dongles_NamedKeyExists(token, certInfo.subjectKeyIdentifier) ? 0 : UniCryptWrapper.ErrBadCertificate;
			}
			finally
			{
				UniCryptWrapper.Dongles_DisconnectKey(handle);
			}
		}

		public void GetTokenInfo(UADongleId token, ref UADonglesTokenInfo info)
		{
			UniCryptWrapper.Dongles_GetTokenInfo(token, out info);
		}

		public UADonglesTokenInfo? FindToken(byte[] cert)
		{
			UACertInfo certInfo = default(UACertInfo);
			UADonglesTokenInfo[] tokens;
			if (UniCryptWrapper.UCL_Cert_GetStructB(cert, ref certInfo) != 0 || UniCryptWrapper.Dongles_EnumTokens(out tokens) != 0 || tokens == null)
				return null;
			foreach (UADonglesTokenInfo token in tokens)
				if (UniCryptWrapper.Dongles_NamedKeyExists(UADongleId.FromInfo(token), certInfo.subjectKeyIdentifier))
					return token;
			return null;
		}

		public string GetLastStartProtocol()
		{
			lock (_Lock)
				return _LastStartProtocol;
		}

		/// <summary>
		/// What runs now, for a monitor whose own configuration has the MD5 given: null when the two are the same,
		/// so that a monitor takes up another's start or stop only when something changed.
		/// </summary>
		public AutoProcStartParamsList GetAllRunnedTasksConfiguration(string md5)
		{
			AutoProcStartParamsList running = new AutoProcStartParamsList();
			lock (_Lock)
				running.AddRange(_Runners.Values.Select(runner => runner.Params));
			return running.GetMD5HashSum() == md5 ? null : running;
		}

		/// <summary>The monitors by their run id, with the time each last asked.</summary>
		private static readonly Dictionary<int, DateTime> _ActiveUsers = new Dictionary<int, DateTime>();

		public AutoProcStateComplex GetStateComplex(long idOrg, int runId, int activeIntervalMins)
		{
			lock (_Lock)
			{
				_ActiveUsers[runId] = DateTime.UtcNow;
				if (!_Config.ContainsKey(idOrg))
					return null;
				Runner runner;
				_Runners.TryGetValue(idOrg, out runner);
				// The state is the service's (as State gives it), the progress the organisation's.
				return new AutoProcStateComplex
				{
					State = _Runners.Count > 0 ? AutoProcState.Started : AutoProcState.Stopped,
					LastOperationInitiator = _Initiator,
					SubscriptionStates = runner == null ? null : runner.State
				};
			}
		}

		public int GetActiveUsersCount(int runId, int activeIntervalMins)
		{
			lock (_Lock)
			{
				_ActiveUsers[runId] = DateTime.UtcNow;
				DateTime since = DateTime.UtcNow.AddMinutes(-activeIntervalMins);
				return _ActiveUsers.Values.Count(time => time >= since);
			}
		}

		public void OnUserExit(int runId)
		{
			lock (_Lock)
				_ActiveUsers.Remove(runId);
		}

		private static OperationInitiator Initiated(OperationInitiator initiator, AutoProcState state)
		{
			if (initiator == null)
				return null;
			initiator.State = state;
			initiator.OperTime = DateTime.Now;
			return initiator;
		}

		/// <summary>
		/// Runs the organisation's jobs pass after pass until it is stopped; the next pass starts
		/// Interval milliseconds after the last one started.
		/// </summary>
		private static void Work(Runner runner)
		{
			AutoProcStartParams prm = runner.Params;
			AutoProcCommonParams common = prm.CommonParams ?? new AutoProcCommonParams();
			Ctx ctx;
			try
			{
				ctx = CtxDetached.GetInstance(prm.IdOrg, prm.IdUser, common.UseOCSP_TSP, common.UseGovTSP, common.PrintDocRek, null);
			}
			catch (Exception ex)
			{
				// An organisation whose context cannot be made runs nothing; the service and the others go on.
				Logger.LogException("APServiceControl.Work", ex);
				runner.State.StatusText = ex.Message;
				return;
			}
			ProcStopImmediatelyEventHandler stopImmediately = item => runner.StopEvent.WaitOne(0);
			do
			{
				foreach (KeyValuePair<LogEnum, Dictionary<string, object>> job in prm.ItemParams ?? new Dictionary<LogEnum, Dictionary<string, object>>())
				{
					if (runner.StopEvent.WaitOne(0))
						return;
					RunJob(prm.IdOrg, job.Key, job.Value, ctx, stopImmediately, runner.State);
				}
			}
			while (!runner.StopEvent.WaitOne(common.Interval));
		}

		/// <summary>The job of the name with its settings of the values given (null: a job the service does not know).</summary>
		private static IAutoProcItem CreateJob(LogEnum name, Dictionary<string, object> values, Ctx ctx)
		{
			Type[] job;
			if (!_Jobs.TryGetValue(name, out job))
				return null;
			AutoProcItemSettBase sett = (AutoProcItemSettBase)Activator.CreateInstance(job[1]);
			// The monitor hands the settings' values as their Properties give them; they are set back as the
			// settings read their strings, so that dates, optional values and the days of the plan come through.
			if (values != null)
				sett.SetStringProps(values.ToDictionary(value => value.Key,
					value => Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture)));
			IAutoProcItem item = (IAutoProcItem)Activator.CreateInstance(job[0]);
			item.InitAfterCreate(null, sett, ctx);
			return item;
		}

		private static void RunJob(long idOrg, LogEnum name, Dictionary<string, object> values, Ctx ctx, ProcStopImmediatelyEventHandler stopImmediately,
			StateEventSubscriber state)
		{
			const string method = "APServiceControl.RunJob";
			Type[] job;
			if (!_Jobs.TryGetValue(name, out job))
			{
				Logger.LogError(method, string.Format("{0}: невідомий автопроцес {1}", idOrg, name));
				return;
			}
			try
			{
				IAutoProcItem item = CreateJob(name, values, null);
				// The job's log goes to the journal of events under the job's name, as the monitor saves its own job's log.
				item.LoggerEvent += (sender, args) =>
				{
					Logger.LogTrace(method, string.Format("{0} {1}: {2}", idOrg, name, args.Text));
					ObjHelper.GetJournalEvents.SaveUserEvent(args.IDOrg, args.IDUsr, name, DateTime.Now, args.Text, args.ErrMsg, args.CardCode, args.IdAppendix, args.DocsSent);
				};
				// The job's status line and progress are what the monitor shows of the organisation's processing.
				item.StatusEvent += (sender, args) => state.StatusText = args.Text;
				item.ProgressEvent += (sender, args) =>
				{
					state.Cur = args.Cur;
					state.Max = args.Max;
					state.CurWeight = args.CurWeight;
					state.MaxWeight = args.MaxWeight;
				};
				item.InitAfterCreate(null, item.Settings, ctx);
				Logger.LogTrace(method, string.Format("{0} {1}: старт", idOrg, name));
				if (item.PreStart())
					item.Run(stopImmediately, null);
				Logger.LogTrace(method, string.Format("{0} {1}: завершено", idOrg, name));
			}
			catch (Exception ex)
			{
				Logger.LogException(method, ex);
			}
		}

		#region The upload of documents to the service's import folders

		/// <summary>How long an upload holds an organisation's import back after its last renewal.</summary>
		private static readonly TimeSpan ImportBlockingLease = TimeSpan.FromMinutes(1);
		private static readonly Dictionary<long, DateTime> _ImportBlocked = new Dictionary<long, DateTime>();
		private static readonly Dictionary<Guid, KeyValuePair<FileStream, string>> _Uploads = new Dictionary<Guid, KeyValuePair<FileStream, string>>();

		/// <summary>The folder under the service's own folder where the documents of the organisation are put for import.</summary>
		public static string ImportFolder(string edrpou, string dept)
		{
			string name = string.IsNullOrEmpty(dept) ? edrpou : edrpou + "_" + dept;
			return Path.Combine(ImportRoot, name);
		}

		private static string ImportRoot
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AutoProcImport"); }
		}

		public Dictionary<LocalPathType, string> GetPaths(List<LocalPathType> pathTypes)
		{
			Dictionary<LocalPathType, string> paths = new Dictionary<LocalPathType, string>();
			// The files imported successfully go beside the organisations' import folders, as a client's own import
			// puts them beside its import folder.
			if (pathTypes.Contains(LocalPathType.SuccessfulFilesPath))
				paths[LocalPathType.SuccessfulFilesPath] = Path.Combine(ImportRoot, "SuccessFiles");
			return paths;
		}

		/// <summary>Whether an upload holds the organisation's import back now.</summary>
		public static bool IsImportBlocked(long idOrg)
		{
			lock (_Lock)
			{
				DateTime until;
				return _ImportBlocked.TryGetValue(idOrg, out until) && until > DateTime.UtcNow;
			}
		}

		public bool ExtendImportBlocking(long idOrg)
		{
			lock (_Lock)
				_ImportBlocked[idOrg] = DateTime.UtcNow + ImportBlockingLease;
			return true;
		}

		public void ReleaseImportBloking(long idOrg)
		{
			lock (_Lock)
				_ImportBlocked.Remove(idOrg);
		}

		public Guid CreateServerPath(string fileName, string edrpou, string dept)
		{
			string folder = ImportFolder(edrpou, dept);
			Directory.CreateDirectory(folder);
			Guid id = Guid.NewGuid();
			string target = Path.Combine(folder, Path.GetFileName(fileName));
			FileStream stream = new FileStream(target + "." + id.ToString("N") + ".tmp", FileMode.CreateNew, FileAccess.Write);
			lock (_Lock)
				_Uploads[id] = new KeyValuePair<FileStream, string>(stream, target);
			return id;
		}

		private static KeyValuePair<FileStream, string> Upload(Guid fileId)
		{
			lock (_Lock)
			{
				KeyValuePair<FileStream, string> upload;
				if (!_Uploads.TryGetValue(fileId, out upload))
					throw new InvalidOperationException("Немає відкритого файлу " + fileId);
				return upload;
			}
		}

		public void WriteBufferToTempFile(Guid fileId, byte[] buffer, int count)
		{
			Upload(fileId).Key.Write(buffer, 0, count);
		}

		public void FileClose(Guid fileId)
		{
			KeyValuePair<FileStream, string> upload = Upload(fileId);
			lock (_Lock)
				_Uploads.Remove(fileId);
			string temp = upload.Key.Name;
			upload.Key.Dispose();
			// A document uploaded again under the same name replaces the one still waiting for import.
			if (File.Exists(upload.Value))
				File.Delete(upload.Value);
			File.Move(temp, upload.Value);
		}

		#endregion
	}
}
