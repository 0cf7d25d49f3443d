namespace MELVILIA.Config
{
	/// <summary>
	/// The second log of the server (its system events), kept in its own files beside the main log.
	/// </summary>
	public static class SysLogger
	{
		private static readonly IMivenoLogger _Instance = new MivenoLogger();

		public static IMivenoLogger Instance { get { return _Instance; } }

		public static LogLevel LogLevel
		{
			get { return _Instance.LogLevel; }
			set { _Instance.LogLevel = value; }
		}

		public static string LogDir
		{
			get { return _Instance.LogDir; }
			set { _Instance.LogDir = value; }
		}

		public static string LogPrefix
		{
			get { return _Instance.LogPrefix; }
			set { _Instance.LogPrefix = value; }
		}

		public static bool WriteImmediatly
		{
			get { return _Instance.WriteImmediatly; }
			set { _Instance.WriteImmediatly = value; }
		}

		public static void Start()
		{
			_Instance.Start();
		}

		public static void Stop()
		{
			_Instance.Stop();
		}
	}
}
