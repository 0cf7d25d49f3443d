/*
 * Holds process-wide configuration: the static constructor builds defaults from the application's
 * own config file, and LoadConfig or LoadConfigFullPath then replace Config with a file-based
 * AppConfig and set Configured.
 */
using System.Net;

namespace MELVILIA.Config
{
	public abstract class CurrentConfig
	{
		private static bool _Configured;

		public static AppConfig MELVILIAConfig;
        public static ClientConfig MELVILIAClientConfig;
        public static AppConfig Config;

		public static bool Configured
		{
			get { return _Configured; }
		}

		static CurrentConfig()
		{
			MELVILIAConfig = new AppConfig();
            MELVILIAClientConfig = new ClientConfig();
           Config = new AppConfig();
		}

		/// <summary>
		/// filename is resolved against the application base directory, and only this overload also
		/// sets ServicePointManager.SecurityProtocol to SystemDefault.
		/// </summary>
		public static void LoadConfig(string filename)
		{
			MELVILIAConfig = new AppConfig();
			Config = new AppConfig(filename);

			_Configured = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
		}

		public static void LoadConfigFullPath(string filename)
		{
			MELVILIAConfig = new AppConfig();
			Config = new AppConfig(filename, true);

			_Configured = true;
		}
	}
}
