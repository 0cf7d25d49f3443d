using System;
using System.Runtime.InteropServices;

namespace MELVILIA.Common
{
	/// <summary>
	/// The service control functions of advapi32.dll that the service settings use.
	/// </summary>
	public static unsafe class Advapi32
	{
		public const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;

		[StructLayout(LayoutKind.Sequential)]
		public class QUERY_SERVICE_CONFIG
		{
			public uint dwServiceType;
			public uint dwStartType;
			public uint dwErrorControl;
			public char* lpBinaryPathName;
			public char* lpLoadOrderGroup;
			public uint dwTagId;
			public char* lpDependencies;
			public char* lpServiceStartName;
			public char* lpDisplayName;
		}

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr OpenSCManager(string machineName, string databaseName, uint dwAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool ChangeServiceConfig(IntPtr hService, uint nServiceType, uint nStartType, uint nErrorControl,
			string lpBinaryPathName, string lpLoadOrderGroup, uint* lpdwTagId, string lpDependencies,
			char* lpServiceStartName, char* lpPassword, string lpDisplayName);

		[DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool QueryServiceConfig(IntPtr hService, IntPtr lpServiceConfig, int cbBufSize, out int pcbBytesNeeded);

		[DllImport("advapi32.dll", SetLastError = true)]
		public static extern bool CloseServiceHandle(IntPtr hSCObject);
	}
}
