using System;

namespace MELVILIA.Config
{
	/// <summary>
	/// The program's folder: the logs are written beside the programs.
	/// </summary>
	public class AppDiagnostics : IAppDiagnostics
	{
		public string GetAppFolder()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}
	}
}
