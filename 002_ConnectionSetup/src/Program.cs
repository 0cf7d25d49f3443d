using System;
using System.Windows.Forms;
using MELVILIA.Config;

namespace ConnectionSetup
{
  static class Program
  {
    /// <summary>The installation runs the server objects in the client's own process.</summary>
    public static bool IsLocal;
    /// <summary>A channel to the application server is open, so its objects answer.</summary>
    public static bool connectIsOpen;
    /// <summary>The database of the global settings answered the last check.</summary>
    public static bool connectToDb;
    /// <summary>The log level that the settings held when the window opened.</summary>
    public static LogLevel usedLogLevel;

    /// <summary>
    /// Opens the connection settings; the argument AP opens them on the automatic processing tab.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      IsLocal = MELVILIAEnvironment.CheckIsLocalVersion();
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Form1 form = new Form1();
      if (args.Length > 0)
        form.StartTab = args[0];
      Application.Run(form);
    }
  }
}
