using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Common;
using MELVILIA.Config;
using NorneVik;

namespace station
{
	/// <summary>
	/// The work behind the splash: reaches the application server named by RemoteServer, brings
	/// the station's files in line with the server's list through IStationSetup, then starts the
	/// client. The work runs on its own thread; the splash's timer calls OnTimer, which passes the
	/// latest status to the splash and closes it when the work is over.
	/// </summary>
	public class StationHandler
	{
		/// <summary>
		/// Which list of files the station keeps in line: its own files, or the setup's.
		/// </summary>
		public enum SetupType
		{
			Station,
			Setup
		}

		private readonly SetupType _SetupType;
		private readonly string _StationDir;
		private readonly string _RestArgv;
		private readonly bool _Is1C;
		private readonly bool _EzviInfoKilled;

		private Thread _Worker;
		private string _Status;
		private bool _StatusIsError;
		private bool _StatusChanged;
		private volatile bool _Done;
		private bool _CanClose;

		public StationHandler(SetupType st, string stationDir, string restArgv, bool is1C, bool ezviInfoKilled)
		{
			_SetupType = st;
			_StationDir = stationDir;
			_RestArgv = restArgv;
			_Is1C = is1C;
			_EzviInfoKilled = ezviInfoKilled;
		}

		/// <summary>
		/// False while the work runs, so the splash cannot be closed before it is over.
		/// </summary>
		public bool CanClose
		{
			get { return _CanClose; }
		}

		/// <summary>
		/// The first call starts the work. A call shows the status that changed since the last one;
		/// a later call, once the work is over and its last status shown, stops the timer, shows an
		/// error in a message box and closes the splash.
		/// </summary>
		public void OnTimer(System.Windows.Forms.Timer timer, MethodInvoker close, Action<string, bool> status)
		{
			if (_Worker == null)
			{
				_Worker = new Thread(Work);
				_Worker.IsBackground = true;
				_Worker.Start();
			}

			string text;
			bool isError, changed;
			lock (this)
			{
				text = _Status;
				isError = _StatusIsError;
				changed = _StatusChanged;
				_StatusChanged = false;
			}
			if (changed)
			{
				status(text, isError);
				return;
			}

			if (!_Done)
				return;
			timer.Enabled = false;
			if (isError)
				MessageBox.Show(text, "MIVENO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			_CanClose = true;
			close();
		}

		private void Report(string text, bool isError)
		{
			lock (this)
			{
				_Status = text;
				_StatusIsError = isError;
				_StatusChanged = true;
			}
		}

		private void Work()
		{
			string server = Config.RemoteServer;
			try
			{
				if (string.IsNullOrEmpty(server))
				{
					Report("Не задано адресу сервера (RemoteServer у config\\station.client.config)", true);
					return;
				}

				Report("З'єднання з сервером " + server + "...", false);
				var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
				provider.OnlyLocal = false;
				MELVILIAEnvironment.CurrEnvironment["remote_server"] = server;
				MELVILIAEnvironment.IsClient = true;

				IStationSetup setup;
				SetupFileList files;
				try
				{
					setup = (IStationSetup)provider.GetObject(typeof(IStationSetup));
					if (setup == null)
					{
						// ifaces.config names no class for IStationSetup, so there is no way to reach it.
						Report("Немає з'єднання з сервером " + server + ": ifaces.config не називає класу для NorneVik.IStationSetup", true);
						return;
					}
					files = _SetupType == SetupType.Setup ? setup.GetSetupFilesNew() : setup.GetStationFilesNew();
				}
				catch (Exception ex)
				{
					Report("Немає з'єднання з сервером " + server + ": " + ex.Message, true);
					return;
				}

				UpdateFiles(setup, files);

				Report("Запуск клієнта...", false);
				StartClient();
			}
			catch (Exception ex)
			{
				Report(ex.Message, true);
			}
			finally
			{
				_Done = true;
			}
		}

		/// <summary>
		/// Fetches each file of the list that is missing in the station's folder or whose CRC-32
		/// differs from the list's, and writes it there. Returns how many files were fetched.
		/// </summary>
		public int UpdateFiles(IStationSetup setup, SetupFileList files)
		{
			int fetched = 0;
			foreach (SetupFileInfo file in files)
			{
				string dir = string.IsNullOrEmpty(file.Path) ? _StationDir : Path.Combine(_StationDir, file.Path);
				string localPath = Path.Combine(dir, file.Name);
				if (File.Exists(localPath) && new Crc32().ComputeChecksum(File.ReadAllBytes(localPath)) == file.crc32)
					continue;

				Report("Оновлення файлу " + file.Name + "...", false);
				byte[] data = setup.GetFile(file.Name, file.Path);
				Directory.CreateDirectory(dir);
				File.WriteAllBytes(localPath, data);
				fetched++;
			}
			return fetched;
		}

		/// <summary>
		/// True once the station's files are in line with the server's: station's Main then logs in
		/// and opens the main window, after the splash is closed.
		/// </summary>
		public static bool ClientReady { get; private set; }

		private void StartClient()
		{
			ClientReady = true;
		}
	}
}
