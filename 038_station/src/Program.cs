using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ezvit;
using MELVILIA.Config;

namespace station
{
	static class Program
	{
		/// <summary>
		/// The client's start: the splash checks and fetches the station's files, then the user
		/// logs in and the main window opens. A first argument /setup keeps the setup's files in
		/// line instead of the station's; the rest of the command line goes on to the client. In 1C
		/// interop mode (INTEROPMODE "1C" in the global settings) the small plain splash is shown.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			StationTo64.CheckAndCopyRegister();

			string stationDir = AppDomain.CurrentDomain.BaseDirectory;
			bool is1C = ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(stationDir), "INTEROPMODE") == "1C";
			StationHandler.SetupType st = args.Length > 0 && string.Equals(args[0], "/setup", StringComparison.OrdinalIgnoreCase)
				? StationHandler.SetupType.Setup
				: StationHandler.SetupType.Station;
			string restArgv = string.Join(" ", args.Skip(st == StationHandler.SetupType.Setup ? 1 : 0));

			Form splash = is1C
				? (Form)new FormSplash(st, stationDir, restArgv, true)
				: new FormSplashNew(st, stationDir, restArgv, false, false);
			Application.Run(splash);
			if (StationHandler.ClientReady)
				RunClient();
		}

		/// <summary>
		/// The log-in and the main window. Kept out of Main, so that the client's assemblies load
		/// only after the station's files are in line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void RunClient()
		{
			try
			{
				using (var login = new FormLogin())
					if (login.ShowDialog() != DialogResult.OK)
						return;
				FormMain.StartSession();
				// Mono posts a loop's quit to the window of its main form: once the main window is gone (closed inside a
				// dialog's loop by Application.Exit, see FormMain's tool click), the quit reaches this loop only without it.
				var context = new ApplicationContext(new FormMain());
				context.MainForm.Disposed += delegate { context.MainForm = null; };
				Application.Run(context);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "MIVENO", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
